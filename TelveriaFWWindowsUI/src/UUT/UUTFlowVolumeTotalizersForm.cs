#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.UUT.Properties;
using Telveria.FW.UIProcess;
using Telveria.FW.Common;
using Debug = System.Diagnostics.Debug;
using Resources = Telveria.FW.WindowsUI.UUT.Properties.Resources;
using Telveria.FW.ApplicationData;

#endregion

namespace Telveria.FW.WindowsUI.UUT
{
    /// <summary>类：UUT Flow Volume Totalizers窗体类。</summary>
    public class UUTFlowVolumeTotalizersForm : Form
    {
        #region Define Variable

        /// <summary>属性：UUT Flow Volume Totalizers。</summary>
        public InstrumentData InstrumentData
        {
            get { return _instrumentData; }
            set { _instrumentData = value; }
        }
        private InstrumentData _instrumentData;
        /// <summary>属性：UUT类型。</summary>
        [Category("Appearance")]
        public InstrumentTypeEnum UUTType
        {
            get
            {
                return InstrumentTypeEnum.Flow_FlowVolumeTotalizers;
            }
        }
        /// <summary>事件：窗体通知其他窗体进行更新事件。</summary>
        public event UpdateInstrumentDataHandler UpdateInstrumentDataEvent;
        /// <summary>属性：窗体状态。</summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }
        private ApplicationMode _appMode = default(ApplicationMode);

        /// <summary>变量：指定的标识符是否已经存在。</summary>
        private bool _isExistIdentity = true;
        /// <summary>变量：小数分割符。</summary>
        private string _numberDecimalSeparator = string.Empty;

        /// <summary>变量：组件容器。</summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Init

        /// <summary>构造函数：初始化窗体。</summary>
        /// <param name="appMode">窗体状态。</param>
        public UUTFlowVolumeTotalizersForm(ApplicationMode appMode)
        {
            InitializeComponent();

            this.CenterToParent();

            this.AppMode = appMode;

            // The separator is read once, at construction, from the current thread's culture. A
            // later culture change does not affect what GetDate stores.
            System.Globalization.NumberFormatInfo numberFormatInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
        }

        /// <summary>事件：窗体加载事件。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void UUTFlowVolumeTotalizersForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Edit and Upload read every field from InstrumentData, so a missing record is
                // rejected here with a message. Otherwise it would fail partway through
                // InitializeData.
                if ((this.AppMode == ApplicationMode.Edit || this.AppMode == ApplicationMode.Upload) && this.InstrumentData == null)
                {
                    // 配置无效，无法执行操作。请与管理员联系。
                    throw new Exception(MessageManager.GetMessage("MESSAGE_E_INSTRUMENT_IS_NULL"));
                }

