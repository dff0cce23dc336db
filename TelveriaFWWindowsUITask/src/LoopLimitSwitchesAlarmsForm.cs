/*
 * Lets the user add a new calibration task or edit an existing one, choosing the path from
 * AppMode. The caller sets CalTaskData, including its UUTData, before the form loads. Load binds
 * the trip-function list, shows read-only values from the instrument, and fills the environment
 * fields either with defaults or from the stored task. Commit checks the name, writes the fields
 * into CalTaskData, and inserts or updates it through CalibrationTaskUIProcess. On success it
 * raises UpdateTaskDataEvent and closes; any exception from load or commit is shown in a message
 * box instead of being rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.Base;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class LoopLimitSwitchesAlarmsForm : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load throws when this or its UUTData is
        /// null. Commit writes the edited fields back into this object.
        /// </summary>
        private CalibrationTaskData _calTaskData = null;

        /// <summary>
        /// Gets or sets Calibration Task Data
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return this._calTaskData; }
            set { this._calTaskData = value; }
        }

        /// <summary>
        /// Event the update task 
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// Chooses the Add or Edit branch in both SetTaskData and commit. Any other value skips
        /// both switches, so commit saves nothing, yet isSuccessful stays true and the event still
        /// fires.
        /// </summary>
        [DefaultValue(typeof(ApplicationMode)),Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return this._appMode; }
            set { this._appMode = value; }
        }

        private ApplicationMode _appMode = default(ApplicationMode);

        /// <summary>
        /// Number decimal separator
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public LoopLimitSwitchesAlarmsForm(ApplicationMode appMode)
        {
            InitializeComponent();
            this.CenterToParent();
            this.AppMode = appMode;

            // The decimal separator is read once, from the culture of the thread that builds the
            // form. Commit copies it onto the task.
            NumberFormatInfo numberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
            this._numberDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
        }

        /// <summary>
        /// The load event of the Loop Limit Switches Alarms , used to initialize the window.
        /// </summary>
        private void LoopLimitSwitchesAlarmsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both the task and its instrument data are needed, because RefreshInstrument and
                // SetTaskData read them.
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                // This order is required: the combo must be bound before SetTaskData sets its Text
                // or SelectedIndex.
                this.InitialParameters();
                this.RefreshInstrument(CalTaskData.UUTData);
                this.SetTaskData();
            }
            catch (Exception ex)
            {
                // After a load error the dialog stays open with whatever fields were filled before
                // the failure.
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs even after an error, so the name box always gets focus, even though
                // RefreshInstrument may have made it read-only.
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        /// <summary>
        /// Commit click:
        /// 1.commit data to CalTaskData.
        /// 2.raise the UpdateTaskDataEvent event.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtName.Focus();
                if (!this.CheckData())
                {
                    return;
                }
                CalibrationTaskData calTaskInfo = this.CalTaskData;
                
                calTaskInfo.TaskName = this.txtName.Text;
                calTaskInfo.TemperatureValue = (float)this.numTemperature.Value;
                calTaskInfo.TemperatureUnitTag = this.lblTempUnit.Text;
                calTaskInfo.Humidity = (float)this.numHumidity.Value;
                calTaskInfo.HumidityUnitTag = this.lblHumidityUnit.Text;
                calTaskInfo.Operator = this.txtOperator.Text;
                // In edit mode only the update timestamp changes; otherwise both get the same instant.
                calTaskInfo.UpdateDateTime = DateTime.Now;
                if (AppMode != ApplicationMode.Edit)
                {
                    calTaskInfo.CreateDateTime = calTaskInfo.UpdateDateTime;
                }
                // The combo index is cast directly to SwitchOptionsEnum. The item order in
                // Constant.SWITCH_TRIP_FUNCTION_ITEM must therefore match the enum numbering, and
                // SetTaskData relies on the same mapping in reverse.
                calTaskInfo.SwitchOptions = (SwitchOptionsEnum)this.cboSwitchTripFunction.SelectedIndex;

                calTaskInfo.NumberDecimalSeparator = this._numberDecimalSeparator;
                

                bool isSuccessful = true;
                CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();
                switch (AppMode)
                {
                    case ApplicationMode.Add:
                        // In Add mode the ID comes from GetMaxCalTaskID just before the insert.
                        calTaskInfo.TaskID = process.GetMaxCalTaskID();
                        isSuccessful = process.InsertCalTask(calTaskInfo);
                        break;
                    case ApplicationMode.Edit:
                        isSuccessful = process.UpdateCalTask(calTaskInfo);
                        break;
                
                }
                // When the save returns false, no message is shown here and the dialog stays open
                // with the task already modified.
                if (isSuccessful)
                {
                    UpdateTaskDataEventArgs updateArg = new UpdateTaskDataEventArgs();
                    updateArg.CalTaskData = this.CalTaskData;

                    //raise the event.
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(updateArg);
                    }
                    // Closes only after every handler of UpdateTaskDataEvent has returned.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Cancel click: close this form.
        /// </summary>

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When text is selected, the key is allowed, because typing replaces the selection.
            if (txtName.SelectedText.Length > 0)
            {
                return;
            }
            // Limits typing to 12 characters; at that length only '.' and backspace (char 8) get
            // through. For example, with "ABCDEFGHIJKL" a press of 'M' is swallowed, while
            // backspace still deletes. Text that is pasted or set in code is not limited by this
            // check.
            if (this.txtName.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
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
            // The operator box uses the same 12-character rule as the name box.
            if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        #region private function

        /// <summary>
        /// Set task data
        /// </summary>
        private void SetTaskData()
        {
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    //set the dialog caption
                    this.Text = string.Format("{0} {1}", this.GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                                              this.GetProjectResourcesString("CAPTION_TASK"));

                    //set the taskinfo data
                    this.txtOperator.Text = string.Empty;
                    // These defaults match the initial values set in the designer.
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;
                    // With a DropDownList combo, setting Text selects the item whose text equals
                    // the localized "NONE" message. If no item matches, the selection is left
                    // unchanged.
                    this.cboSwitchTripFunction.Text = MessageManager.GetMessage("NONE");
                    break;
                case ApplicationMode.Edit:
                    //set the dialog caption
                    this.Text = string.Format("{0} {1}", this.GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                                              this.GetProjectResourcesString("CAPTION_TASK"));

                    //set the taskinfo data
                    CalibrationTaskData calTaskData = this.CalTaskData;
                    this.txtOperator.Text = calTaskData.Operator;

                    decimal tempValue = (decimal)calTaskData.TemperatureValue;
                    // Assigning a value outside numTemperature's range throws
                    // ArgumentOutOfRangeException, so the stored value is clamped first. For
                    // example, a stored 62.3 is shown as 50, and -15 is shown as -10.
                    if (tempValue < -10)
                    {
                        tempValue = -10;
                    }
                    else if (tempValue > 50)
                    {
                        tempValue = 50;
                    }
                    this.numTemperature.Value = tempValue;

                    decimal humidity = (decimal)calTaskData.Humidity;
                    // Humidity is clamped to 0..90 even though the control allows up to 99, so a
                    // stored 95 is shown as 90 and saved as 90 on commit.
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    this.numHumidity.Value = humidity;
                    // A stored option outside the item range makes this assignment throw, and
                    // Load's catch then reports it.
                    this.cboSwitchTripFunction.SelectedIndex = (int)calTaskData.SwitchOptions;
                    break;
            }
        }

        /// <summary>
        /// Refresh instrument statment
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // Load has already rejected a null UUTData, so this return only matters for other
            // callers.
            if (uutInstrumentdata == null)
            {
                return;
            }

            this.txtName.Text = uutInstrumentdata.Identity;
            // The task name always comes from the instrument identity and cannot be edited here.
            this.txtName.ReadOnly = true;

            this.txtTolerance.Text = string.Format("{0} {1}", uutInstrumentdata.ToleranceNativeValue,
                                                   uutInstrumentdata.InputUnitName);
            
            // For example, a minimum of "4", a maximum of "20" and a unit of "mA" produce
            // "(4~20)mA".
            this.txtInputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString,
                                                     uutInstrumentdata.InputMaxNativeString,
                                                     uutInstrumentdata.InputUnitName);
           
            this.txtSetPoint.Text = string.Format("{0} {1}", uutInstrumentdata.SetPointNativeString,
                                                  uutInstrumentdata.InputUnitName);
          
        }

        /// <summary>
        /// Looks up the string in the current UI culture. ResourceManager.GetString returns null
        /// when the name is not found.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            return Properties.Resources.ResourceManager.GetString(name, ci);
        }

        /// <summary>
        /// Initial the parameters.
        /// </summary>
        private void InitialParameters()
        {
            // Clears any items added directly before binding the list as the DataSource.
            if (this.cboSwitchTripFunction.Items.Count > 0)
            {
                this.cboSwitchTripFunction.Items.Clear();
            }
            this.cboSwitchTripFunction.DataSource = Constant.SWITCH_TRIP_FUNCTION_ITEM;
        }

        /// <summary>
        /// Check input data
        /// </summary>
        private bool CheckData()
        {
            bool successful = true;
            // Only null or empty is rejected, so a name made only of spaces passes.
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                successful = false;
                return successful;
            }

            return successful;
        }
        /// <summary>
        /// Get resources string by givin resources name
        /// </summary>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// Get resources string array by givin resources name
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Splits the localized resource string on splitChar using
            // CommonMethod.ConvertToStringArray.
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            string resString = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, ci);

            return CommonMethod.ConvertToStringArray(resString, splitChar);
        }
        #endregion
    }
}
