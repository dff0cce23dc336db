namespace Telveria.FW.WindowsUI.Main
{
    partial class CertificateForm
    {
        private void InitializeComponent()
        {
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblPostfix = new System.Windows.Forms.Label();
            this.txtPostfix = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.lblNextNumber = new System.Windows.Forms.Label();
            this.nudNextNumber = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextNumber)).BeginInit();
            this.SuspendLayout();
            this.lblPrefix.Location = new System.Drawing.Point(20, 23);
            this.lblPrefix.Size = new System.Drawing.Size(100, 20);
            this.lblPrefix.Text = "Prefix";
            this.txtPrefix.Location = new System.Drawing.Point(130, 20);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(150, 20);
            this.lblPostfix.Location = new System.Drawing.Point(20, 53);
            this.lblPostfix.Size = new System.Drawing.Size(100, 20);
            this.lblPostfix.Text = "Postfix";
            this.txtPostfix.Location = new System.Drawing.Point(130, 50);
            this.txtPostfix.Name = "txtPostfix";
            this.txtPostfix.Size = new System.Drawing.Size(150, 20);
            this.lblLength.Location = new System.Drawing.Point(20, 83);
            this.lblLength.Size = new System.Drawing.Size(100, 20);
            this.lblLength.Text = "Number length";
            this.nudLength.Location = new System.Drawing.Point(130, 80);
            this.nudLength.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(150, 20);
            this.lblNextNumber.Location = new System.Drawing.Point(20, 113);
            this.lblNextNumber.Size = new System.Drawing.Size(100, 20);
            this.lblNextNumber.Text = "Next number";
            this.nudNextNumber.Location = new System.Drawing.Point(130, 110);
            this.nudNextNumber.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.nudNextNumber.Name = "nudNextNumber";
            this.nudNextNumber.Size = new System.Drawing.Size(150, 20);
            this.btnSave.Location = new System.Drawing.Point(124, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 190);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPrefix, this.txtPrefix, this.lblPostfix, this.txtPostfix,
                this.lblLength, this.nudLength, this.lblNextNumber, this.nudNextNumber, this.btnSave, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateForm";
            this.ShowInTaskbar = false;
            this.Text = "Certificate Number";
            this.Load += new System.EventHandler(this.CertificateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNextNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblPostfix;
        private System.Windows.Forms.TextBox txtPostfix;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.Label lblNextNumber;
        private System.Windows.Forms.NumericUpDown nudNextNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
