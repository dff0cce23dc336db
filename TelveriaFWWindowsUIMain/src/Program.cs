/*
 * Starts the desktop application. It enforces a single running instance, copies the default
 * database and settings if they are missing, and seeds the profile file with language and template
 * defaults on first run. It then initializes languages, tracing and constants, and runs the SQL
 * upgrade scripts. The deployment configuration decides whether the main form opens and in which
 * mode. The mutex is held until the message loop ends. Errors during file preparation stop startup
 * at once, and later errors are logged and shown by the outer handler.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Drawing;

using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.BaseDAO;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.WindowsUI.Main.Properties;

namespace Telveria.FW.WindowsUI.Main
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                bool mulitRun;
                // The mutex is created already owned and is named after the assembly's full name;
                // the out flag is true only when this call created it, so a second instance gets
                // false. Because the full name includes the version, builds with different
                // versions do not block each other.
                Mutex mutex = new Mutex(true, System.Reflection.Assembly.GetExecutingAssembly().FullName, out mulitRun);
                if (!mulitRun)
                {
                    MessageBox.Show(MessageManager.GetMessage("Program_MultiOpenPrompt"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Application.ExitThread();
                    return;
                }

                try
                {
                    // The database is copied only when it is missing, so existing data is never
                    // overwritten. Relative paths resolve against the process working directory,
                    // and a missing source makes File.Copy throw into the catch below.
                    if (!File.Exists(GlobalParameters.DatabaseFilePath))
                    {
                        string sourceDB = @"..\DB\TelveriaCal.db3";
                        File.Copy(sourceDB, GlobalParameters.DatabaseFilePath, true);
                    }

                    // 系统配置文件赋值
                    if (!File.Exists(GlobalParameters.SettingsXMLFilePath))
                    {
                        string source = @"..\Config\Settings.config";
                        // Unlike the database, a missing settings template is skipped silently,
                        // and startup continues.
                        if (File.Exists(source))
                        {
                            File.Copy(source, GlobalParameters.SettingsXMLFilePath, true);
                        }
                    }

                    // 设置语言
                    string _profileFilePath = GlobalParameters.ProfileFilePath;
                    string _startupPath = Application.StartupPath;
                    // The profile is seeded only when it does not exist, so later runs keep the
                    // language and template choices it already holds.
                    if (!File.Exists(_profileFilePath))
                    {
                        string _culture = CommonMethod.ReadINIValue(@"..\Config\Langs\Lang.ini", "Langs", "Culture");
                        string _supportName = CommonMethod.ReadINIValue(@"..\Config\Langs\Lang.ini", "Langs", "SUPPORT_LANGUAGES_NAME");
                        string _supportText = CommonMethod.ReadINIValue(@"..\Config\Langs\Lang.ini", "Langs", "SUPPORT_LANGUAGES_TEXT");
                        CommonMethod.WriteINIValue(_profileFilePath, "Langs", "Culture", _culture);
                        CommonMethod.WriteINIValue(_profileFilePath, "Langs", "SUPPORT_LANGUAGES_NAME", _supportName);
                        CommonMethod.WriteINIValue(_profileFilePath, "Langs", "SUPPORT_LANGUAGES_TEXT", _supportText);

                        // 更改页面显示样式
                        CommonMethod.WriteINIValue(_profileFilePath, "Globalization", "TemplateStyle", "Default");
                        string _defaultDirectory = CommonMethod.ReadINIValue(@"..\Config\TemplateConfig\TemplateStyle", "TemplateStyle", "Directory");
                        CommonMethod.WriteINIValue(_profileFilePath, "Globalization", "DefaultDirectory", _defaultDirectory);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while preparing files shows the message and stack trace, then ends
                    // startup before tracing is initialized.
                    MessageBox.Show(string.Format("Message:{0}\r\n StackTrace:{1}",ex.Message,ex.StackTrace));
                    return;
                }
                

                // ini dll
                InitializeLangs();

                // 启动系统跟综
                Telveria.FW.Common.TraceLog.Initialize(true, Telveria.FW.Common.LogConfigFileLocation.App);
                Constant.Constants();


                // 更新数据库
                if (!SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", @"..\Config\SQLScripts"))
                {
                    // When the schema update fails, the user chooses: No ends the program, and Yes
                    // continues with the database as it is.
                    if (MessageBox.Show(MessageManager.GetMessage("MESSAGE_I_UPGRADE_ERROR"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)==DialogResult.No)
                        return;
                }

                // Mode 0 shows a notice and then opens the main form in mode 0. Mode 1 opens it
                // only when registration validation succeeds. Mode -1 shows an error and exits.
                // Any other value ends without a window.
                switch (DeployConfiguration.GetDeployConfiguration())
                {
                    case 0:
                        MessageBox.Show(MessageManager.GetMessage("SALES"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);

                        Application.Run(new MainForm(0));
                        break;
                    case 1:
                        // A failed validation reaches the end of Main with no form and no message
                        // from this method.
                        bool _validateResult = Registration.Validate();
                        if (_validateResult)
                        {
                            Application.Run(new MainForm(1));
                        }
                        break;
                    case -1:
                        MessageBox.Show(MessageManager.GetMessage("MESSAGE_E_SPATOOLS_ISVALIDATION"));
                        return;
                    default:
                        break;
                }

                // Keeps the mutex reachable until the message loop returns, so the garbage
                // collector cannot reclaim it early and let a second instance start.
                GC.KeepAlive(mutex);
            }
            catch (Exception ex)
            {
                // Exceptions from the later startup steps, or from the main form's message loop,
                // are logged, shown, and then Main returns.
                Telveria.FW.Common.TraceLog.Exception(ex);
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        static void InitializeLangs()
        {
            // Reads language definitions from the relative Langs folder and uses the profile file
            // seeded in Main. This call must therefore come after that seeding.
            string _languageFilePath = @"..\Config\Langs\LangsInitialize.ini";
            string _strPath = GlobalParameters.ProfileFilePath;
            Color _color = Color.FromArgb(0, 0, 0);
            LanguageSelect.SoftwareLangService.Initialize(_languageFilePath, _strPath, _color);
            LanguageSelect.SoftwareLangService.SetLanguage();
        }
    }
}
