/*
 * Tests the Instruments view through its tool strip, its grid and the dialogs it opens, on a
 * database set up by the TempDatabaseTests base. Each test stores instruments directly through
 * InstrumentUIProcess, opens the view on a host form, and clicks tool strip items through Click.
 * Click passes every modal dialog to an answering callback via FormTestHelper.Modal and returns
 * the message boxes that were shown. Assertions then read the grid cells, private controls fetched
 * by reflection, and the stored rows. The constructor points the global settings path at a copied
 * file before any view exists, and Dispose puts it back.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.Main;
using Telveria.FW.WindowsUI.UUT;
using Xunit;
using static Telveria.Tests.FormTestHelper;

namespace Telveria.Tests
{
    /// <summary>
    /// The Instruments view as MainForm wires it (named, docked, deploy version set, LoadInstruments on
    /// each switch to it), on a fresh database and the shipped Settings.config in a temporary folder.
    /// </summary>
    [Collection("Database")]
    public class InstrumentsViewTests : TempDatabaseTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the previous global
        /// path and Dispose can restore it for later tests.
        /// </summary>
        readonly string _settings = GlobalParameters.SettingsXMLFilePath;
        /// <summary>
        /// Seeds rows and reads counts and stored values back without going through the view.
        /// </summary>
        readonly InstrumentUIProcess _process = new InstrumentUIProcess();
        /// <summary>
        /// Parent form for the view under test; Open shows it, and Dispose disposes it together
        /// with the view it contains.
        /// </summary>
        readonly Form _host = new Form();

        public InstrumentsViewTests()
        {
            GlobalParameters.SettingsXMLFilePath = Path.Combine(_folder, "Settings.config");
            // Copies the shipped file from the test output's Config folder, so that anything read
            // or written through SettingsXMLFilePath uses the copy rather than the shipped file.
            File.Copy(Path.Combine(Output, "Config", "Settings.config"), GlobalParameters.SettingsXMLFilePath);
        }

        public override void Dispose()
        {
            // The host and view are disposed first, then the settings path is restored, and the
            // base cleanup runs last.
            _host.Dispose();
            GlobalParameters.SettingsXMLFilePath = _settings;
            base.Dispose();
        }

        /// <summary>
        /// deployVersion 0 is used only by the sales-edition test, and every other test keeps 1.
        /// LoadInstruments runs after the host is shown, so the grid is already filled when Open
        /// returns.
        /// </summary>
        InstrumentsControl Open(int deployVersion = 1)
        {
            InstrumentsControl view = new InstrumentsControl { Name = "InstrumentsControl", Dock = DockStyle.Fill, SystemDeployVersion = deployVersion };
            _host.Controls.Add(view);
            _host.Show();
            view.LoadInstruments();
            return view;
        }

        /// <summary>
        /// Each insert takes its UUTID from GetMaxUUTID, so the first two stored instruments get
        /// UUTIDs 1 and 2, as the delete test's "1,2" strings show. A null maximum also leaves the
        /// unit null, and the range cell is then empty (FT-1 in the first test); with "1.6" it
        /// reads "0 ~ 1.6 MPa".
        /// </summary>
        InstrumentData Store(string identity, InstrumentTypeEnum type, DateTime updated, string maximum = null)
        {
            InstrumentData instrument = new InstrumentData
            {
                UUTID = _process.GetMaxUUTID(), Identity = identity, UutTypeID = type, UpdateDateTime = updated,
                LastCalDate = new DateTime(2025, 3, 4), NextCalDate = new DateTime(2026, 3, 4),
                InputUnitName = maximum == null ? null : "MPa", InputMinNativeString = "0", InputMaxNativeString = maximum,
            };
            // Fails the test right away if the insert is refused, instead of later at a grid
            // assertion.
            Assert.True(_process.InsertInstrumentData(instrument));
            return instrument;
        }

        /// <summary>
        /// dgvInstruments is a private field, so it is read by reflection through Get.
        /// </summary>
        static DataGridView Grid(InstrumentsControl view) => Get<DataGridView>(view, "dgvInstruments");

        /// <summary>
        /// Column 1 holds the identity; column 0 holds the running number 1, 2, … seen in the first
        /// test's expected rows.
        /// </summary>
        static IEnumerable<string> Identities(InstrumentsControl view) => Grid(view).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value);

        // A dialog is answered only while it is open (it stays visible one idle after closing) and not
        // again while its answer runs (a dialog it opens may not be visible at the first idle).
        static List<string> Click(InstrumentsControl view, string item, Action<Form> answer = null)
        {
            // A list rather than a single flag, so that a nested dialog opened by an answer (for
            // example AddTagForm from the instrument form) can still be answered while its
            // parent's answer is running.
            List<Form> busy = new List<Form>();
            // With no answer, Modal gets null, so every dialog is handled as a message box: it is
            // recorded and closed.
            return Modal(() => Get<ToolStripItem>(view, item).PerformClick(), answer == null ? null : (Action<Form>)(form =>
            {
                if (form.DialogResult != DialogResult.None || busy.Contains(form)) return;
                busy.Add(form);
                // The finally block removes the form even when an assertion inside answer throws.
                try { answer(form); }
                finally { busy.Remove(form); }
            }));
        }

        /// <summary>
        /// Runs the commit inside its own Modal so that any validation message box is recorded; the
        /// tests expect an empty list, meaning the commit went through.
        /// </summary>
        static List<string> Commit(Form form) => Modal(() => Get<ToolStripButton>(form, "tsbtnCommit").PerformClick());

        [Fact]
        public void ListsTheStoredInstrumentsWithIdentityTypeRangeAndCalibrationDates()
        {
            Store("PG-1", InstrumentTypeEnum.P_DialPressureGauges, DateTime.Now, "1.6");
            Store("FT-1", InstrumentTypeEnum.Flow_FlowVolumeTotalizers, DateTime.Now);
            InstrumentsControl view = Open();
            // Column order: number, identity, type name, range as "min ~ max unit", then last and
            // next calibration dates as yyyy-MM-dd.
            Assert.Equal(new[]
            {
                new object[] { 1, "PG-1", "Dial Pressure Gauges", "0 ~ 1.6 MPa", "2025-03-04", "2026-03-04" },
                new object[] { 2, "FT-1", "Volume Totalizers", "", "2025-03-04", "2026-03-04" },
            }, Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()));
        }

        [Fact]
        public void QueryFiltersByIdentityAndUpdateDateAndRemembersTheConditions()
        {
            Store("PG-1", InstrumentTypeEnum.P_DialPressureGauges, new DateTime(2025, 1, 10, 12, 0, 0));
            Store("PG-2", InstrumentTypeEnum.P_DialPressureGauges, new DateTime(2025, 2, 28, 23, 0, 0));
            Store("FT-2", InstrumentTypeEnum.Flow_FlowVolumeTotalizers, new DateTime(2025, 2, 20));
            InstrumentsControl view = Open();
            Click(view, "tsbtnQuery", query =>
            {
                Get<CheckBox>(query, "chkIdentity").Checked = Get<CheckBox>(query, "chkUpdateDate").Checked = true;
                Get<TextBox>(query, "txtIdentity").Text = "PG";
                Get<DateTimePicker>(query, "dtpStartDate").Value = new DateTime(2025, 2, 1);
                Get<DateTimePicker>(query, "dtpEndDate").Value = new DateTime(2025, 2, 28);
                Get<Button>(query, "btnQuery").PerformClick();
            });
            // PG-1 was updated before 2025-02-01 and FT-2 fails the "PG" identity filter, which
            // leaves PG-2. Its 23:00 update on the 28th still matches an end date of the 28th, so
            // the end day counts in full.
            Assert.Equal(new[] { "PG-2" }, Identities(view));

            // The next query dialog starts from the remembered conditions; Cancel keeps the list.
            Click(view, "tsbtnQuery", query =>
            {
                Assert.True(Get<CheckBox>(query, "chkIdentity").Checked);
                Assert.Equal("PG", Get<TextBox>(query, "txtIdentity").Text);
                Assert.Equal(new DateTime(2025, 2, 1), Get<DateTimePicker>(query, "dtpStartDate").Value);
                Get<CheckBox>(query, "chkUpdateDate").Checked = false;
                // chkUpdateDate is unchecked before Cancel, and the next dialog finds it checked
                // again, so Cancel discards edits as well as the query.
                Get<Button>(query, "btnCancel").PerformClick();
            });
            Assert.Equal(new[] { "PG-2" }, Identities(view));
            Click(view, "tsbtnQuery", query =>
            {
                Assert.True(Get<CheckBox>(query, "chkUpdateDate").Checked);
                Get<CheckBox>(query, "chkUpdateDate").Checked = false;
                Get<Button>(query, "btnQuery").PerformClick();
            });
            // With only the identity filter left, "PG" matches PG-1 and PG-2 but not FT-2.
            Assert.Equal(new[] { "PG-1", "PG-2" }, Identities(view));
        }

        [Fact]
        public void NewDialGaugeAndTotalizerAreListedAndAnIdentityInUseIsRefused()
        {
            InstrumentsControl view = Open();
            Assert.Empty(Click(view, "tsmiNewDialPressureGauge", form =>
            {
                Get<TextBox>(form, "txtIdentity").Text = "PG-9";
                Get<TextBox>(form, "txtPressureMinimum").Text = "0";
                Get<TextBox>(form, "txtPressureMaximum").Text = "1.6";
                Get<ComboBox>(form, "cboPressureUnit").Text = "MPa";
                Get<TextBox>(form, "txtTolerance").Text = "1.6";
                Get<TextBox>(form, "txtDivision").Text = "0.05";
                Assert.Empty(Commit(form));
            }));
            Queue<string> identities = new Queue<string>(new[] { "PG-9", "FT-9" });
            // The form stays open after the refused commit, so the callback runs again at a later
            // idle. The queue gives PG-9 to the first attempt, which raises the warning, and FT-9
            // to the second, which is accepted.
            Assert.Equal(new[] { "Warning: This identity is already in use." }, Click(view, "tsmiNewFlowVolumeTotalizer", form =>
            {
                Get<TextBox>(form, "txtIdentity").Text = identities.Dequeue();
                Get<ToolStripButton>(form, "tsbtnCommit").PerformClick();
            }));
            Assert.Equal(new[] { "PG-9", "FT-9" }, Identities(view));
            // Row 0 is PG-9, whose range is built from the minimum, maximum and unit typed in the
            // first form.
            Assert.Equal("0 ~ 1.6 MPa", Grid(view).Rows[0].Cells[3].Value);
        }

        [Fact]
        public void SalesEditionRefusesANewInstrumentOnceTheDemoCountIsStored()
        {
            // The instruments are stored directly, which bypasses the view's limit check, so the
            // count reaches the limit before the view opens.
            for (int i = 0; i < Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT; i++)
                Store("PG-" + i, InstrumentTypeEnum.P_DialPressureGauges, DateTime.Now);
            InstrumentsControl view = Open(0);
            Assert.True(Get<ToolStripLabel>(view, "tslblDeployConfiguration").Available);
            // No answer is given, so the only dialog is the information box, and the count that
            // follows shows that nothing was inserted.
            Assert.Equal(new[] { "Information: This edition is for sales demonstrations only and is limited to 10 items." }, Click(view, "tsmiNewFlowVolumeTotalizer"));
            Assert.Equal(Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT, _process.GetInstrumentsCount());
        }

        [Fact]
        public void EditSavesTheSelectedInstrumentInItsFormAndTheListShowsTheChange()
        {
            Store("RT-1", InstrumentTypeEnum.RTD_Transmitters, DateTime.Now);
            Store("PG-1", InstrumentTypeEnum.P_DialPressureGauges, DateTime.Now, "1.6");
            InstrumentsControl view = Open();
            // Clears any selection made when the grid loads, so that the no-selection message can
            // be checked.
            Grid(view).ClearSelection();
            Assert.Equal(new[] { "Information: Please select an item to edit." }, Click(view, "tsbtnEditInstrument"));
            Grid(view).Rows[0].Selected = true;
            // Row 0 is the RTD transmitter; editing it gives "Not supported" instead of opening a
            // form.
            Assert.Equal(new[] { "Information: Not supported" }, Click(view, "tsbtnEditInstrument"));

            // Row 0 is deselected so that only the dial gauge row is selected for editing.
            Grid(view).Rows[0].Selected = false;
            Grid(view).Rows[1].Selected = true;
            Assert.Empty(Click(view, "tsbtnEditInstrument", form =>
            {
                Assert.Equal("PG-1", Get<TextBox>(form, "txtIdentity").Text);
                Get<TextBox>(form, "txtPressureMaximum").Text = "2.5";
                Get<TextBox>(form, "txtTolerance").Text = "1";
                Get<TextBox>(form, "txtDivision").Text = "0.05";
                Assert.Empty(Commit(form));
            }));
            Assert.Equal("0 ~ 2.5 MPa", Grid(view).Rows[1].Cells[3].Value);
            // Checks the stored value as well as the refreshed grid cell.
            Assert.Equal("2.5", _process.GetInstrumentDataListByIdentity("PG-1").Single().InputMaxNativeString);
        }

        [Fact]
        public void DeleteRemovesTheSelectedInstrumentWithItsTasksDataAndDownloadRowsOnlyAfterConfirmation()
        {
            // Each instrument gets a task whose TaskID equals its UUTID, a schedule row in list 1
            // and a data row, so that the cascade can be traced in every table.
            foreach (InstrumentData instrument in new[] { Store("PG-1", InstrumentTypeEnum.P_DialPressureGauges, DateTime.Now), Store("PG-2", InstrumentTypeEnum.P_DialPressureGauges, DateTime.Now) })
                SQLiteDataHelper.ExecuteSql("INSERT INTO tb_CalibrationTask (TaskID, UUTID) VALUES (@ID, @ID); INSERT INTO tb_DownloadSchedule (ListID, TaskID) VALUES (1, @ID); " +
                    "INSERT INTO tb_CalibrationData (TaskID, UUTID) VALUES (@ID, @ID)", new SQLiteParameter("@ID", instrument.UUTID));
            // Gives one comma list per table, keyed by TaskID for tb_DownloadSchedule and by UUTID
            // elsewhere: "1,2 1,2 1,2 1,2" before any delete and "2 2 2 2" once PG-1 is gone.
            Func<string> rows = () => string.Join(" ", new[] { "tb_Instrument", "tb_CalibrationTask", "tb_DownloadSchedule", "tb_CalibrationData" }.Select(table =>
                string.Join(",", SQLiteDataHelper.Query("SELECT * FROM " + table).Rows.Cast<System.Data.DataRow>().Select(r => r[table == "tb_DownloadSchedule" ? "TaskID" : "UUTID"]))));
            InstrumentsControl view = Open();

            Grid(view).ClearSelection();
            Assert.Equal(new[] { "Information: Please select an item to delete." }, Click(view, "tsbtnDeleteInstrument"));
            Grid(view).Rows[0].Selected = true;
            // Without a reply, Modal closes the question box, which does not confirm it, and every
            // row remains.
            Assert.Equal(new[] { "Question: Delete the selected item?" }, Click(view, "tsbtnDeleteInstrument"));
            Assert.Equal("1,2 1,2 1,2 1,2", rows());

            Grid(view).Rows[0].Selected = true;
            // reply sets DialogResult.OK on the question box, and that confirms the delete.
            Modal(() => Get<ToolStripItem>(view, "tsbtnDeleteInstrument").PerformClick(), reply: DialogResult.OK);
            Assert.Equal("2 2 2 2", rows());
            Assert.Equal(new[] { "PG-2" }, Identities(view));
        }

        [Fact]
        public void ManufacturerLocationAndCustomerListsAreExtendedFromTheInstrumentForm()
        {
            InstrumentsControl view = Open();
            // The tags are given in the order manufacturer, location, customer, and each
            // AddTagForm takes the next one from the queue.
            string[] tags = { "Acme", "Plant 2", "Water Co" };
            Queue<string> typed = new Queue<string>(tags);
            Assert.Empty(Click(view, "tsmiNewFlowVolumeTotalizer", form =>
            {
                // The AddTagForm dialogs opened by the Add buttons reach this same callback,
                // nested inside the instrument form's answer.
                if (form is AddTagForm)
                {
                    form.Controls.OfType<TextBox>().Single().Text = typed.Dequeue();
                    ((Button)form.AcceptButton).PerformClick();
                    return;
                }
                foreach (string kind in new[] { "Manufacturer", "Location", "Customer" })
                    Get<Button>(form, "btnAdd" + kind).PerformClick();
                // Each added tag becomes the text of its combo box.
                Assert.Equal(tags, new[] { "cboManufacturer", "cboLocation", "cboCustomer" }.Select(box => Get<ComboBox>(form, box).Text));
                // Cancelling the instrument keeps the added tags but stores no instrument, as the
                // two checks below show.
                Get<ToolStripButton>(form, "tsbtnCancel").PerformClick();
            }));
            CommonUIProcess common = new CommonUIProcess();
            // Index 0 holds the only entry, because the database started empty.
            Assert.Equal(tags, new[] { common.GetManufacturerDataArray()[0].Tag, common.GetLocationDataArray()[0].Tag, common.GetCustomerDataArray()[0].Tag });
            Assert.Empty(Identities(view));
        }
    }
}
