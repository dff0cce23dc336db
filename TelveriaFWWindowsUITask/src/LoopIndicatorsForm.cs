/*
 * A Windows Forms dialog that creates or edits a calibration task for an instrument under test. On
 * load it requires CalTaskData with UUTData, fills the transfer-function choices, shows the
 * instrument's identity, tolerance and input range, then seeds the fields with defaults (Add) or
 * from the stored task (Edit). Calibration points are computed into the grid from the input
 * min/max, the point count and the transfer function, and are recomputed when the count or
 * function changes, except while _initializeFlg is set during setup. On commit, CheckData
 * validates the grid and CommitCalTask writes the control values back into the CalTaskData object.
 * The task is then inserted or updated through CalibrationTaskUIProcess, UpdateTaskDataEvent is
 * raised and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Task.Properties;
using Telveria.FW.WindowsUI.Base;
using System.Threading;
using System.Globalization;
using System.Drawing;

namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// CalTaskData must be assigned before the form is shown, because Load reads it at once.
    /// </summary>
    public class LoopIndicatorsForm : Form
    {
        #region 声明变量
        private ApplicationMode _appMode;
        private CalibrationTaskData _calTaskData;
        /// <summary>
        /// While true, CaculateCalibratePoints returns immediately, so setting the combo index and
        /// point count during SetTaskData does not rebuild the grid halfway through.
        /// </summary>
        private bool _initializeFlg = false;
        /// <summary>
        /// Captured from the thread culture at construction and copied into the task on commit.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;//数值的小数点
        #endregion

        #region 属性
        /// <summary>
        /// Commit changes this same object in place and returns it, so the caller's instance
        /// carries the edited values.
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// 任务修改后的事件(修改、新建、删除)
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// 获取或者设置操作是新建、浏览还是修改
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            // Only Add and Edit are handled by SetTaskData and the commit switch; any other mode
            // leaves the designer defaults, and commit raises the event without saving.
            set { _appMode = value; }
            get { return _appMode; }
        } 
        #endregion

        #region 构造函数
        public LoopIndicatorsForm(ApplicationMode appMode)
        {
            InitializeComponent();
            this.CenterToParent();
            this.AppMode = appMode;
            // The separator comes from the culture current when the form is constructed, not when
            // it is committed.
            NumberFormatInfo numberInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
            this._numberDecimalSeparator = numberInfo.NumberDecimalSeparator;//数值的分隔符
        }
        #endregion

        #region ★★★ 窗体事件 ★★★
        /// <summary>
        /// Order matters: InitialParameters must fill the combo before SetTaskData selects an index
        /// in it.
        /// </summary>
        private void LoopIndicatorsForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                InitialParameters();
                RefreshInstrument(CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Any failure during load leaves commit disabled, so a partly filled form cannot
                // be saved; the finally block still focuses the name box.
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        } 
        #endregion

        #region ★★★ 控制区事件 ★★★
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the name box takes it away from the grid, ending any cell edit
                // in progress so CheckData reads the typed value.
                this.txtName.Focus();
                if (!CheckData()) { return; }
                CalibrationTaskData newCalTaskData = this.CommitCalTask() as CalibrationTaskData;
                bool flag = true;
                CalibrationTaskUIProcess logic = new CalibrationTaskUIProcess();
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // A new task gets its TaskID from GetMaxCalTaskID before it is inserted.
                        newCalTaskData.TaskID = logic.GetMaxCalTaskID();//获取最大任务
                        flag = logic.InsertCalTask(newCalTaskData);//插入任务数据
                        break;
                    case ApplicationMode.Edit:
                        flag = logic.UpdateCalTask(newCalTaskData);//更新任务数据
                        break;
                }
                // The event is raised and the form closed only on success; when flag is false the
                // form stays open with no message from here.
                if (flag)
                {
                    UpdateTaskDataEventArgs arg = new UpdateTaskDataEventArgs();
                    arg.CalTaskData = newCalTaskData as CalibrationTaskData;
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(arg);
                    }
                    this.Close();                    
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, parsing or saving are shown and the form stays open
                // for correction.
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ★★★ 当值发生变化时 ★★★

        /// <summary>
        /// Changing the count rebuilds the whole grid, discarding any point values typed by hand.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// With text selected any key passes, since typing replaces the selection; otherwise, at 12
        /// or more characters, every key except 0x2e and backspace is swallowed.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtName.SelectedText.Length > 0) 
            { 
                return; 
            }
            else if (this.txtName.Text.Length >= 12 && e.KeyChar != 0x2e && e.KeyChar != '\b')
            { 
                e.Handled = true; 
            }
        }

        /// <summary>
        /// Same 12-character limit as the name box.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtOperator.SelectedText.Length > 0) 
            { 
                return; 
            }
            else if (this.txtOperator.Text.Length >= 12 && e.KeyChar != 0x2e && e.KeyChar != '\b')
            { 
                e.Handled = true; 
            }
        }
        /// <summary>
        /// Switching between the functions recomputes all interior points.
        /// </summary>
        private void cboTransferFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            CaculateCalibratePoints();
        }

        #endregion

        #region ★★★ 自定义方法 ★★★
        /// <summary>
        /// 刷新仪器数据---单位、量程、准确度
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // A null instrument leaves the fields untouched.
            if (uutInstrumentdata == null) { return; }
            
            this.txtName.Text = uutInstrumentdata.Identity;
            // The task name is the instrument identity and cannot be edited here.
            this.txtName.ReadOnly = true;
            this.txtTolerance.Text = string.Format("{0}%FS", uutInstrumentdata.ToleranceNativeValue); //准确度指标
            // For example, min "4", max "20" and unit "mA" display as "(4~20)mA".
            this.txtInputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);//制定单位
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void SetTaskData()
        {
            // Set first so that the control assignments below do not trigger a grid rebuild.
            _initializeFlg = true;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", this.GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), this.GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;                    
                    // Defaults for a new task: 25 and 45, the first transfer function and 5
                    // points.
                    numTemperature.Value = 25;
                    numHumidity.Value = 45;
                    if (this.cboTransferFunction.Items.Count > 0) 
                    { 
                        this.cboTransferFunction.SelectedIndex = 0; 
                    }
                    numCalPoints.Value = 5;
                    // The flag is cleared only after the count is set, then one explicit
                    // calculation runs; it is needed because setting 5 when the spinner already
                    // holds 5 fires no ValueChanged.
                    _initializeFlg = false;
                    CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}",this.GetProjectResourcesString("APPLICATION_MODE_EDIT"), this.GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData calTaskData = this.CalTaskData;
                    this.txtOperator.Text = calTaskData.Operator;
                    // Clamped to -10..50, the spinner's range, because NumericUpDown rejects a
                    // Value outside Minimum and Maximum; a stored 60 shows as 50.
                    decimal temperature = (decimal)(calTaskData.TemperatureValue);
                    if (temperature < -10)
                    {
                        temperature = -10;
                    }
                    else if (temperature > 50)
                    {
                        temperature = 50;
                    }
                    numTemperature.Value = temperature;
                    // Clamped to 0..90 although the spinner allows 99, so a stored 95 is shown and
                    // later saved as 90.
                    decimal humidity = (decimal)(calTaskData.Humidity);
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    numHumidity.Value= humidity;
                    // The enum's numeric value is used directly as the combo index, so it must be
                    // 0 or 1 to match the two items.
                    this.cboTransferFunction.SelectedIndex = (int)calTaskData.TransferFun;
                    // Clamped to the spinner's 2..11 range.
                    int calPointsNumber = calTaskData.CalPoints;
                    if (calPointsNumber < 2)
                    {
                        calPointsNumber = 2;
                    }
                    else if (calPointsNumber > 11)
                    {
                        calPointsNumber = 11;
                    }
                    List<double> calPointsList = calTaskData.CalPointsList;
                    // Stored points are reused only when their count equals the clamped count; for
                    // example 12 stored points clamp to 11, the counts differ, and the points are
                    // recomputed from the range.
                    if (calPointsList != null && calPointsNumber == calPointsList.Count)//判断获取的校准点与数据库计算出来的校准点是否一致
                    {
                        if (this.dgvPoints.Rows.Count > 0)
                        {
                            this.dgvPoints.Rows.Clear();
                        }
                        this.dgvPoints.Rows.Add(calPointsNumber);
                        // Set while the flag is still true, so the stored values just loaded are
                        // not overwritten.
                        numCalPoints.Value = calPointsNumber;
                        string unitName = calTaskData.UUTData.InputUnitName;
                        for (int i = 0; i < calPointsNumber; i++)
                        {
                            this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            this.dgvPoints.Rows[i].Cells[1].Value = calPointsList[i];
                            this.dgvPoints.Rows[i].Cells[2].Value = unitName;
                        }
                        _initializeFlg = false;
                    }
                    else
                    {
                        // Cleared before the count is set, so a changed value triggers a rebuild;
                        // the explicit call covers an unchanged value.
                        _initializeFlg = false;
                        numCalPoints.Value = calPointsNumber;
                        CaculateCalibratePoints();
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// 计算信号源仪表标定点,实时更新DataGridView
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Skipped while SetTaskData is still filling the controls.
                if (_initializeFlg) { return; }

                string signalMin = CalTaskData.UUTData.InputMinNativeString; //最小值
                string signalMax = CalTaskData.UUTData.InputMaxNativeString;//最大值
                double inputMin = CommonMethod.ConvertToDoubleFromNativeString(signalMin);
                double inputMax = CommonMethod.ConvertToDoubleFromNativeString(signalMax);
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                int pointCount = (int)numCalPoints.Value;
                // Fewer than two points would leave no room for both endpoints; the grid stays
                // empty.
                if (pointCount < 2) { return; }
                string unitName = CalTaskData.UUTData.InputUnitName;

                // Row 0 holds the input minimum and the last row the maximum, both unrounded; only
                // interior rows are computed.
                this.dgvPoints.Rows.Add(pointCount);
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = inputMin;
                this.dgvPoints.Rows[0].Cells[2].Value = unitName;

                double difference = inputMax - inputMin;
                // Index 0 spaces points evenly: min + diff·i/(n−1). With min 4, max 20 and 5
                // points this gives 8, 12 and 16.
                if (this.cboTransferFunction.SelectedIndex == 0)
                {
                    for (int i = 1; i < (pointCount - 1); i++)
                    {
                        double value = CommonMethod.CaculateRound(inputMin + (difference * i / (pointCount - 1)), 2);
                        this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                        this.dgvPoints.Rows[i].Cells[1].Value = value;
                        this.dgvPoints.Rows[i].Cells[2].Value = unitName;
                    }
                }
                else
                {
                    // The other function spaces them by the square of the step: min +
                    // diff·i²/(n−1)². With the same range this gives 5, 8 and 13, packed toward
                    // the low end.
                    for (int i = 1; i < (pointCount - 1); i++)
                    {
                        // The result goes through CommonMethod.CaculateRound with 2 as its second
                        // argument; difference is a double, so the division is not integer
                        // division.
                        double value = CommonMethod.CaculateRound(inputMin + (difference * i * i / ((pointCount - 1) * (pointCount - 1))), 2);
                        this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                        this.dgvPoints.Rows[i].Cells[1].Value = value;
                        this.dgvPoints.Rows[i].Cells[2].Value = unitName;
                    }
                }
                this.dgvPoints.Rows[pointCount - 1].Cells[0].Value = pointCount;
                this.dgvPoints.Rows[pointCount - 1].Cells[1].Value = inputMax;
                this.dgvPoints.Rows[pointCount - 1].Cells[2].Value = unitName;
            }
            catch (Exception ex)
            {
                // The exception is passed on; callers show its message.
                throw ex;
            }
        }

        /// <summary>
        /// 获取资源文件类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetResourcesMsg(string name)
        {
            // Looks up the name in this project's resources for the current UI culture;
            // ResourceManager returns null for a name it does not hold.
            CultureInfo objCulture = Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(name, objCulture);
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitialParameters()
        {
            if (this.cboTransferFunction.Items.Count > 0)
            {
                this.cboTransferFunction.Items.Clear();
            }
            // The items' order is a contract: index 0 is the linear spacing in
            // CaculateCalibratePoints, and SelectedIndex is cast to and from TransferFunction.
            this.cboTransferFunction.Items.AddRange(new object[] { MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"), MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT") });
        }

        /// <summary>
        /// 检查数据合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Validation runs in three stages, and each later stage runs only if the earlier ones
            // passed.
            bool flag = true;
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                flag = false;
                return flag;
            }
            if (flag)
            {
                // Every point must parse as a float in the current culture; failing rows get error
                // text and red text, and all rows are checked before returning.
                for (int i = 0; i < dgvPoints.Rows.Count; i++)
                {
                    float temp = 0;
                    if (dgvPoints.Rows[i].Cells[1].Value == null || !float.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(), out temp))
                    {
                        dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        flag = false;
                    }
                }
            }

            #region 检查输入的校准点数据是否正确
            // Adjacent pairs are checked: the first value must not be below the minimum, the
            // second not above the maximum, and the pair must strictly increase. The continue
            // statements report at most one problem per pair.
            if (flag)
            {
                string standMin = CalTaskData.UUTData.InputMinNativeString;
                string standMax = CalTaskData.UUTData.InputMaxNativeString;
                double min = CommonMethod.ConvertToDoubleFromNativeString(standMin);
                double max = CommonMethod.ConvertToDoubleFromNativeString(standMax);
                for (int i = 0; i < dgvPoints.Rows.Count - 1; i++)
                {
                    double temp1 = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double temp2 = double.Parse(this.dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                    if (temp1 < min)
                    {
                        this.dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 1));
                        this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        flag = false;
                        continue;
                    }
                    if (temp2 > max)
                    {
                        this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 2));
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        flag = false;
                        continue;
                    }
                    // For example points 4, 8, 8 flag row 3 with the 1-based pair numbers 2 and 3.
                    if (temp1 >= temp2)
                    {
                        this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), (i + 1), (i + 2));
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        flag = false;
                        continue;
                    }
                }
            } 
            #endregion
            return flag;
        }

        /// <summary>
        /// 提交校准任务
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            // The existing CalTaskData object is filled in place and returned, not a copy.
            CalibrationTaskData calTaskData = CalTaskData;
            calTaskData.TaskName = this.txtName.Text;
            // The decimal goes through float before double, so 25.1 is stored as
            // 25.100000381469727.
            calTaskData.TemperatureValue = (double)(float)numTemperature.Value;
            calTaskData.TemperatureUnitTag = this.lblTempUnit.Text;
            calTaskData.Humidity = (double)(float)numHumidity.Value;
            calTaskData.HumidityUnitTag = this.lblHumidityUnit.Text;
            calTaskData.Operator = this.txtOperator.Text;
            calTaskData.TransferFun = (TransferFunction)this.cboTransferFunction.SelectedIndex;           
            calTaskData.CalPoints = (int)numCalPoints.Value;//表格校准点数

            // The list is rebuilt from the grid in row order, taking values the user may have
            // edited since they were computed.
            List<double> calPoints = new List<double>();
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                double temp = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                calPoints.Add(temp);
            }
            calTaskData.CalPointsList = calPoints;
            calTaskData.UpdateDateTime = DateTime.Now;
            // Only a task that is not being edited gets a creation time, so edits keep their
            // original one.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }
            calTaskData.NumberDecimalSeparator = this._numberDecimalSeparator;
            return calTaskData;            
        }

        /// <summary>
        /// 获取当前的资源文件语言
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo objCulture = Thread.CurrentThread.CurrentUICulture;
            string result = Resources.ResourceManager.GetString(resourceName, objCulture);
            return result;
        }

        /// <summary>
        /// 获取当前的资源文件语言
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Same culture lookup as GetProjectResourcesString, then split on splitChar by
            // CommonMethod.ConvertToStringArray.
            CultureInfo objCulture = Thread.CurrentThread.CurrentUICulture;
            string temp = Resources.ResourceManager.GetString(resourceName, objCulture);
            string[] result = CommonMethod.ConvertToStringArray(temp, splitChar);
            return result;
        } 
        #endregion

        #region Windows 窗体设计器生成的代码
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form.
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
        /// Builds the layout: the point count spins over 2..11 starting at 5, temperature over
        /// -10..50 with one decimal place, and humidity over 0..99. The grid forbids the user to
        /// add or delete rows, so only code changes its row count, and only the point column is
        /// editable.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoopIndicatorsForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbtnCommit = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbtnCancel = new ToolStripButton();
            this.dgvPoints = new DataGridView();
            this.colNumber = new DataGridViewTextBoxColumn();
            this.colPoints = new DataGridViewTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.groupBox4 = new GroupBox();
            this.numCalPoints = new NumericUpDown();
            this.txtInputSignal = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblCalPoints = new Label();
            this.label4 = new Label();
            this.txtTolerance = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTolerance = new Label();
            this.label1 = new Label();
            this.cboTransferFunction = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numHumidity = new NumericUpDown();
            this.lblName = new Label();
            this.lblHumidityUnit = new Label();
            this.txtName = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTemperature = new Label();
            this.numTemperature = new NumericUpDown();
            this.txtOperator = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblHumidity = new Label();
            this.lblTempUnit = new Label();
            this.lblOperator = new Label();
            this.groupBox2 = new GroupBox();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.numCalPoints)).BeginInit();
            ((ISupportInitialize)(this.numHumidity)).BeginInit();
            ((ISupportInitialize)(this.numTemperature)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = Color.SteelBlue;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbtnCommit,
            this.toolStripSeparator1,
            this.tsbtnCancel});
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnCommit
            // 
            resources.ApplyResources(this.tsbtnCommit, "tsbtnCommit");
            this.tsbtnCommit.ForeColor = SystemColors.Control;
            this.tsbtnCommit.Image = Resources.SaveRecord;
            this.tsbtnCommit.Name = "tsbtnCommit";
            this.tsbtnCommit.Click += new EventHandler(this.tsbtnCommit_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.ForeColor = SystemColors.Control;
            this.tsbtnCancel.Image = Resources.cancel;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new EventHandler(this.tsbtnCancel_Click);
            // 
            // dgvPoints
            // 
            resources.ApplyResources(this.dgvPoints, "dgvPoints");
            this.dgvPoints.AllowUserToAddRows = false;
            this.dgvPoints.AllowUserToDeleteRows = false;
            this.dgvPoints.AllowUserToResizeColumns = false;
            this.dgvPoints.AllowUserToResizeRows = false;
            this.dgvPoints.BackgroundColor = SystemColors.Control;
            this.dgvPoints.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvPoints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPoints.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoints.Columns.AddRange(new DataGridViewColumn[] {
            this.colNumber,
            this.colPoints,
            this.colUnit});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvPoints.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPoints.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvPoints.Name = "dgvPoints";
            this.dgvPoints.RowHeadersVisible = false;
            this.dgvPoints.RowTemplate.Height = 23;
            this.dgvPoints.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // 
            // colNumber
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(224, 224, 224);
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoints
            // 
            this.colPoints.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colPoints.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colPoints, "colPoints");
            this.colPoints.Name = "colPoints";
            this.colPoints.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnit
            // 
            this.colUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colUnit, "colUnit");
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.numCalPoints);
            this.groupBox4.Controls.Add(this.txtInputSignal);
            this.groupBox4.Controls.Add(this.lblCalPoints);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtTolerance);
            this.groupBox4.Controls.Add(this.lblTolerance);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.cboTransferFunction);
            this.groupBox4.Controls.Add(this.numHumidity);
            this.groupBox4.Controls.Add(this.lblName);
            this.groupBox4.Controls.Add(this.lblHumidityUnit);
            this.groupBox4.Controls.Add(this.txtName);
            this.groupBox4.Controls.Add(this.lblTemperature);
            this.groupBox4.Controls.Add(this.numTemperature);
            this.groupBox4.Controls.Add(this.txtOperator);
            this.groupBox4.Controls.Add(this.lblHumidity);
            this.groupBox4.Controls.Add(this.lblTempUnit);
            this.groupBox4.Controls.Add(this.lblOperator);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numCalPoints
            // 
            resources.ApplyResources(this.numCalPoints, "numCalPoints");
            this.numCalPoints.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.numCalPoints.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCalPoints.Name = "numCalPoints";
            this.numCalPoints.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numCalPoints.ValueChanged += new EventHandler(this.numCalPoints_ValueChanged);
            // 
            // txtInputSignal
            // 
            resources.ApplyResources(this.txtInputSignal, "txtInputSignal");
            this.txtInputSignal.Name = "txtInputSignal";
            this.txtInputSignal.ReadOnly = true;
            this.txtInputSignal.TabStop = false;
            // 
            // lblCalPoints
            // 
            resources.ApplyResources(this.lblCalPoints, "lblCalPoints");
            this.lblCalPoints.Name = "lblCalPoints";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboTransferFunction
            // 
            resources.ApplyResources(this.cboTransferFunction, "cboTransferFunction");
            this.cboTransferFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTransferFunction.FormattingEnabled = true;
            this.cboTransferFunction.Name = "cboTransferFunction";
            this.cboTransferFunction.SelectedIndexChanged += new EventHandler(this.cboTransferFunction_SelectedIndexChanged);
            // 
            // numHumidity
            // 
            resources.ApplyResources(this.numHumidity, "numHumidity");
            this.numHumidity.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numHumidity.Name = "numHumidity";
            this.numHumidity.Value = new decimal(new int[] { 45, 0, 0, 0 });
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblHumidityUnit
            // 
            resources.ApplyResources(this.lblHumidityUnit, "lblHumidityUnit");
            this.lblHumidityUnit.Name = "lblHumidityUnit";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.Name = "lblTemperature";
            // 
            // numTemperature
            // 
            resources.ApplyResources(this.numTemperature, "numTemperature");
            this.numTemperature.DecimalPlaces = 1;
            this.numTemperature.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numTemperature.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numTemperature.Name = "numTemperature";
            this.numTemperature.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // txtOperator
            // 
            resources.ApplyResources(this.txtOperator, "txtOperator");
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.KeyPress += new KeyPressEventHandler(this.txtOperator_KeyPress);
            // 
            // lblHumidity
            // 
            resources.ApplyResources(this.lblHumidity, "lblHumidity");
            this.lblHumidity.Name = "lblHumidity";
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dgvPoints);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // LoopIndicatorsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoopIndicatorsForm";
            this.Load += new EventHandler(this.LoopIndicatorsForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvPoints)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.numCalPoints)).EndInit();
            ((ISupportInitialize)(this.numHumidity)).EndInit();
            ((ISupportInitialize)(this.numTemperature)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnCommit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnCancel;
        /// <summary>
        /// Cells are addressed by position: 0 is the point number, 1 its value and 2 the unit.
        /// </summary>
        private DataGridView dgvPoints;
        private GroupBox groupBox4;
        private Label lblCalPoints;
        private Label lblHumidityUnit;
        private Label lblTempUnit;
        private Label lblOperator;
        private Label lblHumidity;
        private Label lblTemperature;
        private Label lblName;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private NumericUpDown numHumidity;
        private NumericUpDown numTemperature;
        private GroupBox groupBox2;
        /// <summary>
        /// Holds the two transfer functions added by InitialParameters; its SelectedIndex is saved
        /// as the task's TransferFun.
        /// </summary>
        private Telveria.FW.WindowsUI.Common.MyComboBox cboTransferFunction;
        private Label label1;
        /// <summary>
        /// Its ValueChanged handler rebuilds the grid, and its value is saved as the task's
        /// CalPoints.
        /// </summary>
        private NumericUpDown numCalPoints;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtInputSignal;
        private Label label4;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtTolerance;
        private Label lblTolerance;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colPoints;
        private DataGridViewTextBoxColumn colUnit;
        #endregion
    }
}
