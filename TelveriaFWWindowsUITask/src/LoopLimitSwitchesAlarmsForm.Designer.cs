namespace Telveria.FW.WindowsUI.Task
{
    partial class LoopLimitSwitchesAlarmsForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoopLimitSwitchesAlarmsForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInputSignal = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSetPoint = new System.Windows.Forms.Label();
            this.txtSetPoint = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtTolerance = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.grpSwitchTripFunction = new System.Windows.Forms.GroupBox();
            this.cboSwitchTripFunction = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.numHumidity = new System.Windows.Forms.NumericUpDown();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHumidityUnit = new System.Windows.Forms.Label();
            this.txtName = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.numTemperature = new System.Windows.Forms.NumericUpDown();
            this.txtOperator = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSwitchTripFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.SteelBlue;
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
            this.tsbtnCommit.ForeColor = System.Drawing.SystemColors.Control;
            this.tsbtnCommit.Image = Telveria.FW.WindowsUI.Task.Properties.Resources.SaveRecord;
            this.tsbtnCommit.Name = "tsbtnCommit";
            this.tsbtnCommit.Click += new System.EventHandler(this.tsbtnCommit_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.ForeColor = System.Drawing.SystemColors.Control;
            this.tsbtnCancel.Image = Telveria.FW.WindowsUI.Task.Properties.Resources.cancel;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtInputSignal);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblSetPoint);
            this.groupBox1.Controls.Add(this.txtSetPoint);
            this.groupBox1.Controls.Add(this.txtTolerance);
            this.groupBox1.Controls.Add(this.lblTolerance);
            this.groupBox1.Controls.Add(this.grpSwitchTripFunction);
            this.groupBox1.Controls.Add(this.numHumidity);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblHumidityUnit);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblTemperature);
            this.groupBox1.Controls.Add(this.numTemperature);
            this.groupBox1.Controls.Add(this.txtOperator);
            this.groupBox1.Controls.Add(this.lblHumidity);
            this.groupBox1.Controls.Add(this.lblTempUnit);
            this.groupBox1.Controls.Add(this.lblOperator);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtInputSignal
            // 
            resources.ApplyResources(this.txtInputSignal, "txtInputSignal");
            this.txtInputSignal.Name = "txtInputSignal";
            this.txtInputSignal.ReadOnly = true;
            this.txtInputSignal.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblSetPoint
            // 
            resources.ApplyResources(this.lblSetPoint, "lblSetPoint");
            this.lblSetPoint.Name = "lblSetPoint";
            // 
            // txtSetPoint
            // 
            resources.ApplyResources(this.txtSetPoint, "txtSetPoint");
            this.txtSetPoint.Name = "txtSetPoint";
            this.txtSetPoint.ReadOnly = true;
            this.txtSetPoint.TabStop = false;
            // 
            // txtTolerance
            // 
            resources.ApplyResources(this.txtTolerance, "txtTolerance");
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.ReadOnly = true;
            this.txtTolerance.TabStop = false;
            // 
            // lblTolerance
            // 
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.Name = "lblTolerance";
            // 
            // grpSwitchTripFunction
            // 
            resources.ApplyResources(this.grpSwitchTripFunction, "grpSwitchTripFunction");
            this.grpSwitchTripFunction.Controls.Add(this.cboSwitchTripFunction);
            this.grpSwitchTripFunction.Name = "grpSwitchTripFunction";
            this.grpSwitchTripFunction.TabStop = false;
            // 
            // cboSwitchTripFunction
            // 
            resources.ApplyResources(this.cboSwitchTripFunction, "cboSwitchTripFunction");
            this.cboSwitchTripFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSwitchTripFunction.FormattingEnabled = true;
            this.cboSwitchTripFunction.Name = "cboSwitchTripFunction";
            // 
            // numHumidity
            // 
            resources.ApplyResources(this.numHumidity, "numHumidity");
            this.numHumidity.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numHumidity.Name = "numHumidity";
            this.numHumidity.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblHumidityUnit
            // 
            resources.ApplyResources(this.lblHumidityUnit, "lblHumidityUnit");
            this.lblHumidityUnit.Name = "lblHumidityUnit";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.Name = "lblTemperature";
            // 
            // numTemperature
            // 
            resources.ApplyResources(this.numTemperature, "numTemperature");
            this.numTemperature.DecimalPlaces = 1;
            this.numTemperature.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTemperature.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numTemperature.Name = "numTemperature";
            this.numTemperature.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // txtOperator
            // 
            resources.ApplyResources(this.txtOperator, "txtOperator");
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOperator_KeyPress);
            // 
            // lblHumidity
            // 
            resources.ApplyResources(this.lblHumidity, "lblHumidity");
            this.lblHumidity.Name = "lblHumidity";
            // 
            // lblTempUnit
            // 
            resources.ApplyResources(this.lblTempUnit, "lblTempUnit");
            this.lblTempUnit.Name = "lblTempUnit";
            // 
            // lblOperator
            // 
            resources.ApplyResources(this.lblOperator, "lblOperator");
            this.lblOperator.Name = "lblOperator";
            // 
            // LoopLimitSwitchesAlarmsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoopLimitSwitchesAlarmsForm";
            this.Load += new System.EventHandler(this.LoopLimitSwitchesAlarmsForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSwitchTripFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numHumidity;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHumidityUnit;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtName;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.NumericUpDown numTemperature;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtOperator;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTempUnit;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.GroupBox grpSwitchTripFunction;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboSwitchTripFunction;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtTolerance;
        private System.Windows.Forms.Label lblTolerance;
        private System.Windows.Forms.Label lblSetPoint;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtSetPoint;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtInputSignal;
        private System.Windows.Forms.Label label4;
    }
}
