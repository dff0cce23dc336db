/*
 * Dialog for adding, editing or importing a dial pressure gauge record. It fills its controls from
 * an InstrumentData object, or with blank defaults when adding, checks the entries, writes them
 * back into that object and saves it through InstrumentUIProcess. The caller passes AppMode to the
 * constructor and, for Edit or Upload, sets InstrumentData and ReferenceType before the form
 * loads. Load runs InitializeParameters, InitializeData and InitializeState in that order. Commit
 * runs CheckDateValidity, GetDate and SaveDate, then raises UpdateInstrumentDataEvent and closes
 * with OK. Changing the last calibration date or the frequency recomputes the next calibration
 * date.
 */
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
using Telveria.FW.WindowsUI.Common;
using ComboBox = Telveria.FW.WindowsUI.Common.MyComboBox;

namespace Telveria.FW.WindowsUI.UUT
{
    public partial class UUTDialPressureGaugesForm : Form
    {
        #region 变量定义

        /// <summary>
        /// Picks the branch taken in InitializeData, InitializeState, CheckDateValidity and
        /// SaveDate. View matches none of the data branches, so no record is loaded and SaveDate
        /// writes nothing.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;

        /// <summary>
        /// The record being shown. GetDate writes the user's entries into this same object and
        /// creates one only when none was supplied, so the caller's instance is changed in place.
        /// </summary>
        private InstrumentData _instrumentData = null;
        /// <summary>
        /// Read only in Upload mode: Wireless forces the pressure type to G and derives the
        /// division from InputDecimals.
        /// </summary>
        private ReferenceTypeEnum _referenceType;
        /// <summary>
        /// Set from the lookup result each time the identity text changes. CheckDateValidity makes
        /// its own lookup instead of reading this.
        /// </summary>
        private bool _isExistIdentity = true;
        /// <summary>
        /// Decimal separator of the thread's formatting culture, captured at construction and
        /// copied onto the record in GetDate alongside the native number strings typed in that
        /// culture.
        /// </summary>
        private string _numberDecimalSeparator = string.Empty;

        #endregion 变量定义

        #region 属性定义

        /// <summary>
        /// Must be set before the form loads when AppMode is Edit or Upload, or Load shows an
        /// error. After a successful commit it holds the edited values.
        /// </summary>
        public InstrumentData InstrumentData
        {
            get
            {
                return _instrumentData;
            }
            set
            {
                _instrumentData = value;
            }
        }

        /// <summary>
        /// Read by InitializeData in Upload mode, so it must be set before the form loads.
        /// </summary>
        public ReferenceTypeEnum ReferenceType
        {
            get
            {
                return _referenceType;
            }
            set
            {
                _referenceType = value;
            }
        }

        /// <summary>
        /// Fixed gauge type, passed to the duplicate-identity check and stamped on the record in
        /// GetDate.
        /// </summary>
        [Category("Appearance")]
        public InstrumentTypeEnum UUTType
        {
            get
            {
                return InstrumentTypeEnum.P_DialPressureGauges;
            }
        }

        /// <summary>
        /// Changing this after Load neither reloads the controls nor toggles the identity box's
        /// read-only state, because both are set once during Load.
        /// </summary>
        [DefaultValue(typeof(ApplicationMode), "View")]
        [Category("Appearance")]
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

        #endregion 属性定义

        #region 自定义事件

        /// <summary>
        /// 更改表头数据事件
        /// </summary>
        public event UpdateInstrumentDataHandler UpdateInstrumentDataEvent;

        #endregion 自定义事件

        #region 事件

        /// <summary>
        /// appMode is stored here because Load reads it. The separator comes from CurrentCulture,
        /// which is also the culture double.TryParse uses in CheckDateValidity.
        /// </summary>
        public UUTDialPressureGaugesForm(ApplicationMode appMode)
        {
            InitializeComponent();

            this.CenterToParent();

            this.AppMode = appMode;
            NumberFormatInfo NF = Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = NF.NumberDecimalSeparator;
        }

