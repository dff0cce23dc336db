// Stand-in for the maker's language library (LanguageSelect, SoftwareLangService), which is not
// available. Written from its callers in 001 Program.cs and MainForm.cs. It reads the INI keys that
// Program.cs seeds into the user's profile: [Langs] Culture (the chosen culture),
// SUPPORT_LANGUAGES_NAME (culture names) and SUPPORT_LANGUAGES_TEXT (their display texts), the
// lists comma-separated in the same order. A key missing from the profile is read from the
// languages INI (LangsInitialize.ini) instead.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LanguageSelect
{
    public static class SoftwareLangService
    {
        private const string SECTION = "Langs";
        private static string _languagesIni = string.Empty;
        private static string _profileIni = string.Empty;
        private static Color _color = Color.Black;

        /// <summary>Remembers the two INI files and the text colour of the language dialog.</summary>
        public static void Initialize(string languagesIni, string profileIni, Color color)
        {
            _languagesIni = languagesIni;
            _profileIni = profileIni;
            _color = color;
        }

        /// <summary>True when more than one language is listed.</summary>
        public static bool IsMultiLangsSupport
        {
            get { return Split(Read("SUPPORT_LANGUAGES_NAME")).Length > 1; }
        }

        /// <summary>Sets the UI culture of the calling thread to the profile's [Langs] Culture.</summary>
        public static void SetLanguage()
        {
            string culture = Read("Culture");
            if (culture.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }
        }

        /// <summary>
        /// Lets the user pick one of the listed languages and saves it as the profile's [Langs] Culture.
        /// Returns true when the choice differs from the saved culture (the caller then restarts).
        /// </summary>
        public static bool ShowLanguageDialog()
        {
            string[] names = Split(Read("SUPPORT_LANGUAGES_NAME"));
            string[] texts = Split(Read("SUPPORT_LANGUAGES_TEXT"));
            string current = Read("Culture");

            using (Form form = new Form())
            using (ComboBox cboLanguage = new ComboBox())
            using (Button btnOK = new Button())
            using (Button btnCancel = new Button())
            {
                form.Text = "Language";
                form.ForeColor = _color;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(260, 80);

                cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
                cboLanguage.SetBounds(12, 12, 236, 21);
                for (int i = 0; i < names.Length; i++)
                {
                    cboLanguage.Items.Add(i < texts.Length ? texts[i] : names[i]);
                    if (string.Equals(names[i], current, StringComparison.OrdinalIgnoreCase))
                    {
                        cboLanguage.SelectedIndex = i;
                    }
                }

                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(92, 45, 75, 25);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(173, 45, 75, 25);

                form.Controls.AddRange(new Control[] { cboLanguage, btnOK, btnCancel });
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;

                if (form.ShowDialog() != DialogResult.OK || cboLanguage.SelectedIndex < 0)
                {
                    return false;
                }

                string chosen = names[cboLanguage.SelectedIndex];
                if (string.Equals(chosen, current, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                WriteValue(_profileIni, SECTION, "Culture", chosen);
                return true;
            }
        }

        private static string Read(string key)
        {
            string value = ReadValue(_profileIni, SECTION, key);
            return value.Length > 0 ? value : ReadValue(_languagesIni, SECTION, key);
        }

        private static string[] Split(string list)
        {
            string[] items = list.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = items[i].Trim();
            }
            return items;
        }

        private static bool IsSection(string line, string section)
        {
            return line.StartsWith("[") && string.Equals(line.Trim('[', ']', ' '), section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            int i = line.IndexOf('=');
            return i > 0 && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        private static string ReadValue(string file, string section, string key)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return string.Empty;
            }

            bool inSection = false;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && IsKey(line, key))
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return string.Empty;
        }

        private static void WriteValue(string file, string section, string key, string value)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            int sectionAt = lines.FindIndex(l => IsSection(l.Trim(), section));
            if (sectionAt < 0)
            {
                lines.Add("[" + section + "]");
                sectionAt = lines.Count - 1;
            }

            int end = sectionAt + 1;
            for (; end < lines.Count && !lines[end].Trim().StartsWith("["); end++)
            {
                if (IsKey(lines[end], key))
                {
                    lines[end] = key + "=" + value;
                    File.WriteAllLines(file, lines.ToArray());
                    return;
                }
            }

            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(file, lines.ToArray());
        }
    }
}
