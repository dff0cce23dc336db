namespace Telveria.FW.WindowsUI.Main
{
    partial class InstrumentsControl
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

        private void InitializeComponent()
        {
            this.tsInstrumentsToolbox = new System.Windows.Forms.ToolStrip();
            this.tsbtnQuery = new System.Windows.Forms.ToolStripButton();
            this.tsddbNewInstrument = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiNewDialPressureGauge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewFlowVolumeTotalizer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnEditInstrument = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteInstrument = new System.Windows.Forms.ToolStripButton();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            this.dgvInstruments = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastCalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextCalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsInstrumentsToolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).BeginInit();
            this.SuspendLayout();
            // 
            // tsInstrumentsToolbox
            // 
            this.tsInstrumentsToolbox.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsInstrumentsToolbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnQuery,
            this.tsddbNewInstrument,
            this.tsbtnEditInstrument,
            this.tsbtnDeleteInstrument,
            this.tslblDeployConfiguration});
            this.tsInstrumentsToolbox.Name = "tsInstrumentsToolbox";
            this.tsInstrumentsToolbox.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // tsbtnQuery
            // 
            this.tsbtnQuery.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Find1;
            this.tsbtnQuery.Name = "tsbtnQuery";
            this.tsbtnQuery.Text = "Query";
            this.tsbtnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnQuery.Click += new System.EventHandler(this.tsbtnQuery_Click);
            // 
            // tsddbNewInstrument
            // 
            this.tsddbNewInstrument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewDialPressureGauge,
            this.tsmiNewFlowVolumeTotalizer});
            this.tsddbNewInstrument.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_add;
            this.tsddbNewInstrument.Name = "tsddbNewInstrument";
            this.tsddbNewInstrument.Text = "New";
            this.tsddbNewInstrument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmiNewDialPressureGauge
            // 
            this.tsmiNewDialPressureGauge.Name = "tsmiNewDialPressureGauge";
            this.tsmiNewDialPressureGauge.Text = "Dial Pressure Gauge";
            this.tsmiNewDialPressureGauge.Click += new System.EventHandler(this.tsmiNewDialPressureGauge_Click);
            // 
            // tsmiNewFlowVolumeTotalizer
            // 
            this.tsmiNewFlowVolumeTotalizer.Name = "tsmiNewFlowVolumeTotalizer";
            this.tsmiNewFlowVolumeTotalizer.Text = "Flow Volume Totalizer";
            this.tsmiNewFlowVolumeTotalizer.Click += new System.EventHandler(this.tsmiNewFlowVolumeTotalizer_Click);
            // 
            // tsbtnEditInstrument
            // 
            this.tsbtnEditInstrument.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_edit;
            this.tsbtnEditInstrument.Name = "tsbtnEditInstrument";
            this.tsbtnEditInstrument.Text = "Edit";
            this.tsbtnEditInstrument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEditInstrument.Click += new System.EventHandler(this.tsbtnEditInstrument_Click);
            // 
            // tsbtnDeleteInstrument
            // 
            this.tsbtnDeleteInstrument.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_delete;
            this.tsbtnDeleteInstrument.Name = "tsbtnDeleteInstrument";
            this.tsbtnDeleteInstrument.Text = "Delete";
            this.tsbtnDeleteInstrument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDeleteInstrument.Click += new System.EventHandler(this.tsbtnDeleteInstrument_Click);
            // 
            // tslblDeployConfiguration
            // 
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblDeployConfiguration.ForeColor = System.Drawing.Color.Red;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            this.tslblDeployConfiguration.Text = "Sales Demo Version";
            // 
            // dgvInstruments
            // 
            this.dgvInstruments.AllowUserToAddRows = false;
            this.dgvInstruments.AllowUserToDeleteRows = false;
            this.dgvInstruments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInstruments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvInstruments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colIdentity,
            this.colType,
            this.colRange,
            this.colLastCalDate,
            this.colNextCalDate});
            this.dgvInstruments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInstruments.Name = "dgvInstruments";
            this.dgvInstruments.ReadOnly = true;
            this.dgvInstruments.RowHeadersVisible = false;
            this.dgvInstruments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInstruments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInstruments_CellDoubleClick);
            // 
            // columns
            // 
            this.colNumber.FillWeight = 30F;
            this.colNumber.HeaderText = "No.";
            this.colNumber.Name = "colNumber";
            this.colIdentity.HeaderText = "Identity";
            this.colIdentity.Name = "colIdentity";
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colRange.HeaderText = "Range";
            this.colRange.Name = "colRange";
            this.colLastCalDate.HeaderText = "Last Calibration";
            this.colLastCalDate.Name = "colLastCalDate";
            this.colNextCalDate.HeaderText = "Next Calibration";
            this.colNextCalDate.Name = "colNextCalDate";
            // 
            // InstrumentsControl
            // 
            this.Controls.Add(this.dgvInstruments);
            this.Controls.Add(this.tsInstrumentsToolbox);
            this.Name = "InstrumentsControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.InstrumentsControl_Load);
            this.tsInstrumentsToolbox.ResumeLayout(false);
            this.tsInstrumentsToolbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsInstrumentsToolbox;
        private System.Windows.Forms.ToolStripButton tsbtnQuery;
        private System.Windows.Forms.ToolStripDropDownButton tsddbNewInstrument;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewDialPressureGauge;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewFlowVolumeTotalizer;
        private System.Windows.Forms.ToolStripButton tsbtnEditInstrument;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteInstrument;
        private System.Windows.Forms.ToolStripLabel tslblDeployConfiguration;
        private System.Windows.Forms.DataGridView dgvInstruments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdentity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastCalDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextCalDate;
    }
}
