/*
 * Adds a customer tag through the shared AddTagForm dialog: the base checks the trimmed, non-empty
 * tag with ExistTag, then calls SaveTag, which inserts a CustomerData row and, only on success,
 * raises AddCustomerEvent so listeners can add it to their lists.
 */
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// Adds a customer to tb_Customer for the customer lists of the UUT and reference views.
    /// </summary>
    public class AddCustomerForm : AddTagForm
    {
        public event AddCustomerHandler AddCustomerEvent;

        public AddCustomerForm()
            : base("CAPTION_ADD_CUSTOMER", "TEXT_CUSTOMER")
        {
        }

        protected override bool ExistTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            return uiProcess.CheckExistCustomerData(tag);
        }

        protected override bool SaveTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            CustomerData data = new CustomerData();
            data.ID = uiProcess.GetMaxCustomerID();
            data.Tag = tag;
            // A failed insert returns false before the event, so the dialog stays open and no
            // listener sees an unsaved customer.
            if (!uiProcess.InsertCustomerData(data))
            {
                return false;
            }

            AddCustomerArgs args = new AddCustomerArgs();
            args.AddCustomerData = data;
            if (AddCustomerEvent != null)
            {
                AddCustomerEvent(args);
            }
            return true;
        }
    }
}
