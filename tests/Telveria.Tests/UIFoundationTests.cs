/*
 * Exercises Windows Forms parts of the UI layer on real, shown controls. It covers the add-tag
 * dialogs against a freshly scripted temporary database, the numeral text boxes under two
 * cultures, and the language dialog with the profile file it writes. Keys reach the controls
 * through their protected OnKeyPress and OnKeyDown handlers, called by reflection, and clicks
 * through PerformClick on accept buttons. The class joins the Database collection, so xUnit does
 * not run it in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using LanguageSelect;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Xunit;

namespace Telveria.Tests
{
    [Collection("Database")]
    public class UIFoundationTests
    {
        [Fact]
        public void AddFormsRefuseAnEmptyOrListedTagAndSaveANewOne()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Set before the script run, so the scripted database is created inside the throwaway
            // folder.
            GlobalParameters.DatabaseFilePath = Path.Combine(folder, "TelveriaCal.db3");
            try
            {
                Assert.True(SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLScripts")));
                CommonUIProcess process = new CommonUIProcess();
                object raised = null;
                // Each entry pairs a factory for one dialog, whose event stores the submitted data
                // in raised, with a query that reads back that kind's saved tags. A new dialog is
                // made for each submission because Submit disposes it.
                var forms = new (Func<AddTagForm> Create, Func<IEnumerable<object>> Listed)[]
                {
                    (() => { var f = new AddManufacturerForm(); f.AddManufacturerEvent += a => raised = a.AddManufacturerData; return f; }, () => process.GetManufacturerDataArray()),
                    (() => { var f = new AddLocationForm(); f.AddLocationEvent += a => raised = a.AddLocationData; return f; }, () => process.GetLocationDataArray()),
                    (() => { var f = new AddCustomerForm(); f.AddCustomerEvent += a => raised = a.AddCustomerData; return f; }, () => process.GetCustomerDataArray()),
                };
                foreach (var form in forms)
                {
                    // Cleared so the check below sees only what this form's event set.
                    raised = null;
                    // A blank tag is refused, and the dialog stays open with DialogResult.None.
                    Assert.Equal(DialogResult.None, Submit(form.Create(), "  "));
                    // Surrounding spaces are trimmed before saving, so the raised data reads Acme.
                    Assert.Equal(DialogResult.OK, Submit(form.Create(), " Acme "));
                    Assert.Equal("Acme", raised.ToString());
                    Assert.Equal(DialogResult.OK, Submit(form.Create(), "Beta"));
                    // Acme is already listed, so it is refused as a duplicate.
                    Assert.Equal(DialogResult.None, Submit(form.Create(), "Acme"));
                    // Only the two accepted tags are stored. They are sorted here because the
                    // query's order is not under test.
                    Assert.Equal(new[] { "Acme", "Beta" }, form.Listed().Select(t => t.ToString()).OrderBy(t => t));
                }
            }
            finally
            {
                // The connection is closed first so the database file in the folder can be
                // deleted.
                SQLiteDataHelper.Instance.Connection.Close();
                Directory.Delete(folder, true);
            }
        }

        // Types the tag and presses OK, as the user does; a refused tag leaves the dialog open with its message.
        private static DialogResult Submit(AddTagForm form, string tag)
        {
            using (form)
            {
                form.Show();
                // Controls are looked up by name, so the form must keep txtTag and lblMsg as
                // direct children.
                form.Controls["txtTag"].Text = tag;
                ((Button)form.AcceptButton).PerformClick();
                if (form.DialogResult == DialogResult.None)
                    Assert.True(form.Controls["lblMsg"].Visible);
                return form.DialogResult;
            }
        }

        [Fact]
        public void NumeralTextBoxTakesDigitsOneDecimalSeparatorAndTogglesTheSign()
        {
            using (Form form = new Form())
            {
                TextBox box = Host(form, () => new NumeralTextBox(), "en-US");
                // Letters are dropped and only the first decimal point is kept: 1a2.3.4 becomes
                // 12.34.
                Assert.Equal("12.34", Typed(box, "1a2.3.4"));
                // A separator typed first is dropped, so .5 gives 5, and ,1 gives 1.
                Assert.Equal("5", Typed(box, ".5"));
                Assert.Equal("1", Typed(box, ",1"));
                // Under en-US a comma after a digit is kept, but a second one in a row is not, and
                // neither is a comma after the decimal point.
                Assert.Equal("1,2", Typed(box, "1,,2"));
                Assert.Equal("1.23", Typed(box, "1.2,3"));
                // A minus on an empty box is kept, and a separator right after it is dropped.
                Assert.Equal("-", Typed(box, "-."));
                // A minus typed after digits moves to the front: 12- gives -12.
                Assert.Equal("-12", Typed(box, "12-"));
                // A second minus is handled rather than typed, and it toggles the sign back to 12.
                Assert.False(Press(box, '-'));
                Assert.Equal("12", box.Text);
                // Backspace passes through unhandled.
                Assert.True(Press(box, '\b'));
                HoldShift(box);
                Assert.Equal("12", Typed(box, "1A2"));
            }
        }

        [Fact]
        public void NumeralTextBoxesFollowACommaDecimalCulture()
        {
            using (Form form = new Form())
            {
                TextBox box = Host(form, () => new NumeralTextBox(), "de-DE");
                TextBox noMinus = Host(form, () => new NoMinusNumeralTextBox(), "de-DE");
                // Under de-DE the roles swap: the dot is kept as a group mark and the comma is the
                // decimal separator, and the trailing minus still moves to the front.
                Assert.Equal("-1.234,5", Typed(box, "1.234,5-"));
                Assert.Equal("1,5", Typed(box, "1,5."));
                // The no-minus box drops the minus and keeps one decimal comma: -1,2,3 gives 1,23.
                Assert.Equal("1,23", Typed(noMinus, "-1,2,3"));
                // The leading dot and the last dot are dropped, and the comma after 12 is kept.
                Assert.Equal("12,", Typed(noMinus, ".12,."));
                HoldShift(noMinus);
                Assert.Equal("12", Typed(noMinus, "1A2"));
            }
        }

        /// <summary>
        /// The culture is switched only while the box is created and shown, then restored. Typing
        /// therefore happens under the test's own culture, and the asserts rely on the box having
        /// kept the rules of the culture it was hosted under.
        /// </summary>
        private static TextBox Host(Form form, Func<TextBox> create, string culture)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                TextBox box = create();
                form.Controls.Add(box);
                form.Show();
                return box;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        private static string Typed(TextBox box, string keys)
        {
            // Each sequence starts from an empty box, so results do not carry over.
            box.Text = string.Empty;
            foreach (char key in keys)
                Press(box, key);
            return box.Text;
        }

        // Holds Shift down, as typing a capital letter does.
        private static void HoldShift(TextBox box)
        {
            // Keys.Shift | Keys.A is the key data of a Shift+A press.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Shift | Keys.A) });
        }

        // Raises the key as the control would; a key it does not handle is typed at the caret.
        private static bool Press(TextBox box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            if (!e.Handled && key != '\b')
            {
                // An unhandled key is appended at the end, where the caret would sit after the
                // earlier keys.
                box.SelectionStart = box.Text.Length;
                box.SelectedText = key.ToString();
            }
            return !e.Handled;
        }

        [Fact]
        public void LanguageDialogChoiceIsWhatSetLanguageAppliesNextTime()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string langs = Path.Combine(dir, "LangsInitialize.ini"), profile = Path.Combine(dir, "Profile.ini");
                // Two languages are offered, and the saved culture is de-DE, so SetLanguage should
                // switch to German.
                File.WriteAllText(langs, "[Langs]\nSUPPORT_LANGUAGES_NAME=en-US,de-DE\nSUPPORT_LANGUAGES_TEXT=English,Deutsch\n");
                File.WriteAllText(profile, "[Globalization]\nTemplateStyle=Default\n[Langs]\nCulture=de-DE\n");
                SoftwareLangService.Initialize(langs, profile, Color.Black);
                SoftwareLangService.SetLanguage();
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.True(SoftwareLangService.IsMultiLangsSupport);

                // Choosing the language already in use returns false. Choosing another returns
                // true and saves it for the next SetLanguage while keeping the profile's other
                // settings.
                Assert.False(ChooseLanguage("Deutsch"));
                Assert.True(ChooseLanguage("English"));
                SoftwareLangService.SetLanguage();
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Contains("TemplateStyle=Default", File.ReadAllText(profile));
            }
            finally
            {
                // Restores the UI culture so later tests do not run in the one this test left.
                Thread.CurrentThread.CurrentUICulture = saved;
                Directory.Delete(dir, true);
            }
        }

        private static bool ChooseLanguage(string text)
        {
            // ShowLanguageDialog blocks in a modal loop, so the choice is made from an
            // Application.Idle handler that runs inside that loop. The handler waits until a modal
            // form is open, then unhooks itself so it acts only once.
            EventHandler pick = null;
            pick = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                Application.Idle -= pick;
                // Single requires exactly one combo box directly on the dialog, and the item is
                // found by its text.
                ComboBox languages = dialog.Controls.OfType<ComboBox>().Single();
                languages.SelectedIndex = languages.Items.IndexOf(text);
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Application.Idle += pick;
            return SoftwareLangService.ShowLanguageDialog();
        }
    }
}
