/*
 * Edits one calibration task for an instrument under test in a fixed dialog, then saves it through
 * CalibrationTaskUIProcess. The caller sets CalTaskData, with UUTData filled, before the form
 * loads, and passes the Add or Edit mode to the constructor. On load, the form binds the
 * trip-function list, fills the read-only instrument fields, and then sets defaults (Add) or
 * stored values (Edit). Commit writes the control values back into that same CalTaskData object,
 * inserts or updates it, raises UpdateTaskDataEvent and closes.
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
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Task
{
    public class RTDSwitchesThermostatsForm : Form
    {
        /// <summary>
        /// Shared with the caller by reference: commit writes the edits into this object itself, so
        /// the caller's object holds them whether or not the save succeeds.
        /// </summary>
        private CalibrationTaskData _calTaskData;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHumidityUnit;
        private MyTextBox txtName;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private MyTextBox txtOperator;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.GroupBox grpSwitchTripFunction;
        private MyComboBox cboSwitchTripFunction;
        private MyTextBox txtInputSignal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSetPoint;
        private MyTextBox txtSetPoint;
        private MyTextBox txtTolerance;
        private System.Windows.Forms.Label lblTolerance;

        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// Raised only after a successful save, just before the form closes, with the same
        /// CalTaskData instance in the args.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;
        
        /// <summary>
        /// Decides the caption, the defaults in SetTaskData, whether CreateDateTime is stamped, and
        /// whether commit inserts or updates.
        /// </summary>
        private ApplicationMode _appMode = default(ApplicationMode);

        [Category("Appearance")]
        [DefaultValueAttribute(typeof(ApplicationMode))]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// Captured once from the current culture at construction and stored on the task at commit
        /// time.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The mode is set after InitializeComponent, but Load has not run yet, so SetTaskData sees
        /// the final mode.
        /// </summary>
        public RTDSwitchesThermostatsForm(ApplicationMode appMode)
        {
            InitializeComponent();
            this.CenterToParent();
            this.AppMode = appMode;
           
            System.Globalization.NumberFormatInfo format = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = format.NumberDecimalSeparator;
        }

        /// <summary>
        /// Fails with a message box when CalTaskData or its UUTData is null. The finally block
        /// still focuses the name box.
        /// </summary>
        private void RTDSwitchesThermostatsForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                // The combo must be bound before SetTaskData sets SelectedIndex in Edit mode, so
                // this runs first.
                InitialParameters();
                RefreshInstrument(this.CalTaskData.UUTData);

                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO")
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        /// <summary>
        /// If CheckData rejects the input, the form stays open and nothing is written.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtName.Focus();
                if (CheckData() == false)
                {
                    return;
                }

                // This is the same object the caller holds, not a copy.
                CalibrationTaskData taskData = this.CalTaskData;

                taskData.TaskName = this.txtName.Text;
                taskData.TemperatureValue = (float)((float)this.numTemperature.Value);
                taskData.TemperatureUnitTag = this.lblTempUnit.Text;
                taskData.Humidity = (float)((float)this.numHumidity.Value);
                taskData.HumidityUnitTag = this.lblHumidityUnit.Text;
                taskData.Operator = this.txtOperator.Text;
                taskData.UpdateDateTime = DateTime.Now;
                // Only non-Edit modes stamp CreateDateTime, so an edited task keeps its original
                // creation time.
                if (this.AppMode != ApplicationMode.Edit)
                {
                    taskData.CreateDateTime = taskData.UpdateDateTime;
                }
                // The combo index is cast straight to the enum, so the order of
                // SWITCH_TRIP_FUNCTION_ITEM must match the enum values. SetTaskData uses the
                // reverse cast.
                taskData.SwitchOptions = (SwitchOptionsEnum)this.cboSwitchTripFunction.SelectedIndex;
                taskData.NumberDecimalSeparator = _numberDecimalSeparator;
                
                bool boolRet = true;
                CalibrationTaskUIProcess ui = new CalibrationTaskUIProcess();
                // Add takes its ID from GetMaxCalTaskID before inserting. Any other mode leaves
                // boolRet true, so the event fires and the form closes without a save.
                switch (this.AppMode)
                {
                    case ApplicationMode.Add: 
                        taskData.TaskID = ui.GetMaxCalTaskID();
                        boolRet = ui.InsertCalTask(taskData);
                        break;
                    case ApplicationMode.Edit:
                        boolRet = ui.UpdateCalTask(taskData);
                        break;
                }

                // When the insert or update returns false, the form stays open with no message.
                if (boolRet)
                {
                    UpdateTaskDataEventArgs e1 = new UpdateTaskDataEventArgs();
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
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO")
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///  只允许输入12位字符串
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When text is selected, the key is passed through unchecked, since typing replaces
            // the selection.
            if (this.txtName.SelectedText.Length > 0)
            {
                return;
            }

            // At 12 or more characters only '.' and backspace (8) get through. For example, with
            // 12 characters typed, 'a' is swallowed but backspace deletes.
            if (this.txtName.Text.Length >= 12)
            {
                if (e.KeyChar != '.' && e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }
            }
        }
        
        /// <summary>
        ///  只允许输入12位字符串
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same limit as txtName_KeyPress: a selection lets any key through, and at 12
            // characters only '.' and backspace pass.
            if (this.txtOperator.SelectedText.Length > 0)
            {
                return;
            }

            if (this.txtOperator.Text.Length >= 12)
            {
                if (e.KeyChar != '.' && e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private void SetTaskData()
        {
            // Builds the caption from two resource strings. Modes other than Add and Edit leave
            // every control as the designer set it.
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));
                    this.txtOperator.Text = string.Empty;
                    // Add defaults: 25 for temperature, 45 for humidity, and the "NONE" trip
                    // function selected by its localized text.
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;
                    this.cboSwitchTripFunction.Text = MessageManager.GetMessage("NONE");
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData calTaskData = this.CalTaskData;
                    this.txtOperator.Text = calTaskData.Operator;

                    // The stored value is clamped to -10..50 because NumericUpDown.Value throws
                    // outside its range. A stored 60.0 shows as 50, and saving then writes back
                    // 50.
                    decimal tempValue = (decimal)calTaskData.TemperatureValue;
                    if (tempValue < -10)
                    {
                        tempValue = -10;
                    }
                    else if (tempValue > 50)
                    {
                        tempValue = 50;
                    }

                    this.numTemperature.Value = tempValue;

                    // Humidity is clamped to 0..90, so a stored 95 shows, and later saves, as 90.
                    decimal tempHumidity = (decimal)calTaskData.Humidity;
                    if (tempHumidity < 0)
                    {
                        tempHumidity = 0;
                    }
                    else if (tempHumidity > 90)
                    {
                        tempHumidity = 90;
                    }
                    this.numHumidity.Value = tempHumidity;
                    
                    this.cboSwitchTripFunction.SelectedIndex = (int)calTaskData.SwitchOptions;
                    break;
            }
        }

        /// <summary>
        /// Returns with fields unchanged on null. The name always comes from the instrument
        /// Identity and is made read-only, in both Add and Edit.
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }

            this.txtName.Text = uutInstrumentdata.Identity;
            this.txtName.ReadOnly = true;

            this.txtTolerance.Text = string.Format("{0} {1}", uutInstrumentdata.ToleranceNativeValue, uutInstrumentdata.InputUnitName);
            // Produces "item (min~max)unit". For example, item R, min "0", max "100" and unit
            // "ohm" give "R (0~100)ohm".
            this.txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}", uutInstrumentdata.InputItemName, uutInstrumentdata.InputMinNativeString,
                uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);

            this.txtSetPoint.Text = string.Format("{0} {1}", uutInstrumentdata.SetPointNativeString, uutInstrumentdata.InputUnitName);
        }

        /// <summary>
        /// Looks the name up under the current UI culture. ResourceManager.GetString returns null
        /// when the name is missing.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, ci);
        }

        private void InitialParameters()
        {
            // Clearing any existing items first means the combo shows only the bound list.
            if (this.cboSwitchTripFunction.Items.Count > 0)
            {
                this.cboSwitchTripFunction.Items.Clear();
            }
            this.cboSwitchTripFunction.DataSource = Telveria.FW.Common.Constant.SWITCH_TRIP_FUNCTION_ITEM;
        }

        /// <summary>
        /// The only rule checked is a non-empty task name. A warning is shown and false is returned
        /// when it is empty.
        /// </summary>
        private bool CheckData()
        {
            bool boolRet = true;
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                boolRet = false;
                return boolRet;
            }

            return boolRet;
        }

        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// Fetches a culture-specific resource string and splits it on splitChar with
        /// CommonMethod.ConvertToStringArray.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string strRet = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);
            return CommonMethod.ConvertToStringArray(strRet, splitChar);
        }

        /// <summary>
        /// Releases the designer components container only on an explicit dispose, then defers to
        /// Form.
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
        /// Builds the controls and wires the Load, Commit, Cancel and two KeyPress handlers.
        /// Temperature allows one decimal place with a maximum of 50, and humidity has a maximum of
        /// 99 with a default of 45.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RTDSwitchesThermostatsForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInputSignal = new MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSetPoint = new System.Windows.Forms.Label();
            this.txtSetPoint = new MyTextBox();
            this.txtTolerance = new MyTextBox();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.grpSwitchTripFunction = new System.Windows.Forms.GroupBox();
            this.cboSwitchTripFunction = new MyComboBox();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.txtName = new MyTextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.txtOperator = new MyTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtInputSignal);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblSetPoint);
            this.groupBox1.Controls.Add(this.txtSetPoint);
            this.groupBox1.Controls.Add(this.txtTolerance);
            this.groupBox1.Controls.Add(this.lblTolerance);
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
            // lblSetPoint
            // 
            resources.ApplyResources(this.lblSetPoint, "lblSetPoint");
            this.lblSetPoint.Name = "lblSetPoint";
            // 
            // txtSetPoint
            // 
            resources.ApplyResources(this.txtSetPoint, "txtSetPoint");
            this.txtSetPoint.Name = "txtSetPoint";
            this.txtSetPoint.ReadOnly = true;
            this.txtSetPoint.TabStop = false;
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
            // RTDSwitchesThermostatsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RTDSwitchesThermostatsForm";
            this.Load += new System.EventHandler(this.RTDSwitchesThermostatsForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSwitchTripFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
