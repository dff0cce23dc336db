namespace Telveria.FW.WindowsUI.Main
{
    partial class QueryScheduleControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryScheduleControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.scInstrumentsList = new System.Windows.Forms.SplitContainer();
            this.grpInstruments = new System.Windows.Forms.GroupBox();
            this.dgvInstruments = new System.Windows.Forms.DataGridView();
            this.coNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coIdentity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coCalibrationFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextCalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTasks = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.colAddToUploadList = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsTasks = new System.Windows.Forms.ToolStrip();
            this.tsbtnNewTask = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditTask = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteTask = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddToUploadList = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRemoveFromUploadList = new System.Windows.Forms.ToolStripButton();
            this.cmsQuerySchedule = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmExportWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscboSchedule = new System.Windows.Forms.ToolStripComboBox();
            this.tssEditCustom = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEditCustom = new System.Windows.Forms.ToolStripButton();
            this.txtStartDateTime = new System.Windows.Forms.ToolStripLabel();
            this.tslblRangeSignal = new System.Windows.Forms.ToolStripLabel();
            this.txtEndDateTime = new System.Windows.Forms.ToolStripLabel();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnExportWizard = new System.Windows.Forms.ToolStripButton();
            this.tslblNumber = new System.Windows.Forms.ToolStripLabel();
            this.cmsTaskList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmEditTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddToUploadList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveFromUploadList = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scInstrumentsList)).BeginInit();
            this.scInstrumentsList.Panel1.SuspendLayout();
            this.scInstrumentsList.Panel2.SuspendLayout();
            this.scInstrumentsList.SuspendLayout();
            this.grpInstruments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).BeginInit();
            this.grpTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.tsTasks.SuspendLayout();
            this.cmsQuerySchedule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.cmsTaskList.SuspendLayout();
            this.SuspendLayout();
            // 
            // scInstrumentsList
            // 
            resources.ApplyResources(this.scInstrumentsList, "scInstrumentsList");
            this.scInstrumentsList.Name = "scInstrumentsList";
            // 
            // scInstrumentsList.Panel1
            // 
            this.scInstrumentsList.Panel1.Controls.Add(this.grpInstruments);
            // 
            // scInstrumentsList.Panel2
            // 
            this.scInstrumentsList.Panel2.Controls.Add(this.grpTasks);
            this.scInstrumentsList.Panel2.Controls.Add(this.tsTasks);
            // 
            // grpInstruments
            // 
            this.grpInstruments.Controls.Add(this.dgvInstruments);
            resources.ApplyResources(this.grpInstruments, "grpInstruments");
            this.grpInstruments.Name = "grpInstruments";
            this.grpInstruments.TabStop = false;
            // 
            // dgvInstruments
            // 
            this.dgvInstruments.AllowUserToAddRows = false;
            this.dgvInstruments.AllowUserToDeleteRows = false;
            this.dgvInstruments.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvInstruments.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInstruments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvInstruments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvInstruments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInstruments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvInstruments, "dgvInstruments");
            this.dgvInstruments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInstruments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coNumber,
            this.coIdentity,
            this.coType,
            this.colSerialNumber,
            this.colModel,
            this.coCalibrationFrequency,
            this.colNextCalDate,
            this.colManufacturer,
            this.colLocation,
            this.colCustomer});
            this.dgvInstruments.Name = "dgvInstruments";
            this.dgvInstruments.ReadOnly = true;
            this.dgvInstruments.RowHeadersVisible = false;
            this.dgvInstruments.RowTemplate.Height = 23;
            this.dgvInstruments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInstruments.SelectionChanged += new System.EventHandler(this.dgvInstruments_SelectionChanged);
            // 
            // coNumber
            // 
            this.coNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.coNumber.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.coNumber, "coNumber");
            this.coNumber.Name = "coNumber";
            this.coNumber.ReadOnly = true;
            this.coNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coIdentity
            // 
            this.coIdentity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.coIdentity, "coIdentity");
            this.coIdentity.Name = "coIdentity";
            this.coIdentity.ReadOnly = true;
            this.coIdentity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coType
            // 
            this.coType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.coType, "coType");
            this.coType.Name = "coType";
            this.coType.ReadOnly = true;
            this.coType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // coCalibrationFrequency
            // 
            this.coCalibrationFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.coCalibrationFrequency, "coCalibrationFrequency");
            this.coCalibrationFrequency.Name = "coCalibrationFrequency";
            this.coCalibrationFrequency.ReadOnly = true;
            this.coCalibrationFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNextCalDate
            // 
            this.colNextCalDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colNextCalDate, "colNextCalDate");
            this.colNextCalDate.Name = "colNextCalDate";
            this.colNextCalDate.ReadOnly = true;
            this.colNextCalDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colManufacturer
            // 
            this.colManufacturer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.ReadOnly = true;
            this.colManufacturer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLocation
            // 
            this.colLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colLocation, "colLocation");
            this.colLocation.Name = "colLocation";
            this.colLocation.ReadOnly = true;
            this.colLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCustomer
            // 
            this.colCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colCustomer, "colCustomer");
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            this.colCustomer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpTasks
            // 
            this.grpTasks.Controls.Add(this.dgvTasks);
            resources.ApplyResources(this.grpTasks, "grpTasks");
            this.grpTasks.Name = "grpTasks";
            this.grpTasks.TabStop = false;
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgvTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dgvTasks, "dgvTasks");
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddToUploadList,
            this.colTaskID,
            this.colTaskName,
            this.colTemperature});
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.Height = 23;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTasks_CellMouseClick);
            this.dgvTasks.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTasks_CellMouseDoubleClick);
            this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
            // 
            // colAddToUploadList
            // 
            this.colAddToUploadList.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colAddToUploadList, "colAddToUploadList");
            this.colAddToUploadList.Name = "colAddToUploadList";
            this.colAddToUploadList.ReadOnly = true;
            this.colAddToUploadList.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colTaskID
            // 
            this.colTaskID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTaskID.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colTaskID, "colTaskID");
            this.colTaskID.Name = "colTaskID";
            this.colTaskID.ReadOnly = true;
            this.colTaskID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTaskID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTaskName
            // 
            this.colTaskName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colTaskName, "colTaskName");
            this.colTaskName.Name = "colTaskName";
            this.colTaskName.ReadOnly = true;
            this.colTaskName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTemperature
            // 
            this.colTemperature.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colTemperature, "colTemperature");
            this.colTemperature.Name = "colTemperature";
            this.colTemperature.ReadOnly = true;
            this.colTemperature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tsTasks
            // 
            this.tsTasks.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.tsTasks, "tsTasks");
            this.tsTasks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewTask,
            this.tsbtnEditTask,
            this.tsbtnDeleteTask,
            this.tsbtnAddToUploadList,
            this.tsbtnRemoveFromUploadList});
            this.tsTasks.Name = "tsTasks";
            // 
            // tsbtnNewTask
            // 
            this.tsbtnNewTask.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnNewTask.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_add_small;
            resources.ApplyResources(this.tsbtnNewTask, "tsbtnNewTask");
            this.tsbtnNewTask.Name = "tsbtnNewTask";
            this.tsbtnNewTask.Click += new System.EventHandler(this.tsbtnNewTask_Click);
            // 
            // tsbtnEditTask
            // 
            this.tsbtnEditTask.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnEditTask.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_edit_small;
            resources.ApplyResources(this.tsbtnEditTask, "tsbtnEditTask");
            this.tsbtnEditTask.Name = "tsbtnEditTask";
            this.tsbtnEditTask.Click += new System.EventHandler(this.tsbtnEditTask_Click);
            // 
            // tsbtnDeleteTask
            // 
            this.tsbtnDeleteTask.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnDeleteTask.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_delete_small;
            resources.ApplyResources(this.tsbtnDeleteTask, "tsbtnDeleteTask");
            this.tsbtnDeleteTask.Name = "tsbtnDeleteTask";
            this.tsbtnDeleteTask.Click += new System.EventHandler(this.tsbtnDeleteTask_Click);
            // 
            // tsbtnAddToUploadList
            // 
            this.tsbtnAddToUploadList.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnAddToUploadList.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Checked;
            resources.ApplyResources(this.tsbtnAddToUploadList, "tsbtnAddToUploadList");
            this.tsbtnAddToUploadList.Name = "tsbtnAddToUploadList";
            this.tsbtnAddToUploadList.Click += new System.EventHandler(this.tsbtnAddToUploadList_Click);
            // 
            // tsbtnRemoveFromUploadList
            // 
            this.tsbtnRemoveFromUploadList.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnRemoveFromUploadList.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Unchecked;
            resources.ApplyResources(this.tsbtnRemoveFromUploadList, "tsbtnRemoveFromUploadList");
            this.tsbtnRemoveFromUploadList.Name = "tsbtnRemoveFromUploadList";
            this.tsbtnRemoveFromUploadList.Click += new System.EventHandler(this.tsbtnRemoveFromUploadList_Click);
            // 
            // cmsQuerySchedule
            // 
            resources.ApplyResources(this.cmsQuerySchedule, "cmsQuerySchedule");
            this.cmsQuerySchedule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExportWizard});
            this.cmsQuerySchedule.Name = "cmsTaskList";
            // 
            // tsmExportWizard
            // 
            this.tsmExportWizard.Name = "tsmExportWizard";
            resources.ApplyResources(this.tsmExportWizard, "tsmExportWizard");
            this.tsmExportWizard.Click += new System.EventHandler(this.btnExportWizard_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscboSchedule,
            this.tssEditCustom,
            this.tsbtnEditCustom,
            this.txtStartDateTime,
            this.tslblRangeSignal,
            this.txtEndDateTime,
            this.tslblDeployConfiguration,
            this.tsbtnExportWizard,
            this.tslblNumber});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.SaddleBrown;
            this.toolStripLabel1.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ScheduleSmall;
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tscboSchedule
            // 
            this.tscboSchedule.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tscboSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tscboSchedule, "tscboSchedule");
            this.tscboSchedule.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tscboSchedule.Name = "tscboSchedule";
            this.tscboSchedule.SelectedIndexChanged += new System.EventHandler(this.tscboSchedule_SelectedIndexChanged);
            // 
            // tssEditCustom
            // 
            this.tssEditCustom.Name = "tssEditCustom";
            resources.ApplyResources(this.tssEditCustom, "tssEditCustom");
            // 
            // tsbtnEditCustom
            // 
            this.tsbtnEditCustom.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnEditCustom.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_edit;
            resources.ApplyResources(this.tsbtnEditCustom, "tsbtnEditCustom");
            this.tsbtnEditCustom.Name = "tsbtnEditCustom";
            this.tsbtnEditCustom.Click += new System.EventHandler(this.tsbtnEditCustom_Click);
            // 
            // txtStartDateTime
            // 
            this.txtStartDateTime.BackColor = System.Drawing.Color.Silver;
            this.txtStartDateTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.txtStartDateTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtStartDateTime.Name = "txtStartDateTime";
            resources.ApplyResources(this.txtStartDateTime, "txtStartDateTime");
            // 
            // tslblRangeSignal
            // 
            this.tslblRangeSignal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslblRangeSignal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tslblRangeSignal.Name = "tslblRangeSignal";
            resources.ApplyResources(this.tslblRangeSignal, "tslblRangeSignal");
            // 
            // txtEndDateTime
            // 
            this.txtEndDateTime.BackColor = System.Drawing.Color.Silver;
            this.txtEndDateTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.txtEndDateTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtEndDateTime.Name = "txtEndDateTime";
            resources.ApplyResources(this.txtEndDateTime, "txtEndDateTime");
            // 
            // tslblDeployConfiguration
            // 
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tslblDeployConfiguration, "tslblDeployConfiguration");
            this.tslblDeployConfiguration.ForeColor = System.Drawing.Color.Red;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            // 
            // tsbtnExportWizard
            // 
            this.tsbtnExportWizard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExportWizard.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnExportWizard.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Document_out;
            resources.ApplyResources(this.tsbtnExportWizard, "tsbtnExportWizard");
            this.tsbtnExportWizard.Name = "tsbtnExportWizard";
            this.tsbtnExportWizard.Click += new System.EventHandler(this.btnExportWizard_Click);
            // 
            // tslblNumber
            // 
            this.tslblNumber.BackColor = System.Drawing.SystemColors.Control;
            this.tslblNumber.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tslblNumber.Name = "tslblNumber";
            resources.ApplyResources(this.tslblNumber, "tslblNumber");
            // 
            // cmsTaskList
            // 
            resources.ApplyResources(this.cmsTaskList, "cmsTaskList");
            this.cmsTaskList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditTask,
            this.tsmDeleteTask,
            this.tsmAddToUploadList,
            this.tsmRemoveFromUploadList});
            this.cmsTaskList.Name = "cmsTaskList";
            // 
            // tsmEditTask
            // 
            this.tsmEditTask.Name = "tsmEditTask";
            resources.ApplyResources(this.tsmEditTask, "tsmEditTask");
            this.tsmEditTask.Click += new System.EventHandler(this.tsbtnEditTask_Click);
            // 
            // tsmDeleteTask
            // 
            this.tsmDeleteTask.Name = "tsmDeleteTask";
            resources.ApplyResources(this.tsmDeleteTask, "tsmDeleteTask");
            this.tsmDeleteTask.Click += new System.EventHandler(this.tsbtnDeleteTask_Click);
            // 
            // tsmAddToUploadList
            // 
            this.tsmAddToUploadList.Name = "tsmAddToUploadList";
            resources.ApplyResources(this.tsmAddToUploadList, "tsmAddToUploadList");
            this.tsmAddToUploadList.Click += new System.EventHandler(this.tsbtnAddToUploadList_Click);
            // 
            // tsmRemoveFromUploadList
            // 
            this.tsmRemoveFromUploadList.Name = "tsmRemoveFromUploadList";
            resources.ApplyResources(this.tsmRemoveFromUploadList, "tsmRemoveFromUploadList");
            this.tsmRemoveFromUploadList.Click += new System.EventHandler(this.tsbtnRemoveFromUploadList_Click);
            // 
            // QueryScheduleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.scInstrumentsList);
            this.Controls.Add(this.toolStrip1);
            this.Name = "QueryScheduleControl";
            this.Load += new System.EventHandler(this.QueryScheduleControl_Load);
            this.scInstrumentsList.Panel1.ResumeLayout(false);
            this.scInstrumentsList.Panel2.ResumeLayout(false);
            this.scInstrumentsList.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scInstrumentsList)).EndInit();
            this.scInstrumentsList.ResumeLayout(false);
            this.grpInstruments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).EndInit();
            this.grpTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.tsTasks.ResumeLayout(false);
            this.tsTasks.PerformLayout();
            this.cmsQuerySchedule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmsTaskList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox tscboSchedule;
        private System.Windows.Forms.ToolStripButton tsbtnExportWizard;
        private System.Windows.Forms.ToolStripLabel tslblRangeSignal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ContextMenuStrip cmsQuerySchedule;
        private System.Windows.Forms.ToolStripMenuItem tsmExportWizard;
        private System.Windows.Forms.ToolStripLabel tslblNumber;
        private System.Windows.Forms.SplitContainer scInstrumentsList;
        private System.Windows.Forms.DataGridView dgvInstruments;
        private System.Windows.Forms.DataGridView dgvTasks;
        private System.Windows.Forms.ToolStrip tsTasks;
        private System.Windows.Forms.ToolStripButton tsbtnNewTask;
        private System.Windows.Forms.ToolStripButton tsbtnEditTask;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteTask;
        private System.Windows.Forms.ContextMenuStrip cmsTaskList;
        private System.Windows.Forms.ToolStripMenuItem tsmEditTask;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteTask;
        private System.Windows.Forms.ToolStripButton tsbtnAddToUploadList;
        private System.Windows.Forms.ToolStripButton tsbtnRemoveFromUploadList;
        private System.Windows.Forms.ToolStripMenuItem tsmAddToUploadList;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveFromUploadList;
        private System.Windows.Forms.DataGridViewTextBoxColumn coNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn coIdentity;
        private System.Windows.Forms.DataGridViewTextBoxColumn coType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn coCalibrationFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextCalDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colManufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.ToolStripLabel txtStartDateTime;
        private System.Windows.Forms.ToolStripLabel txtEndDateTime;
        private System.Windows.Forms.ToolStripButton tsbtnEditCustom;
        private System.Windows.Forms.ToolStripSeparator tssEditCustom;
        private System.Windows.Forms.ToolStripLabel tslblDeployConfiguration;
        private System.Windows.Forms.GroupBox grpInstruments;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAddToUploadList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemperature;
        private System.Windows.Forms.GroupBox grpTasks;
    }
}
