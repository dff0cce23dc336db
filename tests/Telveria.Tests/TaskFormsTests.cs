/*
 * Exercises each task form on its own against the test database. Open builds the form by
 * reflection, hands it a task holding an in-memory instrument, counts UpdateTaskDataEvent raises
 * in _raised and shows the form. Tests fill controls found by field name, commit, then read the
 * single stored task back through CalibrationTaskUIProcess. Most tests then reopen that task in
 * Edit mode and commit a change, to check that it loads and saves again. The refusal tests check a
 * cell's error text or a message box caption, with no event raised and nothing stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Task;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// The task forms as the schedule view drives them: new form in a mode, CalTaskData set,
    /// UpdateTaskDataEvent handled, shown; here the controls are filled and Save is clicked.
    /// </summary>
    public class TaskFormsTests : TempDatabaseTests
    {
        private readonly CalibrationTaskUIProcess _process = new CalibrationTaskUIProcess();
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so this count starts from zero
        /// every time.
        /// </summary>
        private int _raised;

        /// <summary>
        /// Built in memory only and never inserted. UUTID 7 is fixed, and the input range and unit
        /// come from the caller.
        /// </summary>
        private static InstrumentData Instrument(InstrumentTypeEnum type, string min, string max, string unit)
        {
            return new InstrumentData
            {
                UUTID = 7, Identity = "UUT-7", UutTypeID = type, InputItemName = "In", InputMinNativeString = min, InputMaxNativeString = max,
                InputUnitName = unit, OutputItemID = 1, OutputItemName = "Current", OutputMinNativeString = "4", OutputMaxNativeString = "20",
                OutputUnitName = "mA", ToleranceNativeValue = "0.5", SetPointNativeString = "50"
            };
        }

        private T Open<T>(ApplicationMode mode, CalibrationTaskData task) where T : Form
        {
            // The form needs a public constructor taking ApplicationMode. CalTaskData and
            // UpdateTaskDataEvent are looked up by name, so a form lacking either throws
            // NullReferenceException here.
            T form = (T)Activator.CreateInstance(typeof(T), mode);
            typeof(T).GetProperty("CalTaskData").SetValue(form, task);
            typeof(T).GetEvent("UpdateTaskDataEvent").AddEventHandler(form, new Telveria.FW.WindowsUI.Base.UpdateTaskDataHandler(a => _raised++));
            form.Show();
            return form;
        }

        private static T Get<T>(Form form, string name)
        {
            // Reads the form's private field by name. GetField on the concrete type does not see
            // private fields declared in a base class, so the control must be declared on the form
            // class itself.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void SetPoints(Form form, params object[] points)
        {
            DataGridView grid = Get<DataGridView>(form, "dgvPoints");
            // Writes into column 1 of the first rows only, and the other rows keep their values;
            // more points than rows throws ArgumentOutOfRangeException. The forms here start with
            // five rows, as the default points checked below show.
            for (int i = 0; i < points.Length; i++)
                grid.Rows[i].Cells[1].Value = points[i];
        }

        private static void Save(Form form)
        {
            Get<ToolStripButton>(form, "tsbtnCommit").PerformClick();
        }

        /// <summary>Saves, closing the message box the form shows; gives the box's caption.</summary>
        private static string SaveAnsweringMessage(Form form)
        {
            // close is declared before it is assigned so the lambda can unhook itself.
            string caption = null;
            EventHandler close = null;
            // Runs on Application.Idle, which keeps being raised inside the modal box's message
            // loop while Save is blocked. The newest modal form other than the task form is taken
            // as the box.
            close = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Modal);
                if (box == null) return;
                // Unhooked before closing, so a later idle tick cannot close another form.
                Application.Idle -= close;
                caption = box.Text;
                box.Close();
            };
            Application.Idle += close;
            Save(form);
            // Covers the case where Save showed no box; caption then stays null.
            Application.Idle -= close;
            return caption;
        }

        /// <summary>
        /// Single throws unless exactly one task is stored, so saving in Edit mode must update the
        /// task rather than add one.
        /// </summary>
        private CalibrationTaskData Stored(InstrumentData uut)
        {
            return _process.GetCalTasks(uut).Single();
        }

        private static void Environment(Form form, string operatorName, decimal temperature, decimal humidity)
        {
            Get<TextBox>(form, "txtOperator").Text = operatorName;
            Get<NumericUpDown>(form, "numTemperature").Value = temperature;
            Get<NumericUpDown>(form, "numHumidity").Value = humidity;
        }

        [Fact]
        public void RtdIndicatorTaskIsSavedWithPointsAndEnvironmentAndEditedAgain()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.RTD_IndicatorsRecorders, "0", "100", "℃");
            // Adds a task with three points in place of the defaults; the task name is taken from
            // the instrument's identity.
            Form form = Open<RTDIndicatorsRecordersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            Environment(form, "Ann", 21.5m, 40);
            Get<NumericUpDown>(form, "numCalPoints").Value = 3;
            SetPoints(form, "0", "40", "100");
            Save(form);

            CalibrationTaskData task = Stored(uut);
            Assert.Equal(1, _raised);
            // A successful save raises the event once and closes the form, which disposes it.
            Assert.True(form.IsDisposed);
            Assert.Equal("UUT-7", task.TaskName);
            Assert.Equal(new List<double> { 0, 40, 100 }, task.CalPointsList);
            Assert.Equal(3, task.CalPoints);
            Assert.Equal("Ann", task.Operator);
            Assert.Equal(21.5, task.TemperatureValue);
            Assert.Equal("℃", task.TemperatureUnitTag);
            Assert.Equal(40, task.Humidity);
            Assert.Equal("%RH", task.HumidityUnitTag);
            Assert.Equal(TransferFunction.Linear, task.TransferFun);

            // The read-back task is reopened with the same instrument object. The fixed creation
            // time lets the edit be checked for keeping it.
            task.UUTData = uut;
            task.CreateDateTime = new DateTime(2024, 1, 2, 3, 4, 5);
            form = Open<RTDIndicatorsRecordersForm>(ApplicationMode.Edit, task);
            // Edit mode loads the stored points into the grid.
            Assert.Equal("40", Get<DataGridView>(form, "dgvPoints").Rows[1].Cells[1].Value.ToString());
            Get<TextBox>(form, "txtOperator").Text = "Bob";
            // Only the first point changes, from 0 to 10, giving 10, 40, 100.
            SetPoints(form, "10");
            Save(form);

            task = Stored(uut);
            Assert.Equal("Bob", task.Operator);
            Assert.Equal(new List<double> { 10, 40, 100 }, task.CalPointsList);
            // Editing keeps the creation time the task was given.
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), task.CreateDateTime);
        }

        [Fact]
        public void TcTransmitterTaskKeepsExternalCjcAndSquareRoot()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.TC_Transmitters, "-50", "50", "℃");
            Form form = Open<TCTransmittersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            // CJC index 1 maps to Ext_Ref with its reference value kept as text; transfer-function
            // index 1 is SquareRoot.
            Get<ComboBox>(form, "cboInputCjcType").SelectedIndex = 1;
            Get<TextBox>(form, "txtInputRefValue").Text = "23.5";
            Get<ComboBox>(form, "cboTransferFunction").SelectedIndex = 1;
            Save(form);

            CalibrationTaskData task = Stored(uut);
            Assert.Equal(CJCModeEnum.Ext_Ref, task.CJCMode);
            Assert.Equal("23.5", task.CJCNativeValue);
            Assert.Equal(TransferFunction.SquareRoot, task.TransferFun);
            // With no points typed, the five defaults span -50..50 in steps of 25. On this form
            // the square root choice leaves them evenly spaced, unlike on the loop indicator
            // below.
            Assert.Equal(new List<double> { -50, -25, 0, 25, 50 }, task.CalPointsList);

            task.UUTData = uut;
            form = Open<TCTransmittersForm>(ApplicationMode.Edit, task);
            Assert.Equal("23.5", Get<TextBox>(form, "txtInputRefValue").Text);
            Get<ComboBox>(form, "cboInputCjcType").SelectedIndex = 0;
            Save(form);
            // Index 0 maps back to Int_Ref on the next save.
            Assert.Equal(CJCModeEnum.Int_Ref, Stored(uut).CJCMode);
        }

        [Fact]
        public void FlowVolumeTotalizerTaskKeepsPulseOutputAndTolerance()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.Flow_FlowVolumeTotalizers, "0", "100", "L");
            Form form = Open<FlowVolumeTotalizersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            Environment(form, "Cy", 20, 50);
            // Pulse frequency and K factor come back as float and Total as double; the typed
            // tolerance replaces the instrument's 0.5.
            Get<NumericUpDown>(form, "numPulse").Value = 12.5m;
            Get<ComboBox>(form, "cboOutputUnits").Text = "m3";
            Get<ComboBox>(form, "cboOutputDecimals").SelectedIndex = 2;
            Get<NumericUpDown>(form, "numK").Value = 0.25m;
            Get<NumericUpDown>(form, "numTotal").Value = 10.5m;
            Get<TextBox>(form, "txtTolerance").Text = "0.2";
            Save(form);

            CalibrationTaskData task = Stored(uut);
            Assert.Equal(12.5f, task.PulseFrequency);
            Assert.Equal("m3", task.OutputUnitName);
            // Decimals index 2 is stored as the value 2.
            Assert.Equal(2, task.OutputDecimals);
            Assert.Equal(0.25f, task.KFactor);
            Assert.Equal(10.5, task.Total);
            Assert.Equal("0.2", task.ToleranceNativeValue);
            Assert.Equal("Cy", task.Operator);

            task.UUTData = uut;
            form = Open<FlowVolumeTotalizersForm>(ApplicationMode.Edit, task);
            Assert.Equal(10.5m, Get<NumericUpDown>(form, "numTotal").Value);
            Get<TextBox>(form, "txtTolerance").Text = "1";
            Save(form);
            Assert.Equal("1", Stored(uut).ToleranceNativeValue);
        }

        [Fact]
        public void LoopIndicatorSquareRootTaskSpreadsPointsBySquares()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.Loop_LoopIndicators, "4", "20", "mA");
            Form form = Open<LoopIndicatorsForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            Get<ComboBox>(form, "cboTransferFunction").SelectedIndex = 1;
            Save(form);

            CalibrationTaskData task = Stored(uut);
            Assert.Equal(TransferFunction.SquareRoot, task.TransferFun);
            // Square root spreads the defaults by the squares of 0, 0.25, 0.5, 0.75 and 1 over the
            // 16 mA span. That gives 0, 1, 4, 9 and 16, plus the 4 mA start: 4, 5, 8, 13, 20.
            Assert.Equal(new List<double> { 4, 5, 8, 13, 20 }, task.CalPointsList);

            task.UUTData = uut;
            form = Open<LoopIndicatorsForm>(ApplicationMode.Edit, task);
            // Edit mode reloads the transfer function into the combo box.
            Assert.Equal(1, Get<ComboBox>(form, "cboTransferFunction").SelectedIndex);
            Get<NumericUpDown>(form, "numHumidity").Value = 60;
            Save(form);
            Assert.Equal(60, Stored(uut).Humidity);
        }

        [Fact]
        public void DialGaugeTaskKeepsTappingFormatAndCycles()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.P_DialPressureGauges, "0", "1.6", "MPa");
            Form form = Open<DialPressureGaugesForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            // The combo box indexes match the Tapping and DataFormatEnum values.
            Get<ComboBox>(form, "cboTapping").SelectedIndex = (int)Tapping.Enable;
            Get<ComboBox>(form, "cboFormat").SelectedIndex = (int)DataFormatEnum.Scale;
            Get<NumericUpDown>(form, "numRepeats").Value = 3;
            Save(form);

            CalibrationTaskData task = Stored(uut);
            Assert.Equal(Tapping.Enable, task.Tapped);
            Assert.Equal(DataFormatEnum.Scale, task.DataFormat);
            Assert.Equal(3, task.Repeats);
            // Five even points over 0..1.6 MPa, in steps of 0.4.
            Assert.Equal(new List<double> { 0, 0.4, 0.8, 1.2, 1.6 }, task.CalPointsList);

            task.UUTData = uut;
            form = Open<DialPressureGaugesForm>(ApplicationMode.Edit, task);
            Get<NumericUpDown>(form, "numRepeats").Value = 2;
            Save(form);
            Assert.Equal(2, Stored(uut).Repeats);
        }

        [Fact]
        public void PointOutsideTheInputRangeIsRefused()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.RTD_IndicatorsRecorders, "0", "100", "℃");
            Form form = Open<RTDIndicatorsRecordersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            // 120 is above the input maximum of 100. The message numbers points from 1, so row
            // index 4 is point 5.
            SetPoints(form, "0", "25", "50", "75", "120");
            Save(form);

            // A refused save leaves the form open, raises nothing and stores nothing, so the test
            // closes the form itself.
            Assert.False(form.IsDisposed);
            Assert.Equal(0, _raised);
            Assert.Empty(_process.GetCalTasks(uut));
            Assert.Equal("Point 5 is outside the input range.", Get<DataGridView>(form, "dgvPoints").Rows[4].Cells[1].ErrorText);
            form.Close();
        }

        [Fact]
        public void PointsThatDoNotIncreaseAreRefused()
        {
            InstrumentData uut = Instrument(InstrumentTypeEnum.RTD_IndicatorsRecorders, "0", "100", "℃");
            Form form = Open<RTDIndicatorsRecordersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });
            // Equal neighbours are refused, so points must rise strictly; only the first three
            // rows are set.
            SetPoints(form, "0", "50", "50");
            Save(form);

            Assert.Equal(0, _raised);
            Assert.Empty(_process.GetCalTasks(uut));
            Assert.Equal("Point 3 must be greater than point 2.", Get<DataGridView>(form, "dgvPoints").Rows[2].Cells[1].ErrorText);
            form.Close();
        }

        [Fact]
        public void TaskWithoutNameIsRefusedWithAWarning()
        {
            // The name is the instrument's identity and cannot be typed over.
            InstrumentData uut = Instrument(InstrumentTypeEnum.RTD_IndicatorsRecorders, "0", "100", "℃");
            // An empty identity gives an empty task name.
            uut.Identity = "";
            Form form = Open<RTDIndicatorsRecordersForm>(ApplicationMode.Add, new CalibrationTaskData { UUTData = uut });

            // The refusal is shown as a message box, whose caption is checked.
            Assert.Equal("Warning", SaveAnsweringMessage(form));
            Assert.Equal(0, _raised);
            Assert.Empty(_process.GetCalTasks(uut));
            form.Close();
        }
    }
}
