/*
 * Edits one calibration task for a transmitter under test. On load the form requires CalTaskData
 * with UUTData. It fills the two combo boxes, shows the instrument's fixed details, then loads
 * either defaults (Add) or the stored task values (Edit). The calibration point grid is
 * regenerated from the instrument's input min and max whenever the point count changes, except
 * while _initializeFlg is set during setup. Commit validates the inputs, writes the controls back
 * into the same CalTaskData object, inserts or updates it through CalibrationTaskUIProcess, raises
 * UpdateTaskDataEvent and closes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Task.Properties;

#endregion

namespace Telveria.FW.WindowsUI.Task
{
    public partial class TCTransmittersForm : Form
    {
        #region 构造函数
        /// <summary>
        /// Nothing here reads CalTaskData, so callers can assign it after construction; it only has
        /// to be set before the form's Load event runs.
        /// </summary>
        public TCTransmittersForm(ApplicationMode viewMode)
        {
            InitializeComponent();
            CenterToParent();
            AppMode = viewMode;

            // The separator is taken from the thread culture at construction, so a later culture
            // change does not affect what CommitCalTask stores in NumberDecimalSeparator.
            NumberFormatInfo m_NumberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
            this._numberDecimalSeparator = m_NumberFormatInfo.NumberDecimalSeparator;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Read only by SetTaskData and the commit handler. With a mode other than Add or Edit,
        /// such as the default View, no title or values are loaded. Commit still validates, copies
        /// values into CalTaskData, raises the event and closes, without calling insert or update.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Telveria.FW.Common.ApplicationMode), "View")]
        public ApplicationMode AppMode
        {
            get { return this._appMode; }
            set
            {
                this._appMode = value;
            }
        }

        /// <summary>
        /// Must be non-null, with non-null UUTData, before Load. CommitCalTask modifies this same
        /// instance, and UpdateTaskDataEvent hands it back to listeners.
        /// </summary>
        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set
            {
                _calTaskData = value;
            }
        }

        #endregion

        #region 字段
        private ApplicationMode _appMode = ApplicationMode.View;
        private CalibrationTaskData _calTaskData;
        /// <summary>
        /// While true, CaculateCalibratePoints returns at once. This lets SetTaskData assign
        /// numCalPoints without its ValueChanged handler wiping the grid mid-setup, for example
        /// over the stored points in Edit mode.
        /// </summary>
        private bool _initializeFlg = false;

        private string _numberDecimalSeparator = string.Empty;      //数字小数点符号
        #endregion

        #region 事件
        /// <summary>
        /// Raised only after the insert or update returns true, just before the form closes.
        /// </summary>
        public event UpdateTaskDataHandler UpdateTaskDataEvent;
        #endregion

        #region 事件响应
        /// <summary>
        /// The order matters. InitialParameters must fill the combo items before SetTaskData
        /// assigns SelectedIndex, and SetTaskData reads the ranges and units that belong to
        /// UUTData. Any failure, including one rethrown from CaculateCalibratePoints, shows an
        /// error and disables commit, so a half-loaded form cannot be saved.
        /// </summary>
        private void TCTransmittersForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.CalTaskData == null || this.CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }

                this.InitialParameters();
                this.RefreshInstrument(this.CalTaskData.UUTData);
                this.SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.tsbtnCommit.Enabled = false;
            }
            finally
            {
                this.txtName.SelectAll();
                this.txtName.Focus();
            }
        }

        /// <summary>
        /// Focusing txtName first moves focus off the grid, so a cell still being edited ends its
        /// edit before CheckData reads the cell values. When validation fails, the grid or warning
        /// dialog shows why and the form stays open.
        /// </summary>
        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtName.Focus();

                if (this.CheckData() == false)
                {
                    return;
                }

                CalibrationTaskData calTaskData = this.CommitCalTask();
                bool rt = true;
                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();
                switch (this.AppMode)
                {
                    case ApplicationMode.Add:
                        // New tasks get the ID returned by GetMaxCalTaskID before insertion; Edit
                        // keeps the task's existing ID.
                        calTaskData.TaskID = calTaskUIProcess.GetMaxCalTaskID();
                        rt = calTaskUIProcess.InsertCalTask(calTaskData);
                        break;
                    case ApplicationMode.Edit:
                        rt = calTaskUIProcess.UpdateCalTask(calTaskData);
                        break;
                }

                // If insert or update returns false, nothing is shown and the form stays open with
                // the edited values.
                if (rt)
                {
                    UpdateTaskDataEventArgs args = new UpdateTaskDataEventArgs();
                    // This is the object CommitCalTask returned, because that method fills and
                    // returns this.CalTaskData itself.
                    args.CalTaskData = this.CalTaskData;
                    if (this.UpdateTaskDataEvent != null)
                    {
                        this.UpdateTaskDataEvent(args);
                    }

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires for user changes and for the assignments in SetTaskData; _initializeFlg decides
        /// whether the grid is regenerated.
        /// </summary>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.GetResourcesMsg("MESSAGE_I_CAPTION_INFO"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// With text selected, every key passes, because typing replaces the selection. Otherwise,
        /// once the text has 12 or more characters, only '.' and Backspace (char 8) get through.
        /// After RefreshInstrument the box is read-only anyway.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtName.SelectedText.Length > 0)
            {
                ;
            }
            else if (this.txtName.Text.Length >= 12 && e.KeyChar != '.')
            {
                if (e.KeyChar != 8) e.Handled = true;  //Backspace
            }
        }

        /// <summary>
        /// Same 12-character rule as txtName_KeyPress; here the box stays editable, so the limit
        /// actually applies.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtOperator.SelectedText.Length > 0)
            {
                ;
            }
            else if (this.txtOperator.Text.Length >= 12 && e.KeyChar != '.')
            {
                if (e.KeyChar != 8) e.Handled = true;  //Backspace
            }
        }

        /// <summary>
        /// Index 1 is "Ext.Ref" in the order InitialParameters adds the items. Only that choice
        /// shows the reference value box and its unit; index 0 or -1 hides them.
        /// </summary>
        private void cboInputCjcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool rt = false;
            if (this.cboInputCjcType.SelectedIndex == 1)
            { rt = true; }
            else
            { rt = false; }

            this.lblInputRefValueTitle.Visible = rt;
            this.txtInputRefValue.Visible = rt;
            this.lblInputRefValueUnit.Visible = rt;
        }
        #endregion

        #region 方法

        /// <summary>
        /// In Add mode the flag stays true while numCalPoints is set to 5, so ValueChanged does
        /// nothing. The flag is then cleared and the explicit call builds five rows spread evenly
        /// from input min to max.
        /// </summary>
        private void SetTaskData()
        {
            this._initializeFlg = true;
            switch (this.AppMode)
            {
                case ApplicationMode.Add:
                    this.Text = string.Format("{0} {1}",
                        this.GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), this.GetProjectResourcesString("CAPTION_TASK"));

                    this.txtOperator.Text = string.Empty;
                    // These match the designer defaults and lie inside the controls' ranges
                    // (temperature -10..50, humidity 0..99).
                    this.numTemperature.Value = 25;
                    this.numHumidity.Value = 45;

                    if (this.cboInputCjcType.Items.Count > 0)
                    {
                        this.cboInputCjcType.SelectedIndex = 0;
                    }

                    if (this.cboTransferFunction.Items.Count > 0)
                    {
                        this.cboTransferFunction.SelectedIndex = 0;
                    }
                    this.numCalPoints.Value = 5;
                    this._initializeFlg = false;

                    this.CaculateCalibratePoints();

                    break;
                case ApplicationMode.Edit:
                    this.Text = string.Format("{0} {1}",
                        this.GetProjectResourcesString("APPLICATION_MODE_EDIT"), this.GetProjectResourcesString("CAPTION_TASK"));

                    CalibrationTaskData calTaskData = this.CalTaskData;
                    this.txtOperator.Text = calTaskData.Operator;

                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum, so the stored value is clamped to the designer range
                    // -10..50; a stored 60 shows as 50.
                    decimal temp = (decimal)calTaskData.TemperatureValue;
                    if (temp < -10)
                    {
                        temp = -10;
                    }
                    else if (temp > 50)
                    {
                        temp = 50;
                    }
                    this.numTemperature.Value = temp;

                    // Clamped to 0..90, tighter than the control's maximum of 99, so a stored 95
                    // shows as 90 and is saved as 90 on commit.
                    decimal hum = (decimal)calTaskData.Humidity;
                    if (hum < 0)
                    {
                        hum = 0;
                    }
                    else if (hum > 90)
                    {
                        hum = 90;
                    }
                    this.numHumidity.Value = hum;

                    // These casts assume the enum values follow the item order set in
                    // InitialParameters. An index outside the items throws, which Load catches.
                    // Setting cboInputCjcType also fires its handler, which shows or hides the
                    // reference fields.
                    this.cboTransferFunction.SelectedIndex = (int)calTaskData.TransferFun;
                    this.cboInputCjcType.SelectedIndex = (int)calTaskData.CJCMode;

                    if (calTaskData.CJCMode == CJCModeEnum.Ext_Ref)
                    {
                        // The stored reference text is loaded only for Ext_Ref; otherwise the box
                        // keeps whatever it held.
                        this.txtInputRefValue.Text = calTaskData.CJCNativeValue;
                    }

                    // Clamped to numCalPoints' range 2..11. Stored points are reused only when the
                    // list length equals the clamped count. For example, CalPoints 15 with 15
                    // stored values becomes 11, the counts differ, and the grid is regenerated
                    // from the input range instead.
                    int points = calTaskData.CalPoints;

                    if (points < 2)
                    {
                        points = 2;
                    }
                    else if (points > 11)
                    {
                        points = 11;
                    }

                    List<double> calPointsList = calTaskData.CalPointsList;
                    if (calPointsList != null && points == calPointsList.Count)
                    {
                        if (this.dgvPoints.Rows.Count > 0)
                        {
                            this.dgvPoints.Rows.Clear();
                        }
                        this.dgvPoints.Rows.Add(points);

                        // The flag is still true here, so the ValueChanged this may raise does not
                        // overwrite the rows just filled.
                        this.numCalPoints.Value = points;

                        string unit = calTaskData.UUTData.InputUnitName;

                        for (int i = 0; i < points; i++)
                        {
                            this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            this.dgvPoints.Rows[i].Cells[1].Value = calPointsList[i];
                            this.dgvPoints.Rows[i].Cells[2].Value = unit;
                        }

                        this._initializeFlg = false;
                    }
                    else
                    {
                        // Cleared before the assignment so the rebuild it triggers is not
                        // suppressed. The grid may therefore be built twice, each time with the
                        // same rows.
                        this._initializeFlg = false;

                        this.numCalPoints.Value = points;//会触发CaculateCalibratePoints方法

                        // Called explicitly as well, so the grid is built even when numCalPoints
                        // already held this count and no ValueChanged fired.
                        this.CaculateCalibratePoints();
                    }

                    break;
            }
        }

        /// <summary>
        /// A null instrument leaves every field unchanged. The task name is set to the instrument's
        /// Identity and locked, so CheckData's empty-name check depends on Identity. The input text
        /// reads "name (min~max)unit", built from the native strings.
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            if (uutInstrumentdata == null)
                return;


            this.txtName.Text = uutInstrumentdata.Identity;
            this.txtName.ReadOnly = true;
            this.txtTolerance.Text = string.Format("{0}%FS",
                 uutInstrumentdata.ToleranceNativeValue);

            this.txtInputSignal.Text = string.Format("{0} ({1}~{2}){3}",
                uutInstrumentdata.InputItemName,
                uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString,
                uutInstrumentdata.InputUnitName);

            // For output item ID 3 the transfer function box is disabled, but its SelectedIndex (0
            // in Add mode) is still cast and saved by CommitCalTask.
            if (uutInstrumentdata.OutputItemID == 3)//HART
            {
                this.cboTransferFunction.Enabled = false;
                this.cboTransferFunction.Text = MessageManager.GetMessage("NONE");
                this.txtOutputItem.Text = "HART";
            }
            else//MV
            {
                this.cboTransferFunction.Enabled = true;
                this.txtOutputItem.Text = string.Format("{0} ({1}~{2}){3}",
                    uutInstrumentdata.OutputItemName,
                    uutInstrumentdata.OutputMinNativeString, uutInstrumentdata.OutputMaxNativeString,
                    uutInstrumentdata.OutputUnitName);
            }

            // The external reference value uses the instrument's input unit.
            this.lblInputRefValueUnit.Text = uutInstrumentdata.InputUnitName;
        }

        /// <summary>
        /// Rows are spread evenly over the input range. The endpoints are the exact min and max;
        /// interior points pass through CaculateRound with 2 as its argument. For example, min 0,
        /// max 100 and 5 points give a step of 25: 0, 25, 50, 75, 100. Min 0, max 10 and 4 points
        /// give a step of 10/3, so 3.333… and 6.666… are passed to CaculateRound.
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                // Returns before clearing, so rows already in the grid survive during setup.
                if (this._initializeFlg == true)
                    return;

                string val_min = this.CalTaskData.UUTData.InputMinNativeString;
                string val_max = this.CalTaskData.UUTData.InputMaxNativeString;

                double dval_min = CommonMethod.ConvertToDoubleFromNativeString(val_min);
                double dval_max = CommonMethod.ConvertToDoubleFromNativeString(val_max);//这里不需要换算物理值，只需要比较数值即可，因此取得的字符串本身就是物理值

                // The grid is cleared before the count check, so a count below 2 would leave it
                // empty. numCalPoints' minimum of 2 keeps the control from producing that.
                if (this.dgvPoints.Rows.Count > 0)
                {
                    this.dgvPoints.Rows.Clear();
                }

                int points = (int)this.numCalPoints.Value;
                if (points < 2)
                    return;

                string unit = this.CalTaskData.UUTData.InputUnitName;

                this.dgvPoints.Rows.Add(points);
                this.dgvPoints.Rows[0].Cells[0].Value = "1";
                this.dgvPoints.Rows[0].Cells[1].Value = dval_min;
                this.dgvPoints.Rows[0].Cells[2].Value = unit;

                double interval = dval_max - dval_min;

                // There are points - 1 intervals, and points is at least 2 here, so the divisor is
                // never zero.
                double tempPoint = interval / (points - 1);

                for (int i = 1; i < points - 1; i++)
                {
                    double temp = CommonMethod.CaculateRound(dval_min + tempPoint * i, 2);//保认证GUI端显示的数据与后台数据相同
                    this.dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    this.dgvPoints.Rows[i].Cells[1].Value = temp;
                    this.dgvPoints.Rows[i].Cells[2].Value = unit;
                }

                this.dgvPoints.Rows[points - 1].Cells[0].Value = points;
                this.dgvPoints.Rows[points - 1].Cells[1].Value = dval_max;
                this.dgvPoints.Rows[points - 1].Cells[2].Value = unit;
            }
            catch (Exception ex)
            {
                // Failures are passed on to the caller. The ValueChanged handler shows them as
                // information; through SetTaskData they reach Load, which also disables commit.
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the name in this project's resources for the current UI culture, just like
        /// GetProjectResourcesString. ResourceManager.GetString returns null for a name that does
        /// not exist.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(name, culture);
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitialParameters()
        {
            // Clearing first keeps repeated calls from duplicating items. The item order sets the
            // index mapping used by the enum casts, and the index-1 checks for Ext.Ref.
            if (this.cboInputCjcType.Items.Count > 0)
            {
                this.cboInputCjcType.Items.Clear();
            }
            this.cboInputCjcType.Items.AddRange(new object[]{
                "Int.Ref",
                "Ext.Ref"
            });

            if (this.cboTransferFunction.Items.Count > 0)
            {
                this.cboTransferFunction.Items.Clear();
            }
            this.cboTransferFunction.Items.AddRange(new object[]{
                MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_LINEAR"),
                MessageManager.GetMessage("APPLICATION_MODE_TRANSFERFUNCTION_SQUAREROOT")
            });
        }

        /// <summary>
        /// Checks run in stages. An empty name stops at once. An Ext.Ref value must parse as a
        /// double under the current culture. Then every grid cell must parse as a float, and all
        /// bad rows are marked, not just the first. Range and order are checked only when every
        /// cell parsed.
        /// </summary>
        private bool CheckData()
        {
            bool flg = true;

            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                flg = false;
                return flg;
            }

            #region validate input Cjc
            if (this.cboInputCjcType.SelectedIndex == 1)
            {
                string strInputRef = this.txtInputRefValue.Text;
                double dInputRef = 0.0;

                if (!double.TryParse(strInputRef, out dInputRef))
                {
                    MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"),
                        this.GetProjectResourcesString("MESSAGE_W_WARNING"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.txtInputRefValue.Focus();
                    flg = false;
                    return flg;
                }
            }
            #endregion

            #region validate CalibrationPoint
            for (int loop = 0; loop < this.dgvPoints.Rows.Count; loop++)
            {
                float tempValue = 0.0f;

                // Cells hold numbers set in code or strings typed by the user; ToString and
                // TryParse use the current culture for both.
                if (this.dgvPoints.Rows[loop].Cells[1].Value == null || float.TryParse(this.dgvPoints.Rows[loop].Cells[1].Value.ToString(), out tempValue) == false)
                {
                    this.dgvPoints.Rows[loop].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    this.dgvPoints.Rows[loop].DefaultCellStyle.ForeColor = Color.Red;
                    flg = false;
                }
            }

            if (flg)
            {
                //1.validate the maximizing point
                string val_min = this.CalTaskData.UUTData.InputMinNativeString;//物理值
                string val_max = this.CalTaskData.UUTData.InputMaxNativeString;//物理值

                double dval_min = CommonMethod.ConvertToDoubleFromNativeString(val_min);
                double dval_max = CommonMethod.ConvertToDoubleFromNativeString(val_max);//这里不需要换算物理值，只需要比较数值即可，因此取得的字符串本身就是物理值

                // Each adjacent pair is checked for: lower value below min, then upper value above
                // max, then not strictly increasing. Only the first failure per pair is marked,
                // and message indexes are 1-based. For example, with min 0, max 100 and rows 0,
                // 50, 40, the second pair passes both range checks but 50 >= 40, so row 3 is
                // flagged with indexes 2 and 3.
                for (int loop = 0; loop < this.dgvPoints.Rows.Count - 1; loop++)
                {
                    // These cells have already passed the float parse above, which this pass
                    // relies on.
                    double value1 = double.Parse(this.dgvPoints.Rows[loop].Cells[1].Value.ToString());
                    double value2 = double.Parse(this.dgvPoints.Rows[loop + 1].Cells[1].Value.ToString());

                    int index = loop + 1;
                    if (value1 < dval_min)
                    {
                        this.dgvPoints.Rows[loop].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), index);
                        this.dgvPoints.Rows[loop].DefaultCellStyle.ForeColor = Color.Red;
                        flg = false;
                    }
                    else if (value2 > dval_max)
                    {
                        this.dgvPoints.Rows[loop + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), index + 1);
                        this.dgvPoints.Rows[loop + 1].DefaultCellStyle.ForeColor = Color.Red;
                        flg = false;
                    }
                    else if (value1 >= value2)
                    {
                        this.dgvPoints.Rows[loop + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), index, index + 1);
                        this.dgvPoints.Rows[loop + 1].DefaultCellStyle.ForeColor = Color.Red;
                        flg = false;
                    }
                }
            }
            #endregion

            return flg;
        }

        /// <summary>
        /// Writes into the existing CalTaskData instance, not a copy, so the in-memory task changes
        /// even if the later insert or update returns false. Decimal control values are narrowed to
        /// float, and the unit tags come from the label texts.
        /// </summary>
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData calTaskData = this.CalTaskData;

            calTaskData.TaskName = this.txtName.Text;

            calTaskData.TemperatureValue = (float)this.numTemperature.Value;
            calTaskData.TemperatureUnitTag = this.lblTempUnit.Text;
            calTaskData.Humidity = (float)this.numHumidity.Value;
            calTaskData.HumidityUnitTag = this.lblHumidityUnit.Text;

            calTaskData.Operator = this.txtOperator.Text;

            calTaskData.TransferFun = (TransferFunction)this.cboTransferFunction.SelectedIndex;
            calTaskData.CJCMode = (CJCModeEnum)this.cboInputCjcType.SelectedIndex;

            if (calTaskData.CJCMode == CJCModeEnum.Ext_Ref)
            {
                // For Int_Ref the previous CJCNativeValue is left in place.
                calTaskData.CJCNativeValue = this.txtInputRefValue.Text;
            }

            // The grid is built with exactly numCalPoints rows, so CalPoints and the list length
            // match; every cell has already passed CheckData.
            calTaskData.CalPoints = (int)this.numCalPoints.Value;

            List<double> calPointsList = new List<double>();
            for (int i = 0; i < this.dgvPoints.Rows.Count; i++)
            {
                double temp = double.Parse(this.dgvPoints.Rows[i].Cells[1].Value.ToString());
                calPointsList.Add(temp);
            }

            calTaskData.CalPointsList = calPointsList;

            calTaskData.UpdateDateTime = DateTime.Now;
            // Only new tasks get a creation time, equal to their update time; edits keep the
            // original creation time.
            if (this.AppMode != ApplicationMode.Edit)
            {
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }

            calTaskData.NumberDecimalSeparator = this._numberDecimalSeparator;

            return calTaskData;
        }

        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
        }

        /// <summary>
        /// Fetches the resource string for the current UI culture and splits it with
        /// CommonMethod.ConvertToStringArray on splitChar.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            string rt = Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(resourceName, culture);
            return CommonMethod.ConvertToStringArray(rt, splitChar);
        }
        #endregion
    }
}
