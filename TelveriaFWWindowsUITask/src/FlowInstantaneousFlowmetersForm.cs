/*
 * Edits one calibration task for the instrument held in CalTaskData.UUTData. The caller sets
 * CalTaskData before the form loads. Load fills the transfer-function list, shows the instrument's
 * identity, tolerance and ranges, then fills the task fields and the point grid from the mode. The
 * grid of calibration points is built by CaculateCalibratePoints, spread evenly between the
 * instrument's input minimum and maximum, or taken from the stored list when editing. Commit
 * validates the grid, copies the form back into the task, inserts or updates it through
 * CalibrationTaskUIProcess, raises UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;


namespace Telveria.FW.WindowsUI.Task
{
    public partial class FlowInstantaneousFlowmetersForm : Form
    {
        /// <summary>
        /// Defaults to View; in that mode the commit switch matches no case, so bResult stays true
        /// and the event fires and the form closes without an insert or update.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return this._appMode; }
            set { this._appMode = value; }
        }
        /// <summary>
        /// Must be non-null with non-null UUTData before Load runs, or Load shows an error and
        /// disables Commit. CommitCalTask starts from this value, writes the form's fields into it
        /// and returns it.
        /// </summary>
        private CalibrationTaskData _calTaskData;
        public CalibrationTaskData CalTaskData
        {
            get { return this._calTaskData; }
            set { this._calTaskData = value; }
        }
        /// <summary>
        /// While true, CaculateCalibratePoints returns at once. SetTaskData sets it before
        /// assigning numCalPoints.Value, whose ValueChanged handler would otherwise rebuild the
        /// grid mid-load.
        /// </summary>
        private bool _initializeFlg;
        /// <summary>
        /// Read from the current culture at construction and stored on the task at commit, so
        /// readers of the saved points know which separator the values were typed with.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;
        /// <summary>
        /// Raised only after a successful insert or update, carrying the committed task, just
        /// before the form closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        public FlowInstantaneousFlowmetersForm(ApplicationMode viewMode)
        {
            InitializeComponent();
            CenterToParent();
            this.AppMode = viewMode;
            NumberFormatInfo numberInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = numberInfo.NumberDecimalSeparator;
        }

        /// <summary>
        /// InitialParameters must run before SetTaskData, because Edit mode sets
        /// cboTransferFunction.SelectedIndex, which needs the two items already present. The
        /// finally block focuses the name box even when loading failed.
        /// </summary>
        private void FlowInstantaneousFlowmetersForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                InitialParameters();
                RefreshInstrument(this.CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Leaves Cancel as the only way out, so half-loaded data can't be saved.
                tsbtnCommit.Enabled = false;
           }
            finally
            {
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus off the grid ends any cell edit in progress, so CheckData reads the
                // value just typed rather than the old one.
                txtName.Focus();
                if (!CheckData()) return;
                CalibrationTaskData calTask = CommitCalTask();
                bool bResult = true;
                CalibrationTaskUIProcess bll = new CalibrationTaskUIProcess();
               switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // The task ID is taken from the UI process before inserting.
                        calTask.TaskID = bll.GetMaxCalTaskID();
                        bResult = bll.InsertCalTask(calTask);
                        break;
                    case ApplicationMode.Edit:
                        bResult = bll.UpdateCalTask(calTask);
                        break;
                }
                // A false result leaves the form open with no message; only an exception shows
                // one.
                if (bResult)
                {
                    Telveria.FW.WindowsUI.Base.UpdateTaskDataEventArgs eventArgs = new Telveria.FW.WindowsUI.Base.UpdateTaskDataEventArgs();
                    eventArgs.CalTaskData = calTask;
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(eventArgs);
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilding the grid discards any point values the user had typed in.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

       private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once the text holds 12 characters, typed keys are rejected except '.' and backspace
            // (8); e.g. at "ABCDEFGHIJKL" a key 'M' is swallowed, backspace still deletes.
            int maxLength = 12;

            // 如果有文字正在被選取，則不驗證
            if (txtName.SelectedText.Length > 0) { return; }

            // 計算按下任何鍵後會有的文字數量是否會超過限制
            if (txtName.Text.Length >= maxLength && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same 12-character rule as the name box: at 12 characters only '.' and backspace get
            // through, and the check is skipped while text is selected.
            int maxLength = 12;

            // 如果有文字正在被選取，則不驗證
            if (txtOperator.SelectedText.Length > 0) { return; }

            // 計算按下任何鍵後會有的文字數量是否會超過限制
            if (txtOperator.Text.Length >= maxLength && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void SetTaskData()
        {
            // Blocks grid rebuilds until the point count has been set; each branch clears it
            // before the grid can be rebuilt.
            _initializeFlg = true;
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                        GetProjectResourcesString("CAPTION_TASK"));
                    txtOperator.Text = string.Empty;
                    // Add mode resets to the same defaults the designer gives the controls: 25, 45
                    // and 5 points.
                    numTemperature.Value = 25;
                    numHumidity.Value = 45;
                    if (cboTransferFunction.Items.Count > 0)
                    {
                        cboTransferFunction.SelectedIndex = 0;
                    }
                    numCalPoints.Value = 5;
                    _initializeFlg = false;
                    // Called explicitly because setting numCalPoints to 5 when it already holds 5
                    // raises no ValueChanged, so the grid would stay empty.
                    this.CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                        GetProjectResourcesString("CAPTION_TASK"));
                    CalibrationTaskData calTask = this.CalTaskData;
                    txtOperator.Text = calTask.Operator;
                    // Stored values are clamped before assignment because NumericUpDown.Value
                    // throws outside Minimum..Maximum; e.g. a stored 60 becomes 50, the control's
                    // maximum, and -15 becomes -10.
                    decimal temperature = (decimal)calTask.TemperatureValue;
                    if (temperature < -10)
                    {
                        temperature = -10;
                    }
                    else if (temperature > 50)
                    {
                        temperature = 50;
                    }
                    numTemperature.Value = temperature;
                    decimal humidity = (decimal)calTask.Humidity;
                    // Humidity is clamped to 0..90, inside the control's 0..99 range.
                    if (humidity <0)
                        humidity = 0;
                    else if (humidity > 90)
                        humidity = 90;
                    numHumidity.Value = humidity;
                    // The enum's integer value is used as the list index; CommitCalTask casts the
                    // index back, so the item order set in InitialParameters must match the enum.
                    cboTransferFunction.SelectedIndex = (int)calTask.TransferFun;
                    int calPoints = calTask.CalPoints;
                    // Clamped to the 2..11 range of numCalPoints; e.g. a stored 15 becomes 11.
                    if (calPoints < 2)
                    {
                        calPoints = 2;
                    }
                    else if (calPoints > 11)
                        calPoints = 11;
                    List<double> calPointList = calTask.CalPointsList;
                    // The stored list is used only if its length equals the clamped count; a
                    // stored count of 15 clamped to 11 against a 15-item list falls to the else
                    // branch and regenerates evenly spaced points.
                    if (calPointList != null && calPoints == calPointList.Count)
                    {
                        if (dgvPoints.Rows.Count > 0)
                        {
                            dgvPoints.Rows.Clear();
                        }
                        // Adds that many empty rows at once; they are filled in the loop below.
                        dgvPoints.Rows.Add(calPoints);
                        // Set while the flag is still true, so the ValueChanged handler returns
                        // without wiping the rows just loaded.
                        numCalPoints.Value = calPoints;
                        string unit = calTask.UUTData.InputUnitName;
                        for (int i = 0; i < calPoints; i++)
                        {
                            dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            dgvPoints.Rows[i].Cells[1].Value = calPointList[i];
                            dgvPoints.Rows[i].Cells[2].Value = unit;
                        }
                        // Cleared only after the rows are filled, so later changes by the user
                        // rebuild the grid.
                        _initializeFlg = false;
                    }
                    else
                    {
                       
                        // The flag is cleared first so that the grid is regenerated.
                        _initializeFlg = false;
                        numCalPoints.Value = calPoints;
                        CaculateCalibratePoints();
                    }
                    break;
            }
        }
        /// <summary>
        /// RefreshInstrument
        /// </summary>
        /// <param name="uutInstrumentdata">uutInstrumentdata</param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            // Load has already rejected null UUTData, so this guard only matters for other
            // callers.
            if (uutInstrumentdata == null)
                return;

            txtName.Text = uutInstrumentdata.Identity;
            // The name comes from the instrument and can't be edited, which also makes the
            // KeyPress limit on it moot.
            txtName.ReadOnly=true;
            txtTolerance.Text = string.Format(@"{0}%FS", uutInstrumentdata.ToleranceNativeValue);
            // Shows the range as "(min~max)unit", e.g. min "0", max "100", unit "kPa" gives
            // "(0~100)kPa".
            txtInputSignal.Text = string.Format(@"({0}~{1}){2}", uutInstrumentdata.InputMinNativeString,
                uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
            txtOutputItem.Text = string.Format(@"({0}~{1}){2}", uutInstrumentdata.OutputMinNativeString,
                uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);
        }

        /// <summary>
        /// CaculateCalibratePoints
        /// </summary>
        private void CaculateCalibratePoints()
        {
            // The first and last rows get the exact min and max; each inner row i gets min +
            // i*(max-min)/(count-1) passed through CaculateRound with 2. E.g. min 0, max 10, 5
            // points gives step 2.5 and rows 0, 2.5, 5, 7.5, 10; with 2 points the loop doesn't
            // run.
            try
            {
                if (_initializeFlg)
                {
                    return;
                }
                string minSign = this.CalTaskData.UUTData.InputMinNativeString;
                string maxSign = this.CalTaskData.UUTData.InputMaxNativeString;
                double min = CommonMethod.ConvertToDoubleFromNativeString(minSign);
                double max = CommonMethod.ConvertToDoubleFromNativeString(maxSign);
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }
                int pointsCount = (int)(numCalPoints.Value);
                // The grid is already cleared here, so a count below 2 leaves it empty;
                // numCalPoints' minimum of 2 normally prevents this.
                if (pointsCount < 2) return;
                string unit = this.CalTaskData.UUTData.InputUnitName;
                dgvPoints.Rows.Add(pointsCount);
                dgvPoints.Rows[0].Cells[0].Value = "1";
                dgvPoints.Rows[0].Cells[1].Value = min;
                dgvPoints.Rows[0].Cells[2].Value = unit;
                double range = max - min;
                double step = range / (pointsCount - 1);
                for (int i = 1; i < pointsCount - 1; i++)
                {
                    double value = CommonMethod.CaculateRound(min + step * i, 2);
                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = value;
                    dgvPoints.Rows[i].Cells[2].Value = unit;
                }
                dgvPoints.Rows[pointsCount - 1].Cells[0].Value = pointsCount;
                dgvPoints.Rows[pointsCount - 1].Cells[1].Value = max;
                dgvPoints.Rows[pointsCount - 1].Cells[2].Value = unit;
            }
            catch (Exception ex)
            {
                // Callers catch this and show the message in a box.
                throw ex;
            }
        }

        /// <summary>
        /// Looks a name up in this project's resources under the current UI culture, unlike
        /// MessageManager, which serves the other messages.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, currentCulture);
        }

        /// <summary>
        /// Items are cleared first so repeated calls don't duplicate them; Linear sits at index 0
        /// and SquareRoot at 1, the positions that TransferFun is cast to and from.
        /// </summary>
        private void InitialParameters()
        {
            if (cboTransferFunction.Items.Count > 0)
            {
                cboTransferFunction.Items.Clear();
            }
            cboTransferFunction.Items.AddRange(new object[]
            { MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
              MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")});
        }

        /// <summary>
        /// Checks run in two passes: every point cell must parse as a double under the current
        /// culture, and only if all do are the range and ordering rules applied. Bad cells get
        /// error text and a red row, and the whole pass runs so every bad row is marked.
        /// </summary>
        private bool CheckData()
        {
            bool result = true;
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                        MessageManager.GetMessage("MESSAGE_W_WARNING"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                result = false;
                return result;
            }
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                double temp = 0;
                if (dgvPoints.Rows[i].Cells[1].Value == null || 
                    !double.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(), out temp))
                {
                    dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    result = false;
                }
            }
            if (result)
            {
                string minSign = this.CalTaskData.UUTData.InputMinNativeString;
                string maxSign = this.CalTaskData.UUTData.InputMaxNativeString;
                double min = CommonMethod.ConvertToDoubleFromNativeString(minSign);
                double max = CommonMethod.ConvertToDoubleFromNativeString(maxSign);
                // Each adjacent pair reports only its first failure: first below min, then second
                // above max, then not strictly increasing. E.g. min 0, max 10, points 0, 5, 5, 12:
                // pair (5,5) flags row 3 as not greater, pair (5,12) flags row 4 as out of range.
                for (int i = 0; i < dgvPoints.Rows.Count - 1; i++)
                {
                    double value1 = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double value2 = double.Parse(dgvPoints.Rows[i + 1].Cells[1].Value.ToString());
                    if (value1 < min)
                    {
                        dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),
                            i + 1);
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
                    else if (value2 > max)
                    {
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"),
                            i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
                    else if (value1 >= value2)
                    {
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"),
                            i + 1, i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
                }
            }
            return result;
        }

        private CalibrationTaskData CommitCalTask()
        {
            // Unit tags are taken from the label texts, and CalPoints from numCalPoints.
            CalibrationTaskData calTask = this.CalTaskData;
            calTask.TaskName = txtName.Text;
            calTask.TemperatureValue = (double)numTemperature.Value;
            calTask.TemperatureUnitTag = lblTempUnit.Text;
            calTask.Humidity = (double)numHumidity.Value;
            calTask.HumidityUnitTag = lblHumidityUnit.Text;
            calTask.Operator = txtOperator.Text;
            calTask.TransferFun = (TransferFunction)cboTransferFunction.SelectedIndex;
            calTask.CalPoints = (int)numCalPoints.Value;

            List<double> calPoints = new List<double>();
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                // Relies on CheckData having parsed every cell, since Parse here would throw on
                // anything it rejected.
                double point = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                calPoints.Add(point);
            }
            calTask.CalPointsList = calPoints;
            // The update time is set on every save; the creation time is kept when editing.
            calTask.UpdateDateTime = System.DateTime.Now;
            // Add and View modes both stamp the creation time; only Edit keeps the existing one.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTask.CreateDateTime = calTask.UpdateDateTime;
            }
            calTask.NumberDecimalSeparator = _numberDecimalSeparator;
            return calTask;
        }

        #region find resources
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, currentCulture);
        }
        /// <summary>
        /// Looks up a resource string under the current UI culture and splits it on splitChar
        /// through CommonMethod.ConvertToStringArray.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string str = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, currentCulture);
            return CommonMethod.ConvertToStringArray(str, splitChar);
        }
        #endregion
    }
}
