/*
 * Runs the application's start-up and main window against a temporary folder that holds the
 * database, settings and profile paths set in GlobalParameters. Start invokes the main assembly's
 * entry point on a separate thread inside FormTestHelper.Modal, while an Idle handler clicks Yes
 * in message boxes and closes the main window once, so that start and exit finish without a user.
 * The other tests build the schema from SQLScripts themselves, then show MainForm or
 * CertificateForm and drive private controls by reflection. Dispose closes the shared SQLite
 * connection, then restores the global paths and the working directory, and deletes the folder
 * last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.Controller;
using Telveria.FW.WindowsUI.Main;
using Xunit;
using static Telveria.Tests.FormTestHelper;

namespace Telveria.Tests
{
    /// <summary>
    /// Part 001: the start as Program.Main runs it, the deploy marker and the main window's own jobs,
    /// with the profile and database in a temporary folder.
    /// </summary>
    public class MainProgramTests : IDisposable
    {
        /// <summary>
        /// Test output directory; it holds Config, DB, SQLScripts and the deploy marker library.
        /// </summary>
        static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new folder for each test instance, so tests do not share a database file.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), "TelveriaTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured here so that Dispose can restore the global paths and working directory that
        /// the tests change.
        /// </summary>
        readonly string _settings = GlobalParameters.SettingsXMLFilePath, _profile = GlobalParameters.ProfileFilePath, _directory = Environment.CurrentDirectory;

        public MainProgramTests()
        {
            Directory.CreateDirectory(_folder);
            GlobalParameters.DatabaseFilePath = Path.Combine(_folder, "TelveriaCal.db3");
            GlobalParameters.SettingsXMLFilePath = Path.Combine(_folder, "Settings.config");
            GlobalParameters.ProfileFilePath = Path.Combine(_folder, "Profile.ini");
        }

        public void Dispose()
        {
            // The shared connection is closed before the folder that contains its database file is
            // deleted.
            SQLiteDataHelper.Instance.Connection.Close();
            GlobalParameters.SettingsXMLFilePath = _settings;
            GlobalParameters.ProfileFilePath = _profile;
            Environment.CurrentDirectory = _directory;
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void FirstStartCopiesDatabaseSeedsProfileAndBuildsSchemaSecondStartChangesNothing()
        {
            // The test output holds Config and DB as the repository does; Bin is the working directory.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Output, "Bin")).FullName;
            // On the first start, the sales information box comes first and a question box second.
            List<string> shown = Start();
            Assert.Equal(2, shown.Count);
            Assert.Equal(MessageManager.GetMessage("MESSAGE_I_INFORMATION") + ": " + MessageManager.GetMessage("SALES"), shown[0]);
            Assert.StartsWith(MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": ", shown[1]);
            Assert.Contains("Culture=en-US", File.ReadAllText(GlobalParameters.ProfileFilePath));
            Assert.Contains("<CalibrationSchedule>", File.ReadAllText(GlobalParameters.SettingsXMLFilePath));
            Assert.Equal(1, SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT Version FROM tb_DBVersion WHERE Name = 'TelveriaCal'")));
            // After the first start the schema is at version 1 and holds no instruments.
            Assert.Equal(0, SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT COUNT(*) FROM tb_Instrument")));

            string[] files = { GlobalParameters.DatabaseFilePath, GlobalParameters.SettingsXMLFilePath, GlobalParameters.ProfileFilePath };
            // A second start must show the same boxes and leave all three files byte-identical.
            List<byte[]> first = files.Select(File.ReadAllBytes).ToList();
            Assert.Equal(shown, Start());
            Assert.Equal(first, files.Select(File.ReadAllBytes).ToList());
        }

        [Fact]
        public void DeployConfigurationReadsTheMarkerBesideTheProgramElseMinusOne()
        {
            // With the marker library beside the program the result is 0, and without it -1; the
            // finally block moves it back so other tests still find it.
            string marker = Path.Combine(Output, "Telveria.FW.Common.Deploy.dll"), moved = marker + ".moved";
            Assert.Equal(0, DeployConfiguration.GetDeployConfiguration());
            File.Move(marker, moved);
            try
            {
                Assert.Equal(-1, DeployConfiguration.GetDeployConfiguration());
            }
            finally
            {
                File.Move(moved, marker);
            }
        }

        [Fact]
        public void SalesMainFormSwitchesItsFiveViewsAndExportsTheErrorLog()
        {
            BuildSchema();
            // 0 is the sales deploy version, which is why the deploy label is visible.
            using (MainForm form = new MainForm(0))
            {
                Assert.Empty(Modal(form.Show));
                Assert.True(Get<ToolStripLabel>(form, "tslblDeployConfiguration").Visible);
                Panel views = Get<Panel>(form, "pnlMain");
                Assert.Equal("InstrumentsControl", views.Controls[0].Name);
                // Pairs of button and expected view, as MainForm maps them: tsbtnDownloadData
                // shows UploadDataControl and tsbtnTaskBox shows DownloadDataControl. The last
                // pair returns to the Instruments view.
                foreach (string[] view in new[] { new[] { "tsbtnReference", "EquipmentControl" }, new[] { "tsbtnCalibrationSchedule", "QueryScheduleControl" },
                    new[] { "tsbtnDownloadData", "UploadDataControl" }, new[] { "tsbtnTaskBox", "DownloadDataControl" }, new[] { "tsbtnInstruments", "InstrumentsControl" } })
                {
                    Assert.Empty(Modal(Get<ToolStripButton>(form, view[0]).PerformClick));
                    Assert.Equal(view[1], views.Controls[0].Name);
                }

                // A unique message, so that the exported entry can be found whatever the log
                // already holds.
                string logged = Guid.NewGuid().ToString();
                TraceLog.Exception(new InvalidOperationException(logged));
                Get<ToolStripMenuItem>(form, "tsbtnErrorLog").PerformClick();
                // Takes the ErrorLogs zip with the latest write time, which is the one just
                // exported.
                string zipPath = new DirectoryInfo(GlobalParameters.SoftwareMyDocumentsDirectoryPath).GetFiles("ErrorLogs_*.zip").OrderBy(f => f.LastWriteTime).Last().FullName;
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                    Assert.Contains(zip.Entries, e => new StreamReader(e.Open()).ReadToEnd().Contains(logged));
                File.Delete(zipPath);
            }
        }

        [Fact]
        public void CertificateFormSavesTheNumberCertificateControllerFormats()
        {
            BuildSchema();
            using (CertificateForm form = new CertificateForm())
            {
                Assert.Empty(Modal(form.Show));
                Get<TextBox>(form, "txtPrefix").Text = "CAL";
                Get<TextBox>(form, "txtPostfix").Text = "-A";
                Get<NumericUpDown>(form, "nudNextNumber").Value = 42;
                Get<Button>(form, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Prefix "CAL", number 42 and postfix "-A" give "CAL000042-A": the number is
            // zero-padded to six digits between prefix and postfix.
            Assert.Equal("CAL000042-A", new CertificateController().GetCertificateNo().ToString());
        }

        private static void BuildSchema()
        {
            // The scripts are applied to the open shared connection first, then Constant.Constants
            // is called.
            Assert.True(SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", Path.Combine(Output, "SQLScripts")));
            Constant.Constants();
        }

        /// <summary>
        /// Runs Program.Main; message boxes are recorded, the main window is closed once shown and
        /// its exit question answered Yes.
        /// </summary>
        private static List<string> Start()
        {
            bool closing = false;
            EventHandler close = (s, e) =>
            {
                // Any visible modal form counts as a box here. Its private buttons array is
                // searched for a Yes button, which is clicked when present.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                    Get<Button[]>(box, "buttons").FirstOrDefault(b => b?.DialogResult == DialogResult.Yes)?.PerformClick();
                else if (main != null && !closing)
                {
                    // Once: the main window stays visible while its exit question is open.
                    closing = true;
                    main.Close();
                }
            };
            List<string> shown = null;
            // A thread of its own, so that nothing keeps this start's single-instance mutex once it ends.
            Thread start = new Thread(() => shown = Modal(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null)));
            Application.Idle += close;
            start.Start();
            // Waits until Main returns, which needs the exit question to have been answered Yes.
            start.Join();
            Application.Idle -= close;
            // Forces collection and runs pending finalizers for the finished run's objects before
            // the caller continues.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return shown;
        }
    }
}
