/*
 * Lists the calibration tasks waiting to be downloaded in a grid, finds a connected reference
 * calibrator on the serial ports, and sends the tasks to it. A scan runs on a worker thread. It
 * probes each port first as an ADT223A and then as a FenvoLix, and puts an accepted machine into
 * the shared machine list. It updates the reference list view through helpers that marshal to the
 * UI thread with Invoke. LoadTasks first drops machines that no longer answer, then rebuilds the
 * grid from the task store. A download uses the first machine in the list and checks each row
 * against that machine's unit, firmware and pressure-range limits. It removes each row whose task
 * was sent and marked in the store.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;


namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Stage reported by ScanReferenceEvent. Begin is raised before any port is probed. Finish is
    /// raised from the finally block of ScanAllDevices, so it follows every scan, whether the scan
    /// accepted a reference, refused one or failed.
    /// </summary>
    public enum ScanProgressEnum { Begin, Finish }
    public delegate void ScanReferenceHandler(ScanProgressEnum scanProgress);

    public partial class DownloadDataControl : UserControl
    {
        /// <summary>
        /// Raised on the scan worker thread, not the UI thread. The constructor subscribes
        /// RefreshScanReference, which moves the call to the UI thread before it touches any
        /// control. Any other subscriber runs on the worker thread.
        /// </summary>
        public event ScanReferenceHandler ScanReferenceEvent;

        #region Properties
          
        /// <summary>
        /// Write-only. The control keeps the caller's list object itself, so the scan's Clear and
        /// Add and the removals in InitialParameters change the same list the caller holds. Element
        /// 0 of this list is the machine every download is sent to.
        /// </summary>
        public List<BaseMachine> MachineArray
        {
            set { _machineArray = value; }
        }



        /// <summary>
        /// Write-only. The stored list is handed to each machine the scan accepts, through that
        /// machine's TemperatureArray property, before UpdateReferenceEvent is raised.
        /// </summary>
        public List<TemperatureUnit> TemperatureArray
        {
            set { _temperatureArray = value; }
        }

        /// <summary>
        /// Raised from the scan worker thread when a reference passes its firmware check. At that
        /// point args.Machine is already set to the new machine and that machine is already in the
        /// shared list.
        /// </summary>
        public event UpdateReferenceHandler UpdateReferenceEvent;

       

        /// <summary>
        /// 0 represents the configuration of calibration equipment into the upgrade procedures. Other 1 represents the configuration procedures to calibrate the equipment to upgrade to the data backup configuration
        /// </summary>
        public int SystemDeployVersion
        {
            get { return _systemDeployVersion; }
            set { _systemDeployVersion = value; }
        }
        #endregion Properties

        #region Members

        private List<BaseMachine> _machineArray;

        private List<TemperatureUnit> _temperatureArray;

        /// <summary>
        /// Read by the Load handler. 0 shows tslblDeployConfiguration on the toolbar; any other
        /// value, such as 1, hides it.
        /// </summary>
        private int _systemDeployVersion;

        /// <summary>
        /// Decimal separator of the culture that is current on the thread that builds the control.
        /// It is passed to every task object before CreateInfo. The culture set on the scan thread
        /// in btnScanReference_Click does not change it.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        #endregion Members

        /// <summary>
        /// Subscribing RefreshScanReference here means the Begin and Finish stages raised on the
        /// worker thread reach the button, toolbar and progress bar on the UI thread. The separator
        /// is read once, from the culture of the creating thread.
        /// </summary>
        public DownloadDataControl()
        {
            InitializeComponent();
            ScanReferenceEvent += RefreshScanReference;

            NumberFormatInfo formatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = formatInfo.NumberDecimalSeparator;
        }

        #region UI events

        private void LoadDataControl_Load(object sender, EventArgs e)
        {
            // Any exception while setting the label is shown in an error box, so loading the
            // control does not fail.
            try
            {
                //If the procedure is to upgrade
                if (SystemDeployVersion == 0)
                {
                    this.tslblDeployConfiguration.Visible = true;
                }
                else
                {
                    this.tslblDeployConfiguration.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnScanReference_Click(object sender, EventArgs e)
        {
            try
            {
                // The scan runs on a new thread so the serial probing does not block the UI. Its
                // culture and UI culture come from Constant.SOFTWARE_LANGUAGE, so text and number
                // formatting on that thread follow the application language and not the system
                // default. A new Thread is a foreground thread, so the process waits for a running
                // scan to end.
                ThreadStart threadStart = new ThreadStart(ScanAllDevices);
                Thread thread = new Thread(threadStart);
                thread.CurrentUICulture = thread.CurrentCulture = new CultureInfo(Constant.SOFTWARE_LANGUAGE);
                thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// An exception from the download path, such as a Double.Parse failure on a task range,
        /// ends here as an error box. Rows handled before the failure keep whatever state they
        /// reached.
        /// </summary>
        private void tsbtnDownloadTaskToCalibrator_Click(object sender, EventArgs e)
        {
            try
            {
                DownloadCheckedTasksToCheckedMachine();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, 
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Exceptions from the store call or the grid updates in DeleteSelectedTask are shown here
        /// instead of reaching the caller.
        /// </summary>
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteSelectedTask();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, 
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion UI events

        #region Methods

        /// <summary>
        /// Load Tasks to DataGridView
        /// </summary>
        public void LoadTasks()
        {
            // The reference side is refreshed first, so machines that stopped answering are
            // dropped before the tasks are shown. The grid is then rebuilt from
            // GetADTDownloadTaskList. Each task is inserted at row 0, so the grid shows the list
            // in reverse order: tasks A, B, C are shown as C, B, A.
            try
            {
                InitialParameters();

                if (dgvTasks.Rows != null && dgvTasks.Rows.Count > 0)
                {
                    dgvTasks.Rows.Clear();
                }
                CalibrationTaskUIProcess taskUIProcess = new CalibrationTaskUIProcess();
                List<CalibrationTaskData> taskArray = taskUIProcess.GetADTDownloadTaskList();
                for (int countL = 0; countL < taskArray.Count; countL++)
                {
                    AddTaskToDGV(taskArray[countL]);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when loading throws, so the toolbar buttons match the rows actually
                // present. With no rows, Delete and Download are both disabled. With any rows,
                // both are enabled, the rows are renumbered and the first cell of the top row
                // becomes current.
                if (dgvTasks.Rows == null || dgvTasks.Rows.Count == 0)
                {
                    SetTaskButtonState(false);
                }
                else
                {
                    SetTaskButtonState(true);

                    RefreshTaskRow();

                    // CurrentCell is cleared before the top-left cell is assigned, so the
                    // assignment always moves the current cell there from nothing.
                    dgvTasks.CurrentCell = null;
                    dgvTasks.CurrentCell = dgvTasks.Rows[0].Cells[0];
                    dgvTasks.Focus();
                }
            }
        }

        /// <summary>
        /// Initial Parameters
        /// </summary>
        private void InitialParameters()
        {
            // Clears the message box and the reference list, then re-checks every known machine. A
            // machine that fails CheckPortConnection has its port closed and is removed from the
            // shared list, so a later download cannot take it as element 0.
            this.txtMessage.Clear();
            if (lvwReference.Items.Count > 0)
            {
                lvwReference.Items.Clear();
            }
            if (lvwReference.Groups.Count > 0)
            {
                lvwReference.Groups.Clear();
            }
            lvwReference.Refresh();

            bool hasReference = false;
            if (_machineArray != null)
            {
                // The loop walks from the end so that removing the current machine does not shift
                // the indices still to be visited. AddMachineToDGV clears the list view each time
                // it shows a machine that has equipment data. With several live machines, the view
                // therefore ends up on the one at index 0, the same machine a download uses.
                for (int index = _machineArray.Count - 1; index > -1; index--)
                {
                    BaseMachine machine = _machineArray[index];
                    if (machine.CheckPortConnection())
                    {
                        AddMachineToDGV(machine);
                        // The found-reference message replaces the box text on every live machine,
                        // so it is written once per machine but shown only once.
                        RefreshTextBox(txtMessage, MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                        hasReference = true;
                    }
                    else
                    {
                        if (machine.SerialPort.IsOpen)
                        {
                            machine.SerialPort.Close();
                        }
                        _machineArray.Remove(machine);
                    }
                }
            }
            // With no live machine, the list view shows the no-reference row. The message asks the
            // user to use the scan button, and the button's own caption is formatted into the
            // text.
            if (!hasReference)
            {
                AddNoReference();
                RefreshTextBox(txtMessage, 
                               string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"),
                                             this.btnScanReference.Text));
            }
        }

        /// <summary>
        /// Add Task To DataGridView
        /// </summary>
        private void AddTaskToDGV(CalibrationTaskData calTaskData)
        {
            // A task without UUT data is skipped without notice, so it never reaches the grid and
            // can never be downloaded or deleted from here.
            if (calTaskData == null || calTaskData.UUTData == null)
            {
                return;
            }

            // A type outside the mapped set leaves the Type cell empty instead of failing. The
            // parameter text is built before the switch, and it is also empty for such a type.
            string typeString = string.Empty;
            string taskParameters = RefreshCalibrationTaskParameters(calTaskData);
            switch (calTaskData.UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                    typeString = Constant.INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
                    break;
                case InstrumentTypeEnum.RTD_Transmitters:
                    typeString = Constant.INSTRUMENT_TYPE_RTD_TRANSMITTERS;
                    break;
                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                    typeString = Constant.INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;
                    break;
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    typeString = Constant.INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;
                    break;
                case InstrumentTypeEnum.TC_Transmitters:
                    typeString = Constant.INSTRUMENT_TYPE_TC_TRANSMITTERS;
                    break;
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                    typeString = Constant.INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;
                    break;
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                    typeString = Constant.INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
                    break;
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    typeString = Constant.INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
                    break;
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    typeString = Constant.INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
                    break;
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    typeString = Constant.INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
                    break;
                case InstrumentTypeEnum.Loop_LoopIndicators:
                    typeString = Constant.INSTRUMENT_TYPE_LOOP_INDICATORS;
                    break;
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                    typeString = Constant.INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;
                    break;
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    typeString = Constant.INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;
                    break;
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    typeString = Constant.INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;
                    break;
                case InstrumentTypeEnum.P_DialPressureGauges:
                    typeString = Constant.INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
                    break;
                case InstrumentTypeEnum.P_DigitalPressureGauges:
                    typeString = Constant.INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
                    break;
                case InstrumentTypeEnum.P_PressureTransmitters:
                    typeString = Constant.INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
                    break;
                case InstrumentTypeEnum.P_IPConverters:
                    typeString = Constant.INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
                    break;
                case InstrumentTypeEnum.P_PressureSwitches:
                    typeString = Constant.INSTRUMENT_TYPE_PRESSURE_SWITCHES;
                    break;
                default:
                    break;
            }
            //the procedures operating to gain the existing line index。
            dgvTasks.Rows.Insert(0, 1);
            // The new row is always inserted at index 0 and read back from there. Tag keeps the
            // whole task object, which download and delete later read for the UUT data and the
            // TaskID. The number cell and the state cell stay blank until RefreshTaskRow or a
            // download fills them.
            DataGridViewRow row = dgvTasks.Rows[0];
            row.Tag = calTaskData;
            //NO.(0)
            row.Cells[0].Value = "";
            //Equipment ID(1)
            row.Cells[1].Value = calTaskData.UUTData.Identity;
            //Type(2)
            row.Cells[2].Value = typeString;
            //Task name(3)
            row.Cells[3].Value = calTaskData.TaskName;
            //Task Parameter(4)
            row.Cells[4].Value = taskParameters;
            //Download State(5)
            row.Cells[5].Value = "";
        }

        /// <summary>
        /// Refresh Task Row
        /// </summary>
        private void RefreshTaskRow()
        {
            // Numbers the rows 1 to n from the top by their current position, so it must run again
            // after rows are inserted or removed. For example, after the second of three rows is
            // deleted, the remaining two read 1 and 2.
            if (dgvTasks.Rows == null)
            {
                return;
            }
            for (int index = 0; index < dgvTasks.Rows.Count; index++)
            {
                //#1
                dgvTasks.Rows[index].Cells[0].Value = index + 1;
            }
            dgvTasks.Refresh();
        }

        /// <summary>
        /// Set Task Button State
        /// </summary>
        private void SetTaskButtonState(bool enabled)
        {
            // Switches Delete and Download together. SetButtonState touches only Download.
            this.tsbtnDelete.Enabled = tsbtnDownloadTaskToCalibrator.Enabled = enabled;
        }

        /// <summary>
        /// Download Checked Tasks To Checked Machine
        /// </summary>
        private void DownloadCheckedTasksToCheckedMachine()
        {
            // Runs its checks in order and stops at the first one that fails: rows are present,
            // the list holds a machine, that machine still answers, and the user confirms, with
            // Cancel as the default button. Only the first machine in the list is used. Only
            // ADT223A and FenvoLix machines have a download path; any other machine type passes
            // the checks and sends nothing.
            try
            {
                txtMessage.Clear();
                //Whether to have task in the DataGridView
                if (dgvTasks.Rows == null || dgvTasks.Rows.Count == 0)
                {
                    MessageBox.Show(MessageManager.GetMessage("MESSAGE_I_ADD_TASKS_YOU_WANT_TO_DOWNLOAD_TO_LIST"),
                                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                BaseMachine machine = null;//the machine

                // Element 0 is taken without looking at the other machines. After a scan, the list
                // holds at most the one machine the scan accepted.
                if (_machineArray != null && _machineArray.Count > 0)
                {
                    machine = _machineArray[0];
                }
                else
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text),
                                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                //Check for the machine connection state。
                bool conn = CheckConnection(machine);
                // The connection is checked again here because the cable or the device may have
                // changed since the last scan or load.
                if (!conn)
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text),
                                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                DialogResult diaResult = MessageBox.Show(CommonMessage.MESSAGE_Q_DOWNLOAD_ITEM,
                                                         MessageManager.GetMessage("MESSAGE_Q_QUESTION"),
                                                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (diaResult == DialogResult.Cancel)
                {
                    return;
                }
                // Download is disabled while the rows are processed. The finally block turns both
                // task buttons back on whenever any row remains, including rows that failed.
                SetButtonState(false);
                if (machine is ADT223AMachine)
                {
                    DownloadTasksToConST31XMachine((ADT223AMachine)machine);
                }
                if (machine is FenvoLixMachine)
                {
                    DownloadTasksToFenvoLixMachine((FenvoLixMachine)machine);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every exit, including the early returns above. The button state
                // therefore tracks the rows left after the successful tasks have been removed.
                if (dgvTasks.Rows.Count == 0)
                {
                    SetTaskButtonState(false);
                }
                else
                {
                    SetTaskButtonState(true);
                }
            }
        }

        /// <summary>
        /// Download select task To ADT223A machine 
        /// </summary>
        /// <param name="machine">ADT223A machine</param>
        private void DownloadTasksToConST31XMachine(ADT223AMachine machine)
        {
            // Sends each row's task to an ADT223A. Rows are walked from the last to the first,
            // which keeps the remaining indices valid as rows are removed. Because AddTaskToDGV
            // reversed the order, this also sends the tasks in the order the store returned them.
            // Each row ends in one of three states: unsupported unit (beige, not supported),
            // CreateInfo failure (beige with red text, not downloaded), or success (task marked in
            // the store and row removed).
            try
            {
                if (machine == null)
                {
                    return;
                }

                txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_BEGIN_DOWNLOAD_TASK"));
                txtMessage.AppendText(Environment.NewLine);
                txtMessage.AppendText("*");
                txtMessage.AppendText(Environment.NewLine);
                txtMessage.ScrollToCaret();
                txtMessage.Refresh();

                for (int index = dgvTasks.Rows.Count - 1; index >= 0; index--)
                {
                    DataGridViewRow row = dgvTasks.Rows[index];

                    // A row whose Tag is not a task with UUT data is left untouched, with no
                    // message written for it.
                    CalibrationTaskData data = row.Tag as CalibrationTaskData;
                    if (data == null || data.UUTData == null)
                    {
                        continue;
                    }

                    bool downloadEnabled = true;
                    bool infoResult = true;

                    string message = string.Empty;

                    //Whether hPa, inH2O 20℃ or mmH2O 20℃
                    if (data.UUTData.InputUnitName == "hPa" || data.UUTData.OutputUnitName == "hPa" || data.UUTData.InputUnitName == "inH2O 20℃" || data.UUTData.OutputUnitName == "inH2O 20℃" || data.UUTData.InputUnitName == "mmH2O 20℃" || data.UUTData.OutputUnitName == "mmH2O 20℃")
                    {
                        // hPa, inH2O 20℃ or mmH2O 20℃ on either the input or the output side rules
                        // the task out for this reference. This happens before any task object is
                        // built and before the machine is contacted.
                        downloadEnabled = false;
                    }
                    else
                    {
                        //information handle。
                        ADT223ACalTask adt233ATask = new ADT223ACalTask();
                        // The task must be parsed and its separator set before CreateInfo, whose
                        // bool result decides success for the row. SetTopScreen is sent to the
                        // machine once for each row that reaches this point.
                        adt233ATask.ParseCalTask(data);
                        adt233ATask.NumberDecimalSeparator = _numberDecimalSeparator;

                        machine.SetTopScreen();
                        infoResult = adt233ATask.CreateInfo(machine);
                    }

                    if (!downloadEnabled)
                    {
                        row.DefaultCellStyle.BackColor = Color.Beige;
                        row.Cells[5].Value = MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT");

                        StringBuilder sb = new StringBuilder();
                        // The reference model falls back to an empty string when the machine has
                        // no equipment data, so the not-supported message still formats.
                        string model = string.Empty;
                        if (machine.EquipData != null)
                        {
                            model = machine.EquipData.Model;
                        }
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_NOT_SUPPORT_BY_REFERENCE"), model, data.UUTData.Identity));

                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                        continue;
                    }
 
                    // DeleteDownloadTaskList with state 1 is the same call the Delete button
                    // makes. The row is removed only when the call reports success, but the
                    // finished message is written either way.
                    if (infoResult)
                    {
                        int downState = 1;
                        CalibrationTaskUIProcess taskUIProcess = new CalibrationTaskUIProcess();
                        bool updateResult = taskUIProcess.DeleteDownloadTaskList(downState, data.TaskID);
                        if (updateResult)
                        {
                            dgvTasks.Rows.Remove(row);
                            dgvTasks.Refresh();
                        }

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                    }
                    else
                    {
                        // Red text on beige marks a task the machine refused, as opposed to a unit
                        // it does not support. The message adds a prompt line that only this
                        // reference type gets.
                        row.DefaultCellStyle.BackColor = Color.Beige;
                        row.DefaultCellStyle.ForeColor = Color.Red;
                        row.Cells[5].Value = MessageManager.GetMessage("MESSAGE_I_NOT_DOWNLOAD");

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_TASK_PROMPT_INFORMATION_CONST31X"));
                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                    }
                }
                // The closing line is written even when every row was skipped or failed.
                txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD"));
                txtMessage.ScrollToCaret();
                txtMessage.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Download select task To FenvoLix machine 
        /// </summary>
        /// <param name="machine">FenvoLix machine</param>
        private void DownloadTasksToFenvoLixMachine(FenvoLixMachine machine)
        {
            // Reads both pressure ranges once per download and combines them. Each row then passes
            // a firmware-unit check, a type check and a range check before CreateInfo is tried.
            // The outcomes shown match the ADT223A path, plus an extra outcome for a range
            // overflow. Rows are walked from the last to the first for the same reasons as in the
            // ADT223A path.
            try
            {
                if (machine == null)
                {
                    return;
                }
                PressureRange highRange = machine.GetHighPressureRange();
                PressureRange lowRange = machine.GetLowPressureRange();
                // The combined range spans the lower of the two minimums and the higher of the two
                // maximums. The I/P converter case below can use a single range instead of this
                // one.
                PressureRange maxPresRange = CaculateMaxControlPressureRange(highRange, lowRange);


                txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_BEGIN_DOWNLOAD_TASK"));
                txtMessage.AppendText(Environment.NewLine);
                txtMessage.AppendText("*");
                txtMessage.AppendText(Environment.NewLine);
                txtMessage.ScrollToCaret();
                txtMessage.Refresh();
                for (int index = dgvTasks.Rows.Count - 1; index >= 0; index--)
                {
                    DataGridViewRow row = dgvTasks.Rows[index];

                    CalibrationTaskData data = row.Tag as CalibrationTaskData;
                    if (data == null || data.UUTData == null)
                    {
                        continue;
                    }

                    bool downloadEnabled = true;
                    bool pTooFar = false;
                    bool infoResult = true;

                    string pMessage = string.Empty;
                    PressureRange pRange;
                    pRange = new PressureRange();
                    string message = string.Empty;
                    //Check the version of the reference。
                    bool existDirectorVersionBeLowV01_27 = machine.ReferenceVersion.MasterVersion == 1 && machine.ReferenceVersion.SecondVersion < 27;
                    //  Check the version of the reference。
                    bool existSlaveVersionBeLowV02_21 = machine.ReferenceVersion.MasterVersion == 2 && machine.ReferenceVersion.SecondVersion < 21;
                    //Check version reference。
                    bool isV03 = machine.ReferenceVersion.MasterVersion == 3;
                    //Check the version of the reference。
                    bool isBeforeV05 = machine.ReferenceVersion.MasterVersion == 5 && machine.ReferenceVersion.SecondVersion < 26;
                    // Firmware 1.x below 1.27, 2.x below 2.21, any 3.x and 5.x below 5.26 cannot
                    // take tasks in inH2O 20℃ or mmH2O 20℃. For example, 1.26 is blocked, while
                    // 1.27 and any 4.x are not. The non-short-circuit | only combines flags that
                    // are already computed. Unlike the ADT223A path, hPa is not refused here.
                    if (existDirectorVersionBeLowV01_27 | existSlaveVersionBeLowV02_21 | isV03 | isBeforeV05)
                    {
                        //not supported some instrument type,can not download it.
                        //was restricted To 'inH2O 20℃', 'mmH2O 20℃' install。
                        if (data.UUTData.InputUnitName == "inH2O 20℃" || data.UUTData.InputUnitName == "mmH2O 20℃" || data.UUTData.OutputUnitName == "inH2O 20℃" || data.UUTData.OutputUnitName == "mmH2O 20℃")
                        {
                            downloadEnabled = false;
                        }
                    }


                    if (downloadEnabled)
                    {
                        // Each pressure case parses the task, sets the separator, then checks the
                        // task's input range against the reference. CreateInfo runs only when the
                        // range fits. Otherwise pMessage records the task's own range text for the
                        // overflow message.
                        switch (data.UUTData.UutTypeID)
                        {
                            case InstrumentTypeEnum.P_DialPressureGauges:
                                FenvoLixDialPressureGaugeTaskInfo dialInfo = new FenvoLixDialPressureGaugeTaskInfo();
                                dialInfo.ParseCalTask(data);
                                dialInfo.NumberDecimalSeparator = _numberDecimalSeparator;
                                pRange = maxPresRange;
                                // The combined maximum is raised by 5 percent before the check, so
                                // 700 becomes 735; the minimum is unchanged. Gauges and
                                // transmitters also check their first and last calibration points.
                                pRange.Max = pRange.Max + pRange.Max * 5 / 100;
                                pTooFar = IsOverflowRange(pRange, dialInfo.UUTData.InputMinNativeString, dialInfo.UUTData.InputMaxNativeString, dialInfo.UUTData.InputUnitName, dialInfo.CalPointsList);
                                if (!pTooFar)
                                {
                                    infoResult = dialInfo.CreateInfo(machine);
                                }
                                else
                                {
                                    pMessage = string.Format("({0}~{1}){2}", dialInfo.UUTData.InputMinNativeString, dialInfo.UUTData.InputMaxNativeString, dialInfo.UUTData.InputUnitName);
                                }
                                break;
                            case InstrumentTypeEnum.P_DigitalPressureGauges:
                                FenvoLixDigitalPressureGaugeTaskInfo digitalInfo = new FenvoLixDigitalPressureGaugeTaskInfo();
                                digitalInfo.ParseCalTask(data);
                                digitalInfo.NumberDecimalSeparator = _numberDecimalSeparator;
                                pRange = maxPresRange;
                                pRange.Max = pRange.Max + pRange.Max * 5 / 100;
                                pTooFar = IsOverflowRange(pRange, digitalInfo.UUTData.InputMinNativeString, digitalInfo.UUTData.InputMaxNativeString, digitalInfo.UUTData.InputUnitName, digitalInfo.CalPointsList);
                                if (!pTooFar)
                                {
                                    infoResult = digitalInfo.CreateInfo(machine);
                                }
                                else
                                {
                                    pMessage = string.Format("({0}~{1}){2}", digitalInfo.UUTData.InputMinNativeString, digitalInfo.UUTData.InputMaxNativeString, digitalInfo.UUTData.InputUnitName);
                                }
                                break;
                            case InstrumentTypeEnum.P_PressureTransmitters:
                                FenvoLixPressureTransmitterTaskInfo transmitterInfo = new FenvoLixPressureTransmitterTaskInfo();
                                transmitterInfo.ParseCalTask(data);
                                transmitterInfo.NumberDecimalSeparator = _numberDecimalSeparator;
                                pRange = maxPresRange;
                                pRange.Max = pRange.Max + pRange.Max * 5 / 100;
                                pTooFar = IsOverflowRange(pRange, transmitterInfo.UUTData.InputMinNativeString, transmitterInfo.UUTData.InputMaxNativeString, transmitterInfo.UUTData.InputUnitName, transmitterInfo.CalPointsList);
                                if (!pTooFar)
                                {
                                    infoResult = transmitterInfo.CreateInfo(machine);
                                }
                                else
                                {
                                    pMessage = string.Format("({0}~{1}){2}", transmitterInfo.UUTData.InputMinNativeString, transmitterInfo.UUTData.InputMaxNativeString, transmitterInfo.UUTData.InputUnitName);
                                }
                                break;
                            case InstrumentTypeEnum.P_PressureSwitches:
                                FenvoLixPressureSwitchTaskInfo switchInfo = new FenvoLixPressureSwitchTaskInfo();
                                switchInfo.ParseCalTask(data);
                                switchInfo.NumberDecimalSeparator = _numberDecimalSeparator;
                                pRange = maxPresRange;
                                pRange.Max = pRange.Max + pRange.Max * 5 / 100;
                                // Pressure switches get the same 5 percent margin but no
                                // calibration-point check, because they use the four-argument
                                // overload.
                                pTooFar = IsOverflowRange(pRange, switchInfo.UUTData.InputMinNativeString, switchInfo.UUTData.InputMaxNativeString, switchInfo.UUTData.InputUnitName);
                                if (!pTooFar)
                                {
                                    infoResult = switchInfo.CreateInfo(machine);
                                }
                                else
                                {
                                    pMessage = string.Format("({0}~{1}){2}", switchInfo.UUTData.InputMinNativeString, switchInfo.UUTData.InputMaxNativeString, switchInfo.UUTData.InputUnitName);
                                }
                                break;
                            case InstrumentTypeEnum.P_IPConverters:
                                FenvoLixIPConverterTaskInfo converInfo = new FenvoLixIPConverterTaskInfo();
                                converInfo.ParseCalTask(data);
                                converInfo.NumberDecimalSeparator = _numberDecimalSeparator;
                                // I/P converters are checked on their output range and unit, not
                                // the input. The range used is the low one, the high one, or, for
                                // any other measure item, the combined range. No 5 percent margin
                                // is added in any of these cases.
                                switch (converInfo.MeasureItem)
                                {
                                    case MeasureItemIPConverter.Lo_Range:
                                        pRange = lowRange;
                                        pTooFar = IsOverflowRange(pRange, converInfo.UUTData.OutputMinNativeString, converInfo.UUTData.OutputMaxNativeString, converInfo.UUTData.OutputUnitName);
                                        break;
                                    case MeasureItemIPConverter.Hi_Range:
                                        pRange = highRange;
                                        pTooFar = IsOverflowRange(pRange, converInfo.UUTData.OutputMinNativeString, converInfo.UUTData.OutputMaxNativeString, converInfo.UUTData.OutputUnitName);
                                        break;
                                    default:
                                        pRange = maxPresRange;
                                        pTooFar = IsOverflowRange(pRange, converInfo.UUTData.OutputMinNativeString, converInfo.UUTData.OutputMaxNativeString, converInfo.UUTData.OutputUnitName);
                                        break;
                                }
                                if (!pTooFar)
                                {
                                    infoResult = converInfo.CreateInfo(machine);
                                
                                }
                                else
                                {
                                    pMessage = string.Format("({0}~{1}){2}", converInfo.UUTData.OutputMinNativeString, converInfo.UUTData.OutputMaxNativeString, converInfo.UUTData.OutputUnitName);
                                }
                                break;
                            // Only the four pressure types and I/P converters can go to a
                            // FenvoLix; every other type is reported as unsupported.
                            default:
                                // The type switch runs only when the firmware check passed. A task
                                // refused here and one refused by firmware share the same
                                // not-supported outcome below.
                                downloadEnabled = false;
                                break;
                        }
                    }

                    // Checked first, so an unsupported row never reaches the overflow or
                    // CreateInfo outcomes. Its state cell reads not supported, on a beige
                    // background.
                    if (!downloadEnabled)
                    {
                        row.DefaultCellStyle.BackColor = Color.Beige;
                        row.Cells[5].Value = MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT");

                        StringBuilder sb = new StringBuilder();
                        string model = string.Empty;
                        if (machine.EquipData != null)
                        {
                            model = machine.EquipData.Model;
                        }
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_NOT_SUPPORT_BY_REFERENCE"), model, data.UUTData.Identity));

                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                        continue;
                    }

                    // Overflow is checked before infoResult. infoResult is still true in this case
                    // because CreateInfo was skipped. The reference range text uses pRange as it
                    // was checked, so for a gauge the message shows the raised maximum, for
                    // example 735 and not 700.
                    if (pTooFar)
                    {
                        row.DefaultCellStyle.BackColor = Color.Beige;
                        row.Cells[5].Value = MessageManager.GetMessage("MESSAGE_I_NOT_DOWNLOAD");

                        StringBuilder sb = new StringBuilder();
                        string range = string.Format("({0}~{1}){2}", pRange.Min, pRange.Max, pRange.PUnit);
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_PRESSURE_RANGE_IS_OVERFLOW"), pMessage, data.UUTData.Identity, range));
                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                    }
                    else if(infoResult)
                    {
                        // Same state value and store call as the ADT223A path. The row stays in
                        // the grid if the store reports failure, although the finished message is
                        // still written.
                        int downState = 1;
                        CalibrationTaskUIProcess taskUIProcess = new CalibrationTaskUIProcess();
                        bool updateResult = taskUIProcess.DeleteDownloadTaskList(downState, data.TaskID);
                        if (updateResult)
                        {
                            dgvTasks.Rows.Remove(row);
                            dgvTasks.Refresh();
                        }

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                    }
                    else
                    {
                        // A CreateInfo failure here gets no extra prompt line, unlike the ADT223A
                        // path.
                        row.DefaultCellStyle.BackColor = Color.Beige;
                        row.DefaultCellStyle.ForeColor = Color.Red;
                        row.Cells[5].Value = MessageManager.GetMessage("MESSAGE_I_NOT_DOWNLOAD");

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(MessageManager.GetMessage("MESSAGE_I_FAIL_DOWNLOAD_SPECIFY_TASK"), data.UUTData.Identity));
                        sb.AppendLine("*");
                        txtMessage.AppendText(sb.ToString());
                        txtMessage.ScrollToCaret();
                        txtMessage.Refresh();
                    }
                }
                txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD"));
                txtMessage.ScrollToCaret();
                txtMessage.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// delete the select tasks
        /// </summary>
        public void DeleteSelectedTask()
        {
            // Deletes the selected rows after confirmation, with Cancel as the default button.
            // Each row's TaskID comes from its Tag, which may hold a CalibrationTaskData or a
            // BaseCalTask. A row with no Tag is skipped, and a Tag of any other type leaves the ID
            // at -1 for the store call. A row leaves the grid only when the store reports success.
            try
            {
                if (dgvTasks.SelectedRows == null || dgvTasks.SelectedRows.Count == 0)
                {
                    return;
                }
                DialogResult diaResult = MessageBox.Show(MessageManager.GetMessage("MESSAGE_Q_DELETE_THISDATA"),
                                                     MessageManager.GetMessage("MESSAGE_Q_QUESTION"),
                                                     MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (diaResult == DialogResult.Cancel)
                {
                    return;
                }
                int index = 0;
                // The selected rows are copied first: removing the current row moves the
                // selection to the next row under Mono. index keeps the grid
                // index of the last row handled, which decides the current row after deletion.
                DataGridViewRow[] selectedRows = new DataGridViewRow[dgvTasks.SelectedRows.Count];
                dgvTasks.SelectedRows.CopyTo(selectedRows, 0);
                // The loop bound is read once, before any removal, and the copied array is walked
                // from its end toward element 0.
                for (int countL = dgvTasks.SelectedRows.Count - 1; countL >= 0; countL--)
                {
                    DataGridViewRow row = selectedRows[countL];
                    if (row.Tag == null)
                    {
                        continue;
                    }
                    int taskID = -1;
                    int downState = 1;

                    if (row.Tag is CalibrationTaskData)
                    {
                        CalibrationTaskData getCalTask = (CalibrationTaskData)row.Tag;

                        taskID = getCalTask.TaskID;
                    }
                    else if (row.Tag is BaseCalTask)
                    {
                        BaseCalTask getCalTask = (BaseCalTask)row.Tag;

                        taskID = getCalTask.TaskID;
                    }
                    // index ends as the grid index of the last row processed, selectedRows[0],
                    // taken before that row is removed. It decides which row becomes current
                    // afterwards.
                    index = row.Index;
                    CalibrationTaskUIProcess taskUIProcess = new CalibrationTaskUIProcess();
                    bool updateResult = taskUIProcess.DeleteDownloadTaskList(downState, taskID);
                    if (updateResult)
                    {
                        dgvTasks.Rows.Remove(row);
                    }
                }
                // With no rows left, both task buttons are disabled and the message box is
                // cleared, so no stale download text remains.
                if (dgvTasks.Rows.Count == 0)
                {
                    SetTaskButtonState(false);
                    txtMessage.Clear();
                }
                else
                {
                    RefreshTaskRow();

                    // After renumbering, the current cell moves to the row now at index, which is
                    // the row that followed the last deleted one. If index is past the end, the
                    // last row is chosen. For example, deleting the row at index 4 of five leaves
                    // four rows; 4 is not below 4, so row 3 becomes current.
                    dgvTasks.CurrentCell = null;
                    if (index > 0 && index < dgvTasks.Rows.Count)
                    {
                        dgvTasks.CurrentCell = dgvTasks.Rows[index].Cells[0];
                    }
                    else if (index >= dgvTasks.Rows.Count)
                    {
                        dgvTasks.CurrentCell = dgvTasks.Rows[dgvTasks.Rows.Count - 1].Cells[0];
                    }
                    else if (index == 0)
                    {
                        dgvTasks.CurrentCell = dgvTasks.Rows[0].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when the store call throws, so rows removed before the failure
                // disappear from view.
                dgvTasks.Refresh();
            }
        }

        /// <summary>
        /// The connection status to check.
        /// </summary>
        /// <param name="baseMachine"></param>
        /// <returns></returns>
        private bool CheckConnection(BaseMachine baseMachine)
        {
            // The handler is detached before the check and attached again after it. The check
            // therefore runs without it, and the port keeps exactly one subscription from this
            // control however often the method is called.
            try
            {
                bool conn = false;
                baseMachine.SerialPort.CheckSerialPortConnectionEvent -= new CheckSerialPortConnectionHandler(SerialPort_CheckSerialPortConnectionEvent);
                conn = baseMachine.CheckPortConnection();
                baseMachine.SerialPort.CheckSerialPortConnectionEvent += new CheckSerialPortConnectionHandler(SerialPort_CheckSerialPortConnectionEvent);

                return conn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  SerialPort CheckSerialPortConnectionEvent handle
        /// </summary>
        /// <param name="args"></param>
        private void SerialPort_CheckSerialPortConnectionEvent(CheckSerialPortConnectionEventArgs args)
        {
        }

        /// <summary>
        /// Only Download is switched. DownloadCheckedTasksToCheckedMachine calls this with false,
        /// and its finally block relies on SetTaskButtonState to turn the button back on.
        /// </summary>
        private void SetButtonState(bool enabled)
        {
            this.tsbtnDownloadTaskToCalibrator.Enabled = enabled;
        }

        /// <summary>
        /// Task parameter
        /// </summary>
        /// <param name="calTask"></param> 
        /// <returns></returns>
        private string RefreshCalibrationTaskParameters(CalibrationTaskData calTask)
        {
            // Picks one of five formatters by instrument type; a type not listed gives an empty
            // string. calTask and its UUTData must be non-null, which AddTaskToDGV checks before
            // calling. Each formatter fills localized templates from MessageManager and joins the
            // parts with ", ".
            try
            {
                string taskParameters = string.Empty;
                switch (calTask.UUTData.UutTypeID)
                {
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        taskParameters = RefreshFlowVolumeTotalizersTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    case InstrumentTypeEnum.Loop_LoopIndicators:
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        taskParameters = RefreshIndicatorTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_Transmitters:
                    case InstrumentTypeEnum.TC_Transmitters:
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    case InstrumentTypeEnum.P_PressureTransmitters:
                    case InstrumentTypeEnum.P_IPConverters:
                        taskParameters = RefreshTransmitterTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                        taskParameters = RefreshSwitchTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.P_PressureSwitches:
                        taskParameters = RefreshPressureSwitchTaskParameters(calTask);
                        break;
                    default:
                        break;
                }
                return taskParameters;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds range, tolerance and calibration-point text.
        /// </summary>
        private string RefreshIndicatorTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder builder = new StringBuilder();
            if (taskInfo == null || taskInfo.UUTData == null)
            {
                return builder.ToString();
            }

            // Signal isolators show their output item and range in place of the input.
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_SignalIsolatorConverters)
            {                
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT"),
                                                 CommonMessageManager.GetMessage(taskInfo.UUTData.OutputItemName),
                                                 taskInfo.UUTData.OutputMinNativeString, taskInfo.UUTData.OutputMaxNativeString, taskInfo.UUTData.OutputUnitName)).Append(", ");
            }
            else
            {
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                                             CommonMessageManager.GetMessage(taskInfo.UUTData.InputItemName),
                                             taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");
            }
            // Digital pressure gauges fill the three-value tolerance template with the native
            // tolerance, the FS percent and the read error. Other types use the one-value
            // template. The text ends with the calibration points and has no trailing separator.
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.P_DigitalPressureGauges)
            {

                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE"),
                                             taskInfo.UUTData.ToleranceNativeValue, taskInfo.UUTData.FSPercent, taskInfo.UUTData.ReadErrorValue)).Append(", ");
            }
            else
            {
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), taskInfo.UUTData.ToleranceNativeValue)).Append(", ");
            }
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_CALIBTATION_POINTS"),
                                          taskInfo.CalPoints));
            return builder.ToString();
        }

        /// <summary>
        /// Builds input, output, optional transfer function, tolerance and calibration-point text.
        /// </summary>
        private string RefreshTransmitterTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder builder = new StringBuilder();
            if (taskInfo == null || taskInfo.UUTData == null)
            {
                return builder.ToString();
            }

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                                             CommonMessageManager.GetMessage(taskInfo.UUTData.InputItemName),
                                             taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");

            // A HART output read as PV or PV percent shows only the output item name, with no
            // range or unit. Any other output shows its full range.
            if (taskInfo.UUTData.OutputItemName == "HART" && (taskInfo.HartProcess == HartProcessType.HartPV || taskInfo.HartProcess == HartProcessType.HartPVPercent))
            {
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT_TWO"),
                                             taskInfo.UUTData.OutputItemName)).Append(", ");
            }
            else
            {
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT"),
                                             CommonMessageManager.GetMessage(taskInfo.UUTData.OutputItemName),
                                             taskInfo.UUTData.OutputMinNativeString,
                                             taskInfo.UUTData.OutputMaxNativeString, taskInfo.UUTData.OutputUnitName)).Append(", ");
            }


            // The transfer function is shown for these six types only, so loop sensors and I/P
            // converters, which also use this formatter, omit it. Any value other than Linear is
            // shown as square root.
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.RTD_Transmitters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.TC_Transmitters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_Delta_PressureFlowmeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_InstantaneousFlowmeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_TachometersVortexMeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.P_PressureTransmitters)
            {
                string tfStr = string.Empty;
                if (taskInfo.TransferFun == TransferFunction.Linear)
                {
                    tfStr = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_LINEAR");
                }
                else
                {
                    tfStr = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_SQUAREROOT");
                }
                builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TANSFERFUN"), tfStr)).Append(", ");
            }
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"),
                                                   taskInfo.UUTData.ToleranceNativeValue)).Append(", ");

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_CALIBTATION_POINTS"),
                                         taskInfo.CalPoints));
            return builder.ToString();
        }


        /// <summary>
        /// The input range, set point, switch error and tolerance are all labelled with the input
        /// unit, followed by the trip type.
        /// </summary>
        private string RefreshSwitchTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder builder = new StringBuilder();
            if (taskInfo == null || taskInfo.UUTData == null)
            {
                return builder.ToString();
            }
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                                         CommonMessageManager.GetMessage(taskInfo.UUTData.InputItemName),
                                         taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SETPOINT"),
                                         taskInfo.UUTData.SetPointNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SWITCH_ERROR"),
                                         taskInfo.SwitchErrorNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"),
                                         taskInfo.UUTData.ToleranceNativeValue, taskInfo.UUTData.InputUnitName)).Append(", ");

            string switchTripType = string.Empty;
            // Only High and Low have text. Any other action type leaves the trip type empty in the
            // template.
            switch (taskInfo.SwitchActionType)
            {
                case STActionType.High:
                    switchTripType = CommonMessageManager.GetMessage("SWITCH_TRIP_TYPE_ITEM_HIGH");
                    break;
                case STActionType.Low:
                    switchTripType = CommonMessageManager.GetMessage("SWITCH_TRIP_TYPE_ITEM_LOW");
                    break;
            }
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SWITCH_TRIP_TYPE"),
                                                switchTripType));
            return builder.ToString();
        }

        /// <summary>
        /// The deadband is built from the output minimum and maximum but labelled with the input
        /// unit.
        /// </summary>
        private string RefreshPressureSwitchTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder builder = new StringBuilder();
            if (taskInfo == null || taskInfo.UUTData == null)
            {
                return builder.ToString();
            }

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                                         CommonMessageManager.GetMessage(taskInfo.UUTData.InputItemName),
                                         taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_DEADBAND"),
                                         taskInfo.UUTData.OutputMinNativeString, taskInfo.UUTData.OutputMaxNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SETPOINT"),
                                         taskInfo.UUTData.SetPointNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");

            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"),
                                                   taskInfo.UUTData.ToleranceNativeValue, taskInfo.UUTData.InputUnitName)).Append(", ");

            // The trip type text is looked up by the enum value's name, unlike the explicit High
            // and Low mapping in RefreshSwitchTaskParameters.
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TRIP_TYPE"),
                                         CommonMessageManager.GetMessage(taskInfo.SwitchActionType.ToString())));
            return builder.ToString();
        }

        /// <summary>
        /// Pulse frequency, K factor, total, tolerance and output unit come from the task itself,
        /// not from UUTData, which is only checked for null.
        /// </summary>
        private string RefreshFlowVolumeTotalizersTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder builder = new StringBuilder();
            if (taskInfo == null || taskInfo.UUTData == null)
            {
                return builder.ToString();
            }
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT_PULSE_HZ"),
                                         taskInfo.PulseFrequency)).Append(", ");
            builder.Append(MessageManager.GetMessage("UUT_ITEM_OUTPUT_FLOW")).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_K_P"),
                                         taskInfo.KFactor, taskInfo.OutputUnitName)).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOTAL"),
                                         taskInfo.Total, taskInfo.OutputUnitName)).Append(", ");
            builder.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"),
                                         taskInfo.ToleranceNativeValue, taskInfo.OutputUnitName));
            return builder.ToString();
        }

        /// <summary>
        /// Maximum Control Pressure Range
        /// </summary>
        /// <param name="highRange">High Pressure Range</param>
        /// <param name="lowRange">Low Pressure Range</param>
        /// <returns></returns>
        private PressureRange CaculateMaxControlPressureRange(PressureRange highRange, PressureRange lowRange)
        {
            // Forms the union of the two ranges; for example, high 0~700 and low -100~200 give
            // -100~700. Minimums and maximums are compared as plain numbers, so both ranges must
            // share one unit. The unit comes from the high range unless its PUnit is empty.
            PressureRange controlRange = new PressureRange();

            if (highRange.Min > lowRange.Min)
            {
                controlRange.Min = lowRange.Min;
            }
            else
            {
                controlRange.Min = highRange.Min;
            }

            if (highRange.Max > lowRange.Max)
            {
                controlRange.Max = highRange.Max;
            }
            else
            {
                controlRange.Max = lowRange.Max;
            }

            if (!string.IsNullOrEmpty(highRange.PUnit))
            {
                controlRange.PUnit = highRange.PUnit;
            }
            else
            {
                controlRange.PUnit = lowRange.PUnit;
            }

            return controlRange;
        }

        /// <summary>
        /// Check whether the pressure range is overflow
        /// </summary>
        /// <param name="pRange">pressure range</param>
        /// <param name="inputMinNativeString">input min</param>
        /// <param name="inputMaxNativeString">input max</param>
        /// <param name="inputUnit">input unit</param>
        /// <returns>OverflowRange</returns>
        private bool IsOverflowRange(PressureRange pRange, string inputMinNativeString, string inputMaxNativeString, string inputUnit)
        {
            // Double.Parse uses the calling thread's current culture. Text that does not parse
            // throws FormatException, which the download click handler shows as an error box.
            double inputMin = Double.Parse(inputMinNativeString);
            double inputMax = Double.Parse(inputMaxNativeString);
            return IsOverflowRange(pRange, inputMin, inputMax, inputUnit);
        }

        /// <summary>
        /// Check whether the pressure range is overflow
        /// </summary>
        /// <param name="pRange">pressure range</param>
        /// <param name="inputMin">input min</param>
        /// <param name="inputMax">input max</param>
        /// <param name="inputUnit">input unit</param>
        /// <returns>OverflowRange</returns>
        private bool IsOverflowRange(PressureRange pRange, double inputMin, double inputMax, string inputUnit)
        {

            bool tooFar = false;
            //kPa conversion pressure range
            double min = pRange.Min;
            // The reference bounds are passed to Calculator.TransferUnit with kPa and the task's
            // unit, so they are compared in the task's unit. The task overflows when its minimum
            // is below the reference minimum or its maximum is above the reference maximum; equal
            // ends fit. For example, a reference of 0~735 and a task of 0~1000 in the same unit
            // gives 1000 > 735, so the result is true.
            double max = pRange.Max;

            double minINkPa = Calculator.TransferUnit(min, "kPa", inputUnit);
            double maxINkPa = Calculator.TransferUnit(max, "kPa", inputUnit);

            if (inputMin < minINkPa || inputMax > maxINkPa)
            {
                tooFar = true;
            }


            return tooFar;
        }

        /// <summary>
        /// Check whether the pressure range is overflow
        /// </summary>
        /// <param name="pRange">pressure range</param>
        /// <param name="inputMinNativeString">input min</param>
        /// <param name="inputMaxNativeString">input max</param>
        /// <param name="inputUnit">input unit</param>
        /// <param name="calPointArray">calibration points</param>
        /// <returns>OverflowRange</returns>
        private bool IsOverflowRange(Telveria.FW.Common.PressureRange pRange,
            string inputMinNativeString, string inputMaxNativeString, string inputUnit, List<double> calPointArray)
        {
            // Same parsing rules as the four-argument string overload; a parse failure stops the
            // whole download.
            double inputMin = Double.Parse(inputMinNativeString);
            double inputMax = Double.Parse(inputMaxNativeString);
            return IsOverflowRange(pRange, inputMin, inputMax, inputUnit, calPointArray);
        }

        /// <summary>
        /// Check whether the pressure range is overflow
        /// </summary>
        /// <param name="pRange">pressure range</param>
        /// <param name="inputMin">input min</param>
        /// <param name="inputMax">input max</param>
        /// <param name="inputUnit">input unit</param>
        /// <param name="calPointArray">calibration points</param>
        /// <returns>OverflowRange</returns>
        private bool IsOverflowRange(Telveria.FW.Common.PressureRange pRange,
            double inputMin, double inputMax, string inputUnit, List<double> calPointArray)
        {

            bool tooFar = false;
            //kPa conversion pressure range
            double min = pRange.Min;
            // Adds a calibration-point test after the same range test as the four-argument
            // overload.
            double max = pRange.Max;

            double minINkPa = Calculator.TransferUnit(min, "kPa", inputUnit);
            double maxINkPa = Calculator.TransferUnit(max, "kPa", inputUnit);

            if (inputMin < minINkPa || inputMax > maxINkPa)
            {
                tooFar = true;
                return tooFar;
            }
            // A null list or one with fewer than two points counts as overflow, even when the task
            // range itself fits.
            if (calPointArray == null || calPointArray.Count < 2)
            {
                tooFar = true;
                return tooFar;
            }

            // Only the first and last points are compared with the converted bounds, so the list
            // is taken as ordered from low to high. For example, with a reference of 0~735, a task
            // of 0~700 with points 0, 350, 700 fits, and the same task with one point is refused.
            if ((calPointArray[0] < minINkPa) || (calPointArray[calPointArray.Count - 1] > maxINkPa))
            {
                tooFar = true;
            }

            return tooFar;
        }

        /// <summary>
        /// Runs on the worker thread. Closes and forgets every known machine, then probes ports in
        /// the order GetPortNames returns them. It stops at the first port that answers as a DPC or
        /// APC reference, whether that reference is accepted or refused for its firmware, so later
        /// ports are not probed. UI updates go through RefreshTextBox, AddReference and
        /// SetScanningState, which marshal to the UI thread. The outcome text collects in builderL
        /// and is written once in the finally block.
        /// </summary>
        private void ScanAllDevices()
        {
            StringBuilder builderL = new StringBuilder();
            try
            {
                if (ScanReferenceEvent != null)
                {
                    ScanReferenceEvent(ScanProgressEnum.Begin);
                }

                //Clear the Message
                RefreshTextBox(txtMessage, string.Empty);

                // Shows the scanning row before any port is opened, so the list view does not keep
                // showing a machine that was just closed.
                SetScanningState();

                if (_machineArray != null)
                {
                    for (int index = 0; index < _machineArray.Count; index++)
                    {
                        if (_machineArray[index].SerialPort.IsOpen)
                        {
                            _machineArray[index].SerialPort.Close();
                        }
                    }
                    // Clear also empties the caller's list, so the shared list holds no machine
                    // from here until a reference is accepted.
                    _machineArray.Clear();
                }
                // GetPortNames returns plain port names. With none, the no-reference row is shown
                // and the early return still runs the finally block.
                string[] portFriendlyNamesL = SerialPort.GetPortNames();
                if (portFriendlyNamesL == null || portFriendlyNamesL.Length == 0)
                {
                    builderL.Append(MessageManager.GetMessage("MESSAGE_E_NO_SERIAL_PORT_DEVICE"));
                    AddReference(null);
                    return;
                }

                foreach (string name in portFriendlyNamesL)
                {
                    // Every port is probed with the same fixed settings: 9600 baud, 8 data bits,
                    // no parity, one stop bit. The ADT223A query is tried first, then the FenvoLix
                    // query on the same port.
                    BaseMachine baseMachine = new BaseMachine();
                    baseMachine.SerialPort = new MySerialPort();
                    baseMachine.SerialPort.Address = 0xff;
                    baseMachine.SerialPort.BaudRate = 9600;
                    baseMachine.SerialPort.DataBits = 8;
                    baseMachine.SerialPort.Parity = Parity.None;
                    baseMachine.SerialPort.StopBits = StopBits.One;
                    baseMachine.SerialPort.PortName = name;

                    string serialPortName = string.Empty;
                    string deviceName = string.Empty;

                    UpdateReferenceEventArgs args = new UpdateReferenceEventArgs();
                    ADT223AMachine adt223Machine = new ADT223AMachine();
                    adt223Machine.CopyParameters(baseMachine);
                    // The probe takes the base machine's settings through CopyParameters.
                    // baseMachine's port is closed afterwards if it was left open, before the next
                    // query on the same port.
                    ReferenceVersionStruct referenceVersionStruct = adt223Machine.GetMachineSoftwareVersion();

                    if (baseMachine.SerialPort != null && baseMachine.SerialPort.IsOpen)
                    {
                        baseMachine.SerialPort.Close();
                    }

                    // A DPC reference is accepted only at 2.38 or later within 2.x. For example,
                    // 2.37 and 3.00 both get the update message naming V02.38, while 2.38 and 2.40
                    // are accepted.
                    if (referenceVersionStruct.ReferenceType == ReferenceTypeEnum.DPC)
                    {
                        if (referenceVersionStruct.MasterVersion == 2 && referenceVersionStruct.SecondVersion >= 38)
                        {
                            // The accepted machine becomes element 0 of the cleared list, the one
                            // downloads use. It receives the temperature list before
                            // UpdateReferenceEvent is raised.
                            args.Machine = adt223Machine;
                            _machineArray.Add(adt223Machine);

                            adt223Machine.TemperatureArray = _temperatureArray;
                            if (UpdateReferenceEvent != null)
                            {
                                UpdateReferenceEvent(args);
                            }
                            AddReference(args.Machine);
                            builderL.Append(MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                            return;
                        }
                        else
                        {
                            AddReference(null);
                            builderL.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_REFERENCE_SOFTWARE_NEED_UPDATE"),
                                                          referenceVersionStruct.ReferenceType,
                                                          referenceVersionStruct.MasterVersion.ToString("00"),
                                                          referenceVersionStruct.SecondVersion.ToString("00"), "V02.38"));
                            return;

                        }
                    }

                    // Only a port that did not answer as DPC gets the FenvoLix version query,
                    // because both DPC branches return.
                    FenvoLixMachine fenvolixMachine = new FenvoLixMachine();
                    fenvolixMachine.CopyParameters(baseMachine);
                    ReferenceVersionStruct referenceVersionStruct811 = fenvolixMachine.GetMachineSoftwareVersionByOINTVER();

                    if (baseMachine.SerialPort != null && baseMachine.SerialPort.IsOpen)
                    {
                        baseMachine.SerialPort.Close();
                    }

                    if (referenceVersionStruct811.ReferenceType == ReferenceTypeEnum.APC)
                    {
                        // FenvoLix firmware 1.x below 1.09 or 2.x below 2.04 is rejected, with the
                        // minimum version named. Any 3.x is rejected with a separate message.
                        // Every other version, such as 1.09, 2.04 or 5.x, is accepted.
                        if ((referenceVersionStruct811.MasterVersion == 1 && referenceVersionStruct811.SecondVersion < 9) || 
                            (referenceVersionStruct811.MasterVersion == 2 && referenceVersionStruct811.SecondVersion < 4))
                        {                            
                            // A refused reference still gets the no-reference row, and the scan
                            // ends on this port.
                            AddReference(null);
                            string message = string.Empty;
                            // Only 1.x and 2.x reach this test, so the message always names one of
                            // the two minimum versions.
                            if (referenceVersionStruct811.MasterVersion == 1)
                                message = "APC V01.09";
                            else if (referenceVersionStruct811.MasterVersion == 2)
                                message = "APC V02.04";
                            builderL.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_PC_SOFTWARE_NEED_UPDATE_ADT761"),
                                                          referenceVersionStruct811.ReferenceType,
                                                          referenceVersionStruct811.MasterVersion.ToString("00"),
                                                          referenceVersionStruct811.SecondVersion.ToString("00"),
                                                          GlobalParameters.AssemblyVersion.ToString(3), message));
                            return;
                        }
                        else if(referenceVersionStruct811.MasterVersion == 3)
                        {
                            AddReference(null);
                            builderL.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_PC_SOFTWARE_NEED_UPDATE"),
                                                          referenceVersionStruct811.ReferenceType,
                                                          referenceVersionStruct811.MasterVersion.ToString("00"),
                                                          referenceVersionStruct811.SecondVersion.ToString("00"),
                                                          GlobalParameters.AssemblyVersion.ToString(3)));
                            return;
                        
                        }
                        else
                        {
                            // Accepted like a DPC reference. The machine becomes element 0 of the
                            // shared list and gets the temperature list before the event is
                            // raised.
                            args.Machine = fenvolixMachine;
                            _machineArray.Add(fenvolixMachine);

                            fenvolixMachine.TemperatureArray = _temperatureArray;
                            if (UpdateReferenceEvent != null)
                            {
                                UpdateReferenceEvent(args);
                            }
                            AddReference(args.Machine);
                            builderL.Append(MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                            return;
                        }

                    }
                }

                // Reached only when no port answered as ADT223A or FenvoLix.
                if (_machineArray == null || _machineArray.Count == 0)
                {
                    // Reached when every port was probed without a DPC or APC answer. The message
                    // asks the user to check the device, with the scan button's caption formatted
                    // in.
                    AddReference(null);
                    builderL.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"),
                                    this.btnScanReference.Text));
                }
            }
            catch (Exception ex)
            {
                // Any probe or port exception ends the scan with an error box. The finally block
                // still writes the message gathered so far and raises Finish.
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Writes the gathered message, replacing the box text, then raises Finish so the
                // scan button and the toolbar come back on. Both run after every return above.
                RefreshTextBox(txtMessage, builderL.ToString());
                if (ScanReferenceEvent != null)
                {
                    ScanReferenceEvent(ScanProgressEnum.Finish);
                }
            }
        }

        private delegate void RefreshTextBoxHandler(TextBox txtControl, string text);

        /// <summary>
        /// Callable from either thread. Off the UI thread it re-invokes itself through Invoke,
        /// which blocks the worker until the UI thread has set the text. The text is replaced, not
        /// appended, and a null control is ignored.
        /// </summary>
        private void RefreshTextBox(TextBox txtControl, string text)
        {
            if (txtControl != null)
            {
                TextBox tempControl = txtControl;
                if (tempControl.InvokeRequired)
                {
                    RefreshTextBoxHandler trh = new RefreshTextBoxHandler(RefreshTextBox);
                    this.Invoke(trh, new object[] { txtControl, text });
                }
                else
                {
                    tempControl.Text = text;
                    tempControl.Refresh();
                }
            }
        }

        private delegate void AddReferenceHandler(BaseMachine machine);
        /// <summary>
        /// Marshals to the UI thread like RefreshTextBox, checking lvwReference. A null machine
        /// shows the no-reference row; otherwise the machine's details are shown.
        /// </summary>
        private void AddReference(BaseMachine machine)
        {
            if (lvwReference.InvokeRequired)
            {
                AddReferenceHandler d = new AddReferenceHandler(AddReference);
                this.Invoke(d, new object[] { machine });
            }
            else
            {
                if (machine == null)
                {
                    AddNoReference();
                }
                else
                {
                    AddMachineToDGV(machine);
                }
            }
        }


        private delegate void SetScanningHandler();
        /// <summary>
        /// Marshals to the UI thread, checking lvwReference, then shows the scanning row.
        /// </summary>
        private void SetScanningState()
        {
            if (lvwReference.InvokeRequired)
            {
                SetScanningHandler d = new SetScanningHandler(SetScanningState);
                this.Invoke(d);
            }
            else
            {
                SetScanningReferenceState();
            }
        }

        /// <summary>
        /// Rebuilds lvwReference with two groups. The reference group holds rows for the serial
        /// number and the model; the port group holds the port name. Each item leaves its first
        /// column empty and puts the label and value in the next two subitems. When EquipData is
        /// null nothing changes, so the previous contents stay.
        /// </summary>
        private void AddMachineToDGV(BaseMachine machine)
        {
            if (machine.EquipData != null)
            {
                if (lvwReference.Items.Count > 0)
                {
                    lvwReference.Items.Clear();
                }
                if (lvwReference.Groups.Count > 0)
                {
                    lvwReference.Groups.Clear();
                }
                ListViewGroup referenceGroup = new ListViewGroup();
                referenceGroup.Header = MessageManager.GetMessage("UUT_PRFERENCE");
                referenceGroup.Name = "lvgReference";
                lvwReference.Groups.Add(referenceGroup);

                ListViewGroup portGroup = new ListViewGroup();
                portGroup.Header = MessageManager.GetMessage("UUT_PORT");
                portGroup.Name = "lvgPort";
                lvwReference.Groups.Add(portGroup);

                //SerialNumber
                ListViewItem item = new ListViewItem();
                item.Text = string.Empty;
                item.Group = referenceGroup;
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = MessageManager.GetMessage("UUT_EQUIPMENT_NUMBER");
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = machine.EquipData.SerialNumber;
                item.SubItems.Add(subItem);
                lvwReference.Items.Add(item);

                //Model
                item = new ListViewItem();
                item.Text = string.Empty;
                item.Group = referenceGroup;
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = MessageManager.GetMessage("UUT_MODEL");
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = machine.EquipData.Model;
                item.SubItems.Add(subItem);
                lvwReference.Items.Add(item);

                item = new ListViewItem();
                item.Text = string.Empty;
                item.Group = portGroup;
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = MessageManager.GetMessage("UUT_NAME");
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // "-----" stands in for the port name when the machine has no port object.
                if (machine.SerialPort == null)
                {
                    subItem.Text = "-----";
                }
                else
                {
                    subItem.Text = machine.SerialPort.PortName;
                }

                item.SubItems.Add(subItem);
                lvwReference.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the list with one ungrouped row whose label column is empty and whose value
        /// column holds the no-reference text.
        /// </summary>
        private void AddNoReference()
        {
            if (lvwReference.Items.Count > 0)
            {
                lvwReference.Items.Clear();
            }
            if (lvwReference.Groups.Count > 0)
            {
                lvwReference.Groups.Clear();
            }
            ListViewItem item = new ListViewItem();
            item.Text = string.Empty;
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = string.Empty;
            item.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = MessageManager.GetMessage("UUT_NO_REFERENCE");
            item.SubItems.Add(subItem);
            lvwReference.Items.Add(item);

        }

        /// <summary>
        /// Same single-row layout as AddNoReference, with the scanning text instead.
        /// </summary>
        private void SetScanningReferenceState()
        {
            if (lvwReference.Items.Count > 0)
            {
                lvwReference.Items.Clear();
            }
            if (lvwReference.Groups.Count > 0)
            {
                lvwReference.Groups.Clear();
            }
            ListViewItem item = new ListViewItem();
            item.Text = string.Empty;
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = string.Empty;
            item.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = MessageManager.GetMessage("UUT_SCANNING");
            item.SubItems.Add(subItem);
            lvwReference.Items.Add(item);
        }

        /// <summary>
        /// Begin disables the scan button and the whole task toolbar and shows the marquee bar;
        /// Finish reverses all three. This must run on the UI thread, which RefreshScanReference
        /// ensures.
        /// </summary>
        private void ScanReference(ScanProgressEnum scanProgress)
        {
            switch (scanProgress)
            {
                case ScanProgressEnum.Begin:
                    btnScanReference.Enabled = false;
                    tsLoadData.Enabled = false;
                    this.pbScanning.Visible = true;
                    break;
                case ScanProgressEnum.Finish:
                    btnScanReference.Enabled = true;
                    tsLoadData.Enabled = true;
                    this.pbScanning.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Subscribed in the constructor. When raised from the scan worker, it re-invokes itself on
        /// the UI thread and blocks the worker until the controls are updated.
        /// </summary>
        private void RefreshScanReference(ScanProgressEnum scanProgress)
        {
            if (this.InvokeRequired)
            {
                ScanReferenceHandler d = new ScanReferenceHandler(RefreshScanReference);
                this.Invoke(d, new object[] { scanProgress });
            }
            else
            {
                ScanReference(scanProgress);
            }
        }
        

        #endregion Methods

    }
}
