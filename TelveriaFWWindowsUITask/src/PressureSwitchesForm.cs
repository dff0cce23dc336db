/*
 * A dialog that creates or edits one calibration task for a pressure-switch unit under test,
 * working on the CalibrationTaskData the caller assigns to CalTaskData before showing it. On Load
 * it binds the two switch combo lists and fills the read-only instrument fields from
 * CalTaskData.UUTData. It then applies either defaults (Add) or the stored task values clamped to
 * each control's range (Edit). On commit the control values are copied back into CalTaskData,
 * which is inserted or updated through CalibrationTaskUIProcess according to AppMode. After a
 * successful save UpdateTaskDataEvent is raised and the form closes; exceptions are shown in a
 * message box and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;


using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using System.Threading;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;


namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// Enum fields are kept as combo box indexes, so the order of the bound constant lists must
    /// match the enum ordinals in both directions, when loading in SetTaskData and when saving in
    /// tsbtnCommit_Click.
    /// </summary>
    public class PressureSwitchesForm : Form 
    {
        #region Public attribute
        /// <summary>
        /// Task data
        /// </summary>
        private CalibrationTaskData _calTaskData;
        /// <summary>
        /// Get or set the task data.
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }
        #endregion

        #region Delegate event & handler
        /// <summary>
        /// 任务更新事件。
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;
        #endregion

        #region Interface attribute
        /// <summary>
        /// 应用模式属性：用于实现在基础界面框架窗口设计器属性设计界面属性，实现不同应用模式的窗口控制。
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;//默认值
        /// <summary>
        /// 应用模式。
        /// </summary>
        [DefaultValue(typeof(ApplicationMode), "Default")]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            // Selects the Load defaults and the save path; the constructor sets it, and only Add
            // and Edit have branches that change controls or write to storage.
            get { return _appMode; }
            set { _appMode = value; }
        }
        #endregion

        #region Private variables
        /// <summary>
        /// 小数点
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;
        #endregion
         /// <summary>
         /// appMode is stored before Load runs, because SetTaskData and the commit handler both
         /// branch on it.
         /// </summary>
         public PressureSwitchesForm(ApplicationMode appMode)
        {
            InitializeComponent();
           

            this.CenterToParent();
            this.AppMode = appMode;

            // The separator of the constructing thread's culture is read once here and copied into
            // NumberDecimalSeparator on every save, alongside the native switch error string.
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = nfi.NumberDecimalSeparator;
        }

        /// <summary>
        /// Order matters: InitialParameters binds the combo lists first because SetTaskData checks
        /// stored indexes against their Items.Count, and RefreshInstrument fills the name and
        /// instrument fields before SetTaskData sets the task fields.
        /// </summary>
        private void PressureSwitchesForm_Load(object sender, EventArgs e)
        {
            try
            {
                #region Prepare
                // CalTaskData and its UUTData must be assigned before the form is shown; otherwise
                // the message is displayed, the controls keep their designer defaults and the form
                // stays open.
                if (null == CalTaskData || null == CalTaskData.UUTData)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();
                this.RefreshInstrument(CalTaskData.UUTData);
                SetTaskData();
                #endregion
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs after a failed load as well as a successful one.
                this.txtName.SelectAll();
                this.txtName.Focus();

            }
        }
        #region Button event handler
        /// <summary>
        /// Save task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                //CheckData()前，先转移焦点，让某些能触发LostFocus事件的控件，可以被触发。 
                this.txtName.Focus();

                // CheckData only rejects an empty name, showing its own warning; nothing is
                // written to the task in that case.
                if (!CheckData()) return;

                #region Update task data object
                
                CalibrationTaskData calTaskData = this.CalTaskData;

                calTaskData.TaskName = this.txtName.Text;
                // Decimal control values are narrowed to float, and the unit tags are taken from
                // the label texts exactly as displayed.
                calTaskData.TemperatureValue = (float)this.numTemperature.Value;
                calTaskData.TemperatureUnitTag = this.lblTempUnit.Text;
                calTaskData.Humidity = (float)this.numHumidity.Value;
                calTaskData.HumidityUnitTag = this.lblHumidityUnit.Text;
                calTaskData.Repeats = (int)this.numRepeats.Value;
                calTaskData.Operator = this.txtOperator.Text;
                // The update time is set to now in every mode; the creation time is kept when
                // editing an existing task.
                calTaskData.UpdateDateTime = System.DateTime.Now;
                if (this.AppMode != ApplicationMode.Edit)
                    calTaskData.CreateDateTime = calTaskData.UpdateDateTime;

                // SelectedIndex is cast straight to the enum, so item order must follow the enum
                // ordinals; with no selection the index -1 becomes the enum value -1.
                calTaskData.SwitchOptions = (SwitchOptionsEnum)this.cboSwitchTripFunction.SelectedIndex;
                calTaskData.SwitchActionType = (Telveria.FW.Common.STActionType)this.cboTripType.SelectedIndex;
                calTaskData.SwitchErrorNativeString = this.txtSwitchError.Text;
                calTaskData.NumberDecimalSeparator = this._numberDecimalSeparator;
                
                #endregion

                #region Process data
                bool result = true;
                CalibrationTaskUIProcess uiCalibrationTaskProcess = new CalibrationTaskUIProcess();
                // Only Add and Edit have cases; in any other mode, such as View, nothing is
                // stored, result stays true, and the event below still fires and the form closes.
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:

                        // The ID returned by GetMaxCalTaskID is assigned before InsertCalTask, so
                        // the inserted record carries it.
                        calTaskData.TaskID = uiCalibrationTaskProcess.GetMaxCalTaskID();
                        result = uiCalibrationTaskProcess.InsertCalTask(calTaskData);

                        break;
                    case ApplicationMode.Edit:

                        result = uiCalibrationTaskProcess.UpdateCalTask(calTaskData);

                        break;
                }
                #endregion

                #region task save data result display
                // A false result leaves the form open with no message; exceptions from the process
                // calls reach the catch below instead.
                if (result)
                {
                    UpdateTaskDataEventArgs args = new UpdateTaskDataEventArgs();
                    args.CalTaskData = CalTaskData;
                    // Raised with the CalTaskData reference, and only when at least one handler is
                    // attached.
                    if (this.UpdateTaskDataEvent != null)
                    {
                        this.UpdateTaskDataEvent(args);
                    }
                    this.Close();
                } 
                #endregion

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Cancel task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without copying any control values into CalTaskData and without raising
            // UpdateTaskDataEvent.
            this.Close();
        }
        #endregion

        /// <summary>
        /// Limit text box to input 12 chars.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With text selected, the typed key replaces the selection, so the length limit is not
            // applied.
            if (this.txtName.SelectedText.Length > 0)
                return;

            // At 12 or more characters every key is swallowed except '.' and backspace (char 8);
            // with 12 characters typed, 'A' is blocked, backspace deletes, and '.' is still
            // accepted, giving 13.
            if (this.txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Limit text box to input 12 chars.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as txtName_KeyPress: a selection lifts the limit, and at 12 characters
            // only '.' and backspace get through.
            if (this.txtOperator.SelectedText.Length > 0)
                return;

            if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Update display data of selected items.
        /// </summary>
        private void SetTaskData()
        {
            // Only Add and Edit change the controls; any other mode keeps what the designer and
            // InitialParameters set.
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format(@"{0} {1}", this.GetProjectResourcesString(@"APPLICATION_MODE_ADD_NEW"),
                                               this.GetProjectResourcesString(@"CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    // Add-mode defaults are 25 for temperature, 45 for humidity and one repeat,
                    // and txtSwitchError keeps the "1.0" set by InitialParameters.
                    this.numTemperature.Value = (decimal)(25);
                    this.numHumidity.Value = (decimal)45;
                    this.numRepeats.Value = 1;

                    // On these DropDownList combos, assigning Text selects the bound item whose
                    // text matches the localized NONE message.
                    this.cboSwitchTripFunction.Text = MessageManager.GetMessage("NONE");
                    this.cboTripType.Text = MessageManager.GetMessage("NONE");
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format(@"{0} {1}", this.GetProjectResourcesString(@"APPLICATION_MODE_EDIT"),
                                                 this.GetProjectResourcesString(@"CAPTION_TASK"));
                    CalibrationTaskData calTaskData = this.CalTaskData;
                    this.txtOperator.Text = calTaskData.Operator;
                    //temperature
                    decimal temperature = (decimal)calTaskData.TemperatureValue;
                    // Values are clamped to the control's own limits before assignment, since
                    // NumericUpDown.Value throws outside Minimum..Maximum; a stored 60.0, for
                    // example, is shown as 50, the designer Maximum.
                    if (temperature < this.numTemperature.Minimum)
                    {
                        temperature = this.numTemperature.Minimum;
                    }
                    else if (temperature > this.numTemperature.Maximum)
                    {
                        temperature = this.numTemperature.Maximum;
                    }
                    this.numTemperature.Value = temperature;

                    //humidity
                    decimal humidity = (decimal)calTaskData.Humidity;
                    // Humidity is clamped to fixed bounds of 0 to 90 rather than to the control's
                    // limits; a stored 95 becomes 90 even though the control itself allows up to
                    // 99.
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    this.numHumidity.Value = humidity;

                    //repeate
                    decimal repeats = calTaskData.Repeats;
                    // Repeats use the designer limits of 1 to 3, so a stored 0 becomes 1 and a
                    // stored 5 becomes 3.
                    if (repeats < this.numRepeats.Minimum)
                    {
                        repeats = this.numRepeats.Minimum;
                    }
                    else if (repeats > this.numRepeats.Maximum)
                    {
                        repeats = this.numRepeats.Maximum;
                    }
                    this.numRepeats.Value = repeats;

                    //指定默认值
                    int switchOptionsOrder = (int)calTaskData.SwitchOptions;
                    // Reverse of the index cast in tsbtnCommit_Click: the stored value becomes
                    // SelectedIndex only when it is a valid item index, e.g. 2 with 4 items, while
                    // -1 or 4 falls back to the NONE text.
                    if (switchOptionsOrder > -1 && switchOptionsOrder < this.cboSwitchTripFunction.Items.Count)
                        this.cboSwitchTripFunction.SelectedIndex = switchOptionsOrder;
                    else
                        this.cboSwitchTripFunction.Text = MessageManager.GetMessage("NONE");

                    int switchActionTypeOrder = (int)calTaskData.SwitchActionType;
                    if (switchActionTypeOrder > -1 && switchActionTypeOrder < this.cboTripType.Items.Count)
                        this.cboTripType.SelectedIndex = switchActionTypeOrder;
                    else
                        this.cboTripType.Text = MessageManager.GetMessage("NONE");

                    // Replaces the "1.0" default from InitialParameters with the stored native
                    // string.
                    this.txtSwitchError.Text = calTaskData.SwitchErrorNativeString;
                    break;
            }
        }

        /// <summary>
        /// Refresh instument info about the unit under test.
        /// </summary>
        /// <param name="uutInstrumentdata"></param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // Leaves the controls untouched when there is no instrument; Load has already rejected
            // a null UUTData before calling this.
            if (null == uutInstrumentdata) return;

            // The task name comes from the instrument Identity and cannot be edited, so after this
            // runs CheckData fails only when Identity is empty.
            this.txtName.Text = uutInstrumentdata.Identity; //型号
            this.txtName.ReadOnly = true;
            // Range and set point are shown as native strings followed by the unit; for example,
            // minimum "0", maximum "10" and unit "bar" give "(0~10)bar", and a set point of "5"
            // gives "5bar".
            this.txtPressureRange.Text = string.Format(@"({0}~{1}){2}", uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
            this.txtSetPoint.Text = string.Format(@"{0}{1}", uutInstrumentdata.SetPointNativeString, uutInstrumentdata.InputUnitName);

            double setPointValue = Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(uutInstrumentdata.SetPointNativeString);
            double rangeMinValue = Telveria.FW.Common.CommonMethod.ConvertToDoubleFromNativeString(uutInstrumentdata.InputMinNativeString);
            double rangeValue = setPointValue - rangeMinValue;
        }

        /// <summary>
        /// 获取资源txt信息（结合应用模块主窗口）
        /// </summary>
        /// <param name="name">资源名称</param>
        /// <returns>语言资源</returns>
        private string GetResourcesMsg(string name)
        {
            // Looks the key up in this assembly's resources for the current UI culture;
            // ResourceManager.GetString returns null for an unknown key.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, culture);
        }

        /// <summary>
        /// 参数初始化设置。 
        /// </summary>
        private void InitialParameters()
        {
            //SWITC_TRIP_FUNCTION
            if (this.cboSwitchTripFunction.Items.Count > 0)
            {
                // Earlier items are cleared before binding, so the list holds only the constant's
                // entries, and SwitchOptionsEnum indexes depend on their order.
                this.cboSwitchTripFunction.Items.Clear();
            }
            this.cboSwitchTripFunction.DataSource = Telveria.FW.Common.Constant.SWITCH_TRIP_FUNCTION_ITEM;


            // Default switch error for a new task; SetTaskData replaces it in Edit mode.
            this.txtSwitchError.Text = "1.0";
            if (this.cboTripType.Items.Count > 0)
                this.cboTripType.Items.Clear();
            // Bound the same way as the trip function list; its order must match the STActionType
            // ordinals used by the casts on save and load.
            this.cboTripType.DataSource = Telveria.FW.Common.Constant.SWITCH_TRIP_TYPE_ITEM;


        }

        /// <summary>
        /// 数据检查。 
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // The task name is the only field checked; the numeric fields are held in range by
            // their controls, and the combos are not checked.
            bool result = true;

            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                MessageManager.GetMessage("MESSAGE_W_WARNING"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                result = false;

                return result;
            }

            return result;
        }

        /// <summary>
        ///  获得工程资源信息。（结合应用模块主窗口）
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            // Same lookup as GetResourcesMsg, used here for window captions and the empty-name
            // warning.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
        }

        /// <summary>
        /// 获得项目资源信息转换后的字符串数组。 
        /// </summary>
        /// <param name="resourceName"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Fetches a resource string for the current UI culture and splits it on splitChar
            // through CommonMethod.ConvertToStringArray.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            string resX = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
            return CommonMethod.ConvertToStringArray(resX, splitChar);
        }

        #region 自动生成的代码
        

        /// <summary> 清理所有正在使用的资源。</summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not from the
            // finalizer path, before Form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 设计器支持所需的键 - 不要
        /// 使用代码编辑器修改此方法的内容。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureSwitchesForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.lblSetPoint = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboTripType = new System.Windows.Forms.ComboBox();
            this.lblTripType = new System.Windows.Forms.Label();
            this.txtSwitchError = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
            this.txtPressureRange = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSwitchError = new System.Windows.Forms.Label();
            this.numRepeats = new System.Windows.Forms.NumericUpDown();
            this.lblRepeats = new System.Windows.Forms.Label();
            this.txtSetPoint = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.grpSwitchTripFunction = new System.Windows.Forms.GroupBox();
            this.cboSwitchTripFunction = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.txtName = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.txtOperator = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).BeginInit();
            this.grpSwitchTripFunction.SuspendLayout();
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
            // lblSetPoint
            // 
            resources.ApplyResources(this.lblSetPoint, "lblSetPoint");
            this.lblSetPoint.Name = "lblSetPoint";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cboTripType);
            this.groupBox1.Controls.Add(this.lblTripType);
            this.groupBox1.Controls.Add(this.txtSwitchError);
            this.groupBox1.Controls.Add(this.lblSetPoint);
            this.groupBox1.Controls.Add(this.txtPressureRange);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblSwitchError);
            this.groupBox1.Controls.Add(this.numRepeats);
            this.groupBox1.Controls.Add(this.lblRepeats);
            this.groupBox1.Controls.Add(this.txtSetPoint);
            this.groupBox1.Controls.Add(this.grpSwitchTripFunction);
            this.groupBox1.Controls.Add(this.numHumidity);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblHumidityUnit);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblTemperature);
            this.groupBox1.Controls.Add(this.numTemperature);
            this.groupBox1.Controls.Add(this.txtOperator);
            this.groupBox1.Controls.Add(this.lblHumidity);
            this.groupBox1.Controls.Add(this.lblTempUnit);
            this.groupBox1.Controls.Add(this.lblOperator);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cboTripType
            // 
            resources.ApplyResources(this.cboTripType, "cboTripType");
            this.cboTripType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTripType.FormattingEnabled = true;
            this.cboTripType.Name = "cboTripType";
            // 
            // lblTripType
            // 
            resources.ApplyResources(this.lblTripType, "lblTripType");
            this.lblTripType.Name = "lblTripType";
            // 
            // txtSwitchError
            // 
            resources.ApplyResources(this.txtSwitchError, "txtSwitchError");
            this.txtSwitchError.Name = "txtSwitchError";
            // 
            // txtPressureRange
            // 
            resources.ApplyResources(this.txtPressureRange, "txtPressureRange");
            this.txtPressureRange.Name = "txtPressureRange";
            this.txtPressureRange.ReadOnly = true;
            this.txtPressureRange.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblSwitchError
            // 
            resources.ApplyResources(this.lblSwitchError, "lblSwitchError");
            this.lblSwitchError.Name = "lblSwitchError";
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
            // txtSetPoint
            // 
            resources.ApplyResources(this.txtSetPoint, "txtSetPoint");
            this.txtSetPoint.Name = "txtSetPoint";
            this.txtSetPoint.ReadOnly = true;
            this.txtSetPoint.TabStop = false;
            // 
            // grpSwitchTripFunction
            // 
            resources.ApplyResources(this.grpSwitchTripFunction, "grpSwitchTripFunction");
            this.grpSwitchTripFunction.Controls.Add(this.cboSwitchTripFunction);
            this.grpSwitchTripFunction.Name = "grpSwitchTripFunction";
            this.grpSwitchTripFunction.TabStop = false;
            // 
            // cboSwitchTripFunction
            // 
            resources.ApplyResources(this.cboSwitchTripFunction, "cboSwitchTripFunction");
            this.cboSwitchTripFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSwitchTripFunction.FormattingEnabled = true;
            this.cboSwitchTripFunction.Name = "cboSwitchTripFunction";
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
            // PressureSwitchesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PressureSwitchesForm";
            this.Load += new System.EventHandler(this.PressureSwitchesForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeats)).EndInit();
            this.grpSwitchTripFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
  
        #endregion
        #endregion
        #region Control declaration

        /// <summary>
        /// Designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Toolstrip definition.
        /// </summary>
        private ToolStrip toolStrip1;

        /// <summary>
        /// "Save&Exit" button.
        /// </summary>
        private ToolStripButton tsbtnCommit;

        /// <summary>
        /// Button seperator.
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// "Cancel" button.
        /// </summary>
        private ToolStripButton tsbtnCancel;

        /// <summary>
        /// Set point label.
        /// </summary>
        private Label lblSetPoint;

        /// <summary>
        /// 本次任务box。
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// Humidity.
        /// </summary>
        private NumericUpDown numHumidity;

        /// <summary>
        /// Name label.
        /// </summary>
        private Label lblName;

        /// <summary>
        /// Humidity unit label.
        /// </summary>
        private Label lblHumidityUnit;

        /// <summary>
        /// Name.
        /// </summary>
        private MyTextBox txtName;

        /// <summary>
        /// Temperature label.
        /// </summary>
        private Label lblTemperature;

        /// <summary>
        /// Temperature.
        /// </summary>
        private NumericUpDown numTemperature;

        /// <summary>
        /// Operator.
        /// </summary>
        private MyTextBox txtOperator;

        /// <summary>
        /// Humidity label.
        /// </summary>
        private Label lblHumidity;

        /// <summary>
        /// Temperature unit label.
        /// </summary>
        private Label lblTempUnit;

        /// <summary>
        /// Operator label.
        /// </summary>
        private Label lblOperator;

        /// <summary>
        /// Set point.
        /// </summary>
        private MyTextBox txtSetPoint;

        /// <summary>
        /// Switch/Trip function groupbox.
        /// </summary>
        private GroupBox grpSwitchTripFunction;

        /// <summary>
        /// Switch/Trip function combox.
        /// </summary>
        private MyComboBox cboSwitchTripFunction;

        /// <summary>
        /// Repeats.
        /// </summary>
        private NumericUpDown numRepeats;

        /// <summary>
        /// Repeats label.
        /// </summary>
        private Label lblRepeats;
        /// <summary>
        /// Range.
        /// </summary>
        private MyTextBox txtPressureRange;
        /// <summary>
        /// Range label.
        /// </summary>
        private Label label2;
        /// <summary>
        /// 开关误差
        /// </summary>
        private Label lblSwitchError;
        /// <summary>
        /// Switch error entry; its text is saved unparsed as SwitchErrorNativeString.
        /// </summary>
        private NumeralTextBox txtSwitchError;
        /// <summary>
        /// Trip type list; its SelectedIndex is saved as STActionType.
        /// </summary>
        private ComboBox cboTripType;
        private Label lblTripType;

        #endregion
    }
}
