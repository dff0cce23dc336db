using System;
using System.Drawing;
using System.Windows.Forms;
using Telveria.FW.WindowsUI.Task.Properties;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Task
{
    partial class TCSwitchesThermostatsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCSwitchesThermostatsForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCommit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.cboInputCjcType = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.lblInputRefValueUnit = new System.Windows.Forms.Label();
            this.lblInputCjcType = new System.Windows.Forms.Label();
            this.lblInputRefValueTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInputRefValue = new Telveria.FW.WindowsUI.Common.NumeralTextBox();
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
            this.tsbtnCommit.Image = global::Telveria.FW.WindowsUI.Task.Properties.Resources.SaveRecord;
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
            this.tsbtnCancel.Image = global::Telveria.FW.WindowsUI.Task.Properties.Resources.cancel;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // cboInputCjcType
            // 
            resources.ApplyResources(this.cboInputCjcType, "cboInputCjcType");
            this.cboInputCjcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInputCjcType.FormattingEnabled = true;
            this.cboInputCjcType.Name = "cboInputCjcType";
            this.cboInputCjcType.SelectedIndexChanged += new System.EventHandler(this.cboInputCjcType_SelectedIndexChanged);
            // 
            // lblInputRefValueUnit
            // 
            resources.ApplyResources(this.lblInputRefValueUnit, "lblInputRefValueUnit");
            this.lblInputRefValueUnit.Name = "lblInputRefValueUnit";
            // 
            // lblInputCjcType
            // 
            resources.ApplyResources(this.lblInputCjcType, "lblInputCjcType");
            this.lblInputCjcType.Name = "lblInputCjcType";
            // 
            // lblInputRefValueTitle
            // 
            resources.ApplyResources(this.lblInputRefValueTitle, "lblInputRefValueTitle");
            this.lblInputRefValueTitle.Name = "lblInputRefValueTitle";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtInputRefValue);
            this.groupBox1.Controls.Add(this.txtInputSignal);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblSetPoint);
            this.groupBox1.Controls.Add(this.txtSetPoint);
            this.groupBox1.Controls.Add(this.txtTolerance);
            this.groupBox1.Controls.Add(this.lblTolerance);
            this.groupBox1.Controls.Add(this.cboInputCjcType);
            this.groupBox1.Controls.Add(this.grpSwitchTripFunction);
            this.groupBox1.Controls.Add(this.numHumidity);
            this.groupBox1.Controls.Add(this.lblInputRefValueUnit);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblInputCjcType);
            this.groupBox1.Controls.Add(this.lblHumidityUnit);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblInputRefValueTitle);
            this.groupBox1.Controls.Add(this.lblTemperature);
            this.groupBox1.Controls.Add(this.numTemperature);
            this.groupBox1.Controls.Add(this.txtOperator);
            this.groupBox1.Controls.Add(this.lblHumidity);
            this.groupBox1.Controls.Add(this.lblTempUnit);
            this.groupBox1.Controls.Add(this.lblOperator);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtInputRefValue
            // 
            resources.ApplyResources(this.txtInputRefValue, "txtInputRefValue");
            this.txtInputRefValue.Name = "txtInputRefValue";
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
            // TCSwitchesThermostatsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TCSwitchesThermostatsForm";
            this.Load += new System.EventHandler(this.TCSwitchesThermostatsForm_Load);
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

        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnCommit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnCancel;
        private GroupBox groupBox1;
        private NumericUpDown numHumidity;
        private Label lblName;
        private Label lblHumidityUnit;
        private MyTextBox txtName;
        private Label lblTemperature;
        private NumericUpDown numTemperature;
        private MyTextBox txtOperator;
        private Label lblHumidity;
        private Label lblTempUnit;
        private Label lblOperator;
        private MyComboBox cboInputCjcType;
        private Label lblInputRefValueUnit;
        private Label lblInputCjcType;
        private Label lblInputRefValueTitle;
        private GroupBox grpSwitchTripFunction;
        private MyComboBox cboSwitchTripFunction;
        private MyTextBox txtInputSignal;
        private Label label4;
        private Label lblSetPoint;
        private MyTextBox txtSetPoint;
        private MyTextBox txtTolerance;
        private Label lblTolerance;
        private NumeralTextBox txtInputRefValue;


    }
}
