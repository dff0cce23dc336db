/*
 * Edits the settings of one calibration task and saves them. The load handler shows the instrument
 * from CalTaskData.UUTData and fills the fields, either with defaults for a new task or with the
 * stored values when editing. The points grid is rebuilt as evenly spaced values over the
 * instrument's output range whenever the point count changes. _initializeFlg holds that rebuild
 * back while SetTaskData loads values. Commit validates the name and grid, writes the fields back
 * into the same CalTaskData object, inserts or updates it through CalibrationTaskUIProcess, raises
 * UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.Common;
using System.Threading;
using System.Globalization;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class LoopSignalIsolatorConvertersForm : Form
    {
        /// <summary>
        /// Set in the constructor. SetTaskData uses it to choose between default and stored values,
        /// and tsbtnCommit_Click uses it to choose between insert and update.
        /// </summary>
        private ApplicationMode _appMode = default(ApplicationMode);

        [Category("Appearance"), DefaultValue(typeof(ApplicationMode))]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// 通过该属性将任务数据从下级窗体传递到上级窗体
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// Must be assigned, with a non-null UUTData, before the form loads; otherwise Load shows
        /// an error and disables commit. Commit writes the edited values into this same object.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;

        /// <summary>
        /// 该参数对象用来传递向该窗体传递任务定义对象
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// Read once at construction from the thread's current culture and stored into the task on
        /// commit.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// True while SetTaskData assigns control values, so the ValueChanged handler of
        /// numCalPoints does not rebuild the grid during loading and replace the saved points.
        /// </summary>
        private bool _initializeFlg;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="viewMode">窗体的加载模式：添加新任务或修改任务</param>
        public LoopSignalIsolatorConvertersForm(ApplicationMode viewMode)
        {
            this.InitializeComponent();
            this.CenterToParent();
            this.AppMode = viewMode;

            //获取小数分隔符
            NumberFormatInfo numberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = numberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// 该窗体的加载
        /// </summary>
        private void LoopSignalIsolatorConvertersForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    // Caught below, so missing task data only produces a message box.
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                //加载被检仪器信息
                this.RefreshInstrument(this.CalTaskData.UUTData);

                // Runs after RefreshInstrument; grid generation inside it reads the output range
                // from the same UUTData.
                SetTaskData();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message,
                              MessageManager.GetMessage("MESSAGE_E_ERROR"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error,
                               MessageBoxDefaultButton.Button1);
                // After a load failure only Cancel remains usable.
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
               //可重置文本
                this.txtName.SelectAll();
                // Inside finally, so it runs even when loading failed.
                this.txtName.Focus();
            }
        }

        /// <summary>
        /// 保存任务设置
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus away from the grid ends any cell edit in progress, so CheckData and
                // CommitCalTask read the typed value.
                this.txtName.Focus();

                if (!this.CheckData())
                {
                    // CheckData has already shown its warning or marked the bad cells.
                    return;
                }

                CalibrationTaskData calTaskData = CommitCalTask();

                bool result = true;

                CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();

                switch (AppMode)
                {
                    case ApplicationMode.Add:
                        //获取将要保存的任务的编号
                        calTaskData.TaskID = process.GetMaxCalTaskID();                        
                        // A new task takes its ID from GetMaxCalTaskID just before it is inserted.
                        result = process.InsertCalTask(calTaskData);
                        break;

                    case ApplicationMode.Edit:
                        result = process.UpdateCalTask(calTaskData);
                        break;
                   
                    // For any other mode nothing is stored but result stays true, so the event
                    // still fires and the form closes.
                    default:
                        break;
                }

                // A false result from insert or update leaves the form open with no message.
                if (result)
                {
                    UpdateTaskDataEventArgs updateTaskDataArgs = new UpdateTaskDataEventArgs();

                    updateTaskDataArgs.CalTaskData = calTaskData;
                   
                    if (UpdateTaskDataEvent != null)
                    {
                        // Listeners receive the object that was passed in through CalTaskData, now
                        // holding the edited values.
                        UpdateTaskDataEvent(updateTaskDataArgs);
                    }

                    //关闭窗体
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // Exceptions from validation, parsing or the data layer are shown with an
                // information caption and leave the form open.
                MessageBox.Show(err.Message,
                              GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information,
                               MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 关闭该窗体
        /// </summary>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 输入需要测量的点的个数
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            // Grid generation throws if CalTaskData or its UUTData is null; the message box keeps
            // that exception from leaving the event handler.
            try
            {
                //根据内部参数数输出自动计算
                CaculateCalibratePoints();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message,
                                  GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information,
                                   MessageBoxDefaultButton.Button1);
            }
        }

        //限定任务名称的字符个数
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //如果是选中了一段，则直接允许覆盖输入
            if (txtName.SelectedText.Length > 0)
            {
                // When text is selected, the key replaces the selection, so the length limit is
                // not applied.
                return;
            }
                //如果当前字数大于等于12个，则只允许按下.键和backspace按键
            else if (txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                // Example: with 12 characters and nothing selected, typing "A" is swallowed, while
                // "." or backspace still goes through.
                e.Handled = true;
            }
        }

        //限定操作员名称的字符个数
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            //如果是选中了一段，则直接允许覆盖输入
            if (txtOperator.SelectedText.Length > 0)
            {
                return;
            }
                //如果当前字数大于等于12个，则只允许按下.键和backspace按键
            else if (txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                // The same 12-character rule as the task name, applied to the operator field.
                e.Handled = true;
            }
        }

        /// <summary>
        ///设置界面任务参数
        /// </summary>
        private void SetTaskData()
        {
            // Set first so that every Value assignment below skips the grid rebuild.
            _initializeFlg = true;

            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                                                                                    GetProjectResourcesString("CAPTION_TASK"));

                    //任务参数
                    this.txtOperator.Text = string.Empty;
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;
                    this.numCalPoints.Value = 5;

                    // Cleared before an explicit call, because assigning 5 when the control
                    // already shows 5 raises no ValueChanged.
                    _initializeFlg = false;

                    CaculateCalibratePoints();
                    break;

                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                                                                                    GetProjectResourcesString("CAPTION_TASK"));

                    CalibrationTaskData taskDataCur = CalTaskData;
                    this.txtOperator.Text = taskDataCur.Operator;

                    // Stored temperature is clamped to -10 to 50, the range of the temperature
                    // control, because assigning a Value outside Minimum or Maximum throws.
                    decimal tempValue = (decimal)taskDataCur.TemperatureValue;
                    if (tempValue < -10)
                    {
                        tempValue = -10;
                    }
                    else if (tempValue > 50)
                    {
                        tempValue = 50;
                    }
                    this.numTemperature.Value = tempValue;

                    // Stored humidity is clamped to 0 to 90 before it is assigned to the humidity
                    // control.
                    decimal humidity = (decimal)taskDataCur.Humidity;
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    this.numHumidity.Value = humidity;

                    // Clamped to 2 to 11, the range of numCalPoints.
                    int points = taskDataCur.CalPoints;
                    if (points < 2)
                    {
                        points = 2;
                    }
                    else if (points > 11)
                    {
                        points = 11;
                    }
                    List<double> pointList =
                        taskDataCur.CalPointsList;
                    // The saved list is used only when its length equals the clamped count.
                    // Example: a stored count of 15 with 15 values is clamped to 11 and fails this
                    // test, so the grid is regenerated.
                    if (pointList != null && points == pointList.Count)
                    {
                        if (dgvPoints.Rows.Count > 0)
                        {
                            dgvPoints.Rows.Clear();
                        }

                        // Adds that many blank rows in one call.
                        this.dgvPoints.Rows.Add(points);

                        // Set while the flag is still true, so the rows just loaded are not
                        // replaced by generated ones.
                        this.numCalPoints.Value = points;
                        string ouputUnitName = taskDataCur.UUTData.OutputUnitName;
                        for (int i = 0; i < points; i++)
                        {
                            this.dgvPoints.Rows[i].Cells[0].Value = (i + 1);
                            this.dgvPoints.Rows[i].Cells[1].Value = pointList[i];
                            this.dgvPoints.Rows[i].Cells[2].Value = ouputUnitName;
                        }

                        _initializeFlg = false;
                    }
                    else
                    {
                        // Cleared before the count is set, so a changed value rebuilds through
                        // ValueChanged. The explicit call below covers the case where the value
                        // did not change and no event was raised.
                        _initializeFlg = false;
                        this.numCalPoints.Value = points;
                        CaculateCalibratePoints();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 更新仪器的视图信息
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }

            // The task name comes from the instrument identity and is locked against editing.
            this.txtName.Text = uutInstrumentdata.Identity;
            this.txtName.ReadOnly = true;

            this.txtTolerance.Text = string.Format("{0}%FS",
                                        uutInstrumentdata.ToleranceNativeValue);

            // Example: min "4", max "20" and unit "mA" display as "(4~20)mA".
            this.txtOutputItem.Text = string.Format("({0}~{1}){2}"
                   , uutInstrumentdata.OutputMinNativeString
                   , uutInstrumentdata.OutputMaxNativeString
                   , uutInstrumentdata.OutputUnitName);
        }

        /// <summary>
        /// 根据内部参数数输出自动计算
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Skips the rebuild while SetTaskData is loading values.
                if (_initializeFlg)
                {
                    return;
                }

                // The range is reread from UUTData's native strings on every call.
                string iputMin = CalTaskData.UUTData.OutputMinNativeString;
                string iputMax = CalTaskData.UUTData.OutputMaxNativeString;

                double outputMin = CommonMethod.ConvertToDoubleFromNativeString(iputMin);
                double outputMax = CommonMethod.ConvertToDoubleFromNativeString(iputMax);

                // Old rows are removed before the count check, so a count below 2 leaves the grid
                // empty.
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }

                int pointsNum = (int)numCalPoints.Value;
                if (pointsNum < 2)
                {
                    return;
                }

                string outputUnitName = CalTaskData.UUTData.OutputUnitName;

                this.dgvPoints.Rows.Add(pointsNum);
                // The first and last rows get the exact range ends. Only the interior values pass
                // through CaculateRound with 2.
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = outputMin;
                this.dgvPoints.Rows[0].Cells[2].Value = outputUnitName;

                double distance = outputMax - outputMin;

                // Example: range 4 to 20 with 5 points gives a step of 16 / 4 = 4, so the rows
                // hold 4, 8, 12, 16 and 20.
                double tempValue = distance / (pointsNum - 1);

                for (int i = 1; i < pointsNum - 1; i++)
                {

                    double value = CommonMethod.CaculateRound(outputMin + tempValue * i, 2);

                    this.dgvPoints.Rows[i].Cells[0].Value = (i + 1);
                    this.dgvPoints.Rows[i].Cells[1].Value = value;
                    this.dgvPoints.Rows[i].Cells[2].Value = outputUnitName;
                }

                this.dgvPoints.Rows[pointsNum - 1].Cells[0].Value = pointsNum;
                this.dgvPoints.Rows[pointsNum - 1].Cells[1].Value = outputMax;
                this.dgvPoints.Rows[pointsNum - 1].Cells[2].Value = outputUnitName;
            }
            catch (Exception)
            {
                // Rethrows unchanged; callers show the message.
                throw;
            }
        }

        private string GetResourcesMsg(string name)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentUICulture;

            // ResourceManager.GetString returns null for a missing key. Unlike
            // MessageManager.GetMessage, this method does not replace null with an empty string.
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, cul);
        }

        /// <summary>
        /// 检查从界面加载的数据是否符合约定
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            bool result = true;
            // An empty name stops validation at once, before any grid cell is examined.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                                  MessageManager.GetMessage("MESSAGE_W_WARNING"),
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1);
                result = false;
                return result;
            }

            // Every empty or unparsable cell is marked. Range and order are checked only once all
            // cells parse, because the second pass calls double.Parse without a guard.
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                float cellData = 0;
                if (dgvPoints.Rows[i].Cells[1].Value == null ||
                    !float.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(), out cellData))
                {
                    dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    // Colours the whole row red, not only the cell.
                    dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    result = false;
                }
            }
            
            //检查输入的参数的值是否合法
            if (result)
            {
                string iputMin = CalTaskData.UUTData.OutputMinNativeString;
                string iputMax = CalTaskData.UUTData.OutputMaxNativeString;

                double outputMin = CommonMethod.ConvertToDoubleFromNativeString(iputMin);
                double outputMax = CommonMethod.ConvertToDoubleFromNativeString(iputMax);
                // Walks adjacent pairs of rows (i, i+1). Each pair reports at most one problem,
                // and the range checks take precedence over the order check. Message arguments are
                // 1-based row numbers.
                for (int i = 0; i < this.dgvPoints.Rows.Count - 1; i++)
                {
                    double a = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double b = double.Parse(dgvPoints.Rows[i + 1].Cells[1].Value.ToString());

                    // Only the first row of a pair is compared with the minimum, and only the
                    // second row with the maximum.
                    if (a < outputMin)
                    {
                        dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),i+1);
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                        continue;
                    }
                    else if (b>outputMax)
                    {

                        dgvPoints.Rows[i+1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),i+2);
                        dgvPoints.Rows[i+1].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                        continue;
                    }
                    else if(a>=b)
                    {
                            // Example: values 4, 8, 8 fail at the pair of rows 2 and 3. Row 3 is
                            // marked, with 2 and 3 as the message arguments.
                            dgvPoints.Rows[i+1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), i+1,i+2);
                            dgvPoints.Rows[i+1].DefaultCellStyle.ForeColor = Color.Red;
                            result = false;
                            continue;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 设置任务参数
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            // Same reference as CalTaskData, so the caller's object is changed even if the later
            // insert or update fails.
            CalibrationTaskData calTaskData = this.CalTaskData;

            calTaskData.TaskName = this.txtName.Text;
            calTaskData.TemperatureValue = (float)this.numTemperature.Value;
            // Unit tags are copied from the texts of the unit labels.
            calTaskData.TemperatureUnitTag = this.lblTempUnit.Text;
            calTaskData.Humidity = (float)this.numHumidity.Value;
            calTaskData.HumidityUnitTag = this.lblHumidityUnit.Text;
            calTaskData.Operator = this.txtOperator.Text;

            calTaskData.CalPoints = (int)this.numCalPoints.Value;
            List<double> pointList = new List<double>();
            // Rows are read in grid order. CheckData has already confirmed that every cell parses,
            // so the list has one value per row.
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                double temp = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                pointList.Add(temp);
            }
            calTaskData.CalPointsList = pointList;

            // The update time is set on every save; the creation time is kept when editing.
            calTaskData.UpdateDateTime = DateTime.Now;
            if (this.AppMode != ApplicationMode.Edit)
            {
                // A new task gets a creation time equal to its first update time; an edit keeps
                // the stored creation time.
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }

            // Saves the decimal separator of the culture the form was created under.
            calTaskData.NumberDecimalSeparator = _numberDecimalSeparator;

            return calTaskData;
        }

        /// <summary>
        /// 获得指定资源标识符为resourceName的字符串
        /// </summary>
        /// <param name="resourceName">资源标识符</param>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentUICulture;
            // Performs the same lookup as GetResourcesMsg; a missing key yields null.
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, cul);
        }

        /// <summary>
        /// 获得指定资源标识符为resourceName的字符串数组
        /// </summary>
        /// <param name="resourceName">资源标识符</param>
        /// <param name="splitChar">分隔符</param>
        /// <returns>字符串数组</returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentUICulture;
            string temp = global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, cul);
            
            // Splits the looked-up string on splitChar using CommonMethod.ConvertToStringArray.
            return CommonMethod.ConvertToStringArray(temp, splitChar);
        }
    }
}