        /// <summary>
        /// The combo lists must be bound before InitializeData selects indexes in them.
        /// InitializeState runs last so picState ends up hidden, even though filling txtIdentity
        /// fires its TextChanged handler and shows the icon. Any exception, the null-record check
        /// included, skips the remaining steps and is shown as an error box, but the finally block
        /// still selects and focuses the identity box.
        /// </summary>
        private void UUTPressureGaugesForm_Load(object sender, EventArgs e)
        {
            try
            {
                if ((this.AppMode == ApplicationMode.Edit || this.AppMode == ApplicationMode.Upload) && this._instrumentData == null)
                {
                    throw new Exception(MessageManager.GetMessage("MESSAGE_E_INSTRUMENT_IS_NULL"));
                }

                InitializeParameters();
                InitializeData(this._instrumentData);
                InitializeState(this.AppMode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.txtIdentity.SelectAll();
                this.txtIdentity.Focus();
            }
        }

        /// <summary>
        /// Stops at the first failed check, which has already shown its own warning. If the save
        /// returns false, the dialog stays open with no message. Only a successful save raises
        /// UpdateInstrumentDataEvent, when it has subscribers, and closes the dialog. Exceptions
        /// from the lookups, the unit cast or the save are shown as an error box, and the dialog
        /// stays open.
        /// </summary>
        private void tsmCommit_Click(object sender, EventArgs e)
        {
            try
            {
                //数据有效性验证
                bool isValidity = CheckDateValidity();
                if (isValidity == false)
                {
                    return;
                }

                //获得数据
                InstrumentData uutInstrumentData = GetDate();

                //保存数据
                bool savaResult = SaveDate(uutInstrumentData);

                //执行更改表头数据事件
                if (savaResult == true)
                {
                    if (UpdateInstrumentDataEvent != null)
                    {
                        UpdateInstrumentDataEventArgs args = new UpdateInstrumentDataEventArgs();
                        args.InstrumentData = uutInstrumentData;
                        args.AppMode = this.AppMode;

                        //执行委托
                        UpdateInstrumentDataEvent(args);
                    }

                    // DialogResult is set before Close so a caller using ShowDialog receives OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Closes without calling GetDate, so the record is left untouched and no update event is
        /// raised.
        /// </summary>
        private void tsmCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cboInputSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caps the identity that can be typed at 12 characters. Once the text is 12 long, every
        /// key except Backspace and character 46 is swallowed. While text is selected the key is
        /// let through, because it replaces the selection instead of adding to the length.
        /// </summary>
        private void txtIDentity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.txtIdentity.SelectedText.Length > 0)
            {
                return;
            }

            // Example: with 12 characters in the box and nothing selected, a letter is blocked,
            // but Backspace still deletes.
            if (txtIdentity.Text.Length >= 12 && e.KeyChar != (char)46 && e.KeyChar != (char)(int)Keys.Back)
                e.Handled = true;
        }

        /// <summary>
        /// Shows a found or not-found icon next to the identity, querying the store on every text
        /// change. Blank or whitespace-only text hides the icon. Any lookup exception is swallowed
        /// so typing is not interrupted, and the icon and _isExistIdentity keep their previous
        /// state.
        /// </summary>
        private void txtIdentity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtIdentity.Text.Trim()))
                {
                    picState.Visible = false;
                }
                else
                {
                    picState.Visible = true;
                    InstrumentUIProcess uiProcess = new InstrumentUIProcess();
                    this._isExistIdentity = uiProcess.CheckExistInstrumentData(txtIdentity.Text);
                    if (this._isExistIdentity == true)
                    {
                        picState.Image = global::Telveria.FW.WindowsUI.UUT.Properties.Resources.CheckIsExist;
                    }
                    else
                    {
                        picState.Image = global::Telveria.FW.WindowsUI.UUT.Properties.Resources.CheckIsNotExist;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the add-manufacturer dialog modally. Its AddManufacturerEvent callback reloads the
        /// list and puts the new entry's text in the box.
        /// </summary>
        private void btnAddManufacturer_Click(object sender, EventArgs e)
        {
            try
            {
                AddManufacturerForm frmAddManufacturer = new AddManufacturerForm();
                frmAddManufacturer.AddManufacturerEvent += new AddManufacturerHandler(frmAddManufacturer_AddManufacturerEvent);
                frmAddManufacturer.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The list is reloaded before the text is set so the new entry is already in it. The text
        /// becomes its Tag, or empty when the callback carries no data.
        /// </summary>
        private void frmAddManufacturer_AddManufacturerEvent(AddManufacturerArgs args)
        {
            this.InitializeManufacturer();
            if (args == null || args.AddManufacturerData == null)
            {
                this.cboManufacturer.Text = string.Empty;
            }
            else
            {
                this.cboManufacturer.Text = args.AddManufacturerData.Tag;
            }
        }

        /// <summary>
        /// Same pattern as the manufacturer button, for locations.
        /// </summary>
        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            try
            {
                AddLocationForm frmAddLocation = new AddLocationForm();
                frmAddLocation.AddLocationEvent += new AddLocationHandler(frmAddLocation_AddLocationEvent);
                frmAddLocation.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Reloads locations first, then shows the new entry's Tag, or empty text when no data came
        /// back.
        /// </summary>
        private void frmAddLocation_AddLocationEvent(AddLocationArgs args)
        {
            this.InitializeLocation();
            if (args == null || args.AddLocationData == null)
            {
                this.cboLocation.Text = string.Empty;
            }
            else
            {
                this.cboLocation.Text = args.AddLocationData.Tag;
            }
        }

        /// <summary>
        /// Same pattern as the manufacturer button, for customers.
        /// </summary>
        private void btnAddCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                AddCustomerForm frmAddCustomer = new AddCustomerForm();
                frmAddCustomer.AddCustomerEvent += new AddCustomerHandler(frmAddCustomer_AddCustomerEvent);
                frmAddCustomer.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Reloads customers first, then shows the new entry's Tag, or empty text when no data came
        /// back.
        /// </summary>
        private void frmAddCustomer_AddCustomerEvent(AddCustomerArgs args)
        {
            this.InitializeCustomer();
            if (args == null || args.AddCustomerData == null)
            {
                this.cboCustomer.Text = string.Empty;
            }
            else
            {
                this.cboCustomer.Text = args.AddCustomerData.Tag;
            }
        }

        /// <summary>
        /// Also wired to dtpLastCalDate.ValueChanged, so the next date is recomputed from the date
        /// part of the last date whenever either control changes. The combo index is cast straight
        /// to CalibrationFrequencyEnum, so the list order must match the enum. AddMonths keeps the
        /// day but clamps it to the target month's length: a last date on the 31st with Monthly
        /// gives the 30th when the next month has 30 days.
        /// </summary>
        private void cboCalibrationFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime lastCalDate = this.dtpLastCalDate.Value.Date;
                DateTime nextCalDate = DateTime.MinValue;
                switch ((CalibrationFrequencyEnum)this.cboCalibrationFrequency.SelectedIndex)
                {
                    case CalibrationFrequencyEnum.Daily: nextCalDate = lastCalDate.AddDays(1); break;
                    case CalibrationFrequencyEnum.Weekly: nextCalDate = lastCalDate.AddDays(7); break;
                    case CalibrationFrequencyEnum.Monthly: nextCalDate = lastCalDate.AddMonths(1); break;
                    case CalibrationFrequencyEnum.Quarterly: nextCalDate = lastCalDate.AddMonths(3); break;
                    case CalibrationFrequencyEnum.SemiAnnual: nextCalDate = lastCalDate.AddMonths(6); break;
                    case CalibrationFrequencyEnum.Annual: nextCalDate = lastCalDate.AddYears(1); break;
                    // An index not listed, such as -1 when nothing is selected, leaves MinValue.
                    // DateTimePicker rejects values below its MinDate, so the empty catch then
                    // leaves the next date as it was.
                    default: break;
                }
                dtpNextCalDate.Value = nextCalDate.Date;
            }
            catch { }
        }

        #endregion 事件

        #region 私有方法

        /// <summary>
        /// Binds the fixed lists first, then the manufacturer, location and customer lists.
        /// cboPressureForm and cboCalibrationFrequency are read and set by index and cast to
        /// PressureType and CalibrationFrequencyEnum, so the resource list and the constant list
        /// must follow the order of those enums.
        /// </summary>
        private void InitializeParameters()
        {
            if (this.cboPressureUnit.Items.Count > 0)
            {
                this.cboPressureUnit.Items.Clear();
            }
            this.cboPressureUnit.DataSource = Constant.All_PRESSURE_ITEM;

            if (this.cboCalibrationFrequency.Items.Count > 0)
            {
                this.cboCalibrationFrequency.Items.Clear();
            }
            this.cboCalibrationFrequency.DataSource = Constant.INSTRUMENT_CALIBRATION_FREQUENCY_ITEM;

            if (this.cboPressureForm.Items.Count > 0)
            {
                this.cboPressureForm.Items.Clear();
            }
            // The pressure type names come from a comma-separated resource string in the UI
            // culture.
            this.cboPressureForm.DataSource = GetProjectResourcesStringArray("PRESSURE_MODULE_TYPE", ',');

            this.InitializeManufacturer();
            this.InitializeLocation();
            this.InitializeCustomer();
        }

        /// <summary>
        /// Fills the controls for the current mode. View matches no branch and leaves the controls
        /// as they were bound. Both dtpLastCalDate and cboCalibrationFrequency recompute
        /// dtpNextCalDate, so the order of the assignments below decides which next date survives.
        /// </summary>
        private void InitializeData(InstrumentData instrumentData)
        {
            if (AppMode == ApplicationMode.Add)
            {
                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_UUT_DIAL_PRESSURE_GAUGE"));
                this.txtIdentity.Text = string.Empty;
                this.txtDescription.Text = string.Empty;
                this.cboPressureForm.SelectedIndex = 0;
                this.cboPressureUnit.Text = string.Empty;
                // Both dates start at today. Setting the frequency to Annual afterwards then gives
                // a next date one year from today, provided the selection actually changes.
                this.dtpFirstCalDate.Value = this.dtpLastCalDate.Value = DateTime.Now.Date;
                this.cboCalibrationFrequency.SelectedIndex = (int)CalibrationFrequencyEnum.Annual;
                this.txtModel.Text = string.Empty;
                this.txtSerialNumber.Text = string.Empty;
                this.txtRemarks.Text = string.Empty;

                this.cboManufacturer.SelectedItem = null;
                this.cboLocation.SelectedItem = null;
                this.cboCustomer.SelectedItem = null;
            }
            else if (AppMode == ApplicationMode.Edit)
            {
                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_UUT_DIAL_PRESSURE_GAUGE"));
                this.txtIdentity.Text = instrumentData.Identity;
                this.txtDescription.Text = instrumentData.Description;

                // PType's numeric value is used directly as the list index.
                this.cboPressureForm.SelectedIndex = (int)instrumentData.PType;
                this.cboPressureUnit.Text = instrumentData.InputUnitName;
                this.txtPressureMinimum.Text = instrumentData.InputMinNativeString;
                this.txtPressureMaximum.Text = instrumentData.InputMaxNativeString;

                this.txtTolerance.Text = instrumentData.ToleranceNativeValue;

                this.cboCalibrationFrequency.SelectedIndex = (int)instrumentData.CalibrationFrequency;
                this.txtModel.Text = instrumentData.Model;
                this.txtSerialNumber.Text = instrumentData.SerialNumber;
                this.txtRemarks.Text = instrumentData.Remarks;

                this.cboManufacturer.Text = instrumentData.Manufacturer == null ? string.Empty : instrumentData.Manufacturer.ToString();
                this.cboLocation.Text = instrumentData.Location == null ? string.Empty : instrumentData.Location.ToString();
                this.cboCustomer.Text = instrumentData.Customer == null ? string.Empty : instrumentData.Customer.ToString();

                // The stored first date is used only when the picker can show it and it is not
                // after the last date. Otherwise the first date falls back to the last date.
                if (instrumentData.FirstCalDate >= this.dtpFirstCalDate.MinDate && instrumentData.FirstCalDate <= this.dtpFirstCalDate.MaxDate && instrumentData.FirstCalDate <= instrumentData.LastCalDate)
                {
                    this.dtpFirstCalDate.Value = instrumentData.FirstCalDate;
                }
                else
                {
                    this.dtpFirstCalDate.Value = instrumentData.LastCalDate;
                }

                // Setting the last date recomputes the next date from the frequency chosen above.
                // The stored next date is therefore assigned after this so that it takes
                // precedence.
                if (instrumentData.LastCalDate >= this.dtpLastCalDate.MinDate && instrumentData.LastCalDate <= this.dtpLastCalDate.MaxDate)
                {
                    this.dtpLastCalDate.Value = instrumentData.LastCalDate;
                }
                else
                {
                    this.dtpLastCalDate.Value = DateTime.Now.Date;
                }

                // A stored date the picker cannot show, such as DateTime.MinValue, falls back to
                // today.
                if (instrumentData.NextCalDate >= this.dtpNextCalDate.MinDate && instrumentData.NextCalDate <= this.dtpNextCalDate.MaxDate)
                {
                    this.dtpNextCalDate.Value = instrumentData.NextCalDate;
                }
                else
                {
                    this.dtpNextCalDate.Value = DateTime.Now.Date;
                }
                this.txtDivision.Text = instrumentData.ResolutionNativeString;
            }
            else if (AppMode == ApplicationMode.Upload)
            {
                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_UPLOAD"), GetProjectResourcesString("CAPTION_UUT_DIAL_PRESSURE_GAUGE"));

                this.txtIdentity.Text = instrumentData.Identity;
                this.txtDescription.Text = instrumentData.Description;

                // Wireless references always use pressure type G, whatever PType is stored.
                if (_referenceType == ReferenceTypeEnum.Wireless)
                {
                    this.cboPressureForm.SelectedIndex = (int)PressureType.G;
                }
                else
                {
                    this.cboPressureForm.SelectedIndex = (int)instrumentData.PType;
                }
                this.cboPressureUnit.Text = instrumentData.InputUnitName;
                this.txtPressureMinimum.Text = instrumentData.InputMinNativeString;
                this.txtPressureMaximum.Text = instrumentData.InputMaxNativeString;

                this.txtTolerance.Text = instrumentData.ToleranceNativeValue;

                // The stored first date is replaced when the picker cannot show it, or when it is
                // after a last date that lies strictly inside the picker range. The replacement is
                // the last date if the picker can show it, and today otherwise.
                if (instrumentData.FirstCalDate < this.dtpFirstCalDate.MinDate || instrumentData.FirstCalDate > this.dtpFirstCalDate.MaxDate || (instrumentData.FirstCalDate > instrumentData.LastCalDate && instrumentData.LastCalDate > this.dtpLastCalDate.MinDate && instrumentData.LastCalDate < this.dtpLastCalDate.MaxDate))
                {
                    this.dtpFirstCalDate.Value = (instrumentData.LastCalDate >= this.dtpFirstCalDate.MinDate && instrumentData.LastCalDate <= this.dtpFirstCalDate.MaxDate) ? instrumentData.LastCalDate : DateTime.Now.Date;
                }
                else
                {
                    this.dtpFirstCalDate.Value = instrumentData.FirstCalDate;
                }

                if (instrumentData.LastCalDate >= this.dtpLastCalDate.MinDate && instrumentData.LastCalDate <= this.dtpLastCalDate.MaxDate)
                {
                    this.dtpLastCalDate.Value = instrumentData.LastCalDate;
                }
                else
                {
                    // A last date the picker cannot show takes the first date chosen just above.
                    this.dtpLastCalDate.Value = this.dtpFirstCalDate.Value;
                }

                if (instrumentData.NextCalDate >= this.dtpNextCalDate.MinDate && instrumentData.NextCalDate <= this.dtpNextCalDate.MaxDate)
                {
                    this.dtpNextCalDate.Value = instrumentData.NextCalDate;
                }
                else
                {
                    this.dtpNextCalDate.Value = DateTime.Now.Date;
                }

                // The frequency is forced to Annual after the dates are set. If this changes the
                // selection, the handler recomputes the next date as the last date plus one year,
                // replacing the stored next date assigned above.
                this.cboCalibrationFrequency.SelectedIndex = (int)CalibrationFrequencyEnum.Annual;
                this.txtModel.Text = instrumentData.Model;
                this.txtSerialNumber.Text = instrumentData.SerialNumber;
                this.txtRemarks.Text = instrumentData.Remarks;

                this.cboManufacturer.Text = instrumentData.Manufacturer == null ? string.Empty : instrumentData.Manufacturer.ToString();
                this.cboLocation.Text = instrumentData.Location == null ? string.Empty : instrumentData.Location.ToString();
                this.cboCustomer.Text = instrumentData.Customer == null ? string.Empty : instrumentData.Customer.ToString();

                if (_referenceType == ReferenceTypeEnum.Wireless)
                {
                    // Division is derived from the decimal count as 10 to the power of minus
                    // InputDecimals: 2 decimals give 0.01 and 0 gives 1. The number is formatted
                    // with the current culture's decimal separator.
                    this.txtDivision.Text = Math.Pow(10, instrumentData.InputDecimals * -1).ToString();
                }
                else
                {
                    this.txtDivision.Text = instrumentData.ResolutionNativeString;
                }
            }
        }
        /// <summary>
        /// Runs after InitializeData. It hides the lookup icon that filling the identity may have
        /// shown, and lets the identity be typed only when a new record is being added.
        /// </summary>
        private void InitializeState(ApplicationMode appMode)
        {
            picState.Visible = false;

            if (appMode == ApplicationMode.Add)
            {
                this.txtIdentity.ReadOnly = false;
            }
            else
            {
                this.txtIdentity.ReadOnly = true;
            }
        }

        /// <summary>
        /// Rebinds the manufacturer list from the store and builds the autocomplete strings from
        /// each item's ToString. GetDate compares that same text with SelectedItem to decide
        /// whether the entry matches a list item. This method is also called again after a
        /// manufacturer is added.
        /// </summary>
        private void InitializeManufacturer()
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            List<ManufacturerData> manufacturerDataArray = uiProcess.GetManufacturerDataArray();
            this.cboManufacturer.DataSource = manufacturerDataArray.ToArray();
            this.cboManufacturer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboManufacturer.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection allowsCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < manufacturerDataArray.Count; i++)
            {
                allowsCollection.Add(manufacturerDataArray[i].ToString());
            }
            this.cboManufacturer.AutoCompleteCustomSource = allowsCollection;
        }

        /// <summary>
        /// Same steps as InitializeManufacturer, applied to the location list.
        /// </summary>
        private void InitializeLocation()
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            List<LocationData> locationDataArray = uiProcess.GetLocationDataArray();
            this.cboLocation.DataSource = locationDataArray.ToArray();
            this.cboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboLocation.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection allowsCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < locationDataArray.Count; i++)
            {
                allowsCollection.Add(locationDataArray[i].ToString());
            }
            this.cboLocation.AutoCompleteCustomSource = allowsCollection;
        }

