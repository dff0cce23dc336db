/*
 * Dialog that creates or edits a calibration task for a dial pressure gauge. It shows the identity
 * and input range of the device under test, collects temperature, humidity, operator, tapping,
 * data format, repeat count and a table of calibration points, and saves them as a task. The
 * caller sets CalTaskData (with UUTData) and AppMode before the form loads. Load fills the combo
 * lists, shows the device, then either seeds defaults and spreads points evenly over the range
 * (Add) or loads the stored task (Edit). _initializeFlg stops the point grid from being rebuilt
 * while code sets fields. Commit validates, copies control values back into CalTaskData, inserts
 * or updates it, raises UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.WindowsUI.Task.Properties;

namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// DialPressureGaugesForm
    /// </summary>
    public class DialPressureGaugesForm : Form
    {
        /// <summary>
        /// 任务数据
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get
            {
                return this._calTaskData;
            }
            set
            {
                this._calTaskData = value;
            }
        }
        /// <summary>
        /// 更新任务数据事件
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;
        /// <summary>
        /// Backing field for CalTaskData. Load refuses to continue when it or its UUTData is null,
        /// and CommitCalTask writes the edited values into this same object and hands it back.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;
        /// <summary>
        /// 应用程序模式
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get
            {
                return this._appMode;
            }
            set
            {
                this._appMode = value;
            }
        }
        /// <summary>
        /// 程序模式
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        /// <summary>
        /// 小数点符号
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// 初始化数据已完成标志
        /// </summary>
        private bool _initializeFlg = false; 

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="appMode">Application Mode</param>
        public DialPressureGaugesForm(ApplicationMode appMode)
        {
            this.InitializeComponent();
            this.CenterToParent();
            // AppMode chooses the Add or Edit path in SetTaskData and in the commit handler; other
            // modes fill no task fields and save nothing.
            this.AppMode = appMode;
            // 获得小数点符号
            NumberFormatInfo numFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
            // Captured once, when the form is built, and copied onto the task in CommitCalTask.
            this._numberDecimalSeparator = numFormat.NumberDecimalSeparator;
        }
        #region Events

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void PressureGaugesForm_Load(object sender, EventArgs e)
        {
            // Order matters: the combo data sources must be bound before SetTaskData selects
            // indexes in them, and the device range must be present before points are calculated
            // from it.
            try
            {
                // 检查初始数据是否为空
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    // Missing task or device data is reported through the catch below, which also
                    // disables commit so nothing half-initialised can be saved.
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                // 初始化列表选项
                this.InitialParameters();
                // 刷新设备信息
                this.RefreshInstrument(this.CalTaskData.UUTData);
                // 设置任务信息
                this.SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message,
                    MessageManager.GetMessage("MESSAGE_E_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                // Commit stays disabled for the life of this dialog after a load failure; Cancel
                // remains available.
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                // 默认光标设置到主管名称
                this.txtName.SelectAll();
                // Runs after success or failure, so the name box always gets focus with its text
                // selected.
                this.txtName.Focus();
            }
        }
        /// <summary>
        /// 提交，工具条按钮
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // 检查输入信息
                this.txtName.Focus();
                // Focus is moved out of the grid before its cells are read. CheckData shows its
                // own messages, so a false result just leaves the dialog open for correction.
                if (!this.CheckData())
                {
                    return;
                }
                // CommitCalTask fills the existing CalTaskData object, so the event below carries
                // that same object.
                CalibrationTaskData prjInfo = this.CommitCalTask();

                bool returnVal = true;
                CalibrationTaskUIProcess prjUIProcess = new CalibrationTaskUIProcess();
                // 添加新界面
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // In Add mode the new ID comes from GetMaxCalTaskID before the insert.
                        prjInfo.TaskID = prjUIProcess.GetMaxCalTaskID();
                        returnVal = prjUIProcess.InsertCalTask(prjInfo);

                        break;
                    case ApplicationMode.Edit:
                        returnVal = prjUIProcess.UpdateCalTask(prjInfo);

                        break;
                }
                // returnVal starts true, so in a mode other than Add or Edit the event is raised
                // and the form closes with no database call. A false result from insert or update
                // leaves the dialog open with no message.
                if (returnVal)
                {
                    UpdateTaskDataEventArgs udea = new UpdateTaskDataEventArgs();
                    udea.CalTaskData = prjInfo;
                    // Subscribers are optional; without any the form still closes.
                    if (this.UpdateTaskDataEvent != null)
                    {
                        this.UpdateTaskDataEvent(udea);
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, parsing or the database are shown as an info box and
                // the dialog stays open.
                MessageBox.Show(
                   ex.Message,
                   GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk,
                   MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 当查看点数改变的时候自动计算所有验证点的值
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Regenerates the grid for the new count; while _initializeFlg is set it returns
                // at once, so programmatic changes to numCalPoints keep the rows already loaded.
                this.CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                   ex.Message,
                   GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk,
                   MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 名称输入框键盘输入事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 如果选中文本存在，则返回
            if (0 < this.txtName.SelectedText.Length)
            {
                // With text selected, a keystroke replaces the selection, so the length limit
                // below is not applied.
                return;
            }
            // Once the text holds 12 or more characters, only '.' and character code 8 (backspace)
            // get through; any other key press is marked handled and dropped. Example: 12
            // characters typed, pressing 'A' adds nothing.
            if (this.txtName.Text.Length >= 12)
            {
                // 如果字符超过12个，且不为 Delete or BackSpace 时，则不让输入
                if ((int)'.' != e.KeyChar && 8 != (int)e.KeyChar)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 操作员输入框键盘输入事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 如果选中文本存在，则返回
            if (0 < this.txtOperator.SelectedText.Length)
            {
                // Same rule as the name box: typing over a selection is always allowed.
                return;
            }
            // Same 12-character limit as the name box, with '.' and code 8 still accepted.
            if (this.txtOperator.Text.Length >= 12)
            {
                // 如果字符超过12个，且不为 Delete or BackSpace 时，则不让输入
                if ((int)'.' != e.KeyChar && 8 != (int)e.KeyChar)
                {
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// 刷新设备信息
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // A null device leaves the name and range boxes as they are.
            if (uutInstrumentdata == null)
            {
                return;
            }
            // 设备识别信息
            this.txtName.Text = uutInstrumentdata.Identity;
            // The name is taken from the device identity and locked, so CheckData's empty-name
            // check only fails when that identity is empty.
            this.txtName.ReadOnly = true;
            // 量程
            this.txtPressureRange.Text = string.Format("({0}~{1}){2}", 
                uutInstrumentdata.InputMinNativeString,
                uutInstrumentdata.InputMaxNativeString,
                uutInstrumentdata.InputUnitName);
        }

        /// <summary>
        /// 设置任务数据
        /// </summary>
        private void SetTaskData()
        {
            // Set first so the combo and numeric changes below cannot trigger a grid rebuild.
            _initializeFlg = true;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}",
                        GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                        GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;
                    this.numRepeats.Value = 1;
                    // numCalPoints starts at 5 from the designer, so this assignment may raise no
                    // ValueChanged; hence the flag is cleared and the points are calculated
                    // explicitly below.
                    this.numCalPoints.Value = 5;
                    if (this.cboTapping.Items.Count > 0)
                    {
                        this.cboTapping.SelectedIndex = 0;
                    }
                    if (this.cboFormat.Items.Count > 0)
                    {
                        this.cboFormat.SelectedIndex = 0;
                    }
                    // Cleared before the explicit call, which would otherwise return immediately.
                    _initializeFlg = false;
                    this.CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    // RefreshTaskInfo manages _initializeFlg itself and leaves it false.
                    this.RefreshTaskInfo(this.CalTaskData);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 计算验证点
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Returns without touching the grid, leaving whatever rows are there.
                if (this._initializeFlg)
                {
                    return;
                }
                string minValStr = this.CalTaskData.UUTData.InputMinNativeString;
                string maxValStr = this.CalTaskData.UUTData.InputMaxNativeString;
                // Range ends come from the device's native strings, not from the grid, so every
                // call respreads over the full range and discards any hand-edited values.
                double minVal = CommonMethod.ConvertToDoubleFromNativeString(minValStr);
                double maxVal = CommonMethod.ConvertToDoubleFromNativeString(maxValStr);

                string unitString = this.CalTaskData.UUTData.InputUnitName;
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                int calPoints = (int)this.numCalPoints.Value;
                // numCalPoints has a minimum of 2, so this guard only matters if the value is
                // somehow below it; the grid is left empty then.
                if (calPoints < 2)
                {
                    return;
                }
                // 给项目集合列表添加内容
                this.dgvPoints.Rows.Add(calPoints);

                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = minVal;
                this.dgvPoints.Rows[0].Cells[2].Value = unitString;

                double totalCalPoints = maxVal - minVal;
                // Example: range 0 to 10 with 5 points gives interval 10 / 4 = 2.5 and rows 0,
                // 2.5, 5, 7.5, 10. The division is safe because calPoints is at least 2 here.
                double interval = totalCalPoints / (calPoints - 1);
                for (int i = 1; i < (calPoints - 1); i++)
                {
                    // Interior values go through CommonMethod.CaculateRound with 2 as its second
                    // argument; the end rows keep minVal and maxVal as converted.
                    double newVal = CommonMethod.CaculateRound(minVal + interval * i, 2);
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = newVal;
                    this.dgvPoints.Rows[i].Cells[2].Value = unitString;
                }

                // With exactly 2 points the loop above runs zero times and only the min and max
                // rows are filled.
                this.dgvPoints.Rows[calPoints - 1].Cells[0].Value = calPoints;
                this.dgvPoints.Rows[calPoints - 1].Cells[1].Value = maxVal;
                this.dgvPoints.Rows[calPoints - 1].Cells[2].Value = unitString;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得获得特定语言的字符串
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>返回对应的资源</returns>
        private string GetResourcesMsg(string name)
        {
            // Looks up the named string in this project's resource file for the current UI
            // culture; same lookup as GetProjectResourcesString.
            CultureInfo thread = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, thread);
        }

        /// <summary>
        /// 刷新任务信息
        /// </summary>
        /// <param name="taskInfo">任务信息</param>
        private void RefreshTaskInfo(CalibrationTaskData taskInfo)
        {
            // Held true while the stored values are pushed into the controls, so no change event
            // respreads the points.
            _initializeFlg = true;
            // 编辑新界面
            this.Text = string.Format("{0} {1}",
                 GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                 GetProjectResourcesString("CAPTION_TASK"));
            this.txtOperator.Text = taskInfo.Operator;
            // 温度值要在限定范围内不能溢出
            decimal tempValue = (decimal)taskInfo.TemperatureValue;
            // Clamped to -10..50, the range numTemperature accepts, because setting Value outside
            // Minimum..Maximum throws.
            if (tempValue < -10)
            {
                tempValue = -10;
            }
            else if (tempValue > 50)
            {
                tempValue = 50;
            }
            this.numTemperature.Value = tempValue;

            // 湿度值要在限定范围内不能溢出
            decimal humValue = (decimal)taskInfo.Humidity;
            // Clamped to 0..90, inside numHumidity's 0..99 range. Example: a stored 95 is shown as
            // 90.
            if (humValue < 0)
            {
                humValue = 0;
            }
            else if (humValue > 90)
            {
                humValue = 90;
            }
            this.numHumidity.Value = humValue;

            // 次数要在限定范围内不能溢出
            decimal repTimeValue = (decimal)taskInfo.Repeats;
            // Clamped to numRepeats' own limits, 1 to 3 as set in the designer.
            if (repTimeValue < this.numRepeats.Minimum)
            {
                repTimeValue = (int)this.numRepeats.Minimum;
            }
            else if (repTimeValue > this.numRepeats.Maximum)
            {
                repTimeValue = (int)this.numRepeats.Maximum;
            }
            this.numRepeats.Value = repTimeValue;

            // 敲击
            int tappedVal = (int)taskInfo.Tapped;
            // The stored enum value is used directly as a list index; out-of-range values leave no
            // item selected and set the text instead.
            if (tappedVal > -1
                && tappedVal < this.cboTapping.Items.Count)
            {
                this.cboTapping.SelectedIndex = tappedVal;
            }
            else
            {
                this.cboTapping.Text = MessageManager.GetMessage("APPLICATION_TEXT_NONE");
            }

            // 提交格式
            int dataFormat = (int)taskInfo.DataFormat;
            if (dataFormat > -1
                && dataFormat < this.cboFormat.Items.Count)
            {
                this.cboFormat.SelectedIndex = dataFormat;
            }
            else
            {
                this.cboFormat.Text = MessageManager.GetMessage("APPLICATION_TEXT_NONE");
            }

            // 验证点数
            int calPointCount = taskInfo.CalPoints;
            // Clamped to numCalPoints' limits, 2 to 17.
            if (calPointCount < this.numCalPoints.Minimum)
            {
                calPointCount = (int)this.numCalPoints.Minimum;
            }
            else if (calPointCount > this.numCalPoints.Maximum)
            {
                calPointCount = (int)this.numCalPoints.Maximum;
            }
            List<double> calPointList = taskInfo.CalPointsList;
            // Stored points are reused only when their count equals the clamped count. Example: 20
            // stored points clamp to 17 and no longer match, so the else branch spreads 17 new
            // points.
            if (calPointList != null
                && (calPointCount == calPointList.Count))
            {
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                this.dgvPoints.Rows.Add(calPointCount);
                // Set again right before changing numCalPoints so the ValueChanged it raises does
                // not overwrite the rows added just above.
                this._initializeFlg = true;
                this.numCalPoints.Value = calPointCount;
                string unitString = taskInfo.UUTData.InputUnitName;
                for (int i = 0; i < calPointCount; i++)
                {
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = calPointList[i];
                    this.dgvPoints.Rows[i].Cells[2].Value = unitString;
                }
                // Cleared so later user changes to the count regenerate the grid.
                this._initializeFlg = false;
            }
            else
            {
                // Cleared first so that the points are respread evenly over the range, whether or
                // not setting numCalPoints raises ValueChanged.
                this._initializeFlg = false;
                this.numCalPoints.Value = calPointCount;
                this.CaculateCalibratePoints();
            }
        }
        /// <summary>
        /// 初始化一些参数
        /// </summary>
        private void InitialParameters()
        {
            if (this.cboFormat.Items.Count > 0)
            {
                // Existing items are cleared before a data source is bound, so repeated loads do
                // not mix manual items with bound ones.
                this.cboFormat.Items.Clear();
            }
            this.cboFormat.DataSource = Constant.CONST_811_DATA_FORMAT;
            if (this.cboTapping.Items.Count > 0)
            {
                this.cboTapping.Items.Clear();
            }
            // SetTaskData and RefreshTaskInfo select by index into these lists, and CommitCalTask
            // casts the chosen index back to Tapping and DataFormatEnum, so list order must match
            // enum order.
            this.cboTapping.DataSource = Constant.CONST_811_TAPPING;
        }
        /// <summary>
        /// 检查数据合法性
        /// </summary>
        private bool CheckData()
        {
            // Name check first, then every grid value parsed, then range and order checks only
            // when all values parsed.
            bool returnVal = true;
            // 名称不能为空
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(
                    GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                returnVal = false;
                return returnVal;
            }
            // 检查列表数值类型合法性
            for (int row = 0; row < this.dgvPoints.Rows.Count; row++)
            {
                float value = 0;
                // Parsing uses float.TryParse with the current culture; a null cell or unparsable
                // text gets an error marker and red text.
                if ((this.dgvPoints.Rows[row].Cells[1].Value == null)
                    || (!float.TryParse(this.dgvPoints.Rows[row].Cells[1].Value.ToString(), out value)))
                {
                    // 编辑输入不合法,则先设置背景颜色并提示出错
                    this.dgvPoints.Rows[row].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[row].DefaultCellStyle.ForeColor = Color.Red;
                    returnVal = false;
                }
            }
            if (returnVal)
            {
                // 检查量程范围
                string minValStr = this.CalTaskData.UUTData.InputMinNativeString;
                string maxValStr = this.CalTaskData.UUTData.InputMaxNativeString;
                double minVal = CommonMethod.ConvertToDoubleFromNativeString(minValStr);
                double maxVal = CommonMethod.ConvertToDoubleFromNativeString(maxValStr);

                // Walks adjacent pairs, rows 0..n-2 against the next row. For each pair only the
                // first matching rule is flagged: left value below minimum, right value above
                // maximum, or values not strictly rising.
                for (int row = 0; row < this.dgvPoints.Rows.Count - 1; row++)
                {
                    double valA = double.Parse(this.dgvPoints.Rows[row].Cells[1].Value.ToString());
                    double valB = double.Parse(this.dgvPoints.Rows[row + 1].Cells[1].Value.ToString());
                    // Example, range 0 to 10 with values 0, 5, 4, 10: pair (5, 4) fails the last
                    // rule and row 3 gets the A-greater-than-B text with row numbers 2 and 3.
                    if (valA < minVal)
                    {
                        this.dgvPoints.Rows[row].Cells[1].ErrorText = string.Format(
                            MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), row + 1);
                        this.dgvPoints.Rows[row].DefaultCellStyle.ForeColor = Color.Red;
                        returnVal = false;
                    }
                    else if (valB > maxVal)
                    {
                        this.dgvPoints.Rows[row + 1].Cells[1].ErrorText = string.Format(
                            MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), row + 2);
                        this.dgvPoints.Rows[row + 1].DefaultCellStyle.ForeColor = Color.Red;
                        returnVal = false;
                    }
                    else if (valA >= valB)
                    {
                        this.dgvPoints.Rows[row + 1].Cells[1].ErrorText = string.Format(
                            MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), row + 1, row + 2);
                        this.dgvPoints.Rows[row + 1].DefaultCellStyle.ForeColor = Color.Red;
                        returnVal = false;
                    }
                }
            }
            return returnVal;
        }
        /// <summary>
        /// 计算封装任务
        /// </summary>
        private CalibrationTaskData CommitCalTask()
        {
            // Takes the same object the caller supplied; nothing is copied, so the caller's
            // instance is changed even if the save later fails.
            CalibrationTaskData taskInfo = this.CalTaskData;
            // 任务名称
            taskInfo.TaskName = this.txtName.Text;
            // 温度
            taskInfo.TemperatureValue = (double)(float)this.numTemperature.Value;
            taskInfo.TemperatureUnitTag = this.lblTempUnit.Text;
            // 湿度
            taskInfo.Humidity = (double)(float)this.numHumidity.Value;
            taskInfo.HumidityUnitTag = this.lblHumidityUnit.Text;
            // 操作员
            taskInfo.Operator = this.txtOperator.Text;
            // 敲击
            taskInfo.Tapped = (Tapping)this.cboTapping.SelectedIndex;
            // 数据格式
            taskInfo.DataFormat = (DataFormatEnum)this.cboFormat.SelectedIndex;
            // 校准次数
            taskInfo.Repeats = (int)this.numRepeats.Value;
            // 总点数
            taskInfo.CalPoints = (int)this.numCalPoints.Value;

            // Rows are read in grid order; CheckData has already ensured they parse and rise, and
            // the list length matches CalPoints because the grid has one row per point.
            List<double> lstCalPoint = new List<double>();
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                double val = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                lstCalPoint.Add(val);
            }
            taskInfo.CalPointsList = lstCalPoint;
            // 更新
            taskInfo.UpdateDateTime = DateTime.Now;
            // Create time is set only outside Edit, so an edited task keeps its original creation
            // time while its update time moves.
            if (this.AppMode != ApplicationMode.Edit)
            {
                taskInfo.CreateDateTime = taskInfo.UpdateDateTime;
            }
            // Stored with the task alongside the values written above.
            taskInfo.NumberDecimalSeparator = this._numberDecimalSeparator;
            return taskInfo;
        }

        /// <summary>
        /// 获取当前语言资源
        /// </summary>
        /// <param name="resourceName">资源名字</param>
        /// <returns>返回当前语言环境下对应的值</returns>
        private string GetProjectResourcesString(string resourceName)
        {
            //获得CurrentUICulture对象
            CultureInfo thread = System.Threading.Thread.CurrentThread.CurrentUICulture;
            //获取所在的资源文件中，当前语言环境下的对应值
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, thread);
        }
        /// <summary> 
        /// 获取当前语言资源的数组
        /// </summary>
        /// <param name="resourceName">资源名字</param>
        /// <param name="splitChar">分隔符</param>
        /// <returns>返回当前语言环境下对应的值</returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            //获得CurrentUICulture对象
            CultureInfo thread = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // Fetches one resource string for the current UI culture and splits it on splitChar
            // through CommonMethod.ConvertToStringArray.
            string resouceString = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, thread);
            //获取所在的资源文件中，当前语言环境下的对应值
            return CommonMethod.ConvertToStringArray(resouceString, splitChar);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Component container released in Dispose; null unless the designer adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        /// <summary>
        /// Three columns: read-only point number, editable point value (column 1, the one parsed
        /// and saved), and read-only unit. Users cannot add or delete rows; the row count follows
        /// numCalPoints.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPoints;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblCalPoints;
        private System.Windows.Forms.Label lblHumidityUnit;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblName;
        private MyTextBox txtOperator;
        private MyTextBox txtName;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numRepeats;
        private System.Windows.Forms.Label lblRepeats;
        private MyComboBox cboTapping;
        private System.Windows.Forms.Label lblTapping;
        private MyComboBox cboFormat;
        private System.Windows.Forms.Label lblFormat;
        /// <summary>
        /// Accepts 2 to 17 points; its ValueChanged handler rebuilds the point grid unless
        /// _initializeFlg is set.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCalPoints;
        private MyTextBox txtPressureRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, then lets the
            // base form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialPressureGaugesForm));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle numberCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle pointsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle unitCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.dgvPoints = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblCalPoints = new System.Windows.Forms.Label();
            this.numCalPoints = new System.Windows.Forms.NumericUpDown();
            this.numRepeats = new System.Windows.Forms.NumericUpDown();
            this.txtPressureRange = new MyTextBox();
            this.cboFormat = new MyComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboTapping = new MyComboBox();
            this.lblTapping = new System.Windows.Forms.Label();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.txtName = new MyTextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.lblRepeats = new System.Windows.Forms.Label();
            this.txtOperator = new MyTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).BeginInit();
            this.groupBox2.SuspendLayout();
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
            this.tsbtnCommit.Image = Telveria.FW.WindowsUI.Task.Properties.Resources.SaveRecord;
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
            this.tsbtnCancel.Image = Telveria.FW.WindowsUI.Task.Properties.Resources.cancel;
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
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoints.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colPoints,
            this.colUnit});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoints.DefaultCellStyle = defaultCellStyle;
            this.dgvPoints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPoints.Name = "dgvPoints";
            this.dgvPoints.RowHeadersVisible = false;
            this.dgvPoints.RowTemplate.Height = 23;
            this.dgvPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // colNumber
            // 
            numberCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            numberCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colNumber.DefaultCellStyle = numberCellStyle;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoints
            // 
            this.colPoints.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            pointsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPoints.DefaultCellStyle = pointsCellStyle;
            resources.ApplyResources(this.colPoints, "colPoints");
            this.colPoints.Name = "colPoints";
            this.colPoints.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnit
            // 
            this.colUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            unitCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            unitCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colUnit.DefaultCellStyle = unitCellStyle;
            resources.ApplyResources(this.colUnit, "colUnit");
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.lblCalPoints);
            this.groupBox4.Controls.Add(this.numCalPoints);
            this.groupBox4.Controls.Add(this.numRepeats);
            this.groupBox4.Controls.Add(this.txtPressureRange);
            this.groupBox4.Controls.Add(this.cboFormat);
            this.groupBox4.Controls.Add(this.lblFormat);
            this.groupBox4.Controls.Add(this.cboTapping);
            this.groupBox4.Controls.Add(this.lblTapping);
            this.groupBox4.Controls.Add(this.numHumidity);
            this.groupBox4.Controls.Add(this.lblName);
            this.groupBox4.Controls.Add(this.lblHumidityUnit);
            this.groupBox4.Controls.Add(this.txtName);
            this.groupBox4.Controls.Add(this.lblTemperature);
            this.groupBox4.Controls.Add(this.numTemperature);
            this.groupBox4.Controls.Add(this.lblRepeats);
            this.groupBox4.Controls.Add(this.txtOperator);
            this.groupBox4.Controls.Add(this.lblHumidity);
            this.groupBox4.Controls.Add(this.lblTempUnit);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.lblOperator);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblCalPoints
            // 
            resources.ApplyResources(this.lblCalPoints, "lblCalPoints");
            this.lblCalPoints.Name = "lblCalPoints";
            // 
            // numCalPoints
            // 
            resources.ApplyResources(this.numCalPoints, "numCalPoints");
            this.numCalPoints.Maximum = new decimal(new int[] { 17, 0, 0, 0 });
            this.numCalPoints.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCalPoints.Name = "numCalPoints";
            this.numCalPoints.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numCalPoints.ValueChanged += new System.EventHandler(this.numCalPoints_ValueChanged);
            // 
            // numRepeats
            // 
            resources.ApplyResources(this.numRepeats, "numRepeats");
            this.numRepeats.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numRepeats.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRepeats.Name = "numRepeats";
            this.numRepeats.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtPressureRange
            // 
            resources.ApplyResources(this.txtPressureRange, "txtPressureRange");
            this.txtPressureRange.Name = "txtPressureRange";
            this.txtPressureRange.ReadOnly = true;
            this.txtPressureRange.TabStop = false;
            // 
            // cboFormat
            // 
            resources.ApplyResources(this.cboFormat, "cboFormat");
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Name = "cboFormat";
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // cboTapping
            // 
            resources.ApplyResources(this.cboTapping, "cboTapping");
            this.cboTapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTapping.FormattingEnabled = true;
            this.cboTapping.Name = "cboTapping";
            // 
            // lblTapping
            // 
            resources.ApplyResources(this.lblTapping, "lblTapping");
            this.lblTapping.Name = "lblTapping";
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
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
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
            // lblRepeats
            // 
            resources.ApplyResources(this.lblRepeats, "lblRepeats");
            this.lblRepeats.Name = "lblRepeats";
            // 
            // txtOperator
            // 
            resources.ApplyResources(this.txtOperator, "txtOperator");
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOperator_KeyPress);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // DialPressureGaugesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DialPressureGaugesForm";
            this.Load += new System.EventHandler(this.PressureGaugesForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
