using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Main
{
    partial class UploadDataControl
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadDataControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.scUploadCalData = new System.Windows.Forms.SplitContainer();
            this.grpTasks = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.coCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatchState = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tabCalibrationResult = new System.Windows.Forms.TabControl();
            this.tpAsFoundADT223A = new System.Windows.Forms.TabPage();
            this.grpCalDataAsFound = new System.Windows.Forms.GroupBox();
            this.tabCalDataAsFound = new System.Windows.Forms.TabControl();
            this.tpDataAsFound = new System.Windows.Forms.TabPage();
            this.grpDetailAsFound = new System.Windows.Forms.GroupBox();
            this.dgvDetailAsFound = new System.Windows.Forms.DataGridView();
            this.colStandardUpAsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandardDownAsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUpAsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownAsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorAsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpChartAsFound = new System.Windows.Forms.TabPage();
            this.grpChartAsFound = new System.Windows.Forms.GroupBox();
#if WPF
            this.eleHost31xAsFound = new System.Windows.Forms.Integration.ElementHost();
            this.chartView31xAsFound = new ChartView();
#endif
            this.chartAsFound = new CalneVia.Windows.Drawing.Tolerance.ToleranceChart();
            this.pnlCalDataAsFoundCaption = new System.Windows.Forms.Panel();
            this.pnlCalDataGeneralInfoAsFound = new System.Windows.Forms.Panel();
            this.grpCalDataGeneralInfoAsFound = new System.Windows.Forms.GroupBox();
            this.lblCalDataGeneralInfoAsFound = new System.Windows.Forms.Label();
            this.pnlCalDataResultAsFound = new System.Windows.Forms.Panel();
            this.grpCalDataResultAsFound = new System.Windows.Forms.GroupBox();
            this.txtZeroErrorAsFound = new MyTextBox();
            this.txtSpanErrorAsFound = new MyTextBox();
            this.lblMaxErrorAsFound = new System.Windows.Forms.Label();
            this.txtMaxHysteresisAsFound = new MyTextBox();
            this.lblMaxHysteresisAsFound = new System.Windows.Forms.Label();
            this.txtMaxErrorAsFound = new MyTextBox();
            this.lblSpanErrorAsFound = new System.Windows.Forms.Label();
            this.lblMaxDeadbandAsFound = new System.Windows.Forms.Label();
            this.lblZeroErrorAsFound = new System.Windows.Forms.Label();
            this.tpAsLeftADT223A = new System.Windows.Forms.TabPage();
            this.grpCalDataAsLeft = new System.Windows.Forms.GroupBox();
            this.tabCalDataAsLeft = new System.Windows.Forms.TabControl();
            this.tpDataAsLeft = new System.Windows.Forms.TabPage();
            this.grpDetailAsLeft = new System.Windows.Forms.GroupBox();
            this.dgvDetailAsLeft = new System.Windows.Forms.DataGridView();
            this.colStandardUpAsLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandardDownAsLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUpAsLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDownAsLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorAsLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpChartAsLeft = new System.Windows.Forms.TabPage();
            this.grpChartAsLeft = new System.Windows.Forms.GroupBox();
#if WPF
            this.eleHost31xAsLeft = new System.Windows.Forms.Integration.ElementHost();
            this.chartView31xAsLeft = new ChartView();
#endif
            this.chartAsLeft = new CalneVia.Windows.Drawing.Tolerance.ToleranceChart();
            this.pnlpnlCalDataAsLeftCaption = new System.Windows.Forms.Panel();
            this.pnlCalDataGeneralInfoAsLeft = new System.Windows.Forms.Panel();
            this.grpCalDataGeneralInfoAsLeft = new System.Windows.Forms.GroupBox();
            this.lblCalDataGeneralInfoAsLeft = new System.Windows.Forms.Label();
            this.pnlCalDataResultAsLeft = new System.Windows.Forms.Panel();
            this.grpCalDataResultAsLeft = new System.Windows.Forms.GroupBox();
            this.txtZeroErrorAsLeft = new MyTextBox();
            this.txtSpanErrorAsLeft = new MyTextBox();
            this.txtMaxHysteresisAsLeft = new MyTextBox();
            this.txtMaxErrorAsLeft = new MyTextBox();
            this.lblZeroErrorAsLeft = new System.Windows.Forms.Label();
            this.lblSpanErrorAsLeft = new System.Windows.Forms.Label();
            this.lblMaxHysteresisAsLeft = new System.Windows.Forms.Label();
            this.lblMaxErrorAsLeft = new System.Windows.Forms.Label();
            this.lblMaxDeadbandAsLeft = new System.Windows.Forms.Label();
            this.tpAsFoundADT761 = new System.Windows.Forms.TabPage();
            this.grpCalDataAsFoundADT761 = new System.Windows.Forms.GroupBox();
            this.tabControl761AsFound = new System.Windows.Forms.TabControl();
            this.tabPageData761AsFound = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgvCalDataAsFoundADT761 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHysteresis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndicator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageChart761AsFound = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
#if WPF
            this.eleHost761AsFound = new System.Windows.Forms.Integration.ElementHost();
            this.chartView761AsFound = new ChartView();
#endif
            this.toleranceChartAsFound = new CalneVia.Windows.Drawing.Tolerance.ToleranceChart();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNextCycleAsFound = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLastCycleAsFound = new System.Windows.Forms.ToolStripButton();
            this.tslblCycleAsFound = new System.Windows.Forms.ToolStripLabel();
            this.pnlCalDataADT671Caption = new System.Windows.Forms.Panel();
            this.pnlCalDataGeneralInfoADT671 = new System.Windows.Forms.Panel();
            this.grpCalDataGeneralInfoAsFoundADT671 = new System.Windows.Forms.GroupBox();
            this.lblCalDataGeneralInfoAsFoundADT671 = new System.Windows.Forms.Label();
            this.pnlCalDataResultADT671 = new System.Windows.Forms.Panel();
            this.grpCalDataResultAsFoundADT671 = new System.Windows.Forms.GroupBox();
            this.dgvCalDataResultAsFoundADT671 = new System.Windows.Forms.DataGridView();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTolerance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpAsLeftADT761 = new System.Windows.Forms.TabPage();
            this.grpCalDataAsLeftADT761 = new System.Windows.Forms.GroupBox();
            this.tabControl761AsLeft = new System.Windows.Forms.TabControl();
            this.tabPageData761AsLeft = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dgvCalDataAsLeftADT761 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageChart761AsLeft = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
#if WPF
            this.eleHost761AsLeft = new System.Windows.Forms.Integration.ElementHost();
            this.chartView761AsLeft = new ChartView();
#endif
            this.toleranceChartAsLeft = new CalneVia.Windows.Drawing.Tolerance.ToleranceChart();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNextCycleAsLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLastCycleAsLeft = new System.Windows.Forms.ToolStripButton();
            this.tslblCycleAsLeft = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCalDataGeneralInfoAsLeftADT671 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvCalDataResultAsLeftADT671 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTaskType = new System.Windows.Forms.GroupBox();
            this.lblTaskType = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tsLoadData = new System.Windows.Forms.ToolStrip();
            this.tsbtnReadTaskFromCalibrator = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUploadCalDataToDB = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteTaskFromCalibrator = new System.Windows.Forms.ToolStripButton();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            this.pnlCommunication = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMessage = new MyTextBox();
            this.pnlReference = new System.Windows.Forms.Panel();
            this.grpReference = new System.Windows.Forms.GroupBox();
            this.lvwReference = new System.Windows.Forms.ListView();
            this.colHide = new System.Windows.Forms.ColumnHeader();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colContent = new System.Windows.Forms.ColumnHeader();
            this.pbScanning = new System.Windows.Forms.ProgressBar();
            this.btnScanReference = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.scUploadCalData)).BeginInit();
            this.scUploadCalData.Panel1.SuspendLayout();
            this.scUploadCalData.Panel2.SuspendLayout();
            this.scUploadCalData.SuspendLayout();
            this.grpTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.tabCalibrationResult.SuspendLayout();
            this.tpAsFoundADT223A.SuspendLayout();
            this.grpCalDataAsFound.SuspendLayout();
            this.tabCalDataAsFound.SuspendLayout();
            this.tpDataAsFound.SuspendLayout();
            this.grpDetailAsFound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailAsFound)).BeginInit();
            this.tpChartAsFound.SuspendLayout();
            this.grpChartAsFound.SuspendLayout();
            this.pnlCalDataAsFoundCaption.SuspendLayout();
            this.pnlCalDataGeneralInfoAsFound.SuspendLayout();
            this.grpCalDataGeneralInfoAsFound.SuspendLayout();
            this.pnlCalDataResultAsFound.SuspendLayout();
            this.grpCalDataResultAsFound.SuspendLayout();
            this.tpAsLeftADT223A.SuspendLayout();
            this.grpCalDataAsLeft.SuspendLayout();
            this.tabCalDataAsLeft.SuspendLayout();
            this.tpDataAsLeft.SuspendLayout();
            this.grpDetailAsLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailAsLeft)).BeginInit();
            this.tpChartAsLeft.SuspendLayout();
            this.grpChartAsLeft.SuspendLayout();
            this.pnlpnlCalDataAsLeftCaption.SuspendLayout();
            this.pnlCalDataGeneralInfoAsLeft.SuspendLayout();
            this.grpCalDataGeneralInfoAsLeft.SuspendLayout();
            this.pnlCalDataResultAsLeft.SuspendLayout();
            this.grpCalDataResultAsLeft.SuspendLayout();
            this.tpAsFoundADT761.SuspendLayout();
            this.grpCalDataAsFoundADT761.SuspendLayout();
            this.tabControl761AsFound.SuspendLayout();
            this.tabPageData761AsFound.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataAsFoundADT761)).BeginInit();
            this.tabPageChart761AsFound.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlCalDataADT671Caption.SuspendLayout();
            this.pnlCalDataGeneralInfoADT671.SuspendLayout();
            this.grpCalDataGeneralInfoAsFoundADT671.SuspendLayout();
            this.pnlCalDataResultADT671.SuspendLayout();
            this.grpCalDataResultAsFoundADT671.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataResultAsFoundADT671)).BeginInit();
            this.tpAsLeftADT761.SuspendLayout();
            this.grpCalDataAsLeftADT761.SuspendLayout();
            this.tabControl761AsLeft.SuspendLayout();
            this.tabPageData761AsLeft.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataAsLeftADT761)).BeginInit();
            this.tabPageChart761AsLeft.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataResultAsLeftADT671)).BeginInit();
            this.grpTaskType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tsLoadData.SuspendLayout();
            this.pnlCommunication.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlReference.SuspendLayout();
            this.grpReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // scUploadCalData
            // 
            resources.ApplyResources(this.scUploadCalData, "scUploadCalData");
            this.scUploadCalData.Name = "scUploadCalData";
            // 
            // scUploadCalData.Panel1
            // 
            this.scUploadCalData.Panel1.Controls.Add(this.grpTasks);
            // 
            // scUploadCalData.Panel2
            // 
            this.scUploadCalData.Panel2.Controls.Add(this.tabCalibrationResult);
            this.scUploadCalData.Panel2.Controls.Add(this.grpTaskType);
            resources.ApplyResources(this.scUploadCalData.Panel2, "scUploadCalData.Panel2");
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            resources.ApplyResources(this.dgvTasks, "dgvTasks");
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coCheck,
            this.colNumber,
            this.colTaskState,
            this.colMatchState,
            this.colDelete});
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.Height = 23;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTasks_CellMouseUp);
            this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
            // 
            // coCheck
            // 
            this.coCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.NullValue = false;
            this.coCheck.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.coCheck, "coCheck");
            this.coCheck.Name = "coCheck";
            this.coCheck.ReadOnly = true;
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
            // colTaskState
            // 
            this.colTaskState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTaskState.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colTaskState, "colTaskState");
            this.colTaskState.Name = "colTaskState";
            this.colTaskState.ReadOnly = true;
            this.colTaskState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMatchState
            // 
            this.colMatchState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.colMatchState.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colMatchState, "colMatchState");
            this.colMatchState.Name = "colMatchState";
            this.colMatchState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colDelete
            // 
            this.colDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colDelete, "colDelete");
            this.colDelete.Name = "colDelete";
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tabCalibrationResult
            // 
            this.tabCalibrationResult.Controls.Add(this.tpAsFoundADT223A);
            this.tabCalibrationResult.Controls.Add(this.tpAsLeftADT223A);
            this.tabCalibrationResult.Controls.Add(this.tpAsFoundADT761);
            this.tabCalibrationResult.Controls.Add(this.tpAsLeftADT761);
            resources.ApplyResources(this.tabCalibrationResult, "tabCalibrationResult");
            this.tabCalibrationResult.Name = "tabCalibrationResult";
            this.tabCalibrationResult.SelectedIndex = 0;
            // 
            // tpAsFoundADT223A
            // 
            this.tpAsFoundADT223A.BackColor = System.Drawing.SystemColors.Control;
            this.tpAsFoundADT223A.Controls.Add(this.grpCalDataAsFound);
            this.tpAsFoundADT223A.Controls.Add(this.pnlCalDataAsFoundCaption);
            resources.ApplyResources(this.tpAsFoundADT223A, "tpAsFoundADT223A");
            this.tpAsFoundADT223A.Name = "tpAsFoundADT223A";
            // 
            // grpCalDataAsFound
            // 
            this.grpCalDataAsFound.Controls.Add(this.tabCalDataAsFound);
            resources.ApplyResources(this.grpCalDataAsFound, "grpCalDataAsFound");
            this.grpCalDataAsFound.Name = "grpCalDataAsFound";
            this.grpCalDataAsFound.TabStop = false;
            // 
            // tabCalDataAsFound
            // 
            resources.ApplyResources(this.tabCalDataAsFound, "tabCalDataAsFound");
            this.tabCalDataAsFound.Controls.Add(this.tpDataAsFound);
            this.tabCalDataAsFound.Controls.Add(this.tpChartAsFound);
            this.tabCalDataAsFound.Name = "tabCalDataAsFound";
            this.tabCalDataAsFound.SelectedIndex = 0;
            // 
            // tpDataAsFound
            // 
            this.tpDataAsFound.Controls.Add(this.grpDetailAsFound);
            resources.ApplyResources(this.tpDataAsFound, "tpDataAsFound");
            this.tpDataAsFound.Name = "tpDataAsFound";
            this.tpDataAsFound.UseVisualStyleBackColor = true;
            // 
            // grpDetailAsFound
            // 
            this.grpDetailAsFound.Controls.Add(this.dgvDetailAsFound);
            resources.ApplyResources(this.grpDetailAsFound, "grpDetailAsFound");
            this.grpDetailAsFound.Name = "grpDetailAsFound";
            this.grpDetailAsFound.TabStop = false;
            // 
            // dgvDetailAsFound
            // 
            this.dgvDetailAsFound.AllowUserToAddRows = false;
            this.dgvDetailAsFound.AllowUserToDeleteRows = false;
            this.dgvDetailAsFound.AllowUserToResizeRows = false;
            this.dgvDetailAsFound.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailAsFound.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetailAsFound.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetailAsFound.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvDetailAsFound, "dgvDetailAsFound");
            this.dgvDetailAsFound.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetailAsFound.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStandardUpAsFound,
            this.colStandardDownAsFound,
            this.colUpAsFound,
            this.colDownAsFound,
            this.colErrorAsFound});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetailAsFound.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDetailAsFound.Name = "dgvDetailAsFound";
            this.dgvDetailAsFound.ReadOnly = true;
            this.dgvDetailAsFound.RowHeadersVisible = false;
            this.dgvDetailAsFound.RowTemplate.Height = 23;
            // 
            // colStandardUpAsFound
            // 
            this.colStandardUpAsFound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colStandardUpAsFound, "colStandardUpAsFound");
            this.colStandardUpAsFound.Name = "colStandardUpAsFound";
            this.colStandardUpAsFound.ReadOnly = true;
            this.colStandardUpAsFound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStandardDownAsFound
            // 
            this.colStandardDownAsFound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colStandardDownAsFound, "colStandardDownAsFound");
            this.colStandardDownAsFound.Name = "colStandardDownAsFound";
            this.colStandardDownAsFound.ReadOnly = true;
            this.colStandardDownAsFound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUpAsFound
            // 
            this.colUpAsFound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colUpAsFound, "colUpAsFound");
            this.colUpAsFound.Name = "colUpAsFound";
            this.colUpAsFound.ReadOnly = true;
            this.colUpAsFound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDownAsFound
            // 
            this.colDownAsFound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colDownAsFound, "colDownAsFound");
            this.colDownAsFound.Name = "colDownAsFound";
            this.colDownAsFound.ReadOnly = true;
            this.colDownAsFound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorAsFound
            // 
            this.colErrorAsFound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colErrorAsFound, "colErrorAsFound");
            this.colErrorAsFound.Name = "colErrorAsFound";
            this.colErrorAsFound.ReadOnly = true;
            this.colErrorAsFound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tpChartAsFound
            // 
            this.tpChartAsFound.Controls.Add(this.grpChartAsFound);
            resources.ApplyResources(this.tpChartAsFound, "tpChartAsFound");
            this.tpChartAsFound.Name = "tpChartAsFound";
            this.tpChartAsFound.UseVisualStyleBackColor = true;
            // 
            // grpChartAsFound
            // 