                // 初始化参数
                InitializeParameters();
                // 初始化数据
                InitializeData(this._instrumentData);
                // 初始化状态
                InitializeState(this.AppMode);
            }
            catch (Exception ex)
            {
                // 系统内部错误，操作无法继续运行。关闭退出，请联系管理员（{0}）。
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // This runs even after a load error, so the identity box always ends up focused
                // with its text selected.
                this.txtIdentity.SelectAll();
                this.txtIdentity.Focus();
            }
        }

        #endregion

        #region 事件 - toolStrip1

        /// <summary>事件：保存标准器信息数据。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void tsmCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // 检测日期
                bool isCheckDate = CheckDateValidity();
                if (!isCheckDate)
                {
                    return;
                }

                // 获得数据
                InstrumentData uutInstrumentData = GetDate();

                // 保存数据
                bool isSavaDate = SaveDate(uutInstrumentData);
                // Other windows are notified and the dialog closes only after a successful save.
                // On failure the dialog stays open with the user's input.
                if (isSavaDate)
                {
                    // 通知其他窗体进行更新操作
                    if (this.UpdateInstrumentDataEvent != null)
                    {
                        UpdateInstrumentDataEventArgs updateInstrumentDataEventArgs = new UpdateInstrumentDataEventArgs();
                        updateInstrumentDataEventArgs.InstrumentData = uutInstrumentData;
                        // AppMode is passed along so listeners can tell an insert from an update.
                        updateInstrumentDataEventArgs.AppMode = this.AppMode;
                        this.UpdateInstrumentDataEvent(updateInstrumentDataEventArgs);
                    }

                    // 结果
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // 系统内部错误，操作无法继续运行。关闭退出，请联系管理员（{0}）。
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
            }
        }
        /// <summary>事件：取消。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void tsmCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves InstrumentData unchanged because GetDate is never called.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 事件 - groupBox1

        /// <summary>事件：标识。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void txtIDentity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While text is selected, the next key replaces the selection instead of lengthening
            // the text, so the length cap is skipped.
            if (this.txtIdentity.SelectedText.Length > 0)
            {
                return;
            }

            // At 12 or more characters, every key is swallowed except '.' and Backspace (character
            // code 8), so the length cap does not block deleting or typing a period.
            if (this.txtIdentity.Text.Length >= 12 && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        /// <summary>事件：标识。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void txtIdentity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The existence icon applies only to new records. In other modes the identity is
                // read-only.
                if (this.AppMode == ApplicationMode.Add)
                {
                    if (string.IsNullOrEmpty(this.txtIdentity.Text.Trim()))
                    {
                        this.picState.Visible = false;
                    }
                    else
                    {
                        this.picState.Visible = true;

                        InstrumentUIProcess instrumentUIProcess = new InstrumentUIProcess();
                        // The empty test above trims the text, but this lookup uses it untrimmed.
                        _isExistIdentity = instrumentUIProcess.CheckExistInstrumentData(this.txtIdentity.Text);
                        if (_isExistIdentity)
                        {
                            this.picState.Image = Resources.CheckIsExist;
                        }
                        else
                        {
                            this.picState.Image = Resources.CheckIsNotExist;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>事件：添加制造商。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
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
                // 系统内部错误，操作无法继续运行。关闭退出，请联系管理员（{0}）。
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>事件：添加制造商。</summary>
        /// <param name="args">触发参数。</param>
        private void frmAddManufacturer_AddManufacturerEvent(AddManufacturerArgs args)
        {
            // The list is reloaded before the text is set, so a just-added entry is among the
            // items that GetDate compares against.
            this.InitializeManufacturer();

            if (args == null || args.AddManufacturerData == null)
            {
                this.cboManufacturer.Text = string.Empty;
            }
            else
            {
                // The new entry's Tag is placed in the box. It is kept on save only if it equals
                // the ToString of the selected item.
                this.cboManufacturer.Text = args.AddManufacturerData.Tag;
            }
        }

        /// <summary>事件：添加位置。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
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
                // 系统内部错误，操作无法继续运行。关闭退出，请联系管理员（{0}）。
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>事件：添加位置。</summary>
        /// <param name="args">触发参数。</param>
        private void frmAddLocation_AddLocationEvent(AddLocationArgs args)
        {
            // The list is reloaded first so the new location can be matched on save.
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

        /// <summary>事件：添加客户。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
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
                // 系统内部错误，操作无法继续运行。关闭退出，请联系管理员（{0}）。
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>事件：添加客户。</summary>
        /// <param name="args">触发参数。</param>
        private void frmAddCustomer_AddCustomerEvent(AddCustomerArgs args)
        {
            // The list is reloaded first so the new customer can be matched on save.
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

        /// <summary>事件：校准日期。</summary>
        /// <param name="sender">触发对象。</param>
        /// <param name="e">参数。</param>
        private void cboCalibrationFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer also wires this handler to dtpLastCalDate.ValueChanged, so the next
            // date is recomputed whenever the frequency or the last date changes.
            try
            {
                // 最近一次校准日期
                DateTime lastCalDate = this.dtpLastCalDate.Value.Date;
                // An index outside the six handled cases leaves this at DateTime.MinValue. That is
                // below the picker's MinDate, so the assignment at the end throws, the empty catch
                // swallows it, and the next date keeps its previous value.
                DateTime nextCalDate = DateTime.MinValue;

                // 间隔时间
                switch ((CalibrationFrequencyEnum)this.cboCalibrationFrequency.SelectedIndex)
                {
                    case CalibrationFrequencyEnum.Daily:
                        nextCalDate = lastCalDate.AddDays(1d);
                        break;
                    case CalibrationFrequencyEnum.Weekly:
                        nextCalDate = lastCalDate.AddDays(7d);
                        break;
                    case CalibrationFrequencyEnum.Monthly:
                        // AddMonths clamps to the end of the month. For example, Jan 31 plus one
                        // month gives Feb 28, or Feb 29 in a leap year.
                        nextCalDate = lastCalDate.AddMonths(1);
                        break;
                    case CalibrationFrequencyEnum.Quarterly:
                        nextCalDate = lastCalDate.AddMonths(3);
                        break;
                    case CalibrationFrequencyEnum.SemiAnnual:
                        nextCalDate = lastCalDate.AddMonths(6);
                        break;
                    case CalibrationFrequencyEnum.Annual:
                        nextCalDate = lastCalDate.AddYears(1);
                        break;
                    default:
                        break;
                }

                // Writing this value overwrites any next date entered by hand, so a stored next
                // date survives only if it is assigned after the last change to frequency or last
                // date.
                this.dtpNextCalDate.Value = nextCalDate.Date;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 公用方法 - 初始化参数

        /// <summary>公用方法：初始化参数。</summary>
        private void InitializeParameters()
        {
            /// 校准间隔
            if (this.cboCalibrationFrequency.Items.Count > 0)
            {
                // Leftover items are removed before binding, so the list holds only the bound
                // frequency items.
                this.cboCalibrationFrequency.Items.Clear();
            }
            // GetDate and InitializeData cast SelectedIndex straight to and from
            // CalibrationFrequencyEnum. The order of these items must therefore match the enum's
            // values.
            this.cboCalibrationFrequency.DataSource = Constant.INSTRUMENT_CALIBRATION_FREQUENCY_ITEM;

            /// 制造商
            this.InitializeManufacturer();
            /// 位置
            this.InitializeLocation();
            /// 客户
            this.InitializeCustomer();
        }

        /// <summary>公用方法：初始化数据。</summary>
        /// <param name="instrumentData">数据。</param>
        private void InitializeData(InstrumentData instrumentData)
        {
            // A new record starts blank with yearly frequency. The frequency change fires the
            // recompute, so the next date becomes the last picker date plus one year.
            if (this.AppMode == ApplicationMode.Add)
            {
                #region 新建

                // 编辑模式
                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"), GetProjectResourcesString("CAPTION_UUT_FLOW_VOLUME_TOTALIZERS"));

                // 标识
                this.txtIdentity.Text = string.Empty;
                // 描述
                this.txtDescription.Text = string.Empty;
                // 校准间隔
                this.cboCalibrationFrequency.SelectedIndex = (int)CalibrationFrequencyEnum.Annual;
                // 模式
                this.txtModel.Text = string.Empty;
                // 序列号
                this.txtSerialNumber.Text = string.Empty;
                // 备注
                this.txtRemarks.Text = string.Empty;

                /// 制造商
                this.cboManufacturer.SelectedItem = null;
                /// 位置
                this.cboLocation.SelectedItem = null;
                /// 客户
                this.cboCustomer.SelectedItem = null;

                #endregion
            }
            else if (this.AppMode == ApplicationMode.Edit)
            {
                #region 编辑

                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"), GetProjectResourcesString("CAPTION_UUT_FLOW_VOLUME_TOTALIZERS"));

                // 标识
                this.txtIdentity.Text = instrumentData.Identity;
                // 描述
                this.txtDescription.Text = instrumentData.Description;
                // 校准间隔
                this.cboCalibrationFrequency.SelectedIndex = (int)instrumentData.CalibrationFrequency;
                // 模式
                this.txtModel.Text = instrumentData.Model;
                // 序列号
                this.txtSerialNumber.Text = instrumentData.SerialNumber;
                // 备注
                this.txtRemarks.Text = instrumentData.Remarks;

                /// 制造商
                this.cboManufacturer.Text = instrumentData.Manufacturer == null ? string.Empty : instrumentData.Manufacturer.ToString();
                /// 位置
                this.cboLocation.Text = instrumentData.Location == null ? string.Empty : instrumentData.Location.ToString();
                /// 客户
                this.cboCustomer.Text = instrumentData.Customer == null ? string.Empty : instrumentData.Customer.ToString();

                // The stored first date is used only if it fits the picker's range and is not
                // after the last date. Otherwise the last date stands in for it.
                if ((instrumentData.FirstCalDate >= this.dtpFirstCalDate.MinDate && instrumentData.FirstCalDate <= this.dtpFirstCalDate.MaxDate) && instrumentData.FirstCalDate <= instrumentData.LastCalDate)
                {
                    this.dtpFirstCalDate.Value = instrumentData.FirstCalDate;
                }
                else
                {
                    this.dtpFirstCalDate.Value = instrumentData.LastCalDate;
                }

                // A last date outside the picker's range is replaced by today rather than throwing
                // on assignment.
                if (instrumentData.LastCalDate >= this.dtpLastCalDate.MinDate && instrumentData.LastCalDate <= this.dtpLastCalDate.MaxDate)
                {
                    this.dtpLastCalDate.Value = instrumentData.LastCalDate;
                }
                else
                {
                    this.dtpLastCalDate.Value = DateTime.Now.Date;
                }

                // This must stay after the frequency and last-date assignments above, because both
                // of them fire the recompute handler. Assigning the stored next date last is what
                // keeps it.
                if (instrumentData.NextCalDate >= this.dtpNextCalDate.MinDate && instrumentData.NextCalDate <= this.dtpNextCalDate.MaxDate)
                {
                    this.dtpNextCalDate.Value = instrumentData.NextCalDate;
                }
                else
                {
                    this.dtpNextCalDate.Value = DateTime.Now.Date;
                }

                #endregion
            }
            else if (this.AppMode == ApplicationMode.Upload)
            {
                #region 上传

                // The frequency is set only after the dates here. If this changes the selected
                // index, the handler replaces the next date just loaded with last date plus one
                // year.
                this.Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_UPLOAD"), GetProjectResourcesString("CAPTION_UUT_FLOW_VOLUME_TOTALIZERS"));

                // 标识
                this.txtIdentity.Text = instrumentData.Identity;
                // 描述
                this.txtDescription.Text = instrumentData.Description;

                // The first date is kept if it is in range, unless it lies after a last date that
                // is strictly inside the range. For example, first = 2020-05-01 and last =
                // 2020-03-01 gives a first date of 2020-03-01.
                if ((instrumentData.FirstCalDate >= this.dtpFirstCalDate.MinDate && instrumentData.FirstCalDate <= this.dtpFirstCalDate.MaxDate) &&
                   !(instrumentData.FirstCalDate > instrumentData.LastCalDate && instrumentData.LastCalDate > this.dtpLastCalDate.MinDate && instrumentData.LastCalDate < this.dtpLastCalDate.MaxDate))
                {
                    this.dtpFirstCalDate.Value = instrumentData.FirstCalDate;
                }
                else
                {
                    this.dtpFirstCalDate.Value = (instrumentData.LastCalDate >= this.dtpFirstCalDate.MinDate && instrumentData.LastCalDate <= this.dtpFirstCalDate.MaxDate) ? instrumentData.LastCalDate : DateTime.Now.Date;
                }
                if (instrumentData.LastCalDate >= this.dtpLastCalDate.MinDate && instrumentData.LastCalDate <= this.dtpLastCalDate.MaxDate)
                {
                    this.dtpLastCalDate.Value = instrumentData.LastCalDate;
                }
                else
                {
                    // In this mode an out-of-range last date falls back to the first date the
                    // picker already holds, not to today as in Edit.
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

                // 校准间隔
                this.cboCalibrationFrequency.SelectedIndex = (int)CalibrationFrequencyEnum.Annual;
                this.txtModel.Text = instrumentData.Model;
                this.txtSerialNumber.Text = instrumentData.SerialNumber;
                this.txtRemarks.Text = instrumentData.Remarks;
                /// 制造商
                this.cboManufacturer.Text = instrumentData.Manufacturer == null ? string.Empty : instrumentData.Manufacturer.ToString();
                /// 位置
                this.cboLocation.Text = instrumentData.Location == null ? string.Empty : instrumentData.Location.ToString();
                /// 客户
                this.cboCustomer.Text = instrumentData.Customer == null ? string.Empty : instrumentData.Customer.ToString();

                #endregion
            }
        }

        /// <summary>公用方法：初始化状态。</summary>
        /// <param name="appMode">状态。</param>
        private void InitializeState(ApplicationMode appMode)
        {
            this.picState.Visible = false;

            // The identity can be typed only for new records. Edit and Upload keep the identity
            // they were given.
            if (appMode == ApplicationMode.Add)
            {
                this.txtIdentity.ReadOnly = false;
            }
            else
            {
                this.txtIdentity.ReadOnly = true;
            }
        }

        /// <summary>公用方法：初始化制造商。</summary>
        private void InitializeManufacturer()
        {
            CommonUIProcess commonUIProcess = new CommonUIProcess();
            List<ManufacturerData> manufacturerDataList = commonUIProcess.GetManufacturerDataArray();

            // The bound array and the autocomplete list both come from ToString. Suggestions
            // therefore match the text that GetDate compares with the selected item.
            this.cboManufacturer.DataSource = manufacturerDataList.ToArray();
            this.cboManufacturer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboManufacturer.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < manufacturerDataList.Count; i++)
            {
                autoCompleteStringCollection.Add(manufacturerDataList[i].ToString());
            }
            this.cboManufacturer.AutoCompleteCustomSource = autoCompleteStringCollection;
        }

        /// <summary>公用方法：初始化位置。</summary>
        private void InitializeLocation()
        {
            CommonUIProcess commonUIProcess = new CommonUIProcess();
            List<LocationData> locationDataList = commonUIProcess.GetLocationDataArray();

            this.cboLocation.DataSource = locationDataList.ToArray();
            this.cboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboLocation.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < locationDataList.Count; i++)
            {
                autoCompleteStringCollection.Add(locationDataList[i].ToString());
            }
            this.cboLocation.AutoCompleteCustomSource = autoCompleteStringCollection;
        }

        /// <summary>公用方法：初始化客户。</summary>
        private void InitializeCustomer()
        {
            CommonUIProcess commonUIProcess = new CommonUIProcess();
            List<CustomerData> customerDataList = commonUIProcess.GetCustomerDataArray();

            this.cboCustomer.DataSource = customerDataList.ToArray();
            this.cboCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
            for (int i = 0; i < customerDataList.Count; i++)
            {
                autoCompleteStringCollection.Add(customerDataList[i].ToString());
            }
            this.cboCustomer.AutoCompleteCustomSource = autoCompleteStringCollection;
        }

        #endregion

        #region 公用方法 - 检测校准日期和保存

        /// <summary>公用方法：校准日期。</summary>
        private bool CheckDateValidity()
        {
            bool isResult = true;

            // Only new records are checked here. In every other mode this method returns true.
            if (this.AppMode == ApplicationMode.Add)
            {
                // 验证标识
                if (string.IsNullOrEmpty(this.txtIdentity.Text))
                {
                    // 请输入{0}。
                    MessageBox.Show(string.Format(GetProjectResourcesString("MESSAGE_I_ENTER_ITEM_BEFORE_PROCEEDING"), GetProjectResourcesString("MESSAGE_P_IDENTITY")), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    
                    isResult = false;
                    return isResult;
                }
                InstrumentUIProcess instrumentUIProcess = new InstrumentUIProcess();
                // The existence check is repeated at commit time because the identity can change
                // after the last lookup.
                bool isExistIdentity = instrumentUIProcess.CheckExistInstrumentData(this.txtIdentity.Text);
                if (isExistIdentity)
                {
                    // 此标识已经存在。
                    MessageBox.Show(GetProjectResourcesString("MESSAGE_W_SUPPLY_IDENTITY_IS_IN_USE"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    isResult = false;
                    return isResult;
                }
            }

            return isResult;
        }

        /// <summary>公用方法：获得数据</summary>
        /// <returns>数据。</returns>
        private InstrumentData GetDate()
        {
            // In AddNew no record is passed in, so a fresh one is created and kept in the field.
            if (this._instrumentData == null)
            {
                this._instrumentData = new InstrumentData();
            }

            InstrumentData uutInstrumentData = this._instrumentData;

            // 分割符
            uutInstrumentData.NumberDecimalSeparator = this._numberDecimalSeparator;

            /// 基本信息
            // 标识
            uutInstrumentData.Identity = this.txtIdentity.Text;
            // 描述
            uutInstrumentData.Description = this.txtDescription.Text;
            // 校准间隔
            uutInstrumentData.CalibrationFrequency = (CalibrationFrequencyEnum)this.cboCalibrationFrequency.SelectedIndex;
            // 模式
            uutInstrumentData.Model = this.txtModel.Text;
            // 序列号
            uutInstrumentData.SerialNumber = this.txtSerialNumber.Text;
            // 校准日期
            uutInstrumentData.FirstCalDate = this.dtpFirstCalDate.Value.Date;
            // The time part is dropped, so only calendar days are stored.
            uutInstrumentData.LastCalDate = this.dtpLastCalDate.Value.Date;
            uutInstrumentData.NextCalDate = this.dtpNextCalDate.Value.Date;

            // 制造商
            if (this.cboManufacturer.SelectedItem == null || string.IsNullOrEmpty(this.cboManufacturer.Text)
                || this.cboManufacturer.SelectedItem.ToString() != this.cboManufacturer.Text)
            {
                uutInstrumentData.Manufacturer = null;
            }
            else if (this.cboManufacturer.SelectedItem is ManufacturerData)
            {
                uutInstrumentData.Manufacturer = (ManufacturerData)this.cboManufacturer.SelectedItem;
            }

            // 位置
            if (this.cboLocation.SelectedItem == null || string.IsNullOrEmpty(this.cboLocation.Text)
                || this.cboLocation.SelectedItem.ToString() != this.cboLocation.Text)
            {
                uutInstrumentData.Location = null;
            }
            else if (this.cboLocation.SelectedItem is LocationData)
            {
                uutInstrumentData.Location = (LocationData)this.cboLocation.SelectedItem;
            }

            // 客户
            if (this.cboCustomer.SelectedItem == null || string.IsNullOrEmpty(this.cboCustomer.Text)
                || this.cboCustomer.SelectedItem.ToString() != this.cboCustomer.Text)
            {
                uutInstrumentData.Customer = null;
            }
            else if (this.cboCustomer.SelectedItem is CustomerData)
            {
                uutInstrumentData.Customer = (CustomerData)this.cboCustomer.SelectedItem;
            }

            // 备注
            uutInstrumentData.Remarks = this.txtRemarks.Text;

            // 测试设备类型
            uutInstrumentData.UutTypeID = InstrumentTypeEnum.Flow_FlowVolumeTotalizers;

            // 更新时间
            uutInstrumentData.UpdateDateTime = DateTime.Now;

            return uutInstrumentData;
        }

        /// <summary>公用方法：保存结果。</summary>
        /// <param name="uutInstrumentData">数据。</param>
        private bool SaveDate(InstrumentData uutInstrumentData)
        {
            bool isResult = true;

            InstrumentUIProcess instrumentUIProcess = new InstrumentUIProcess();

            // Upload inserts a new row just like AddNew, and both take their UUTID from
            // GetMaxUUTID.
            if (this.AppMode == ApplicationMode.Add || this.AppMode == ApplicationMode.Upload)
            {
                // 设备最大编号
                int instrumentID = instrumentUIProcess.GetMaxUUTID();
                uutInstrumentData.UUTID = instrumentID;

                isResult = instrumentUIProcess.InsertInstrumentData(uutInstrumentData);
            }
            else if (this.AppMode == ApplicationMode.Edit)
            {
                // Edit updates the row by the data already on the record, whose identity could not
                // be changed in this mode.
                isResult = instrumentUIProcess.UpdateInstrumentData(uutInstrumentData);
            }

            return isResult;
        }

        #endregion

        #region 公用方法 - 资源

        /// <summary>公用方法：获得项目资源。</summary>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentUICulture;
            // ResourceManager.GetString returns null for a missing name, so a missing key gives
            // null, which string.Format prints as empty text.
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }

        /// <summary>公用方法：获得项目资源集合。</summary>
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentUICulture;
            string stringResult = Resources.ResourceManager.GetString(resourceName, cultureInfo);
            string[] arrayResult = CommonMethod.ConvertToStringArray(stringResult, splitChar);
            return arrayResult;
        }

        #endregion

        #region Designer

        /// <summary>清理所有正在使用的资源。</summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // The controls are released by base.Dispose through the form's Controls collection.
            // components holds only non-visual components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>初始化窗体控件。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UUTFlowVolumeTotalizersForm));
            this.cboCalibrationFrequency = new MyComboBox();
            this.lblCalibrationFrequency = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dtpNextCalDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLastCalDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFirstCalDate = new System.Windows.Forms.DateTimePicker();
            this.lblNextCalDate = new System.Windows.Forms.Label();
            this.lblLastCalDate = new System.Windows.Forms.Label();
            this.lblFirstCalDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new MyTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtIdentity = new MyTextBox();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cboCustomer = new MyComboBox();
            this.cboLocation = new MyComboBox();
            this.cboManufacturer = new MyComboBox();
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.btnAddLocation = new System.Windows.Forms.Button();
            this.btnAddManufacturer = new System.Windows.Forms.Button();
            this.txtModel = new MyTextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtRemarks = new MyTextBox();
            this.txtSerialNumber = new MyTextBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picState = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCalibrationFrequency
            // 
            resources.ApplyResources(this.cboCalibrationFrequency, "cboCalibrationFrequency");
            this.cboCalibrationFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalibrationFrequency.FormattingEnabled = true;
            this.cboCalibrationFrequency.Name = "cboCalibrationFrequency";
            this.cboCalibrationFrequency.SelectedIndexChanged += new System.EventHandler(this.cboCalibrationFrequency_SelectedIndexChanged);
            // 
            // lblCalibrationFrequency
            // 
            resources.ApplyResources(this.lblCalibrationFrequency, "lblCalibrationFrequency");
            this.lblCalibrationFrequency.Name = "lblCalibrationFrequency";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.dtpNextCalDate);
            this.groupBox5.Controls.Add(this.dtpLastCalDate);
            this.groupBox5.Controls.Add(this.dtpFirstCalDate);
            this.groupBox5.Controls.Add(this.lblNextCalDate);
            this.groupBox5.Controls.Add(this.lblLastCalDate);
            this.groupBox5.Controls.Add(this.lblFirstCalDate);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.cboCalibrationFrequency);
            this.groupBox5.Controls.Add(this.lblCalibrationFrequency);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // dtpNextCalDate
            // 
            resources.ApplyResources(this.dtpNextCalDate, "dtpNextCalDate");
            this.dtpNextCalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpNextCalDate.Name = "dtpNextCalDate";
            // 
            // dtpLastCalDate
            // 
            resources.ApplyResources(this.dtpLastCalDate, "dtpLastCalDate");
            this.dtpLastCalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLastCalDate.Name = "dtpLastCalDate";
            this.dtpLastCalDate.ValueChanged += new System.EventHandler(this.cboCalibrationFrequency_SelectedIndexChanged);
            // 
            // dtpFirstCalDate
            // 
            resources.ApplyResources(this.dtpFirstCalDate, "dtpFirstCalDate");
            this.dtpFirstCalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFirstCalDate.Name = "dtpFirstCalDate";
            // 
            // lblNextCalDate
            // 
            resources.ApplyResources(this.lblNextCalDate, "lblNextCalDate");
            this.lblNextCalDate.Name = "lblNextCalDate";
            // 
            // lblLastCalDate
            // 
            resources.ApplyResources(this.lblLastCalDate, "lblLastCalDate");
            this.lblLastCalDate.Name = "lblLastCalDate";
            // 
            // lblFirstCalDate
            // 
            resources.ApplyResources(this.lblFirstCalDate, "lblFirstCalDate");
            this.lblFirstCalDate.Name = "lblFirstCalDate";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Name = "label3";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtIdentity
            // 
            resources.ApplyResources(this.txtIdentity, "txtIdentity");
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIDentity_KeyPress);
            this.txtIdentity.TextChanged += new System.EventHandler(this.txtIdentity_TextChanged);
            // 
            // lblIdentity
            // 
            resources.ApplyResources(this.lblIdentity, "lblIdentity");
            this.lblIdentity.Name = "lblIdentity";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.cboCustomer);
            this.groupBox6.Controls.Add(this.cboLocation);
            this.groupBox6.Controls.Add(this.cboManufacturer);
            this.groupBox6.Controls.Add(this.btnAddCustomer);
            this.groupBox6.Controls.Add(this.btnAddLocation);
            this.groupBox6.Controls.Add(this.btnAddManufacturer);
            this.groupBox6.Controls.Add(this.txtModel);
            this.groupBox6.Controls.Add(this.lblSerialNumber);
            this.groupBox6.Controls.Add(this.lblRemarks);
            this.groupBox6.Controls.Add(this.lblCustomer);
            this.groupBox6.Controls.Add(this.txtRemarks);
            this.groupBox6.Controls.Add(this.txtSerialNumber);
            this.groupBox6.Controls.Add(this.lblManufacturer);
            this.groupBox6.Controls.Add(this.lblLocation);
            this.groupBox6.Controls.Add(this.lblModel);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // cboCustomer
            // 
            resources.ApplyResources(this.cboCustomer, "cboCustomer");
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Name = "cboCustomer";
            // 
            // cboLocation
            // 
            resources.ApplyResources(this.cboLocation, "cboLocation");
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Name = "cboLocation";
            // 
            // cboManufacturer
            // 
            resources.ApplyResources(this.cboManufacturer, "cboManufacturer");
            this.cboManufacturer.FormattingEnabled = true;
            this.cboManufacturer.Name = "cboManufacturer";
            // 
            // btnAddCustomer
            // 
            resources.ApplyResources(this.btnAddCustomer, "btnAddCustomer");
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.UseVisualStyleBackColor = true;
            this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
            // 
            // btnAddLocation
            // 
            resources.ApplyResources(this.btnAddLocation, "btnAddLocation");
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.UseVisualStyleBackColor = true;
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // btnAddManufacturer
            // 
            resources.ApplyResources(this.btnAddManufacturer, "btnAddManufacturer");
            this.btnAddManufacturer.Name = "btnAddManufacturer";
            this.btnAddManufacturer.UseVisualStyleBackColor = true;
            this.btnAddManufacturer.Click += new System.EventHandler(this.btnAddManufacturer_Click);
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // lblRemarks
            // 
            resources.ApplyResources(this.lblRemarks, "lblRemarks");
            this.lblRemarks.Name = "lblRemarks";
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.Name = "lblCustomer";
            // 
            // txtRemarks
            // 
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.txtSerialNumber.Name = "txtSerialNumber";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.lblNotes);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.picState);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.txtIdentity);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.lblIdentity);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblNotes.Name = "lblNotes";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Name = "label1";
            // 
            // picState
            // 
            resources.ApplyResources(this.picState, "picState");
            this.picState.Name = "picState";
            this.picState.TabStop = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.CadetBlue;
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
            this.tsbtnCommit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsbtnCommit.Image = global::Telveria.FW.WindowsUI.UUT.Properties.Resources.SaveRecord;
            this.tsbtnCommit.Name = "tsbtnCommit";
            this.tsbtnCommit.Click += new System.EventHandler(this.tsmCommit_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsbtnCancel.Image = global::Telveria.FW.WindowsUI.UUT.Properties.Resources.CancelRecord;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsmCancel_Click);
            // 
            // UUTFlowVolumeTotalizersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UUTFlowVolumeTotalizersForm";
            this.Load += new System.EventHandler(this.UUTFlowVolumeTotalizersForm_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Controls
        private MyComboBox cboCalibrationFrequency;
        private Label lblCalibrationFrequency;
        private GroupBox groupBox5;
        private DateTimePicker dtpNextCalDate;
        private DateTimePicker dtpLastCalDate;
        private DateTimePicker dtpFirstCalDate;
        private Label lblNextCalDate;
        private Label lblLastCalDate;
        private Label lblFirstCalDate;
        private Label label2;
        private Label label3;
        private MyTextBox txtDescription;
        private Label lblDescription;
        private MyTextBox txtIdentity;
        private Label lblIdentity;
        private GroupBox groupBox6;
        private MyComboBox cboCustomer;
        private MyComboBox cboLocation;
        private MyComboBox cboManufacturer;
        private Button btnAddCustomer;
        private Button btnAddLocation;
        private Button btnAddManufacturer;
        private MyTextBox txtModel;
        private Label lblSerialNumber;
        private Label lblRemarks;
        private Label lblCustomer;
        private MyTextBox txtRemarks;
        private MyTextBox txtSerialNumber;
        private Label lblManufacturer;
        private Label lblLocation;
        private Label lblModel;
        private GroupBox groupBox1;
        private Label lblNotes;
        private Label label1;
        private PictureBox picState;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnCommit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnCancel;
        #endregion
    }
}
