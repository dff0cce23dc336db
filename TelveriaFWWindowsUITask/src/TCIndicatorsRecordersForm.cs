/*
 * Dialog for editing one calibration task, shown for the instrument in CalTaskData.UUTData. The
 * caller picks the mode in the constructor and must set CalTaskData before the form loads. Load
 * fills the CJC combo, shows the instrument's fixed details, then fills the inputs from defaults
 * (Add) or from the stored task (Edit). Changing the point count rebuilds the grid with evenly
 * spaced points across the input range, except while _initializeFlg is set. Commit validates the
 * inputs, writes them back into the same CalibrationTaskData object, inserts or updates it through
 * CalibrationTaskUIProcess, raises UpdateTaskDataEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Task
{
    public partial class TCIndicatorsRecordersForm : Form
    {

        #region Custom Event

        /// <summary>
        /// Raised only after a save reports success, just before the form closes; the args carry
        /// the CalTaskData object that was saved.
        /// </summary>
        public event Base.UpdateTaskDataHandler UpdateTaskDataEvent;

        #endregion

        #region Custom Field

        /// <summary>
        /// Task being edited; it must be set through CalTaskData before Load. Commit writes the
        /// control values back into this same object instead of a copy.
        /// </summary>
        private ApplicationData.CalibrationTaskData _calTaskData;
        /// <summary>
        /// Decides the caption, which defaults are loaded, and whether commit inserts or updates;
        /// View does neither.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;
        /// <summary>
        /// While true, CaculateCalibratePoints returns at once. SetTaskData sets it so that
        /// changing numCalPoints (whose ValueChanged handler calls CaculateCalibratePoints) does
        /// not overwrite the points it is loading.
        /// </summary>
        private bool _initializeFlg;

        /// <summary>
        /// Read once from the current culture in the constructor and stored on the task at commit.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty; //Number decimal separator between integer and fractional.

        #endregion
        #region Custom Properties

        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// Must be non-null with a non-null UUTData before the form loads; Load,
        /// CaculateCalibratePoints and CheckData all read UUTData from it.
        /// </summary>
        public ApplicationData.CalibrationTaskData CalTaskData
        {
            set { _calTaskData = value; }
            get { return _calTaskData; }
        }

        #endregion
        /// <summary>
        /// The mode is fixed here; CalTaskData is assigned afterwards by the caller, before the
        /// form is shown.
        /// </summary>
        public TCIndicatorsRecordersForm(ApplicationMode appMode)
        {
            // Must run first, because every control field is null until the designer code creates
            // it.
            InitializeComponent();
            this.CenterToParent();//Foreground window center
            this.AppMode = appMode;

            #region Get Number Decimal Separator

            // Uses the formatting culture (CurrentCulture), not the UI culture that the resource
            // lookups use.
            System.Globalization.NumberFormatInfo numberFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            //Get number decimal separator
            _numberDecimalSeparator = numberFormat.NumberDecimalSeparator;

            #endregion
        }

        /// <summary>
        /// The order matters: the combo must have its items before SetTaskData selects an index,
        /// and RefreshInstrument fills the instrument fields before the task values.
        /// </summary>
        private void TCIndicatorsRecordersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Missing task or instrument data is turned into an exception so that it reaches
                // the catch below, which shows the message and disables saving.
                if (null == _calTaskData || null == _calTaskData.UUTData)
                {
                    throw new Exception(Telveria.FW.Common.CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                InitialParameters();
                RefreshInstrument(CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception ex)
            {
                //error
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open after a load failure, but saving is disabled, so nothing
                // half-loaded can be written.
                tsbtnCommit.Enabled = false;
            }
            finally 
            {
                // Runs on success and on failure, so the dialog always opens with focus in the
                // name box.
                txtName.SelectAll();
                txtName.Focus();
            }
        }

        #region tsbtnCommit_Click(object sender, EventArgs e)
        /// <summary>
        /// Commit data to DB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the name box takes it out of the grid first, so an open cell
                // edit ends before the cells are read.
                txtName.Focus();
                if (!CheckData())
                {
                    return;
                }
                // Returns this.CalTaskData filled from the controls, so calTaskData and
                // CalTaskData are the same object.
                Telveria.FW.ApplicationData.CalibrationTaskData calTaskData = CommitCalTask();
                //modify flag
                bool resultFlg = true;
                // resultFlg starts true, so in View mode nothing is saved, but the event is still
                // raised and the form closes.
                CalibrationTaskUIProcess calUI = new CalibrationTaskUIProcess();
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // Sets the ID on the shared object before the insert, so InsertCalTask
                        // receives it through calTaskData.
                        this.CalTaskData.TaskID = calUI.GetMaxCalTaskID();
                        resultFlg = calUI.InsertCalTask(calTaskData);
                        break;
                    case ApplicationMode.Edit:
                        resultFlg = calUI.UpdateCalTask(calTaskData);
                        break;
                    default:
                        break;
                }

                // On a false result the form stays open and shows no message; only exceptions are
                // reported, through the catch below.
                if (resultFlg)//update success
                {
                    Base.UpdateTaskDataEventArgs updateTaskDataEventArgs = new Base.UpdateTaskDataEventArgs();
                    updateTaskDataEventArgs.CalTaskData = this.CalTaskData;
                    if (null != UpdateTaskDataEvent)
                    {
                        this.UpdateTaskDataEvent(updateTaskDataEventArgs);
                    }
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // Any failure in validation, commit or the database call appears as an information
                // box, and the form stays open.
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
        #region tsbtnCancel_Click(object sender, EventArgs e)
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region numCalPoints_ValueChanged(object sender, EventArgs e)
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Does nothing while SetTaskData holds _initializeFlg. Otherwise it throws away
                // any edited points and rebuilds the whole grid.
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region txtName_KeyPress(object sender, KeyPressEventArgs e)
        /// <summary>
        /// Caps typed input at 12 characters. Key codes 46 and 8 are always let through.
        /// RefreshInstrument makes this box read-only.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With text selected, the key is let through, because the typed character replaces the
            // selection.
            if (txtName.SelectedText.Length > 0)
            { 
                //Selectd Text  
            }
            else
            {
                // Setting Handled drops the character, so the text cannot grow beyond 12
                // characters by typing.
                if (txtName.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)//12 chars
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        /// <summary>
        /// Same 12-character cap as txtName_KeyPress, applied to the operator name.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtOperator.SelectedText.Length > 0)
            { 
                //Selectd Text 
            }
            else
            {
                if (txtOperator.Text.Length >= 12 && e.KeyChar != 46 && e.KeyChar != 8)//12 chars
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region cboInputCjcType_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// CJC Mode selected index changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInputCjcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool visibleFlag = false;
            // The code treats the combo index as the CJCModeEnum value, so the item order set in
            // InitialParameters must match the enum.
            switch (cboInputCjcType.SelectedIndex)
            {
                case (int)CJCModeEnum.Ext_Ref://External
                    visibleFlag = true;
                    break;
                case (int)CJCModeEnum.Int_Ref://Internal
                    visibleFlag = false;
                    break;
                // An index matching neither mode, such as -1 with nothing selected, leaves
                // visibleFlag false and hides the reference fields.
                default:
                    break;
            }

            // The reference value and its unit are shown only for external CJC; CheckData
            // validates the value only in that case.
            lblInputRefValueTitle.Visible = visibleFlag;
            txtInputRefValue.Visible = visibleFlag;
            lblInputRefValueUnit.Visible = visibleFlag;
        }
        #endregion

        #region Function Method
        #region RefreshInstrument(InstrumentData uutInstrumentdata)
        /// <summary>
        /// 刷新仪器
        /// </summary>
        /// <param name="uutInstrumentdata">仪器参数</param>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {

            // A null instrument leaves the name, tolerance and signal fields as the designer set
            // them.
            if (null == uutInstrumentdata)
            {
                return;
            }
            else
            {
                txtName.Text = uutInstrumentdata.Identity;
                // The name comes from the instrument and can't be edited, so CheckData's
                // empty-name check only fails when Identity is empty.
                txtName.ReadOnly = true;
                // Tolerance is shown as a percentage of full scale, for example a native value of
                // 0.5 displays as "0.5%FS".
                txtTolerance.Text = string.Format("{0}%FS", uutInstrumentdata.ToleranceNativeValue);
                txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}", uutInstrumentdata.InputItemName, uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);
                // The reference value uses the same unit as the input signal.
                lblInputRefValueUnit.Text = uutInstrumentdata.InputUnitName;
            }
        }
        #endregion

        #region SetTaskData()

        /// <summary>
        /// Set task data with event
        /// </summary>
        private void SetTaskData()
        {
            // Set before any control is changed, so the ValueChanged events fired below don't
            // rebuild the grid.
            _initializeFlg = true;

            // These limits equal the Minimum and Maximum of numCalPoints; a count outside them
            // would make NumericUpDown.Value throw.
            const int minCalibratePoints = 2;
            const int maxCalibratePoints = 11;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    {
                        this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_TASK")); 
                        //Reset dialog data            
                        txtOperator.Text = string.Empty;
                        numTemperature.Value = 25;
                        numHumidity.Value = 45;
                        if (cboInputCjcType.Items.Count > 0)
                        {
                            // Selecting index 0 fires cboInputCjcType_SelectedIndexChanged, which
                            // sets the visibility of the reference fields.
                            cboInputCjcType.SelectedIndex = 0;
                        }
                        // The flag is still set while the value changes, so any ValueChanged call
                        // returns at once. The grid is built by the explicit call two lines down,
                        // which also runs if the value was already 5 and no event fired.
                        numCalPoints.Value = 5;
                        _initializeFlg = false;
                        CaculateCalibratePoints();
                    }
                    break;
                case ApplicationMode.Edit:
                    {
                        this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_TASK"));

                        CalibrationTaskData calTaskData = this.CalTaskData;
                        txtOperator.Text = calTaskData.Operator;
                        //-10~50
                        decimal temper = (decimal)calTaskData.TemperatureValue;
                        // Clamped to -10..50, the numTemperature range, because an out-of-range
                        // Value assignment throws.
                        if (temper < (decimal)-10)
                        {
                            temper = (decimal)-10;
                        }
                        else if (temper > (decimal)50)
                        {
                            temper = (decimal)50;
                        }
                        numTemperature.Value = temper;
                        //0~90
                        decimal humidity = (decimal)calTaskData.Humidity;
                        // Clamped to 0..90, which lies inside the 0..99 range of numHumidity.
                        if (humidity < (decimal)0)
                        {
                            humidity = (decimal)0;
                        }
                        else if (humidity > (decimal)90)
                        {
                            humidity = (decimal)90;
                        }
                        numHumidity.Value = humidity;
                        // Fires SelectedIndexChanged, which shows or hides the reference fields.
                        // An index outside the two items throws, and Load's catch handles it.
                        cboInputCjcType.SelectedIndex = (int)calTaskData.CJCMode;
                        if (calTaskData.CJCMode == CJCModeEnum.Ext_Ref)
                        {
                            txtInputRefValue.Text = calTaskData.CJCNativeValue;
                        }
                        int calPointsCount = calTaskData.CalPoints;
                        // Example: a stored count of 15 becomes 11, and 1 becomes 2.
                        if (calPointsCount < minCalibratePoints)
                        {
                            calPointsCount = minCalibratePoints;
                        }
                        else if (calPointsCount > maxCalibratePoints)
                        {
                            calPointsCount = maxCalibratePoints;
                        }
                        List<double> calPoints = calTaskData.CalPointsList;
                        // Stored points are reused only when there are exactly as many as the
                        // clamped count; for example, 15 stored points clamped to 11 fall through
                        // to recalculation.
                        if (null != calPoints && calPointsCount == calPoints.Count)
                        {
                            if (dgvPoints.Rows.Count > 0)
                            {
                                dgvPoints.Rows.Clear();
                            }
                            // Adds calPointsCount empty rows, which the loop then fills with the
                            // row number, the stored value and the unit.
                            dgvPoints.Rows.Add(calPointsCount);
                            // Set while _initializeFlg is still true, so the ValueChanged handler
                            // leaves the stored points in the grid.
                            numCalPoints.Value = calPointsCount;
                            //Get the calibratning points unit
                            string inputUnit = calTaskData.UUTData.InputUnitName;
                            for (int i = 0; i < calPointsCount; i++)
                            {
                                dgvPoints.Rows[i].Cells[0].Value = i + 1;
                                dgvPoints.Rows[i].Cells[1].Value = calPoints[i];
                                dgvPoints.Rows[i].Cells[2].Value = inputUnit;
                            }
                            _initializeFlg = false;
                        }
                        else
                        {
                            // The flag is cleared before the count is set, and fresh points are
                            // then spread over the range.
                            _initializeFlg = false;
                            // With the flag already cleared, a changed value rebuilds the grid
                            // through ValueChanged. The call below covers an unchanged value,
                            // which fires no event.
                            numCalPoints.Value = calPointsCount;
                            CaculateCalibratePoints();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region CaculateCalibratePoints()
        /// <summary>
        /// Calibrate points calculate
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // SetTaskData sets this flag while it loads the controls.
                if (_initializeFlg)
                {
                    return;
                }

                // The range ends are held as native strings and converted with CommonMethod, as in
                // CheckData.
                string minNativeString = CalTaskData.UUTData.InputMinNativeString;
                string maxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double minRange = CommonMethod.ConvertToDoubleFromNativeString(minNativeString);
                double maxRange = CommonMethod.ConvertToDoubleFromNativeString(maxNativeString);

                // The grid is cleared before the count check, so a count below 2 leaves it empty.
                if (dgvPoints.Rows.Count > 0)
                {
                    dgvPoints.Rows.Clear();
                }

                int calibrationPoints = (int)numCalPoints.Value;
                //const value
                if (calibrationPoints < 2)
                {
                    return;
                }

                string inputUnit = CalTaskData.UUTData.InputUnitName;

                // The first and last rows take the exact range ends without rounding. Only the
                // points in between are rounded to 2 decimals.
                dgvPoints.Rows.Add(calibrationPoints);
                dgvPoints.Rows[0].Cells[0].Value = "1";
                dgvPoints.Rows[0].Cells[1].Value = minRange;
                dgvPoints.Rows[0].Cells[2].Value = inputUnit;

                double deltaValue = maxRange - minRange;
                // Example: range 0 to 10 with 5 points gives a step of 2.5 and rows 0, 2.5, 5,
                // 7.5, 10. With range 0 to 1 and 4 points, the middle rows round to 0.33 and 0.67.
                double stepValue = deltaValue / (calibrationPoints - 1);
                // Runs only for the inner rows; with 2 points it doesn't run and the grid holds
                // just the two ends.
                for (int i = 1; i < calibrationPoints - 1; i++)
                {
                    double tempValue = CommonMethod.CaculateRound(minRange + stepValue * i, 2);
                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = tempValue;
                    dgvPoints.Rows[i].Cells[2].Value = inputUnit;
                }

                dgvPoints.Rows[calibrationPoints - 1].Cells[0].Value = calibrationPoints;
                dgvPoints.Rows[calibrationPoints - 1].Cells[1].Value = maxRange;
                dgvPoints.Rows[calibrationPoints - 1].Cells[2].Value = inputUnit;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetResourcesMsg(string name)
        /// <summary>
        /// 取得资源文件内信息
        /// </summary>
        /// <param name="name">资源文件参数</param>
        /// <returns>返回资源文件内的信息</returns>
        private string GetResourcesMsg(string name)
        {
            // Same lookup as GetProjectResourcesString: the project resources in the current UI
            // culture.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, culture);
        }
        #endregion

        #region InitialParameters()
        /// <summary>
        /// 界面显示内容
        /// </summary>
        private void InitialParameters()
        {
            //TC CJC mode
            if (cboInputCjcType.Items.Count > 0)
            {
                // Cleared first so that repeated calls don't add duplicate items.
                cboInputCjcType.Items.Clear();
            }
            // The index order must match the CJCModeEnum values used in the casts elsewhere: index
            // 0 is read as Int_Ref and index 1 as Ext_Ref.
            cboInputCjcType.Items.AddRange(new string[] { "Int.Ref", "Ext.Ref" });
        }
        #endregion
        #region CheckData()
        /// <summary>
        /// Data check
        /// </summary>
        /// <returns>Is Correct Data !</returns>
        private bool CheckData()
        {
            bool rtn = true;
            //名字非空判断
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rtn = false;
                return rtn;
            }
            // The reference value is checked only for external CJC, and any text that
            // double.TryParse accepts in the current culture passes.
            if (cboInputCjcType.SelectedIndex == (int)CJCModeEnum.Ext_Ref)//External
            {   //external cjc value
                string inputRefValue = this.txtInputRefValue.Text;
                double refValue = 0;
                if (!double.TryParse(inputRefValue, out refValue))
                {
                    MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    txtInputRefValue.Focus();
                    rtn = false;
                    return rtn;
                }
            }

            //check points datagridview
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                //colPoints
                float data;
                if (dgvPoints.Rows[i].Cells[1].Value == null || !float.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(), out data))
                {
                    dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    rtn = false;
                }
            }

            // The range and order checks run only when every cell parsed, because they call
            // Double.Parse without a guard.
            if (rtn)
            {
                //checkData range
                string minNativeString = CalTaskData.UUTData.InputMinNativeString;
                string maxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double minRange = CommonMethod.ConvertToDoubleFromNativeString(minNativeString);
                double maxRange = CommonMethod.ConvertToDoubleFromNativeString(maxNativeString);

                // Compares each pair of neighbouring rows. Because of the else-if chain, each pair
                // reports at most one problem. Example: points 0, 5, 5 fail at row 3 with the
                // greater-than message, because 5 >= 5.
                for (int i = 0; i < dgvPoints.Rows.Count - 1; i++)
                {
                    //colPoints
                    double startValue = Double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double endValue = Double.Parse(dgvPoints.Rows[i + 1].Cells[1].Value.ToString());

                    // Checks each row except the last against the lower bound; the next branch
                    // checks each row after the first against the upper bound.
                    if (startValue < minRange)
                    {
                        dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 1);
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        rtn = false;
                    }
                    else if (endValue > maxRange)
                    {
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        rtn = false;
                    }
                    else if (startValue >= endValue)
                    {
                        // Points must increase strictly; equal neighbours fail.
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), i + 1, i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        rtn = false;
                    }
                }
            }
            return rtn;
        }
        #endregion

        #region CommitCalTask()
        /// <summary>
        /// Commit calibrtion task data
        /// </summary>
        /// <returns></returns>
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData calTaskData = this.CalTaskData;
            #region 任务数据
            calTaskData.TaskName = txtName.Text;
            // NumericUpDown gives a decimal, which is converted to float first and then to double.
            calTaskData.TemperatureValue = (double)(float)numTemperature.Value;
            calTaskData.TemperatureUnitTag = lblTempUnit.Text;
            calTaskData.Humidity = (double)(float)numHumidity.Value;
            calTaskData.HumidityUnitTag = lblHumidityUnit.Text;
            calTaskData.Operator = txtOperator.Text;
            // The transfer function is always set to Linear here.
            calTaskData.TransferFun = TransferFunction.Linear;
            calTaskData.CJCMode = (CJCModeEnum)cboInputCjcType.SelectedIndex;
            // For internal CJC the old CJCNativeValue is left unchanged on the object.
            if (calTaskData.CJCMode == CJCModeEnum.Ext_Ref)//External
            {
                calTaskData.CJCNativeValue = txtInputRefValue.Text;
            }

            // Taken from the spinner; it matches the row count because the grid is rebuilt
            // whenever the count changes.
            calTaskData.CalPoints = (int)numCalPoints.Value;
            //Get the cal points
            List<double> list = new List<double>();
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                // Parsed without a guard, so this relies on CheckData having already run
                // successfully.
                double calValue = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                list.Add(calValue);
            }
            calTaskData.CalPointsList = list;

            // The update time is set on every save; the creation time is kept when editing.
            calTaskData.UpdateDateTime = DateTime.Now;
            // Add and View modes both stamp the creation time; only Edit keeps the stored one.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }

            calTaskData.NumberDecimalSeparator = _numberDecimalSeparator;

            #endregion
            return calTaskData;
        }
        #endregion

        #region GetProjectResourcesString(string resourceName)
        /// <summary>
        /// Get project multi language version resources string
        /// </summary>
        /// <param name="resourceName">resource name</param>
        /// <returns></returns>
        private string GetProjectResourcesString(string resourceName)
        {
            // Returns whatever the resource manager gives for the name in the current UI culture;
            // callers use it for captions and messages.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
        }
        #endregion

        #region GetProjectResourcesStringArray(string resourceName)
        /// <summary>
        /// Get project multi language version resources string array
        /// If resoures string content "A|B|C|D".then return arry["A","B","C","D"].
        /// </summary>
        /// <param name="resourceName">resource name</param>
        /// <param name="splitChar">spast char</param>
        /// <returns></returns>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string resourceString = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
            // The split is done by CommonMethod.ConvertToStringArray with the given separator
            // character.
            return CommonMethod.ConvertToStringArray(resourceString, splitChar);
        }
        #endregion

        #endregion
    }
}
