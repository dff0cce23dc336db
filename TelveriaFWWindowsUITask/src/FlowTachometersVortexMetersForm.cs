/*
 * Edits a calibration task for a flow instrument under test. On load it shows read-only instrument
 * details from CalTaskData.UUTData and loads the transfer-function choices, then fills operator,
 * temperature, humidity and calibration points with defaults (Add) or from the stored task (Edit).
 * The points grid is rebuilt as evenly spaced values across the instrument's input range whenever
 * the point count changes; _initializeFlg holds that off while values are being loaded. On commit
 * the fields and grid are validated and written back into the same CalibrationTaskData object.
 * That object is then inserted or updated through CalibrationTaskUIProcess according to AppMode
 * and handed to UpdateTaskDataEvent before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.UIProcess;
using System.Threading;
using Telveria.FW.WindowsUI.Task.Properties;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class FlowTachometersVortexMetersForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Task being edited; it must be set, with a non-null UUTData, before the form loads, or
        /// Load reports an error and disables commit.
        /// </summary>
        private CalibrationTaskData _calTaskData;

        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }

        /// <summary>
        /// Raised only after a save reports success (or in View mode), carrying the committed task
        /// data; the form then closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// Selects the caption, the initial values in SetTaskData, the save action on commit and
        /// whether CreateDateTime is stamped.
        /// </summary>
        private ApplicationMode _appMode;

        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set
            {
                _appMode = value;
            }
        }

        /// <summary>
        /// Decimal separator of the culture current when the form was built; it is stored on the
        /// task at commit.
        /// </summary>
        private string _numberDecimalSeparator = String.Empty;

        /// <summary>
        /// While true, CaculateCalibratePoints returns at once, so setting numCalPoints during
        /// loading cannot rebuild the grid and overwrite points loaded from the task.
        /// </summary>
        private bool _initializeFlg;


        /// <summary>
        /// The mode is assigned after InitializeComponent, but Load reads it later, so the order of
        /// these steps does not affect SetTaskData.
        /// </summary>
        public FlowTachometersVortexMetersForm(ApplicationMode viewMode)
        {
            InitializeComponent();
            this.CenterToParent();
            AppMode = viewMode;

            //获取小数点
            System.Globalization.NumberFormatInfo nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = nfi.NumberDecimalSeparator; 
        }

        #region Event methond

        /// <summary>
        /// Order matters: the combo items must exist before SetTaskData selects an index, and
        /// RefreshInstrument only writes display text.
        /// </summary>
        private void FlowTachometersVortexMetersForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();
                RefreshInstrument(CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,
                    MessageManager.GetMessage("MESSAGE_E_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Any failure while loading leaves the form open but blocks saving, since the data
                // may be incomplete.
                tsbtnCommit.Enabled = false;
            }
            finally
            {
                // Runs even after an error so the name box gets focus and selection.
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        /// <summary>
        /// Validates, copies the form into the task, saves it by mode and, on success, notifies
        /// listeners and closes; if the save returns false the form stays open with no message.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves focus to the name box, off the points grid, before the grid values are
                // read.
                txtName.Focus();
                if (!CheckData())
                {
                    return;
                }

                //获取数据
                CalibrationTaskData taskData = CommitCalTask();

                //默认保存正常
                bool execulteSucess = true;
                CalibrationTaskUIProcess taskUIProcess = new CalibrationTaskUIProcess();

                //根据模式进行相应数据动作
                switch (AppMode)
                {
                    case ApplicationMode.Add:

                        // A new task takes its ID from GetMaxCalTaskID before it is inserted.
                        taskData.TaskID = taskUIProcess.GetMaxCalTaskID();
                        execulteSucess = taskUIProcess.InsertCalTask(taskData);
                        break;
                    case ApplicationMode.Edit:

                        execulteSucess = taskUIProcess.UpdateCalTask(taskData);
                        break;
                    // View mode saves nothing; the success flag stays true, so the event is still
                    // raised and the form closes.
                    case ApplicationMode.View:
                        break;
                    default:
                        break;
                }

                //保存数据正常则返回
                if (execulteSucess)
                {
                    UpdateTaskDataEventArgs eventArgse = new UpdateTaskDataEventArgs();
                    eventArgse.CalTaskData = taskData;
                    //交给主程序
                    if (UpdateTaskDataEvent != null)
                    {
                        UpdateTaskDataEvent(eventArgse);
                    }
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                // Errors from validation, conversion or the save are shown with an information
                // icon and the form stays open.
                MessageBox.Show(exp.Message,
                    GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each change of the point count rebuilds every grid row evenly, discarding values the
        /// user typed.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CaculateCalibratePoints();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message,
                    GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        #endregion


        #region Interface methond

        /// <summary>
        /// Sets _initializeFlg first so numCalPoints changes made here do not trigger a rebuild,
        /// then clears it before points are computed or once loaded points are in place.
        /// </summary>
        private void SetTaskData()
        {
            _initializeFlg = true;
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}",
                        GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                        GetProjectResourcesString("CAPTION_TASK"));

                    
                    txtOperator.Text = string.Empty;
                    numTemperature.Value = 25;
                    numHumidity.Value = 45;
                    if (cboTransferFunction.Items.Count>0)
                    {
                        cboTransferFunction.SelectedIndex = 0;
                    }
                    // If the value was already 5, ValueChanged does not fire, so the points are
                    // computed by the explicit call after the flag is cleared.
                    numCalPoints.Value = 5;                  
                    _initializeFlg = false;
                    CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}",
                        GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                        GetProjectResourcesString("CAPTION_TASK"));

                    CalibrationTaskData taskData = CalTaskData;
                    txtOperator.Text = taskData.Operator;

                    // Stored values are clamped into -10..50 before assignment; a NumericUpDown
                    // rejects values outside its Minimum and Maximum.
                    decimal tempValue = (decimal)taskData.TemperatureValue;

                    if (tempValue < -10)
                    {
                        tempValue = -10;
                    }
                    else if (tempValue > 50)
                    {
                        tempValue = 50;
                    }
                    numTemperature.Value = tempValue;

                    // Humidity is clamped into 0..90 before it is assigned to the control.
                    decimal humValue = (decimal)taskData.Humidity;
                    if (humValue < 0)
                    {
                        humValue = 0;
                    }
                    else if (humValue > 90)
                    {
                        humValue = 90;
                    }
                    numHumidity.Value = humValue;

                    // The enum value is used as the combo index, so TransferFunction's order must
                    // match the item order added in InitialParameters.
                    cboTransferFunction.SelectedIndex = (int)taskData.TransferFun;

                    // Stored point counts are clamped to 2..11, the same range as numCalPoints;
                    // for example 15 becomes 11.
                    int temppoints = taskData.CalPoints;
                    if (temppoints<2)
                    {
                        temppoints = 2;
                    }
                    else if (temppoints>11)
                    {
                        temppoints = 11;
                    }
                    List<Double> tempPointsList = taskData.CalPointsList;

                    // Stored points are shown only when their count equals the clamped count;
                    // otherwise they are replaced by evenly spaced points.
                    if (tempPointsList != null &&
                        temppoints == tempPointsList.Count)
                    {

                        if (dgvPoints.Rows.Count>0)
                        {
                            dgvPoints.Rows.Clear();
                        }
                        dgvPoints.Rows.Add(temppoints);
                        // The flag is still true here, so a change in numCalPoints does not
                        // overwrite the rows just filled.
                        numCalPoints.Value = temppoints;
                        string inputUnitName = taskData.UUTData.InputUnitName;
                        for (int i = 0; i < temppoints; i++)
                        {
                            dgvPoints.Rows[i].Cells[0].Value = i+1;
                            dgvPoints.Rows[i].Cells[1].Value = tempPointsList[i];
                            dgvPoints.Rows[i].Cells[2].Value = inputUnitName;   
                        }
                        _initializeFlg = false;
                    }
                    else
                    {
                        // The flag is cleared first, so a changed value may rebuild through
                        // ValueChanged; the explicit call below covers an unchanged value.
                        _initializeFlg = false;
                        numCalPoints.Value = temppoints;                      
                        CaculateCalibratePoints();
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the instrument's identity, tolerance, input range and output range; a null
        /// instrument leaves the fields unchanged.
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
            {
                return;
            }

            txtName.Text = uutInstrumentdata.Identity;
            // The task name is taken from the instrument identity and cannot be edited here.
            txtName.ReadOnly = true;
            txtTolerance.Text = string.Format("{0}%FS",uutInstrumentdata.ToleranceNativeValue);
            txtInputItem.Text = string.Format("({0}~{1}){2}",
                uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString,uutInstrumentdata.InputUnitName);
            txtOutputSignal.Text = string.Format("({0}~{1}){2}",
                uutInstrumentdata.OutputMinNativeString, uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);
        }

        /// <summary>
        /// Fills the grid with numCalPoints rows from the input minimum to the input maximum in
        /// equal steps. For example, min 0, max 100 and 5 points give a step of 100/4 = 25 and rows
        /// 0, 25, 50, 75, 100. Only interior points go through CaculateRound with 2; the endpoints
        /// are written exactly.
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                if (_initializeFlg)
                {
                    return;
                }

                string tempAbscissaDown = CalTaskData.UUTData.InputMinNativeString;
                string tempAbscissaUp = CalTaskData.UUTData.InputMaxNativeString;

                double tempAbscissaDoubleDown =
                    CommonMethod.ConvertToDoubleFromNativeString(tempAbscissaDown);
                double tempAbscissaDoubleUp =
                    CommonMethod.ConvertToDoubleFromNativeString(tempAbscissaUp);

                // Existing rows are removed before any count check, so an early return leaves the
                // grid empty.
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }

                int numCount = (int)numCalPoints.Value;

                // At least two points are needed, because the step divides by numCount - 1.
                if (numCount < 2)
                {
                    return;
                }

                string unitTag = CalTaskData.UUTData.InputUnitName;

                dgvPoints.Rows.Add(numCount);

                // The first row holds the range minimum, numbered as the string "1", while the
                // later rows are numbered with integers.
                dgvPoints.Rows[0].Cells[0].Value = "1";
                dgvPoints.Rows[0].Cells[1].Value = (Convert.ToDouble(tempAbscissaDoubleDown));
                dgvPoints.Rows[0].Cells[2].Value = unitTag;

                double tempGap = tempAbscissaDoubleUp - tempAbscissaDoubleDown;
                double tempGapPoint = tempGap / (numCount - 1);

                // The loop covers the interior rows 1..numCount-2; the first and last rows are set
                // outside it.
                for (int i = 1; i < numCount - 1; i++)
                {
                    double tempNum = CommonMethod.CaculateRound(tempAbscissaDoubleDown + tempGapPoint * i, 2);

                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = tempNum;
                    dgvPoints.Rows[i].Cells[2].Value = unitTag;
                }

                dgvPoints.Rows[numCount - 1].Cells[0].Value = numCount;
                dgvPoints.Rows[numCount - 1].Cells[1].Value = (Convert.ToDouble(tempAbscissaDoubleUp));
                dgvPoints.Rows[numCount - 1].Cells[2].Value = unitTag;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Looks up a string in the project resources for the current UI culture.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

            return Resources.ResourceManager.GetString(name, ci);
        }

        /// <summary>
        /// Clears and reloads the two transfer-function entries, linear then square root, in the
        /// order that matches the enum cast in SetTaskData and CommitCalTask.
        /// </summary>
        private void InitialParameters()
        {
            if (cboTransferFunction.Items.Count > 0)
            {
                cboTransferFunction.Items.Clear();
            }
            cboTransferFunction.Items.AddRange(
                new object[]{
                    MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
                    MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")});
        }

        /// <summary>
        /// Checks the name, then that every point parses as a number, and only then that the points
        /// lie in the input range and strictly increase. Invalid rows get error text and red text;
        /// checking continues so that every bad row is marked.
        /// </summary>
        private bool CheckData()
        {
            bool isValid = true;

            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
                return isValid;
            }

            //检查每个校准点是否为数字
            for (int rowIndex = 0; rowIndex < dgvPoints.Rows.Count; rowIndex++)
            {
                double parsedValue = 0d;
                object cellValue = dgvPoints.Rows[rowIndex].Cells[1].Value;
                // An empty cell or text that does not parse under the current culture is marked
                // invalid.
                if (cellValue == null || !double.TryParse(cellValue.ToString(), out parsedValue))
                {
                    dgvPoints.Rows[rowIndex].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    dgvPoints.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                    isValid = false;
                }
            }

            // The range and order pass runs only when every cell parsed, because it calls
            // double.Parse on each value.
            if (isValid)
            {
                //检查校准点是否在量程内且递增
                double rangeDown = CommonMethod.ConvertToDoubleFromNativeString(CalTaskData.UUTData.InputMinNativeString);
                double rangeUp = CommonMethod.ConvertToDoubleFromNativeString(CalTaskData.UUTData.InputMaxNativeString);

                // Adjacent pairs are compared, so each pair reports at most one problem: the lower
                // point below the minimum, then the upper point above the maximum, then a point
                // not greater than the one before it.
                for (int rowIndex = 0; rowIndex < dgvPoints.Rows.Count - 1; rowIndex++)
                {
                    double currentPoint = double.Parse(dgvPoints.Rows[rowIndex].Cells[1].Value.ToString());
                    double nextPoint = double.Parse(dgvPoints.Rows[rowIndex + 1].Cells[1].Value.ToString());

                    if (currentPoint < rangeDown)
                    {
                        dgvPoints.Rows[rowIndex].Cells[1].ErrorText =
                            string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), rowIndex + 1);
                        dgvPoints.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                        isValid = false;
                    }
                    else if (nextPoint > rangeUp)
                    {
                        dgvPoints.Rows[rowIndex + 1].Cells[1].ErrorText =
                            string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), rowIndex + 2);
                        dgvPoints.Rows[rowIndex + 1].DefaultCellStyle.ForeColor = Color.Red;
                        isValid = false;
                    }
                    else if (currentPoint >= nextPoint)
                    {
                        dgvPoints.Rows[rowIndex + 1].Cells[1].ErrorText =
                            string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), rowIndex + 1, rowIndex + 2);
                        dgvPoints.Rows[rowIndex + 1].DefaultCellStyle.ForeColor = Color.Red;
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Writes the form values into the same CalTaskData object rather than a copy, so the
        /// caller's object is changed even if the later save fails.
        /// </summary>
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData taskData = CalTaskData;
            taskData.TaskName = txtName.Text;
            taskData.TemperatureValue = (double)numTemperature.Value;
            taskData.TemperatureUnitTag = lblTempUnit.Text;
            taskData.Humidity = (double)numHumidity.Value;
            taskData.HumidityUnitTag = lblHumidityUnit.Text;
            taskData.Operator = txtOperator.Text;
            // The combo index becomes the enum value, matching the item order from
            // InitialParameters.
            taskData.TransferFun = (TransferFunction)cboTransferFunction.SelectedIndex;
            taskData.CalPoints = (int)numCalPoints.Value;

            List<double> pointsList = new List<double>();
            // Relies on CheckData having confirmed that every point cell parses; otherwise
            // double.Parse would throw.
            foreach (DataGridViewRow row in dgvPoints.Rows)
            {
                pointsList.Add(double.Parse(row.Cells[1].Value.ToString()));
            }
            taskData.CalPointsList = pointsList;

            taskData.UpdateDateTime = DateTime.Now;
            // Only non-Edit saves stamp CreateDateTime, with the same time as UpdateDateTime.
            if (AppMode != ApplicationMode.Edit)
            {
                taskData.CreateDateTime = taskData.UpdateDateTime;
            }
            taskData.NumberDecimalSeparator = _numberDecimalSeparator;
            return taskData;
        }

        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

            return Resources.ResourceManager.GetString(resourceName, ci);
        }

        /// <summary>
        /// Reads a resource string for the current UI culture and splits it on splitChar through
        /// CommonMethod.ConvertToStringArray.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

            string resourceText = Resources.ResourceManager.GetString(resourceName, ci);
            return CommonMethod.ConvertToStringArray(resourceText, splitChar);
        }

        #endregion

        /// <summary>
        /// Limits input to 12 characters: at that length every key except '.' and backspace
        /// (character code 8) is swallowed, unless text is selected and will be replaced.
        /// </summary>
        private void txtName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (txtName.SelectedText.Length > 0)
            { }
            else if ((txtName.Text.Length >= 12) && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same 12-character limit to the operator box, still allowing '.' and
        /// backspace, and any key while text is selected.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtOperator.SelectedText.Length > 0)
            { }
            else if ((txtOperator.Text.Length >= 12) && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
    }
}
