/*
 * Provides a fixed dialog for adding or editing a calibration task for a flow volume totalizer,
 * working on the CalibrationTaskData object the caller assigns before showing it. On load it
 * requires that object and its UUTData, binds the unit and decimals lists, and copies the
 * instrument identity into the locked name field. It then either fills defaults (Add) or clamps
 * stored values into the controls (Edit). Commit runs CheckData, writes every field back onto the
 * same object, inserts or updates it through CalibrationTaskUIProcess according to AppMode, raises
 * UpdateTaskDataEvent with it and closes. The chosen output decimals also set the range and
 * precision of the total field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Task.Properties;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;

namespace Telveria.FW.WindowsUI.Task
{
    public class FlowVolumeTotalizersForm : Form
    {
        #region Definition
        /// <summary>
        /// The task record shown and saved. Commit writes into this same instance rather than a
        /// copy, so the caller's object is already changed before the insert or update result is
        /// known.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;
        /// <summary>
        /// Chooses the caption, whether fields are loaded from the record, and whether commit
        /// inserts, updates or saves nothing.
        /// </summary>
        private ApplicationMode _appMode = default(ApplicationMode);

        /// <summary>
        /// Separator of the current thread culture at construction time. It is stored with the task
        /// alongside the tolerance, which is kept as the raw typed text.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// Raised from commit whenever the result is true, with the saved record as argument;
        /// handlers run before the form closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent = null;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHumidityUnit;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numTotal;
        private System.Windows.Forms.Label lblTotalUnit;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboOutputDecimals;
        private System.Windows.Forms.NumericUpDown numK;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblKUnit;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboOutputUnits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOutputUnit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numPulse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblToleranceUnit;
        private System.Windows.Forms.Label lblTolerance;
        private Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox txtTolerance;
        #endregion

        #region Properties
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        [Category("Appearance"), DefaultValue(typeof(ApplicationMode))]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Mode is fixed at construction. The decimal separator is read from CurrentCulture, while
        /// resource strings later use CurrentUICulture.
        /// </summary>
        public FlowVolumeTotalizersForm(ApplicationMode appMode)
        {
            InitializeComponent();

            CenterToParent();
            AppMode = appMode;

            System.Globalization.NumberFormatInfo nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = nfi.NumberDecimalSeparator;
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Order matters. InitialParameters binds the lists first so that SetTaskData can select a
        /// decimals index, and that selection resets the total field's range before the stored
        /// total is clamped into it. Any failure, including null task data, is shown as an
        /// information box and leaves the form open with whatever was filled so far; the finally
        /// block still focuses the name field.
        /// </summary>
        private void FlowVolumeTotalizersForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(Telveria.FW.Common.CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();
                
                RefreshInstrument(CalTaskData.UUTData);

                SetTaskData();                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                txtName.SelectAll();
                txtName.Focus();
            }
        }
        /// <summary>
        /// Nothing is written back unless CheckData passes. A thrown exception, such as an
        /// int.Parse failure on the decimals text, is shown and keeps the form open, but fields
        /// already copied stay on the task object.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                txtName.Focus();
                if (!CheckData())                
                {
                    return;
                }

                CalibrationTaskData saveCalTaskData = CalTaskData;

                saveCalTaskData.TaskName = txtName.Text;
                saveCalTaskData.TemperatureValue = (float)numTemperature.Value;
                saveCalTaskData.TemperatureUnitTag = lblTempUnit.Text;
                saveCalTaskData.Humidity = (float)numHumidity.Value;
                saveCalTaskData.HumidityUnitTag = lblHumidityUnit.Text;
                saveCalTaskData.Operator = txtOperator.Text;

                saveCalTaskData.PulseFrequency = (float)numPulse.Value;
                saveCalTaskData.OutputUnitName = cboOutputUnits.Text;
                saveCalTaskData.OutputDecimals = int.Parse(cboOutputDecimals.Text);
                saveCalTaskData.KFactor = (float)numK.Value;
                saveCalTaskData.Total = (float)numTotal.Value;

                // Tolerance is kept as the text typed, not as a parsed number; CheckData has
                // already confirmed that it parses under the current culture.
                saveCalTaskData.ToleranceNativeValue = txtTolerance.Text;

                // The update time is set on every commit. The creation time is kept when editing.
                saveCalTaskData.UpdateDateTime = DateTime.Now;
                if (this.AppMode != ApplicationMode.Edit)
                {
                    saveCalTaskData.CreateDateTime = saveCalTaskData.UpdateDateTime;
                }
                saveCalTaskData.NumberDecimalSeparator = _numberDecimalSeparator;

                bool result = true;
                Telveria.FW.UIProcess.CalibrationTaskUIProcess calTaskUIProcess = new Telveria.FW.UIProcess.CalibrationTaskUIProcess();
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // A new task takes its ID from GetMaxCalTaskID before insertion. In a mode
                        // other than Add or Edit nothing is saved, result stays true, and the
                        // event still fires and the form closes.
                        saveCalTaskData.TaskID = calTaskUIProcess.GetMaxCalTaskID();
                        result = calTaskUIProcess.InsertCalTask(saveCalTaskData);
                        break;
                    case ApplicationMode.Edit:
                        result = calTaskUIProcess.UpdateCalTask(saveCalTaskData);
                        break;
                    default:
                        break;
                }

                // A false result from insert or update leaves the form open with no message, so
                // the user can retry or cancel.
                if (result)
                {
                    UpdateTaskDataEventArgs updateTaskDataEventArgs = new UpdateTaskDataEventArgs();
                    updateTaskDataEventArgs.CalTaskData = saveCalTaskData;
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(updateTaskDataEventArgs);
                    }

                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Caps typed input at 12 characters unless text is selected, since typing then replaces
        /// the selection. At 12 or more characters only '.' and backspace (0x08) get through. For
        /// example, a 12-character name accepts '.' and becomes 13 long, while 'a' is swallowed.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtName.SelectedText.Length > 0)
            {
                return;
            }
            if (txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same 12-character key limit as the name field, applied to the operator.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtOperator.SelectedText.Length > 0)
            {
                return;
            }
            if (txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the three unit labels in step with the output unit text, whether typed or picked.
        /// For a unit text of m3 the K factor label reads m3/P, and the total and tolerance labels
        /// show m3.
        /// </summary>
        private void cboOutputUnits_TextChanged(object sender, EventArgs e)
        {
            lblKUnit.Text = string.Format("{0}/P", cboOutputUnits.Text);
            lblToleranceUnit.Text = lblTotalUnit.Text = cboOutputUnits.Text;
        }
        /// <summary>
        /// Sets the total field's upper bound and precision from the chosen decimals. A value of 0
        /// gives 999999 with no decimal places; otherwise the bound is 9999999 × 10^-d, so 1 gives
        /// 999999.9, 2 gives 99999.99 and 3 gives 9999.999.
        /// </summary>
        private void cboOutputDecimals_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                double decimals = double.Parse(cboOutputDecimals.Text.Trim());
                double max = 0;

                if (decimals == 0)
                {
                    max = (double)999999;
                }
                else
                {
                    max = 9999999 * Math.Pow(10, -decimals);
                }

                numTotal.Minimum = 0;
                numTotal.Maximum =(decimal)max; 
                numTotal.DecimalPlaces = (int)decimals;
            }
            finally
            {                
            }

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Add sets only the caption, an empty operator and defaults of 25 degrees and 45 percent,
        /// leaving the other fields at the values set in InitializeComponent. Edit copies the
        /// record into the controls, clamping each number first because NumericUpDown.Value throws
        /// outside Minimum..Maximum.
        /// </summary>
        private void SetTaskData()
        {
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));

                    txtOperator.Text = string.Empty;

                    numTemperature.Value = 25;
                    numHumidity.Value = 45;
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));

                    CalibrationTaskData saveCalTaskData = CalTaskData;

                    txtOperator.Text = saveCalTaskData.Operator;

                    decimal temperatureValue = (decimal)saveCalTaskData.TemperatureValue;
                    if (temperatureValue < numTemperature.Minimum)
                    {
                        temperatureValue = numTemperature.Minimum;
                    }
                    else if (temperatureValue > numTemperature.Maximum)
                    {
                        temperatureValue = numTemperature.Maximum;
                    }
                    numTemperature.Value = temperatureValue;

                    // Humidity is bounded to 0..90 here, although the control itself accepts up to
                    // 99.
                    decimal humidityValue = (decimal)saveCalTaskData.Humidity;
                    if (humidityValue < 0)
                    {
                        humidityValue = 0;
                    }
                    else if (humidityValue > 90)
                    {
                        humidityValue = 90;
                    }
                    numHumidity.Value = humidityValue;

                    decimal pulse = (decimal)saveCalTaskData.PulseFrequency;
                    if (pulse < numPulse.Minimum)
                    {
                        numPulse.Value = numPulse.Minimum;
                    }
                    else if (pulse > numPulse.Maximum)
                    {
                        numPulse.Value = numPulse.Maximum;
                    }
                    else
                    {
                        numPulse.Value = pulse;
                    }

                    cboOutputUnits.Text = saveCalTaskData.OutputUnitName;
                    // The decimals list holds 0 to 3 in order, so the stored count doubles as the
                    // index; a count outside that range keeps the current selection. Changing the
                    // selection fires the decimals handler, which sets the total's range before
                    // the total below is clamped.
                    if (saveCalTaskData.OutputDecimals >= 0 && saveCalTaskData.OutputDecimals < cboOutputDecimals.Items.Count)
                    {
                        cboOutputDecimals.SelectedIndex = saveCalTaskData.OutputDecimals;
                    }

                    //verify data
                    decimal kFactor = (decimal)saveCalTaskData.KFactor;
                    // numK keeps the NumericUpDown default range of 0 to 100 with four decimals,
                    // so a larger stored K factor is shown, and later saved, as 100.
                    if (kFactor < numK.Minimum)
                    {
                        numK.Value = numK.Minimum;
                    }
                    else if (kFactor > numK.Maximum)
                    {
                        numK.Value = numK.Maximum;
                    }
                    else
                    {
                        numK.Value = kFactor;
                    }

                    // Example: with 3 decimals the maximum is 9999.999, so a stored total of
                    // 12345.678 is shown and later saved as 9999.999.
                    decimal total = (decimal)saveCalTaskData.Total;
                    if (total < numTotal.Minimum)
                    {
                        numTotal.Value = numTotal.Minimum;
                    }
                    else if (total > numTotal.Maximum)
                    {
                        numTotal.Value = numTotal.Maximum;
                    }
                    else
                    {
                        numTotal.Value = total;
                    }

                    txtTolerance.Text = saveCalTaskData.ToleranceNativeValue;  

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the instrument identity as the task name and makes that field read-only; with a
        /// null instrument the name stays editable.
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }

            txtName.Text = uutInstrumentdata.Identity;
            txtName.ReadOnly = true;
        }

        /// <summary>
        /// Looks the name up in the project resources for the current UI culture.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Resources.ResourceManager resourceManager = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager;
            return resourceManager.GetString(name, ci);
        }

        /// <summary>
        /// Binds the output unit names and the decimal choices 0 to 3, clearing any items added
        /// earlier first.
        /// </summary>
        private void InitialParameters()
        {
            if (cboOutputUnits.Items.Count > 0)
            {
                cboOutputUnits.Items.Clear();
            }
            cboOutputUnits.DataSource = Telveria.FW.Common.Constant.FLOW_VOLUME_TOTALIZERS_OUTPUT_ITEM;

            if (cboOutputDecimals.Items.Count > 0)
            {
                cboOutputDecimals.Items.Clear();
            }
            cboOutputDecimals.DataSource = new int[] { 0, 1, 2, 3 };
        }

        /// <summary>
        /// Checks in order: name present, tolerance present, tolerance parses as a float under the
        /// current culture, then 0 &lt; tolerance ≤ 2 × total. The first failure warns, focuses the
        /// field where relevant and returns false. Example: with a total of 100, 150 passes and 250
        /// fails; with a total of 0, every tolerance fails.
        /// </summary>
        private bool CheckData()
        {
            bool result = true;
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                result = false;
                return result;
            }
            if (string.IsNullOrEmpty(txtTolerance.Text))
            {
                MessageBox.Show(string.Format(
                    GetProjectResourcesString("MESSAGE_I_ENTER_ITEM_BEFORE_PROCEEDING"), GetProjectResourcesString("MESSAGE_P_TOLERANCE"))
                    , MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtTolerance.Focus();
                result = false;
                return result;
            }
            float tolerance = 0;
            string toleranceValue = txtTolerance.Text;
            float totalValue = (float)numTotal.Value;
            
            if (float.TryParse(toleranceValue, out tolerance))
            {
                if (tolerance <= 0 || tolerance > totalValue * 2)
                {
                    MessageBox.Show(GetProjectResourcesString("MESSAGE_I_IS_INVALID_TOLERANCE")
                        , MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtTolerance.SelectAll();
                    txtTolerance.Focus();
                    result = false;
                    return result;
                }
            }
            else
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), GetProjectResourcesString("MESSAGE_W_WARNING")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtTolerance.SelectAll();
                txtTolerance.Focus();
                result = false;
                return result;
            }

            return result;
        }
        /// <summary>
        /// Same lookup as GetResourcesMsg: the resource string for the current UI culture.
        /// </summary>
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Resources.ResourceManager resourceManager = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager;
            return resourceManager.GetString(resourceName, ci);
        }
        /// <summary>
        /// Fetches a resource string for the UI culture and splits it on splitChar through
        /// CommonMethod.ConvertToStringArray.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Resources.ResourceManager resourceManager = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager;
            string resourceString = resourceManager.GetString(resourceName, ci);
            return Telveria.FW.Common.CommonMethod.ConvertToStringArray(resourceString, splitChar);
        }
        #endregion

        #region Component Designer
        /// <summary>
        /// Disposes the component container when called from Dispose, then lets the base form
        /// release its controls.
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
        /// Builds the controls, applies localized text and layout from the form's resources, and
        /// wires the Load, commit, cancel, key-press, unit and decimals handlers. The temperature,
        /// humidity and pulse ranges set here are the bounds SetTaskData clamps against. The
        /// total's three decimal places are replaced once a decimals entry is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowVolumeTotalizersForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numTotal = new System.Windows.Forms.NumericUpDown();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.cboOutputDecimals = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numK = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblKUnit = new System.Windows.Forms.Label();
            this.cboOutputUnits = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOutputUnit = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numPulse = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtTolerance = new Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox();
            this.lblToleranceUnit = new System.Windows.Forms.Label();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numK)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulse)).BeginInit();
            this.groupBox4.SuspendLayout();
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.numTotal);
            this.groupBox2.Controls.Add(this.lblTotalUnit);
            this.groupBox2.Controls.Add(this.cboOutputDecimals);
            this.groupBox2.Controls.Add(this.numK);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblKUnit);
            this.groupBox2.Controls.Add(this.cboOutputUnits);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblOutputUnit);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // numTotal
            // 
            resources.ApplyResources(this.numTotal, "numTotal");
            this.numTotal.DecimalPlaces = 3;
            this.numTotal.Name = "numTotal";
            // 
            // lblTotalUnit
            // 
            resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
            this.lblTotalUnit.Name = "lblTotalUnit";
            // 
            // cboOutputDecimals
            // 
            resources.ApplyResources(this.cboOutputDecimals, "cboOutputDecimals");
            this.cboOutputDecimals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputDecimals.FormattingEnabled = true;
            this.cboOutputDecimals.Name = "cboOutputDecimals";
            this.cboOutputDecimals.SelectedIndexChanged += new System.EventHandler(this.cboOutputDecimals_SelectedIndexChanged);
            // 
            // numK
            // 
            resources.ApplyResources(this.numK, "numK");
            this.numK.DecimalPlaces = 4;
            this.numK.Name = "numK";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblKUnit
            // 
            resources.ApplyResources(this.lblKUnit, "lblKUnit");
            this.lblKUnit.Name = "lblKUnit";
            // 
            // cboOutputUnits
            // 
            resources.ApplyResources(this.cboOutputUnits, "cboOutputUnits");
            this.cboOutputUnits.FormattingEnabled = true;
            this.cboOutputUnits.Name = "cboOutputUnits";
            this.cboOutputUnits.TextChanged += new System.EventHandler(this.cboOutputUnits_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblOutputUnit
            // 
            resources.ApplyResources(this.lblOutputUnit, "lblOutputUnit");
            this.lblOutputUnit.Name = "lblOutputUnit";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.numPulse);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numPulse
            // 
            resources.ApplyResources(this.numPulse, "numPulse");
            this.numPulse.DecimalPlaces = 1;
            this.numPulse.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numPulse.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPulse.Name = "numPulse";
            this.numPulse.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.txtTolerance);
            this.groupBox4.Controls.Add(this.lblToleranceUnit);
            this.groupBox4.Controls.Add(this.lblTolerance);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtTolerance
            // 
            resources.ApplyResources(this.txtTolerance, "txtTolerance");
            this.txtTolerance.Name = "txtTolerance";
            // 
            // lblToleranceUnit
            // 
            resources.ApplyResources(this.lblToleranceUnit, "lblToleranceUnit");
            this.lblToleranceUnit.Name = "lblToleranceUnit";
            // 
            // lblTolerance
            // 
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.Name = "lblTolerance";
            // 
            // FlowVolumeTotalizersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FlowVolumeTotalizersForm";
            this.Load += new System.EventHandler(this.FlowVolumeTotalizersForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numK)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulse)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
