/*
 * Runs MainForm's UploadDataControl against a CalibratorStandIn on a named port. Open builds the
 * main window for an edition and switches to the view; Scan finds the calibrator; Send writes
 * tasks built by Task into the machine that the view found; and Read pulls them back into
 * dgvTasks. Tests then act on that grid (ticks, cell clicks through reflection, deletes, upload)
 * and compare the results with what the UIProcess classes read from the database. _form and _view
 * are set only by Open with an edition, so a plain Open() must follow an Open(n). For edition 0,
 * the demo caps in Constant limit how many rows are ticked and how many instruments may be added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// Part 001 UploadDataControl in the main window, as MainForm wires it, on a fresh database in a
    /// temporary folder and against the calibrator stand-in, which gets its tasks through the device
    /// classes. The scan probes every listed port, so no other stand-in may be up while these run.
    /// </summary>
    public class UploadViewTests : TempDatabaseTests
    {
        /// <summary>
        /// Each calibrator kind has its own port name.
        /// </summary>
        const string AdtPort = "/dev/ttyUSB950", FenvoLixPort = "/dev/ttyUSB951";
        /// <summary>
        /// Short names for the instrument types the tasks use.
        /// </summary>
        const InstrumentTypeEnum Dial = InstrumentTypeEnum.P_DialPressureGauges, Digital = InstrumentTypeEnum.P_DigitalPressureGauges,
            Transmitter = InstrumentTypeEnum.P_PressureTransmitters, Switch = InstrumentTypeEnum.P_PressureSwitches;
        /// <summary>
        /// Set by Open(edition); every helper below works on these two.
        /// </summary>
        MainForm _form;
        UploadDataControl _view;

        public override void Dispose()
        {
            // Null only if Open never ran.
            _form?.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ScanListsTheCalibratorAndTheViewShownAgainDropsItOnceItNoLongerAnswers()
        {
            Open(0);
            // Before any scan the progress bar is hidden.
            Assert.False(Get<ProgressBar>(_view, "pbScanning").Visible);
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                Scan();
                // The ListView holds three items whose third column reads the serial number, model
                // and port.
                Assert.Equal(new[] { "FL2100358", "FenvoLix", FenvoLixPort }, Shown());
                // The scan also registered the calibrator as a reference.
                Assert.Equal("FenvoLix", new ReferenceUIProcess().GetEquipmentDataListBySerialNumber("FL2100358").Model);
                // Switching to the view again while the calibrator still answers keeps it listed.
                Open();
                Assert.Equal(new[] { "FL2100358", "FenvoLix", FenvoLixPort }, Shown());
            }
            Open();
            // Once the CalibratorStandIn is gone, showing the view again leaves only the
            // no-reference message. It also empties the machine list that Send depends on.
            Assert.Equal(new[] { MessageManager.GetMessage("UUT_NO_REFERENCE") }, Shown());
            Assert.Empty(Get<List<BaseMachine>>(_view, "_machineArray"));
        }

        [Fact]
        public void ReadTasksTicksCalibratedTasksMatchedByIdentityAndTypeUpToTheSalesCap()
        {
            Open(0);
            using (new CalibratorStandIn("ADT223A", AdtPort))
            {
                Scan();
                List<BaseCalTask> tasks = new List<BaseCalTask>();
                // Builds Constant.MAXIMUM_DEMO_CALIBRATION_DATA_COUNT + 1 transmitter tasks, each
                // with a stored transmitter of the same identity. The 12 rows and 10 ticks
                // asserted below hold with that count at 10.
                for (int i = 1; i <= Constant.MAXIMUM_DEMO_CALIBRATION_DATA_COUNT + 1; i++)
                {
                    tasks.Add(Task("ADT223A", "PT-" + i, Transmitter));
                    Store("PT-" + i, Transmitter);
                }
                // PG-1 is sent as a transmitter but stored as a dial gauge, so its identity
                // matches while its type does not.
                tasks.Add(Task("ADT223A", "PG-1", Transmitter));
                Store("PG-1", Dial);
                Send(tasks.ToArray());

                Read();
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks");
                // Column 1 numbers the rows 1 to 12.
                Assert.Equal(Enumerable.Range(1, 12).Cast<object>(), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(MessageManager.GetMessage("UUT_GRIDVIEW_CELL_CALIBRATED"), r.Cells[2].Value));
                // Column 3 shows the matched identity, or the add-new text for PG-1 because its
                // stored type differs.
                Assert.Equal(new[] { "PT-1", "PT-11", MessageManager.GetMessage("UUT_GRIDVIEW_ADD_NEW_INSTRUMENT") }, new[] { 0, 10, 11 }.Select(i => grid.Rows[i].Cells[3].Value));
                // The eleventh matched row is left for the user to tick; the unmatched one cannot be ticked.
                Assert.Equal(Enumerable.Repeat(true, 10).Concat(new[] { false, false }), Ticked());
                // The eleventh matched row stays editable; the unmatched row is read-only.
                Assert.Equal(new[] { false, true }, new[] { grid.Rows[10].Cells[0].ReadOnly, grid.Rows[11].Cells[0].ReadOnly });
                Assert.True(Get<ToolStripButton>(_view, "tsbtnUploadCalDataToDB").Enabled && Get<ToolStripButton>(_view, "tsbtnDeleteTaskFromCalibrator").Enabled);

                // With deploy version 1 the same read ticks all eleven matched rows.
                _view.SystemDeployVersion = 1;
                Read();
                Assert.Equal(Enumerable.Repeat(true, 11).Concat(new[] { false }), Ticked());
            }
        }

        [Fact]
        public void SelectingAnAdt223aTaskShowsItsIndicatorTransmitterSwitchOrTotalizerResults()
        {
            Open(0);
            using (new CalibratorStandIn("ADT223A", AdtPort))
            {
                Scan();
                // Sends one ADT223A task for each of the four types compared below.
                Send(Task("ADT223A", "DG-1", Digital), Task("ADT223A", "PT-1", Transmitter), Task("ADT223A", "PS-1", Switch),
                    Task("ADT223A", "FT-1", InstrumentTypeEnum.Flow_FlowVolumeTotalizers));
                Read();
                TabControl result = Get<TabControl>(_view, "tabCalibrationResult");
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks"), found = Get<DataGridView>(_view, "dgvDetailAsFound");
                List<string> shown = new List<string>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Making the row current fills the result panes from that task.
                    grid.CurrentCell = row.Cells[1];
                    Assert.Equal(new[] { "tpAsFoundADT223A", "tpAsLeftADT223A" }, result.TabPages.Cast<TabPage>().Select(p => p.Name));
                    // One line per row: the type label, both maximum errors, the visible cells of
                    // the last as-found row, and the number of as-found data tabs.
                    shown.Add(string.Join(" | ", Get<Label>(_view, "lblTaskType").Text, Get<TextBox>(_view, "txtMaxErrorAsFound").Text, Get<TextBox>(_view, "txtMaxErrorAsLeft").Text,
                        VisibleCells(found.Rows.Cast<DataGridViewRow>().Last()),
                        Get<TabControl>(_view, "tabCalDataAsFound").TabPages.Count));
                }
                // Readings are off by 0.2 % of the span as found and 0.05 % as left; a switch trips 0.2 above its set point and resets 1 % of the range below.
                Assert.Equal(string.Join("\n",
                    "Digital Pressure Gauges - DG-1 | 0.20% | 0.05% | 100.000 100.000 100.200 100.100 0.20 | 2",
                    "Pressure Transmitters - PT-1 | 0.20% | 0.05% | 100.000 100.000 20.0320 20.0160 0.20 | 2",
                    "Pressure Switches - PS-1 | 0.20kPa | 0.05kPa | Avg. 50.20 49.10 0.20 | 1",
                    "Volume Totalizers - FT-1 | 0.20Flow | 0.05Flow | Avg. 100.00 100.20 0.20 | 1"), string.Join("\n", shown));
            }
        }

        [Fact]
        public void SelectingAFenvoLixTaskShowsItsResultsPassOrFailAndStepsThroughItsCycles()
        {
            Open(0);
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                Scan();
                // As found the readings are 0.2 % off, as left 0.05 %: a tolerance of 0.1 % fails as found only.
                Send(Task("FenvoLix", "PG-1", Dial, 3, "0.1"), Task("FenvoLix", "DG-1", Digital), Task("FenvoLix", "PT-1", Transmitter), Task("FenvoLix", "PS-1", Switch),
                    Task("FenvoLix", "IP-1", InstrumentTypeEnum.P_IPConverters));
                Read();
                TabControl result = Get<TabControl>(_view, "tabCalibrationResult");
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks"), resultAsFound = Get<DataGridView>(_view, "dgvCalDataResultAsFoundADT671"),
                    resultAsLeft = Get<DataGridView>(_view, "dgvCalDataResultAsLeftADT671"), readings = Get<DataGridView>(_view, "dgvCalDataAsFoundADT761");
                ToolStripLabel cycle = Get<ToolStripLabel>(_view, "tslblCycleAsFound");
                List<string> shown = new List<string>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    grid.CurrentCell = row.Cells[1];
                    Assert.Equal(new[] { "tpAsFoundADT761", "tpAsLeftADT761" }, result.TabPages.Cast<TabPage>().Select(p => p.Name));
                    // Row 1, column 2 of each result grid holds the error compared against the
                    // tolerance.
                    shown.Add(string.Join(" | ", Get<Label>(_view, "lblTaskType").Text, resultAsFound.Rows[1].Cells[2].Value, resultAsLeft.Rows[1].Cells[2].Value,
                        readings.Rows.Count, cycle.Text));
                }
                // The cycle label follows the repeats: "Cycle 1 of 3" for PG-1. The switch shows
                // "Cycles: 1" and a single reading row.
                Assert.Equal(string.Join("\n",
                    "Dial Pressure Gauges - PG-1 | 0.20% | 0.05% | 3 | Cycle 1 of 3",
                    "Digital Pressure Gauges - DG-1 | 0.400% | 0.100% | 3 | Cycle 1 of 1",
                    "Pressure Transmitters - PT-1 | 0.200% | 0.050% | 3 | Cycle 1 of 1",
                    "Pressure Switches - PS-1 | 0.20 | 0.05 | 1 | Cycles: 1",
                    "I/P Converters - IP-1 | 0.200% | 0.050% | 3 | Cycle 1 of 1"), string.Join("\n", shown));

                grid.CurrentCell = grid.Rows[0].Cells[1];
                // With a tolerance of 0.1, the as-found 0.20 % fails and shows red, while the
                // as-left 0.05 % passes and shows black.
                Assert.Equal(new[] { Color.Red, Color.Black }, new[] { resultAsFound, resultAsLeft }.Select(g => g.Rows[1].Cells[2].Style.ForeColor));
                // Each point's indicator error (column 5) fails the tolerance, its hysteresis (column 6) passes.
                Assert.Equal(new[] { Color.Red, Color.Black }, new[] { 5, 6 }.Select(c => readings.Rows[1].Cells[c].Style.ForeColor));
                ToolStripButton last = Get<ToolStripButton>(_view, "tsbtnLastCycleAsFound"), next = Get<ToolStripButton>(_view, "tsbtnNextCycleAsFound");
                List<string> cycles = new List<string> { cycle.Text + " " + last.Enabled + " " + next.Enabled };
                // Previous is disabled on the first cycle and next on the last one, so next, next,
                // last walks 1 to 3 and back to 2.
                foreach (ToolStripButton button in new[] { next, next, last })
                {
                    button.PerformClick();
                    cycles.Add(cycle.Text + " " + last.Enabled + " " + next.Enabled);
                }
                Assert.Equal(new[] { "Cycle 1 of 3 False True", "Cycle 2 of 3 True True", "Cycle 3 of 3 True False", "Cycle 2 of 3 True True" }, cycles);
                // At the 50 kPa point on cycle 2, 50.200 is the point plus 0.2 % of the 100 kPa
                // span.
                Assert.Equal("50.200", readings.Rows[1].Cells[3].Value);
            }
        }

        [Fact]
        public void AnUnmatchedTaskAddsItsInstrumentThroughTheFormUnlessTheSalesCapIsReached()
        {
            Open(0);
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                Scan();
                // Neither identity is stored, so both rows start unmatched.
                Send(Task("FenvoLix", "PG-1", Dial), Task("FenvoLix", "PG-X", Dial));
                Read();
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks");
                // Clicking column 3 of the unmatched row opens the instrument form. The callback
                // commits it, and the row then shows PG-1 and is ticked.
                Assert.Empty(Modal(() => Click(3, 0), form => Get<ToolStripButton>(form, "tsbtnCommit").PerformClick()));
                Assert.Equal("PG-1", grid.Rows[0].Cells[3].Value);
                Assert.Equal(new[] { true, false }, Ticked());
                InstrumentData added = new InstrumentUIProcess().GetInstrumentDataListByIdentity("PG-1", Dial).Single();
                // The added gauge takes its range and unit from the task's instrument: 0 to 100
                // kPa.
                Assert.Equal(new[] { "0", "100", "kPa" }, new[] { added.InputMinNativeString, added.InputMaxNativeString, added.InputUnitName });

                // PG-2 up to the cap are stored, so with PG-1 the instrument count reaches
                // Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT.
                for (int i = 2; i <= Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT; i++)
                    Store("PG-" + i, Dial);
                // Clicking PG-X now gives the sales-only notice, formatted with 10, and adds
                // nothing.
                Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_I_INFORMATION") + ": " + string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), 10) },
                    Modal(() => Click(3, 1)));
                Assert.Empty(new InstrumentUIProcess().GetInstrumentDataListByIdentity("PG-X", Dial));
            }
        }

        [Fact]
        public void AnAdt223aDigitalGaugeTaskAsksForItsGaugeTypeAndLinksAStoredDialGauge()
        {
            Open(0);
            using (new CalibratorStandIn("ADT223A", AdtPort))
            {
                Scan();
                Send(Task("ADT223A", "DG-1", Digital), Task("ADT223A", "DG-2", Digital));
                // DG-1 is stored as a dial gauge while the task is digital, so the read leaves
                // both rows unticked.
                Store("DG-1", Dial);
                Read();
                Assert.Equal(new[] { false, false }, Ticked());
                // The question text is formatted with a line break.
                string question = MessageManager.GetMessage("MESSAGE_I_INFORMATION") + ": " + string.Format(MessageManager.GetMessage("MESSAGE_I_SELECT_CREATE_TYPE_OF_GAUGE"), "\r\n");
                // Answering No links the row to the stored dial gauge DG-1 and ticks it.
                Assert.Equal(new[] { question }, Modal(() => Click(3, 0), reply: DialogResult.No));
                Assert.Equal("DG-1", Get<DataGridView>(_view, "dgvTasks").Rows[0].Cells[3].Value);
                Assert.Equal(new[] { true, false }, Ticked());
                // No form edits a digital gauge.
                Assert.Equal(new[] { question, MessageManager.GetMessage("MESSAGE_I_INFORMATION") + ": " + MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT") },
                    Modal(() => Click(3, 1), reply: DialogResult.Yes));
            }
        }

        [Theory]
        [InlineData("ADT223A", AdtPort)]
        [InlineData("FenvoLix", FenvoLixPort)]
        public void DeleteRemovesTheTaskFromTheCalibratorOnlyWhenConfirmedAndDeleteAllEmptiesIt(string kind, string port)
        {
            Open(0);
            using (new CalibratorStandIn(kind, port))
            {
                Scan();
                Send(Task(kind, "PT-1", Transmitter), Task(kind, "PT-2", Transmitter), Task(kind, "PT-3", Transmitter));
                Read();
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks");
                Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": " + MessageManager.GetMessage("MESSAGE_Q_SURE_TO_DELETE_IT") },
                    Modal(() => Click(4, 0), reply: DialogResult.Cancel));
                Assert.Equal(3, grid.Rows.Count);
                // The calibrator numbers its tasks anew after each delete; so do the rows.
                Modal(() => Click(4, 0), reply: DialogResult.OK);
                Modal(() => Click(4, 0), reply: DialogResult.OK);
                Assert.Equal(new[] { "1 PT-3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + ((BaseCalTask)r.Tag).UUTData.Identity));
                // Reading again shows the calibrator itself holds only PT-3.
                Read();
                Assert.Equal("PT-3", ((BaseCalTask)grid.Rows.Cast<DataGridViewRow>().Single().Tag).UUTData.Identity);

                Assert.Equal(new[] { MessageManager.GetMessage("MESSAGE_Q_QUESTION") + ": " + MessageManager.GetMessage("MESSAGE_Q_DELETE_ALL") },
                    Modal(Get<ToolStripButton>(_view, "tsbtnDeleteTaskFromCalibrator").PerformClick, reply: DialogResult.OK));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(MessageManager.GetMessage("MESSAGE_I_FINISHED_DELETE_ALL_DATA"), Get<TextBox>(_view, "txtMessage").Text);
                Read();
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Theory]
        [InlineData("ADT223A", AdtPort)]
        [InlineData("FenvoLix", FenvoLixPort)]
        public void UploadSavesTheTickedResultsOnceAndMovesTheInstrumentsCalibrationDates(string kind, string port)
        {
            Open(0);
            using (new CalibratorStandIn(kind, port))
            {
                Scan();
                Send(Task(kind, "PT-1", Transmitter), Task(kind, "PT-2", Transmitter), Task(kind, "PS-1", Switch));
                // PS-1 has no stored instrument, so it stays unticked and is not uploaded.
                InstrumentData monthly = Store("PT-1", Transmitter, CalibrationFrequencyEnum.Monthly), annual = Store("PT-2", Transmitter, CalibrationFrequencyEnum.Annual);
                Read();
                DataGridView grid = Get<DataGridView>(_view, "dgvTasks");
                Assert.Equal(new[] { true, true, false }, Ticked());
                ToolStripButton upload = Get<ToolStripButton>(_view, "tsbtnUploadCalDataToDB");
                upload.PerformClick();
                // The first two message lines report each uploaded identity in row order.
                Assert.Equal(new[] { "PT-1", "PT-2" }.Select(i => string.Format(MessageManager.GetMessage("MESSAGE_I_UPLOAD_FINISHED_IDENTIFY"), i)),
                    Get<TextBox>(_view, "txtMessage").Lines.Take(2));

                for (int i = 0; i < 2; i++)
                {
                    BaseCalTask shown = (BaseCalTask)grid.Rows[i].Tag;
                    InstrumentData stored = new InstrumentUIProcess().GetInstrumentDataListByIdentity(shown.UUTData.Identity, Transmitter).Single();
                    BaseCalTask saved = new CalibrationDataUIProcess().GetCalData(stored).Single();
                    // The saved calibration data matches the task shown, and it records the
                    // scanned calibrator's serial as its reference.
                    Assert.Equal(shown.IntegrateCalData(), saved.IntegrateCalData());
                    Assert.Equal(kind == "ADT223A" ? "22300417" : "FL2100358", saved.ReferData.SerialNumber);
                    // The later of the two runs for an ADT223A (its day only), the as-found run for a FenvoLix.
                    DateTime last = kind == "ADT223A" ? shown.CalDateAsLeft.Date : shown.CalDateAsFound;
                    // The next date follows the frequency: Monthly adds one month to the last
                    // date, Annual one year.
                    Assert.Equal(new[] { last, i == 0 ? last.AddMonths(1) : last.AddYears(1) }, new[] { stored.LastCalDate, stored.NextCalDate });
                }

                // A second upload finds PT-1 already stored, reports that first, and adds no
                // second record to either instrument.
                upload.PerformClick();
                Assert.Equal(string.Format(MessageManager.GetMessage("MESSAGE_I_UPLOAD_EXIST_IDENTIFY"), "PT-1"), Get<TextBox>(_view, "txtMessage").Lines[0]);
                Assert.Single(new CalibrationDataUIProcess().GetCalData(monthly));
                Assert.Single(new CalibrationDataUIProcess().GetCalData(annual));
            }
        }

        /// <summary>
        /// A task of the given instrument type on the 0..100 kPa range (4..20 mA out) for the given
        /// calibrator, as the schedule view defines it.
        /// </summary>
        static BaseCalTask Task(string kind, string identity, InstrumentTypeEnum type, int repeats = 1, string tolerance = "0.25")
        {
            // The tolerance is set on the instrument and on the task data alike.
            InstrumentData uut = Instrument(identity, type);
            uut.ToleranceNativeValue = tolerance;
            // An ADT223A gets one task class for every type. A FenvoLix picks its class by type,
            // and any type not named here falls to the I/P converter class.
            BaseCalTask task = kind == "ADT223A" ? new ADT223ACalTask() : type == Dial ? new FenvoLixDialPressureGaugeTaskInfo()
                : type == Digital ? new FenvoLixDigitalPressureGaugeTaskInfo() : type == Transmitter ? new FenvoLixPressureTransmitterTaskInfo()
                : type == Switch ? (BaseCalTask)new FenvoLixPressureSwitchTaskInfo() : new FenvoLixIPConverterTaskInfo();
            // Totalizers get three points at 100, I/P converters 4, 12 and 20 on their mA input,
            // switches none, and all others 0, 50 and 100 kPa.
            List<double> points = type == InstrumentTypeEnum.Flow_FlowVolumeTotalizers ? new List<double> { 100, 100, 100 }
                : type == InstrumentTypeEnum.P_IPConverters ? new List<double> { 4, 12, 20 } : type == Switch ? new List<double>() : new List<double> { 0, 50, 100 };
            // CalPoints is the list's count, so an empty switch list gives 0 points.
            task.ParseCalTask(new CalibrationTaskData { TaskName = identity, UUTData = uut, CalPoints = points.Count, CalPointsList = points, Repeats = repeats,
                Total = 100, ToleranceNativeValue = tolerance, CreateDateTime = DateTime.Now, UpdateDateTime = DateTime.Now });
            return task;
        }

        static InstrumentData Instrument(string identity, InstrumentTypeEnum type)
        {
            // By default the instrument measures 0 to 100 kPa with a 4 to 20 mA output and a set
            // point of 50. The branches below change only the fields that differ by type.
            InstrumentData uut = new InstrumentData { Identity = identity, UutTypeID = type, PType = PressureType.G, InputItemID = 1, OutputItemID = 1,
                InputUnitName = "kPa", InputMinNativeString = "0", InputMaxNativeString = "100", OutputUnitName = "mA", OutputMinNativeString = "4", OutputMaxNativeString = "20",
                ToleranceNativeValue = "0.25", ResolutionNativeString = "0.01", SetPointNativeString = "50", FSPercent = "10", ReadErrorValue = "0.5",
                FirstCalDate = new DateTime(2020, 1, 1), LastCalDate = new DateTime(2020, 1, 1), NextCalDate = new DateTime(2021, 1, 1) };
            if (type == Switch)
            {
                uut.OutputUnitName = "kPa";
                uut.OutputMinNativeString = "1";
                uut.OutputMaxNativeString = "5";
            }
            else if (type == InstrumentTypeEnum.P_IPConverters)
            {
                uut.InputUnitName = "mA";
                uut.InputMinNativeString = "4";
                uut.InputMaxNativeString = "20";
                uut.OutputUnitName = "kPa";
                uut.OutputMinNativeString = "20";
                uut.OutputMaxNativeString = "100";
            }
            else if (type == InstrumentTypeEnum.Flow_FlowVolumeTotalizers)
            {
                uut.InputUnitName = uut.OutputUnitName = "Flow";
                uut.OutputMinNativeString = "0";
                uut.OutputMaxNativeString = "100";
            }
            return uut;
        }

        /// <summary>Stores an instrument, as the instrument view does.</summary>
        static InstrumentData Store(string identity, InstrumentTypeEnum type, CalibrationFrequencyEnum frequency = CalibrationFrequencyEnum.Annual)
        {
            InstrumentUIProcess instruments = new InstrumentUIProcess();
            InstrumentData uut = Instrument(identity, type);
            // The next free id comes from GetMaxUUTID; the frequency is set before insert so
            // uploads can move the next date by it.
            uut.UUTID = instruments.GetMaxUUTID();
            uut.CalibrationFrequency = frequency;
            Assert.True(instruments.InsertInstrumentData(uut));
            return uut;
        }

        /// <summary>Sends the tasks to the calibrator the view found, as the download view does.</summary>
        void Send(params BaseCalTask[] tasks)
        {
            // Single fails the test unless the view found exactly one machine, so only one
            // CalibratorStandIn may be up.
            BaseMachine machine = Get<List<BaseMachine>>(_view, "_machineArray").Single();
            foreach (BaseCalTask task in tasks)
            {
                // An ADT223A is returned to its top screen before each task is written.
                if (machine is ADT223AMachine adt)
                    adt.SetTopScreen();
                Assert.True(task.CreateInfo(machine));
            }
        }

        /// <summary>Makes the main window of the given edition, then opens the view with its navigator button.</summary>
        void Open(int edition = -1)
        {
            // A negative edition reuses the existing window and only presses the navigator again,
            // which re-shows the view.
            if (edition >= 0)
            {
                _form = new MainForm(edition);
                Assert.Empty(Modal(_form.Show));
                _view = (UploadDataControl)Get<Panel>(_form, "pnlMain").Controls["UploadDataControl"];
            }
            // No message box may appear while switching to the view.
            Assert.Empty(Modal(Get<ToolStripButton>(_form, "tsbtnDownloadData").PerformClick));
        }

        void Scan()
        {
            ScanReference(_form, _view);
        }

        void Read()
        {
            // No message box may appear on a read.
            Assert.Empty(Modal(Get<ToolStripButton>(_view, "tsbtnReadTaskFromCalibrator").PerformClick));
        }

        /// <summary>A left click released on a cell of the task list.</summary>
        void Click(int column, int row)
        {
            // Calls the protected OnCellMouseUp through reflection with a single left click on the
            // cell, as the grid gets it from a real click. Column 3 opens instrument handling and
            // column 4 deletes.
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<DataGridView>(_view, "dgvTasks"),
                new object[] { new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        string[] Shown()
        {
            // One string per item: the text of its third column.
            return Get<ListView>(_view, "lvwReference").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
        }

        IEnumerable<bool> Ticked()
        {
            // true.Equals counts a null or non-bool cell value as unticked.
            return Get<DataGridView>(_view, "dgvTasks").Rows.Cast<DataGridViewRow>().Select(r => true.Equals(r.Cells[0].Value)).ToList();
        }
    }
}
