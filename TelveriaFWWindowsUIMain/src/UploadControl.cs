using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Threading;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Carries the machine a scan accepted.
    /// </summary>
    public delegate void UpdateReferenceHandler(UpdateReferenceEventArgs args);
    /// <summary>
    /// Column indexes of dgvTasks, in the designer's column order.
    /// </summary>
    public enum DataGridViewColumnTypeEnum { SelectedColumn = 0, AddUUTColumn = 3, DeleteUUTColumn = 4 }

    /// <summary>
    /// Confirm whether load data from machine automatically or not
    /// </summary>
    public partial class UploadDataControl : UserControl
    {
        #region Variable

        
        private string _labelItemWave = string.Empty;
        private string _labelPositiveNegative = string.Empty;
        private string _celsius = string.Empty;
          
        /// <summary>
        /// Any value other than 0 is treated as the full version throughout this control.
        /// </summary>
        private int _systemDeployVersion;                                   // 0: for sales person show; 1: for production company and commonly
        private List<BaseMachine> _machineArray;
        private List<TemperatureUnit> _temperatureArray;  
        /// <summary>
        /// -1 until an add-instrument cell is clicked; after that it holds the last clicked row
        /// index.
        /// </summary>
        private int _addInstrumentRowIndex = -1;
        /// <summary>
        /// Filled in the constructor from the current culture.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;
        private int _canSaveCalibrationDataCount = 0;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private SplitContainer scUploadCalData;
        private SplitContainer splitContainer2;
        private ToolStrip tsLoadData;
        private ToolStripButton tsbtnDeleteTaskFromCalibrator;
        private ToolStripButton tsbtnUploadCalDataToDB;
        private ToolStripButton tsbtnReadTaskFromCalibrator;
        private DataGridView dgvTasks;
        private Panel pnlCommunication;
        private GroupBox groupBox1;
        private Panel pnlReference;
        private Label lblTaskType;
        private ToolStripLabel tslblDeployConfiguration;
        private GroupBox grpReference;
        private Button btnScanReference;
        private ListView lvwReference;
        private ColumnHeader colHide;
        private ColumnHeader colTitle;
        private ColumnHeader colContent;
        private MyTextBox txtMessage;
        private ProgressBar pbScanning;
        private GroupBox grpTasks;
        private TabControl tabCalibrationResult;
        private TabPage tpAsFoundADT223A;
        private GroupBox grpCalDataAsFound;
        private TabControl tabCalDataAsFound;
        private TabPage tpDataAsFound;
        private GroupBox grpDetailAsFound;
        private DataGridView dgvDetailAsFound;
        private TabPage tpChartAsFound;
        private GroupBox grpChartAsFound;
        private CalneVia.Windows.Drawing.Tolerance.ToleranceChart chartAsFound;
        private Panel pnlCalDataAsFoundCaption;
        private Panel pnlCalDataGeneralInfoAsFound;
        private GroupBox grpCalDataGeneralInfoAsFound;
        private Label lblCalDataGeneralInfoAsFound;
        private Panel pnlCalDataResultAsFound;
        private GroupBox grpCalDataResultAsFound;
        private MyTextBox txtZeroErrorAsFound;
        private MyTextBox txtSpanErrorAsFound;
        private Label lblMaxErrorAsFound;
        private MyTextBox txtMaxHysteresisAsFound;
        private Label lblMaxHysteresisAsFound;
        private MyTextBox txtMaxErrorAsFound;
        private Label lblSpanErrorAsFound;
        private Label lblMaxDeadbandAsFound;
        private Label lblZeroErrorAsFound;
        private TabPage tpAsLeftADT223A;
        private GroupBox grpCalDataAsLeft;
        private TabControl tabCalDataAsLeft;
        private TabPage tpDataAsLeft;
        private GroupBox grpDetailAsLeft;
        private DataGridView dgvDetailAsLeft;
        private TabPage tpChartAsLeft;
        private GroupBox grpChartAsLeft;
        private CalneVia.Windows.Drawing.Tolerance.ToleranceChart chartAsLeft;
        private Panel pnlpnlCalDataAsLeftCaption;
        private Panel pnlCalDataGeneralInfoAsLeft;
        private GroupBox grpCalDataGeneralInfoAsLeft;
        private Label lblCalDataGeneralInfoAsLeft;
        private Panel pnlCalDataResultAsLeft;
        private GroupBox grpCalDataResultAsLeft;
        private MyTextBox txtZeroErrorAsLeft;
        private MyTextBox txtSpanErrorAsLeft;
        private MyTextBox txtMaxHysteresisAsLeft;
        private MyTextBox txtMaxErrorAsLeft;
        private Label lblZeroErrorAsLeft;
        private Label lblSpanErrorAsLeft;
        private Label lblMaxHysteresisAsLeft;
        private Label lblMaxErrorAsLeft;
        private Label lblMaxDeadbandAsLeft;
        private TabPage tpAsFoundADT761;
        private GroupBox grpCalDataAsFoundADT761;
        private DataGridView dgvCalDataAsFoundADT761;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnNextCycleAsFound;
        private ToolStripButton tsbtnLastCycleAsFound;
        private ToolStripLabel tslblCycleAsFound;
        private Panel pnlCalDataADT671Caption;
        private Panel pnlCalDataGeneralInfoADT671;
        private GroupBox grpCalDataGeneralInfoAsFoundADT671;
        private Label lblCalDataGeneralInfoAsFoundADT671;
        private Panel pnlCalDataResultADT671;
        private GroupBox grpCalDataResultAsFoundADT671;
        private DataGridView dgvCalDataResultAsFoundADT671;
        private DataGridViewTextBoxColumn colCaption;
        private DataGridViewTextBoxColumn colTolerance;
        private DataGridViewTextBoxColumn colMax;
        private GroupBox grpTaskType;
        private TabPage tpAsLeftADT761;
        private GroupBox grpCalDataAsLeftADT761;
        private DataGridView dgvCalDataAsLeftADT761;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbtnNextCycleAsLeft;
        private ToolStripButton tsbtnLastCycleAsLeft;
        private ToolStripLabel tslblCycleAsLeft;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBox2;
        private Label lblCalDataGeneralInfoAsLeftADT671;
        private Panel panel3;
        private GroupBox groupBox3;
        private DataGridView dgvCalDataResultAsLeftADT671;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn colStandardUpAsFound;
        private DataGridViewTextBoxColumn colStandardDownAsFound;
        private DataGridViewTextBoxColumn colUpAsFound;
        private DataGridViewTextBoxColumn colDownAsFound;
        private DataGridViewTextBoxColumn colErrorAsFound;
        private DataGridViewTextBoxColumn colStandardUpAsLeft;
        private DataGridViewTextBoxColumn colStandardDownAsLeft;
        private DataGridViewTextBoxColumn colUpAsLeft;
        private DataGridViewTextBoxColumn colDownAsLeft;
        private DataGridViewTextBoxColumn colErrorAsLeft;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn colHysteresis;
        private DataGridViewTextBoxColumn colIndicator;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewCheckBoxColumn coCheck;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colTaskState;
        private DataGridViewButtonColumn colMatchState;
        private DataGridViewButtonColumn colDelete;
        private TabControl tabControl761AsFound;
        private TabPage tabPageData761AsFound;
        private GroupBox groupBox4;
        private TabPage tabPageChart761AsFound;
        private GroupBox groupBox5;
        private CalneVia.Windows.Drawing.Tolerance.ToleranceChart toleranceChartAsFound;
        private TabControl tabControl761AsLeft;
        private TabPage tabPageData761AsLeft;
        private GroupBox groupBox6;
        private TabPage tabPageChart761AsLeft;
        private GroupBox groupBox7;
        private CalneVia.Windows.Drawing.Tolerance.ToleranceChart toleranceChartAsLeft;
#if WPF
        private System.Windows.Forms.Integration.ElementHost eleHost31xAsFound;
        private ChartView chartView31xAsFound;
        private System.Windows.Forms.Integration.ElementHost eleHost31xAsLeft;
        private ChartView chartView31xAsLeft;
        private System.Windows.Forms.Integration.ElementHost eleHost761AsFound;
        private ChartView chartView761AsFound;
        private System.Windows.Forms.Integration.ElementHost eleHost761AsLeft;
        private ChartView chartView761AsLeft;
#endif

        #endregion

        #region Property

        /// <summary>
        /// 0: for sales person show; 1: for production company and commonly
        /// </summary>
        public int SystemDeployVersion
        {
            get
            {
                return _systemDeployVersion;
            }
            set
            {
                _systemDeployVersion = value;
            }
        }

        /// <summary>
        /// Machines list
        /// </summary>
        public List<BaseMachine> MachineArray
        {
            // Write-only list of machines. It is supplied by the host before scanning or reading
            // tasks.
            set
            {
                _machineArray = value;
            }
        }

        /// <summary>
        /// Temperature units list
        /// </summary>
        public List<TemperatureUnit> TemperatureArray
        {
            // Write-only list of temperature units. It is supplied by the host.
            set
            {
                _temperatureArray = value;
            }
        }

        #endregion

        #region Event

        public event ScanReferenceHandler ScanReferenceEvent;
        public event UpdateReferenceHandler UpdateReferenceEvent;

        #endregion
        
        #region Constructed Method

        /// <summary>
        /// Constructed method 
        /// </summary>
        public UploadDataControl()
        {
            InitializeComponent();
            // The control handles its own scan event, so raising ScanReferenceEvent updates the
            // reference list here as well as in any outside subscriber.
            this.ScanReferenceEvent += new ScanReferenceHandler(this.RefreshScanReference);

            // The decimal separator is taken from the culture of the thread that builds the
            // control, normally the UI thread, and is captured once here.
            System.Globalization.NumberFormatInfo nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = nfi.NumberDecimalSeparator;
        }

        #endregion
   
        /// <summary>
        /// Load initial information
        /// </summary>
        private void LoadDataControl_Load(object sender, EventArgs e)
        {
            try
            {
                //Initiate controls' enable status
                this.tsbtnDeleteTaskFromCalibrator.Enabled = false;
                this.tsbtnUploadCalDataToDB.Enabled = false;

                this._labelItemWave = GetProjectResourcesString("LABEL_ITEM_WAVE");
                this._labelPositiveNegative = GetProjectResourcesString("ACCURACY_SIGN_POSITIVE_NEGATIVE");
                this._celsius = GetProjectResourcesString("UNIT_TEMPERATURE_C");

                // The resource strings must be loaded before SetDataResultControl runs, in case it
                // formats labels with them.
                this.SetDataResultControl();

                //Update the deploy tool strip label
                if (this.SystemDeployVersion == 0)
                {
                    tslblDeployConfiguration.Visible = true;
                }
                else
                {
                    tslblDeployConfiguration.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                // A failure while loading is only reported; the control stays usable with whatever
                // state was set before the exception.
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #region Scan Device
         
        /// <summary>
        /// Scan references button click event
        /// </summary>
        private void btnScanReference_Click(object sender, EventArgs e)
        {
            try
            {
                ThreadStart pThreadStart = new ThreadStart(ScanAllDevices);
                Thread pThread = new Thread(pThreadStart);
                // The scan thread gets the software language as both its UI and formatting
                // culture. Resources and numbers on that thread then follow the application
                // setting instead of the operating-system default.
                pThread.CurrentUICulture = pThread.CurrentCulture = new CultureInfo(Telveria.FW.Common.Constant.SOFTWARE_LANGUAGE);
                // ScanAllDevices runs on a separate thread, so this handler returns at once while
                // scanning continues.
                pThread.Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        #region Calibration Data tabpage event

        /// <summary>
        /// Load detail data of selected task grid view
        /// </summary>  
        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is shown when the selection is cleared, for example while the grid is
                // being refilled.
                if (dgvTasks.SelectedRows == null || dgvTasks.SelectedRows.Count == 0)
                {
                    return;
                }
                // Only the first selected row drives the detail view.
                DataGridViewRow pDataGridViewRow = dgvTasks.SelectedRows[0];
                if (pDataGridViewRow.Tag == null)
                {
                    return;
                }
                object pTag = pDataGridViewRow.Tag;
                if(pTag == null)
                {
                    return;
                }
                string strUutType = string.Empty;
                BaseCalTask pBaseCalTask = (BaseCalTask)pTag;
                // Types not listed leave the text empty, so the label then reads " - identity".
                switch (pBaseCalTask.UUTData.UutTypeID)
                {
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
                        break;
                    case InstrumentTypeEnum.RTD_Transmitters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_RTD_TRANSMITTERS;
                        break;
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;
                        break;
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;
                        break;
                    case InstrumentTypeEnum.TC_Transmitters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_TC_TRANSMITTERS;
                        break;
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;
                        break;
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
                        break;
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
                        break;
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
                        break;
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
                        break;
                    case InstrumentTypeEnum.Loop_LoopIndicators:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_LOOP_INDICATORS;
                        break;
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;
                        break;
                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;
                        break;
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;
                        break;
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
                        break;					
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
                        break;
                    case InstrumentTypeEnum.P_PressureTransmitters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
                        break;
                    case InstrumentTypeEnum.P_IPConverters:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
                        break;
                    case InstrumentTypeEnum.P_PressureSwitches:
                        strUutType = Telveria.FW.Common.Constant.INSTRUMENT_TYPE_PRESSURE_SWITCHES;
                        break;
                }
                lblTaskType.Text = string.Format("{0} - {1}", strUutType, pBaseCalTask.UUTData.Identity);

                // ADT223A and FenvoLix tasks use separate result tab pages. The pages of the other
                // device family are removed first, so only one family is ever visible.
                if (pTag is ADT223ACalTask)
                {
                    if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT761))
                    {
                        tabCalibrationResult.TabPages.Remove(tpAsFoundADT761);
                    }
                    if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT761))
                    {
                        tabCalibrationResult.TabPages.Remove(tpAsLeftADT761);
                    }
                    bool flag = false;
                    ADT223ACalTask selectedADT223ACalTask = (ADT223ACalTask)pTag;
                    // A result page is shown only for a phase that passed, and is removed
                    // otherwise.
                    if (selectedADT223ACalTask.IsCalibratedAsFound == TaskExecuteState.Executed)
                    {
                        if (!tabCalibrationResult.TabPages.Contains(tpAsFoundADT223A))
                        {
                            tabCalibrationResult.TabPages.Add(tpAsFoundADT223A);
                        }
                        flag = true;
                    }
                    else
                    {
                        if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT223A))
                        {
                            tabCalibrationResult.TabPages.Remove(tpAsFoundADT223A);
                        }
                    }

                    if (selectedADT223ACalTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                    {
                        if (!tabCalibrationResult.TabPages.Contains(tpAsLeftADT223A))
                        {
                            tabCalibrationResult.TabPages.Add(tpAsLeftADT223A);
                        }
                        flag = true;
                    }
                    else
                    {
                        if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT223A))
                        {
                            tabCalibrationResult.TabPages.Remove(tpAsLeftADT223A);
                        }
                    }
                    // The detail data is refreshed only when at least one page is shown. If
                    // neither phase passed, both pages are gone and the grids are not refilled.
                    if (flag)
                    {
                        RefreshSelectedAdt223ACalibrationData(selectedADT223ACalTask);
                    }
                }
                else if (pTag is FenvoLixTaskInfoBase)
                {
                    if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT223A))
                    {
                        tabCalibrationResult.TabPages.Remove(tpAsFoundADT223A);
                    }
                    if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT223A))
                    {
                        tabCalibrationResult.TabPages.Remove(tpAsLeftADT223A);
                    }
                    bool flag = false;
                    FenvoLixTaskInfoBase selectedFenvolixTaskInfoBase = (FenvoLixTaskInfoBase)pTag;
                    // This follows the same rules as the ADT223A branch, using the 761 pages.
                    if (selectedFenvolixTaskInfoBase.IsCalibratedAsFound == TaskExecuteState.Executed)
                    {
                        if (!tabCalibrationResult.TabPages.Contains(tpAsFoundADT761))
                        {
                            tabCalibrationResult.TabPages.Add(tpAsFoundADT761);
                        }
                        flag = true;
                    }
                    else
                    {
                        if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT761))
                        {
                            tabCalibrationResult.TabPages.Remove(tpAsFoundADT761);
                        }
                    }

                    if (selectedFenvolixTaskInfoBase.IsCalibratedAsLeft == TaskExecuteState.Executed)
                    {
                        if (!tabCalibrationResult.TabPages.Contains(tpAsLeftADT761))
                        {
                            tabCalibrationResult.TabPages.Add(tpAsLeftADT761);
                        }
                        flag = true;
                    }
                    else
                    {
                        if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT761))
                        {
                            tabCalibrationResult.TabPages.Remove(tpAsLeftADT761);
                        }
                    }
                    // The detail data is refreshed only when at least one FenvoLix page is
                    // visible.
                    if(flag)
                    {
                        RefreshSelectedFenvoLixCalibrationData(selectedFenvolixTaskInfoBase);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Load datas from Calibrator
        /// </summary>
        private void tsbtnReadTaskFromCalibrator_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The toolbar is disabled for the whole read, so a second read or a delete cannot
                // start meanwhile.
                this.SetButtonState(false);
                LoadTasksFromCalibrator();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The return inside catch still runs finally, so the buttons and the cursor are
                // always restored.
                return;
            }
            finally
            {
                // This runs on success and on failure alike.
                this.SetButtonState(true);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Delete all Task Data
        /// </summary>
        private void tsbtnDeleteAllTaskFromCalibrator_Click(object sender, EventArgs e)
        {
            try
            {
                // The buttons are locked while the device deletes tasks and are unlocked in
                // finally even if the delete throws.
                this.SetButtonState(false);
                DeleteAllTasksFromCalibrator();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            finally
            {
                this.SetButtonState(true);
            }
        }

        /// <summary>
        /// Upload Calibration Data
        /// </summary>
        private void tsbtnUploadCalDataToDB_Click(object sender, EventArgs e)
        {
            // There is no try block here. Errors from UploadCalibrationData are not caught in this
            // handler.
            UploadCalibrationData();
        }
        
        #endregion

        #region GridView

        /// <summary>
        /// Task list grid cell mouse up
        /// </summary>
        private void dgvTasks_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only left-button releases on data rows are handled. Header clicks arrive with
                // RowIndex -1 and are ignored.
                if (e.Button != System.Windows.Forms.MouseButtons.Left || e.RowIndex < 0)
                {
                    return;
                }
                // The column index is cast straight to DataGridViewColumnTypeEnum, so the grid's
                // column order must match the enum values. Reordering the columns in the designer
                // would send clicks to the wrong branch.
                switch ((DataGridViewColumnTypeEnum)e.ColumnIndex)
                {
                    case DataGridViewColumnTypeEnum.AddUUTColumn:
                        // The clicked row is kept in a field, and the code below uses that field
                        // to reach the row's select checkbox.
                        this._addInstrumentRowIndex = e.RowIndex;
                        DataGridViewButtonCell pDataGridViewButtonCell = dgvTasks.Rows[e.RowIndex].Cells[(int)DataGridViewColumnTypeEnum.AddUUTColumn] as DataGridViewButtonCell;
                        // A null Tag means no registered instrument is linked to this task yet.
                        // Once an instrument is linked, clicking the cell again does nothing.
                        if (pDataGridViewButtonCell != null && pDataGridViewButtonCell.Tag == null)
                        {
                            // In demo mode (0) no new instrument may be created once the database
                            // already holds the maximum demo count. For example, with a limit of 5
                            // and 5 stored instruments, the sixth is refused before any lookup or
                            // dialog runs.
                            if (SystemDeployVersion == 0)
                            {
                                InstrumentUIProcess instrumentUIProcess = new InstrumentUIProcess();
                                int instrumentCount = instrumentUIProcess.GetInstrumentsCount();
                                if (instrumentCount >= Telveria.FW.Common.Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT)
                                {
                                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), Telveria.FW.Common.Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }

                            //get task
                            BaseCalTask pBaseCalTask = (BaseCalTask)dgvTasks.Rows[e.RowIndex].Tag;
                            // Only ADT223A tasks of the digital pressure gauge type ask whether
                            // the gauge is digital or dialed. Yes keeps the digital type, No
                            // switches the task to the dialed type before the lookup, and Cancel
                            // leaves the cell untouched by breaking out of the switch.
                            if(pBaseCalTask.GetType() == typeof(ADT223ACalTask) && pBaseCalTask.UUTData.UutTypeID == InstrumentTypeEnum.P_DigitalPressureGauges)
                            {
                                DialogResult dr =  MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_SELECT_CREATE_TYPE_OF_GAUGE"), "\r\n"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if(dr == DialogResult.Cancel)
                                {
                                    break;
                                }
                                else if(dr == DialogResult.No)
                                {
                                    ///Dialed
                                    pBaseCalTask.UUTData.UutTypeID = InstrumentTypeEnum.P_DialPressureGauges;
                                }

                                InstrumentUIProcess instrumentUIPress = new InstrumentUIProcess();
                                // The lookup uses the identity and the type just chosen. The same
                                // identity registered under the other gauge type will not match.
                                List<InstrumentData> insDataList = instrumentUIPress.GetInstrumentDataListByIdentity(pBaseCalTask.UUTData.Identity, pBaseCalTask.UUTData.UutTypeID);
                                // No registered instrument was found. The cell is reset to the red
                                // "add new" prompt and the select checkbox is made read-only, so
                                // this task cannot be picked for upload. Control then falls
                                // through to the instrument creation below.
                                if(insDataList == null || insDataList.Count == 0)
                                {
                                    pDataGridViewButtonCell.Tag = null;
                                    pDataGridViewButtonCell.Value = MessageManager.GetMessage("UUT_GRIDVIEW_ADD_NEW_INSTRUMENT");
                                    pDataGridViewButtonCell.InheritedStyle.ForeColor = Color.Red;
                                    pDataGridViewButtonCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    dgvTasks.Rows[_addInstrumentRowIndex].Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].ReadOnly = true;
                                }
                                else
                                {
                                    // Only the first match is linked. The task's UUT data is
                                    // replaced with the registered record, so later uploads use
                                    // the stored instrument rather than the data read from the
                                    // device.
                                    pDataGridViewButtonCell.Tag = insDataList[0];
                                    pBaseCalTask.UUTData = insDataList[0];
                                    pDataGridViewButtonCell.Value = string.Format("{0}", insDataList[0].Identity);
                                    pDataGridViewButtonCell.InheritedStyle.ForeColor = Color.Black;
                                    pDataGridViewButtonCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    pDataGridViewButtonCell.FlatStyle = FlatStyle.Flat; // Mono's button cell refuses Popup

                                    // A linked task is preselected for upload only when its
                                    // as-found or as-left run passed. Otherwise the checkbox is
                                    // cleared and locked.
                                    if(pBaseCalTask.IsCalibratedAsFound == TaskExecuteState.Executed || pBaseCalTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                                    {
                                        dgvTasks.Rows[_addInstrumentRowIndex].Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].Value = true;
                                        dgvTasks.Rows[_addInstrumentRowIndex].Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].ReadOnly = false;
                                    }
                                    else
                                    {
                                        dgvTasks.Rows[_addInstrumentRowIndex].Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].Value = false;
                                        dgvTasks.Rows[_addInstrumentRowIndex].Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].ReadOnly = true;
                                    }
                                    dgvTasks.Refresh();
                                    // Leaving here skips instrument creation, because a registered
                                    // instrument already exists.
                                    break;
                                }
                            }
                            
                            // This is reached for every task type other than the digital gauge
                            // case, and for a digital gauge with no registered match.
                            CalibrationTaskData pCalibrationTaskData = pBaseCalTask.IntegrateCalTask();
                            if (pBaseCalTask != null && pBaseCalTask.UUTData != null)
                            {
                                //add UUT to data control
                                this.AddInstrumentData(pBaseCalTask.UUTData);
                            }
                        }
                        break;
                    case DataGridViewColumnTypeEnum.DeleteUUTColumn:
                        // The delete column removes only the task in the clicked row from the
                        // calibrator.
                        DeleteSelectedTasksFromCalibrator(dgvTasks.Rows[e.RowIndex]);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// communication list grid cell mouse up
        /// </summary>
        private void dgvCommunication_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {

            }
            catch
            {
                return;
            }
        }
        
        #endregion
    }
}
