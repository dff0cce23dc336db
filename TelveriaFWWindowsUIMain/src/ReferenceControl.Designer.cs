namespace Telveria.FW.WindowsUI.Main
{
    partial class ReferenceControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.scEquipment = new System.Windows.Forms.SplitContainer();
            this.grpReference = new System.Windows.Forms.GroupBox();
            this.dgvReference = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlEquipment = new System.Windows.Forms.Panel();
            this.grpReferenceDetail = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpExpires = new System.Windows.Forms.DateTimePicker();
            this.lblExpires = new System.Windows.Forms.Label();
            this.lblAccuracy = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.btnAddManufacturer = new System.Windows.Forms.Button();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.cboManufacturer = new Telveria.FW.WindowsUI.Common.MyComboBox();
            this.txtAccuracy = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtModel = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.txtSerialNumber = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.lblCertificateSN = new System.Windows.Forms.Label();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.txtCertificateSN = new Telveria.FW.WindowsUI.Common.MyTextBox();
            this.imgEquipment = new System.Windows.Forms.ImageList(this.components);
            this.tsInstrumentsToolbox = new System.Windows.Forms.ToolStrip();
            this.tsbtnNewReference = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditReference = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteReference = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveData = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancelEdit = new System.Windows.Forms.ToolStripButton();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.scEquipment)).BeginInit();
            this.scEquipment.Panel1.SuspendLayout();
            this.scEquipment.Panel2.SuspendLayout();
            this.scEquipment.SuspendLayout();
            this.grpReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReference)).BeginInit();
            this.pnlEquipment.SuspendLayout();
            this.grpReferenceDetail.SuspendLayout();
            this.tsInstrumentsToolbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scEquipment
            // 
            resources.ApplyResources(this.scEquipment, "scEquipment");
            this.scEquipment.Name = "scEquipment";
            // 
            // scEquipment.Panel1
            // 
            this.scEquipment.Panel1.Controls.Add(this.grpReference);
            // 
            // scEquipment.Panel2
            // 
            this.scEquipment.Panel2.Controls.Add(this.pnlEquipment);
            resources.ApplyResources(this.scEquipment.Panel2, "scEquipment.Panel2");
            // 
            // grpReference
            // 
            this.grpReference.Controls.Add(this.dgvReference);
            resources.ApplyResources(this.grpReference, "grpReference");
            this.grpReference.Name = "grpReference";
            this.grpReference.TabStop = false;
            // 
            // dgvReference
            // 
            this.dgvReference.AllowUserToAddRows = false;
            this.dgvReference.AllowUserToDeleteRows = false;
            this.dgvReference.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvReference.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReference.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReference.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReference.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvReference, "dgvReference");
            this.dgvReference.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReference.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colSerialNumber,
            this.colModel});
            this.dgvReference.Name = "dgvReference";
            this.dgvReference.RowHeadersVisible = false;
            this.dgvReference.RowTemplate.Height = 23;
            this.dgvReference.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReference.SelectionChanged += new System.EventHandler(this.dgvEquipment_SelectionChanged);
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
            // colSerialNumber
            // 
            this.colSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colSerialNumber, "colSerialNumber");
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ReadOnly = true;
            this.colSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colModel
            // 
            this.colModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colModel, "colModel");
            this.colModel.Name = "colModel";
            this.colModel.ReadOnly = true;
            this.colModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlEquipment
            // 
            this.pnlEquipment.Controls.Add(this.grpReferenceDetail);
            resources.ApplyResources(this.pnlEquipment, "pnlEquipment");
            this.pnlEquipment.Name = "pnlEquipment";
            // 
            // grpReferenceDetail
            // 
            this.grpReferenceDetail.Controls.Add(this.label1);
            this.grpReferenceDetail.Controls.Add(this.label8);
            this.grpReferenceDetail.Controls.Add(this.dtpExpires);
            this.grpReferenceDetail.Controls.Add(this.lblExpires);
            this.grpReferenceDetail.Controls.Add(this.lblAccuracy);
            this.grpReferenceDetail.Controls.Add(this.lblRemarks);
            this.grpReferenceDetail.Controls.Add(this.txtRemarks);
            this.grpReferenceDetail.Controls.Add(this.btnAddManufacturer);
            this.grpReferenceDetail.Controls.Add(this.lblModel);
            this.grpReferenceDetail.Controls.Add(this.lblSerialNumber);
            this.grpReferenceDetail.Controls.Add(this.cboManufacturer);
            this.grpReferenceDetail.Controls.Add(this.txtAccuracy);
            this.grpReferenceDetail.Controls.Add(this.txtModel);
            this.grpReferenceDetail.Controls.Add(this.txtSerialNumber);
            this.grpReferenceDetail.Controls.Add(this.lblCertificateSN);
            this.grpReferenceDetail.Controls.Add(this.lblManufacturer);
            this.grpReferenceDetail.Controls.Add(this.txtCertificateSN);
            resources.ApplyResources(this.grpReferenceDetail, "grpReferenceDetail");
            this.grpReferenceDetail.Name = "grpReferenceDetail";
            this.grpReferenceDetail.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label8.Name = "label8";
            // 
            // dtpExpires
            // 
            resources.ApplyResources(this.dtpExpires, "dtpExpires");
            this.dtpExpires.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpires.Name = "dtpExpires";
            // 
            // lblExpires
            // 
            resources.ApplyResources(this.lblExpires, "lblExpires");
            this.lblExpires.Name = "lblExpires";
            // 
            // lblAccuracy
            // 
            resources.ApplyResources(this.lblAccuracy, "lblAccuracy");
            this.lblAccuracy.Name = "lblAccuracy";
            // 
            // lblRemarks
            // 
            resources.ApplyResources(this.lblRemarks, "lblRemarks");
            this.lblRemarks.Name = "lblRemarks";
            // 
            // txtRemarks
            // 
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // btnAddManufacturer
            // 
            resources.ApplyResources(this.btnAddManufacturer, "btnAddManufacturer");
            this.btnAddManufacturer.Name = "btnAddManufacturer";
            this.btnAddManufacturer.UseVisualStyleBackColor = true;
            this.btnAddManufacturer.Click += new System.EventHandler(this.btnAddManufacturer_Click);
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.FormattingEnabled = true;
            resources.ApplyResources(this.cboManufacturer, "cboManufacturer");
            this.cboManufacturer.Name = "cboManufacturer";
            // 
            // txtAccuracy
            // 
            resources.ApplyResources(this.txtAccuracy, "txtAccuracy");
            this.txtAccuracy.Name = "txtAccuracy";
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.txtSerialNumber.Name = "txtSerialNumber";
            // 
            // lblCertificateSN
            // 
            resources.ApplyResources(this.lblCertificateSN, "lblCertificateSN");
            this.lblCertificateSN.Name = "lblCertificateSN";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // txtCertificateSN
            // 
            resources.ApplyResources(this.txtCertificateSN, "txtCertificateSN");
            this.txtCertificateSN.Name = "txtCertificateSN";
            // 
            // imgEquipment
            // 
            this.imgEquipment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgEquipment.ImageStream")));
            this.imgEquipment.TransparentColor = System.Drawing.Color.Transparent;
            this.imgEquipment.Images.SetKeyName(0, "equipment.gif");
            // 
            // tsInstrumentsToolbox
            // 
            this.tsInstrumentsToolbox.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.tsInstrumentsToolbox, "tsInstrumentsToolbox");
            this.tsInstrumentsToolbox.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsInstrumentsToolbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewReference,
            this.tsbtnEditReference,
            this.tsbtnDeleteReference,
            this.tsbtnSaveData,
            this.tsbtnCancelEdit,
            this.tslblDeployConfiguration});
            this.tsInstrumentsToolbox.Name = "tsInstrumentsToolbox";
            // 
            // tsbtnNewReference
            // 
            this.tsbtnNewReference.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnNewReference.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_add;
            resources.ApplyResources(this.tsbtnNewReference, "tsbtnNewReference");
            this.tsbtnNewReference.Name = "tsbtnNewReference";
            this.tsbtnNewReference.Click += new System.EventHandler(this.tsbtnNewEquipment_Click);
            // 
            // tsbtnEditReference
            // 
            this.tsbtnEditReference.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnEditReference.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_edit;
            resources.ApplyResources(this.tsbtnEditReference, "tsbtnEditReference");
            this.tsbtnEditReference.Name = "tsbtnEditReference";
            this.tsbtnEditReference.Click += new System.EventHandler(this.tsbtnEditReference_Click);
            // 
            // tsbtnDeleteReference
            // 
            this.tsbtnDeleteReference.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnDeleteReference.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_delete;
            resources.ApplyResources(this.tsbtnDeleteReference, "tsbtnDeleteReference");
            this.tsbtnDeleteReference.Name = "tsbtnDeleteReference";
            this.tsbtnDeleteReference.Click += new System.EventHandler(this.tsbtnDeleteEquipment_Click);
            // 
            // tsbtnSaveData
            // 
            this.tsbtnSaveData.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnSaveData.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Save_blue;
            resources.ApplyResources(this.tsbtnSaveData, "tsbtnSaveData");
            this.tsbtnSaveData.Name = "tsbtnSaveData";
            this.tsbtnSaveData.Click += new System.EventHandler(this.tsbtnSaveEquipment_Click);
            // 
            // tsbtnCancelEdit
            // 
            this.tsbtnCancelEdit.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnCancelEdit.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Undo;
            resources.ApplyResources(this.tsbtnCancelEdit, "tsbtnCancelEdit");
            this.tsbtnCancelEdit.Name = "tsbtnCancelEdit";
            this.tsbtnCancelEdit.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // tslblDeployConfiguration
            // 
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tslblDeployConfiguration, "tslblDeployConfiguration");
            this.tslblDeployConfiguration.ForeColor = System.Drawing.Color.Red;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.scEquipment);
            this.Controls.Add(this.tsInstrumentsToolbox);
            this.Name = "ReferenceControl";
            this.Load += new System.EventHandler(this.EquipmentControl_Load);
            this.scEquipment.Panel1.ResumeLayout(false);
            this.scEquipment.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scEquipment)).EndInit();
            this.scEquipment.ResumeLayout(false);
            this.grpReference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReference)).EndInit();
            this.pnlEquipment.ResumeLayout(false);
            this.grpReferenceDetail.ResumeLayout(false);
            this.grpReferenceDetail.PerformLayout();
            this.tsInstrumentsToolbox.ResumeLayout(false);
            this.tsInstrumentsToolbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlEquipment;
        private Telveria.FW.WindowsUI.Common.MyComboBox cboManufacturer;
        private System.Windows.Forms.Label lblCertificateSN;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtCertificateSN;
        private System.Windows.Forms.Label lblManufacturer;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtSerialNumber;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ToolStrip tsInstrumentsToolbox;
        private System.Windows.Forms.ToolStripButton tsbtnNewReference;
        private System.Windows.Forms.ToolStripButton tsbtnSaveData;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteReference;
        private System.Windows.Forms.ImageList imgEquipment;
        private System.Windows.Forms.SplitContainer scEquipment;
        private System.Windows.Forms.Button btnAddManufacturer;
        private System.Windows.Forms.Label lblRemarks;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtRemarks;
        private System.Windows.Forms.GroupBox grpReferenceDetail;
        private System.Windows.Forms.DataGridView dgvReference;
        private System.Windows.Forms.Label lblAccuracy;
        private System.Windows.Forms.DateTimePicker dtpExpires;
        private System.Windows.Forms.Label lblExpires;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtAccuracy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripButton tsbtnEditReference;
        private System.Windows.Forms.ToolStripButton tsbtnCancelEdit;
        private Telveria.FW.WindowsUI.Common.MyTextBox txtModel;
        private System.Windows.Forms.ToolStripLabel tslblDeployConfiguration;
        private System.Windows.Forms.GroupBox grpReference;
        private System.Windows.Forms.Label label1;
    }
}
