/*
 * Edits one calibration task for a unit under test with an input range. Read-only instrument
 * details sit beside the operator, ambient temperature and humidity fields and a grid of
 * calibration points. The constructor stores the mode and the culture's decimal separator. Load
 * checks the task data, shows the instrument, then builds evenly spaced points for Add or restores
 * saved ones for Edit. The _initializeFlg flag stops numCalPoints_ValueChanged from rebuilding the
 * grid while code sets the point count. Commit validates the grid, writes the fields back into the
 * same CalTaskData object, inserts or updates it, raises UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class RTDIndicatorsRecordersForm : Form
    {
        /// <summary>
        /// Must be set before the form loads; Load refuses to proceed when this or its UUTData is
        /// null. CommitCalTask changes this same object in place, so the caller's reference sees
        /// the saved values.
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            set { _calTaskData = value; }
            get { return _calTaskData; }
        }
        /// <summary>
        /// Raised once after a successful save, with the committed task data, just before the form
        /// closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent = null;
        private CalibrationTaskData _calTaskData;
        [DefaultValue(ApplicationMode.View)]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }
        /// <summary>
        /// Chooses the path in SetTaskData and tsbtnCommit_Click: Add builds fresh points and
        /// inserts, Edit restores saved points and updates, and any other mode saves nothing.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        //返回当前用户使用的小数点
        string _numberDecimalSeparator = string.Empty;

        //任务数据是否已经初始化
        private bool _initializeFlg;

        // 构造函数
        public RTDIndicatorsRecordersForm(ApplicationMode appMode)
        {
            InitializeComponent();
            //窗口居中显示
            CenterToParent();
            AppMode = appMode;
            //取得当前用户使用的小数点
            System.Globalization.NumberFormatInfo n = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            // Captured once here and stored on the task at commit, so the saved numbers can be
            // read with the separator they were written with.
            _numberDecimalSeparator = n.NumberDecimalSeparator;
        }

        #region "控件事件处理"
        // 界面初始化
        private void RTDIndicatorsRecordersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both the instrument range and the unit used for every point come from UUTData,
                // so nothing below can run without it.
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                //参数初始化
                InitialParameters();

                //刷新仪表的数据在任务中显示
                RefreshInstrument(CalTaskData.UUTData);

                // 加载任务的数据
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                             , MessageManager.GetMessage("MESSAGE_E_ERROR")
                             , MessageBoxButtons.OK
                             , MessageBoxIcon.Error
                             , MessageBoxDefaultButton.Button1);

                // After a failed load the form stays open for viewing, but saving is blocked.
                tsbtnCommit.Enabled = false;
            }
            finally
            {
                // Runs even after a load error, so the name box always gets focus.
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        //保存数据
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                //判断是否输入
                txtName.Focus();
                // Moving focus to the name box takes it out of the grid, which ends any cell edit
                // in progress so the typed text reaches the cell value before CheckData reads it.
                if (!this.CheckData()) 
                {
                    return; 
                }

                //将页面数据转换成结构体
                CalibrationTaskData calTaskInfo = CommitCalTask();
                bool isSuccess = true;
                CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();

                switch (AppMode)
                {
                    // The new task's ID is whatever GetMaxCalTaskID returns at save time.
                    case ApplicationMode.Add:
                        //新增任务，需要在原先基础上加1作为个人任务编号
                        calTaskInfo.TaskID = process.GetMaxCalTaskID();
                        isSuccess = process.InsertCalTask(calTaskInfo);
                        break;
                    case ApplicationMode.Edit:
                        isSuccess = process.UpdateCalTask(calTaskInfo);
                        break;
                }
                // In View mode neither branch runs, so isSuccess stays true and the form raises
                // the event and closes without saving. A false result from insert or update leaves
                // the form open with no message.
                if (isSuccess)
                {
                    //任务列表进行刷新
                    UpdateTaskDataEventArgs e1 = new UpdateTaskDataEventArgs();
                    // Sends CalTaskData rather than calTaskInfo, but both point to the same
                    // object, so the listener gets the committed values.
                    e1.CalTaskData = this.CalTaskData;
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(e1);
                    }
                    this.Close(); 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                              , GetResourcesMsg("MESSAGE_I_CAPTION_INFO")
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Information
                              , MessageBoxDefaultButton.Button1);
            }
        }

        // 关闭对话框
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            //退出对话框
            this.Close();
        }

        // 改变校准点数
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //计算校准点的值
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                //异常处理
                MessageBox.Show(ex.Message
                              , GetResourcesMsg("MESSAGE_I_CAPTION_INFO")
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Information
                              , MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With text selected, a keystroke replaces the selection, so the length limit is
            // skipped.
            if (txtName.SelectedText.Length > 0)
            {
                return;
            }
            // Caps the name at 12 characters but still lets through character codes 8 (backspace)
            // and 46 ('.').
            if (txtName.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtOperator.SelectedText.Length > 0)
            {
                return;
            }
            if (txtOperator.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        #region "内部方法"
        /// <summary>
        /// 刷新仪表的信息
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // A null instrument leaves the read-only fields unchanged and the name box editable.
            if (uutInstrumentdata == null)
            { return; }

            //刷新UUT仪表的数据到任务上
            this.txtName.Text = uutInstrumentdata.Identity;
            // The task name is the instrument's Identity and cannot be edited, so the 12-character
            // key limit applies only when no instrument was shown.
            this.txtName.ReadOnly = true;

            //误差精度
            this.txtTolerance.Text = string.Format("{0}%FS",uutInstrumentdata.ToleranceNativeValue);

            //输入信号
            this.txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}", uutInstrumentdata.InputItemName,
                                                                        uutInstrumentdata.InputMinNativeString,
                                                                        uutInstrumentdata.InputMaxNativeString,
                                                                        uutInstrumentdata.InputUnitName);
        }

        //加载范围任务数据
        private void SetTaskData()
        {
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    //窗体显示状态控制
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));

                    //初始化数据
                    txtOperator.Text = string.Empty;
                    numTemperature.Value = 25;
                    numHumidity.Value = 45;
                    // The designer default is 2, so this change already raises ValueChanged and
                    // builds the grid. The direct call below builds it again, which also covers
                    // the case where the value was already 5.
                    this.numCalPoints.Value = 5;

                    // Cleared so that neither the event nor the direct call is skipped.
                    _initializeFlg = false;

                    //计算校准点的值
                    CaculateCalibratePoints();

                    break;
                case ApplicationMode.Edit:
                    //修改任务，需要从XMl里读取任务数据
                    this.RefreshTaskInfo(CalTaskData);
                    break;
            }
        }


        //R计算校准点的值
        //RTD 采用Round方式计算
        private void CaculateCalibratePoints()
        {
            try
            {
                // Set while RefreshTaskInfo loads saved points, so that changing numCalPoints does
                // not overwrite them with computed values.
                if (_initializeFlg)
                { return; }

                string inputMinString = this.CalTaskData.UUTData.InputMinNativeString;
                string inputMaxString = this.CalTaskData.UUTData.InputMaxNativeString;
                //将字符串类型Double转换成
                double indicatorMinValue=Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(inputMinString);
                double indicatorMaxValue = Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(inputMaxString);
                //信号类型单位
                string curUnitName = this.CalTaskData.UUTData.InputUnitName;

                //转换成输入类型进行计算
                double amplitude = indicatorMaxValue - indicatorMinValue;

                //清除DataGridView 中原先数据
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }

                //计算间距
                int calPoints = (int)numCalPoints.Value;
                // numCalPoints allows only 2 to 11, so the divisor is at least 1. Example: range 0
                // to 100 with 5 points gives interval 25 and points 0, 25, 50, 75, 100.
                double interval = amplitude / (calPoints - 1);

                //行添加一行
                this.dgvPoints.Rows.Add(calPoints);

                //进行赋值
                dgvPoints.Rows[0].Cells[0].Value = "1";
                // The end points are written exactly as parsed from the range strings. Only the
                // points in between are rounded, to 2 decimals.
                dgvPoints.Rows[0].Cells[1].Value = indicatorMinValue;
                dgvPoints.Rows[0].Cells[2].Value = curUnitName;
                // With 2 points this loop does not run, and the grid holds only the minimum and
                // the maximum. Example: -50 to 150 with 3 points gives an interval of 100 and a
                // middle point of 50.
                for (int i = 1; i < (calPoints - 1); i++)
                {
                    //进行四舍五入
                    decimal point = (decimal)CommonMethod.CaculateRound(indicatorMinValue + interval * i,2);
                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = point;
                    dgvPoints.Rows[i].Cells[2].Value = curUnitName;
                }
                dgvPoints.Rows[calPoints - 1].Cells[0].Value = calPoints;
                dgvPoints.Rows[calPoints - 1].Cells[1].Value = indicatorMaxValue;
                dgvPoints.Rows[calPoints - 1].Cells[2].Value = curUnitName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // 获取资源中的消息
        private string GetResourcesMsg(string name)
        {
            System.Globalization.CultureInfo uiculture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, uiculture);
        }

        //加载任务信息
        private void RefreshTaskInfo(CalibrationTaskData taskInfo)
        {
            //首先加载完毕数据，后面的处理不需要进一步的进行判断
            _initializeFlg = true;
            //窗体显示状态控制
            this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
            // In Edit mode the name is not restored from the task. RefreshInstrument has already
            // set it from the instrument's Identity.
            this.txtOperator.Text = taskInfo.Operator;

            //获取温度控值
            decimal tempValue = (decimal)taskInfo.TemperatureValue;
            // Clamps to -10 to 50, the range numTemperature accepts, because assigning an
            // out-of-range Value to a NumericUpDown throws.
            if (tempValue < -10)
            {
                tempValue = -10;
            }
            else if (tempValue > 50)
            {
                tempValue = 50;
            }
            numTemperature.Value = tempValue;

            //获取湿度值
            decimal humidityValue = (decimal)taskInfo.Humidity;
            // Clamps to 0 to 90, inside numHumidity's 0 to 99 range. A saved 95 is shown as 90.
            if (humidityValue < 0)
            {
                humidityValue = 0;
            }
            else if (humidityValue > 90)
            {
                humidityValue = 90;
            }
            numHumidity.Value = humidityValue;

            //加载任务点
            int calPoints = taskInfo.CalPoints;
            List<double> list = taskInfo.CalPointsList;
            // Saved points are restored only when the list exists and its length matches
            // CalPoints. Otherwise evenly spaced points are computed for the saved count.
            if (list != null && calPoints == list.Count)
            {
                //清除DataGridView 中原先数据
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }
                //行添加一行
                this.dgvPoints.Rows.Add(calPoints);

                // Keeps the flag up while numCalPoints changes, so its ValueChanged event leaves
                // the restored rows alone. CalPoints must be 2 to 11, or setting the value throws.
                _initializeFlg = true;

                this.numCalPoints.Value = calPoints;

                string unitName = taskInfo.UUTData.InputUnitName;
                //进行赋值
                for (int i = 0; i < calPoints; i++)
                {
                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = list[i];
                    dgvPoints.Rows[i].Cells[2].Value = unitName;
                }
                // Lowered after loading so that later user changes to the point count rebuild the
                // grid.
                _initializeFlg = false;
            }
            else
            {
                // Lowered first, so the ValueChanged from the next line and the direct call both
                // rebuild the grid.
                _initializeFlg = false;
                this.numCalPoints.Value = calPoints;
                this.CaculateCalibratePoints();
            }
        }

        // 参数初始化
        private void InitialParameters()
        { }

        // 检查输入参数
        private bool CheckData()
        {
             // Returns false after showing a warning or marking cells, and true only if the name
             // is filled and every point passes all checks.
             bool isSuccess = true;
             if (string.IsNullOrEmpty(this.txtName.Text))
             {
                 MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY")
                                , MessageManager.GetMessage("MESSAGE_W_WARNING")
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1);
                 
                isSuccess = false;
                 return isSuccess;
             }

             //设置点判断是否是有效数据
             for (int i = 0; i < dgvPoints.Rows.Count; i++)
             {
                 // An empty cell and text that does not parse as float are both marked in red, and
                 // every bad row is checked rather than stopping at the first.
                 if (dgvPoints.Rows[i].Cells[1].Value == null)
                 {
                     //根据CellTemplate的ErrorText属性来设置
                     this.dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                     //设置文本颜色为红色
                     this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                     isSuccess = false;
                 }
                 else
                 {
                     float DoubleValue = 0;
                     if (float.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(), out DoubleValue))
                     { continue; }
                     else
                     {
                         this.dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                         this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                         isSuccess = false;
                     }
                 }
             }

             //设置点判断是否在量程范围之内
             if (isSuccess)
             {
                 string inputMinString = this.CalTaskData.UUTData.InputMinNativeString;
                 string inputMaxString = this.CalTaskData.UUTData.InputMaxNativeString;
                 //将字符串类型Double转换成
                 double indicatorMinValue = Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(inputMinString);
                 double indicatorMaxValue = Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(inputMaxString);

                 // Runs only when every cell parsed, then checks neighbouring pairs. For each pair
                 // only the first failing rule is marked: left below the minimum, right above the
                 // maximum, or left not strictly less than right.
                 for (int i = 0; i < dgvPoints.Rows.Count - 1; i++)
                 {
                     double left = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                     double right = double.Parse(dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                     //判断下限值
                     if (left < indicatorMinValue)
                     {
                         this.dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 1));
                         this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                         isSuccess = false;
                     }
                     else if (right > indicatorMaxValue)
                     {
                         this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), (i + 2));
                         this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                         isSuccess = false;
                     }
                     else if (left >= right)
                     {
                         // Example: range 0 to 100 with points 0, 50, 40 passes the range checks
                         // on pair (50, 40), then marks row 3 with the message formatted as 2 and
                         // 3.
                         this.dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), (i + 1), (i + 2));
                         this.dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                         isSuccess = false;
                     }
                 }
             }
             return isSuccess;
        }

        // 将页面数据转换到任务
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData calTaskInfo = CalTaskData;
            calTaskInfo.TaskName = this.txtName.Text;
            // Casting through float loses precision. 23.1 is stored as about 23.1000003814697.
            calTaskInfo.TemperatureValue = (double)(float)numTemperature.Value;
            calTaskInfo.TemperatureUnitTag = lblTempUnit.Text;
            calTaskInfo.Humidity = (double)(float)numHumidity.Value;
            calTaskInfo.HumidityUnitTag = lblHumidityUnit.Text;
            calTaskInfo.Operator = this.txtOperator.Text;
            calTaskInfo.TransferFun = TransferFunction.Linear;
            calTaskInfo.CalPoints = (int)numCalPoints.Value;
            List<double> list = new List<double>();
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                double doubleValue = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                list.Add(doubleValue);
            }
            calTaskInfo.CalPointsList = list;
            calTaskInfo.UpdateDateTime = DateTime.Now;
            // In Edit mode the original creation time is kept. Any other mode sets it to the same
            // moment as the update time.
            if (AppMode != ApplicationMode.Edit)
            {
                calTaskInfo.CreateDateTime = calTaskInfo.UpdateDateTime;
            }
            calTaskInfo.NumberDecimalSeparator = _numberDecimalSeparator;
            return calTaskInfo;
        }

        // 获取资源
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo uiculture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, uiculture);
        }

        // 获取资源列表数组
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo uiculture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string strObject = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, uiculture);
            // Reads the string for the current UI culture and splits it on splitChar through
            // ConvertToStringArray.
            return CommonMethod.ConvertToStringArray(strObject, splitChar);
        }

        #endregion
    }
}
