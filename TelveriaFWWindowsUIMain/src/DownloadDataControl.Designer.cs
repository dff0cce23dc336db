namespace Telveria.FW.WindowsUI.Main
{
    partial class DownloadDataControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadDataControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grpTasks = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskParameters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownloadState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsLoadData = new System.Windows.Forms.ToolStrip();
            this.tsbtnDownloadTaskToCalibrator = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            this.pnlCommunication = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMessage = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.pnlReference = new System.Windows.Forms.Panel();
            this.grpReference = new System.Windows.Forms.GroupBox();
            this.lvwReference = new System.Windows.Forms.ListView();
            this.colHide = new System.Windows.Forms.ColumnHeader();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colContent = new System.Windows.Forms.ColumnHeader();
            this.pbScanning = new System.Windows.Forms.ProgressBar();
            this.btnScanReference = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.grpTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.tsLoadData.SuspendLayout();
            this.pnlCommunication.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlReference.SuspendLayout();
            this.grpReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.grpTasks);
            this.splitContainer2.Panel1.Controls.Add(this.tsLoadData);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.pnlCommunication);
            // 
            // grpTasks
            // 
            resources.ApplyResources(this.grpTasks, "grpTasks");
            this.grpTasks.Controls.Add(this.dgvTasks);
            this.grpTasks.Name = "grpTasks";
            this.grpTasks.TabStop = false;
            // 
            // dgvTasks
            // 
            resources.ApplyResources(this.dgvTasks, "dgvTasks");
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colIdentity,
            this.colType,
            this.colTaskName,
            this.colTaskParameters,
            this.colDownloadState});
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.Height = 23;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colNumber
            // 
            this.colNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdentity
            // 
            this.colIdentity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colIdentity, "colIdentity");
            this.colIdentity.Name = "colIdentity";
            this.colIdentity.ReadOnly = true;
            this.colIdentity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType
            // 
            this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colType, "colType");
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTaskName
            // 
            this.colTaskName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colTaskName, "colTaskName");
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.ReadOnly = true;
            this.colTaskName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTaskParameters
            // 
            this.colTaskParameters.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colTaskParameters, "colTaskParameters");
            this.colTaskParameters.Name = "colTaskParameters";
            this.colTaskParameters.ReadOnly = true;
            this.colTaskParameters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDownloadState
            // 
            this.colDownloadState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colDownloadState, "colDownloadState");
            this.colDownloadState.Name = "colDownloadState";
            this.colDownloadState.ReadOnly = true;
            this.colDownloadState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tsLoadData
            // 
            resources.ApplyResources(this.tsLoadData, "tsLoadData");
            this.tsLoadData.BackColor = System.Drawing.Color.Silver;
            this.tsLoadData.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLoadData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDownloadTaskToCalibrator,
            this.tsbtnDelete,
            this.tslblDeployConfiguration});
            this.tsLoadData.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsLoadData.Name = "tsLoadData";
            // 
            // tsbtnDownloadTaskToCalibrator
            // 
            resources.ApplyResources(this.tsbtnDownloadTaskToCalibrator, "tsbtnDownloadTaskToCalibrator");
            this.tsbtnDownloadTaskToCalibrator.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnDownloadTaskToCalibrator.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.DownloadRecord;
            this.tsbtnDownloadTaskToCalibrator.Name = "tsbtnDownloadTaskToCalibrator";
            this.tsbtnDownloadTaskToCalibrator.Click += new System.EventHandler(this.tsbtnDownloadTaskToCalibrator_Click);
            // 
            // tsbtnDelete
            // 
            resources.ApplyResources(this.tsbtnDelete, "tsbtnDelete");
            this.tsbtnDelete.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tslblDeployConfiguration
            // 
            resources.ApplyResources(this.tslblDeployConfiguration, "tslblDeployConfiguration");
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblDeployConfiguration.ForeColor = System.Drawing.Color.Red;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            // 
            // pnlCommunication
            // 
            resources.ApplyResources(this.pnlCommunication, "pnlCommunication");
            this.pnlCommunication.Controls.Add(this.groupBox1);
            this.pnlCommunication.Controls.Add(this.pnlReference);
            this.pnlCommunication.Name = "pnlCommunication";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtMessage);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.TabStop = false;
            // 
            // pnlReference
            // 
            resources.ApplyResources(this.pnlReference, "pnlReference");
            this.pnlReference.Controls.Add(this.grpReference);
            this.pnlReference.Controls.Add(this.btnScanReference);
            this.pnlReference.Name = "pnlReference";
            // 
            // grpReference
            // 
            resources.ApplyResources(this.grpReference, "grpReference");
            this.grpReference.Controls.Add(this.lvwReference);
            this.grpReference.Controls.Add(this.pbScanning);
            this.grpReference.Name = "grpReference";
            this.grpReference.TabStop = false;
            // 
            // lvwReference
            // 
            resources.ApplyResources(this.lvwReference, "lvwReference");
            this.lvwReference.BackColor = System.Drawing.SystemColors.Control;
            this.lvwReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwReference.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHide,
            this.colTitle,
            this.colContent});
            this.lvwReference.FullRowSelect = true;
            this.lvwReference.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("lvwReference.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("lvwReference.Groups1")))});
            this.lvwReference.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwReference.MultiSelect = false;
            this.lvwReference.Name = "lvwReference";
            this.lvwReference.UseCompatibleStateImageBehavior = false;
            this.lvwReference.View = System.Windows.Forms.View.Details;
            // 
            // colHide
            // 
            resources.ApplyResources(this.colHide, "colHide");
            // 
            // colTitle
            // 
            resources.ApplyResources(this.colTitle, "colTitle");
            // 
            // colContent
            // 
            resources.ApplyResources(this.colContent, "colContent");
            // 
            // pbScanning
            // 
            resources.ApplyResources(this.pbScanning, "pbScanning");
            this.pbScanning.MarqueeAnimationSpeed = 40;
            this.pbScanning.Name = "pbScanning";
            this.pbScanning.Step = 5;
            this.pbScanning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnScanReference
            // 
            resources.ApplyResources(this.btnScanReference, "btnScanReference");
            this.btnScanReference.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Find1;
            this.btnScanReference.Name = "btnScanReference";
            this.btnScanReference.UseVisualStyleBackColor = true;
            this.btnScanReference.Click += new System.EventHandler(this.btnScanReference_Click);
            // 
            // DownloadDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer2);
            this.Name = "DownloadDataControl";
            this.Load += new System.EventHandler(this.LoadDataControl_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.grpTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.tsLoadData.ResumeLayout(false);
            this.tsLoadData.PerformLayout();
            this.pnlCommunication.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlReference.ResumeLayout(false);
            this.grpReference.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCommunication;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip tsLoadData;
        private System.Windows.Forms.ToolStripButton tsbtnDownloadTaskToCalibrator;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvTasks;
        private System.Windows.Forms.ToolStripButton tsbtnDelete;
        private System.Windows.Forms.Panel pnlReference;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtMessage;
        private System.Windows.Forms.ToolStripLabel tslblDeployConfiguration;
        private System.Windows.Forms.GroupBox grpReference;
        private System.Windows.Forms.ListView lvwReference;
        private System.Windows.Forms.ColumnHeader colHide;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colContent;
        private System.Windows.Forms.Button btnScanReference;
        private System.Windows.Forms.ProgressBar pbScanning;
        private System.Windows.Forms.GroupBox grpTasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdentity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskParameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDownloadState;
    }
}
