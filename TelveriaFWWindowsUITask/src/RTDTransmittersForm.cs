/*
 * A dialog that adds or edits one calibration task for an instrument, then saves it and tells the
 * caller. The caller builds it with a mode and must set CalTaskData, including its UUTData, before
 * the form loads. On load it fills the transfer function list, shows the instrument's fixed
 * details, then fills the editable fields by mode. The calibration points grid is rebuilt from the
 * instrument's input range whenever the point count changes; _initializeFlg stops that rebuild
 * while fields are being set up. Commit validates the grid, writes every control back into the
 * same CalTaskData object, inserts or updates it through CalibrationTaskUIProcess, raises
 * UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;

namespace Telveria.FW.WindowsUI.Task
{
    public class RTDTransmittersForm : Form
    {
        /// <summary>
        /// Defaults to View; in that mode SetTaskData fills no fields and Commit skips both insert
        /// and update, yet still raises the event and closes.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;

        /// <summary>
        /// The one task object this form reads on load and overwrites on commit; CommitCalTask
        /// changes it in place rather than copying it, so the caller's reference sees the edits.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;

        /// <summary>
        /// 操作类型 
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return this._appMode; }
            set { this._appMode = value; }
        }

        /// <summary>
        /// 加载更新过后的Task数据
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return this._calTaskData; }
            set { this._calTaskData = value; }
        }

        /// <summary>
        /// 系统Form之间数据传送事件
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent = null;

        /// <summary>
        /// Captured once at construction and written into the task on commit, so it reflects the
        /// culture current when the form was created.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// The mode must be known before Load runs, because SetTaskData and Commit both branch on
        /// it.
        /// </summary>
        public RTDTransmittersForm(ApplicationMode viewMode)
        {
            this.InitializeComponent();
            this.CenterToParent();

            this.AppMode = viewMode;

            System.Globalization.NumberFormatInfo numberFormartInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            this._numberDecimalSeparator = numberFormartInfo.NumberDecimalSeparator;
        }

        #region Form Event Function

        private void RTDTransmittersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both the task and its instrument data are required; every later step reads
                // UUTData without further null checks.
                if (_calTaskData == null || _calTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                // Order matters: the combo items must exist before SetTaskData sets SelectedIndex,
                // and RefreshInstrument may disable the combo before SetTaskData runs.
                this.InitialParameters();
                this.RefreshInstrument(this._calTaskData.UUTData);
                this.SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // After a load failure the form stays open but cannot be committed, so a partly
                // filled task is never saved; the finally block still focuses the name box.
                tsbtnCommit.Enabled = false;
            }
            finally
            {
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Taking focus away from the grid ends any cell edit in progress, so CheckData
                // reads the value just typed.
                this.txtName.Focus();
                if (!this.CheckData()) return;

                #region Update TaskData
                CalibrationTaskData calTaskData = this.CommitCalTask();
                // Starts true so that modes other than Add and Edit skip persistence and go
                // straight to the event and close.
                bool isUpdate = true;
                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // A new ID is fetched and assigned only when adding, before the insert
                        // that uses it.
                        calTaskData.TaskID = calTaskUIProcess.GetMaxCalTaskID();
                        #region Insert CalTask
                        isUpdate = calTaskUIProcess.InsertCalTask(calTaskData);
                        #endregion
                        break;
                    case ApplicationMode.Edit:
                        #region Update CalTask
                        isUpdate = calTaskUIProcess.UpdateCalTask(calTaskData);
                        #endregion
                        break;
                    default:
                        break;
                }
                #endregion

                // A false result from insert or update leaves the dialog open; no message is shown
                // here.
                if (!isUpdate) return;

                #region Update RefreshTaskDataEvent
                UpdateTaskDataEventArgs eventArgs = new UpdateTaskDataEventArgs();
                // CommitCalTask returned this same object, so the event carries the freshly
                // committed values.
                eventArgs.CalTaskData = this.CalTaskData;
                if (this.UpdateTaskDataEvent != null)
                {
                    this.UpdateTaskDataEvent(eventArgs);
                }
                #endregion

                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure during save is shown as an information box and the dialog stays
                // open.
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Changing the count regenerates every point evenly, discarding values the user typed into
        /// the grid.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtName.SelectedText.Length > 0)
            {
                return;
            }
            // Once the text holds 12 characters, further keys are swallowed except '.' and
            // backspace (char 8); with a selection present the key is allowed because it replaces
            // selected text.
            if (this.txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same 12-character rule as the name box.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtOperator.SelectedText.Length > 0)
            {
                return;
            }
            if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Set Parameters Function

        /// <summary>
        /// True while SetTaskData is assigning controls, so that numCalPoints.ValueChanged does not
        /// rebuild the grid mid-setup.
        /// </summary>
        private bool _initializeFlg = false;
        private void SetTaskData()
        {
            this._initializeFlg = true;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}",
                        GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    this.numTemperature.Value = (decimal)25.00;
                    this.numHumidity.Value = (decimal)45.00;
                    if (this.cboTransferFunction.Items.Count > 0)
                    {
                        this.cboTransferFunction.SelectedIndex = 0;
                    }
                    // Set while the flag is still on, so ValueChanged is ignored; the flag is then
                    // cleared and points are computed once explicitly.
                    this.numCalPoints.Value = (decimal)5;
                    this._initializeFlg = false;
                    // For an input range of 0~100 and 5 points this yields 0, 25, 50, 75, 100.
                    this.CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}",
                        GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData uutCalTaskdata = this.CalTaskData;
                    this.txtOperator.Text = uutCalTaskdata.Operator;

                    #region Temperature and humidity
                    // Clamped to -10..50, the bounds of numTemperature; NumericUpDown throws if
                    // Value is set outside its range. A stored 60 shows as 50.
                    decimal temperature = (decimal)uutCalTaskdata.TemperatureValue;
                    if (temperature < -10)
                    {
                        temperature = -10;
                    }
                    else if (temperature > 50)
                    {
                        temperature = 50;
                    }
                    this.numTemperature.Value = temperature;
                    // Clamped to 0..90 although the control allows up to 99, so a stored 95 is
                    // shown and later saved as 90.
                    decimal humidity = (decimal)uutCalTaskdata.Humidity;
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    this.numHumidity.Value = humidity;
                    #endregion

                    #region Transfer Function
                    // The enum value is used directly as the combo index, so a value beyond the
                    // two items throws and Load's catch reports it.
                    this.cboTransferFunction.SelectedIndex = (int)uutCalTaskdata.TransferFun;
                    #endregion

                    #region Calibration Point
                    // Clamped to 2..11, the bounds of numCalPoints.
                    int calPoints = uutCalTaskdata.CalPoints;
                    if (calPoints < 2)
                    {
                        calPoints = 2;
                    }
                    else if (calPoints > 11)
                    {
                        calPoints = 11;
                    }

                    List<double> calPointList = uutCalTaskdata.CalPointsList;
                    // Stored points are reused only when their count matches the clamped count; a
                    // stored count of 15 clamps to 11, fails to match a 15-item list, and the
                    // points are regenerated.
                    if (calPointList != null && calPoints == calPointList.Count)
                    {
                        if (this.dgvPoints.Rows.Count > 0)
                        {
                            this.dgvPoints.Rows.Clear();
                        }
                        // Rows.Add with an int adds that many empty rows, filled in by the loop
                        // below.
                        this.dgvPoints.Rows.Add(calPoints);
                        // Assigned while the flag is still set, so ValueChanged does not replace
                        // the stored points with evenly spaced ones.
                        this.numCalPoints.Value = calPoints;
                        string unit = uutCalTaskdata.UUTData.InputUnitName;
                        for (int i = 0; i < calPoints; i++)
                        {
                            this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            this.dgvPoints.Rows[i].Cells[1].Value = calPointList[i];
                            this.dgvPoints.Rows[i].Cells[2].Value = unit;
                        }
                        this._initializeFlg = false;
                    }
                    else
                    {
                        // The flag is cleared first so the recompute below is not suppressed.
                        this._initializeFlg = false;
                        // Setting Value to its current value raises no ValueChanged, so that case
                        // must compute directly; otherwise the assignment triggers the recompute
                        // through the event.
                        if (this.numCalPoints.Value == calPoints)
                        {
                            this.CaculateCalibratePoints();
                        }
                        else
                        {
                            this.numCalPoints.Value = calPoints;
                        }
                    }
                    #endregion
                    break;
            }
        }

        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // Load has already rejected a null instrument, so this return only covers other
            // callers.
            if (uutInstrumentdata == null)
            {
                return;
            }
            this.txtName.Text = uutInstrumentdata.Identity;
            this.txtName.ReadOnly = true;
            // Shows the tolerance with a %FS suffix, e.g. 0.5 becomes "0.5%FS".
            this.txtTolerance.Text = string.Format("{0}%FS", uutInstrumentdata.ToleranceNativeValue);
            this.txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}",
                uutInstrumentdata.InputItemName, uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
            // When the output item ID is 3 the transfer function cannot be chosen and the output
            // is shown as "HART" instead of a range.
            if (uutInstrumentdata.OutputItemID == 3)
            {
                this.cboTransferFunction.Enabled = false;
                this.cboTransferFunction.Text = MessageManager.GetMessage("NONE");
                this.txtOutputItem.Text = "HART";
            }
            else
            {
                this.cboTransferFunction.Enabled = true;
                this.txtOutputItem.Text = string.Format("{0} ({1}~{2}){3}",
                    uutInstrumentdata.OutputItemName, uutInstrumentdata.OutputMinNativeString, uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);
            }
        }

        /// <summary>
        /// Builds evenly spaced points across the input range: the ends are the exact min and max,
        /// and interior points are rounded to 2 places. With min 0, max 10 and 4 points the step is
        /// 3.333…, giving 0, 3.33, 6.67, 10.
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Suppressed while SetTaskData is assigning controls.
                if (this._initializeFlg)
                {
                    return;
                }

                string minNativeValue = this.CalTaskData.UUTData.InputMinNativeString;
                string maxNativeValue = this.CalTaskData.UUTData.InputMaxNativeString;
                double iptMinValue = CommonMethod.ConvertToDoubleFromNativeString(minNativeValue);
                double iptMaxValue = CommonMethod.ConvertToDoubleFromNativeString(maxNativeValue);

                // The grid is cleared before the count check, so a count below 2 leaves it empty.
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                int points = (int)this.numCalPoints.Value;
                if (points < 2)
                {
                    return;
                }
                string unit = this.CalTaskData.UUTData.InputUnitName;
                this.dgvPoints.Rows.Add(points);
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = iptMinValue;
                this.dgvPoints.Rows[0].Cells[2].Value = unit;

                double realValue = iptMaxValue - iptMinValue;
                double pointValue = realValue / (points - 1);

                for (int i = 1; i < points - 1; i++)
                {
                    double calValue = CommonMethod.CaculateRound(iptMinValue + pointValue * i, 2);
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = calValue;
                    this.dgvPoints.Rows[i].Cells[2].Value = unit;
                }
                this.dgvPoints.Rows[points - 1].Cells[0].Value = points;
                this.dgvPoints.Rows[points - 1].Cells[1].Value = iptMaxValue;
                this.dgvPoints.Rows[points - 1].Cells[2].Value = unit;
            }
            catch (Exception e)
            {
                // Errors propagate to the caller, which shows them in a message box.
                throw e;
            }
        }

        #endregion

        #region Help Function
        private string GetResourcesMsg(string name)
        {
            // Looks the name up under the UI culture in this project's resources; returns the same
            // result as GetProjectResourcesString.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, ci);
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitialParameters()
        {
            // Cleared first so repeated calls do not duplicate items; item order is the index
            // mapping cast to and from TransferFunction elsewhere.
            if (this.cboTransferFunction.Items.Count > 0)
            {
                this.cboTransferFunction.Items.Clear();
            }
            this.cboTransferFunction.Items.AddRange(new object[]{
            MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
            MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")});
        }

        private bool CheckData()
        {
            // Validation runs in three stages, returning early after a missing name or any
            // unparsable point so the range checks only see numeric cells.
            bool isOkay = true;

            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                isOkay = false;
                return isOkay;
            }

            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                float result = 0;
                // Every unparsable or empty point is marked, not just the first; parsing follows
                // the current culture.
                if (this.dgvPoints.Rows[i].Cells[1].Value == null || !float.TryParse(this.dgvPoints.Rows[i].Cells[1].Value.ToString(), out result))
                {
                    this.dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    isOkay = false;
                }
            }

            if (!isOkay)
            {
                return isOkay;
            }

            // Range bounds are the same native-string values CaculateCalibratePoints uses to
            // generate points.
            string minNativeValue = this.CalTaskData.UUTData.InputMinNativeString;
            string maxNativeValue = this.CalTaskData.UUTData.InputMaxNativeString;
            double iptMinValue = CommonMethod.ConvertToDoubleFromNativeString(minNativeValue);
            double iptMaxValue = CommonMethod.ConvertToDoubleFromNativeString(maxNativeValue);

            // Checks each adjacent pair, reporting at most one problem per pair. With range 0~100
            // and points 0, 50, 40, the pair (50, 40) fails the ordering test and row 3 is marked
            // with rows 2 and 3 in the message.
            for (int i = 0; i < this.dgvPoints.Rows.Count - 1; i++)
            {
                // These cells already passed float.TryParse above.
                double valueA = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                double valueB = double.Parse(this.dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                if (valueA < iptMinValue)
                {
                    this.dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),
                        i + 1);
                    this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    isOkay = false;
                }
                else if (valueB > iptMaxValue)
                {
                    this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),
                        i + 2);
                    this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                    isOkay = false;
                }
                else if (valueA >= valueB)
                {
                    this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"),
                        i + 1, i + 2);
                    this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                    isOkay = false;
                }
            }

            return isOkay;
        }

        private CalibrationTaskData CommitCalTask()
        {
            // Overwrites the existing task object in place and returns it; nothing is copied.
            CalibrationTaskData calTaskData = this.CalTaskData;
            calTaskData.TaskName = this.txtName.Text;
            // Passing through float keeps only float precision, so 25.3 is stored as about
            // 25.2999992.
            calTaskData.TemperatureValue = (double)(float)this.numTemperature.Value;
            calTaskData.TemperatureUnitTag = this.lblTempUnit.Text;
            calTaskData.Humidity = (double)(float)this.numHumidity.Value;
            calTaskData.HumidityUnitTag = this.lblHumidityUnit.Text;
            calTaskData.Operator = this.txtOperator.Text;
            // The selected index becomes the enum value, matching the item order set in
            // InitialParameters.
            calTaskData.TransferFun = (TransferFunction)this.cboTransferFunction.SelectedIndex;
            calTaskData.CalPoints = (int)this.numCalPoints.Value;
            List<double> calPointList = new List<double>();
            // The grid row order becomes the stored point order, which CheckData has required to
            // be strictly increasing.
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                double pointValue = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                calPointList.Add(pointValue);
            }
            calTaskData.CalPointsList = calPointList;
            calTaskData.UpdateDateTime = DateTime.Now;
            // Creation time is set only when not editing, so an edited task keeps its original
            // creation time.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }
            calTaskData.NumberDecimalSeparator = this._numberDecimalSeparator;
            return calTaskData;
        }

        /// <summary>
        /// 根据Resource中的名称，获得相应的字符串
        /// </summary>
        /// <param name="resourceName">Resource中的名称</param>
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// 返回指定名称的字符串数组
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Reads the resource under the UI culture, then splits it on splitChar via
            // CommonMethod.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string result = global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);
            return CommonMethod.ConvertToStringArray(result, splitChar);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets the limits the code above relies on: numCalPoints 2–11,
        /// numTemperature -10–50 with one decimal, numHumidity 0–99. Users cannot add or delete
        /// grid rows, and only the value column is editable. Load, both toolbar clicks,
        /// ValueChanged and both KeyPress handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RTDTransmittersForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.dgvPoints = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numCalPoints = new System.Windows.Forms.NumericUpDown();
            this.lblCalPoints = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOutputItem = new global::Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtInputSignal = new global::Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTolerance = new global::Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.cboTransferFunction = new global::Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtOperator = new global::Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtName = new global::Telveria.FW.WindowsUI.Common.MyTextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.SteelBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCommit,
            this.toolStripSeparator1,
            this.tsbtnCancel});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnCommit
            // 
            resources.ApplyResources(this.tsbtnCommit, "tsbtnCommit");
            this.tsbtnCommit.ForeColor = System.Drawing.SystemColors.Control;
            this.tsbtnCommit.Image = global::Telveria.FW.WindowsUI.Task.Properties.Resources.SaveRecord;
            this.tsbtnCommit.Name = "tsbtnCommit";
            this.tsbtnCommit.Click += new System.EventHandler(this.tsbtnCommit_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.ForeColor = System.Drawing.SystemColors.Control;
            this.tsbtnCancel.Image = global::Telveria.FW.WindowsUI.Task.Properties.Resources.cancel;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // dgvPoints
            // 
            resources.ApplyResources(this.dgvPoints, "dgvPoints");
            this.dgvPoints.AllowUserToAddRows = false;
            this.dgvPoints.AllowUserToDeleteRows = false;
            this.dgvPoints.AllowUserToResizeColumns = false;
            this.dgvPoints.AllowUserToResizeRows = false;
            this.dgvPoints.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colPoints,
            this.colUnit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoints.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPoints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPoints.Name = "dgvPoints";
            this.dgvPoints.RowHeadersVisible = false;
            this.dgvPoints.RowTemplate.Height = 23;
            this.dgvPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // colNumber
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoints
            // 
            this.colPoints.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPoints.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colPoints, "colPoints");
            this.colPoints.Name = "colPoints";
            this.colPoints.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnit
            // 
            this.colUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colUnit, "colUnit");
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.dgvPoints);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numCalPoints
            // 
            resources.ApplyResources(this.numCalPoints, "numCalPoints");
            this.numCalPoints.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.numCalPoints.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numCalPoints.Name = "numCalPoints";
            this.numCalPoints.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numCalPoints.ValueChanged += new System.EventHandler(this.numCalPoints_ValueChanged);
            // 
            // lblCalPoints
            // 
            resources.ApplyResources(this.lblCalPoints, "lblCalPoints");
            this.lblCalPoints.Name = "lblCalPoints";
            // 
            // lblHumidityUnit
            // 
            resources.ApplyResources(this.lblHumidityUnit, "lblHumidityUnit");
            this.lblHumidityUnit.Name = "lblHumidityUnit";
            // 
            // lblTempUnit
            // 
            resources.ApplyResources(this.lblTempUnit, "lblTempUnit");
            this.lblTempUnit.Name = "lblTempUnit";
            // 
            // lblOperator
            // 
            resources.ApplyResources(this.lblOperator, "lblOperator");
            this.lblOperator.Name = "lblOperator";
            // 
            // lblHumidity
            // 
            resources.ApplyResources(this.lblHumidity, "lblHumidity");
            this.lblHumidity.Name = "lblHumidity";
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.Name = "lblTemperature";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.numCalPoints);
            this.groupBox1.Controls.Add(this.txtOutputItem);
            this.groupBox1.Controls.Add(this.lblCalPoints);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtInputSignal);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtTolerance);
            this.groupBox1.Controls.Add(this.lblTolerance);
            this.groupBox1.Controls.Add(this.cboTransferFunction);
            this.groupBox1.Controls.Add(this.numHumidity);
            this.groupBox1.Controls.Add(this.lblHumidityUnit);
            this.groupBox1.Controls.Add(this.numTemperature);
            this.groupBox1.Controls.Add(this.lblTempUnit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblOperator);
            this.groupBox1.Controls.Add(this.lblHumidity);
            this.groupBox1.Controls.Add(this.lblTemperature);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtOperator);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtOutputItem
            // 
            resources.ApplyResources(this.txtOutputItem, "txtOutputItem");
            this.txtOutputItem.Name = "txtOutputItem";
            this.txtOutputItem.ReadOnly = true;
            this.txtOutputItem.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtInputSignal
            // 
            resources.ApplyResources(this.txtInputSignal, "txtInputSignal");
            this.txtInputSignal.Name = "txtInputSignal";
            this.txtInputSignal.ReadOnly = true;
            this.txtInputSignal.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtTolerance
            // 
            resources.ApplyResources(this.txtTolerance, "txtTolerance");
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.ReadOnly = true;
            this.txtTolerance.TabStop = false;
            // 
            // lblTolerance
            // 
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.Name = "lblTolerance";
            // 
            // cboTransferFunction
            // 
            resources.ApplyResources(this.cboTransferFunction, "cboTransferFunction");
            this.cboTransferFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransferFunction.FormattingEnabled = true;
            this.cboTransferFunction.Name = "cboTransferFunction";
            // 
            // numHumidity
            // 
            resources.ApplyResources(this.numHumidity, "numHumidity");
            this.numHumidity.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numHumidity.Name = "numHumidity";
            this.numHumidity.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            // 
            // numTemperature
            // 
            resources.ApplyResources(this.numTemperature, "numTemperature");
            this.numTemperature.DecimalPlaces = 1;
            this.numTemperature.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTemperature.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numTemperature.Name = "numTemperature";
            this.numTemperature.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtOperator
            // 
            resources.ApplyResources(this.txtOperator, "txtOperator");
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOperator_KeyPress);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // RTDTransmittersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RTDTransmittersForm";
            this.Load += new System.EventHandler(this.RTDTransmittersForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        /// <summary>
        /// Three columns: row number, point value and unit; the code reads and writes the value at
        /// cell index 1.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPoints;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblCalPoints;
        private System.Windows.Forms.Label lblHumidityUnit;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblName;
        private global::Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private global::Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private global::Telveria.FW.WindowsUI.Common.MyComboBox cboTransferFunction;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numCalPoints;
        private global::Telveria.FW.WindowsUI.Common.MyTextBox txtOutputItem;
        private System.Windows.Forms.Label label5;
        private global::Telveria.FW.WindowsUI.Common.MyTextBox txtInputSignal;
        private System.Windows.Forms.Label label4;
        private global::Telveria.FW.WindowsUI.Common.MyTextBox txtTolerance;
        private System.Windows.Forms.Label lblTolerance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;

        #endregion
    }
}
