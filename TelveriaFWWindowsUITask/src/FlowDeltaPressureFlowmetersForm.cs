/*
 * Lets a user create or edit a calibration task for a flowmeter whose input range, tolerance and
 * output signal come from the task's UUTData. The caller sets CalTaskData and passes the mode to
 * the constructor before showing the form. Load fills the transfer-function list, shows the
 * instrument fields and fills the inputs from defaults (Add) or the stored task (Edit). The grid
 * holds the calibration points, spread evenly across the input range when the count changes, with
 * _initializeFlg holding that back while the form fills itself. Commit validates, copies the
 * inputs into the task, inserts or updates it, raises UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class FlowDeltaPressureFlowmetersForm : Form
    {
        /// <summary>
        /// Must be set, with a non-null UUTData, before the form loads, or Load shows an error and
        /// disables Commit; CommitCalTask writes the inputs into this same instance and returns it.
        /// </summary>
        private CalibrationTaskData _calTaskData;

        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// While true, CaculateCalibratePoints returns at once, so setting numCalPoints.Value
        /// during SetTaskData can raise ValueChanged without rebuilding the grid.
        /// </summary>
        private bool _initializeFlg;

        public FlowDeltaPressureFlowmetersForm(ApplicationMode viewMode)
        {
            InitializeComponent();
            this.CenterToParent();

            this.AppMode = viewMode;
            // The current culture's decimal separator is captured here and stored with the task in
            // CommitCalTask.
            System.Globalization.NumberFormatInfo numInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = numInfo.NumberDecimalSeparator;
        }

        private void FlowDeltaPressureFlowmetersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Every later step reads UUTData (range, unit, identity), so a missing task or
                // instrument stops here; the catch shows the message and disables Commit, leaving
                // only Cancel.
                if (this.CalTaskData == null
                    || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                // Order matters: the combo must hold its two entries before SetTaskData sets
                // SelectedIndex, and SetTaskData runs last so its values win.
                InitialParameters();
                RefreshInstrument(this.CalTaskData.UUTData);
                this.SetTaskData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                tsbtnCommit.Enabled = false;
            }
            finally
            {
                // Runs whether or not loading failed.
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the name box takes it off the grid, whose EditOnEnter mode keeps
                // a cell in edit, so the edit ends before CheckData and CommitCalTask read the
                // cell values.
                txtName.Focus();
                if (!CheckData())
                {
                    return;
                }
                // CommitCalTask writes into CalTaskData itself, so that object holds the new
                // values even if the insert or update below fails.
                CalibrationTaskData calTaskData = CommitCalTask();
                bool success = true;
                Telveria.FW.UIProcess.CalibrationTaskUIProcess ui = new Telveria.FW.UIProcess.CalibrationTaskUIProcess();
                // In View mode no case matches, success stays true, and the event fires and the
                // form closes without any save.
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // In Add mode the ID comes from GetMaxCalTaskID just before the insert.
                        calTaskData.TaskID = ui.GetMaxCalTaskID();
                        success = ui.InsertCalTask(calTaskData);
                        break;
                    case ApplicationMode.Edit:
                        success = ui.UpdateCalTask(calTaskData);
                        break;
                }

                // When the save returns false the form stays open with no message; exceptions go
                // to the catch below.
                if (success)
                {
                    Base.UpdateTaskDataEventArgs args = new Base.UpdateTaskDataEventArgs();
                    args.CalTaskData = calTaskData;
                    // Subscribers receive the same task object that was passed to the save.
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(args);
                    }
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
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
                // Rebuilds the grid for the new count; does nothing while _initializeFlg is set.
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        #region UpdateEvent
        public event Base.UpdateTaskDataHandler UpdateTaskDataEvent;
        #endregion

        #region Private Method
        private void SetTaskData()
        {
            // Set first so that value changes below do not rebuild the grid before the task values
            // are in place.
            _initializeFlg = true;
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK"));
                    txtOperator.Text = string.Empty;
                    numTemperature.Value = (decimal)25;
                    numHumidity.Value = (decimal)45;
                    if (cboTransferFunction.Items.Count > 0)
                    {
                        cboTransferFunction.SelectedIndex = 0;
                    }
                    // The spinner already starts at 5, so this assignment may not raise
                    // ValueChanged; the flag is cleared and the points are built explicitly next.
                    numCalPoints.Value = (decimal)5;
                    _initializeFlg = false;
                    CaculateCalibratePoints();

                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData calData = CalTaskData;
                    txtOperator.Text = calData.Operator;
                    // Stored values are clamped before assignment because NumericUpDown rejects
                    // values outside its Minimum and Maximum; for example a stored 60 degrees
                    // shows as 50 and a humidity of 95 as 90.
                    decimal tempValue = (decimal)calData.TemperatureValue;
                    if (tempValue < -10)
                    {
                        tempValue = -10;
                    }
                    else if (tempValue > 50)
                    {
                        tempValue = 50;
                    }
                    numTemperature.Value = tempValue;
                    decimal humidity = (decimal)calData.Humidity;
                    if (humidity < 0)
                    {
                        humidity = 0;
                    }
                    else if (humidity > 90)
                    {
                        humidity = 90;
                    }
                    numHumidity.Value = humidity;
                    // The TransferFunction value is used directly as the combo index, mirroring
                    // CommitCalTask, which casts SelectedIndex back.
                    cboTransferFunction.SelectedIndex = (int)calData.TransferFun;
                    int calPoints = calData.CalPoints;
                    // A count below 2 falls back to the default 5 and one above 11 is capped at
                    // 11, matching the numCalPoints limits; a stored 1 becomes 5, a stored 15
                    // becomes 11.
                    if (calPoints < 2)
                    {
                        calPoints = 5;
                    }
                    else if (calPoints > 11)
                    {
                        calPoints = 11;
                    }
                    List<double> calList = calData.CalPointsList;
                    // Stored points are shown only when their number equals the clamped count; a
                    // changed count or missing list falls to the else branch, which replaces them
                    // with evenly spaced points.
                    if (calList != null
                        && calPoints == calList.Count)
                    {
                        if (this.dgvPoints.Rows.Count > 0)
                        {
                            this.dgvPoints.Rows.Clear();
                        }
                        dgvPoints.Rows.Add(calPoints);
                        // Assigned while _initializeFlg is still true, so any ValueChanged it
                        // raises leaves the rows alone.
                        numCalPoints.Value = (decimal)calPoints;
                        string unitTag = calData.UUTData.InputUnitName;
                        for (int i = 0; i < calPoints; i++)
                        {
                            dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            dgvPoints.Rows[i].Cells[1].Value = calList[i];
                            dgvPoints.Rows[i].Cells[2].Value = unitTag;
                        }
                        _initializeFlg = false;
                    }
                    else
                    {
                        // Cleared first so that evenly spaced points are regenerated for the new
                        // count.
                        _initializeFlg = false;
                        // If the count changes, ValueChanged rebuilds the rows; the explicit call
                        // below covers the case where the value stays the same.
                        numCalPoints.Value = (decimal)calPoints;
                        CaculateCalibratePoints();
                    }
                    break;
            }
        }

        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }
            // The instrument identity becomes the task name and cannot be edited on this form.
            txtName.Text = uutInstrumentdata.Identity;
            txtName.ReadOnly = true;
            txtTolerance.Text = string.Format("{0}%FS", uutInstrumentdata.ToleranceNativeValue);
            // A range of 0 to 100 shows as (0~100) followed by the input unit name.
            txtPressureRange.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString,
                                                                        uutInstrumentdata.InputMaxNativeString,
                                                                        uutInstrumentdata.InputUnitName);

            switch (uutInstrumentdata.OutputItemID)
            {
                // Output item 2 is treated as HART: the output box shows the HART text and the
                // transfer-function choice is locked.
                case 2:
                    //HART
                    txtOutputSignal.Text = MessageManager.GetMessage("APPLICATION_TEXT_HART");
                    cboTransferFunction.Enabled = false;
                    cboTransferFunction.Text = MessageManager.GetMessage("APPLICATION_TEXT_NONE");
                    break;
                default:
                    cboTransferFunction.Enabled = true;
                    txtOutputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.OutputMinNativeString,
                                                                   uutInstrumentdata.OutputMaxNativeString,
                                                                   uutInstrumentdata.OutputUnitName);
                    break;

            }
        }

        private void CaculateCalibratePoints()
        {
            try
            {
                // Set by SetTaskData while it fills the controls.
                if (_initializeFlg)
                {
                    return;
                }

                string inputMinNativeString = CalTaskData.UUTData.InputMinNativeString;
                string inputMaxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double dInputMin = CommonMethod.ConvertToDoubleFromNativeString(inputMinNativeString);
                double dInputMax = CommonMethod.ConvertToDoubleFromNativeString(inputMaxNativeString);
                // Rows are cleared before the count check, so a count below 2 leaves the grid
                // empty.
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }
                int n = (int)this.numCalPoints.Value;
                if (n < 2)
                {
                    return;
                }
                string unitName = CalTaskData.UUTData.InputUnitName;
                dgvPoints.Rows.Add(n);
                dgvPoints.Rows[0].Cells[0].Value = ("1");
                dgvPoints.Rows[0].Cells[1].Value = (dInputMin);
                dgvPoints.Rows[0].Cells[2].Value = (unitName);
                // Worked example: range 0 to 100 with 5 points gives a step of 100 / 4 = 25 and
                // rows 0, 25, 50, 75, 100; interior points pass through CaculateRound with 2,
                // while the end rows receive the range limits as parsed.
                double calculatedValue = dInputMax - dInputMin;
                double calculatedRange = calculatedValue / (n - 1);

                for (int i = 1; i < n - 1; i++)
                {
                    double point = dInputMin + calculatedRange * i;
                    point = CommonMethod.CaculateRound(point, 2);
                    dgvPoints.Rows[i].Cells[0].Value = (i + 1);
                    dgvPoints.Rows[i].Cells[1].Value = (point);
                    dgvPoints.Rows[i].Cells[2].Value = (unitName);
                }
                // The last row is written separately so it holds the input maximum exactly rather
                // than min plus step times (n - 1).
                dgvPoints.Rows[n - 1].Cells[0].Value = (n);
                dgvPoints.Rows[n - 1].Cells[1].Value = (dInputMax);
                dgvPoints.Rows[n - 1].Cells[2].Value = (unitName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks a name up in the project resources for the current UI culture;
        /// ResourceManager.GetString returns null when the name is missing.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Properties.Resources.ResourceManager.GetString(name, ci);
        }

        private void InitialParameters()
        {
            // Clearing first keeps the list at exactly two entries if this runs again; the casts
            // between SelectedIndex and TransferFunction in SetTaskData and CommitCalTask use
            // these positions.
            if (cboTransferFunction.Items.Count > 0)
            {
                cboTransferFunction.Items.Clear();
            }
            cboTransferFunction.Items.AddRange(new object[] {
                MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
                MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")});

        }

        private bool CheckData()
        {
            bool success = true;
            // An empty name stops validation at once with a warning, before any row is checked.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                //Test name is not empty
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                success = false;
                return success;
            }
            // Every row is checked so that each unparsable cell gets error text and a red row, not
            // just the first.
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                float item = 0;
                if (this.dgvPoints.Rows[i].Cells[1].Value == null
                    || !float.TryParse(this.dgvPoints.Rows[i].Cells[1].Value.ToString(), out item))
                {
                    this.dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    success = false;
                }
            }
            // Range and order checks run only when all cells parsed, since double.Parse below
            // would throw on bad text.
            if (success)
            {
                string inputMinNativeString = CalTaskData.UUTData.InputMinNativeString;
                string inputMaxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double dInputMin = CommonMethod.ConvertToDoubleFromNativeString(inputMinNativeString);
                double dInputMax = CommonMethod.ConvertToDoubleFromNativeString(inputMaxNativeString);
                double a = 0;
                double b = 0;
                // Adjacent pairs are checked, and the else-if chain reports at most one problem
                // per pair. With range 0 to 100 and points 0, 50, 40, 100, the pair (50, 40) fails
                // a >= b and row 3 gets the message with 2 and 3. The first row is checked only
                // against the minimum and the last only against the maximum.
                for (int i = 0; i < this.dgvPoints.Rows.Count - 1; i++)
                {
                    a = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                    b = double.Parse(this.dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                    if (a < dInputMin)
                    {
                        //Check point a < Sensor range min
                        dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 1);
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        success = false;
                    }
                    else if (b > dInputMax)
                    {
                        //Check point b > Sensor range max
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        success = false;
                    }
                    else if (a >= b)
                    {
                        // For Example: error(3.3,2.4)
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), i + 1, i+2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        success = false;
                    }
                }
            }
            return success;
        }

        private CalibrationTaskData CommitCalTask()
        {
            // The form's own task object is updated in place and returned.
            CalibrationTaskData calTask = this.CalTaskData;
            calTask.TaskName = this.txtName.Text;
            calTask.TemperatureValue = (float)numTemperature.Value;
            calTask.TemperatureUnitTag = lblTempUnit.Text;
            calTask.Humidity = (float)numHumidity.Value;
            calTask.HumidityUnitTag = lblHumidityUnit.Text;
            calTask.Operator = txtOperator.Text;
            calTask.TransferFun = (TransferFunction)this.cboTransferFunction.SelectedIndex;
            // CalPoints comes from the spinner, while the list below holds one value per grid row,
            // read back from the cell text so user edits are saved.
            calTask.CalPoints = (int)this.numCalPoints.Value;
            List<double> list = new List<double>();
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                double temp = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                list.Add(temp);
            }
            calTask.CalPointsList = list;

            calTask.UpdateDateTime = DateTime.Now;
            // Only new tasks take the creation time; an edited task keeps its stored one.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTask.CreateDateTime = calTask.UpdateDateTime;
            }
            // Records the decimal separator of the culture active when the form was built.
            calTask.NumberDecimalSeparator = _numberDecimalSeparator;
            return calTask;
        }

        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Properties.Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// Splits a resource string into parts through CommonMethod.ConvertToStringArray using the
        /// given separator.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string strText = Properties.Resources.ResourceManager.GetString(resourceName, ci);
            return CommonMethod.ConvertToStringArray(strText, splitChar);
        }

        #region Defile Application Mode
        /// <summary>
        /// Stays View until the constructor assigns the caller's mode.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        [DefaultValue(typeof(ApplicationMode), "View"), Category("Appearance")]
        public ApplicationMode AppMode
        {
            get
            {
                return _appMode;
            }
            set
            {
                _appMode = value;
            }
        }
        #endregion

        #region for Globalization
        private string _numberDecimalSeparator = string.Empty;
        #endregion

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With text selected, every key is allowed, since typing replaces the selection.
            if (this.txtName.SelectedText.Length > 0)
            {

            }
            else if (this.txtName.Text.Length >= 12
                && e.KeyChar != '.'
                && e.KeyChar != '\b')
            {
                // Without a selection, once the name has 12 or more characters only '.' and
                // backspace get through; marking the event handled drops the key.
                e.Handled = true;
            }
        }

        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtOperator.SelectedText.Length > 0)
            {

            }
            else if (this.txtOperator.Text.Length >= 12
                && e.KeyChar != '.'
                && e.KeyChar != '\b')
            {
                // Same 12-character rule as the name box, applied to the operator field.
                e.Handled = true;
            }
        }
        #endregion
    }
}