#if WPF
            this.grpChartAsFound.Controls.Add(this.eleHost31xAsFound);
#endif
            this.grpChartAsFound.Controls.Add(this.chartAsFound);
            resources.ApplyResources(this.grpChartAsFound, "grpChartAsFound");
            this.grpChartAsFound.Name = "grpChartAsFound";
            this.grpChartAsFound.TabStop = false;
            // 
            // eleHost31xAsFound
            // 
#if WPF
            resources.ApplyResources(this.eleHost31xAsFound, "eleHost31xAsFound");
            this.eleHost31xAsFound.Name = "eleHost31xAsFound";
            this.eleHost31xAsFound.Child = this.chartView31xAsFound;
#endif
            // 
            // chartAsFound
            // 
            this.chartAsFound.AxisFont = new System.Drawing.Font("Arial", 9F);
            this.chartAsFound.BackColor = System.Drawing.Color.White;
            this.chartAsFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartAsFound.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.chartAsFound.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.chartAsFound.CrossLineColor = System.Drawing.Color.Red;
            this.chartAsFound.DownSpanColor = System.Drawing.Color.ForestGreen;
            this.chartAsFound.DownSpanTransparence = ((byte)(128));
            this.chartAsFound.GridColor = System.Drawing.Color.Gainsboro;
            this.chartAsFound.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.chartAsFound.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            this.chartAsFound.Language = CalneVia.Windows.Drawing.Tolerance.Language.Chinese;
            resources.ApplyResources(this.chartAsFound, "chartAsFound");
            this.chartAsFound.MaxErrorMsg = "150%FS";
            this.chartAsFound.MaxErrorMsgColor = System.Drawing.Color.Red;
            this.chartAsFound.MaxErrorValue = 20F;
            this.chartAsFound.MouseCrossLineVisible = true;
            this.chartAsFound.Name = "chartAsFound";
            this.chartAsFound.PenStopCapSize = ((byte)(6));
            this.chartAsFound.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            this.chartAsFound.ScaleColor = System.Drawing.Color.Black;
            this.chartAsFound.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.chartAsFound.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chartAsFound.UpSpanColor = System.Drawing.Color.DarkOrange;
            this.chartAsFound.XAxisScales = ((System.Collections.Generic.List<float>)(resources.GetObject("chartAsFound.XAxisScales")));
            // 
            // pnlCalDataAsFoundCaption
            // 
            this.pnlCalDataAsFoundCaption.Controls.Add(this.pnlCalDataGeneralInfoAsFound);
            this.pnlCalDataAsFoundCaption.Controls.Add(this.pnlCalDataResultAsFound);
            resources.ApplyResources(this.pnlCalDataAsFoundCaption, "pnlCalDataAsFoundCaption");
            this.pnlCalDataAsFoundCaption.Name = "pnlCalDataAsFoundCaption";
            // 
            // pnlCalDataGeneralInfoAsFound
            // 
            this.pnlCalDataGeneralInfoAsFound.Controls.Add(this.grpCalDataGeneralInfoAsFound);
            resources.ApplyResources(this.pnlCalDataGeneralInfoAsFound, "pnlCalDataGeneralInfoAsFound");
            this.pnlCalDataGeneralInfoAsFound.Name = "pnlCalDataGeneralInfoAsFound";
            // 
            // grpCalDataGeneralInfoAsFound
            // 
            this.grpCalDataGeneralInfoAsFound.Controls.Add(this.lblCalDataGeneralInfoAsFound);
            resources.ApplyResources(this.grpCalDataGeneralInfoAsFound, "grpCalDataGeneralInfoAsFound");
            this.grpCalDataGeneralInfoAsFound.Name = "grpCalDataGeneralInfoAsFound";
            this.grpCalDataGeneralInfoAsFound.TabStop = false;
            // 
            // lblCalDataGeneralInfoAsFound
            // 
            this.lblCalDataGeneralInfoAsFound.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblCalDataGeneralInfoAsFound, "lblCalDataGeneralInfoAsFound");
            this.lblCalDataGeneralInfoAsFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCalDataGeneralInfoAsFound.Name = "lblCalDataGeneralInfoAsFound";
            // 
            // pnlCalDataResultAsFound
            // 
            this.pnlCalDataResultAsFound.Controls.Add(this.grpCalDataResultAsFound);
            resources.ApplyResources(this.pnlCalDataResultAsFound, "pnlCalDataResultAsFound");
            this.pnlCalDataResultAsFound.Name = "pnlCalDataResultAsFound";
            // 
            // grpCalDataResultAsFound
            // 
            this.grpCalDataResultAsFound.BackColor = System.Drawing.SystemColors.Control;
            this.grpCalDataResultAsFound.Controls.Add(this.txtZeroErrorAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.txtSpanErrorAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.lblMaxErrorAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.txtMaxHysteresisAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.lblMaxHysteresisAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.txtMaxErrorAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.lblSpanErrorAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.lblMaxDeadbandAsFound);
            this.grpCalDataResultAsFound.Controls.Add(this.lblZeroErrorAsFound);
            resources.ApplyResources(this.grpCalDataResultAsFound, "grpCalDataResultAsFound");
            this.grpCalDataResultAsFound.Name = "grpCalDataResultAsFound";
            this.grpCalDataResultAsFound.TabStop = false;
            // 
            // txtZeroErrorAsFound
            // 
            resources.ApplyResources(this.txtZeroErrorAsFound, "txtZeroErrorAsFound");
            this.txtZeroErrorAsFound.Name = "txtZeroErrorAsFound";
            this.txtZeroErrorAsFound.ReadOnly = true;
            // 
            // txtSpanErrorAsFound
            // 
            resources.ApplyResources(this.txtSpanErrorAsFound, "txtSpanErrorAsFound");
            this.txtSpanErrorAsFound.Name = "txtSpanErrorAsFound";
            this.txtSpanErrorAsFound.ReadOnly = true;
            // 
            // lblMaxErrorAsFound
            // 
            resources.ApplyResources(this.lblMaxErrorAsFound, "lblMaxErrorAsFound");
            this.lblMaxErrorAsFound.Name = "lblMaxErrorAsFound";
            // 
            // txtMaxHysteresisAsFound
            // 
            resources.ApplyResources(this.txtMaxHysteresisAsFound, "txtMaxHysteresisAsFound");
            this.txtMaxHysteresisAsFound.Name = "txtMaxHysteresisAsFound";
            this.txtMaxHysteresisAsFound.ReadOnly = true;
            // 
            // lblMaxHysteresisAsFound
            // 
            resources.ApplyResources(this.lblMaxHysteresisAsFound, "lblMaxHysteresisAsFound");
            this.lblMaxHysteresisAsFound.Name = "lblMaxHysteresisAsFound";
            // 
            // txtMaxErrorAsFound
            // 
            resources.ApplyResources(this.txtMaxErrorAsFound, "txtMaxErrorAsFound");
            this.txtMaxErrorAsFound.Name = "txtMaxErrorAsFound";
            this.txtMaxErrorAsFound.ReadOnly = true;
            // 
            // lblSpanErrorAsFound
            // 
            resources.ApplyResources(this.lblSpanErrorAsFound, "lblSpanErrorAsFound");
            this.lblSpanErrorAsFound.Name = "lblSpanErrorAsFound";
            // 
            // lblMaxDeadbandAsFound
            // 
            resources.ApplyResources(this.lblMaxDeadbandAsFound, "lblMaxDeadbandAsFound");
            this.lblMaxDeadbandAsFound.Name = "lblMaxDeadbandAsFound";
            // 
            // lblZeroErrorAsFound
            // 
            resources.ApplyResources(this.lblZeroErrorAsFound, "lblZeroErrorAsFound");
            this.lblZeroErrorAsFound.Name = "lblZeroErrorAsFound";
            // 
            // tpAsLeftADT223A
            // 
            this.tpAsLeftADT223A.BackColor = System.Drawing.SystemColors.Control;
            this.tpAsLeftADT223A.Controls.Add(this.grpCalDataAsLeft);
            this.tpAsLeftADT223A.Controls.Add(this.pnlpnlCalDataAsLeftCaption);
            resources.ApplyResources(this.tpAsLeftADT223A, "tpAsLeftADT223A");
            this.tpAsLeftADT223A.Name = "tpAsLeftADT223A";
            // 
            // grpCalDataAsLeft
            // 
            this.grpCalDataAsLeft.Controls.Add(this.tabCalDataAsLeft);
            resources.ApplyResources(this.grpCalDataAsLeft, "grpCalDataAsLeft");
            this.grpCalDataAsLeft.Name = "grpCalDataAsLeft";
            this.grpCalDataAsLeft.TabStop = false;
            // 
            // tabCalDataAsLeft
            // 
            resources.ApplyResources(this.tabCalDataAsLeft, "tabCalDataAsLeft");
            this.tabCalDataAsLeft.Controls.Add(this.tpDataAsLeft);
            this.tabCalDataAsLeft.Controls.Add(this.tpChartAsLeft);
            this.tabCalDataAsLeft.Name = "tabCalDataAsLeft";
            this.tabCalDataAsLeft.SelectedIndex = 0;
            // 
            // tpDataAsLeft
            // 
            this.tpDataAsLeft.Controls.Add(this.grpDetailAsLeft);
            resources.ApplyResources(this.tpDataAsLeft, "tpDataAsLeft");
            this.tpDataAsLeft.Name = "tpDataAsLeft";
            this.tpDataAsLeft.UseVisualStyleBackColor = true;
            // 
            // grpDetailAsLeft
            // 
            this.grpDetailAsLeft.Controls.Add(this.dgvDetailAsLeft);
            resources.ApplyResources(this.grpDetailAsLeft, "grpDetailAsLeft");
            this.grpDetailAsLeft.Name = "grpDetailAsLeft";
            this.grpDetailAsLeft.TabStop = false;
            // 
            // dgvDetailAsLeft
            // 
            this.dgvDetailAsLeft.AllowUserToAddRows = false;
            this.dgvDetailAsLeft.AllowUserToDeleteRows = false;
            this.dgvDetailAsLeft.AllowUserToResizeRows = false;
            this.dgvDetailAsLeft.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailAsLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetailAsLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetailAsLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dgvDetailAsLeft, "dgvDetailAsLeft");
            this.dgvDetailAsLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetailAsLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStandardUpAsLeft,
            this.colStandardDownAsLeft,
            this.colUpAsLeft,
            this.colDownAsLeft,
            this.colErrorAsLeft});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetailAsLeft.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvDetailAsLeft.Name = "dgvDetailAsLeft";
            this.dgvDetailAsLeft.ReadOnly = true;
            this.dgvDetailAsLeft.RowHeadersVisible = false;
            this.dgvDetailAsLeft.RowTemplate.Height = 23;
            // 
            // colStandardUpAsLeft
            // 
            this.colStandardUpAsLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colStandardUpAsLeft, "colStandardUpAsLeft");
            this.colStandardUpAsLeft.Name = "colStandardUpAsLeft";
            this.colStandardUpAsLeft.ReadOnly = true;
            this.colStandardUpAsLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStandardDownAsLeft
            // 
            this.colStandardDownAsLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colStandardDownAsLeft, "colStandardDownAsLeft");
            this.colStandardDownAsLeft.Name = "colStandardDownAsLeft";
            this.colStandardDownAsLeft.ReadOnly = true;
            this.colStandardDownAsLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUpAsLeft
            // 
            this.colUpAsLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colUpAsLeft, "colUpAsLeft");
            this.colUpAsLeft.Name = "colUpAsLeft";
            this.colUpAsLeft.ReadOnly = true;
            this.colUpAsLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDownAsLeft
            // 
            this.colDownAsLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colDownAsLeft, "colDownAsLeft");
            this.colDownAsLeft.Name = "colDownAsLeft";
            this.colDownAsLeft.ReadOnly = true;
            this.colDownAsLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorAsLeft
            // 
            this.colErrorAsLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colErrorAsLeft, "colErrorAsLeft");
            this.colErrorAsLeft.Name = "colErrorAsLeft";
            this.colErrorAsLeft.ReadOnly = true;
            this.colErrorAsLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tpChartAsLeft
            // 
            this.tpChartAsLeft.Controls.Add(this.grpChartAsLeft);
            resources.ApplyResources(this.tpChartAsLeft, "tpChartAsLeft");
            this.tpChartAsLeft.Name = "tpChartAsLeft";
            this.tpChartAsLeft.UseVisualStyleBackColor = true;
            // 
            // grpChartAsLeft
            // 
