/*
 * Lists instruments whose next calibration date falls in a chosen range, shows the calibration
 * tasks of the selected instrument, and lets the user add, edit, delete and export those tasks and
 * mark them for upload. A change of the schedule combo drives everything:
 * tscboSchedule_SelectedIndexChanged works out a start and end date, builds a WHERE clause, and
 * refills the instrument grid through LoadInstrumentsToDGV. Making row 0 current there raises
 * dgvInstruments_SelectionChanged, which refills the task grid through LoadTasks. Each grid row
 * keeps its data object in Tag, and the edit, delete, upload and export paths read from it. The
 * combo choice and the custom date range live in the settings XML file: LoadInstruments restores
 * them and SaveParameters writes them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Xml;
 

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.Machine.Base;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Task;
using Telveria.FW.WindowsUI.Base;
 

namespace Telveria.FW.WindowsUI.Main
{
    public partial class QueryScheduleControl : UserControl
    {

        /// <summary>
        /// Builds the controls, fills the schedule combo and runs a first query, then disables
        /// every task command until an instrument and its tasks are loaded.
        /// </summary>
        public QueryScheduleControl()
        {
            InitializeComponent();

            // Export stays disabled until a query returns rows. The finally block of the schedule
            // handler switches it on or off from the grid's row count.
            this.tsbtnExportWizard.Enabled = false; 
            // Setting the combo's index to 0 in here already fires the schedule handler, so the
            // grids hold a first result before the control is shown.
            InitializeParameters();
            //disable task related button
            SetTaskButtonState(false);
            // New Task needs a selected instrument. LoadInstrumentsToDGV enables it again once the
            // grid has rows.
            this.tsbtnNewTask.Enabled = false; 
        }

        /// <summary>
        /// A value of 0 selects the restricted deployment: it shows the red configuration label,
        /// and both upload paths cap the download list at Constant.MAXIMUM_DEMO_TASKS_COUNT.
        /// </summary>
        public  int SystemDeployVersion { get; set; }
        /// <summary>
        /// Runs on the control's Load event, after the owner has had the chance to set
        /// SystemDeployVersion.
        /// </summary>
        private void QueryScheduleControl_Load(object sender, EventArgs e)
        {
            
            try
            {
                // show the demo version label
                if (SystemDeployVersion == 0)
                {
                    // The label sits right-aligned and red on the top tool strip; any non-zero
                    // version hides it.
                    this.tslblDeployConfiguration.Visible = true;
                } 
                else
                {
                    this.tslblDeployConfiguration.Visible = false;
                }
         
                // Nothing follows this check at present, so design-time and runtime loads behave
                // the same.
                if (this.DesignMode) return; 

            }
            catch (Exception ex)
            {
                // Error text goes to a modal box and the load continues, because the exception
                // does not escape the handler.
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
        }
 

        

        /// <summary>
        /// Turns the schedule choice into a [startDate, endDate] window on NextCalDate, reloads the
        /// instrument grid, updates the range labels and saves the choice. It is also called
        /// directly, with the combo as sender from LoadInstruments and with a QueryScheduleForm as
        /// sender from tsbtnEditCustom_Click.
        /// </summary>
        private void tscboSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // All branches work from today's date at midnight, so the time of day when the
                // query runs does not move the window.
                DateTime curDate = DateTime.Now.Date;
                DateTime startDate=DateTime.Now.Date;
                DateTime endDate = DateTime.Now.Date;
                // This variable is never used, because the clause is built in
                // queryConditionBuilder further down.
                string queryCondition = string.Empty;
                 

                // The cast requires the combo items to follow the enum's numeric order. With no
                // item selected the index is -1, no case matches, and the window stays today to
                // today.
                QueryScheduleEnum selectedValue = (QueryScheduleEnum)this.tscboSchedule.SelectedIndex;

                // The edit-custom button and its separator are shown only for the Custom choice,
                // since only that range can be changed by the user.
                if (selectedValue == QueryScheduleEnum.Custom)
                {
                    this.tsbtnEditCustom.Visible = true;
                    this.tssEditCustom.Visible = true;
                }
                else
                {
                    this.tsbtnEditCustom.Visible = false;
                    this.tssEditCustom.Visible = false;
                }
                switch (selectedValue)
                {
                    // startDate comes from CommonMethod.GetStartDateOfNextWeek, and the window
                    // covers that day plus the six days after it. endDate is midnight of the
                    // seventh day, so on that day only rows at exactly 00:00:00 pass the <= test.
                    case QueryScheduleEnum.NextWeek: 
                        //Next week 
                        startDate = CommonMethod.GetStartDateOfNextWeek(curDate);
                        endDate = startDate.AddDays(6);

                        break;
                    case QueryScheduleEnum.NextMonth: 

                        // AddMonths keeps the day valid by clamping it, for example day 31 into a
                        // 30-day month. Only the year and month of the result are used, so the
                        // clamping cannot change the window.
                        DateTime nextMonthDateTime = curDate.AddMonths(1); 
                        //Date part is the first day of next month
                        startDate = new DateTime(nextMonthDateTime.Year, nextMonthDateTime.Month, 1, 0, 0, 0); 
                        //Date part is the last day of next month
                        endDate = startDate.AddMonths(1).AddSeconds(-1);
                        // Example: from month 11 the start is day 1 of month 12 at 00:00:00, and
                        // the end is one second before day 1 of the next year's month 1, which is
                        // the last day of month 12 at 23:59:59.
                        break;
                    case QueryScheduleEnum.NextQuarter: 

                        // Calendar quarters are fixed here: months 1-3 go to April-June, 4-6 to
                        // July-September, 7-9 to October-December, and 10-12 to January-March of
                        // the next year.
                        if (curDate.Month < 4)
                        {
                            startDate = new DateTime(curDate.Year, 4, 1, 0, 0, 0);
                            endDate = new DateTime(curDate.Year, 6, 30, 23, 59, 59);
                        }
                        else if (curDate.Month < 7)
                        {
                            startDate = new DateTime(curDate.Year, 7, 1, 0, 0, 0);
                            endDate = new DateTime(curDate.Year, 9, 30, 23, 59, 59);
                        }
                        else if (curDate.Month < 10)
                        {
                            startDate = new DateTime(curDate.Year, 10, 1, 0, 0, 0);
                            endDate = new DateTime(curDate.Year, 12, 31, 23, 59, 59);
                        }
                        else
                        {
                            // Only the quarter after October-December crosses the year boundary,
                            // hence Year + 1.
                            startDate = new DateTime(curDate.Year + 1, 1, 1, 0, 0, 0);
                            endDate = new DateTime(curDate.Year + 1, 3, 31, 23, 59, 59);
                        }
                        break;
                    case QueryScheduleEnum.NextHalfYear: 
                        // Months 1-6 give July-December of this year. Months 7-12 give
                        // January-June of the next year.
                        if (curDate.Month < 7)
                        {
                            startDate = new DateTime(curDate.Year, 7, 1, 0, 0, 0);
                            endDate = new DateTime(curDate.Year, 12, 31, 23, 59, 59);
                        }
                        else
                        {
                            startDate = new DateTime(curDate.Year + 1, 1, 1, 0, 0, 0);
                            // This end value has no time part, so it is midnight of the last day
                            // of the half-year and not 23:59:59 as in the other branches.
                            endDate = new DateTime(curDate.Year + 1, 6, 30);
                        }
                        break;
                    // The window is the whole next calendar year, January 1 00:00:00 to December
                    // 31 23:59:59, whatever the current month.
                    case QueryScheduleEnum.NextYear: 
                        startDate = new DateTime(curDate.Year + 1, 1, 1, 0, 0, 0);
                        endDate = new DateTime(curDate.Year + 1, 12, 31, 23, 59, 59); 
                        break;

                    // The custom range comes from the settings file when that file exists. Without
                    // the file it comes from the dialog when the dialog is the sender, or defaults
                    // to today through one month ahead.
                    case QueryScheduleEnum.Custom:

                        string filePath = GlobalParameters.SettingsXMLFilePath;

                        // When the file exists, the dialog's dates are not read here, so the range
                        // shown is whatever the file holds.
                        if (!File.Exists(filePath))
                        {
                            //default initial value
                            if (sender is QueryScheduleForm)
                            {
                                // tsbtnEditCustom_Click passes the dialog itself as sender after
                                // the user confirms it.
                                QueryScheduleForm form = (QueryScheduleForm)sender;
                                startDate = form.StartDateTime;
                                endDate = form.EndDateTime;
                            }
                            else
                            {
                                startDate = DateTime.Now.Date;
                                // Default window: today to the same day next month, both at
                                // midnight.
                                endDate = startDate.AddMonths(1).Date;
                            } 
                        }
                        else
                        {
                            XmlDocument outDoc = new XmlDocument();
                            // XmlDocument.Load throws if the file is not well-formed XML. The
                            // exception falls into this method's catch and is shown in a message
                            // box.
                            outDoc.Load(filePath);

                            //<Settings>
                            XmlNode settingsNode = outDoc.DocumentElement.SelectSingleNode("//Settings//CalibrationSchedule");

                            // Without a CalibrationSchedule node the method leaves here, before
                            // the grid is reloaded. The old rows stay and only the finally block
                            // refreshes the count and the export buttons.
                            if (settingsNode == null) return;

                             
                            // The path starts with //, so it searches the whole document and not
                            // only under settingsNode. The first StartDate under any
                            // CustomDateRange wins.
                            XmlNode startDateNode =
                                settingsNode.SelectSingleNode("//CustomDateRange//StartDate");

                            DateTime tempDateTime = DateTime.Now;
                            // TryParse accepts the yyyy-MM-dd text that SaveParameters writes.
                            // Empty or unparsable text falls back to today.
                            if (startDateNode != null && DateTime.TryParse(startDateNode.InnerText, out tempDateTime))
                            {
                                startDate = tempDateTime.Date;
                            }
                            else //default initial value
                            {
                                startDate = DateTime.Now.Date;
                            }

                             
                            // This is a document-wide search again, matching the first EndDate
                            // under any CustomDateRange.
                            XmlNode endDateNode =
                                settingsNode.SelectSingleNode("//CustomDateRange//EndDate");
                            DateTime tempDateTime1 = DateTime.Now;
                            // Only the date part is kept, so a stored end date takes in rows only
                            // up to that day's midnight.
                            if (endDateNode != null && DateTime.TryParse(endDateNode.InnerText, out tempDateTime1))
                            {
                                endDate = tempDateTime1.Date;
                            }
                            else //default initial value
                            {
                                // A missing or bad end date falls back to one month after the
                                // start date that was just resolved, not one month after today.
                                endDate = startDate.AddMonths(1).Date;
                            } 
                        }

                        
                        break;
                    // The overdue window runs from one year before today through yesterday
                    // 23:59:59. Instruments due today or later, or due more than a year ago, are
                    // left out.
                    case QueryScheduleEnum.Overdue:
                        startDate = curDate.AddYears(-1);
                        DateTime lastWeek = curDate.AddDays(-1);
                        endDate = new DateTime(lastWeek.Year,lastWeek.Month,lastWeek.Day,23,59,59);
                        break;
                }

                // The "s" format gives yyyy-MM-ddTHH:mm:ss without culture-specific characters.
                // The two lines form the WHERE clause that
                // InstrumentUIProcess.GetInstrumentDataList receives as its query condition.
                StringBuilder queryConditionBuilder = new StringBuilder();
                queryConditionBuilder.AppendLine(string.Format(@"WHERE  NextCalDate >='{0}'",
                                                        startDate.ToString("s")));
                queryConditionBuilder.AppendLine(string.Format(@"AND  NextCalDate <='{0}'",
                                                        endDate.ToString("s")));
                 
                // LoadInstrumentsToDGV rethrows its exceptions. They land in the catch below, so
                // the date labels and the save are skipped when the query fails.
                LoadInstrumentsToDGV(queryConditionBuilder.ToString()); 

                // The labels show dates only, so an end of 23:59:59 is displayed as that day.
                // tsbtnEditCustom_Click later parses these labels back into the dialog.
                this.txtStartDateTime.Text = startDate.Date.ToString("yyyy-MM-dd"); 
                this.txtEndDateTime.Text = endDate.Date.ToString("yyyy-MM-dd");
                this.tslblRangeSignal.Visible = true;


                // This is saved last, after the grid was filled. Custom dates are written only for
                // CUSTOM_RANGE; see SaveParameters. The constructor's first query (control not yet
                // created) saves nothing, so LoadInstruments still finds the choice saved before.
                if (this.Created) SaveParameters(selectedValue, startDate, endDate);

            }
            catch (Exception ex)
            {
                // Errors from date building, XML reading, the query or the save all end here as
                // one message box. The finally block below still runs.
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } 
            finally
            {
                // Runs on success, on error and on the early return. The count and the export
                // enable state therefore always match what the grid holds.
                int count = 0;
                if (this.dgvInstruments.Rows != null && this.dgvInstruments.Rows.Count > 0)
                {
                    count = this.dgvInstruments.Rows.Count;
                    this.tsbtnExportWizard.Enabled = true;
                    this.tsmExportWizard.Enabled = true; 
                }
                else
                {
                    count = 0;
                    this.tsbtnExportWizard.Enabled = false;
                    this.tsmExportWizard.Enabled = false; 
                }

                // The count goes into the localized UUT_INSTRUMENTS_NO text as placeholder {0}.
                this.tslblNumber.Text = string.Format(MessageManager.GetMessage("UUT_INSTRUMENTS_NO"), count); 
            } 
        }
        /// <summary>
        /// Shared by the tool-strip export button and the export item of cmsQuerySchedule.
        /// </summary>
        private void btnExportWizard_Click(object sender, EventArgs e)
        {
            ExportInstrumentsCalibrationSchedule();
        }

        /// <summary>
        /// Keeps the task grid in step with the instrument grid. With no selected row, or a row
        /// without data, the task grid is emptied. Otherwise the tasks of the tagged InstrumentData
        /// are loaded.
        /// </summary>
        private void dgvInstruments_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvInstruments.SelectedRows == null || this.dgvInstruments.SelectedRows.Count == 0 ||
                    this.dgvInstruments.SelectedRows[0].Tag == null)
                {
                    if (this.dgvTasks.Rows != null && this.dgvTasks.Rows.Count > 0)
                    {
                        // Clearing rows can raise dgvTasks_SelectionChanged, which returns at once
                        // because nothing is selected.
                        this.dgvTasks.Rows.Clear();

                    }
                    return;
                }
                InstrumentData instInfo = (InstrumentData)this.dgvInstruments.SelectedRows[0].Tag;
                // LoadTasks rethrows database errors, which are shown below as a system-exception
                // message.
                LoadTasks(instInfo); 
                 
            }
            catch (Exception ex)
            { 
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
        }
        /// <summary>
        /// Opens the task editor that belongs to the selected instrument's type in Add mode. The
        /// new task reaches the grid through the editor's UpdateTaskDataEvent, handled by
        /// AddNewTaskToList.
        /// </summary>
        private void tsbtnNewTask_Click(object sender, EventArgs e)
        {
            try
            {
                // A row whose Tag is null counts as no selection, so a task is never created
                // without an instrument behind it.
                if (this.dgvInstruments.SelectedRows == null || this.dgvInstruments.SelectedRows.Count == 0 ||
                    this.dgvInstruments.SelectedRows[0].Tag == null)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_ADD_TASK_TO_INSTRUMENT,
                        MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                InstrumentData instrumentInfo = (InstrumentData)this.dgvInstruments.SelectedRows[0].Tag;

                // The new task starts empty except for its instrument, and the editor fills in the
                // rest.
                CalibrationTaskData taskInfo = new CalibrationTaskData();
                taskInfo.UUTData = instrumentInfo;
                // Each case differs only in the form type. An instrument type with no case here
                // opens nothing and gives no message.
                switch (instrumentInfo.UutTypeID)
                {
                    #region Temperature
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                        
                        RTDIndicatorsRecordersForm rtdIndicatorsRecordersForm = new RTDIndicatorsRecordersForm(ApplicationMode.Add);
                        rtdIndicatorsRecordersForm.CalTaskData = taskInfo;
                        rtdIndicatorsRecordersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        // ShowDialog is modal, so the editor raises its event, and the grid row
                        // appears, before this method goes on.
                        rtdIndicatorsRecordersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.RTD_Transmitters:
                        
                        RTDTransmittersForm rtdTransmittersForm = new RTDTransmittersForm(ApplicationMode.Add);
                        rtdTransmittersForm.CalTaskData = taskInfo;
                        rtdTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        rtdTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                        
                        RTDSwitchesThermostatsForm rtdSwitchesThermostatsForm = new RTDSwitchesThermostatsForm(ApplicationMode.Add);
                        rtdSwitchesThermostatsForm.CalTaskData = taskInfo;
                        rtdSwitchesThermostatsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        rtdSwitchesThermostatsForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                        
                        TCIndicatorsRecordersForm tcIndicatorsRecordersForm = new TCIndicatorsRecordersForm(ApplicationMode.Add);
                        tcIndicatorsRecordersForm.CalTaskData = taskInfo;
                        tcIndicatorsRecordersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        tcIndicatorsRecordersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_Transmitters:
                        
                        TCTransmittersForm tcTransmittersForm = new TCTransmittersForm(ApplicationMode.Add);
                        tcTransmittersForm.CalTaskData = taskInfo;
                        tcTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        tcTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                        
                        TCSwitchesThermostatsForm tcSwitchesThermostatsForm = new TCSwitchesThermostatsForm(ApplicationMode.Add);
                        tcSwitchesThermostatsForm.CalTaskData = taskInfo;
                        tcSwitchesThermostatsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        tcSwitchesThermostatsForm.ShowDialog();

                        break;
                    #endregion
                    #region Flow
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                        
                        FlowDeltaPressureFlowmetersForm flowDeltaPressureFlowmetersForm = new FlowDeltaPressureFlowmetersForm(ApplicationMode.Add);
                        flowDeltaPressureFlowmetersForm.CalTaskData = taskInfo;
                        flowDeltaPressureFlowmetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        flowDeltaPressureFlowmetersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                       
                        FlowInstantaneousFlowmetersForm flowInstantaneousFlowmetersForm = new FlowInstantaneousFlowmetersForm(ApplicationMode.Add);
                        flowInstantaneousFlowmetersForm.CalTaskData = taskInfo;
                        flowInstantaneousFlowmetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        flowInstantaneousFlowmetersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        
                        FlowVolumeTotalizersForm flowVolumeTotalizersForm = new FlowVolumeTotalizersForm(ApplicationMode.Add);
                        flowVolumeTotalizersForm.CalTaskData = taskInfo;
                        flowVolumeTotalizersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        flowVolumeTotalizersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                        
                        FlowTachometersVortexMetersForm flowTachometersVortexMetersForm = new FlowTachometersVortexMetersForm(ApplicationMode.Add);
                        flowTachometersVortexMetersForm.CalTaskData = taskInfo;
                        flowTachometersVortexMetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        flowTachometersVortexMetersForm.ShowDialog();

                        break;
                    #endregion
                    #region Loop
                    case InstrumentTypeEnum.Loop_LoopIndicators:
                        
                        LoopIndicatorsForm loopIndicatorsForm = new LoopIndicatorsForm(ApplicationMode.Add);
                        loopIndicatorsForm.CalTaskData = taskInfo;
                        loopIndicatorsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        loopIndicatorsForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                        LoopSignalIsolatorConvertersForm loopSignalIsolatorConvertersForm = new LoopSignalIsolatorConvertersForm(ApplicationMode.Add);
                        loopSignalIsolatorConvertersForm.CalTaskData = taskInfo;
                        loopSignalIsolatorConvertersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        loopSignalIsolatorConvertersForm.ShowDialog();


                        break;
                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                       
                        LoopSensorsTransmittersForm loopSensorsTransmittersForm = new LoopSensorsTransmittersForm(ApplicationMode.Add);
                        loopSensorsTransmittersForm.CalTaskData = taskInfo;
                        loopSensorsTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        loopSensorsTransmittersForm.ShowDialog();
                        break;
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                        
                        LoopLimitSwitchesAlarmsForm loopLimitSwitchesAlarmsForm = new LoopLimitSwitchesAlarmsForm(ApplicationMode.Add);
                        loopLimitSwitchesAlarmsForm.CalTaskData = taskInfo;
                        loopLimitSwitchesAlarmsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        loopLimitSwitchesAlarmsForm.ShowDialog();
                        break;
                    #endregion
                    #region Pressure
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        DialPressureGaugesForm dialPressureGaugesForm = new DialPressureGaugesForm(ApplicationMode.Add);
                        dialPressureGaugesForm.CalTaskData = taskInfo;
                        dialPressureGaugesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        dialPressureGaugesForm.ShowDialog();
                        break;
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                        DigitalPressureGaugesForm digitalPressureGaugesForm = new DigitalPressureGaugesForm(ApplicationMode.Add);
                        digitalPressureGaugesForm.CalTaskData = taskInfo;
                        digitalPressureGaugesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        digitalPressureGaugesForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_PressureTransmitters:
                        PressureTransmittersForm pressureTransmittersForm = new PressureTransmittersForm(ApplicationMode.Add);
                        pressureTransmittersForm.CalTaskData = taskInfo;
                        pressureTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        pressureTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_IPConverters:
                        PressureIPConvertersForm pressureIPConvertersForm = new PressureIPConvertersForm(ApplicationMode.Add);
                        pressureIPConvertersForm.CalTaskData = taskInfo;
                        pressureIPConvertersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        pressureIPConvertersForm.ShowDialog();
                        break;
                    case InstrumentTypeEnum.P_PressureSwitches:
                        PressureSwitchesForm pressureSwitchesForm = new PressureSwitchesForm(ApplicationMode.Add);
                        pressureSwitchesForm.CalTaskData = taskInfo;
                        pressureSwitchesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(AddNewTaskToList);
                        pressureSwitchesForm.ShowDialog();

                        break;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                

            }

        }

        /// <summary>
        /// Opens the selected task in the editor for its instrument type, in Edit mode. When the
        /// editor reports a change, UpdateSelectedTask swaps in the updated row.
        /// </summary>
        private void tsbtnEditTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Both an instrument row and a task row must be selected and tagged. Otherwise the
                // user gets an information message.
                if (this.dgvInstruments.SelectedRows == null || this.dgvInstruments.SelectedRows.Count == 0 ||
                     this.dgvInstruments.SelectedRows[0].Tag == null ||
                     this.dgvTasks.SelectedRows == null || this.dgvTasks.SelectedRows.Count == 0 ||
                    this.dgvTasks.SelectedRows[0].Tag == null)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_EDIT_TASK_ON_INSTRUMENT, MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                 
                InstrumentData instrumentInfo = (InstrumentData)this.dgvInstruments.SelectedRows[0].Tag;

                CalibrationTaskData taskInfo = (CalibrationTaskData)this.dgvTasks.SelectedRows[0].Tag;
                // This writes the selected instrument onto the task object held in the grid row's
                // Tag, so the editor and the type switch below see the current instrument data.
                taskInfo.UUTData = instrumentInfo; 

                // The switch uses the same type-to-form mapping as tsbtnNewTask_Click. The only
                // differences are the Edit mode and the UpdateSelectedTask handler.
                switch (taskInfo.UUTData.UutTypeID)
                {
                    #region Temperature
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                        RTDIndicatorsRecordersForm rtdIndicatorsRecordersForm = new RTDIndicatorsRecordersForm(ApplicationMode.Edit);
                        rtdIndicatorsRecordersForm.CalTaskData = taskInfo;
                        rtdIndicatorsRecordersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        rtdIndicatorsRecordersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.RTD_Transmitters:
                        RTDTransmittersForm rtdTransmittersForm = new RTDTransmittersForm(ApplicationMode.Edit);
                        rtdTransmittersForm.CalTaskData = taskInfo;
                        rtdTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        rtdTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                        RTDSwitchesThermostatsForm rtdSwitchesThermostatsForm = new RTDSwitchesThermostatsForm(ApplicationMode.Edit);
                        rtdSwitchesThermostatsForm.CalTaskData = taskInfo;
                        rtdSwitchesThermostatsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        rtdSwitchesThermostatsForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                        TCIndicatorsRecordersForm tcIndicatorsRecordersForm = new TCIndicatorsRecordersForm(ApplicationMode.Edit);
                        tcIndicatorsRecordersForm.CalTaskData = taskInfo;
                        tcIndicatorsRecordersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        tcIndicatorsRecordersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_Transmitters:
                        TCTransmittersForm tcTransmittersForm = new TCTransmittersForm(ApplicationMode.Edit);
                        tcTransmittersForm.CalTaskData = taskInfo;
                        tcTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        tcTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                        TCSwitchesThermostatsForm tcSwitchesThermostatsForm = new TCSwitchesThermostatsForm(ApplicationMode.Edit);
                        tcSwitchesThermostatsForm.CalTaskData = taskInfo;
                        tcSwitchesThermostatsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        tcSwitchesThermostatsForm.ShowDialog();

                        break;
                    #endregion
                    #region Flow
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                        FlowDeltaPressureFlowmetersForm flowDeltaPressureFlowmetersForm = new FlowDeltaPressureFlowmetersForm(ApplicationMode.Edit);
                        flowDeltaPressureFlowmetersForm.CalTaskData = taskInfo;
                        flowDeltaPressureFlowmetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        flowDeltaPressureFlowmetersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                        FlowInstantaneousFlowmetersForm flowInstantaneousFlowmetersForm = new FlowInstantaneousFlowmetersForm(ApplicationMode.Edit);
                        flowInstantaneousFlowmetersForm.CalTaskData = taskInfo;
                        flowInstantaneousFlowmetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        flowInstantaneousFlowmetersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        FlowVolumeTotalizersForm flowVolumeTotalizersForm = new FlowVolumeTotalizersForm(ApplicationMode.Edit);
                        flowVolumeTotalizersForm.CalTaskData = taskInfo;
                        flowVolumeTotalizersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        flowVolumeTotalizersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                        FlowTachometersVortexMetersForm flowTachometersVortexMetersForm = new FlowTachometersVortexMetersForm(ApplicationMode.Edit);
                        flowTachometersVortexMetersForm.CalTaskData = taskInfo;
                        flowTachometersVortexMetersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        flowTachometersVortexMetersForm.ShowDialog();

                        break;
                    #endregion
                    #region Loop
                    case InstrumentTypeEnum.Loop_LoopIndicators:
                        LoopIndicatorsForm loopIndicatorsForm = new LoopIndicatorsForm(ApplicationMode.Edit);
                        loopIndicatorsForm.CalTaskData = taskInfo;
                        loopIndicatorsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        loopIndicatorsForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                        LoopSignalIsolatorConvertersForm loopSignalIsolatorConvertersForm = new LoopSignalIsolatorConvertersForm(ApplicationMode.Edit);
                        loopSignalIsolatorConvertersForm.CalTaskData = taskInfo;
                        loopSignalIsolatorConvertersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        loopSignalIsolatorConvertersForm.ShowDialog();
                        break;
                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                        LoopSensorsTransmittersForm loopSensorsTransmittersForm = new LoopSensorsTransmittersForm(ApplicationMode.Edit);
                        loopSensorsTransmittersForm.CalTaskData = taskInfo;
                        loopSensorsTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        loopSensorsTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                        LoopLimitSwitchesAlarmsForm loopLimitSwitchesAlarmsForm = new LoopLimitSwitchesAlarmsForm(ApplicationMode.Edit);
                        loopLimitSwitchesAlarmsForm.CalTaskData = taskInfo;
                        loopLimitSwitchesAlarmsForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        loopLimitSwitchesAlarmsForm.ShowDialog();

                        break;
                    #endregion
                    #region Pressure
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        DialPressureGaugesForm dialPressureGaugesForm = new DialPressureGaugesForm(ApplicationMode.Edit);
                        dialPressureGaugesForm.CalTaskData = taskInfo;
                        dialPressureGaugesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        dialPressureGaugesForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                        DigitalPressureGaugesForm digitalPressureGaugesForm = new DigitalPressureGaugesForm(ApplicationMode.Edit);
                        digitalPressureGaugesForm.CalTaskData = taskInfo;
                        digitalPressureGaugesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        digitalPressureGaugesForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_PressureTransmitters:
                        PressureTransmittersForm pressureTransmittersForm = new PressureTransmittersForm(ApplicationMode.Edit);
                        pressureTransmittersForm.CalTaskData = taskInfo;
                        pressureTransmittersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        pressureTransmittersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_IPConverters:
                        PressureIPConvertersForm pressureIPConvertersForm = new PressureIPConvertersForm(ApplicationMode.Edit);
                        pressureIPConvertersForm.CalTaskData = taskInfo;
                        pressureIPConvertersForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        pressureIPConvertersForm.ShowDialog();

                        break;
                    case InstrumentTypeEnum.P_PressureSwitches:
                        PressureSwitchesForm pressureSwitchesForm = new PressureSwitchesForm(ApplicationMode.Edit);
                        pressureSwitchesForm.CalTaskData = taskInfo;
                        pressureSwitchesForm.UpdateTaskDataEvent += new UpdateTaskDataHandler(UpdateSelectedTask);
                        pressureSwitchesForm.ShowDialog();

                        break;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
        }

        /// <summary>
        /// Double-clicking a task opens it for editing, except in column 0, the upload check box,
        /// which is left to its own click.
        /// </summary>
        private void dgvTasks_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        { 
            if (e.ColumnIndex == 0) return;

            // The cell-mouse arguments are passed on as plain EventArgs, which the edit handler
            // ignores.
            tsbtnEditTask_Click(sender, e); 
        }
        /// <summary>
        /// Shared by the tool-strip delete button and the delete item of the task context menu.
        /// </summary>
        private void tsbtnDeleteTask_Click(object sender, EventArgs e)
        {
            DeleteSelectedTaskInfo();
        }

        /// <summary>
        /// Marks the selected tasks for upload. When SystemDeployVersion is 0, the whole request is
        /// refused once the download list already holds the maximum number of tasks.
        /// </summary>
        private void tsbtnAddToUploadList_Click(object sender, EventArgs e)
        {
            try
            {
                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();
                if (SystemDeployVersion == 0)
                {
                    // The count is read once before the loop in AddTaskToUploadList. Several tasks
                    // selected together are then all inserted even if they pass the cap.
                    int count = calTaskUIProcess.GetDownloadTaskDataCount();

                    if (count >= Constant.MAXIMUM_DEMO_TASKS_COUNT)
                    {
                        MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), Constant.MAXIMUM_DEMO_TASKS_COUNT),
                                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }

                // Database errors from the insert loop end in the catch below.
                AddTaskToUploadList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                                MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Unmarks the selected tasks for upload. There is no count check because removing entries
        /// cannot pass the cap.
        /// </summary>
        private void tsbtnRemoveFromUploadList_Click(object sender, EventArgs e)
        {
            try
            { 
                RemoveTaskFromUploadList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                                MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows exactly one of the add and remove upload commands, chosen by the check-box value
        /// in column 0 of the selected task.
        /// </summary>
        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvTasks.SelectedRows == null || this.dgvTasks.SelectedRows.Count == 0 ||
                 this.dgvTasks.SelectedRows[0].Tag == null)
                {
                    return;
                }
                DataGridViewRow row = this.dgvTasks.SelectedRows[0];

                bool ifDownloaded = true;
                // TryParse sets its output to false when it fails, so the initial true does not
                // survive unparsable text, and the add command is shown then.
                bool.TryParse(row.Cells[0].Value.ToString(), out ifDownloaded);

                // The toolbar button and the context menu item are switched together, so both
                // places always offer the same command.
                this.tsbtnAddToUploadList.Visible = this.tsmAddToUploadList.Visible = !ifDownloaded;
                this.tsbtnRemoveFromUploadList.Visible = this.tsmRemoveFromUploadList.Visible = ifDownloaded;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                                MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// A right-click first moves the current cell to the clicked row, when that row is not
        /// already selected, so that the context menu acts on it. The menu then opens at the screen
        /// mouse position.
        /// </summary>
        private void dgvTasks_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!this.dgvTasks.Rows[e.RowIndex].Selected)
                    {
                        // With FullRowSelect, setting CurrentCell selects the whole row and raises
                        // dgvTasks_SelectionChanged, which updates the upload commands before the
                        // menu is shown.
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[e.RowIndex].Cells[0];//選中滑鼠懸住的單元格
                    } 
                    // Control.MousePosition is in screen coordinates, which is what
                    // ContextMenuStrip.Show(int, int) expects.
                    this.cmsTaskList.Show(Control.MousePosition.X, Control.MousePosition.Y);//控件的絕對座標
                } 
            }
            catch
            {

            }

        }

        private void dgvTasks_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        { 
        }
        /// <summary>
        /// Lets the user change the custom range in a dialog seeded with the dates now shown, then
        /// reruns the schedule query with the dialog as sender.
        /// </summary>
        private void tsbtnEditCustom_Click(object sender, EventArgs e)
        {
            try
            {
                QueryScheduleForm queryScheduleForm = new QueryScheduleForm();
                DateTime startDate, endDate;

                startDate = DateTime.Now.Date;
                endDate = DateTime.Now.Date.AddMonths(1).Date;


                // After any query the labels hold yyyy-MM-dd text, which TryParse reads back.
                // TryParse writes its output even when it fails.
                DateTime.TryParse(this.txtStartDateTime.Text, out startDate);
                DateTime.TryParse(this.txtEndDateTime.Text, out endDate);

                queryScheduleForm.StartDateTime = startDate;
                queryScheduleForm.EndDateTime = endDate;

                DialogResult result = queryScheduleForm.ShowDialog();
                // Cancel leaves the grids and settings untouched. Any other result reruns the
                // query.
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // Passing the dialog as sender is what lets the Custom branch take the dialog's
                // dates when no settings file exists. The null arguments are never read.
                this.tscboSchedule_SelectedIndexChanged(queryScheduleForm, null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        #region Methods

        /// <summary>
        /// Restores the saved schedule choice from the settings file and reruns the query for it.
        /// When the file or the CalibrationSchedule node is missing, the method returns quietly and
        /// the constructor's first query remains on screen.
        /// </summary>
        public void LoadInstruments()
        {
            try
            {
                int index = 0;
                //read the settings.xml file
                string filePath = GlobalParameters.SettingsXMLFilePath;

                if (!File.Exists(filePath)) return;

               
                XmlDocument outDoc = new XmlDocument();
                outDoc.Load(filePath);

                //<Settings>
                XmlNode settingsNode = outDoc.DocumentElement.SelectSingleNode("//Settings//CalibrationSchedule");

                if (settingsNode == null) return;
 
                // The search is document-wide because the path starts with //. The first
                // SelectionItem anywhere is used.
                XmlNode itemNode =
                    settingsNode.SelectSingleNode("//SelectionItem");

                if (itemNode != null)
                {
                    // index stays 0 when the node is missing or its text is not an integer.
                    int.TryParse(itemNode.InnerText, out index);
                }

                // Setting SelectedIndex raises SelectedIndexChanged only when the value differs
                // from the current index, so when the combo already shows the kept choice (a
                // missing node or unparsable text gives 0) the handler is called here: each switch
                // to the view reruns the query. An index beyond the item count throws, and the
                // exception is rethrown to the caller.
                if (this.tscboSchedule.SelectedIndex == index) this.tscboSchedule_SelectedIndexChanged(this.tscboSchedule, null);
                else this.tscboSchedule.SelectedIndex = index;
            }
            catch (Exception ex)
            {
                // Unlike the event handlers, this public method shows no message box and leaves
                // error handling to its caller.
                throw ex;
            }
            finally
            {
            }
        }

        #endregion

        /// <summary>
        /// Replaces the instrument grid with the rows matching queryCondition, then numbers them
        /// and selects the first, which loads that instrument's tasks.
        /// </summary>
        private void LoadInstrumentsToDGV(string queryCondition)
        {

            try
            {
                if (this.dgvInstruments.Rows != null && this.dgvInstruments.Rows.Count > 0)
                {
                    // The old rows are cleared before the query runs, so a failed query leaves the
                    // grid empty.
                    this.dgvInstruments.Rows.Clear();
                }

                InstrumentUIProcess instrumentUIProcess = new InstrumentUIProcess();
                List<InstrumentData> instrumentsDataList = instrumentUIProcess.GetInstrumentDataList(queryCondition);

                // With no instruments there is nothing to select, so the stale task rows of the
                // previous instrument are cleared here too.
                if (instrumentsDataList == null || instrumentsDataList.Count == 0)
                {
                    if (this.dgvTasks.Rows != null && this.dgvTasks.Rows.Count > 0)
                    {
                        this.dgvTasks.Rows.Clear();
                    }
                    return;
                }
                //[#2290] Under the schedule menu, change the order of the instruments
                //the last add instrumet display at the first row
                for (int i = 0; i < instrumentsDataList.Count; i++)
                {
                    // Each instrument is inserted at row 0, so the grid shows the list in reverse
                    // order.
                    AddInstrumentToDGV(instrumentsDataList[i]);

                }
            }
            catch (Exception ex)
            {

                // Rethrown so that tscboSchedule_SelectedIndexChanged can report it. This method's
                // finally block still runs first.
                throw ex;
            }
            finally
            {
                if (this.dgvInstruments.Rows == null || this.dgvInstruments.Rows.Count == 0)
                {
                    // An empty grid means no instrument can be chosen, so every task command is
                    // off as well.
                    SetTaskButtonState(false);
                    this.tsbtnNewTask.Enabled = false;
                }
                else
                {
                    this.tsbtnNewTask.Enabled = true;

                    // The numbers are written after all inserts because each insert at row 0
                    // shifts every row below it.
                    RefreshInstrumentRow();

                    // Going through null makes the next assignment a real change even when row 0
                    // was already current. The selection then changes and
                    // dgvInstruments_SelectionChanged loads the tasks.
                    this.dgvInstruments.CurrentCell = null;
                    this.dgvInstruments.CurrentCell = this.dgvInstruments.Rows[0].Cells[0];

                    // Focus moves to the grid so that the highlighted selection is visible and the
                    // keyboard works at once.
                    this.dgvInstruments.Focus();
                }
            }
        }

        /// <summary>
        /// Inserts one blank row at the top and fills cells 0-9 in the designer's column order:
        /// number, identity, type, serial number, model, frequency, next date, manufacturer,
        /// location, customer.
        /// </summary>
        private void AddInstrumentToDGV(InstrumentData uutInstrumentdata)
        {
            this.dgvInstruments.Rows.Insert(0, 1);
            DataGridViewRow row = this.dgvInstruments.Rows[0];
            // The InstrumentData in Tag is what the selection, task, edit and export paths read
            // back later.
            row.Tag = uutInstrumentdata;

            // The number cell is left blank here, and RefreshInstrumentRow fills it once all rows
            // are in.
            row.Cells[0].Value = "";//index 
            row.Cells[1].Value = uutInstrumentdata.Identity;
            string type = string.Empty; 
            // Maps the instrument type to its display constant. A type not listed leaves the cell
            // empty.
            switch (uutInstrumentdata.UutTypeID)
            {
                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                    type = Constant.INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
                    break;
                case InstrumentTypeEnum.RTD_Transmitters:
                    type = Constant.INSTRUMENT_TYPE_RTD_TRANSMITTERS;

                    break;
                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                    type = Constant.INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;

                    break;

                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    type = Constant.INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;

                    break;
                case InstrumentTypeEnum.TC_Transmitters:
                    type = Constant.INSTRUMENT_TYPE_TC_TRANSMITTERS;

                    break;
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                    type = Constant.INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;

                    break;

                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                    type = Constant.INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
                    break;
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    type = Constant.INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
                    break;
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    type = Constant.INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
                    break;
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    type = Constant.INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
                    break;

                case InstrumentTypeEnum.Loop_LoopIndicators:
                    type = Constant.INSTRUMENT_TYPE_LOOP_INDICATORS;

                    break;
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                    type = Constant.INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;

                    break;
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    type = Constant.INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;

                    break;
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    type = Constant.INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;

                    break;
                case InstrumentTypeEnum.P_DialPressureGauges:
                    type = Constant.INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
                    break;

                case InstrumentTypeEnum.P_DigitalPressureGauges:

                    type = Constant.INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
                    break;

                case InstrumentTypeEnum.P_PressureTransmitters:

                    type = Constant.INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
                    break;
                case InstrumentTypeEnum.P_IPConverters:

                    type = Constant.INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
                    break;
                case InstrumentTypeEnum.P_PressureSwitches:

                    type = Constant.INSTRUMENT_TYPE_PRESSURE_SWITCHES;
                    break;
                default:
                    break;
            }

            row.Cells[2].Value = type;
            row.Cells[3].Value = uutInstrumentdata.SerialNumber;
            row.Cells[4].Value = uutInstrumentdata.Model;

            string item = string.Empty;
            // The frequency is shown as localized text from CommonMessageManager. A value not
            // listed leaves the cell empty.
            switch (uutInstrumentdata.CalibrationFrequency)
            {
                case CalibrationFrequencyEnum.Daily:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_DAILY");
                    break;
                case CalibrationFrequencyEnum.Weekly:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_WEEKLY");
                    break;
                case CalibrationFrequencyEnum.Monthly:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_MONTHLY");
                    break;
                case CalibrationFrequencyEnum.Quarterly:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_QUARTERLY");
                    break;
                case CalibrationFrequencyEnum.SemiAnnual:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_SEMI_ANNUAL");
                    break;
                case CalibrationFrequencyEnum.Annual:
                    item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_ANNUAL");
                    break;
                default:
                    break;
            }
            row.Cells[5].Value = item;
            // Only the date part of the next calibration date is shown, in yyyy-MM-dd form.
            row.Cells[6].Value = uutInstrumentdata.NextCalDate.ToString("yyyy-MM-dd");
            row.Cells[7].Value = uutInstrumentdata.Manufacturer;
            row.Cells[8].Value = uutInstrumentdata.Location;
            row.Cells[9].Value = uutInstrumentdata.Customer;
        }

        /// <summary>
        /// Renumbers the visible rows from 1 at the top, so three rows read 1, 2, 3 whatever order
        /// they were inserted in.
        /// </summary>
        private void RefreshInstrumentRow()
        {
            if (this.dgvInstruments.Rows == null) return;

            for (int i = 0; i < this.dgvInstruments.Rows.Count; i++)
            {
                this.dgvInstruments.Rows[i].Cells[0].Value = i + 1;
            }
            this.dgvInstruments.Refresh();
        }

        #region Task

        /// <summary>
        /// Refills the task grid with the tasks of one instrument, then numbers the rows, sets the
        /// command states and selects the first row.
        /// </summary>
        private void LoadTasks(InstrumentData instrumentData)
        {
            try
            {
                if (this.dgvTasks.Rows != null && this.dgvTasks.Rows.Count > 0)
                {
                    this.dgvTasks.Rows.Clear();
                }

                // A null instrument leaves the grid empty, and the finally block disables the task
                // commands.
                if (instrumentData == null) return;

                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();

                List<CalibrationTaskData> calTaskList = calTaskUIProcess.GetCalTasks(instrumentData);
                for (int i = 0; i < calTaskList.Count; i++)
                {
                    // As with instruments, each task is inserted at row 0, so the list shows in
                    // reverse order.
                    AddTaskToDGV(calTaskList[i]);
                }
            }
            catch (Exception ex)
            {
                // Rethrown to dgvInstruments_SelectionChanged, which shows it after the finally
                // block below has set the button states.
                throw ex;
            }
            finally
            {
                if (this.dgvTasks.Rows == null || this.dgvTasks.Rows.Count == 0)
                {
                    SetTaskButtonState(false);
                }
                else
                {
                    // All task commands come on together. dgvTasks_SelectionChanged then hides
                    // whichever of add or remove upload does not apply.
                    SetTaskButtonState(true);

                    RefreshTaskRow();

                    // Resetting through null makes selecting row 0 a real change, so
                    // dgvTasks_SelectionChanged runs and sets the upload commands for that row.
                    this.dgvTasks.CurrentCell = null;
                    this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];

                    this.dgvTasks.Focus();
                }
            }
        }

        /// <summary>
        /// Inserts one task at the top of the grid. Cell 0 holds whether the task is already in the
        /// download list, cell 1 its number (filled later), cell 2 its name and cell 3 a text
        /// summary of its parameters.
        /// </summary>
        private void AddTaskToDGV(CalibrationTaskData calTaskData)
        {
            this.dgvTasks.Rows.Insert(0, 1);
            DataGridViewRow row = this.dgvTasks.Rows[0];
            // The summary is built before anything is written to the row. If building it throws,
            // an empty row has already been inserted at row 0.
            string parameters = RefreshCalibrationTaskParameters(calTaskData);
            row.Tag = calTaskData;
            row.Cells[1].Value = "";
            row.Cells[2].Value = calTaskData.TaskName;
            row.Cells[3].Value = parameters;

            CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();
            // This is one database lookup for each task row added, done on the UI thread.
            bool ifDownloaded = calTaskUIProcess.CheckExistDownloadTaskData(calTaskData.TaskID);

            // The value is a bool, which dgvTasks_SelectionChanged reads back through ToString and
            // bool.TryParse.
            row.Cells[0].Value = ifDownloaded;

        }
        private void RefreshTaskRow()
        {
            if (this.dgvTasks.Rows == null) return;

            for (int i = 0; i < this.dgvTasks.Rows.Count; i++)
            {
                this.dgvTasks.Rows[i].Cells[1].Value = i + 1;
            }
            this.dgvTasks.Refresh();
        }
        /// <summary>
        /// Handles the editor's UpdateTaskDataEvent in Edit mode. The selected row is dropped and
        /// the updated task is inserted at the top, so an edited task always moves to row 0 and the
        /// numbering starts over.
        /// </summary>
        private void UpdateSelectedTask(UpdateTaskDataEventArgs args)
        {
            // When the editor sends no task data the grid is left as it is.
            if (args == null || args.CalTaskData == null) return;

            // This relies on the row selected when the editor was opened still being selected,
            // since the editor is modal.
            this.dgvTasks.Rows.Remove(this.dgvTasks.SelectedRows[0]);

            AddTaskToDGV(args.CalTaskData);

            if (this.dgvTasks.Rows != null && this.dgvTasks.Rows.Count > 0)
            {
                RefreshTaskRow();

                this.dgvTasks.CurrentCell = null;
                this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];

                this.dgvTasks.Focus();
            }

        }
        /// <summary>
        /// Handles the editor's UpdateTaskDataEvent in Add mode. It shows the new task at the top
        /// and puts it straight into the download list, subject to the cap when SystemDeployVersion
        /// is 0.
        /// </summary>
        private void AddNewTaskToList(UpdateTaskDataEventArgs args)
        {
            if (args == null) return;

            AddTaskToDGV(args.CalTaskData);

            if (this.dgvTasks.Rows != null && this.dgvTasks.Rows.Count > 0)
            {
                // Every insert into the download list in this control uses sequence number 1.
                int sequenceNumber = 1;

                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();

                if (SystemDeployVersion == 0)
                {
                    int count = calTaskUIProcess.GetDownloadTaskDataCount();
                    // Once the list is full the task is still created, but it shows unchecked and
                    // stays out of the download list.
                    if (count >= Constant.MAXIMUM_DEMO_TASKS_COUNT)
                    {
                        this.dgvTasks.Rows[0].Cells[0].Value = false;
                    }
                    else
                    {
                        bool ret = calTaskUIProcess.InsertDownloadTaskList(sequenceNumber, args.CalTaskData.TaskID);
                        // The check box shows the insert's return value, so a failed insert
                        // appears unchecked.
                        this.dgvTasks.Rows[0].Cells[0].Value = ret;
                    }
                }
                else
                {
                    bool ret = calTaskUIProcess.InsertDownloadTaskList(sequenceNumber, args.CalTaskData.TaskID);
                    this.dgvTasks.Rows[0].Cells[0].Value = ret;
                }

                // Enabled here because the grid may have been empty before this task, when
                // LoadTasks had turned the commands off.
                SetTaskButtonState(true);

                RefreshTaskRow();

                this.dgvTasks.CurrentCell = null;
                this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];
                this.dgvTasks.Focus();
            }
        }


        /// <summary>
        /// After confirmation, deletes the selected task rows from the database and the grid, then
        /// renumbers and reselects a row near the deleted one.
        /// </summary>
        private void DeleteSelectedTaskInfo()
        {
            try
            {
                if (this.dgvInstruments.SelectedRows == null || this.dgvInstruments.SelectedRows.Count == 0 ||
                    this.dgvInstruments.SelectedRows[0].Tag == null ||
                    this.dgvTasks.SelectedRows == null || this.dgvTasks.SelectedRows.Count == 0 ||
                    this.dgvTasks.SelectedRows[0].Tag == null)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_DELETE_TASK_FROM_INSTRUMENT, MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Button2 makes Cancel the default, so pressing Enter does not delete.
                DialogResult result = MessageBox.Show(CommonMessage.MESSAGE_Q_DELETE_ITEM, MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                bool ret = true;
                int taskIndex = 0;

                // The loop runs backwards because removing a row also removes it from
                // SelectedRows, which would shift the indices of rows still to be visited.
                for (int i = this.dgvTasks.SelectedRows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow row = this.dgvTasks.SelectedRows[i];
                    int taskId = -1;

                    // Tags may be either task type. Any other tag leaves taskId at -1, and that
                    // value is passed to DeleteCalTask.
                    if (row.Tag is BaseCalTask)
                    {
                        BaseCalTask baseTask = (BaseCalTask)row.Tag;
                        taskId = baseTask.TaskID;
                    }
                    else if (row.Tag is CalibrationTaskData)
                    {
                        CalibrationTaskData calTask = (CalibrationTaskData)row.Tag;
                        taskId = calTask.TaskID;
                    }
                    // After the loop this holds the grid index of SelectedRows[0], the last row
                    // handled, and it is used to choose the next current row.
                    taskIndex = this.dgvTasks.SelectedRows[i].Index;
                    CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();
                    calTaskUIProcess.DeleteCalTask(taskId);
                    if (ret)
                    {
                        // ret is never changed after it is set to true, so the row is removed
                        // whatever DeleteCalTask did.
                        this.dgvTasks.Rows.Remove(row);
                    }

                }                          

                if (this.dgvTasks.Rows.Count == 0)
                {
                    SetTaskButtonState(false);
                }
                else
                {
                    RefreshTaskRow();

                    this.dgvTasks.CurrentCell = null;
                    // The row that moved up into the deleted index is selected. If the deleted row
                    // was the last one, its predecessor is selected instead. Example: five rows,
                    // delete index 4, four remain, taskIndex equals Count, so index 3 is selected.
                    if (taskIndex >= 0 && taskIndex < this.dgvTasks.Rows.Count)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[taskIndex].Cells[0];
                    }
                    else if (taskIndex == this.dgvTasks.Rows.Count)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[taskIndex - 1].Cells[0];
                    }
                }

                this.dgvTasks.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
              
            }
        }

        /// <summary>
        /// Switches each task command and its context-menu twin together, so the toolbar and the
        /// right-click menu never disagree on what is allowed.
        /// </summary>
        private void SetTaskButtonState(bool enabled)
        {
            this.tsbtnEditTask.Enabled = this.tsmEditTask.Enabled = enabled;
            this.tsbtnDeleteTask.Enabled = this.tsmDeleteTask.Enabled = enabled;

            this.tsbtnAddToUploadList.Enabled = this.tsmAddToUploadList.Enabled = enabled;
            this.tsbtnRemoveFromUploadList.Enabled = this.tsmRemoveFromUploadList.Enabled = enabled;
        }
        #endregion

        #region ExportInstrumentsInformation


        /// <summary>
        /// Writes every instrument row in the grid to an .xls file made from a copy of a template
        /// shipped next to the executable, then opens the file.
        /// </summary>
        private void ExportInstrumentsCalibrationSchedule()
        {
            try
            {
                if (this.dgvInstruments.Rows == null || this.dgvInstruments.Rows.Count == 0)
                {
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = CalFolder.DocumentFolder;
                sfd.Filter = "Excel files (*.xls)|*.xls";
                // Cancelling the dialog aborts the export before any file is touched.
                if (sfd.ShowDialog() == DialogResult.Cancel) { return; }

                string xlsFile = sfd.FileName;
                DataTable dt = new DataTable();
                // The column order follows the template's sheet and differs from the grid: it adds
                // the last calibration date and puts customer before location.
                dt.Columns.AddRange(
                    new DataColumn[] {
                        new DataColumn("ColID", typeof(string)),
                        new DataColumn("ColIdentity", typeof(string)),
                        new DataColumn("ColType", typeof(string)),
                        new DataColumn("ColSerialNumber", typeof(string)), 
                        new DataColumn("ColModel", typeof(string)),
                        new DataColumn("ColCalibrationFrequency",typeof(string)),
                        new DataColumn("ColLastCalData",typeof(string)), 
                        new DataColumn("ColNextCalDate", typeof(string)) ,
                        new DataColumn("ColManufacturer", typeof(string)), 
                        new DataColumn("ColCustomer", typeof(string)) ,
                        new DataColumn("ColLocation", typeof(string)) 
                    }); 
                for (int i = 0; i < this.dgvInstruments.Rows.Count; i++)
                {
                    // Every row carries an InstrumentData tag from AddInstrumentToDGV, and the
                    // export uses that data and not the displayed cell text.
                    InstrumentData instData = (InstrumentData)this.dgvInstruments.Rows[i].Tag;

                    //type
                    string type = string.Empty;
                    switch (instData.UutTypeID)
                    {
                        #region 
                        case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                            type = Constant.INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
                            break;
                        case InstrumentTypeEnum.RTD_Transmitters:
                            type = Constant.INSTRUMENT_TYPE_RTD_TRANSMITTERS;

                            break;
                        case InstrumentTypeEnum.RTD_SwitchesThermostats:
                            type = Constant.INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;

                            break;

                        case InstrumentTypeEnum.TC_IndicatorsRecorders:
                            type = Constant.INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;

                            break;
                        case InstrumentTypeEnum.TC_Transmitters:
                            type = Constant.INSTRUMENT_TYPE_TC_TRANSMITTERS;

                            break;
                        case InstrumentTypeEnum.TC_SwitchesThermostats:
                            type = Constant.INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;

                            break;

                        case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                            type = Constant.INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
                            break;
                        case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                            type = Constant.INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
                            break;
                        case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                            type = Constant.INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
                            break;
                        case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                            type = Constant.INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
                            break;


                        case InstrumentTypeEnum.Loop_LoopIndicators:
                            type = Constant.INSTRUMENT_TYPE_LOOP_INDICATORS;

                            break;
                        case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                            type = Constant.INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;

                            break;
                        case InstrumentTypeEnum.Loop_SensorsTransmitters:
                            type = Constant.INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;

                            break;
                        case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                            type = Constant.INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;

                            break;

                        case InstrumentTypeEnum.P_DialPressureGauges:
                            type = Constant.INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
                            break;

                        case InstrumentTypeEnum.P_DigitalPressureGauges:

                            type = Constant.INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
                            break;

                        case InstrumentTypeEnum.P_PressureTransmitters:

                            type = Constant.INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
                            break;
                        case InstrumentTypeEnum.P_IPConverters:

                            type = Constant.INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
                            break;
                        case InstrumentTypeEnum.P_PressureSwitches:

                            type = Constant.INSTRUMENT_TYPE_PRESSURE_SWITCHES;
                            break;
                            #endregion
                    }

                    //calibration frenquancy
                    string item = string.Empty;
                    switch (instData.CalibrationFrequency)
                    {
                        case CalibrationFrequencyEnum.Daily:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_DAILY");
                            break;
                        case CalibrationFrequencyEnum.Weekly:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_WEEKLY");
                            break;
                        case CalibrationFrequencyEnum.Monthly:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_MONTHLY");
                            break;
                        case CalibrationFrequencyEnum.Quarterly:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_QUARTERLY");
                            break;
                        case CalibrationFrequencyEnum.SemiAnnual:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_SEMI_ANNUAL");
                            break;
                        case CalibrationFrequencyEnum.Annual:
                            item = CommonMessageManager.GetMessage("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_ANNUAL");
                            break;
                        default:
                            break;
                    }

                    // The row number is i + 1 in grid order from the top, so it matches the number
                    // column shown on screen.
                    dt.Rows.Add(new object[] { (i + 1), instData.Identity, type,
                    instData.SerialNumber,  instData.Model, item,
                    instData.LastCalDate.ToString("yyyy-MM-dd"),
                    instData.NextCalDate.ToString("yyyy-MM-dd"),
                    instData.Manufacturer,  instData.Customer,
                    instData.Location});
                }

                // The template name comes from a constant and is resolved against the application
                // folder.
                string sourceFilePath = Path.Combine(Application.StartupPath, Constant.FILENAME_TEMPLATE_INSTRUMENTS_CALIBRATION_SCHEDULE_EN);

                // The template is copied to the chosen path first, and the "List" sheet of that
                // copy is then filled from the table.
                ADOExcelCreater.Copy(sourceFilePath, xlsFile);
                ADOExcelCreater.DataTableToExcel(xlsFile, "List", dt);

                // Opens the file with whatever program the shell associates with .xls files.
                Process.Start(xlsFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {

            }
        }
        #endregion


        /// <summary>
        /// Fills the schedule combo from Constant.SCHEDULE_CALIBRATION_FREQUENCY_ITEM and selects
        /// the first entry. The array's order has to match QueryScheduleEnum, because the handler
        /// casts the index.
        /// </summary>
        private void InitializeParameters()
        {

            if (this.tscboSchedule.Items.Count > 0)
            {
                // Clearing resets the index to -1, so selecting entry 0 afterwards always counts
                // as a change and fires the handler.
                this.tscboSchedule.Items.Clear();
            }

            for (int i = 0; i < Constant.SCHEDULE_CALIBRATION_FREQUENCY_ITEM.Length; i++)
            {
                GeneralItemStruct item = Constant.SCHEDULE_CALIBRATION_FREQUENCY_ITEM[i];
                // The combo holds only the items' ToString text, and later code works with the
                // index alone.
                this.tscboSchedule.Items.Add(item.ToString());
            }
            this.txtStartDateTime.Text =
                this.txtEndDateTime.Text = string.Empty;

            // This assignment runs the schedule handler at once and fills the date labels cleared
            // just above.
            if(this.tscboSchedule.Items.Count > 0) this.tscboSchedule.SelectedIndex = 0;
            // The handler has just made the range dash visible, and hiding it here leaves only the
            // two date labels showing until the next schedule change.
            this.tslblRangeSignal.Visible = false;
        }

        /// <summary>
        /// Writes the schedule index, and for Custom also the date range, back to the settings
        /// file. It does nothing when the file or the CalibrationSchedule node is missing.
        /// </summary>
        private void SaveParameters(QueryScheduleEnum selectedItem, DateTime startDate, DateTime endDate)
        {
            string filePath = GlobalParameters.SettingsXMLFilePath;

            if (!File.Exists(filePath))
            {
                return;
            }

            XmlDocument outDoc = new XmlDocument();
            outDoc.Load(filePath);

            //<Settings>
            XmlNode settingsNode = outDoc.DocumentElement.SelectSingleNode("//Settings//CalibrationSchedule");

            if (settingsNode == null) return;

            //save the item node
            XmlNode itemNode =
                settingsNode.SelectSingleNode("//SelectionItem");

            // The enum's integer value is stored, which is what LoadInstruments parses back into
            // the combo index.
            itemNode.InnerText = ((int)selectedItem).ToString();

            //save the custom date node
            if (selectedItem == QueryScheduleEnum.Custom)
            {
                XmlNode startDateNode =
                    settingsNode.SelectSingleNode("//CustomDateRange//StartDate");
                // Dates are stored without time as yyyy-MM-dd, the form the Custom branch parses
                // back.
                startDateNode.InnerText = startDate.ToString("yyyy-MM-dd");

                XmlNode endDateNode =
                      settingsNode.SelectSingleNode("//CustomDateRange//EndDate");
                endDateNode.InnerText = endDate.ToString("yyyy-MM-dd");

            }
            // The whole document is saved on every schedule change made after the control was
            // created.
            outDoc.Save(filePath);
        }
    }


    #region upload list related
    public partial class QueryScheduleControl : UserControl
    {
        /// <summary>
        /// Adds each selected task to the download list and sets its check box to the insert
        /// result, then switches the commands to "remove".
        /// </summary>
        private void AddTaskToUploadList()
        {
            if (this.dgvTasks.SelectedRows == null || this.dgvTasks.SelectedRows.Count == 0) return;


            for (int i = 0; i < this.dgvTasks.SelectedRows.Count; i++)
            {
                DataGridViewRow row = this.dgvTasks.SelectedRows[i];
                int taskId = -1;

                // A tag of neither type leaves taskId at -1, and that value is still passed to the
                // insert.
                if (row.Tag is BaseCalTask)
                {
                    BaseCalTask baseTask = (BaseCalTask)row.Tag;
                    taskId = baseTask.TaskID;
                }
                else if (row.Tag is CalibrationTaskData)
                {
                    CalibrationTaskData calTask = (CalibrationTaskData)row.Tag;
                    taskId = calTask.TaskID;
                }
                int sequenceNumber = 1;

                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();

                bool ret = calTaskUIProcess.InsertDownloadTaskList(sequenceNumber, taskId);
                // The check box shows whether the insert succeeded, row by row.
                row.Cells[0].Value = ret;
            }

            // Commits any pending check-box edit so that it does not overwrite the values just
            // set.
            if (this.dgvTasks.IsCurrentCellDirty)
            {
                this.dgvTasks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            // The commands switch as if every insert succeeded, whatever the individual results.
            this.tsbtnAddToUploadList.Visible = this.tsmAddToUploadList.Visible = false;
            this.tsbtnRemoveFromUploadList.Visible = this.tsmRemoveFromUploadList.Visible = true;
            // RefreshEdit redraws the current cell from its stored value, so its check box shows
            // the new state.
            this.dgvTasks.RefreshEdit();
        }

        /// <summary>
        /// Removes each selected task from the download list and clears its check box when the
        /// removal succeeds, then switches the commands to "add".
        /// </summary>
        private void RemoveTaskFromUploadList()
        {
            if (this.dgvTasks.SelectedRows == null || this.dgvTasks.SelectedRows.Count == 0) return;


            for (int i = 0; i < this.dgvTasks.SelectedRows.Count; i++)
            {
                DataGridViewRow row = this.dgvTasks.SelectedRows[i];
                int sequenceNumber = 1;
                int taskId = -1;

                if (row.Tag is BaseCalTask)
                {
                    BaseCalTask baseTask = (BaseCalTask)row.Tag;
                    taskId = baseTask.TaskID;
                }
                else if (row.Tag is CalibrationTaskData)
                {
                    CalibrationTaskData calTask = (CalibrationTaskData)row.Tag;
                    taskId = calTask.TaskID;
                }
                CalibrationTaskUIProcess calTaskUIProcess = new CalibrationTaskUIProcess();

                bool ret = calTaskUIProcess.DeleteDownloadTaskList(sequenceNumber, taskId);
                // The result is inverted: a successful delete gives false, unchecked, and a failed
                // one leaves the box checked.
                row.Cells[0].Value = !ret;

            }

            if (this.dgvTasks.IsCurrentCellDirty)
            {
                this.dgvTasks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

            this.tsbtnAddToUploadList.Visible = this.tsmAddToUploadList.Visible = true;
            this.tsbtnRemoveFromUploadList.Visible = this.tsmRemoveFromUploadList.Visible = false;
            this.dgvTasks.RefreshEdit();
        }
    }
    #endregion

    #region show Task Paramaters
    public partial class QueryScheduleControl
    {
        #region task paramerters

        /// <summary>
        /// Chooses one of four summary formats by instrument type: totalizer, indicator,
        /// transmitter or switch. Types not listed give an empty string.
        /// </summary>
        private string RefreshCalibrationTaskParameters(CalibrationTaskData calTask)
        {
            try
            {
                string ret = string.Empty;

                // calTask.UUTData is read here before the helpers' own null checks, so it must be
                // set when this method is called.
                switch (calTask.UUTData.UutTypeID)
                {
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        ret = RefreshFlowVolumeTotalizersTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    case InstrumentTypeEnum.Loop_LoopIndicators:
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:

                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        ret = RefreshIndicatorTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_Transmitters:
                    case InstrumentTypeEnum.TC_Transmitters:
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                    // K-factor instruments get the transmitter format here. The totalizer has its
                    // own format with the K factor.
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters: //k-factor
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:

                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    case InstrumentTypeEnum.P_PressureTransmitters:
                    case InstrumentTypeEnum.P_IPConverters:
                        ret = RefreshTransmitterTaskParameters(calTask);
                        break;
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    case InstrumentTypeEnum.P_PressureSwitches:
                        ret = RefreshSwitchTaskParameters(calTask);
                        break;
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds "range, tolerance, calibration points" joined by ", ". The range is the output
        /// range for signal isolators and the input range for every other type.
        /// </summary>
        private string RefreshIndicatorTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder sb = new StringBuilder();

            // A missing task or instrument gives an empty summary, not an exception.
            if (taskInfo == null
                || taskInfo.UUTData == null) return sb.ToString();
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_SignalIsolatorConverters)
            {
                // The localized UUT_ITEM_OUTPUT text takes name, min, max and unit as placeholders
                // {0} to {3}.
                sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT"),
           taskInfo.UUTData.OutputItemName,
           taskInfo.UUTData.OutputMinNativeString,
           taskInfo.UUTData.OutputMaxNativeString,
           taskInfo.UUTData.OutputUnitName)).Append(", ");
            }
            else
            {
                sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
             taskInfo.UUTData.InputItemName,
             taskInfo.UUTData.InputMinNativeString,
             taskInfo.UUTData.InputMaxNativeString,
             taskInfo.UUTData.InputUnitName)).Append(", ");
            }
           

            // The tolerance and point count come last. The point count has no trailing separator,
            // so the text ends cleanly.
            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), taskInfo.UUTData.ToleranceNativeValue)).Append(", ");
            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_CALIBTATION_POINTS"), taskInfo.CalPoints));
            return sb.ToString();
        }

        /// <summary>
        /// Builds "input, output, [transfer function,] tolerance, calibration points" for
        /// transmitter-like instruments.
        /// </summary>
        private string RefreshTransmitterTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder sb = new StringBuilder();

            if (taskInfo == null
                || taskInfo.UUTData == null) return sb.ToString();

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                taskInfo.UUTData.InputItemName,
                taskInfo.UUTData.InputMinNativeString,
                taskInfo.UUTData.InputMaxNativeString,
                taskInfo.UUTData.InputUnitName)).Append(", ");


            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT"),
                taskInfo.UUTData.OutputItemName,
                taskInfo.UUTData.OutputMinNativeString,
                taskInfo.UUTData.OutputMaxNativeString,
                taskInfo.UUTData.OutputUnitName)).Append(", ");


            //tweak for flow flowmeter divison and vortex 
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.RTD_Transmitters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.TC_Transmitters
                || taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_Delta_PressureFlowmeters
                || taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_InstantaneousFlowmeters
                || taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_TachometersVortexMeters
                || taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.P_PressureTransmitters)
            {
                string transFun = string.Empty;
                // Any value other than Linear is labelled square root.
                if (taskInfo.TransferFun == TransferFunction.Linear)
                {
                    transFun = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_LINEAR");
                }
                else
                {
                    transFun = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_SQUAREROOT");
                }

                sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TANSFERFUN"), transFun)).Append(", ");
            }


            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), taskInfo.UUTData.ToleranceNativeValue)).Append(", ");
            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_CALIBTATION_POINTS"), taskInfo.CalPoints));
            return sb.ToString();
        }

        /// <summary>
        /// Builds "input, set point, tolerance, trip function" for switch-like instruments. The set
        /// point and the tolerance are both given in the input unit.
        /// </summary>
        private string RefreshSwitchTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder sb = new StringBuilder();

            if (taskInfo == null
                || taskInfo.UUTData == null) return sb.ToString();

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT"),
                taskInfo.UUTData.InputItemName,
                taskInfo.UUTData.InputMinNativeString,
                taskInfo.UUTData.InputMaxNativeString,
                taskInfo.UUTData.InputUnitName)).Append(", ");

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SETPOINT"),
                taskInfo.UUTData.SetPointNativeString, taskInfo.UUTData.InputUnitName)).Append(", ");

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"),
                taskInfo.UUTData.ToleranceNativeValue,
                taskInfo.UUTData.InputUnitName)).Append(", ");

            string swithcFun = string.Empty;
            // A switch option not listed leaves the trip function text empty.
            switch (taskInfo.SwitchOptions)
            {
                case SwitchOptionsEnum.OpenAndClosed:
                    swithcFun = MessageManager.GetMessage("UUT_ITEM_SWITCH_OPTION_BOTH");
                    break;
                case SwitchOptionsEnum.Open:
                    swithcFun = MessageManager.GetMessage("UUT_ITEM_SWITCH_OPTION_OPEN");
                    break;
                case SwitchOptionsEnum.Closed:
                    swithcFun = MessageManager.GetMessage("UUT_ITEM_SWITCH_OPTION_CLOSED");
                    break;
            }

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_SWITCH_TRIP_FUNCTION"), swithcFun));
            return sb.ToString();
        }

        /// <summary>
        /// Builds the totalizer summary from values on the task itself, not on the instrument:
        /// pulse frequency, a fixed output-flow label, K factor, total and tolerance, in that
        /// order.
        /// </summary>
        private string RefreshFlowVolumeTotalizersTaskParameters(CalibrationTaskData taskInfo)
        {
            StringBuilder sb = new StringBuilder();

            if (taskInfo == null
                || taskInfo.UUTData == null) return sb.ToString();

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_INPUT_PULSE_HZ"), taskInfo.PulseFrequency)).Append(", ");
            sb.Append(MessageManager.GetMessage("UUT_ITEM_OUTPUT_FLOW")).Append(", ");
            // The K factor is shown as units per pulse. The format string here is fixed, not
            // localized.
            sb.Append(string.Format("K : {0} {1}/P", taskInfo.KFactor, taskInfo.OutputUnitName)).Append(", ");

            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOTAL"), taskInfo.Total, taskInfo.OutputUnitName)).Append(", ");
            
            // The tolerance uses the task's own value and output unit, unlike the other formats,
            // which read UUTData.
            sb.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"), taskInfo.ToleranceNativeValue, taskInfo.OutputUnitName));
            return sb.ToString();
        }



        #endregion
    }
    #endregion
}
