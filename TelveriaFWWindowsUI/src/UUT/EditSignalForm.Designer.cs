namespace Telveria.FW.WindowsUI.UUT
{
    partial class EditSignalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSignalForm));
            this.label5 = new System.Windows.Forms.Label();
            this.cboUnit = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtSignalMaximum = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
            this.txtSignalMinimum = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboUnit
            // 
            resources.ApplyResources(this.cboUnit, "cboUnit");
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Name = "cboUnit";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Name = "lblMsg";
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblNotes.Name = "lblNotes";
            // 
            // txtSignalMaximum
            // 
            resources.ApplyResources(this.txtSignalMaximum, "txtSignalMaximum");
            this.txtSignalMaximum.Name = "txtSignalMaximum";
            // 
            // txtSignalMinimum
            // 
            resources.ApplyResources(this.txtSignalMinimum, "txtSignalMinimum");
            this.txtSignalMinimum.Name = "txtSignalMinimum";
            // 
            // EditSignalForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtSignalMaximum);
            this.Controls.Add(this.txtSignalMinimum);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboUnit);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSignalForm";
            this.Load += new System.EventHandler(this.EditSignalForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telveria.FW.WindowsUI.Common.MyComboBox cboUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblNotes;
        private Common.NumeralTextBox txtSignalMaximum;
        private Common.NumeralTextBox txtSignalMinimum;
        private System.Windows.Forms.Label label5;
    }
}