#if WPF
            this.grpChartAsLeft.Controls.Add(this.eleHost31xAsLeft);
#endif
            this.grpChartAsLeft.Controls.Add(this.chartAsLeft);
            resources.ApplyResources(this.grpChartAsLeft, "grpChartAsLeft");
            this.grpChartAsLeft.Name = "grpChartAsLeft";
            this.grpChartAsLeft.TabStop = false;
            // 
            // eleHost31xAsLeft
            // 
#if WPF
            resources.ApplyResources(this.eleHost31xAsLeft, "eleHost31xAsLeft");
            this.eleHost31xAsLeft.Name = "eleHost31xAsLeft";
            this.eleHost31xAsLeft.Child = this.chartView31xAsLeft;
#endif
            // 
            // chartAsLeft
            // 
            this.chartAsLeft.AxisFont = new System.Drawing.Font("Arial", 9F);
            this.chartAsLeft.BackColor = System.Drawing.Color.White;
            this.chartAsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartAsLeft.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.chartAsLeft.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.chartAsLeft.CrossLineColor = System.Drawing.Color.Red;
            this.chartAsLeft.DownSpanColor = System.Drawing.Color.ForestGreen;
            this.chartAsLeft.DownSpanTransparence = ((byte)(128));
            this.chartAsLeft.GridColor = System.Drawing.Color.Gainsboro;
            this.chartAsLeft.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.chartAsLeft.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            this.chartAsLeft.Language = CalneVia.Windows.Drawing.Tolerance.Language.Chinese;
            resources.ApplyResources(this.chartAsLeft, "chartAsLeft");
            this.chartAsLeft.MaxErrorMsg = "150%FS";
            this.chartAsLeft.MaxErrorMsgColor = System.Drawing.Color.Red;
            this.chartAsLeft.MaxErrorValue = 20F;
            this.chartAsLeft.MouseCrossLineVisible = true;
            this.chartAsLeft.Name = "chartAsLeft";
            this.chartAsLeft.PenStopCapSize = ((byte)(6));
            this.chartAsLeft.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            this.chartAsLeft.ScaleColor = System.Drawing.Color.Black;
            this.chartAsLeft.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.chartAsLeft.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chartAsLeft.UpSpanColor = System.Drawing.Color.DarkOrange;
            this.chartAsLeft.XAxisScales = ((System.Collections.Generic.List<float>)(resources.GetObject("chartAsLeft.XAxisScales")));
            // 
            // pnlpnlCalDataAsLeftCaption
            // 
            this.pnlpnlCalDataAsLeftCaption.Controls.Add(this.pnlCalDataGeneralInfoAsLeft);
            this.pnlpnlCalDataAsLeftCaption.Controls.Add(this.pnlCalDataResultAsLeft);
            resources.ApplyResources(this.pnlpnlCalDataAsLeftCaption, "pnlpnlCalDataAsLeftCaption");
            this.pnlpnlCalDataAsLeftCaption.Name = "pnlpnlCalDataAsLeftCaption";
            // 
            // pnlCalDataGeneralInfoAsLeft
            // 
            this.pnlCalDataGeneralInfoAsLeft.Controls.Add(this.grpCalDataGeneralInfoAsLeft);
            resources.ApplyResources(this.pnlCalDataGeneralInfoAsLeft, "pnlCalDataGeneralInfoAsLeft");
            this.pnlCalDataGeneralInfoAsLeft.Name = "pnlCalDataGeneralInfoAsLeft";
            // 
            // grpCalDataGeneralInfoAsLeft
            // 
            this.grpCalDataGeneralInfoAsLeft.Controls.Add(this.lblCalDataGeneralInfoAsLeft);
            resources.ApplyResources(this.grpCalDataGeneralInfoAsLeft, "grpCalDataGeneralInfoAsLeft");
            this.grpCalDataGeneralInfoAsLeft.Name = "grpCalDataGeneralInfoAsLeft";
            this.grpCalDataGeneralInfoAsLeft.TabStop = false;
            // 
            // lblCalDataGeneralInfoAsLeft
            // 
            this.lblCalDataGeneralInfoAsLeft.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblCalDataGeneralInfoAsLeft, "lblCalDataGeneralInfoAsLeft");
            this.lblCalDataGeneralInfoAsLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCalDataGeneralInfoAsLeft.Name = "lblCalDataGeneralInfoAsLeft";
            // 
            // pnlCalDataResultAsLeft
            // 
            this.pnlCalDataResultAsLeft.Controls.Add(this.grpCalDataResultAsLeft);
            resources.ApplyResources(this.pnlCalDataResultAsLeft, "pnlCalDataResultAsLeft");
            this.pnlCalDataResultAsLeft.Name = "pnlCalDataResultAsLeft";
            // 
            // grpCalDataResultAsLeft
            // 
            this.grpCalDataResultAsLeft.BackColor = System.Drawing.SystemColors.Control;
            this.grpCalDataResultAsLeft.Controls.Add(this.txtZeroErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.txtSpanErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.txtMaxHysteresisAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.txtMaxErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.lblZeroErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.lblSpanErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.lblMaxHysteresisAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.lblMaxErrorAsLeft);
            this.grpCalDataResultAsLeft.Controls.Add(this.lblMaxDeadbandAsLeft);
            resources.ApplyResources(this.grpCalDataResultAsLeft, "grpCalDataResultAsLeft");
            this.grpCalDataResultAsLeft.Name = "grpCalDataResultAsLeft";
            this.grpCalDataResultAsLeft.TabStop = false;
            // 
            // txtZeroErrorAsLeft
            // 
            resources.ApplyResources(this.txtZeroErrorAsLeft, "txtZeroErrorAsLeft");
            this.txtZeroErrorAsLeft.Name = "txtZeroErrorAsLeft";
            this.txtZeroErrorAsLeft.ReadOnly = true;
            // 
            // txtSpanErrorAsLeft
            // 
            resources.ApplyResources(this.txtSpanErrorAsLeft, "txtSpanErrorAsLeft");
            this.txtSpanErrorAsLeft.Name = "txtSpanErrorAsLeft";
            this.txtSpanErrorAsLeft.ReadOnly = true;
            // 
            // txtMaxHysteresisAsLeft
            // 
            resources.ApplyResources(this.txtMaxHysteresisAsLeft, "txtMaxHysteresisAsLeft");
            this.txtMaxHysteresisAsLeft.Name = "txtMaxHysteresisAsLeft";
            this.txtMaxHysteresisAsLeft.ReadOnly = true;
            // 
            // txtMaxErrorAsLeft
            // 
            resources.ApplyResources(this.txtMaxErrorAsLeft, "txtMaxErrorAsLeft");
            this.txtMaxErrorAsLeft.Name = "txtMaxErrorAsLeft";
            this.txtMaxErrorAsLeft.ReadOnly = true;
            // 
            // lblZeroErrorAsLeft
            // 
            resources.ApplyResources(this.lblZeroErrorAsLeft, "lblZeroErrorAsLeft");
            this.lblZeroErrorAsLeft.Name = "lblZeroErrorAsLeft";
            // 
            // lblSpanErrorAsLeft
            // 
            resources.ApplyResources(this.lblSpanErrorAsLeft, "lblSpanErrorAsLeft");
            this.lblSpanErrorAsLeft.Name = "lblSpanErrorAsLeft";
            // 
            // lblMaxHysteresisAsLeft
            // 
            resources.ApplyResources(this.lblMaxHysteresisAsLeft, "lblMaxHysteresisAsLeft");
            this.lblMaxHysteresisAsLeft.Name = "lblMaxHysteresisAsLeft";
            // 
            // lblMaxErrorAsLeft
            // 
            resources.ApplyResources(this.lblMaxErrorAsLeft, "lblMaxErrorAsLeft");
            this.lblMaxErrorAsLeft.Name = "lblMaxErrorAsLeft";
            // 
            // lblMaxDeadbandAsLeft
            // 
            resources.ApplyResources(this.lblMaxDeadbandAsLeft, "lblMaxDeadbandAsLeft");
            this.lblMaxDeadbandAsLeft.Name = "lblMaxDeadbandAsLeft";
            // 
            // tpAsFoundADT761
            // 
            this.tpAsFoundADT761.BackColor = System.Drawing.SystemColors.Control;
            this.tpAsFoundADT761.Controls.Add(this.grpCalDataAsFoundADT761);
            this.tpAsFoundADT761.Controls.Add(this.pnlCalDataADT671Caption);
            resources.ApplyResources(this.tpAsFoundADT761, "tpAsFoundADT761");
            this.tpAsFoundADT761.Name = "tpAsFoundADT761";
            // 
            // grpCalDataAsFoundADT761
            // 
            this.grpCalDataAsFoundADT761.Controls.Add(this.tabControl761AsFound);
            this.grpCalDataAsFoundADT761.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.grpCalDataAsFoundADT761, "grpCalDataAsFoundADT761");
            this.grpCalDataAsFoundADT761.Name = "grpCalDataAsFoundADT761";
            this.grpCalDataAsFoundADT761.TabStop = false;
            // 
            // tabControl761AsFound
            // 
            resources.ApplyResources(this.tabControl761AsFound, "tabControl761AsFound");
            this.tabControl761AsFound.Controls.Add(this.tabPageData761AsFound);
            this.tabControl761AsFound.Controls.Add(this.tabPageChart761AsFound);
            this.tabControl761AsFound.Name = "tabControl761AsFound";
            this.tabControl761AsFound.SelectedIndex = 0;
            // 
            // tabPageData761AsFound
            // 
            this.tabPageData761AsFound.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPageData761AsFound, "tabPageData761AsFound");
            this.tabPageData761AsFound.Name = "tabPageData761AsFound";
            this.tabPageData761AsFound.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgvCalDataAsFoundADT761);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // dgvCalDataAsFoundADT761
            // 
            this.dgvCalDataAsFoundADT761.AllowUserToAddRows = false;
            this.dgvCalDataAsFoundADT761.AllowUserToDeleteRows = false;
            this.dgvCalDataAsFoundADT761.AllowUserToResizeRows = false;
            this.dgvCalDataAsFoundADT761.BackgroundColor = System.Drawing.Color.White;
            this.dgvCalDataAsFoundADT761.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalDataAsFoundADT761.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalDataAsFoundADT761.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.dgvCalDataAsFoundADT761, "dgvCalDataAsFoundADT761");
            this.dgvCalDataAsFoundADT761.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCalDataAsFoundADT761.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.Column1,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.colHysteresis,
            this.colIndicator});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalDataAsFoundADT761.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCalDataAsFoundADT761.Name = "dgvCalDataAsFoundADT761";
            this.dgvCalDataAsFoundADT761.ReadOnly = true;
            this.dgvCalDataAsFoundADT761.RowHeadersVisible = false;
            this.dgvCalDataAsFoundADT761.RowTemplate.Height = 23;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colHysteresis
            // 
            this.colHysteresis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colHysteresis, "colHysteresis");
            this.colHysteresis.Name = "colHysteresis";
            this.colHysteresis.ReadOnly = true;
            // 
            // colIndicator
            // 
            this.colIndicator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colIndicator, "colIndicator");
            this.colIndicator.Name = "colIndicator";
            this.colIndicator.ReadOnly = true;
            // 
            // tabPageChart761AsFound
            // 
            this.tabPageChart761AsFound.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.tabPageChart761AsFound, "tabPageChart761AsFound");
            this.tabPageChart761AsFound.Name = "tabPageChart761AsFound";
            this.tabPageChart761AsFound.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
