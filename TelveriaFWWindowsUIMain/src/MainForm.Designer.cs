using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.Machine.Base;
using Telveria.FW.WindowsUI.Base;

namespace Telveria.FW.WindowsUI.Main
{
    partial class MainForm
    {
        static MainForm()
        {
            try
            {
                InitializeGlobeParameters();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        private static List<BaseMachine> _machineArray;
        private static List<TemperatureUnit> _temperatureArray;
        private string _productName = string.Empty;
        private int _systemDeployVersion;
        private bool _canCloseWindows = true;

        #region Delegate Property
        private event InitializeDataHandler InitializeInstrumentsDataEvent;
        private event InitializeDataHandler InitializeReferenceDataEvent;
        private event InitializeDataHandler InitializeScheduleDataEvent;
        private event InitializeDataHandler InitialUploadCalibrationDataEvent;
        private event InitializeDataHandler LoadDownloadTaskDataEvent;
        #endregion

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.uUTListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testInstrumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnCertificate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnErrorLog = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNavigator = new System.Windows.Forms.Panel();
            this.tsNavigator = new System.Windows.Forms.ToolStrip();
            this.tsbtnInstruments = new System.Windows.Forms.ToolStripButton();
            this.tsbtnReference = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCalibrationSchedule = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDownloadData = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTaskBox = new System.Windows.Forms.ToolStripButton();
            this.tslblDeployConfiguration = new System.Windows.Forms.ToolStripLabel();
            this.msMain.SuspendLayout();
            this.pnlNavigator.SuspendLayout();
            this.tsNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Name = "pnlMain";
            // 
            // msMain
            // 
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiSettings,
            this.tsmiHelp});
            this.msMain.Name = "msMain";
            // 
            // tsmiFile
            // 
            resources.ApplyResources(this.tsmiFile, "tsmiFile");
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uUTListToolStripMenuItem,
            this.testInstrumentsToolStripMenuItem,
            this.calibrationScheduleToolStripMenuItem,
            this.uploadDownloadToolStripMenuItem,
            this.taskBoxToolStripMenuItem,
            this.tsmExit});
            this.tsmiFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiFile.Name = "tsmiFile";
            // 
            // uUTListToolStripMenuItem
            // 
            resources.ApplyResources(this.uUTListToolStripMenuItem, "uUTListToolStripMenuItem");
            this.uUTListToolStripMenuItem.Name = "uUTListToolStripMenuItem";
            this.uUTListToolStripMenuItem.Click += new System.EventHandler(this.tsbtnInstruments_Click);
            // 
            // testInstrumentsToolStripMenuItem
            // 
            resources.ApplyResources(this.testInstrumentsToolStripMenuItem, "testInstrumentsToolStripMenuItem");
            this.testInstrumentsToolStripMenuItem.Name = "testInstrumentsToolStripMenuItem";
            this.testInstrumentsToolStripMenuItem.Click += new System.EventHandler(this.tsbtnEquipment_Click);
            // 
            // calibrationScheduleToolStripMenuItem
            // 
            resources.ApplyResources(this.calibrationScheduleToolStripMenuItem, "calibrationScheduleToolStripMenuItem");
            this.calibrationScheduleToolStripMenuItem.Name = "calibrationScheduleToolStripMenuItem";
            this.calibrationScheduleToolStripMenuItem.Click += new System.EventHandler(this.tsbtnCalibrationSchedule_Click);
            // 
            // uploadDownloadToolStripMenuItem
            // 
            resources.ApplyResources(this.uploadDownloadToolStripMenuItem, "uploadDownloadToolStripMenuItem");
            this.uploadDownloadToolStripMenuItem.Name = "uploadDownloadToolStripMenuItem";
            this.uploadDownloadToolStripMenuItem.Click += new System.EventHandler(this.tsbtnUploadData_Click);
            // 
            // taskBoxToolStripMenuItem
            // 
            resources.ApplyResources(this.taskBoxToolStripMenuItem, "taskBoxToolStripMenuItem");
            this.taskBoxToolStripMenuItem.Name = "taskBoxToolStripMenuItem";
            this.taskBoxToolStripMenuItem.Click += new System.EventHandler(this.tsbtnDownloadTasks_Click);
            // 
            // tsmExit
            // 
            resources.ApplyResources(this.tsmExit, "tsmExit");
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // tsmiSettings
            // 
            resources.ApplyResources(this.tsmiSettings, "tsmiSettings");
            this.tsmiSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCertificate});
            this.tsmiSettings.Name = "tsmiSettings";
            // 
            // tsbtnCertificate
            // 
            resources.ApplyResources(this.tsbtnCertificate, "tsbtnCertificate");
            this.tsbtnCertificate.Name = "tsbtnCertificate";
            this.tsbtnCertificate.Click += new System.EventHandler(this.tsbtnCertificate_Click);
            // 
            // tsmiHelp
            // 
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAbout,
            this.tsbtnLanguage,
            this.tsbtnCheckUpdate,
            this.tsbtnErrorLog});
            this.tsmiHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiHelp.Name = "tsmiHelp";
            // 
            // tsbtnAbout
            // 
            resources.ApplyResources(this.tsbtnAbout, "tsbtnAbout");
            this.tsbtnAbout.Name = "tsbtnAbout";
            this.tsbtnAbout.Click += new System.EventHandler(this.tsbtnAbout_Click);
            // 
            // tsbtnLanguage
            // 
            resources.ApplyResources(this.tsbtnLanguage, "tsbtnLanguage");
            this.tsbtnLanguage.Name = "tsbtnLanguage";
            this.tsbtnLanguage.Click += new System.EventHandler(this.tsbtnLanguage_Click);
            // 
            // tsbtnCheckUpdate
            // 
            resources.ApplyResources(this.tsbtnCheckUpdate, "tsbtnCheckUpdate");
            this.tsbtnCheckUpdate.Name = "tsbtnCheckUpdate";
            this.tsbtnCheckUpdate.Click += new System.EventHandler(this.tsbtnCheckUpdate_Click);
            // 
            // tsbtnErrorLog
            // 
            resources.ApplyResources(this.tsbtnErrorLog, "tsbtnErrorLog");
            this.tsbtnErrorLog.Name = "tsbtnErrorLog";
            this.tsbtnErrorLog.Click += new System.EventHandler(this.tsbtnErrorLog_Click);
            // 
            // pnlNavigator
            // 
            resources.ApplyResources(this.pnlNavigator, "pnlNavigator");
            this.pnlNavigator.Controls.Add(this.tsNavigator);
            this.pnlNavigator.Name = "pnlNavigator";
            // 
            // tsNavigator
            // 
            resources.ApplyResources(this.tsNavigator, "tsNavigator");
            this.tsNavigator.BackColor = System.Drawing.Color.Transparent;
            this.tsNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnInstruments,
            this.tsbtnReference,
            this.tsbtnCalibrationSchedule,
            this.tsbtnDownloadData,
            this.tsbtnTaskBox,
            this.tslblDeployConfiguration});
            this.tsNavigator.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsNavigator.Name = "tsNavigator";
            this.tsNavigator.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsNavigator_ItemClicked);
            // 
            // tsbtnInstruments
            // 
            resources.ApplyResources(this.tsbtnInstruments, "tsbtnInstruments");
            this.tsbtnInstruments.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tsbtnInstruments.BackgroundImage = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ItemClickedBackground;
            this.tsbtnInstruments.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Instrument1;
            this.tsbtnInstruments.Name = "tsbtnInstruments";
            this.tsbtnInstruments.Click += new System.EventHandler(this.tsbtnInstruments_Click);
            // 
            // tsbtnReference
            // 
            resources.ApplyResources(this.tsbtnReference, "tsbtnReference");
            this.tsbtnReference.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tsbtnReference.BackgroundImage = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ItemClickedBackground;
            this.tsbtnReference.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Reference1;
            this.tsbtnReference.Name = "tsbtnReference";
            this.tsbtnReference.Click += new System.EventHandler(this.tsbtnEquipment_Click);
            // 
            // tsbtnCalibrationSchedule
            // 
            resources.ApplyResources(this.tsbtnCalibrationSchedule, "tsbtnCalibrationSchedule");
            this.tsbtnCalibrationSchedule.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tsbtnCalibrationSchedule.BackgroundImage = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ItemClickedBackground;
            this.tsbtnCalibrationSchedule.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Schedule2;
            this.tsbtnCalibrationSchedule.Name = "tsbtnCalibrationSchedule";
            this.tsbtnCalibrationSchedule.Click += new System.EventHandler(this.tsbtnCalibrationSchedule_Click);
            // 
            // tsbtnDownloadData
            // 
            resources.ApplyResources(this.tsbtnDownloadData, "tsbtnDownloadData");
            this.tsbtnDownloadData.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tsbtnDownloadData.BackgroundImage = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ItemClickedBackground;
            this.tsbtnDownloadData.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Upload2;
            this.tsbtnDownloadData.Name = "tsbtnDownloadData";
            this.tsbtnDownloadData.Click += new System.EventHandler(this.tsbtnUploadData_Click);
            // 
            // tsbtnTaskBox
            // 
            resources.ApplyResources(this.tsbtnTaskBox, "tsbtnTaskBox");
            this.tsbtnTaskBox.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tsbtnTaskBox.BackgroundImage = global::Telveria.FW.WindowsUI.Main.Properties.Resources.ItemClickedBackground;
            this.tsbtnTaskBox.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Download2;
            this.tsbtnTaskBox.Name = "tsbtnTaskBox";
            this.tsbtnTaskBox.Click += new System.EventHandler(this.tsbtnDownloadTasks_Click);
            // 
            // tslblDeployConfiguration
            // 
            resources.ApplyResources(this.tslblDeployConfiguration, "tslblDeployConfiguration");
            this.tslblDeployConfiguration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblDeployConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslblDeployConfiguration.Image = global::Telveria.FW.WindowsUI.Main.Properties.Resources.SalesDemoVersion;
            this.tslblDeployConfiguration.Name = "tslblDeployConfiguration";
            this.tslblDeployConfiguration.Text = global::Telveria.FW.WindowsUI.Main.Properties.Resources.Resources_en_US_Designer;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlNavigator);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.pnlNavigator.ResumeLayout(false);
            this.pnlNavigator.PerformLayout();
            this.tsNavigator.ResumeLayout(false);
            this.tsNavigator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsbtnAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripMenuItem uUTListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testInstrumentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadDownloadToolStripMenuItem;
        private System.Windows.Forms.Panel pnlNavigator;
        private System.Windows.Forms.ToolStrip tsNavigator;
        private System.Windows.Forms.ToolStripButton tsbtnInstruments;
        private System.Windows.Forms.ToolStripButton tsbtnReference;
        private System.Windows.Forms.ToolStripButton tsbtnCalibrationSchedule;
        private System.Windows.Forms.ToolStripButton tsbtnDownloadData;
        private System.Windows.Forms.ToolStripMenuItem tsmiSettings;
        private System.Windows.Forms.ToolStripMenuItem tsbtnCertificate;
        private System.Windows.Forms.ToolStripButton tsbtnTaskBox;
        private System.Windows.Forms.ToolStripMenuItem taskBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel tslblDeployConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tsbtnCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsbtnLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsbtnErrorLog;
    }
}
