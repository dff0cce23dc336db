/*
 * Drives the download view inside MainForm through FormTestHelper. Modal runs an action and
 * returns one text per message box it raised, answering them with the given reply or passing forms
 * it opens to the given action; Get finds a control or field by name. Each test opens the view
 * with a navigator button and queues tasks, either directly through the UIProcess classes (Queue)
 * or through the instrument and schedule forms. It starts a CalibratorStandIn when it needs a
 * calibrator, scans, then reads the view's list, grid, message box and machine list. The main
 * window is built and shown per test, and Dispose closes it before the base class's cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Main;
using Xunit;
using static Telveria.Tests.FormTestHelper;

namespace Telveria.Tests
{
    /// <summary>
    /// Part 001 DownloadDataControl in the main window, as MainForm wires it, on a fresh database in a
    /// temporary folder and against the calibrator stand-in. The scan probes every listed port, so no
    /// other stand-in may be up while these run.
    /// </summary>
    public class DownloadViewTests : TempDatabaseTests
    {
        /// <summary>
        /// These ports are kept apart from the /dev/ttyUSB90 and /dev/ttyUSB91 that CalibratorTests
        /// uses.
        /// </summary>
        const string AdtPort = "/dev/ttyUSB940", FenvoLixPort = "/dev/ttyUSB941";
        readonly MainForm _form;
        readonly DownloadDataControl _view;

        public DownloadViewTests()
        {
            _form = new MainForm(0);
            // Showing the window must raise no message box; any that did would be answered OK.
            Assert.Empty(Modal(_form.Show, reply: DialogResult.OK));
            // The view sits in pnlMain under its type name.
            _view = (DownloadDataControl)Get<Panel>(_form, "pnlMain").Controls["DownloadDataControl"];
        }

        public override void Dispose()
        {
            // The window is disposed first, then the base class cleans up.
            _form.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ScanFindsTheCalibratorLockingTheWindowWhileItScansElseSaysNoneWasFound()
        {
            Open();
            List<bool> lockedWhileScanning;
            using (new CalibratorStandIn("ADT223A", AdtPort))
                lockedWhileScanning = Scan();
            Assert.Equal(new[] { false, false, false, false }, lockedWhileScanning);
            // The list's third column shows the found ADT223A's serial number, model and port.
            Assert.Equal(new[] { "22300417", "ADT223A", AdtPort }, Shown());
            Assert.Equal(MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"), Get<TextBox>(_view, "txtMessage").Text);
            Assert.True(Get<MenuStrip>(_form, "msMain").Enabled && Get<Button>(_view, "btnScanReference").Enabled && !Get<ProgressBar>(_view, "pbScanning").Visible);

            // The process is gone by now, so this scan finds nothing: the list shows one
            // UUT_NO_REFERENCE line, and the message includes the "Scan for Reference" button
            // caption.
            Scan();
            Assert.Equal(new[] { MessageManager.GetMessage("UUT_NO_REFERENCE") }, Shown());
            Assert.Equal(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), "Scan for Reference"),
                Get<TextBox>(_view, "txtMessage").Text);
            // The machine list is emptied rather than keeping the earlier ADT223A.
            Assert.Empty(Machines());
        }

        [Fact]
        public void ScanRefusesAnAdt223aBelowV0238AndAFenvoLixV03()
        {
            Open();
            // V02.37 is one minor version below the lowest accepted, V02.38; the message names the
            // type, major, minor and needed version.
            using (new CalibratorStandIn("ADT223A", AdtPort, "DPC V02.37"))
                Scan();
            Assert.Equal(string.Format(MessageManager.GetMessage("MESSAGE_I_REFERENCE_SOFTWARE_NEED_UPDATE"), "DPC", "02", "37", "V02.38"), Get<TextBox>(_view, "txtMessage").Text);
            // A FenvoLix with major version 3 is refused too, but its message asks for newer PC
            // software and gives the program's three-part version.
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort, "APC V03.00"))
                Scan();
            Assert.Equal(string.Format(MessageManager.GetMessage("MESSAGE_I_PC_SOFTWARE_NEED_UPDATE"), "APC", "03", "00", GlobalParameters.AssemblyVersion.ToString(3)),
                Get<TextBox>(_view, "txtMessage").Text);
            // Neither refused calibrator is listed or kept.
            Assert.Equal(new[] { MessageManager.GetMessage("UUT_NO_REFERENCE") }, Shown());
            Assert.Empty(Machines());
        }

        [Fact]
        public void QueuedTasksAreListedWithTheirInstrumentAndType()
        {
            // PT-1 is queued first, yet the grid below lists PG-2 on row 1.
            Queue("PT-1", InstrumentTypeEnum.P_PressureTransmitters, "kPa", 100);
            Queue("PG-2", InstrumentTypeEnum.P_DialPressureGauges, "kPa", 600);
            Open();
            Assert.Equal(new[] { "1 PG-2 Dial Pressure Gauges PG-2 task", "2 PT-1 Pressure Transmitters PT-1 task" }, Rows(4));
            // Column 4 holds the parameters, among them the range text "0~600 kPa".
            Assert.Contains("0~600 kPa", Get<DataGridView>(_view, "dgvTasks").Rows[0].Cells[4].Value.ToString());
            Assert.True(Get<ToolStripButton>(_view, "tsbtnDownloadTaskToCalibrator").Enabled);
            // Before any scan, the reference list holds only the no-reference line.
            Assert.Equal(new[] { MessageManager.GetMessage("UUT_NO_REFERENCE") }, Shown());
        }

        [Fact]
        public void DownloadSendsTheProgramsTasksToTheAdt223aKeepingTheOneWhoseUnitItRefusesAndTheUploadViewReadsThemBack()
        {
            // The instruments come from the 010 forms, their tasks from the schedule view, as a user makes them.
            AddInstrument("tsmiNewDialPressureGauge", "PG-101", "kPa");
            // PG-HPA uses hPa, which the ADT223A refuses further down.
            AddInstrument("tsmiNewDialPressureGauge", "PG-HPA", "hPa");
            AddInstrument("tsmiNewFlowVolumeTotalizer", "FT-201");
            Assert.Empty(Modal(Get<ToolStripButton>(_form, "tsbtnCalibrationSchedule").PerformClick));
            QueryScheduleControl schedule = (QueryScheduleControl)Get<Panel>(_form, "pnlMain").Controls["QueryScheduleControl"];
            // Selecting NextYear reloads the instrument list that the loop below makes a task for,
            // row by row.
            Assert.Empty(Modal(() => Get<ToolStripComboBox>(schedule, "tscboSchedule").SelectedIndex = (int)QueryScheduleEnum.NextYear));
            DataGridView instruments = Get<DataGridView>(schedule, "dgvInstruments");
            foreach (DataGridViewRow row in instruments.Rows)
            {
                // Setting the current cell picks the instrument that tsbtnNewTask makes a task
                // for.
                instruments.CurrentCell = row.Cells[1];
                Assert.Empty(Modal(Get<ToolStripButton>(schedule, "tsbtnNewTask").PerformClick, form =>
                {
                    // The totalizer form needs a total and a tolerance before commit; the dial
                    // gauge forms are committed as they open.
                    if (form is Telveria.FW.WindowsUI.Task.FlowVolumeTotalizersForm)
                    {
                        Get<NumericUpDown>(form, "numTotal").Value = 100;
                        Get<TextBox>(form, "txtTolerance").Text = "0.5";
                    }
                    Get<ToolStripButton>(form, "tsbtnCommit").PerformClick();
                }));
            }
            Open();
            using (new CalibratorStandIn("ADT223A", AdtPort))
            {
                Scan();
                // Download asks for confirmation first, and OK goes ahead.
                Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": " + CommonMessage.MESSAGE_Q_DOWNLOAD_ITEM },
                    Modal(Get<ToolStripButton>(_view, "tsbtnDownloadTaskToCalibrator").PerformClick, reply: DialogResult.OK));
                // After the download only the refused task stays in the grid, its last shown cell
                // MESSAGE_I_NOT_SUPPORT, and only it stays on the database's download list.
                Assert.Equal(new[] { "2 PG-HPA Dial Pressure Gauges PG-HPA " + MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT") }, Rows(6));
                Assert.Contains(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_NOT_SUPPORT_BY_REFERENCE"), "ADT223A", "PG-HPA"), Get<TextBox>(_view, "txtMessage").Text);
                Assert.Equal(new[] { "PG-HPA" }, new CalibrationTaskUIProcess().GetADTDownloadTaskList().Select(t => t.UUTData.Identity));
                // Each is held in its unit on both sides: the dial gauge's pressure unit, the totalizer's Flow.
                ADT223AMachine machine = (ADT223AMachine)Machines().Single();
                ADT223ACalTask task = new ADT223ACalTask();
                // Two tasks reached the device, FT-201 at index 0 and PG-101 at index 1.
                Assert.Equal(2, task.GetTaskCount(machine));
                Assert.Equal(new[] { "FT-201 Flow Flow", "PG-101 kPa kPa" }, new[] { 0, 1 }.Select(i => task.GetTaskParameter(machine, i).UUTData)
                    .Select(uut => string.Join(" ", uut.Identity, uut.InputUnitName, uut.OutputUnitName)));

                // The upload view reads both back calibrated; the dial gauge shows its readings and errors as found and as left.
                Assert.Empty(Modal(Get<ToolStripButton>(_form, "tsbtnDownloadData").PerformClick));
                UploadDataControl upload = (UploadDataControl)Get<Panel>(_form, "pnlMain").Controls["UploadDataControl"];
                // The upload view keeps its own machine list, so it scans again while the process
                // is still up.
                Scan(upload);
                Assert.Empty(Modal(Get<ToolStripButton>(upload, "tsbtnReadTaskFromCalibrator").PerformClick));
                DataGridView tasks = Get<DataGridView>(upload, "dgvTasks");
                // Row 1 is PG-101; selecting it fills the task type and the maximum errors.
                Assert.Empty(Modal(() => tasks.CurrentCell = tasks.Rows[1].Cells[1]));
                Assert.Equal(new[] { "Dial Pressure Gauges - PG-101", "0.2%", "0.1%" },
                    new[] { Get<Label>(upload, "lblTaskType").Text, Get<TextBox>(upload, "txtMaxErrorAsFound").Text, Get<TextBox>(upload, "txtMaxErrorAsLeft").Text });
                // The last row (full scale) as found and as left: the stand-in reads 0.2 % and 0.05 % of the span high.
                Assert.Equal(new[] { "1600.000 1600.000 1603.200 1601.600 0.2", "1600.000 1600.000 1600.800 1600.400 0.1" }, new[] { "dgvDetailAsFound", "dgvDetailAsLeft" }
                    .Select(grid => VisibleCells(Get<DataGridView>(upload, grid).Rows.Cast<DataGridViewRow>().Last())));
                // The totalizer comes back with its task's total and tolerance, counted to the total three times a run.
                Assert.Empty(Modal(() => tasks.CurrentCell = tasks.Rows[0].Cells[1]));
                Assert.Contains(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"), "0.5", "L"), Get<Label>(upload, "lblCalDataGeneralInfoAsFound").Text);
                // Each run reads 100.2 against a total of 100.0, an error of 0.2; three runs and
                // an average row sit against the task's 0.5 L tolerance.
                Assert.Equal(new[] { "1. 100.0 100.2000 0.2", "2. 100.0 100.2000 0.2", "3. 100.0 100.2000 0.2", CommonMessageManager.GetMessage("AVG") + " 100.0 100.2 0.2" },
                    Get<DataGridView>(upload, "dgvDetailAsFound").Rows.Cast<DataGridViewRow>().Select(VisibleCells));
                // Uploading reports one finished line per identity, FT-201 first.
                Get<ToolStripButton>(upload, "tsbtnUploadCalDataToDB").PerformClick();
                Assert.Equal(new[] { "FT-201", "PG-101" }.Select(i => string.Format(MessageManager.GetMessage("MESSAGE_I_UPLOAD_FINISHED_IDENTIFY"), i)),
                    Get<TextBox>(upload, "txtMessage").Lines.Take(2));
            }
        }

        [Fact]
        public void DownloadUploadsEachTaskToTheFenvoLixAndKeepsTheOneBeyondItsRange()
        {
            // PG-F spans 0–600 kPa, and PG-BIG reaches 10000 kPa, past the 7000 × 1.05 = 7350 kPa
            // limit.
            Queue("PG-F", InstrumentTypeEnum.P_DialPressureGauges, "kPa", 600);
            Queue("PG-BIG", InstrumentTypeEnum.P_DialPressureGauges, "kPa", 10000);
            Open();
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                Scan();
                Assert.Equal(new[] { "FL2100358", "FenvoLix", FenvoLixPort }, Shown());
                Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": " + CommonMessage.MESSAGE_Q_DOWNLOAD_ITEM },
                    Modal(Get<ToolStripButton>(_view, "tsbtnDownloadTaskToCalibrator").PerformClick, reply: DialogResult.OK));

                // PG-BIG stays in the grid, marked MESSAGE_I_NOT_DOWNLOAD.
                Assert.Equal(new[] { "1 PG-BIG Dial Pressure Gauges PG-BIG task " + MessageManager.GetMessage("MESSAGE_I_NOT_DOWNLOAD") }, Rows(6));
                // The high sensor reaches 7000 kPa; 5 % above it is allowed.
                Assert.Contains(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_PRESSURE_RANGE_IS_OVERFLOW"), "(0~10000)kPa", "PG-BIG", "(-90.5~7350)kPa"),
                    Get<TextBox>(_view, "txtMessage").Text);
                // Only PG-BIG stays on the download list; PG-F went to the device.
                Assert.Equal(new[] { "PG-BIG" }, new CalibrationTaskUIProcess().GetADTDownloadTaskList().Select(t => t.UUTData.Identity));

                FenvoLixMachine machine = (FenvoLixMachine)Machines().Single();
                FenvoLixDialPressureGaugeTaskInfo dial = new FenvoLixDialPressureGaugeTaskInfo();
                Assert.Equal(1, dial.GetTaskCount(machine));
                // FenvoLix tasks are read from index 1.
                FenvoLixDialPressureGaugeTaskInfo held = dial.GetTaskParameter(machine, 1);
                Assert.Equal(new[] { "PG-F", "0", "600", "kPa" }, new[] { held.TaskName, held.UUTData.InputMinNativeString, held.UUTData.InputMaxNativeString, held.UUTData.InputUnitName });
                // Queue's points for a 600 maximum are 0, 300 and 600.
                Assert.Equal(new List<double> { 0, 300, 600 }, held.CalPointsList);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowsOnlyWhenConfirmed()
        {
            foreach (string identity in new[] { "PT-1", "PT-2", "PT-3" })
                Queue(identity, InstrumentTypeEnum.P_PressureTransmitters, "kPa", 100);
            Open();
            DataGridView grid = Get<DataGridView>(_view, "dgvTasks");
            // Rows 1 and 3 (PT-1 and PT-3) are selected.
            grid.Rows[0].Selected = grid.Rows[2].Selected = true;
            ToolStripButton delete = Get<ToolStripButton>(_view, "tsbtnDelete");

            Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": " + MessageManager.GetMessage("MESSAGE_Q_DELETE_THISDATA") },
                Modal(delete.PerformClick, reply: DialogResult.Cancel));
            Assert.Equal(3, grid.Rows.Count);
            Modal(delete.PerformClick, reply: DialogResult.OK);
            // OK removes both selected rows, and the remaining PT-2 is renumbered 1.
            Assert.Equal(new[] { "1 PT-2" }, Rows(2));
            Assert.Equal(new[] { "PT-2" }, new CalibrationTaskUIProcess().GetADTDownloadTaskList().Select(t => t.UUTData.Identity));
        }

        /// <summary>
        /// Queues a pressure task (points 0, half, full) the way the schedule view does.
        /// </summary>
        static void Queue(string identity, InstrumentTypeEnum type, string unit, double max)
        {
            // Both IDs come from the GetMax…ID calls, which give the next free ones.
            InstrumentUIProcess instruments = new InstrumentUIProcess();
            InstrumentData uut = new InstrumentData
            {
                UUTID = instruments.GetMaxUUTID(), Identity = identity, UutTypeID = type, PType = PressureType.G, InputItemID = 1, InputUnitName = unit,
                InputMinNativeString = "0", InputMaxNativeString = max.ToString(), OutputUnitName = "mA", OutputMinNativeString = "4", OutputMaxNativeString = "20",
                ToleranceNativeValue = "0.25", ResolutionNativeString = "0.01", FirstCalDate = DateTime.Today, LastCalDate = DateTime.Today, NextCalDate = DateTime.Today
            };
            Assert.True(instruments.InsertInstrumentData(uut));
            CalibrationTaskUIProcess tasks = new CalibrationTaskUIProcess();
            // The points are 0, half and full: a maximum of 100 gives 0, 50 and 100.
            CalibrationTaskData task = new CalibrationTaskData
            {
                TaskID = tasks.GetMaxCalTaskID(), TaskName = identity + " task", UUTData = uut, CalPoints = 3, CalPointsList = new List<double> { 0, max / 2, max },
                Repeats = 1, ToleranceNativeValue = "0.25"
            };
            // Each task goes on schedule 1's download list.
            Assert.True(tasks.InsertCalTask(task) && tasks.InsertDownloadTaskList(1, task.TaskID));
        }

        /// <summary>Makes an instrument in its 010 form from the Instruments view: a dial gauge of 0–1600 in the given pressure unit, else the identity only.</summary>
        void AddInstrument(string newItem, string identity, string unit = null)
        {
            // The Instruments view must be open for its menu item to be found.
            Assert.Empty(Modal(Get<ToolStripButton>(_form, "tsbtnInstruments").PerformClick));
            Control instruments = Get<Panel>(_form, "pnlMain").Controls["InstrumentsControl"];
            // newItem names the menu item that opens the form; the action fills the form and
            // commits it, with a 1.6 tolerance and 20 division for the dial gauge.
            Assert.Empty(Modal(Get<ToolStripItem>(instruments, newItem).PerformClick, form =>
            {
                Get<TextBox>(form, "txtIdentity").Text = identity;
                if (unit != null)
                {
                    Get<TextBox>(form, "txtPressureMinimum").Text = "0";
                    Get<TextBox>(form, "txtPressureMaximum").Text = "1600";
                    Get<ComboBox>(form, "cboPressureUnit").Text = unit;
                    Get<TextBox>(form, "txtTolerance").Text = "1.6";
                    Get<TextBox>(form, "txtDivision").Text = "20";
                }
                Get<ToolStripButton>(form, "tsbtnCommit").PerformClick();
            }));
        }

        /// <summary>Opens the view with the main window's navigator button, which loads the list.</summary>
        void Open()
        {
            // The view loads its list when opened; any dialog is answered OK.
            Assert.Empty(Modal(Get<ToolStripButton>(_form, "tsbtnTaskBox").PerformClick, reply: DialogResult.OK));
        }

        /// <summary>Scans in the view, the download view unless given (FormTestHelper.ScanReference).</summary>
        List<bool> Scan(UserControl view = null)
        {
            // Without a view, the download view scans.
            return ScanReference(_form, view ?? _view);
        }

        /// <summary>The values the reference list shows (its third column).</summary>
        string[] Shown()
        {
            return Get<ListView>(_view, "lvwReference").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
        }

        List<BaseMachine> Machines()
        {
            // _machineArray is the view's private list of the machines the last scan kept.
            return Get<List<BaseMachine>>(_view, "_machineArray");
        }

        /// <summary>Each row's first cells but the parameters, joined by spaces.</summary>
        string[] Rows(int cells)
        {
            // Column 4 holds the parameters and is dropped, so Rows(6) joins columns 0–3 and 5.
            return Get<DataGridView>(_view, "dgvTasks").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Take(cells).Where(c => c.ColumnIndex != 4).Select(c => c.Value))).ToArray();
        }
    }
}