#if WPF
            this.groupBox5.Controls.Add(this.eleHost761AsFound);
#endif
            this.groupBox5.Controls.Add(this.toleranceChartAsFound);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // eleHost761AsFound
            // 
#if WPF
            resources.ApplyResources(this.eleHost761AsFound, "eleHost761AsFound");
            this.eleHost761AsFound.Name = "eleHost761AsFound";
            this.eleHost761AsFound.Child = this.chartView761AsFound;
#endif
            // 
            // toleranceChartAsFound
            // 
            this.toleranceChartAsFound.AxisFont = new System.Drawing.Font("Arial", 9F);
            this.toleranceChartAsFound.BackColor = System.Drawing.Color.White;
            this.toleranceChartAsFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toleranceChartAsFound.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.toleranceChartAsFound.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.toleranceChartAsFound.CrossLineColor = System.Drawing.Color.Red;
            this.toleranceChartAsFound.DownSpanColor = System.Drawing.Color.ForestGreen;
            this.toleranceChartAsFound.DownSpanTransparence = ((byte)(128));
            this.toleranceChartAsFound.GridColor = System.Drawing.Color.Gainsboro;
            this.toleranceChartAsFound.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.toleranceChartAsFound.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            this.toleranceChartAsFound.Language = CalneVia.Windows.Drawing.Tolerance.Language.Chinese;
            resources.ApplyResources(this.toleranceChartAsFound, "toleranceChartAsFound");
            this.toleranceChartAsFound.MaxErrorMsg = "150%FS";
            this.toleranceChartAsFound.MaxErrorMsgColor = System.Drawing.Color.Red;
            this.toleranceChartAsFound.MaxErrorValue = 20F;
            this.toleranceChartAsFound.MouseCrossLineVisible = true;
            this.toleranceChartAsFound.Name = "toleranceChartAsFound";
            this.toleranceChartAsFound.PenStopCapSize = ((byte)(6));
            this.toleranceChartAsFound.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            this.toleranceChartAsFound.ScaleColor = System.Drawing.Color.Black;
            this.toleranceChartAsFound.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.toleranceChartAsFound.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toleranceChartAsFound.UpSpanColor = System.Drawing.Color.DarkOrange;
            this.toleranceChartAsFound.XAxisScales = ((System.Collections.Generic.List<float>)(resources.GetObject("toleranceChartAsFound.XAxisScales")));
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNextCycleAsFound,
            this.tsbtnLastCycleAsFound,
            this.tslblCycleAsFound});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnNextCycleAsFound
            // 
            this.tsbtnNextCycleAsFound.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnNextCycleAsFound.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.DownloadRecord;
            resources.ApplyResources(this.tsbtnNextCycleAsFound, "tsbtnNextCycleAsFound");
            this.tsbtnNextCycleAsFound.Name = "tsbtnNextCycleAsFound";
            this.tsbtnNextCycleAsFound.Click += new System.EventHandler(this.tsbtnNextCycle_Click);
            // 
            // tsbtnLastCycleAsFound
            // 
            this.tsbtnLastCycleAsFound.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnLastCycleAsFound.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.UploadRecord;
            resources.ApplyResources(this.tsbtnLastCycleAsFound, "tsbtnLastCycleAsFound");
            this.tsbtnLastCycleAsFound.Name = "tsbtnLastCycleAsFound";
            this.tsbtnLastCycleAsFound.Click += new System.EventHandler(this.tsbtnLastCycle_Click);
            // 
            // tslblCycleAsFound
            // 
            this.tslblCycleAsFound.Name = "tslblCycleAsFound";
            resources.ApplyResources(this.tslblCycleAsFound, "tslblCycleAsFound");
            // 
            // pnlCalDataADT671Caption
            // 
            this.pnlCalDataADT671Caption.Controls.Add(this.pnlCalDataGeneralInfoADT671);
            this.pnlCalDataADT671Caption.Controls.Add(this.pnlCalDataResultADT671);
            resources.ApplyResources(this.pnlCalDataADT671Caption, "pnlCalDataADT671Caption");
            this.pnlCalDataADT671Caption.Name = "pnlCalDataADT671Caption";
            // 
            // pnlCalDataGeneralInfoADT671
            // 
            this.pnlCalDataGeneralInfoADT671.Controls.Add(this.grpCalDataGeneralInfoAsFoundADT671);
            resources.ApplyResources(this.pnlCalDataGeneralInfoADT671, "pnlCalDataGeneralInfoADT671");
            this.pnlCalDataGeneralInfoADT671.Name = "pnlCalDataGeneralInfoADT671";
            // 
            // grpCalDataGeneralInfoAsFoundADT671
            // 
            this.grpCalDataGeneralInfoAsFoundADT671.BackColor = System.Drawing.SystemColors.Control;
            this.grpCalDataGeneralInfoAsFoundADT671.Controls.Add(this.lblCalDataGeneralInfoAsFoundADT671);
            resources.ApplyResources(this.grpCalDataGeneralInfoAsFoundADT671, "grpCalDataGeneralInfoAsFoundADT671");
            this.grpCalDataGeneralInfoAsFoundADT671.Name = "grpCalDataGeneralInfoAsFoundADT671";
            this.grpCalDataGeneralInfoAsFoundADT671.TabStop = false;
            // 
            // lblCalDataGeneralInfoAsFoundADT671
            // 
            this.lblCalDataGeneralInfoAsFoundADT671.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblCalDataGeneralInfoAsFoundADT671, "lblCalDataGeneralInfoAsFoundADT671");
            this.lblCalDataGeneralInfoAsFoundADT671.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCalDataGeneralInfoAsFoundADT671.Name = "lblCalDataGeneralInfoAsFoundADT671";
            // 
            // pnlCalDataResultADT671
            // 
            this.pnlCalDataResultADT671.Controls.Add(this.grpCalDataResultAsFoundADT671);
            resources.ApplyResources(this.pnlCalDataResultADT671, "pnlCalDataResultADT671");
            this.pnlCalDataResultADT671.Name = "pnlCalDataResultADT671";
            // 
            // grpCalDataResultAsFoundADT671
            // 
            this.grpCalDataResultAsFoundADT671.Controls.Add(this.dgvCalDataResultAsFoundADT671);
            resources.ApplyResources(this.grpCalDataResultAsFoundADT671, "grpCalDataResultAsFoundADT671");
            this.grpCalDataResultAsFoundADT671.Name = "grpCalDataResultAsFoundADT671";
            this.grpCalDataResultAsFoundADT671.TabStop = false;
            // 
            // dgvCalDataResultAsFoundADT671
            // 
            this.dgvCalDataResultAsFoundADT671.AllowUserToAddRows = false;
            this.dgvCalDataResultAsFoundADT671.AllowUserToDeleteRows = false;
            this.dgvCalDataResultAsFoundADT671.AllowUserToResizeColumns = false;
            this.dgvCalDataResultAsFoundADT671.AllowUserToResizeRows = false;
            this.dgvCalDataResultAsFoundADT671.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCalDataResultAsFoundADT671.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalDataResultAsFoundADT671.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalDataResultAsFoundADT671.ColumnHeadersVisible = false;
            this.dgvCalDataResultAsFoundADT671.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCaption,
            this.colTolerance,
            this.colMax});
            resources.ApplyResources(this.dgvCalDataResultAsFoundADT671, "dgvCalDataResultAsFoundADT671");
            this.dgvCalDataResultAsFoundADT671.Name = "dgvCalDataResultAsFoundADT671";
            this.dgvCalDataResultAsFoundADT671.RowHeadersVisible = false;
            this.dgvCalDataResultAsFoundADT671.RowTemplate.Height = 23;
            // 
            // colCaption
            // 
            this.colCaption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCaption.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.colCaption, "colCaption");
            this.colCaption.Name = "colCaption";
            this.colCaption.ReadOnly = true;
            this.colCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTolerance
            // 
            this.colTolerance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTolerance.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.colTolerance, "colTolerance");
            this.colTolerance.Name = "colTolerance";
            this.colTolerance.ReadOnly = true;
            this.colTolerance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMax
            // 
            this.colMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMax.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.colMax, "colMax");
            this.colMax.Name = "colMax";
            this.colMax.ReadOnly = true;
            this.colMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tpAsLeftADT761
            // 
            this.tpAsLeftADT761.BackColor = System.Drawing.SystemColors.Control;
            this.tpAsLeftADT761.Controls.Add(this.grpCalDataAsLeftADT761);
            this.tpAsLeftADT761.Controls.Add(this.panel1);
            resources.ApplyResources(this.tpAsLeftADT761, "tpAsLeftADT761");
            this.tpAsLeftADT761.Name = "tpAsLeftADT761";
            // 
            // grpCalDataAsLeftADT761
            // 
            this.grpCalDataAsLeftADT761.Controls.Add(this.tabControl761AsLeft);
            this.grpCalDataAsLeftADT761.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.grpCalDataAsLeftADT761, "grpCalDataAsLeftADT761");
            this.grpCalDataAsLeftADT761.Name = "grpCalDataAsLeftADT761";
            this.grpCalDataAsLeftADT761.TabStop = false;
            // 
            // tabControl761AsLeft
            // 
            resources.ApplyResources(this.tabControl761AsLeft, "tabControl761AsLeft");
            this.tabControl761AsLeft.Controls.Add(this.tabPageData761AsLeft);
            this.tabControl761AsLeft.Controls.Add(this.tabPageChart761AsLeft);
            this.tabControl761AsLeft.Name = "tabControl761AsLeft";
            this.tabControl761AsLeft.SelectedIndex = 0;
            // 
            // tabPageData761AsLeft
            // 
            this.tabPageData761AsLeft.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPageData761AsLeft, "tabPageData761AsLeft");
            this.tabPageData761AsLeft.Name = "tabPageData761AsLeft";
            this.tabPageData761AsLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgvCalDataAsLeftADT761);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // dgvCalDataAsLeftADT761
            // 
            this.dgvCalDataAsLeftADT761.AllowUserToAddRows = false;
            this.dgvCalDataAsLeftADT761.AllowUserToDeleteRows = false;
            this.dgvCalDataAsLeftADT761.AllowUserToResizeRows = false;
            this.dgvCalDataAsLeftADT761.BackgroundColor = System.Drawing.Color.White;
            this.dgvCalDataAsLeftADT761.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalDataAsLeftADT761.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalDataAsLeftADT761.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.dgvCalDataAsLeftADT761, "dgvCalDataAsLeftADT761");
            this.dgvCalDataAsLeftADT761.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCalDataAsLeftADT761.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.Column2,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalDataAsLeftADT761.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvCalDataAsLeftADT761.Name = "dgvCalDataAsLeftADT761";
            this.dgvCalDataAsLeftADT761.ReadOnly = true;
            this.dgvCalDataAsLeftADT761.RowHeadersVisible = false;
            this.dgvCalDataAsLeftADT761.RowTemplate.Height = 23;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn16, "dataGridViewTextBoxColumn16");
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // tabPageChart761AsLeft
            // 
            this.tabPageChart761AsLeft.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPageChart761AsLeft, "tabPageChart761AsLeft");
            this.tabPageChart761AsLeft.Name = "tabPageChart761AsLeft";
            this.tabPageChart761AsLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
