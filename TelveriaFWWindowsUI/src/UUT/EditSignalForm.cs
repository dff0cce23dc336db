/*
 * Edits the signal range (lower value, upper value and unit) of an ItemData that the caller
 * assigns to UpdateItemData before the form loads. On load, the unit list is filled according to
 * the item's UUTType, and the text boxes and unit are filled from the item. On OK, each entry is
 * checked in turn and any problem is shown in lblMsg. Once all checks pass, the values are written
 * back to the same item and saved through MasterUIProcess. Only after a successful save is
 * UpdateItemDataEvent raised with that item and the form closed.
 */
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.UUT.Properties;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Telveria.FW.WindowsUI.UUT
{
    public partial class EditSignalForm : Form
    {
        /// <summary>
        /// Holds the item being edited; the OK handler writes the new values straight onto this
        /// object, so the caller's instance is changed before the event fires.
        /// </summary>
        ItemData _updateItemData;
        /// <summary>
        /// ItemData
        /// </summary>
        public ItemData UpdateItemData
        {
            get { return _updateItemData; }
            set { _updateItemData = value; }
        }
        /// <summary>
        /// 区域小数符号变量，该变量防止多线程修改currentThread,需要注意的是用多线程修改currentThread设置区域，
        /// 再用当前线程进行标准仪器解析时线程中的设置区域会恢复，此处的解决方法是，
        /// 在修改currentThread之前把区域小数符号参数保存起来，然后用该变量进行数据解析
        /// </summary>
        string _numberDecimalSeparator = string.Empty;
        /// <summary>
        /// 修改项值事件
        /// </summary>
        public event UpdateItemDataHandler UpdateItemDataEvent;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public EditSignalForm()
        {
            InitializeComponent();
            CenterToParent();
            //当前线程小数区域符号
            NumberFormatInfo currentNumberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
            // The separator is captured when the form is constructed, on the constructing thread,
            // and later copied onto the item so later parsing uses it even if the thread's culture
            // is changed afterwards.
            _numberDecimalSeparator = currentNumberFormat.NumberDecimalSeparator;
        }
        #endregion

        #region 界面控制、方法
        private void EditSignalForm_Load(object sender, EventArgs e)
        {
            try
            {
                lblMsg.Visible = false;

                if (UpdateItemData == null)
                {
                    btnOK.Enabled = false;
                }

                // Only the IT6231 and IT6231V types get a unit list; for any other type the combo
                // box gets no data source from this code.
                if (UpdateItemData.UUTType == InstrumentTypeEnum.IT6231)
                {
                    cboUnit.DataSource = new ItemUnitStruct[] 
                    { 
                        new ItemUnitStruct(0, 256 * 1024, "mA"),
                    };
                }
                else if (UpdateItemData.UUTType == InstrumentTypeEnum.IT6231V)
                {
                    cboUnit.DataSource = new ItemUnitStruct[] 
                    { 
                        new ItemUnitStruct(0, 256 * 1024, "mA"),
                        new ItemUnitStruct(1, 384 * 1024, "V"),
                    };
                }

                txtSignalMinimum.Text = UpdateItemData.RangeMinimumNativeString;
                txtSignalMaximum.Text = UpdateItemData.RangeMaximumNativeString;
                // With a DropDownList combo box, setting Text selects the list entry whose text
                // matches the stored unit, such as "V".
                cboUnit.Text = UpdateItemData.RangeUnit;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK
                    , MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                // Each check follows the same pattern: it shows a resource message in lblMsg,
                // focuses the offending control and returns without saving. The unit is checked
                // first, then the lower value, then the upper value.
                if (string.IsNullOrEmpty(cboUnit.Text))
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY");
                    cboUnit.Focus();
                    return;
                }

                // LRV
                string minimum = txtSignalMinimum.Text;
                if (string.IsNullOrEmpty(minimum))
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY");
                    txtSignalMinimum.Focus();
                    return;
                }

                double minimumValue = 0;
                // TryParse follows the thread's current culture, so "1,5" reads as 1.5 where the
                // comma is the decimal separator.
                if (!double.TryParse(minimum, out minimumValue))
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE");
                    txtSignalMinimum.Focus();
                    return;
                }

                // URV 
                string maximum = txtSignalMaximum.Text;
                if (string.IsNullOrEmpty(maximum))
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY");
                    txtSignalMaximum.Focus();
                    return;
                }

                double maximumValue = 0;
                if (!double.TryParse(maximum, out maximumValue))
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_WRONG_DATA_CAN_NOT_FORMAT_TO_CORRECT_TYPE");
                    txtSignalMaximum.Focus();
                    return;
                }

                // Equal bounds are rejected too: 4 and 4 fails, while 4 and 20 passes; focus goes
                // back to the lower value field.
                if (maximumValue <= minimumValue)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = GetProjectResourcesString("MESSAGE_I_INPUT_URV_MORE_THAN_LRV");
                    txtSignalMinimum.Focus();
                    return;
                }

                // The cast relies on the data source holding ItemUnitStruct entries, as set up in
                // the load handler.
                var structUnit = (ItemUnitStruct)cboUnit.SelectedItem;
                UpdateItemData.AppNumber = structUnit.AppNumber;
                UpdateItemData.RangeMinimumNativeString = txtSignalMinimum.Text;
                UpdateItemData.RangeMaximumNativeString = txtSignalMaximum.Text;
                // The unit text becomes both the item name and the range unit.
                UpdateItemData.ItemName = UpdateItemData.RangeUnit = cboUnit.Text;
                UpdateItemData.UnitIndex = cboUnit.SelectedIndex;
                // Stores the separator saved in the constructor, not whatever the current culture
                // holds at this moment.
                UpdateItemData.NumberDecimalSeparator = _numberDecimalSeparator;

                MasterUIProcess uiPorcess = new MasterUIProcess();
                // If the update returns false, the form stays open and no message is shown.
                bool result = uiPorcess.UpdateItemData(UpdateItemData);
                if (result)
                {
                    // 修改数据成功，通知主界面修改数据
                    UpdateItemDataEventArgs eventArgs = new UpdateItemDataEventArgs();
                    eventArgs.UpdateItemData = UpdateItemData;
                    if (UpdateItemDataEvent != null)
                    {
                        // Subscribers receive the same item object that was just saved, not a
                        // copy.
                        UpdateItemDataEvent(eventArgs);
                    }
                    //关闭界面
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK
                    , MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Message text comes from the project resources in CurrentUICulture, which can differ from
        /// CurrentCulture, the culture used when parsing the numbers.
        /// </summary>
        private string GetProjectResourcesString(string resourceName)
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(resourceName, currentCulture);
        }
    }
}
