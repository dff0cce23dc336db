/*
 * Shows a dialog for adding or editing a calibration task, with the instrument's input and output
 * ranges, the ambient conditions, the repeat count and a grid of input calibration points. On Load
 * the form checks that CalTaskData and its UUTData are set, fills the instrument fields, then
 * either loads defaults (Add) or the saved task (Edit). The _initializeFlg field keeps
 * CaculateCalibratePoints from rebuilding the grid while code sets numCalPoints.Value, which
 * raises ValueChanged. On commit, CheckData validates the grid, CommitCalTask writes the form
 * values back into the task data, CalibrationTaskUIProcess inserts or updates it, and
 * UpdateTaskDataEvent reports the saved data before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class PressureIPConvertersForm : Form
    {
        #region Variables

        /// <summary>
        /// Must be set before the form loads: Load throws if it or its UUTData is null, and the
        /// point calculation, validation and commit all read UUTData from it.
        /// </summary>
        private CalibrationTaskData _calTaskData;
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }
        /// <summary>
        /// 视图或编辑模式
        /// </summary>
        private ApplicationMode _appMode = default(ApplicationMode);
        /// <summary>
        /// 视图或编辑模式
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }
        /// <summary>
        /// 初始化元素引发的事件
        /// </summary>
        private bool _initializeFlg = false;
        /// <summary>
        /// 小数点分隔符
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;
        #endregion

        /// <summary>
        /// Raised only after a save that did not fail, with the committed task data in
        /// UpdateTaskDataEventArgs.CalTaskData; if no handler is attached the form still closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        #region Constructor

        /// <summary>
        /// viewMode decides whether Load fills defaults or reloads a saved task, and whether commit
        /// inserts or updates.
        /// </summary>
        public PressureIPConvertersForm(ApplicationMode viewMode)
        {
            InitializeComponent();
            this.CenterToParent();
            this.AppMode = viewMode;

            // The decimal separator is read once from the current culture when the form is built
            // and later stored with the task in CommitCalTask.
            System.Globalization.NumberFormatInfo nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = nfi.NumberDecimalSeparator;
        }
        #endregion

        #region Events

        private void PressureIPConvertersForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.lblNote.Text = MessageManager.GetMessage("MESSAGE_I_NOTE_CYCLE");

                #region input Paramter validation
                // Nothing below can run without the instrument data, so a missing task or UUTData
                // is reported through the catch block instead.
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                #endregion

                InitialParameters();

                // Fills the name and the two read-only range boxes before SetTaskData fills the
                // mode-specific values.
                RefreshInstrument(CalTaskData.UUTData);

                SetTaskData();
            }
            catch (Exception ex)
            {
                // Any load failure leaves the form open but disables Commit, so incomplete data
                // can't be saved; Cancel still works.
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                // Runs even after a failure; txtName is made read-only by RefreshInstrument, so
                // this only selects its text and gives it focus.
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                //验证窗口数据源是否正确
                this.txtName.Focus();
                // Moving focus off the grid ends any cell edit in progress, so the typed value is
                // in the cell before CheckData reads it. CheckData shows a message box only for an
                // empty name; grid problems appear as cell error text and red rows.
                if (!CheckData())
                {
                    return;
                }

                //根据窗口数据源组装CalTask
                CalibrationTaskData taskData = CommitCalTask();
                // Starts true, so a mode other than Add or Edit skips the database call but still
                // raises the event and closes the form.
                bool isSuccess = true;
                CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();

                //初次处理，一旦不成功，则代码不进行后续处理
                switch (this.AppMode)
                {
                    case ApplicationMode.Add://添加
                        // In Add mode the new task gets the value returned by GetMaxCalTaskID
                        // before it is inserted.
                        taskData.TaskID = process.GetMaxCalTaskID();
                        isSuccess = process.InsertCalTask(taskData);
                        break;
                    case ApplicationMode.Edit://编辑
                        isSuccess = process.UpdateCalTask(taskData);
                        break;
                }

                // When the insert or update reports false, the form stays open with no message
                // shown here, so the user can retry or cancel.
                if (isSuccess)
                {//正确
                    UpdateTaskDataEventArgs e2 = new UpdateTaskDataEventArgs();
                    e2.CalTaskData = taskData;

                    if (UpdateTaskDataEvent != null)
                        UpdateTaskDataEvent(e2);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, commit or persistence are shown as information; the
                // form stays open.
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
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
                // Runs on every numCalPoints change, so any hand-edited points are replaced by
                // evenly spaced values unless _initializeFlg is set.
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Limits the name to 12 characters typed. With text selected the key is let through
        /// because it replaces the selection; at 12 or more characters every key except '.' and
        /// backspace (char 8) is discarded.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtName.SelectedText.Length > 0)
            {
            }
            else if (this.txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same 12-character typing limit as txtName_KeyPress, applied to the operator field.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtOperator.SelectedText.Length > 0)
            {
            }
            else if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 根据模式加载相关的task数据
        /// </summary>
        private void SetTaskData()
        {
            // Set so the default values below don't trigger a rebuild of the grid through
            // numCalPoints_ValueChanged.
            this._initializeFlg = true;

            switch (AppMode)
            {
                case ApplicationMode.Add:
                    //设置Form标题(添加任务)
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    //设置默认环境参数值
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;

                    this.numRepeats.Value = 1;
                    //设置默认校准点数
                    this.numCalPoints.Value = 5;

                    //按默认量程计算校准点
                    this._initializeFlg = false;
                    // Called directly after clearing the flag because setting Value to 5 raises no
                    // ValueChanged when it is already 5, and any change made while the flag was
                    // set was ignored.
                    CaculateCalibratePoints();

                    break;
                case ApplicationMode.Edit:
                    // Edit mode restores values from the saved task instead of using defaults.
                    RefreshTaskInfo(CalTaskData);
                    break;
            }
        }

        /// <summary>
        /// 加载Task的基础机器信息
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // A null instrument leaves the name and range boxes as they are; Load has already
            // rejected a null UUTData.
            if (uutInstrumentdata == null)
            {

            }
            else
            {
                //加载机器标示
                this.txtName.Text = uutInstrumentdata.Identity;
                // The task name always comes from the instrument identity and cannot be typed
                // over, so CommitCalTask saves that identity as TaskName.
                this.txtName.ReadOnly = true;
                //加载输入信号量程
                this.txtInputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString,
                                                                uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
                //加载输出压力量程
                this.txtPressureRange.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.OutputMinNativeString,
                                                                uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);
            }
        }

        /// <summary>
        /// 计算校准点数
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Returns without touching the grid while code is setting control values itself.
                if (this._initializeFlg)
                {
                    return;
                }

                //加载最大值、最小值
                string minNative = CalTaskData.UUTData.InputMinNativeString;
                string maxNative = CalTaskData.UUTData.InputMaxNativeString;
                // Only the input range is used: calibration points are input-signal values, shown
                // in the input unit.
                double min = CommonMethod.ConvertToDoubleFromNativeString(minNative);
                double max = CommonMethod.ConvertToDoubleFromNativeString(maxNative);
                string unit = CalTaskData.UUTData.InputUnitName;

                //清空校准点
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                //获取校准点数值
                int calPoints = (int)this.numCalPoints.Value;
                //设置校准点列表行数
                if (calPoints < 2)
                {
                    // The grid is already cleared, so a count under 2 leaves it empty;
                    // numCalPoints itself does not go below 2.
                    return;
                }
                this.dgvPoints.Rows.Add(calPoints);

                // The first and last rows take min and max exactly; only the rows in between are
                // computed.
                this.dgvPoints.Rows[0].Cells["colNumber"].Value = "1";
                this.dgvPoints.Rows[0].Cells["colPoints"].Value = min;
                this.dgvPoints.Rows[0].Cells["colUnit"].Value = unit;

                double rangeValue = max - min;
                // Example: input range 4 to 20 with 5 points gives ratio (20 - 4) / 4 = 4 and
                // points 4, 8, 12, 16, 20.
                double ratio = rangeValue / (calPoints - 1);
                for (int i = 1; i < calPoints - 1; i++)
                {
                    // Interior points go through CaculateRound with 2, while the two end points
                    // keep the raw converted min and max.
                    double value = CommonMethod.CaculateRound(min + ratio * i, 2);
                    this.dgvPoints.Rows[i].Cells["colNumber"].Value = (i + 1);
                    this.dgvPoints.Rows[i].Cells["colPoints"].Value = value;
                    this.dgvPoints.Rows[i].Cells["colUnit"].Value = unit;
                }

                this.dgvPoints.Rows[calPoints - 1].Cells["colNumber"].Value = calPoints;
                this.dgvPoints.Rows[calPoints - 1].Cells["colPoints"].Value = max;
                this.dgvPoints.Rows[calPoints - 1].Cells["colUnit"].Value = unit;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the same resource set and culture as GetProjectResourcesString; a missing name
        /// gives null.
        /// </summary>
        private string GetResourcesMsg(string name)
        {//获取任务资源文件
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, ci);
        }

        /// <summary>
        /// 编辑Task
        /// </summary>
        private void RefreshTaskInfo(CalibrationTaskData taskInfo)
        {
            // Stays set while the fields are filled so that no step below regenerates the grid
            // until the saved points have been handled.
            this._initializeFlg = true;

            //设置编辑标题
            this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
            //操作员描述
            this.txtOperator.Text = taskInfo.Operator;

            //设置环境温度数据
            decimal tempValue = (decimal)taskInfo.TemperatureValue;
            // Clamped to the numTemperature range of -10 to 50, because setting Value outside
            // Minimum or Maximum throws.
            if (tempValue < -10)
            {//最小值
                tempValue = -10;
            }
            else if (tempValue > 50)
            { //最大值
                tempValue = 50;
            }
            this.numTemperature.Value = tempValue;

            //设置环境湿度
            decimal humidity = (decimal)taskInfo.Humidity;
            // Humidity is clamped to 0 to 90, inside the control's 0 to 99 range.
            if (humidity < 0)
            {
                humidity = 0;
            }
            else if (humidity > 90)
            {
                humidity = 90;
            }
            this.numHumidity.Value = humidity;

            //设置校准测量次数
            decimal repeats = (decimal)taskInfo.Repeats;
            // Repeats and calibration point counts are clamped to the control limits (1 to 3 and 2
            // to 17), so a stored value of 20 points becomes 17.
            if (repeats < this.numRepeats.Minimum)
            {
                repeats = this.numRepeats.Minimum;
            }
            else if (repeats > this.numRepeats.Maximum)
            {
                repeats = this.numRepeats.Maximum;
            }
            this.numRepeats.Value = repeats;

            //设置校准点数
            int calPoints = taskInfo.CalPoints;
            if (calPoints < this.numCalPoints.Minimum)
            {
                calPoints = (int)numCalPoints.Minimum;
            }
            else if (calPoints > this.numCalPoints.Maximum)
            {
                calPoints = (int)numCalPoints.Maximum;
            }


            List<double> pointsList = taskInfo.CalPointsList;
            if (pointsList != null)
            {
                // Saved points are used only when their count equals the clamped count; with 20
                // stored points and a count clamped to 17 the lists differ and evenly spaced
                // points are generated instead.
                if (calPoints == pointsList.Count)
                {
                    //清空校准点
                    if (this.dgvPoints.Rows.Count > 0)
                    {
                        this.dgvPoints.Rows.Clear();
                    }
                    //设置校准点列表行数
                    this.dgvPoints.Rows.Add(calPoints);
                    // Setting Value with the flag raised keeps ValueChanged from overwriting the
                    // saved points written below.
                    this._initializeFlg = true;
                    this.numCalPoints.Value = calPoints;
                    string unit = taskInfo.UUTData.InputUnitName;

                    //设置校准点
                    for (int i = 0; i < calPoints; i++)
                    {
                        this.dgvPoints.Rows[i].Cells["colNumber"].Value = (i + 1);
                        this.dgvPoints.Rows[i].Cells["colPoints"].Value = pointsList[i];
                        this.dgvPoints.Rows[i].Cells["colUnit"].Value = unit;
                    }
                    this._initializeFlg = false;
                }
                else
                {
                    // The flag is cleared before Value is set, and evenly spaced points are then
                    // regenerated even if the value does not change.
                    this._initializeFlg = false;
                    this.numCalPoints.Value = calPoints;
                    CaculateCalibratePoints();
                }
            }
            else
            {
                // Without a saved list the grid is filled with evenly spaced points over the
                // instrument's input range.
                this._initializeFlg = false;
                this.numCalPoints.Value = calPoints;
                CaculateCalibratePoints();
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitialParameters()
        {
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Returns false on the first failed rule group, marking each bad cell; an empty grid
            // passes once the name is present.
            bool isSuccess = true;

            //任务名称
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                isSuccess = false;
                return isSuccess;
            }

            // First pass: every point must be non-null and parse as a float in the current
            // culture; each failure marks that cell and turns its row red.
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                float number = 0;
                if (this.dgvPoints.Rows[i].Cells["colPoints"].Value == null || !float.TryParse(this.dgvPoints.Rows[i].Cells["colPoints"].Value.ToString(), out number))
                {//校准值校验
                    this.dgvPoints.Rows[i].Cells["colPoints"].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    isSuccess = false;
                }
            }

            // Range and order checks run only when every cell parsed, so the double.Parse calls
            // below have readable text.
            if (isSuccess)
            {//當輸入校準值填寫完整後，檢查數據
                string minNative = CalTaskData.UUTData.InputMinNativeString;
                string maxNative = CalTaskData.UUTData.InputMaxNativeString;
                double min = CommonMethod.ConvertToDoubleFromNativeString(minNative);
                double max = CommonMethod.ConvertToDoubleFromNativeString(maxNative);

                // Each adjacent pair is checked in turn, and only the first failing rule per pair
                // is marked: the lower point under min, the upper point over max, or not strictly
                // rising. Example with range 4 to 20 and points 4, 8, 8: the pair 8, 8 flags row
                // 3.
                for (int i = 0; i < this.dgvPoints.Rows.Count - 1; i++)
                {
                    double ca = double.Parse(this.dgvPoints.Rows[i].Cells["colPoints"].Value.ToString());
                    double cb = double.Parse(this.dgvPoints.Rows[i + 1].Cells["colPoints"].Value.ToString());
                    if (ca < min)
                    {
                        this.dgvPoints.Rows[i].Cells["colPoints"].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 1));
                        this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        isSuccess = false;
                    }
                    else if (cb > max)
                    {
                        this.dgvPoints.Rows[i + 1].Cells["colPoints"].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 2));
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        isSuccess = false;
                    }
                    else if (ca >= cb)
                    {
                        this.dgvPoints.Rows[i + 1].Cells["colPoints"].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), (i + 1), (i + 2));
                        this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        isSuccess = false;
                    }

                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 提交建立新任务
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            // Writes the form values into the task held in CalTaskData and returns it; CheckData
            // must have passed first, because unparsable cells would make double.Parse throw.
            CalibrationTaskData taskData = CalTaskData;
            //主要的编辑项目
            taskData.TaskName = this.txtName.Text;
            taskData.TemperatureValue = (float)numTemperature.Value;
            // Unit tags are taken from the label text, so they follow the label's localized
            // resource.
            taskData.TemperatureUnitTag = this.lblTempUnit.Text;
            taskData.Humidity = (float)numHumidity.Value;
            taskData.HumidityUnitTag = this.lblHumidityUnit.Text;
            taskData.Operator = this.txtOperator.Text;
            // The transfer function is always Linear for this dialog.
            taskData.TransferFun = TransferFunction.Linear;
            taskData.Repeats = (int)this.numRepeats.Value;
            taskData.CalPoints = (int)this.numCalPoints.Value;
            //构建校准点参数
            List<double> calPointsList = new List<double>();
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                // The saved list keeps grid order, which CheckData has required to be strictly
                // rising.
                double calPoints = double.Parse(this.dgvPoints.Rows[i].Cells["colPoints"].Value.ToString());
                calPointsList.Add(calPoints);
            }
            taskData.CalPointsList = calPointsList;
            // The update time is set on every save; the creation time is kept when editing.
            taskData.UpdateDateTime = DateTime.Now;
            // A new task gets the same creation and update time; in Edit mode the stored creation
            // time is kept.
            if (this.AppMode != ApplicationMode.Edit)
            {
                taskData.CreateDateTime = taskData.UpdateDateTime;
            }
            // Saves the separator captured in the constructor along with the task.
            taskData.NumberDecimalSeparator = _numberDecimalSeparator;

            return taskData;
        }

        /// <summary>
        /// 获取应用程序资源文件
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Properties.Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// 获取应用程序资源文件
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string text = Properties.Resources.ResourceManager.GetString(resourceName, ci);
            // Fetches one resource string for the UI culture and splits it on splitChar through
            // CommonMethod.ConvertToStringArray.
            return CommonMethod.ConvertToStringArray(text, splitChar);
        }
        #endregion
    }
}