#if WPF
            this.groupBox7.Controls.Add(this.eleHost761AsLeft);
#endif
            this.groupBox7.Controls.Add(this.toleranceChartAsLeft);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // eleHost761AsLeft
            // 
#if WPF
            resources.ApplyResources(this.eleHost761AsLeft, "eleHost761AsLeft");
            this.eleHost761AsLeft.Name = "eleHost761AsLeft";
            this.eleHost761AsLeft.Child = this.chartView761AsLeft;
#endif
            // 
            // toleranceChartAsLeft
            // 
            this.toleranceChartAsLeft.AxisFont = new System.Drawing.Font("Arial", 9F);
            this.toleranceChartAsLeft.BackColor = System.Drawing.Color.White;
            this.toleranceChartAsLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toleranceChartAsLeft.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            this.toleranceChartAsLeft.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.toleranceChartAsLeft.CrossLineColor = System.Drawing.Color.Red;
            this.toleranceChartAsLeft.DownSpanColor = System.Drawing.Color.ForestGreen;
            this.toleranceChartAsLeft.DownSpanTransparence = ((byte)(128));
            this.toleranceChartAsLeft.GridColor = System.Drawing.Color.Gainsboro;
            this.toleranceChartAsLeft.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.toleranceChartAsLeft.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            this.toleranceChartAsLeft.Language = CalneVia.Windows.Drawing.Tolerance.Language.Chinese;
            resources.ApplyResources(this.toleranceChartAsLeft, "toleranceChartAsLeft");
            this.toleranceChartAsLeft.MaxErrorMsg = "150%FS";
            this.toleranceChartAsLeft.MaxErrorMsgColor = System.Drawing.Color.Red;
            this.toleranceChartAsLeft.MaxErrorValue = 20F;
            this.toleranceChartAsLeft.MouseCrossLineVisible = true;
            this.toleranceChartAsLeft.Name = "toleranceChartAsLeft";
            this.toleranceChartAsLeft.PenStopCapSize = ((byte)(6));
            this.toleranceChartAsLeft.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            this.toleranceChartAsLeft.ScaleColor = System.Drawing.Color.Black;
            this.toleranceChartAsLeft.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.toleranceChartAsLeft.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toleranceChartAsLeft.UpSpanColor = System.Drawing.Color.DarkOrange;
            this.toleranceChartAsLeft.XAxisScales = ((System.Collections.Generic.List<float>)(resources.GetObject("toleranceChartAsLeft.XAxisScales")));
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNextCycleAsLeft,
            this.tsbtnLastCycleAsLeft,
            this.tslblCycleAsLeft});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // tsbtnNextCycleAsLeft
            // 
            this.tsbtnNextCycleAsLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnNextCycleAsLeft.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.DownloadRecord;
            resources.ApplyResources(this.tsbtnNextCycleAsLeft, "tsbtnNextCycleAsLeft");
            this.tsbtnNextCycleAsLeft.Name = "tsbtnNextCycleAsLeft";
            this.tsbtnNextCycleAsLeft.Click += new System.EventHandler(this.tsbtnNextCycle_Click);
            // 
            // tsbtnLastCycleAsLeft
            // 
            this.tsbtnLastCycleAsLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnLastCycleAsLeft.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.UploadRecord;
            resources.ApplyResources(this.tsbtnLastCycleAsLeft, "tsbtnLastCycleAsLeft");
            this.tsbtnLastCycleAsLeft.Name = "tsbtnLastCycleAsLeft";
            this.tsbtnLastCycleAsLeft.Click += new System.EventHandler(this.tsbtnLastCycle_Click);
            // 
            // tslblCycleAsLeft
            // 
            this.tslblCycleAsLeft.Name = "tslblCycleAsLeft";
            resources.ApplyResources(this.tslblCycleAsLeft, "tslblCycleAsLeft");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.lblCalDataGeneralInfoAsLeftADT671);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblCalDataGeneralInfoAsLeftADT671
            // 
            this.lblCalDataGeneralInfoAsLeftADT671.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblCalDataGeneralInfoAsLeftADT671, "lblCalDataGeneralInfoAsLeftADT671");
            this.lblCalDataGeneralInfoAsLeftADT671.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCalDataGeneralInfoAsLeftADT671.Name = "lblCalDataGeneralInfoAsLeftADT671";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.dgvCalDataResultAsLeftADT671);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // dgvCalDataResultAsLeftADT671
            // 
            this.dgvCalDataResultAsLeftADT671.AllowUserToAddRows = false;
            this.dgvCalDataResultAsLeftADT671.AllowUserToDeleteRows = false;
            this.dgvCalDataResultAsLeftADT671.AllowUserToResizeColumns = false;
            this.dgvCalDataResultAsLeftADT671.AllowUserToResizeRows = false;
            this.dgvCalDataResultAsLeftADT671.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCalDataResultAsLeftADT671.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalDataResultAsLeftADT671.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalDataResultAsLeftADT671.ColumnHeadersVisible = false;
            this.dgvCalDataResultAsLeftADT671.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            resources.ApplyResources(this.dgvCalDataResultAsLeftADT671, "dgvCalDataResultAsLeftADT671");
            this.dgvCalDataResultAsLeftADT671.Name = "dgvCalDataResultAsLeftADT671";
            this.dgvCalDataResultAsLeftADT671.RowHeadersVisible = false;
            this.dgvCalDataResultAsLeftADT671.RowTemplate.Height = 23;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpTaskType
            // 
            this.grpTaskType.Controls.Add(this.lblTaskType);
            resources.ApplyResources(this.grpTaskType, "grpTaskType");
            this.grpTaskType.Name = "grpTaskType";
            this.grpTaskType.TabStop = false;
            // 
            // lblTaskType
            // 
            this.lblTaskType.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.lblTaskType, "lblTaskType");
            this.lblTaskType.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTaskType.Name = "lblTaskType";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.scUploadCalData);
            this.splitContainer2.Panel1.Controls.Add(this.tsLoadData);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pnlCommunication);
            // 
            // tsLoadData
            // 
            this.tsLoadData.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.tsLoadData, "tsLoadData");
            this.tsLoadData.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLoadData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnReadTaskFromCalibrator,
            this.tsbtnUploadCalDataToDB,
            this.tsbtnDeleteTaskFromCalibrator,
            this.tslblDeployConfiguration});
            this.tsLoadData.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsLoadData.Name = "tsLoadData";
            // 
            // tsbtnReadTaskFromCalibrator
            // 
            this.tsbtnReadTaskFromCalibrator.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnReadTaskFromCalibrator.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.UploadRecord;
            resources.ApplyResources(this.tsbtnReadTaskFromCalibrator, "tsbtnReadTaskFromCalibrator");
            this.tsbtnReadTaskFromCalibrator.Name = "tsbtnReadTaskFromCalibrator";
            this.tsbtnReadTaskFromCalibrator.Click += new System.EventHandler(this.tsbtnReadTaskFromCalibrator_Click);
            // 
            // tsbtnUploadCalDataToDB
            // 
            this.tsbtnUploadCalDataToDB.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnUploadCalDataToDB.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Save_blue;
            resources.ApplyResources(this.tsbtnUploadCalDataToDB, "tsbtnUploadCalDataToDB");
            this.tsbtnUploadCalDataToDB.Name = "tsbtnUploadCalDataToDB";
            this.tsbtnUploadCalDataToDB.Click += new System.EventHandler(this.tsbtnUploadCalDataToDB_Click);
            // 
            // tsbtnDeleteTaskFromCalibrator
            // 
            this.tsbtnDeleteTaskFromCalibrator.ForeColor = System.Drawing.Color.SaddleBrown;
            this.tsbtnDeleteTaskFromCalibrator.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.EraseAllTasks;
            resources.ApplyResources(this.tsbtnDeleteTaskFromCalibrator, "tsbtnDeleteTaskFromCalibrator");
            this.tsbtnDeleteTaskFromCalibrator.Name = "tsbtnDeleteTaskFromCalibrator";
            this.tsbtnDeleteTaskFromCalibrator.Click += new System.EventHandler(this.tsbtnDeleteAllTaskFromCalibrator_Click);
            // 
            // tslblDeployConfiguration
            // 
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tslblDeployConfiguration, "tslblDeployConfiguration");
            this.tslblDeployConfiguration.ForeColor = System.Drawing.Color.Red;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            // 
            // pnlCommunication
            // 
            this.pnlCommunication.Controls.Add(this.groupBox1);
            this.pnlCommunication.Controls.Add(this.pnlReference);
            resources.ApplyResources(this.pnlCommunication, "pnlCommunication");
            this.pnlCommunication.Name = "pnlCommunication";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.txtMessage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.TabStop = false;
            // 
            // pnlReference
            // 
            this.pnlReference.BackColor = System.Drawing.SystemColors.Control;
            this.pnlReference.Controls.Add(this.grpReference);
            this.pnlReference.Controls.Add(this.btnScanReference);
            resources.ApplyResources(this.pnlReference, "pnlReference");
            this.pnlReference.Name = "pnlReference";
            // 
            // grpReference
            // 
            this.grpReference.Controls.Add(this.lvwReference);
            this.grpReference.Controls.Add(this.pbScanning);
            resources.ApplyResources(this.grpReference, "grpReference");
            this.grpReference.Name = "grpReference";
            this.grpReference.TabStop = false;
            // 
            // lvwReference
            // 
            this.lvwReference.BackColor = System.Drawing.SystemColors.Control;
            this.lvwReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwReference.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHide,
            this.colTitle,
            this.colContent});
            resources.ApplyResources(this.lvwReference, "lvwReference");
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
            // UploadDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer2);
            this.Name = "UploadDataControl";
            this.Load += new System.EventHandler(this.LoadDataControl_Load);
            this.scUploadCalData.Panel1.ResumeLayout(false);
            this.scUploadCalData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scUploadCalData)).EndInit();
            this.scUploadCalData.ResumeLayout(false);
            this.grpTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.tabCalibrationResult.ResumeLayout(false);
            this.tpAsFoundADT223A.ResumeLayout(false);
            this.grpCalDataAsFound.ResumeLayout(false);
            this.tabCalDataAsFound.ResumeLayout(false);
            this.tpDataAsFound.ResumeLayout(false);
            this.grpDetailAsFound.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailAsFound)).EndInit();
            this.tpChartAsFound.ResumeLayout(false);
            this.grpChartAsFound.ResumeLayout(false);
            this.pnlCalDataAsFoundCaption.ResumeLayout(false);
            this.pnlCalDataGeneralInfoAsFound.ResumeLayout(false);
            this.grpCalDataGeneralInfoAsFound.ResumeLayout(false);
            this.pnlCalDataResultAsFound.ResumeLayout(false);
            this.grpCalDataResultAsFound.ResumeLayout(false);
            this.grpCalDataResultAsFound.PerformLayout();
            this.tpAsLeftADT223A.ResumeLayout(false);
            this.grpCalDataAsLeft.ResumeLayout(false);
            this.tabCalDataAsLeft.ResumeLayout(false);
            this.tpDataAsLeft.ResumeLayout(false);
            this.grpDetailAsLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailAsLeft)).EndInit();
            this.tpChartAsLeft.ResumeLayout(false);
            this.grpChartAsLeft.ResumeLayout(false);
            this.pnlpnlCalDataAsLeftCaption.ResumeLayout(false);
            this.pnlCalDataGeneralInfoAsLeft.ResumeLayout(false);
            this.grpCalDataGeneralInfoAsLeft.ResumeLayout(false);
            this.pnlCalDataResultAsLeft.ResumeLayout(false);
            this.grpCalDataResultAsLeft.ResumeLayout(false);
            this.grpCalDataResultAsLeft.PerformLayout();
            this.tpAsFoundADT761.ResumeLayout(false);
            this.grpCalDataAsFoundADT761.ResumeLayout(false);
            this.grpCalDataAsFoundADT761.PerformLayout();
            this.tabControl761AsFound.ResumeLayout(false);
            this.tabPageData761AsFound.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataAsFoundADT761)).EndInit();
            this.tabPageChart761AsFound.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlCalDataADT671Caption.ResumeLayout(false);
            this.pnlCalDataGeneralInfoADT671.ResumeLayout(false);
            this.grpCalDataGeneralInfoAsFoundADT671.ResumeLayout(false);
            this.pnlCalDataResultADT671.ResumeLayout(false);
            this.grpCalDataResultAsFoundADT671.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataResultAsFoundADT671)).EndInit();
            this.tpAsLeftADT761.ResumeLayout(false);
            this.grpCalDataAsLeftADT761.ResumeLayout(false);
            this.grpCalDataAsLeftADT761.PerformLayout();
            this.tabControl761AsLeft.ResumeLayout(false);
            this.tabPageData761AsLeft.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataAsLeftADT761)).EndInit();
            this.tabPageChart761AsLeft.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalDataResultAsLeftADT671)).EndInit();
            this.grpTaskType.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tsLoadData.ResumeLayout(false);
            this.tsLoadData.PerformLayout();
            this.pnlCommunication.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlReference.ResumeLayout(false);
            this.grpReference.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
