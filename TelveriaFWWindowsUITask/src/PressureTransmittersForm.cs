/*
 * Edits one pressure transmitter calibration task in a dialog; the caller sets CalTaskData,
 * including its UUTData instrument, before the form loads. On load the combo boxes are filled, the
 * instrument range and output are shown, and the task fields get defaults (Add) or the task's
 * stored values (Edit). The point grid is filled from the stored list or spread evenly across the
 * input range. The shared _initializeFlg stops grid recalculation while code itself sets
 * numCalPoints. On commit the grid is checked, the values are written into the task object, the
 * task is inserted or updated, UpdateTaskDataEvent is raised and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using System.Threading;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// Dialog for one calibration task; the mode comes from the constructor and the task object
    /// from CalTaskData, which must be set before the form is shown or Load reports an error.
    /// </summary>
    public class PressureTransmittersForm : Form
    {
        //声明保存校准任务数据对象
        private CalibrationTaskData _calTaskData;

        /// <summary>
        /// 获取或设置界面类型数据
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [System.ComponentModel.Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }
        /// <summary>
        /// View is the default; in View mode commit saves nothing but still raises the update event
        /// and closes.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;

        /// <summary>
        /// The same object is edited in place by CommitCalTask, so whoever set it sees the form's
        /// values after a commit even if saving returns false.
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            set { _calTaskData = value; }
            get { return _calTaskData; }
        }

        //声明用到的变量
        string _numberDecimalSeparator = string.Empty;
        /// <summary>
        /// True while code sets numCalPoints or other fields, so that the ValueChanged handler's
        /// call to CaculateCalibratePoints returns without rebuilding the grid.
        /// </summary>
        private bool _initializeFlg = false;

        /// <summary>
        /// 测试任务完成编辑后引发的更新事件
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="viewMode">显示方式</param>
        public PressureTransmittersForm(ApplicationMode viewMode)
        {
            // Controls must exist before the mode is stored; the data itself is only read later in
            // Load, once CalTaskData has been set.
            InitializeComponent();

            this.CenterToParent();
            //获取显示状态
            this.AppMode = viewMode;

            //获取小数点
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
            // Stored with the task on commit, so a reader can tell which decimal separator was in
            // effect when the values were saved.
            _numberDecimalSeparator = nfi.NumberDecimalSeparator;
        }

        /// <summary>
        /// Order matters: the combos are filled before SetTaskData selects indexes, and
        /// RefreshInstrument sets txtOutputSignal before SetTaskData and RefreshTaskInfo test it
        /// for "HART".
        /// </summary>
        private void PressureTransmittersForm_Load(object sender, EventArgs e)
        {
            try
            {
                lblNote.Text = MessageManager.GetMessage("MESSAGE_I_NOTE_CYCLE");

                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    // Raised on purpose so the catch below shows the message and disables the
                    // commit button, leaving only Cancel usable.
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();

                RefreshInstrument(CalTaskData.UUTData);

                //初始化任务数据
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                // Runs even after an error, so the name box always gets focus with its text
                // selected.
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            //提交任务数据
            try
            {
                // Moving focus out of the grid ends a cell still being edited, so CheckData and
                // CommitCalTask read the value the user typed.
                this.txtName.Focus();

                //数据检查
                if (!CheckData())
                {
                    // CheckData has already shown a warning or marked bad cells red; the form
                    // stays open.
                    return;
                }
               
                CalibrationTaskData taskData = CommitCalTask();

                //保存数据
                bool retVal = true;
                CalibrationTaskUIProcess uiProcess = new CalibrationTaskUIProcess();
                // Any mode other than Add or Edit leaves retVal true without saving, so the event
                // is still raised and the form closes.
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        //获得任务的最大ID号
                        taskData.TaskID = uiProcess.GetMaxCalTaskID();
                        //保存任务
                        retVal = uiProcess.InsertCalTask(taskData);
                        break;
                    case ApplicationMode.Edit:
                        //修改任务
                        retVal = uiProcess.UpdateCalTask(taskData);
                        break;
                }

                // A false result from insert or update keeps the form open with no message;
                // exceptions from the save go to the catch and appear as an information box.
                if (retVal)
                {
                    //创建事件参数
                    UpdateTaskDataEventArgs args = new UpdateTaskDataEventArgs();
                    //设置保存后的测试任务数据
                    args.CalTaskData = taskData;
                    //引发测试任务更新事件
                    if (this.UpdateTaskDataEvent != null)
                    {
                        this.UpdateTaskDataEvent(args);
                    }
                    //保存成功关闭窗口
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires when the user or code changes numCalPoints; during initialization the flag makes
        /// the recalculation return early.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //计算校准点
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Limits the name to 12 characters unless text is selected, which will be replaced;
        /// backspace (8) and the period character (46) are still let through at the limit.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtName.SelectedText.Length > 0)
            {
                //已经选择的可以输入
            }
            else if (this.txtName.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same 12 character limit as the name box, with the same exceptions for selected text,
        /// backspace and period.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtOperator.SelectedText.Length > 0)
            {
                //已经选择的可以输入
            }
            else if (this.txtOperator.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        #region Method

        /// <summary>
        /// 设置任务数据
        /// </summary>
        private void SetTaskData()
        {
            //初始化
            _initializeFlg = true;
            //显示方式
            switch (this.AppMode)
            {
                // The flag is true while defaults are set, so setting numCalPoints to 5 does not
                // build the grid; the explicit call after clearing the flag does, which also
                // covers the case where the value was already 5 and ValueChanged never fired.
                case ApplicationMode.Add:
                    //标题
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));

                    //初始参数

                    //操作员
                    this.txtOperator.Text = string.Empty;

                    //温度
                    this.numTemperature.Value = 25;
                    //湿度
                    this.numHumidity.Value = 45;

                    //校准点数
                    this.numCalPoints.Value = 5;

                    //传递函数
                    if (this.cboTransferFunction.Items.Count > 0)
                    {
                        // SelectedIndex 0 on an empty combo would throw, hence the count check;
                        // InitialParameters normally fills both combos first.
                        this.cboTransferFunction.SelectedIndex = 0;
                    }

                    //HART输出过程量
                    if (this.txtOutputSignal.Text == "HART")
                        if (this.cboHARTProcessType.Items.Count > 0)
                            this.cboHARTProcessType.SelectedIndex = 0;

                    //重复数
                    this.numRepeats.Value = 1;

                    //初始化结束
                    _initializeFlg = false;

                    //计算校准点
                    CaculateCalibratePoints();
                    break;
                // RefreshTaskInfo manages the flag itself and ends with it false.
                case ApplicationMode.Edit:
                    //刷新任务中的数据
                    RefreshTaskInfo(CalTaskData);
                    break;
            }


        }

        /// <summary>
        /// 刷新被校仪器信息
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // A null instrument leaves every field unchanged, but Load has already rejected a null
            // UUTData.
            if (uutInstrumentdata == null)
            {
                return;
            }

            //刷新任务名称
            this.txtName.Text = uutInstrumentdata.Identity;
            // The task name is taken from the instrument identity and is not editable here.
            this.txtName.ReadOnly = true;
           

            //刷新量程
            this.txtPressureRange.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
            // An OutputItemID of 5 switches the form to HART output, showing the HART process
            // combo; any other value shows the output range and hides that combo.
            if (uutInstrumentdata.OutputItemID == 5)
            {
                this.txtOutputSignal.Text = "HART";
                this.cboHARTProcessType.Visible = true;
            }
            else
            {
                this.cboTransferFunction.Enabled = true;
                this.txtOutputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.OutputMinNativeString, uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);
                this.cboHARTProcessType.Visible = false;
            }
        }

        /// <summary>
        /// 计算校准点
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Returns before touching the grid, so during initialization whatever rows exist
                // are kept.
                if (_initializeFlg)
                {
                    return;
                }

                //获取输入信号下限
                string inputMin = CalTaskData.UUTData.InputMinNativeString;
                //获取输入信号上限
                string inputMax = CalTaskData.UUTData.InputMaxNativeString;
                //将量程值的数字部分和字符部分分离
                double inputMin_Val = CommonMethod.ConvertToDoubleFromNativeString(inputMin);
                double inputMax_Val = CommonMethod.ConvertToDoubleFromNativeString(inputMax);
                string unitname = CalTaskData.UUTData.InputUnitName;

                //清空
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }

                // numCalPoints has a minimum of 2, so this early return only matters if the range
                // is changed; with fewer than two points there is no interval and the grid stays
                // empty.
                int points = (int)this.numCalPoints.Value;
                if (points < 2)
                {
                    return;
                }

                //重置行数
                this.dgvPoints.Rows.Add(points);

                // The first and last rows hold the exact range limits, unrounded; only the middle
                // points are rounded.
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = inputMin_Val;
                this.dgvPoints.Rows[0].Cells[2].Value = unitname;

                //计算差
                double p_differ = inputMax_Val - inputMin_Val;
                //计算间隔
                double p_offset = p_differ / (points - 1);

                //计算中间点
                for (int i = 1; i < points - 1; i++)
                {
                    //计算新的压力点
                    double p_point = inputMin_Val + p_offset * i;
                    //保留小数点后2位
                    p_point = CommonMethod.CaculateRound(p_point, 2);
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = p_point;
                    this.dgvPoints.Rows[i].Cells[2].Value = unitname;
                }

                this.dgvPoints.Rows[points - 1].Cells[0].Value = points;
                this.dgvPoints.Rows[points - 1].Cells[1].Value = inputMax_Val;
                this.dgvPoints.Rows[points - 1].Cells[2].Value = unitname;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 获取国际化信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetResourcesMsg(string name)
        {
            // Looks up the resource for the current UI culture; ResourceManager returns null for
            // an unknown name.
            System.Globalization.CultureInfo Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// 刷新任务的信息
        /// </summary>
        /// <param name="taskInfo">任务数据</param>
        private void RefreshTaskInfo(CalibrationTaskData taskInfo)
        {
            //初始化开始
            _initializeFlg = true;
            //标题
            this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
            //操作员
            this.txtOperator.Text = taskInfo.Operator;
            //温度范围
            decimal temp = (decimal)taskInfo.TemperatureValue;
            // Stored values are clamped into each control's range, since assigning a value outside
            // Minimum or Maximum to a NumericUpDown throws.
            if (temp < this.numTemperature.Minimum)
            {
                temp = this.numTemperature.Minimum;
            }
            else if (temp > this.numTemperature.Maximum)
            {
                temp = this.numTemperature.Maximum;
            }
            this.numTemperature.Value = temp;
            //湿度
            decimal humidity = (decimal)taskInfo.Humidity;
            if (humidity < this.numHumidity.Minimum)
            {
                humidity = this.numHumidity.Minimum;
            }
            else if (humidity > 90)
            {
                humidity = 90;
            }
            this.numHumidity.Value = humidity;

            //重复数
            decimal repeats = (decimal)taskInfo.Repeats;
            if (repeats < this.numRepeats.Minimum)
            {
                repeats = (int)this.numRepeats.Minimum;
            }
            else if (repeats > this.numRepeats.Maximum)
            {
                repeats = (int)this.numRepeats.Maximum;
            }
            this.numRepeats.Value = repeats;

            //传递函数
            this.cboTransferFunction.SelectedIndex = (int)taskInfo.TransferFun;

            //HART时，变送器过程量
            if (this.txtOutputSignal.Text == "HART")
            {
                this.cboHARTProcessType.SelectedIndex = (int)taskInfo.HartProcess;
            }

            //获取校准点列表
            List<double> calPointsList = taskInfo.CalPointsList;

            //获取校准点数

            int calPoints = taskInfo.CalPoints;
            // Clamping happens before the comparison with the stored list, so a task with 20
            // stored points is clamped to 17, no longer matches its 20-value list, and gets evenly
            // spaced points instead.
            if (calPoints < this.numCalPoints.Minimum)
            {
                calPoints = (int)this.numCalPoints.Minimum;
            }
            else if (calPoints > this.numCalPoints.Maximum)
            {
                calPoints = (int)this.numCalPoints.Maximum;
            }

            // Stored points are reused only when their count matches the clamped point count;
            // otherwise the grid is recalculated from the range.
            if (calPointsList != null && calPoints == calPointsList.Count)
            {
                //计算校准点
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }

                this.dgvPoints.Rows.Add(calPoints);

                //设置校准点数为事先设定好的，需要刷新界面
                _initializeFlg = true;
                // Set while the flag is true so ValueChanged does not overwrite the rows just
                // added.
                this.numCalPoints.Value = calPoints;

                //获得单位符号
                string unitname = taskInfo.UUTData.InputUnitName;
                //将已经设置的值本地化后，添加到datagridview中
                for (int i = 0; i < calPoints; i++)
                {
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = calPointsList[i];
                    this.dgvPoints.Rows[i].Cells[2].Value = unitname;
                }
                //初始化完成
                _initializeFlg = false;
            }
            else
            {
                //初始化完成
                _initializeFlg = false;

                //设置校准点数
                this.numCalPoints.Value = calPoints;

                //计算校准点
                CaculateCalibratePoints();
            }
        }

        /// <summary>
        /// 初始化所有的参数
        /// </summary>
        private void InitialParameters()
        {
            // Clearing first keeps the lists from doubling if this runs again; the item order
            // defines the index values saved as TransferFunction and HartProcessType.
            if (this.cboTransferFunction.Items.Count > 0)
                this.cboTransferFunction.Items.Clear();
            this.cboTransferFunction.Items.AddRange(new object[] {MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
            MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")});

            if (this.cboHARTProcessType.Items.Count > 0)
                this.cboHARTProcessType.Items.Clear();
            this.cboHARTProcessType.Items.AddRange(new object[] { "HART-PV", "HART-AO", "HART-%", "Loop mA" });
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Stops at the first empty name; otherwise every row is checked and all failures are
            // marked before returning.
            bool retVal = true;
            //检查任务名称
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                retVal = false;
                return retVal;
            }

            //检查数据是否有效
            //检查压力点
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                float p_val = 0f;
                // A missing or unparsable value marks the row red and blocks the range checks
                // below, which parse without a fallback.
                if (this.dgvPoints.Rows[i].Cells[1].Value == null || !float.TryParse(this.dgvPoints.Rows[i].Cells[1].Value.ToString(), out p_val))
                {
                    this.dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    retVal = false;
                }
            }


            //限制检查
            if (retVal)
            {
                //获取输入信号下限
                string inputMin = CalTaskData.UUTData.InputMinNativeString;
                //获取输入信号上限
                string inputMax = CalTaskData.UUTData.InputMaxNativeString;
                //将量程值的数字部分和字符部分分离
                double inputMin_Val = CommonMethod.ConvertToDoubleFromNativeString(inputMin);
                double inputMax_Val = CommonMethod.ConvertToDoubleFromNativeString(inputMax);

                // Each adjacent pair is tested in order: row i below the minimum, else row i+1
                // above the maximum, else row i+1 not greater than row i. Only the first failing
                // test per pair is marked. Example: range 0 to 10 with points 0, 5, 5 flags row 3
                // as not greater than row 2.
                for (int i = 0; i < this.dgvPoints.Rows.Count - 1; i++)
                {
                    double p_val_a = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double p_val_b = double.Parse(this.dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                    if (p_val_a < inputMin_Val)
                    {
                        this.dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 1);
                        this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        retVal = false;
                    }
                    else if (p_val_b > inputMax_Val)
                    {
                        this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 2);
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        retVal = false;
                    }
                    else if (p_val_a >= p_val_b)
                    {
                        this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), i + 1, i + 2);
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        retVal = false;
                    }
                }
            }
            // Cells marked red stay marked; nothing here clears ErrorText or the color on a later
            // successful check.
            return retVal;
        }

        /// <summary>
        /// 提交变送器任务
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData taskData = CalTaskData;
            taskData.TaskName = this.txtName.Text;
            // Values pass through float, so the stored double carries float precision, e.g. 25.3
            // is stored as about 25.2999992.
            taskData.TemperatureValue = (double)(float)this.numTemperature.Value;
            taskData.TemperatureUnitTag = this.lblTempUnit.Text;
            taskData.Humidity = (double)(float)this.numHumidity.Value;
            taskData.HumidityUnitTag = this.lblHumidityUnit.Text;
            taskData.Operator = this.txtOperator.Text;
            taskData.TransferFun = (TransferFunction)this.cboTransferFunction.SelectedIndex;
            // Set even when the output is not HART; with no item selected SelectedIndex is -1 and
            // that value is cast.
            taskData.HartProcess = (HartProcessType)this.cboHARTProcessType.SelectedIndex;
            taskData.Repeats = (int)this.numRepeats.Value;
            taskData.CalPoints = (int)this.numCalPoints.Value;            
            List<double> pointList = new List<double>();
            // One value per grid row, in grid order; CheckData has already confirmed each cell
            // parses.
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                double value = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                pointList.Add(value);
            }
            taskData.CalPointsList = pointList;
            // The update time is set on every save; the creation time is kept when editing.
            taskData.UpdateDateTime = DateTime.Now;
            if (this.AppMode != ApplicationMode.Edit)
            {
                taskData.CreateDateTime = taskData.UpdateDateTime;
            }
            taskData.NumberDecimalSeparator = _numberDecimalSeparator;

            return taskData;
        }

        #endregion

        /// <summary>
        /// 获取当前语言环境下资源的值
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            // Same lookup as GetResourcesMsg: the current UI culture is read on each call.
            System.Globalization.CultureInfo Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, Culture);
        }

        /// <summary>
        /// 获取当前语言环境下包含的字符串数组
        /// </summary>
        /// <param name="resourceName"></param>
        /// <param name="spliteChar">分隔符</param>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char spliteChar)
        {
            // The resource string is split on the given character by
            // CommonMethod.ConvertToStringArray.
            System.Globalization.CultureInfo Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string aa = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, Culture);
            return CommonMethod.ConvertToStringArray(aa, spliteChar);
        }

        /// <summary>
        /// Choosing HART-PV or HART-% disables the transfer function combo; any other choice
        /// enables it. The comparison matches the string literals added in InitialParameters.
        /// </summary>
        private void cboHARTProcessType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboHARTProcessType.SelectedItem == "HART-PV" || this.cboHARTProcessType.SelectedItem=="HART-%")
            {
                this.cboTransferFunction.Enabled = false;
            }
            else
                this.cboTransferFunction.Enabled = true;
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are disposed by
            // base.Dispose through the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureTransmittersForm));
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
            this.lblNote = new System.Windows.Forms.Label();
            this.txtOutputSignal = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPressureRange = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numRepeats = new System.Windows.Forms.NumericUpDown();
            this.lblRepeats = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboHARTProcessType = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.cboTransferFunction = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.txtOperator = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtName = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).BeginInit();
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
            this.groupBox4.Controls.Add(this.dgvPoints);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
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
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.numCalPoints);
            this.groupBox1.Controls.Add(this.txtOutputSignal);
            this.groupBox1.Controls.Add(this.lblCalPoints);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPressureRange);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numRepeats);
            this.groupBox1.Controls.Add(this.lblRepeats);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboHARTProcessType);
            this.groupBox1.Controls.Add(this.cboTransferFunction);
            this.groupBox1.Controls.Add(this.numHumidity);
            this.groupBox1.Controls.Add(this.lblHumidityUnit);
            this.groupBox1.Controls.Add(this.numTemperature);
            this.groupBox1.Controls.Add(this.lblTempUnit);
            this.groupBox1.Controls.Add(this.lblOperator);
            this.groupBox1.Controls.Add(this.lblHumidity);
            this.groupBox1.Controls.Add(this.lblTemperature);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtOperator);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblNote.Name = "lblNote";
            // 
            // txtOutputSignal
            // 
            resources.ApplyResources(this.txtOutputSignal, "txtOutputSignal");
            this.txtOutputSignal.Name = "txtOutputSignal";
            this.txtOutputSignal.ReadOnly = true;
            this.txtOutputSignal.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtPressureRange
            // 
            resources.ApplyResources(this.txtPressureRange, "txtPressureRange");
            this.txtPressureRange.Name = "txtPressureRange";
            this.txtPressureRange.ReadOnly = true;
            this.txtPressureRange.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // lblRepeats
            // 
            resources.ApplyResources(this.lblRepeats, "lblRepeats");
            this.lblRepeats.Name = "lblRepeats";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboHARTProcessType
            // 
            resources.ApplyResources(this.cboHARTProcessType, "cboHARTProcessType");
            this.cboHARTProcessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHARTProcessType.FormattingEnabled = true;
            this.cboHARTProcessType.Name = "cboHARTProcessType";
            this.cboHARTProcessType.SelectedIndexChanged += new System.EventHandler(this.cboHARTProcessType_SelectedIndexChanged);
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
            // PressureTransmittersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PressureTransmittersForm";
            this.Load += new System.EventHandler(this.PressureTransmittersForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCalPoints)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        /// <summary>
        /// Rows are addressed by cell index throughout: cell 0 is the point number, cell 1 the
        /// value, cell 2 the unit; only cell 1 is editable.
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
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboTransferFunction;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numRepeats;
        private System.Windows.Forms.Label lblRepeats;
        /// <summary>
        /// Range 2 to 17 with a default of 5, set in InitializeComponent; its ValueChanged handler
        /// rebuilds the point grid.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCalPoints;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOutputSignal;
        private System.Windows.Forms.Label label5;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtPressureRange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboHARTProcessType;
    }
}
