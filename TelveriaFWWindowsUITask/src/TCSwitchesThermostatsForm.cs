/*
 * Edits one CalibrationTaskData: task name, temperature, humidity, operator, cold-junction
 * reference mode with an optional external reference value, and a switch trip option. The caller
 * sets CalTaskData, including its UUTData, before the form loads and picks Add or Edit through the
 * constructor. Load fills the two combo lists, shows the instrument's read-only details and then
 * fills the inputs for the mode. Commit validates, writes the inputs back into that same
 * CalTaskData object, inserts or updates it through CalibrationTaskUIProcess, and raises
 * UpdateTaskDataEvent with it before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Telveria.FW.ApplicationData;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Task.Properties;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using System.Threading;
using System.Globalization;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class TCSwitchesThermostatsForm : Form
    {
        /// <summary>
        /// Shared by Load, SetTaskData and Commit; Commit changes this object in place, so the
        /// caller's instance is altered even when the save does not succeed.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;
        /// <summary>
        /// 校准任务数据
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// 保存任务信息并返回数据的事件代理
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// In View mode, Commit writes nothing to storage, yet result stays true, so the event is
        /// still raised and the form closes.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        /// <summary>
        /// 应用模式，编辑、新建
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// Captured once at construction from the thread's current culture (for example "." under
        /// en-US or "," under de-DE) and stored with the task on commit.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// TCSwitchesThermostatsForm构造函数
        /// </summary>
        /// <param name="appMode">应用模式</param>
        public TCSwitchesThermostatsForm(ApplicationMode appMode)
        {
            InitializeComponent();
            this.CenterToParent();

            this.AppMode = appMode;

            //显示数据的小数点符号
            NumberFormatInfo numberFormats = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = numberFormats.NumberDecimalSeparator;
        }

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender">引发该事件的对象</param>
        /// <param name="e">事件参数</param>
        private void TCSwitchesThermostatsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing task or instrument raises an exception that the catch below turns into
                // a message box, so the form still opens with empty fields.
                if (null == CalTaskData || null == CalTaskData.UUTData)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                // Must run before SetTaskData, which selects indices in the two combo lists that
                // are filled here.
                InitialParameters();

                // Runs before SetTaskData; it fills the name from the instrument identity and
                // makes the name box read-only.
                RefreshInstrument(CalTaskData.UUTData);

                //设置任务的部分属性
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs even after a load failure, so the name box always gets focus.
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        /// <summary>
        /// Saves the task: validates, copies the inputs into CalTaskData, stores it for Add or
        /// Edit, then notifies listeners and closes.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtName.Focus();

                // On a validation failure, CheckData has already shown its warning and the form
                // stays open with nothing changed.
                if (!CheckData())
                {
                    return;
                }

                CalibrationTaskData taskData = CalTaskData;
                taskData.TaskName = this.txtName.Text;
                // The decimal control value goes through float before becoming double.
                taskData.TemperatureValue = (double)(float)this.numTemperature.Value;
                taskData.TemperatureUnitTag = this.lblTempUnit.Text;
                taskData.Humidity = (double)(float)this.numHumidity.Value;
                taskData.HumidityUnitTag = this.lblHumidityUnit.Text;
                taskData.Operator = this.txtOperator.Text;
                // The combo index is cast straight to CJCModeEnum, so the order of the two items
                // added in InitialParameters fixes which mode is stored.
                taskData.CJCMode = (CJCModeEnum)(this.cboInputCjcType.SelectedIndex);
                if (taskData.CJCMode == CJCModeEnum.Ext_Ref)
                {
                    // The reference value is stored as the raw text that CheckData accepted, not
                    // as the parsed number; in internal mode the earlier value is left as it was.
                    taskData.CJCNativeValue = this.txtInputRefValue.Text;
                }
                // The update time is set to now; the creation time is kept when editing.
                taskData.UpdateDateTime = DateTime.Now;
                if (AppMode != ApplicationMode.Edit)
                {
                    taskData.CreateDateTime = taskData.UpdateDateTime;
                }
                // Also an index cast, so the order of Constant.SWITCH_TRIP_FUNCTION_ITEM must
                // follow the SwitchOptionsEnum order.
                taskData.SwitchOptions = (SwitchOptionsEnum)this.cboSwitchTripFunction.SelectedIndex;
                taskData.NumberDecimalSeparator = _numberDecimalSeparator;

                bool result = true;

                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();

                switch (AppMode)
                {
                    case ApplicationMode.Add:    //添加任务
                        // An Add takes the ID returned by GetMaxCalTaskID before the insert.
                        taskData.TaskID = calTaskUIProcess.GetMaxCalTaskID();
                        result = calTaskUIProcess.InsertCalTask(taskData);
                        break;
                    case ApplicationMode.Edit:   //编辑任务
                        result = calTaskUIProcess.UpdateCalTask(taskData);
                        break;
                    default:
                        break;
                }

                // When the insert or update returns false, the form stays open and no message is
                // shown; exceptions go to the catch below.
                if (result)
                {
                    UpdateTaskDataEventArgs e2 = new UpdateTaskDataEventArgs();
                    e2.CalTaskData = CalTaskData;

                    // The listeners receive the same CalTaskData object that was just modified.
                    if (null != UpdateTaskDataEvent)
                    {
                        UpdateTaskDataEvent(e2);
                    }

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// task name 检查。
        /// </summary>
        /// <param name="sender">引发该事件的对象</param>
        /// <param name="e">事件参数</param>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When text is selected, the typed key replaces it, so the length limit is not
            // applied.
            if (0 < this.txtName.SelectedText.Length)
            {
                return;
            }

            // Once the text has 12 or more characters, every key other than '.' and backspace
            // (char 8) is swallowed.
            if (this.txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same 12-character limit as txtName_KeyPress to the operator box.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (0 < this.txtOperator.SelectedText.Length)
            {
                return;
            }

            if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 内外基准选择改变事件
        /// </summary>
        /// <param name="sender">引发该事件的对象</param>
        /// <param name="e">事件参数</param>
        private void cboInputCjcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isVisible = false;

            // Index 1 is the second item, "Ext.Ref"; only that choice shows the reference value
            // title, box and unit.
            if (this.cboInputCjcType.SelectedIndex == 1)
            {
                isVisible = true;
            }
            else
            {
                isVisible = false;
            }

            this.lblInputRefValueTitle.Visible = isVisible;
            this.txtInputRefValue.Visible = isVisible;
            this.lblInputRefValueUnit.Visible = isVisible;
        }

        #region 自定义操作

        /// <summary>
        /// 根据应用模式设置一些控件值
        /// </summary>
        private void SetTaskData()
        {
            // Sets the caption and fills the inputs for the mode; in View mode the defaults from
            // the designer stay in place.
            switch (AppMode)
            {
                case ApplicationMode.Add:    //添加任务
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    this.numTemperature.Value = 25m;
                    this.numHumidity.Value = 45m;
                    // Setting index 0 raises SelectedIndexChanged, which hides the external
                    // reference inputs.
                    if (this.cboInputCjcType.Items.Count > 0)
                    {
                        this.cboInputCjcType.SelectedIndex = 0;
                    }
                    // For a list in DropDownList style, setting Text selects the item with
                    // matching text, if there is one.
                    this.cboSwitchTripFunction.Text = MessageManager.GetMessage("NONE");
                    break;
                case ApplicationMode.Edit:   //编辑任务
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData taskData = CalTaskData;
                    this.txtOperator.Text = taskData.Operator;

                    // Clamped to -10..50 because the designer limits numTemperature to that range
                    // and an out-of-range Value would throw; for example, a stored 60 shows as 50.
                    decimal temperatureValue = (decimal)taskData.TemperatureValue;
                    if (temperatureValue < -10m)
                    {
                        temperatureValue = -10m;
                    }
                    if (temperatureValue > 50m)
                    {
                        temperatureValue = 50m;
                    }
                    this.numTemperature.Value = temperatureValue;   //温度值
                    // Clamped to 0..90, which stays inside the 0..99 range of numHumidity; for
                    // example, a stored 95 shows as 90.
                    decimal humidity = (decimal)taskData.Humidity;
                    if (humidity < 0m)
                    {
                        humidity = 0m;
                    }
                    if (humidity > 90m)
                    {
                        humidity = 90m;
                    }
                    this.numHumidity.Value = humidity;   //湿度值
                    // Setting this index raises SelectedIndexChanged, so the external reference
                    // inputs show or hide to match the stored mode.
                    this.cboInputCjcType.SelectedIndex = (int)taskData.CJCMode;
                    if (taskData.CJCMode == CJCModeEnum.Ext_Ref)
                    {
                        this.txtInputRefValue.Text = taskData.CJCNativeValue;
                    }
                    this.cboSwitchTripFunction.SelectedIndex = (int)taskData.SwitchOptions;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 刷新被检设备的数据
        /// </summary>
        /// <param name="uutInstrumentdata">被检设备的数据</param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (null == uutInstrumentdata)
            {
                return;
            }

            // The name comes from the instrument and cannot be edited, so CheckData's empty-name
            // check only fails when Identity is empty.
            this.txtName.Text = uutInstrumentdata.Identity;
            this.txtName.ReadOnly = true;
            this.txtTolerance.Text = string.Format("{0} {1}", uutInstrumentdata.ToleranceNativeValue, uutInstrumentdata.InputUnitName);  //偏差±公差
            // For example, "Input", "0", "100" and "V" give "Input (0~100)V", with no space before
            // the unit, unlike the tolerance and set point lines.
            this.txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}", uutInstrumentdata.InputItemName, uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
            this.txtSetPoint.Text = string.Format("{0} {1}", uutInstrumentdata.SetPointNativeString, uutInstrumentdata.InputUnitName);
            // The unit label for the external reference value follows the instrument's input unit.
            this.lblInputRefValueUnit.Text = uutInstrumentdata.InputUnitName;
        }

        /// <summary>
        /// 获取项目资源文件信息
        /// </summary>
        /// <param name="name">资源名称</param>
        private string GetResourcesMsg(string name)
        {
            // Looks the name up in the project resources for the current UI culture;
            // ResourceManager returns null when the name is missing.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(name, culture);
        }

        /// <summary>
        /// 初始化一些参数
        /// </summary>
        private void InitialParameters()
        {
            if (this.cboSwitchTripFunction.Items.Count > 0)
            {
                this.cboSwitchTripFunction.Items.Clear();
            }

            // The trip-function list is data-bound, while the reference-mode list below is filled
            // with fixed item strings.
            this.cboSwitchTripFunction.DataSource = Constant.SWITCH_TRIP_FUNCTION_ITEM;

            if (this.cboInputCjcType.Items.Count > 0)
            {
                this.cboInputCjcType.Items.Clear();
            }

            // Item order matters: index 0 maps to the first CJCModeEnum value and index 1 to the
            // value used for the external reference.
            this.cboInputCjcType.Items.AddRange(new string[] { "Int.Ref", "Ext.Ref" });
        }

        /// <summary>
        /// 检查数据的准确性
        /// </summary>
        /// <returns>返回布尔值标识数据的准确性</returns>
        private bool CheckData()
        {
            bool status = true;

            //校验名称是否为空
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                // Returns at the first failed check, so only one warning is shown at a time.
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                                MessageManager.GetMessage("MESSAGE_W_WARNING"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                status = false;
                return status;
            }

            //检查外部冷端的值是否正确
            if (this.cboInputCjcType.SelectedIndex == (int)CJCModeEnum.Ext_Ref)
            {
                string temp = this.txtInputRefValue.Text;
                double refValue = 0;
                // TryParse uses the current culture, so under a comma-decimal culture "1,5" is
                // read as 1.5 while an empty box fails.
                if (!double.TryParse(temp, out refValue))
                {
                    MessageBox.Show(GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"),
                                    GetProjectResourcesString("MESSAGE_W_WARNING"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                    // Focus goes back to the faulty reference value so the user can correct it.
                    this.txtInputRefValue.Focus();
                    status = false;
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// 获取字符串的多语言
        /// </summary>
        /// <param name="resourceName">资源文件中的名称</param>
        /// <returns>返回字符串</returns>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(resourceName, culture);
        }

        /// <summary>
        /// 获取字符串多语言并转换为字符串数组
        /// </summary>
        /// <param name="resourceName">字符串名称</param>
        /// <param name="splitChar">字符</param>
        /// <returns>返回字符串</returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Reads the resource text for the current UI culture and hands it, with the split
            // character, to CommonMethod.ConvertToStringArray.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string buffer = Resources.ResourceManager.GetString(resourceName, culture);
            return CommonMethod.ConvertToStringArray(buffer, splitChar);
        }
        #endregion

    }
}
