using System;
using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// The dialog that AddManufacturerForm, AddLocationForm and AddCustomerForm share: OK saves the
    /// tag when it is not empty and not yet listed, then closes with DialogResult.OK.
    /// </summary>
    public abstract partial class AddTagForm : Form
    {
        protected AddTagForm(string captionID, string tagID)
        {
            InitializeComponent();
            CenterToParent();
            Text = MessageManager.GetMessage(captionID);
            lblTag.Text = MessageManager.GetMessage(tagID);
        }

        /// <summary>True when the tag is already listed.</summary>
        protected abstract bool ExistTag(string tag);

        /// <summary>Saves the tag and raises the form's Add*Event; false leaves the dialog open.</summary>
        protected abstract bool SaveTag(string tag);

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string tag = txtTag.Text.Trim();
                if (string.IsNullOrEmpty(tag))
                {
                    ShowMessage("MESSAGE_I_FIELD_NOT_ALLOWED_TO_BE_EMPTY");
                    return;
                }

                if (ExistTag(tag))
                {
                    ShowMessage("MESSAGE_W_TAG_IS_IN_USE");
                    return;
                }

                if (SaveTag(tag))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_ADMINISTRATOR"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ShowMessage(string messageID)
        {
            lblMsg.Text = MessageManager.GetMessage(messageID);
            lblMsg.Visible = true;
            txtTag.Focus();
        }
    }
}
