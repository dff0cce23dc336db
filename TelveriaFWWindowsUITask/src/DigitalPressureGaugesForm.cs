/*
 * A dialog for creating or editing a calibration task for a digital pressure gauge. On load it
 * needs CalTaskData with UUTData; it shows the instrument's identity and range, then either fills
 * defaults (Add) or loads the stored task (Edit). The point grid holds evenly spaced points
 * between the instrument's minimum and maximum, rebuilt whenever the point count changes, except
 * while _initializeFlg is set during the form's own filling of controls. On commit, CheckData
 * validates the grid and CommitCalTask writes the controls back into the same CalTaskData object.
 * CalibrationTaskUIProcess then inserts or updates it, UpdateTaskDataEvent is raised and the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// 数显压力表编辑窗口
    /// </summary>
    public class DigitalPressureGaugesForm : Form
    {
        #region 属性

        /// <summary>
        /// The task being shown. The caller must set it before Load, and CommitCalTask changes and
        /// returns this same instance rather than building a new one.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// 更新校准任务的事件
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// Picks the Add or Edit branch in SetTaskData, tsbtnCommit_Click and CommitCalTask; any
        /// other value falls through both switch statements.
        /// </summary>
        private ApplicationMode _appMode = default(ApplicationMode);
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(ApplicationMode))]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// Read from the thread's current culture in the constructor and copied onto the task in
        /// CommitCalTask.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;
        /// <summary>
        /// While true, CaculateCalibratePoints returns at once, so the ValueChanged events raised
        /// by code that sets numCalPoints do not rebuild or overwrite the grid.
        /// </summary>
        private bool _initializeFlg;
        #endregion

        #region 构造函数

        public DigitalPressureGaugesForm(ApplicationMode appMode)
        {
            InitializeComponent();
            this.CenterToParent();
            this.AppMode = appMode;
            // The culture is read once here, so the separator saved with the task is the one in
            // effect when the form was constructed.
            NumberFormatInfo currentNumberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = currentNumberFormatInfo.NumberDecimalSeparator;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void PressureGaugesForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.lblNote.Text = MessageManager.GetMessage("MESSAGE_I_NOTE_CYCLE");
                // Checked before anything reads UUTData; the exception goes to the catch below,
                // which reports it and disables commit.
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();
                RefreshInstrument(this.CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
 MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // After a failed load only Cancel can close the form usefully; the finally block
                // still runs and focuses txtName.
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {

            try
            {
                // Moving focus off the grid ends any cell edit in progress, so CheckData and
                // CommitCalTask read the value just typed.
                this.txtName.Focus();
                if (!CheckData())
                {
                    return;
                }

                //获取校准任务实体
                CalibrationTaskData calTask = CommitCalTask();

                bool result = true;

                // 更新UI的校准任务
                CalibrationTaskUIProcess calibrationTaskUIProcess = new CalibrationTaskUIProcess();
                // Add takes a new TaskID from GetMaxCalTaskID before inserting, while Edit keeps
                // the existing ID; any other mode leaves result true, so the event fires and the
                // form closes without a save call.
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        calTask.TaskID = calibrationTaskUIProcess.GetMaxCalTaskID();
                        result = calibrationTaskUIProcess.InsertCalTask(calTask);
                        break;
                    case ApplicationMode.Edit:
                        result = calibrationTaskUIProcess.UpdateCalTask(calTask);
                        break;
                }
                // When the insert or update returns false, the form stays open and no message is
                // shown.
                if (result)
                {
                    UpdateTaskDataEventArgs args = new UpdateTaskDataEventArgs();
                    args.CalTaskData = calTask;
                    if (UpdateTaskDataEvent != null)
                    {
                        // Subscribers get the same object held in CalTaskData, already overwritten
                        // by CommitCalTask.
                        UpdateTaskDataEvent(args);
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Covers exceptions from CommitCalTask and from the insert or update; the form
                // stays open, but CalTaskData may already hold the new values.
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the whole grid from the new count, so any point values typed by hand
                // are replaced.
                this.CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Selected text is left to the TextBox, because the keystroke replaces the selection.
        /// Otherwise, from 12 characters on, only '.' and Backspace get through; for example, 'a'
        /// typed into a 12-character name is suppressed.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 如果TextBox有文本被选中，那么直接返回，由winform自己去处理输入文本的逻辑
            if (this.txtName.SelectedText.Length > 0)
            {
                return;
            }
            // 一共12个文本输入区域，如果输入的文本超过12个，那么不再处理用户键入的字符
            else if (this.txtName.Text.Length >= 12 &&
                      e.KeyChar != '.' &&
                     e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same length rule as txtName_KeyPress, applied to the operator box.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 如果TextBox有文本被选中，那么直接返回，由winform自己去处理输入文本的逻辑
            if (this.txtOperator.SelectedText.Length > 0)
            {
                return;
            }
            // 一共12个文本输入区域，如果输入的文本超过12个，那么不再处理用户键入的字符
            else if (this.txtOperator.Text.Length >= 12 &&
                      e.KeyChar != '.' &&
                     e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 更新当前仪表信息
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }

            this.txtName.Text = uutInstrumentdata.Identity;
            // The task name is fixed to the instrument's Identity and cannot be edited here.
            this.txtName.ReadOnly = true;
            // For example, a minimum string "0", a maximum "10" and the unit "MPa" display as
            // "(0~10)MPa".
            this.txtPressureRange.Text = string.Format("({0}~{1}){2}",
                uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 设置校准任务数据
        /// </summary>
        private void SetTaskData()
        {
            // Set so that the defaults assigned below cannot trigger a rebuild; in Edit mode,
            // RefreshTaskInfo sets and clears the flag itself.
            _initializeFlg = true;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                       GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;
                    // Any ValueChanged raised here is ignored because the flag is still true.
                    this.numCalPoints.Value = 5;
                    this.numRepeats.Value = 1;
                    // Cleared before the single explicit call, so the grid is built once with the
                    // default five points.
                    _initializeFlg = false;
                    CaculateCalibratePoints();
                    break;

                case ApplicationMode.Edit:
                    RefreshTaskInfo(this.CalTaskData);
                    break;
            }
        }

        /// <summary>
        /// 计算校准点
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Returns without touching the grid while the form is filling its own controls.
                if (this._initializeFlg)
                {
                    return;
                }
                string inputMin = this.CalTaskData.UUTData.InputMinNativeString;
                string inputMax = this.CalTaskData.UUTData.InputMaxNativeString;

                // The range comes from the instrument's native strings and not from the grid, so
                // edited points never move the end points.
                double doubleInputMin = CommonMethod.ConvertToDoubleFromNativeString(inputMin);
                double doubleInputMax = CommonMethod.ConvertToDoubleFromNativeString(inputMax);
                string inputUnit = this.CalTaskData.UUTData.InputUnitName;

                // Clearing first means the grid always ends with exactly calPointCount rows, or
                // none at all when the count is below 2.
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }

                int calPointCount = (int)this.numCalPoints.Value;
                // Guards the division by (calPointCount - 1) and the last-row index; numCalPoints
                // has a minimum of 2, so this matters only if that bound changes.
                if (calPointCount < 2)
                {
                    return;
                }

                // Adds calPointCount empty rows, which the code below fills by index.
                this.dgvPoints.Rows.Add(calPointCount);
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = doubleInputMin;
                this.dgvPoints.Rows[0].Cells[2].Value = inputUnit;
                double inputRange = (doubleInputMax - doubleInputMin);
                // For a range of 0 to 10 with 5 points, the offset is 10 / 4 = 2.5, so the rows
                // are 0, 2.5, 5, 7.5 and 10.
                double calOffset = inputRange / (calPointCount - 1);

                // Covers only the interior rows 1 to count-2, which are rounded to two decimals;
                // the first and last rows take the exact min and max. With 2 points the loop does
                // not run.
                for (int index = 1; index < calPointCount - 1; index++)
                {
                    double calPoint = CommonMethod.CaculateRound(doubleInputMin + calOffset * index, 2);
                    this.dgvPoints.Rows[index].Cells[0].Value = index + 1;
                    this.dgvPoints.Rows[index].Cells[1].Value = calPoint;
                    this.dgvPoints.Rows[index].Cells[2].Value = inputUnit;
                }

                this.dgvPoints.Rows[calPointCount - 1].Cells[0].Value = calPointCount;
                this.dgvPoints.Rows[calPointCount - 1].Cells[1].Value = doubleInputMax;
                this.dgvPoints.Rows[calPointCount - 1].Cells[2].Value = inputUnit;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string GetResourcesMsg(string name)
        {
            // Looks up a string in the project resources for the current UI culture, the same
            // lookup as GetProjectResourcesString.
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, Thread.CurrentThread.CurrentUICulture);
        }


        /// <summary>
        /// 刷新校准任务信息
        /// </summary>
        /// <param name="taskInfo"></param>
        private void RefreshTaskInfo(CalibrationTaskData taskInfo)
        {
            // Set because the values below are assigned by code and must not trigger a rebuild of
            // the grid.
            _initializeFlg = true;
            this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                   GetProjectResourcesString("CAPTION_TASK"));
            this.txtOperator.Text = taskInfo.Operator;

            // Clamped to -10..50 before assignment, because NumericUpDown.Value throws when given
            // a value outside its Minimum..Maximum.
            decimal tempSource = Convert.ToDecimal(taskInfo.TemperatureValue);

            if (tempSource < (decimal)-10)
            {
                tempSource = -10;
            }
            else if (tempSource > (decimal)50)
            {
                tempSource = 50;
            }

            this.numTemperature.Value = tempSource;

            // Clamped to 0..90, which is narrower than numHumidity's maximum of 99; a stored 95 is
            // shown as 90.
            decimal humidity = Convert.ToDecimal(taskInfo.Humidity);
            if (humidity < 0)
            {
                humidity = 0;
            }
            else if (humidity > 90)
            {
                humidity = 90;
            }

            this.numHumidity.Value = humidity;

            // Clamped against the control's own bounds, which are 1 to 3 in the designer.
            decimal repeats = Convert.ToDecimal(taskInfo.Repeats);
            if (repeats < (decimal)this.numRepeats.Minimum)
            {
                repeats = (int)this.numRepeats.Minimum;
            }
            else if (repeats > (decimal)this.numRepeats.Maximum)
            {
                repeats = (int)this.numRepeats.Maximum;
            }
            this.numRepeats.Value = repeats;

            // 提取出校准点个数
            int calcPoints = taskInfo.CalPoints;

            // Clamped to numCalPoints' bounds of 2 to 17; the clamped count is then compared with
            // the length of the stored list.
            if ((decimal)calcPoints < this.numCalPoints.Minimum)
            {
                calcPoints = (int)this.numCalPoints.Minimum;
            }
            else if ((decimal)calcPoints > this.numCalPoints.Maximum)
            {
                calcPoints = (int)this.numCalPoints.Maximum;
            }
            // 取出校准点
            List<double> calcPointList = taskInfo.CalPointsList;
            // 校准点不为空且个数一致
            if (calcPointList != null && calcPoints == calcPointList.Count)
            {
                // The stored points are shown as they were saved and are not respaced, as long as
                // the list length matches the count.
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }

                int rowCount = calcPoints;
                this.dgvPoints.Rows.Add(rowCount);

                // 初始化标志位手动跳到true的状态
                this._initializeFlg = true;
                // The ValueChanged raised here is ignored because the flag was set just above, so
                // the rows being filled are not replaced.
                this.numCalPoints.Value = rowCount;
                // 获取单位
                string unit = taskInfo.UUTData.InputUnitName;
                for (int index = 0; index < rowCount; index++)
                {
                    this.dgvPoints.Rows[index].Cells[0].Value = index + 1;
                    this.dgvPoints.Rows[index].Cells[1].Value = calcPointList[index];
                    this.dgvPoints.Rows[index].Cells[2].Value = unit;
                }
                // Cleared so that later changes to the count by the user rebuild the grid again.
                this._initializeFlg = false;

            }
            else
            {
                // The flag is cleared before the count is set, and evenly spaced points are then
                // rebuilt, because the stored list is missing or its length does not match.
                this._initializeFlg = false;
                // For example, a stored count of 20 clamps to 17, which no longer matches a
                // 20-item list, so 17 evenly spaced points are built.
                this.numCalPoints.Value = calcPoints;
                // Called directly because ValueChanged is not raised when the count already equals
                // the control's value; when it is raised, the grid is simply built twice with the
                // same result.
                CaculateCalibratePoints();
            }
        }

        private void InitialParameters()
        {
        }

        /// <summary>
        /// Validates in three stages. An empty name stops at once; every point cell must then parse
        /// as a double; only when all cells parse are adjacent pairs checked for range and strict
        /// ascending order. Faults are marked with ErrorText and a red row; this method does not
        /// clear those marks.
        /// </summary>
        private bool CheckData()
        {
            // 错误表示
            bool flag = true;

            // 任务名称为空检查
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                //  任务名称不能为空！
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                flag = false;
                return flag;
            }

            {
                double checkValue;
                for (int index = 0; index < this.dgvPoints.Rows.Count; index++)
                {
                    // double.TryParse uses the current culture, the same culture that
                    // double.ToString uses for the numbers CaculateCalibratePoints put in the
                    // cells.
                    if (this.dgvPoints.Rows[index].Cells[1].Value == null || !double.TryParse(this.dgvPoints.Rows[index].Cells[1].Value.ToString(), out checkValue))
                    {
                        // 红色显示错误信息
                        this.dgvPoints.Rows[index].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                        this.dgvPoints.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        flag = false;
                    }
                }
            }

            if (flag)
            {
                string inputMin = this.CalTaskData.UUTData.InputMinNativeString;
                string inputMax = this.CalTaskData.UUTData.InputMaxNativeString;

                double doubleInputMin = CommonMethod.ConvertToDoubleFromNativeString(inputMin);
                double doubleInputMax = CommonMethod.ConvertToDoubleFromNativeString(inputMax);

                // Checks each pair (index, index+1), and else-if flags at most one fault per pair.
                // With points 0, 5, 3 in a 0..10 range, the pair (5, 3) fails the order check and
                // row 3 gets the "point 2 must be less than point 3" message.
                for (int index = 0; index < this.dgvPoints.Rows.Count - 1; index++)
                {
                    double checkValueA = double.Parse(this.dgvPoints.Rows[index].Cells[1].Value.ToString());
                    double checkValueB = double.Parse(this.dgvPoints.Rows[index + 1].Cells[1].Value.ToString());

                    // Only the first point of a pair is checked against the minimum and only the
                    // second against the maximum; the ascending check covers what this leaves out.
                    if (checkValueA < doubleInputMin)
                    {
                        // 第{0}点超出量程！
                        this.dgvPoints.Rows[index].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (index + 1));
                        this.dgvPoints.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        flag = false;
                    }
                    else if (checkValueB > doubleInputMax)
                    {
                        // 第{0}点超出量程！
                        this.dgvPoints.Rows[index + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (index + 2));
                        this.dgvPoints.Rows[index + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        flag = false;
                    }
                    else if (checkValueA >= checkValueB)
                    {
                        // 第{0}点的值须小于第{1}点的值！
                        this.dgvPoints.Rows[index + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), (index + 1), (index + 2));
                        this.dgvPoints.Rows[index + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        flag = false;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// 提交校准任务
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            // Writes into the existing task object, so callers holding CalTaskData see the changes
            // even if saving later fails.
            CalibrationTaskData calTask = this.CalTaskData;
            calTask.TaskName = txtName.Text;
            calTask.TemperatureValue = (double)numTemperature.Value;
            // The unit tags are taken from the label text, so they follow the localized resources.
            calTask.TemperatureUnitTag = lblTempUnit.Text;
            calTask.Humidity = (double)numHumidity.Value;
            calTask.HumidityUnitTag = lblHumidityUnit.Text;
            calTask.Operator = txtOperator.Text;
            calTask.Repeats = (int)numRepeats.Value;
            calTask.CalPoints = (int)numCalPoints.Value;
            List<double> checkPoints = new List<double>();
            for (int index = 0; index < dgvPoints.Rows.Count; index++)
            {
                // Relies on CheckData having already confirmed that every cell parses; called
                // without it, double.Parse can throw.
                double cell = double.Parse(dgvPoints.Rows[index].Cells[1].Value.ToString());
                checkPoints.Add(cell);
            }
            calTask.CalPointsList = checkPoints;
            // The update timestamp is set to now in every mode; the creation timestamp is kept when editing.
            calTask.UpdateDateTime = DateTime.Now;
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTask.CreateDateTime = calTask.UpdateDateTime;
            }
            // Stores the separator captured at construction alongside the saved values.
            calTask.NumberDecimalSeparator = _numberDecimalSeparator;
            return calTask;
        }

        /// <summary>
        /// 提取资源文件中的信息
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// 提取资源文件中的信息
        /// </summary>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            string resource = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, Thread.CurrentThread.CurrentUICulture);
            // Splits the resource string on splitChar through CommonMethod.ConvertToStringArray.
            return CommonMethod.ConvertToStringArray(resource, splitChar);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        /// <summary>
        /// Users cannot add or delete rows, so the row count changes only through
        /// CaculateCalibratePoints and RefreshTaskInfo.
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
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numRepeats;
        private System.Windows.Forms.Label lblRepeats;
        private System.Windows.Forms.NumericUpDown numCalPoints;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtPressureRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNote;
        /// <summary>
        /// Column order follows the AddRange call: index 0 is the number, 1 the point value and 2
        /// the unit, and only column 1 is editable. The code addresses the cells by these indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release its own
        /// resources.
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
        /// Sets the bounds the code depends on: numCalPoints runs from 2 to 17 with a default of 5,
        /// numRepeats from 1 to 3, numHumidity up to 99, and numTemperature up to 50 with one
        /// decimal. Each ValueChanged handler is attached after its initial Value is set, so
        /// building the form does not call CaculateCalibratePoints.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalPressureGaugesForm));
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
            this.lblNote = new System.Windows.Forms.Label();
            this.txtPressureRange = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblCalPoints = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numCalPoints = new System.Windows.Forms.NumericUpDown();
            this.numRepeats = new System.Windows.Forms.NumericUpDown();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.txtName = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.lblRepeats = new System.Windows.Forms.Label();
            this.txtOperator = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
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
            this.groupBox4.Controls.Add(this.lblNote);
            this.groupBox4.Controls.Add(this.txtPressureRange);
            this.groupBox4.Controls.Add(this.lblCalPoints);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numCalPoints);
            this.groupBox4.Controls.Add(this.numRepeats);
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
            this.groupBox4.Controls.Add(this.lblOperator);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblNote.Name = "lblNote";
            // 
            // txtPressureRange
            // 
            resources.ApplyResources(this.txtPressureRange, "txtPressureRange");
            this.txtPressureRange.Name = "txtPressureRange";
            this.txtPressureRange.ReadOnly = true;
            this.txtPressureRange.TabStop = false;
            // 
            // lblCalPoints
            // 
            resources.ApplyResources(this.lblCalPoints, "lblCalPoints");
            this.lblCalPoints.Name = "lblCalPoints";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numCalPoints
            // 
            resources.ApplyResources(this.numCalPoints, "numCalPoints");
            this.numCalPoints.Maximum = new decimal(new int[] {
            17,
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
            5,
            0,
            0,
            0});
            this.numCalPoints.ValueChanged += new System.EventHandler(this.numCalPoints_ValueChanged);
            // 
            // numRepeats
            // 
            resources.ApplyResources(this.numRepeats, "numRepeats");
            this.numRepeats.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numRepeats.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRepeats.Name = "numRepeats";
            this.numRepeats.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            // DigitalPressureGaugesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DigitalPressureGaugesForm";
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
