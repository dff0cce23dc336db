/*
 * Drives the calibration schedule view end to end. Each test seeds instruments and tasks in the
 * test database through the UI-process classes, then opens a QueryScheduleControl inside one host
 * form. It picks a schedule choice through the view's combo box and checks the grids, toolbar
 * state, message texts returned by Modal, and the settings file. Open, Choose, Select and the grid
 * readers find controls by their names, so a renamed control breaks these tests. The constructor
 * points the settings path at a temporary copy and Dispose restores it, because the view writes
 * its choice and custom range there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Main;
using Telveria.FW.WindowsUI.Task;
using Xunit;
using static Telveria.Tests.FormTestHelper;

namespace Telveria.Tests
{
    /// <summary>
    /// Part 001's calibration schedule view as MainForm wires it (sales edition unless said), on a
    /// fresh database and a copy of the shipped Settings.config in a temporary folder.
    /// </summary>
    [Collection("Database")]
    public class ScheduleViewTests : TempDatabaseTests
    {
        /// <summary>
        /// NextMonth is the 15th of next month, so adding one or two days (the 16th or 17th) still
        /// lands inside next month whatever today is. For example, on 31 January AddMonths(1) gives
        /// the end of February, and NextMonth is 15 February.
        /// </summary>
        static readonly DateTime Today = DateTime.Today, NextMonth = new DateTime(Today.AddMonths(1).Year, Today.AddMonths(1).Month, 15);
        /// <summary>
        /// Kept so Dispose can put the global path back for later tests that run in the same
        /// process.
        /// </summary>
        readonly string _settings = GlobalParameters.SettingsXMLFilePath;
        /// <summary>
        /// One host per test; Open replaces its only child, so a second view (as on a restart)
        /// takes the first view's place.
        /// </summary>
        readonly Form _host = new Form();
        readonly CalibrationTaskUIProcess _tasks = new CalibrationTaskUIProcess();

        public ScheduleViewTests()
        {
            // The view reads and writes its schedule choice through this global path. Pointing it
            // at a copy in the per-test folder keeps the shipped file unchanged and lets Setting
            // read what the view saved.
            GlobalParameters.SettingsXMLFilePath = Path.Combine(_folder, "Settings.config");
            // File.Copy does not overwrite, so this needs a folder that does not yet hold
            // Settings.config.
            File.Copy(Path.Combine(Output, "Config", "Settings.config"), GlobalParameters.SettingsXMLFilePath);
        }

        public override void Dispose()
        {
            // The host and its view are disposed first, before the path is restored and the base
            // cleanup runs.
            _host.Dispose();
            GlobalParameters.SettingsXMLFilePath = _settings;
            base.Dispose();
        }

        /// <summary>
        /// Due dates are PT-1 on the 15th of next month, PT-2 on the 16th and PT-3 yesterday, so
        /// NextMonth lists only PT-1 and PT-2. In this and the later lists, the expected order is
        /// the reverse of the order in which the instruments were added.
        /// </summary>
        [Fact]
        public void ScheduleChoicesListTheDueInstrumentsWithTheirCountAndAreKeptInSettings()
        {
            AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            AddInstrument("PT-2", InstrumentTypeEnum.P_PressureTransmitters, NextMonth.AddDays(1));
            AddInstrument("PT-3", InstrumentTypeEnum.P_PressureTransmitters, Today.AddDays(-1));
            QueryScheduleControl view = Open();

            Choose(view, QueryScheduleEnum.NextMonth);
            Assert.Equal(new[] { "PT-2", "PT-1" }, Listed(view));
            Assert.Equal("Instruments: 2", Get<ToolStripLabel>(view, "tslblNumber").Text);
            // The kept value is the combo box index, the same number Choose sets: NextMonth is 1
            // here and Custom is 5 below.
            Assert.Equal("1", Setting("SelectionItem"));
            // Each switch back to the view (MainForm calls LoadInstruments) reruns the kept choice's query.
            AddInstrument("PT-4", InstrumentTypeEnum.P_PressureTransmitters, NextMonth.AddDays(2));
            // Modal returns the texts of the message boxes shown during the call; an empty result
            // means none appeared.
            Assert.Empty(Modal(view.LoadInstruments));
            Assert.Equal(new[] { "PT-4", "PT-2", "PT-1" }, Listed(view));

            Choose(view, QueryScheduleEnum.Custom);
            // Choosing Custom alone does not give a range. The dialog behind the edit button sets
            // it, from two days ago through the 15th of next month.
            Assert.Empty(Modal(() => Get<ToolStripButton>(view, "tsbtnEditCustom").PerformClick(), dialog =>
            {
                Get<DateTimePicker>(dialog, "dtpStartDate").Value = Today.AddDays(-2);
                Get<DateTimePicker>(dialog, "dtpEndDate").Value = NextMonth;
                Get<Button>(dialog, "btnOK").PerformClick();
            }));
            // The range includes both ends: PT-3 (yesterday) and PT-1 (the 15th) are listed, while
            // PT-2 (16th) and PT-4 (17th) fall after the end date.
            Assert.Equal(new[] { "PT-3", "PT-1" }, Listed(view));
            // Both dates are kept as yyyy-MM-dd text beside the choice's index.
            Assert.Equal(new[] { "5", Today.AddDays(-2).ToString("yyyy-MM-dd"), NextMonth.ToString("yyyy-MM-dd") },
                new[] { Setting("SelectionItem"), Setting("StartDate"), Setting("EndDate") });

            // The next start (a new view, then MainForm's LoadInstruments) comes back to the kept range.
            QueryScheduleControl again = Open();
            // The new view restores its combo box from the settings file, read through the same
            // global path.
            Assert.Equal(QueryScheduleEnum.Custom, (QueryScheduleEnum)Get<ToolStripComboBox>(again, "tscboSchedule").SelectedIndex);
            Assert.Equal(2, Listed(again).Count);
            Assert.Equal(Today.AddDays(-2).ToString("yyyy-MM-dd"), Get<ToolStripLabel>(again, "txtStartDateTime").Text);
        }

        [Fact]
        public void OverdueRunsFromOneYearAgoThroughYesterday()
        {
            // The four due dates straddle both bounds: a year and a day ago, exactly a year ago,
            // yesterday and today. Each identity is its due date, so the list can be compared by
            // date text.
            foreach (DateTime due in new[] { Today.AddYears(-1).AddDays(-1), Today.AddYears(-1), Today.AddDays(-1), Today })
                AddInstrument(due.ToString("yyyy-MM-dd"), InstrumentTypeEnum.P_PressureTransmitters, due);
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.Overdue);
            // Both bounds are inclusive, so a year ago and yesterday are listed, while today and
            // the day before a year ago are left out.
            Assert.Equal(new[] { Today.AddDays(-1).ToString("yyyy-MM-dd"), Today.AddYears(-1).ToString("yyyy-MM-dd") }, Listed(view));
        }

        [Fact]
        public void SelectingAnInstrumentListsItsTasksAndMarksThoseInTheDownloadList()
        {
            InstrumentData first = AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            AddInstrument("PT-2", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            CalibrationTaskData queued = AddTask(first, "queued");
            AddTask(first, "kept");
            // Only "queued" goes into the download list, so the two task rows differ in column 0.
            Assert.True(_tasks.InsertDownloadTaskList(1, queued.TaskID));
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            Select(view, "PT-1");
            // Each task row is flattened to its check box (column 0, on the download list) and its
            // name (column 2). "kept" comes first, the reverse of the order of adding.
            Assert.Equal(new object[] { false, "kept", true, "queued" }, TaskRows(view).SelectMany(r => new[] { r.Cells[0].Value, r.Cells[2].Value }));
            // Available, not Enabled, is checked here: the add and remove buttons are shown or
            // hidden, as the download-list test also shows.
            Assert.True(Get<ToolStripButton>(view, "tsbtnAddToUploadList").Available);
            // Column 3 carries a summary text that includes the point count; AddTask gives every
            // task two points.
            Assert.Contains("Calibration points: 2", (string)TaskRows(view)[0].Cells[3].Value);

            Select(view, "PT-2");
            Assert.Empty(TaskRows(view));
            // With no task row, New stays usable while Edit is disabled.
            Assert.True(Get<ToolStripButton>(view, "tsbtnNewTask").Enabled);
            Assert.False(Get<ToolStripButton>(view, "tsbtnEditTask").Enabled);
        }

        [Fact]
        public void NewAndEditOpenTheTaskFormOfEachInstrumentType()
        {
            // One entry per instrument type, mapped to the form class the view must open for it.
            // Each instrument's identity is its type name, so Select can find it.
            Dictionary<InstrumentTypeEnum, Type> forms = new Dictionary<InstrumentTypeEnum, Type>
            {
                { InstrumentTypeEnum.RTD_IndicatorsRecorders, typeof(RTDIndicatorsRecordersForm) }, { InstrumentTypeEnum.RTD_Transmitters, typeof(RTDTransmittersForm) },
                { InstrumentTypeEnum.RTD_SwitchesThermostats, typeof(RTDSwitchesThermostatsForm) }, { InstrumentTypeEnum.TC_IndicatorsRecorders, typeof(TCIndicatorsRecordersForm) },
                { InstrumentTypeEnum.TC_Transmitters, typeof(TCTransmittersForm) }, { InstrumentTypeEnum.TC_SwitchesThermostats, typeof(TCSwitchesThermostatsForm) },
                { InstrumentTypeEnum.Flow_Delta_PressureFlowmeters, typeof(FlowDeltaPressureFlowmetersForm) }, { InstrumentTypeEnum.Flow_InstantaneousFlowmeters, typeof(FlowInstantaneousFlowmetersForm) },
                { InstrumentTypeEnum.Flow_FlowVolumeTotalizers, typeof(FlowVolumeTotalizersForm) }, { InstrumentTypeEnum.Flow_TachometersVortexMeters, typeof(FlowTachometersVortexMetersForm) },
                { InstrumentTypeEnum.Loop_LoopIndicators, typeof(LoopIndicatorsForm) }, { InstrumentTypeEnum.Loop_SignalIsolatorConverters, typeof(LoopSignalIsolatorConvertersForm) },
                { InstrumentTypeEnum.Loop_SensorsTransmitters, typeof(LoopSensorsTransmittersForm) }, { InstrumentTypeEnum.Loop_LimitSwitchesAlarms, typeof(LoopLimitSwitchesAlarmsForm) },
                { InstrumentTypeEnum.P_DigitalPressureGauges, typeof(DigitalPressureGaugesForm) }, { InstrumentTypeEnum.P_PressureTransmitters, typeof(PressureTransmittersForm) },
                { InstrumentTypeEnum.P_IPConverters, typeof(PressureIPConvertersForm) }, { InstrumentTypeEnum.P_PressureSwitches, typeof(PressureSwitchesForm) },
                { InstrumentTypeEnum.P_DialPressureGauges, typeof(DialPressureGaugesForm) }
            };
            foreach (InstrumentTypeEnum type in forms.Keys)
                AddTask(AddInstrument(type.ToString(), type, NextMonth), "task");
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            foreach (InstrumentTypeEnum type in forms.Keys)
            {
                Select(view, type.ToString());
                foreach (string button in new[] { "tsbtnNewTask", "tsbtnEditTask" })
                {
                    Form opened = null;
                    // The dialog handler records whichever form opened and closes it at once. If
                    // nothing opens, opened stays null and the assertion below fails on the type
                    // instead of throwing.
                    Modal(() => Get<ToolStripButton>(view, button).PerformClick(), dialog => { opened = dialog; dialog.Close(); });
                    Assert.Equal(forms[type], opened?.GetType());
                }
            }
        }

        [Fact]
        public void NewTaskIsListedAndQueuedUpToTheDemoCap()
        {
            InstrumentData uut = AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            // Fills the list to one below the cap, using task IDs from 101 upward that need not
            // belong to any stored task; with a cap of N this inserts N-1 entries.
            for (int i = 1; i < Constant.MAXIMUM_DEMO_TASKS_COUNT; i++)
                Assert.True(_tasks.InsertDownloadTaskList(1, 100 + i));
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            for (int i = 0; i < 2; i++)
                Assert.Empty(Modal(() => Get<ToolStripButton>(view, "tsbtnNewTask").PerformClick(), Save));
            // Newest row first: the second task is unchecked and the first is checked.
            Assert.Equal(new object[] { false, true }, TaskRows(view).Select(r => r.Cells[0].Value));
            Assert.Equal(2, _tasks.GetCalTasks(uut).Count);
            Assert.Equal(Constant.MAXIMUM_DEMO_TASKS_COUNT, _tasks.GetDownloadTaskDataCount());
        }

        [Fact]
        public void EditByButtonMenuAndDoubleClickShowsTheChange()
        {
            InstrumentData uut = AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            AddTask(uut, "PT-1");
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);
            DataGridView grid = Get<DataGridView>(view, "dgvTasks");
            // The grid's cell double-click has no public way to be raised, so the protected
            // OnCellMouseDoubleClick is invoked by reflection. It gets a left-button, two-click
            // event on row 0 of the given column.
            MethodInfo onDoubleClick = typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<int> doubleClick = column => onDoubleClick.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            // The three ways to edit are used one per pass: the button for 3 points, the context
            // menu for 4, and a double-click on the name column for 5.
            Action[] edits = { Get<ToolStripButton>(view, "tsbtnEditTask").PerformClick, Get<ToolStripMenuItem>(view, "tsmEditTask").PerformClick, () => doubleClick(2) };
            for (int points = 3; points <= 5; points++)
            {
                Assert.Empty(Modal(edits[points - 3], dialog =>
                {
                    Get<NumericUpDown>(dialog, "numCalPoints").Value = points;
                    Save(dialog);
                }));
                // The grid shows the new count at once and the store holds it, so each route both
                // saves and refreshes.
                Assert.EndsWith("Calibration points: " + points, (string)TaskRows(view).Single().Cells[3].Value);
                Assert.Equal(points, _tasks.GetCalTasks(uut).Single().CalPoints);
            }

            bool opened = false;
            // Column 0 is the download-list check box: a double-click there opens nothing.
            Modal(() => doubleClick(0), dialog => { opened = true; dialog.Close(); });
            Assert.False(opened);
        }

        [Fact]
        public void DeleteRemovesTheTaskOnlyAfterConfirmation()
        {
            InstrumentData uut = AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            CalibrationTaskData task = AddTask(uut, "PT-1");
            Assert.True(_tasks.InsertDownloadTaskList(1, task.TaskID));
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            // The first confirmation gets Modal's default reply, under which the task survives.
            // The second passes OK and deletes it.
            Assert.Equal(new[] { "Question: Delete the selected item?" }, Modal(Get<ToolStripButton>(view, "tsbtnDeleteTask").PerformClick));
            Assert.Single(TaskRows(view));
            Modal(Get<ToolStripMenuItem>(view, "tsmDeleteTask").PerformClick, reply: DialogResult.OK);
            Assert.Empty(TaskRows(view));
            Assert.Empty(_tasks.GetCalTasks(uut));
            // Deleting the task also takes it off the download list.
            Assert.False(_tasks.CheckExistDownloadTaskData(task.TaskID));
            // With the only task gone, Delete is disabled.
            Assert.False(Get<ToolStripButton>(view, "tsbtnDeleteTask").Enabled);
        }

        [Fact]
        public void WithNothingSelectedNewEditAndDeleteSaySo()
        {
            AddTask(AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth), "PT-1");
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            Get<DataGridView>(view, "dgvTasks").ClearSelection();
            // Clearing only the task grid's selection makes Edit and Delete report it. New reports
            // only after the instrument grid is cleared as well.
            Assert.Equal(new[] { "Information: Please select an instrument and the task to edit." }, Modal(Get<ToolStripButton>(view, "tsbtnEditTask").PerformClick));
            Assert.Equal(new[] { "Information: Please select an instrument and the task to delete." }, Modal(Get<ToolStripButton>(view, "tsbtnDeleteTask").PerformClick));
            Get<DataGridView>(view, "dgvInstruments").ClearSelection();
            Assert.Equal(new[] { "Information: Please select the instrument to add a task to." }, Modal(Get<ToolStripButton>(view, "tsbtnNewTask").PerformClick));
        }

        [Fact]
        public void AddToAndRemoveFromTheDownloadListWithTheDemoCap()
        {
            InstrumentData uut = AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            CalibrationTaskData task = AddTask(uut, "PT-1");
            QueryScheduleControl view = Open();
            Choose(view, QueryScheduleEnum.NextMonth);

            Assert.Empty(Modal(Get<ToolStripButton>(view, "tsbtnAddToUploadList").PerformClick));
            Assert.True(_tasks.CheckExistDownloadTaskData(task.TaskID));
            // After queuing, the row is checked, Remove is shown and Add is hidden.
            Assert.Equal(new object[] { true, true, false }, new object[] { TaskRows(view)[0].Cells[0].Value, Get<ToolStripButton>(view, "tsbtnRemoveFromUploadList").Available, Get<ToolStripButton>(view, "tsbtnAddToUploadList").Available });

            Modal(Get<ToolStripMenuItem>(view, "tsmRemoveFromUploadList").PerformClick);
            Assert.False(_tasks.CheckExistDownloadTaskData(task.TaskID));
            Assert.Equal(false, TaskRows(view)[0].Cells[0].Value);

            // The list now holds cap entries for other task IDs (100 upward), so one more add
            // would exceed the cap.
            for (int i = 0; i < Constant.MAXIMUM_DEMO_TASKS_COUNT; i++)
                Assert.True(_tasks.InsertDownloadTaskList(1, 100 + i));
            Assert.Equal(new[] { "Information: This edition is for sales demonstrations only and is limited to " + Constant.MAXIMUM_DEMO_TASKS_COUNT + " items." },
                Modal(Get<ToolStripButton>(view, "tsbtnAddToUploadList").PerformClick));
            // The refused add leaves the task off the list.
            Assert.False(_tasks.CheckExistDownloadTaskData(task.TaskID));
        }

        [Fact]
        public void ExportIsOfferedForListedInstrumentsAndItsTemplateShipsBesideTheProgram()
        {
            // Export itself needs Windows' OLE DB provider (README): Mono ends the process after it.
            AddInstrument("PT-1", InstrumentTypeEnum.P_PressureTransmitters, NextMonth);
            QueryScheduleControl view = Open();
            // Right after Open, Export is disabled in this test; it becomes enabled once NextMonth
            // lists PT-1.
            Assert.False(Get<ToolStripButton>(view, "tsbtnExportWizard").Enabled);
            Choose(view, QueryScheduleEnum.NextMonth);
            Assert.True(Get<ToolStripButton>(view, "tsbtnExportWizard").Enabled);

            // The template is looked up in the folder of the assembly that holds
            // QueryScheduleControl.
            string bin = Path.GetDirectoryName(typeof(QueryScheduleControl).Assembly.Location);
            byte[] template = File.ReadAllBytes(Path.Combine(bin, Constant.FILENAME_TEMPLATE_INSTRUMENTS_CALIBRATION_SCHEDULE_EN));
            // Only the first four bytes are compared, against a fixed file header, so the test
            // checks the template's kind of file rather than its content.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, template.Take(4));
        }

        private QueryScheduleControl Open(int edition = 0)
        {
            // SystemDeployVersion selects the edition before anything loads; these tests use only
            // the default.
            QueryScheduleControl view = new QueryScheduleControl { Name = "QueryScheduleControl", Dock = DockStyle.Fill, SystemDeployVersion = edition };
            // Controls.Clear removes an earlier view without disposing it, so a test can still
            // read the old view after opening a new one.
            _host.Controls.Clear();
            _host.Controls.Add(view);
            _host.Show();
            // LoadInstruments runs the query for the choice kept in the settings file.
            view.LoadInstruments();
            return view;
        }

        private static void Choose(QueryScheduleControl view, QueryScheduleEnum choice)
        {
            // Setting SelectedIndex triggers the view's change handling, which runs the query and
            // saves the choice. The assertion requires that no message box appears.
            Assert.Empty(Modal(() => Get<ToolStripComboBox>(view, "tscboSchedule").SelectedIndex = (int)choice));
        }

        private static List<string> Listed(QueryScheduleControl view)
        {
            // Each instrument row carries its InstrumentData in Tag; identities come back in the
            // grid's row order.
            return Get<DataGridView>(view, "dgvInstruments").Rows.Cast<DataGridViewRow>().Select(r => ((InstrumentData)r.Tag).Identity).ToList();
        }

        private static void Select(QueryScheduleControl view, string identity)
        {
            DataGridView grid = Get<DataGridView>(view, "dgvInstruments");
            // Moving CurrentCell selects the row, and the view then lists that instrument's tasks.
            // Single throws if the identity is missing or repeated.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((InstrumentData)r.Tag).Identity == identity).Cells[1];
        }

        private static List<DataGridViewRow> TaskRows(QueryScheduleControl view)
        {
            return Get<DataGridView>(view, "dgvTasks").Rows.Cast<DataGridViewRow>().ToList();
        }

        private static void Save(Form taskForm)
        {
            Get<ToolStripButton>(taskForm, "tsbtnCommit").PerformClick();
        }

        private static string Setting(string node)
        {
            XmlDocument document = new XmlDocument();
            document.Load(GlobalParameters.SettingsXMLFilePath);
            // Reloads the file on each call, so it sees what the view last wrote. The descendant
            // XPath finds the node at any depth under CalibrationSchedule; a missing node throws
            // NullReferenceException.
            return document.SelectSingleNode("//CalibrationSchedule//" + node).InnerText;
        }

        private static InstrumentData AddInstrument(string identity, InstrumentTypeEnum type, DateTime nextCalDate)
        {
            InstrumentUIProcess process = new InstrumentUIProcess();
            // The instrument spans 0–100 kPa in and 4–20 mA out. Its ID comes from GetMaxUUTID,
            // and its identity is the field the grids are searched by.
            InstrumentData uut = new InstrumentData
            {
                UUTID = process.GetMaxUUTID(), Identity = identity, UutTypeID = type, InputItemID = 1, InputItemName = "Pressure", InputUnitName = "kPa",
                InputMinNativeString = "0", InputMaxNativeString = "100", OutputItemID = 1, OutputItemName = "Current", OutputUnitName = "mA",
                OutputMinNativeString = "4", OutputMaxNativeString = "20", ToleranceNativeValue = "0.5", SetPointNativeString = "50", NumberDecimalSeparator = ".",
                FirstCalDate = Today, LastCalDate = Today, NextCalDate = nextCalDate, UpdateDateTime = Today
            };
            // The returned object is the one later passed to AddTask and GetCalTasks.
            Assert.True(process.InsertInstrumentData(uut));
            return uut;
        }

        private CalibrationTaskData AddTask(InstrumentData uut, string name)
        {
            // Two points, 0 and 100, give the "Calibration points: 2" summary the grid tests
            // expect. TaskID is read from GetMaxCalTaskID before the insert.
            CalibrationTaskData task = new CalibrationTaskData
            {
                TaskID = _tasks.GetMaxCalTaskID(), TaskName = name, UUTData = uut, CalPoints = 2, CalPointsList = new List<double> { 0, 100 },
                Repeats = 1, TemperatureValue = 25, TemperatureUnitTag = "℃", Humidity = 45, HumidityUnitTag = "%RH", NumberDecimalSeparator = ".",
                CreateDateTime = Today, UpdateDateTime = Today
            };
            Assert.True(_tasks.InsertCalTask(task));
            return task;
        }
    }
}