        /// <summary>
        /// Same steps as InitializeManufacturer, applied to the customer list.
        /// </summary>
        private void InitializeCustomer()
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            List<CustomerData> customerDataArray = uiProcess.GetCustomerDataArray();
            this.cboCustomer.DataSource = customerDataArray.ToArray();
            this.cboCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection allowsCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < customerDataArray.Count; i++)
            {
                allowsCollection.Add(customerDataArray[i].ToString());
            }
            this.cboCustomer.AutoCompleteCustomSource = allowsCollection;
        }

        /// <summary>
        /// Checks the entries in a fixed order and stops at the first failure, after showing a
        /// warning and focusing the offending box. It returns true only when every check passes.
        /// The identity checks run only in Add mode, because InitializeState makes the identity
        /// read-only in every other mode. Numbers are parsed by double.TryParse in the current
        /// culture.
        /// </summary>
        private bool CheckDateValidity()
        {
            bool isValidity = true;

            if (AppMode == ApplicationMode.Add)
            {
                // Only an empty identity is rejected here. Whitespace-only text passes this check.
                if (string.IsNullOrEmpty(this.txtIdentity.Text))
                {
                    MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.txtIdentity.Focus();

                    isValidity = false;
                    return isValidity;
                }
                else
                {
                    InstrumentUIProcess uiProcess = new InstrumentUIProcess();
                    // Duplicates are looked up by identity together with this form's gauge type.
                    bool isExist = uiProcess.CheckExistInstrumentDataByIdentity(this.txtIdentity.Text, this.UUTType);
                    if (isExist)
                    {
                        MessageBox.Show(this.GetProjectResourcesString("MESSAGE_W_SUPPLY_IDENTITY_IS_IN_USE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        this.txtIdentity.SelectAll();
                        this.txtIdentity.Focus();

                        isValidity = false;
                        return isValidity;
                    }
                }
            }

            //压力
            string pressureMinimum = this.txtPressureMinimum.Text;
            string pressureMaximum = this.txtPressureMaximum.Text;
            double pressureLower = 0;
            double pressureUpper = 0;
            if (string.IsNullOrEmpty(pressureMinimum))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtPressureMinimum.Focus();

                isValidity = false;
                return isValidity;
            }
            else if (!double.TryParse(pressureMinimum, out pressureLower))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtPressureMinimum.Focus();

                isValidity = false;
                return isValidity;
            }

            if (string.IsNullOrEmpty(pressureMaximum))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtPressureMaximum.Focus();

                isValidity = false;
                return isValidity;
            }
            else if (!double.TryParse(pressureMaximum, out pressureUpper))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtPressureMaximum.Focus();

                isValidity = false;
                return isValidity;
            }

            // The range must strictly increase: minimum 0 with maximum 0 is rejected, and so is
            // minimum 10 with maximum 5.
            if (pressureUpper <= pressureLower)
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_LOW_PRESSURE_CANNOT_GREATER_THAN_UPPER_PRESSURE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtPressureMaximum.Focus();

                isValidity = false;
                return isValidity;
            }

            // The tolerance check runs only once both pressure bounds have parsed and been
            // ordered.
            if (string.IsNullOrEmpty(this.txtTolerance.Text))
            {
                MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.txtTolerance.Focus();

                isValidity = false;
                return isValidity;
            }
            else
            {
                double tolerance = 0;
                string toleranceValue = this.txtTolerance.Text;
                if (double.TryParse(toleranceValue, out tolerance))
                {
                    // Tolerance must lie in (0, 100]: 0 and 100.5 are rejected, while 0.25 and 100
                    // are accepted.
                    if (tolerance <= 0 || tolerance > 100)
                    {
                        MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_IS_INVALID_TOLERANCE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        this.txtTolerance.SelectAll();
                        this.txtTolerance.Focus();

                        isValidity = false;
                        return isValidity;
                    }
                }
                else
                {
                    MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.txtTolerance.SelectAll();
                    this.txtTolerance.Focus();

                    isValidity = false;
                    return isValidity;
                }

                // The division check sits inside the tolerance branch, so it runs only after the
                // tolerance has passed.
                if (string.IsNullOrEmpty(this.txtDivision.Text))
                {
                    MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    this.txtDivision.Focus();

                    isValidity = false;
                    return isValidity;
                }
                else
                {
                    double division = 0;
                    string sectionValue = this.txtDivision.Text;
                    if (double.TryParse(sectionValue, out division))
                    {
                        // Only exactly zero is rejected here. This method does not check the sign.
                        if (division == 0)
                        {
                            MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_DIVISION_GREATER_THAN_ZERO"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            this.txtDivision.SelectAll();
                            this.txtDivision.Focus();

                            isValidity = false;
                            return isValidity;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this.GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE"), this.GetProjectResourcesString("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        this.txtDivision.SelectAll();
                        this.txtDivision.Focus();

                        isValidity = false;
                        return isValidity;
                    }
                }
            }

            return isValidity;
        }

        /// <summary>
        /// Copies every control back into _instrumentData, creating that object when it is absent,
        /// and returns the same object. It is called only after CheckDateValidity has passed.
        /// </summary>
        private InstrumentData GetDate()
        {
            if (this._instrumentData == null)
            {
                this._instrumentData = new InstrumentData();
            }

            InstrumentData uutInstrumentData = this._instrumentData;
            // Records which decimal separator the native strings below were typed with.
            uutInstrumentData.NumberDecimalSeparator = _numberDecimalSeparator;
            uutInstrumentData.Identity = this.txtIdentity.Text;
            uutInstrumentData.Description = this.txtDescription.Text;

            // The selected unit is cast to ItemStruct to read its AppNumber, so an empty selection
            // throws here and the commit handler reports the error.
            ItemStruct itemStruct = (ItemStruct)this.cboPressureUnit.SelectedItem;
            uutInstrumentData.InputAppNumber = itemStruct.AppNumber;
            // The unit is stored both as its list index and as its display text.
            uutInstrumentData.InputItemID = this.cboPressureUnit.SelectedIndex;
            uutInstrumentData.InputItemName = "Pressure";
            uutInstrumentData.InputUnitName = this.cboPressureUnit.Text;
            uutInstrumentData.InputMinNativeString = this.txtPressureMinimum.Text;
            uutInstrumentData.InputMaxNativeString = this.txtPressureMaximum.Text;

            uutInstrumentData.ToleranceNativeValue = this.txtTolerance.Text;

            uutInstrumentData.ResolutionNativeString = this.txtDivision.Text;

            uutInstrumentData.CalibrationFrequency = (CalibrationFrequencyEnum)this.cboCalibrationFrequency.SelectedIndex;
            uutInstrumentData.Model = this.txtModel.Text;
            uutInstrumentData.SerialNumber = this.txtSerialNumber.Text;
            uutInstrumentData.FirstCalDate = this.dtpFirstCalDate.Value.Date;
            uutInstrumentData.LastCalDate = this.dtpLastCalDate.Value.Date;
            uutInstrumentData.NextCalDate = this.dtpNextCalDate.Value.Date;

            // A manufacturer is kept only when the box text equals the selected item's string.
            // Free text or a cleared box stores null. If the selected item is not a
            // ManufacturerData, the record's existing value is left unchanged.
            if (this.cboManufacturer.SelectedItem == null || string.IsNullOrEmpty(this.cboManufacturer.Text) || this.cboManufacturer.SelectedItem.ToString() != this.cboManufacturer.Text)
                uutInstrumentData.Manufacturer = null;
            else if (this.cboManufacturer.SelectedItem is ManufacturerData)
                uutInstrumentData.Manufacturer = (ManufacturerData)this.cboManufacturer.SelectedItem;

            // Same matching rule as for the manufacturer, applied to the location.
            if (this.cboLocation.SelectedItem == null || string.IsNullOrEmpty(this.cboLocation.Text) || this.cboLocation.SelectedItem.ToString() != this.cboLocation.Text)
                uutInstrumentData.Location = null;
            else if (this.cboLocation.SelectedItem is LocationData)
                uutInstrumentData.Location = (LocationData)this.cboLocation.SelectedItem;

            // Same matching rule as for the manufacturer, applied to the customer.
            if (this.cboCustomer.SelectedItem == null || string.IsNullOrEmpty(this.cboCustomer.Text) || this.cboCustomer.SelectedItem.ToString() != this.cboCustomer.Text)
                uutInstrumentData.Customer = null;
            else if (this.cboCustomer.SelectedItem is CustomerData)
                uutInstrumentData.Customer = (CustomerData)this.cboCustomer.SelectedItem;

            uutInstrumentData.Remarks = this.txtRemarks.Text;

            // The timestamp is taken when the values are gathered, before the save runs.
            uutInstrumentData.UpdateDateTime = DateTime.Now;

            uutInstrumentData.UutTypeID = InstrumentTypeEnum.P_DialPressureGauges;
            // The index is cast back to PressureType, reversing the cast made when the record was
            // loaded.
            uutInstrumentData.PType = (PressureType)this.cboPressureForm.SelectedIndex;
            return uutInstrumentData;
        }

        /// <summary>
        /// Add and Upload insert a new row whose UUTID is set from GetMaxUUTID, and Edit updates
        /// the existing row. View writes nothing and returns true, so the commit still raises the
        /// event and closes.
        /// </summary>
        private bool SaveDate(InstrumentData uutInstrumentData)
        {
            bool result = true;
            InstrumentUIProcess uiProcess = new InstrumentUIProcess();
            if (AppMode == ApplicationMode.Add || AppMode == ApplicationMode.Upload)
            {
                int uutId = uiProcess.GetMaxUUTID();
                uutInstrumentData.UUTID = uutId;

                result = uiProcess.InsertInstrumentData(uutInstrumentData);
            }
            else if (AppMode == ApplicationMode.Edit)
            {
                result = uiProcess.UpdateInstrumentData(uutInstrumentData);
            }

            return result;
        }

        /// <summary>
        /// Looks up a string in this project's resources for the UI culture, which is not the
        /// formatting culture used for numbers.
        /// </summary>
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Properties.Resources.ResourceManager.GetString(resourceName, culture);
        }

        /// <summary>
        /// Reads the resource in the UI culture and splits its value on splitChar with
        /// CommonMethod.ConvertToStringArray.
        /// </summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string resourceValue = Properties.Resources.ResourceManager.GetString(resourceName, culture);

            return CommonMethod.ConvertToStringArray(resourceValue, splitChar);
        }

        #endregion 私有方法
    }
}
