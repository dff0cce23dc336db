using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanguageSelect;
using Xunit;

namespace Telveria.Tests
{
    public class UIFoundationTests
    {
        [Fact]
        public void LanguageDialogChoiceIsWhatSetLanguageAppliesNextTime()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string langs = Path.Combine(dir, "LangsInitialize.ini"), profile = Path.Combine(dir, "Profile.ini");
                File.WriteAllText(langs, "[Langs]\nSUPPORT_LANGUAGES_NAME=en-US,de-DE\nSUPPORT_LANGUAGES_TEXT=English,Deutsch\n");
                File.WriteAllText(profile, "[Globalization]\nTemplateStyle=Default\n[Langs]\nCulture=de-DE\n");
                SoftwareLangService.Initialize(langs, profile, Color.Black);
                SoftwareLangService.SetLanguage();
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.True(SoftwareLangService.IsMultiLangsSupport);

                Assert.False(ChooseLanguage("Deutsch"));
                Assert.True(ChooseLanguage("English"));
                SoftwareLangService.SetLanguage();
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Contains("TemplateStyle=Default", File.ReadAllText(profile));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
                Directory.Delete(dir, true);
            }
        }

        private static bool ChooseLanguage(string text)
        {
            EventHandler pick = null;
            pick = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                Application.Idle -= pick;
                ComboBox languages = dialog.Controls.OfType<ComboBox>().Single();
                languages.SelectedIndex = languages.Items.IndexOf(text);
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Application.Idle += pick;
            return SoftwareLangService.ShowLanguageDialog();
        }
    }
}
