/*
 * Edits the stored certificate number: Load reads it through CertificateController into the four
 * controls, and Save packs them back into a parameter dictionary for UpdateCertNo, closing with
 * DialogResult.OK only when the update reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telveria.FW.Controller;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Shows and saves the certificate number: prefix, postfix, length and the next number.
    /// </summary>
    public partial class CertificateForm : Form
    {
        public CertificateForm()
        {
            InitializeComponent();
            this.CenterToParent();
        }

        private void CertificateForm_Load(object sender, EventArgs e)
        {
            CertificateNumber certificateNumber = new CertificateController().GetCertificateNo();
            txtPrefix.Text = certificateNumber.Prefix;
            txtPostfix.Text = certificateNumber.PostFix;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, which is 0
            // to 10 for the length.
            nudLength.Value = certificateNumber.CertLength;
            nudNextNumber.Value = certificateNumber.CertNumber;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, object> paraList = new Dictionary<string, object>();
                paraList["prefix"] = txtPrefix.Text;
                paraList["postfix"] = txtPostfix.Text;
                // Casting keeps the whole value: no decimal places are set, and the next number is
                // capped at int.MaxValue.
                paraList["certnextno"] = (int)nudNextNumber.Value;
                paraList["certlength"] = (int)nudLength.Value;
                paraList["id"] = 1;
                // When UpdateCertNo returns false the form stays open without a message; only an
                // exception shows an error box.
                if (new CertificateController().UpdateCertNo(paraList))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
