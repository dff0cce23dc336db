/*
 * Computes folder paths under the application's documents location and the full path of a
 * certificate template workbook. Built-in templates are found under a UI-culture subfolder beside
 * the executable, and custom templates under a UI-culture subfolder of TemplateFolder. The
 * document folder comes from an INI setting, with a fallback when that setting is empty. Nothing
 * is cached: each property read recomputes its value from GlobalParameters, and DocumentFolder
 * rereads the profile file on every access.
 */
namespace Telveria.FW.Common
{
    using System.Windows.Forms;

    /// <summary>
    /// Cal relative folders.
    /// </summary>
    public class CalFolder
    {
        #region Properties

        /// <summary>
        /// Gets MyDocument folder.
        /// </summary>
        public static string RootFolder
        {
            // TemplateFolder, and through it every custom template path, is built from this value.
            get { return GlobalParameters.SoftwareMyDocumentsPath; }
        }

        /// <summary>
        /// Gets CertificateTemplate folder.
        /// </summary>
        public static string TemplateFolder
        {
            // A backslash and the subfolder name are appended with no check for a trailing
            // separator. For example, D:\App gives D:\App\CertificateTemplates.
            get { return RootFolder + "\\CertificateTemplates"; }
        }

        /// <summary>
        /// Gets Document folder.
        /// </summary>
        public static string DocumentFolder
        {
            get
            {
                // Reads the DefaultDirectory key of the Globalization section from the profile
                // file. An empty result falls back to SoftwareMyDocumentsDirectoryPath, which is a
                // different member from the SoftwareMyDocumentsPath used by RootFolder.
                string docFolder = CommonMethod.ReadINIValue(GlobalParameters.ProfileFilePath, "Globalization", "DefaultDirectory");

                ///set default directory.
                return string.IsNullOrEmpty(docFolder) ? GlobalParameters.SoftwareMyDocumentsDirectoryPath : docFolder;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get file path.
        /// </summary>
        /// <param name="type">certificate type.</param>
        /// <param name="custom">is custom or not.</param>
        /// <returns>the file path.</returns>
        public static string GetCertificateTemplate(CertificateType type, bool custom)
        {
            // Stays empty when the type matches no case below. Callers then get an empty string
            // rather than an exception.
            string templatename = string.Empty;

            // false selects the templates shipped beside the executable, and true selects the
            // user's copies under TemplateFolder.
            if (!custom)
            {
                // In every case, the file name is the enum member's name plus ".xls". Only the
                // file name differs between cases.
                switch (type)
                {
                    case CertificateType.ADT761DialPressureGaugeTappedTaskTemplate:
                        // The culture's ToString gives its name. For example, with startup path
                        // C:\App and culture zh-CN, this gives
                        // C:\App\zh-CN\Templates\ADT761DialPressureGaugeTappedTaskTemplate.xls.
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761DialPressureGaugeTappedTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761DialPressureGaugeTaskTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761DialPressureGaugeTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761DigitalPressureGaugeTaskTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761DigitalPressureGaugeTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761IPConverterTaskTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761IPConverterTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761PressureSwitchTaskTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761PressureSwitchTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761PressureTransmitterTaskTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\ADT761PressureTransmitterTaskTemplate.xls";
                        break;
                    case CertificateType.TaskFlowVolumeTotalizersTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\TaskFlowVolumeTotalizersTemplate.xls";
                        break;
                    case CertificateType.TaskIndicatorTemplate:
                        // Follows the same pattern as the first case, with the
                        // TaskIndicatorTemplate file name.
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\TaskIndicatorTemplate.xls";
                        break;
                    case CertificateType.TaskSwitchTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\TaskSwitchTemplate.xls";
                        break;
                    case CertificateType.TaskTransmitterTemplate:
                        templatename = System.Windows.Forms.Application.StartupPath + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\Templates\\TaskTransmitterTemplate.xls";
                        break;
                }
            }
            else
            {
                // The custom layout has no Templates level. The culture folder sits directly under
                // TemplateFolder.
                switch (type)
                {
                    case CertificateType.ADT761DialPressureGaugeTappedTaskTemplate:
                        // For example, with TemplateFolder D:\App\CertificateTemplates and culture
                        // en-US, this gives
                        // D:\App\CertificateTemplates\en-US\ADT761DialPressureGaugeTappedTaskTemplate.xls.
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761DialPressureGaugeTappedTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761DialPressureGaugeTaskTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761DialPressureGaugeTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761DigitalPressureGaugeTaskTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761DigitalPressureGaugeTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761IPConverterTaskTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761IPConverterTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761PressureSwitchTaskTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761PressureSwitchTaskTemplate.xls";
                        break;
                    case CertificateType.ADT761PressureTransmitterTaskTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\ADT761PressureTransmitterTaskTemplate.xls";
                        break;
                    case CertificateType.TaskFlowVolumeTotalizersTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\TaskFlowVolumeTotalizersTemplate.xls";
                        break;
                    case CertificateType.TaskIndicatorTemplate:
                        // Follows the same pattern as the first custom case, with the
                        // TaskIndicatorTemplate file name.
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\TaskIndicatorTemplate.xls";
                        break;
                    case CertificateType.TaskSwitchTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\TaskSwitchTemplate.xls";
                        break;
                    case CertificateType.TaskTransmitterTemplate:
                        templatename = TemplateFolder + "\\" + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() + "\\TaskTransmitterTemplate.xls";
                        break;
                }
            }

            // Whether the file exists is not checked here. ADOExcelCreater.Copy throws when given
            // a template path that does not exist.
            return templatename;
        }
        #endregion
    }
}
