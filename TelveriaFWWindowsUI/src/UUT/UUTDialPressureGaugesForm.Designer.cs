namespace Telveria.FW.WindowsUI.UUT
{
    partial class UUTDialPressureGaugesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UUTDialPressureGaugesForm));
            this.lblIdentity = new System.Windows.Forms.Label();
            this.txtIdentity = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtSerialNumber = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.cboPressureUnit = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCustomer = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.cboLocation = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.cboManufacturer = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.btnAddLocation = new System.Windows.Forms.Button();
            this.btnAddManufacturer = new System.Windows.Forms.Button();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtRemarks = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtDescription = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPressureMaximum = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
            this.txtPressureMinimum = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
            this.txtDivision = new Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox();
            this.txtTolerance = new Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpNextCalDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLastCalDate = new System.Windows.Forms.DateTimePicker();
            this.cboPressureForm = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.lblPressureType = new System.Windows.Forms.Label();
            this.dtpFirstCalDate = new System.Windows.Forms.DateTimePicker();
            this.lblNextCalDate = new System.Windows.Forms.Label();
            this.lblLastCalDate = new System.Windows.Forms.Label();
            this.lblFirstCalDate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCalibrationFrequency = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.lblToleranceUnit = new System.Windows.Forms.Label();
            this.lblCalibrationFrequency = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picState = new System.Windows.Forms.PictureBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIdentity
            // 
            resources.ApplyResources(this.lblIdentity, "lblIdentity");
            this.lblIdentity.Name = "lblIdentity";
            // 
            // txtIdentity
            // 
            resources.ApplyResources(this.txtIdentity, "txtIdentity");
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIDentity_KeyPress);
            this.txtIdentity.TextChanged += new System.EventHandler(this.txtIdentity_TextChanged);
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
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
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.txtSerialNumber.Name = "txtSerialNumber";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblTolerance
            // 
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.Name = "lblTolerance";
            // 
            // cboPressureUnit
            // 
            resources.ApplyResources(this.cboPressureUnit, "cboPressureUnit");
            this.cboPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPressureUnit.FormattingEnabled = true;
            this.cboPressureUnit.Name = "cboPressureUnit";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cboCustomer);
            this.groupBox1.Controls.Add(this.cboLocation);
            this.groupBox1.Controls.Add(this.cboManufacturer);
            this.groupBox1.Controls.Add(this.btnAddCustomer);
            this.groupBox1.Controls.Add(this.btnAddLocation);
            this.groupBox1.Controls.Add(this.btnAddManufacturer);
            this.groupBox1.Controls.Add(this.txtModel);
            this.groupBox1.Controls.Add(this.lblSerialNumber);
            this.groupBox1.Controls.Add(this.lblRemarks);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.txtRemarks);
            this.groupBox1.Controls.Add(this.txtSerialNumber);
            this.groupBox1.Controls.Add(this.lblManufacturer);
            this.groupBox1.Controls.Add(this.lblLocation);
            this.groupBox1.Controls.Add(this.lblModel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.txtPressureMaximum);
            this.groupBox3.Controls.Add(this.txtPressureMinimum);
            this.groupBox3.Controls.Add(this.txtDivision);
            this.groupBox3.Controls.Add(this.txtTolerance);
            this.groupBox3.Controls.Add(this.lblDivision);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.dtpNextCalDate);
            this.groupBox3.Controls.Add(this.dtpLastCalDate);
            this.groupBox3.Controls.Add(this.cboPressureForm);
            this.groupBox3.Controls.Add(this.lblPressureType);
            this.groupBox3.Controls.Add(this.dtpFirstCalDate);
            this.groupBox3.Controls.Add(this.lblNextCalDate);
            this.groupBox3.Controls.Add(this.lblLastCalDate);
            this.groupBox3.Controls.Add(this.lblFirstCalDate);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cboPressureUnit);
            this.groupBox3.Controls.Add(this.cboCalibrationFrequency);
            this.groupBox3.Controls.Add(this.lblToleranceUnit);
            this.groupBox3.Controls.Add(this.lblCalibrationFrequency);
            this.groupBox3.Controls.Add(this.lblTolerance);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtPressureMaximum
            // 
            resources.ApplyResources(this.txtPressureMaximum, "txtPressureMaximum");
            this.txtPressureMaximum.Name = "txtPressureMaximum";
            // 
            // txtPressureMinimum
            // 
            resources.ApplyResources(this.txtPressureMinimum, "txtPressureMinimum");
            this.txtPressureMinimum.Name = "txtPressureMinimum";
            // 
            // txtDivision
            // 
            resources.ApplyResources(this.txtDivision, "txtDivision");
            this.txtDivision.Name = "txtDivision";
            // 
            // txtTolerance
            // 
            resources.ApplyResources(this.txtTolerance, "txtTolerance");
            this.txtTolerance.Name = "txtTolerance";
            // 
            // lblDivision
            // 
            resources.ApplyResources(this.lblDivision, "lblDivision");
            this.lblDivision.Name = "lblDivision";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label8.Name = "label8";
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
            // cboPressureForm
            // 
            resources.ApplyResources(this.cboPressureForm, "cboPressureForm");
            this.cboPressureForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPressureForm.FormattingEnabled = true;
            this.cboPressureForm.Name = "cboPressureForm";
            // 
            // lblPressureType
            // 
            resources.ApplyResources(this.lblPressureType, "lblPressureType");
            this.lblPressureType.Name = "lblPressureType";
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
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Name = "label2";
            // 
            // cboCalibrationFrequency
            // 
            resources.ApplyResources(this.cboCalibrationFrequency, "cboCalibrationFrequency");
            this.cboCalibrationFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalibrationFrequency.FormattingEnabled = true;
            this.cboCalibrationFrequency.Name = "cboCalibrationFrequency";
            this.cboCalibrationFrequency.SelectedIndexChanged += new System.EventHandler(this.cboCalibrationFrequency_SelectedIndexChanged);
            // 
            // lblToleranceUnit
            // 
            resources.ApplyResources(this.lblToleranceUnit, "lblToleranceUnit");
            this.lblToleranceUnit.Name = "lblToleranceUnit";
            // 
            // lblCalibrationFrequency
            // 
            resources.ApplyResources(this.lblCalibrationFrequency, "lblCalibrationFrequency");
            this.lblCalibrationFrequency.Name = "lblCalibrationFrequency";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.picState);
            this.groupBox4.Controls.Add(this.txtIdentity);
            this.groupBox4.Controls.Add(this.lblIdentity);
            this.groupBox4.Controls.Add(this.lblDescription);
            this.groupBox4.Controls.Add(this.txtDescription);
            this.groupBox4.Controls.Add(this.lblNotes);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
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
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblNotes.Name = "lblNotes";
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
            // UUTDialPressureGaugesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UUTDialPressureGaugesForm";
            this.Load += new System.EventHandler(this.UUTPressureGaugesForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblIdentity;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtIdentity;
        private System.Windows.Forms.Label lblModel;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtModel;
        private System.Windows.Forms.Label lblSerialNumber;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtSerialNumber;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTolerance;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboPressureUnit;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtDescription;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblCustomer;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboCalibrationFrequency;
        private System.Windows.Forms.Label lblCalibrationFrequency;
        private System.Windows.Forms.Label lblRemarks;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtRemarks;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblToleranceUnit;
        private System.Windows.Forms.PictureBox picState;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpNextCalDate;
        private System.Windows.Forms.DateTimePicker dtpLastCalDate;
        private System.Windows.Forms.DateTimePicker dtpFirstCalDate;
        private System.Windows.Forms.Label lblNextCalDate;
        private System.Windows.Forms.Label lblLastCalDate;
        private System.Windows.Forms.Label lblFirstCalDate;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboCustomer;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboLocation;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboManufacturer;
        private System.Windows.Forms.Button btnAddCustomer;
        private System.Windows.Forms.Button btnAddLocation;
        private System.Windows.Forms.Button btnAddManufacturer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboPressureForm;
        private System.Windows.Forms.Label lblPressureType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblDivision;
        private Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox txtTolerance;
        private Telveria.FW.WindowsUI.Common.NoMinusNumeralTextBox txtDivision;
        private Telveria.FW.WindowsUI.Common.NumeralTextBox txtPressureMaximum;
        private Telveria.FW.WindowsUI.Common.NumeralTextBox txtPressureMinimum;
        private System.Windows.Forms.Label label4;
    }
}
