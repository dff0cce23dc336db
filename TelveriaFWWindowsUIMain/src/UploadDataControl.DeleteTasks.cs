/*
 * Fills the upload screen's task grid dgvTasks and deletes calibration tasks from a connected
 * reference device. SetADT761TaskListInfo adds one row per task. It stores the task object in the
 * row Tag and the matched instrument record in the button cell Tag. Both delete entry points ask
 * the user to confirm, take the first entry of _machineArray and check the connection, then
 * dispatch on the reference type: DPC goes to ADT223A code and APC goes to FenvoLix code. The
 * single-row paths cast the row Tag back to a device task type. UpdateUUTCalibrationDate works out
 * last and next calibration dates from a task and stores them through InstrumentUIProcess.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.UIProcess;
using Telveria.FW.ApplicationData;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// user control for upload data
    /// </summary>
    public partial class UploadDataControl : UserControl
    {
        #region Private Method
        /// <summary>
        /// set ADT761 data result control list
        /// </summary>
        /// <param name="taskInfo">calibration task</param>
        /// <param name="number"> number of calTasks</param>
        private void SetADT761TaskListInfo(FenvoLixTaskInfoBase taskInfo, int number)
        {
            // Appends one row and then addresses it as Rows[Count - 1] throughout. Column 0 is the
            // select flag, 1 the sequence number, 2 the calibration state text, 3 the instrument
            // button and 4 the delete text.
            this.dgvTasks.Rows.Add(1);
            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[1].Value = number;
            // The control's decimal separator is copied onto the task before the task is stored in
            // the row Tag, which the delete methods later cast back.
            taskInfo.NumberDecimalSeparator = this._numberDecimalSeparator;
            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Tag = taskInfo;
            // A task counts as calibrated when either the as-found or the as-left run is Executed.
            // It gets the not-calibrated text and a white background only when neither run is
            // Executed.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed || taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[2].Value = MessageManager.GetMessage("UUT_GRIDVIEW_CELL_CALIBRATED");
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Beige;
            }
            else
            {
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[2].Value = MessageManager.GetMessage("UUT_GRIDVIEW_CELL_NOT_CALIBRATED");
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
            }

            InstrumentUIProcess proc = new InstrumentUIProcess();
            // Looks up stored instrument records by the task's UUT identity and type; when several
            // match, only the first one is used below.
            List<InstrumentData> instrumentList = proc.GetInstrumentDataListByIdentity(taskInfo.UUTData.Identity, taskInfo.UUTData.UutTypeID);

            DataGridViewButtonCell buttonCell = this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[3] as DataGridViewButtonCell;
            // With no stored instrument, the button prompts to add one, and the select flag is set
            // false and made read-only, so the row cannot be chosen.
            if (instrumentList == null || instrumentList.Count == 0)
            {
                buttonCell.Tag = null;
                buttonCell.Value = MessageManager.GetMessage("UUT_GRIDVIEW_ADD_NEW_INSTRUMENT");
                buttonCell.InheritedStyle.ForeColor = Color.Red;
                buttonCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = true;
            }
            else
            {
                // For pressure transmitters the output range and unit come from the task's own UUT
                // data. They are copied onto the stored record before the next steps replace
                // taskInfo.UUTData with that record; without this copy they would be lost.
                if(taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.P_PressureTransmitters )
                {
                    instrumentList[0].OutputMinNativeString = taskInfo.UUTData.OutputMinNativeString;
                    instrumentList[0].OutputMaxNativeString = taskInfo.UUTData.OutputMaxNativeString;
                    instrumentList[0].OutputUnitName = taskInfo.UUTData.OutputUnitName;
                }

                // The same instrument object becomes both the button cell Tag and the task's
                // UUTData, so a change made through one is seen through the other.
                buttonCell.Tag = instrumentList[0];
                taskInfo.UUTData = instrumentList[0];
                buttonCell.Value = string.Format("{0}", instrumentList[0].Identity);
                buttonCell.InheritedStyle.ForeColor = Color.Black;
                buttonCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                buttonCell.FlatStyle = FlatStyle.Flat; // Mono's button cell refuses Popup
                if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed || taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)
                {
                    // _canSaveCalibrationDataCount is a field that grows across calls, by one for
                    // each calibrated task with a matching instrument, and nothing here resets it.
                    // When SystemDeployVersion is 0, rows past MAXIMUM_DEMO_CALIBRATION_DATA_COUNT
                    // are added unselected but stay editable. For example, with a limit of N, the
                    // first N such rows are checked and row N+1 is not.
                    _canSaveCalibrationDataCount++;
                    if (this.SystemDeployVersion == 0 && _canSaveCalibrationDataCount > Constant.MAXIMUM_DEMO_CALIBRATION_DATA_COUNT)
                    {
                        this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                    }
                    else
                    {
                        this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = true;
                    }
                    this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = false;
                }
                else
                {
                    // A task that has a matching instrument but no executed run can never be
                    // selected.
                    this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                    this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = true;
                }
            }

            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[4].Value = MessageManager.GetMessage("UUT_GRIDVIEW_DELETE");
            this.dgvTasks.Refresh();
        }
    
        /// <summary>
        /// delete all tasks from calibrator
        /// </summary>
        private void DeleteAllTasksFromCalibrator()
        {
            try
            {
                // Button2 is the default, so pressing Enter picks Cancel; only an explicit OK goes
                // on to delete.
                var questionResult = MessageBox.Show(MessageManager.GetMessage("MESSAGE_Q_DELETE_ALL"), MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (questionResult == DialogResult.Cancel)
                {
                    return;
                }

                BaseMachine machine = null;
                // Only the first machine is used. A null or empty _machineArray ends the method
                // with the same hint as a failed connection check, formatted with the scan
                // button's caption.
                if (this._machineArray != null && this._machineArray.Count > 0)
                {
                    machine = this._machineArray[0];
                }
                else
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                bool connectStatus = this.CheckConnection(machine);
                if (!connectStatus)
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Earlier output is cleared before the device call, so any failure text shown
                // below stands alone.
                this.txtMessage.Clear();

                bool delFlag = true;
                // The reference type decides the concrete machine class. The casts expect DPC
                // machines to be ADT223AMachine and APC machines to be FenvoLixMachine, and they
                // throw for anything else.
                switch (machine.ReferenceVersion.ReferenceType)
                {
                    case ReferenceTypeEnum.DPC:
                        ADT223AMachine currentADT223AMachine = (ADT223AMachine)machine;
                        ADT223ACalTask ADT223ACalTask = new ADT223ACalTask();
                        // A new, empty task object serves only to call DeleteAllTaskInfo on the
                        // given machine.
                        delFlag =  ADT223ACalTask.DeleteAllTaskInfo(currentADT223AMachine);
                        if( !delFlag )
                        {
                            this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_E_FAILED_DELETE_ALL_DATA"));
                            this.txtMessage.AppendText(Environment.NewLine);
                            this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_KEEP_OPERATING_SCREEN_OUT_OF_TASK_MANAGER"));
                        }
                        break;

                    case ReferenceTypeEnum.APC:
                        FenvoLixMachine currentMachine = (FenvoLixMachine)machine;
                        FenvoLixTaskInfoBase taskInfo = new FenvoLixTaskInfoBase();
                        // An APC failure writes no message, and the grid and message box are left
                        // as they were.
                        delFlag = taskInfo.DeleteAllTaskInfo(currentMachine);
                        break;
                    default:
                        // Any other reference type returns without touching the grid.
                        return;
                }

                // On success the grid is emptied and SetDataResultControl resets the result area;
                // the message box then shows only the completion text.
                if (delFlag)
                {
                    this.dgvTasks.Rows.Clear();
                    this.SetDataResultControl();
                    this.txtMessage.Clear();
                    this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_FINISHED_DELETE_ALL_DATA"));
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// delete selected tasks from calibrator
        /// </summary>
        private void DeleteSelectedTasksFromCalibrator(DataGridViewRow row)
        {
            try
            {
                // Follows the same confirmation, machine and connection steps as deleting all
                // tasks, but acts only on the row passed in.
                var questionResult = MessageBox.Show(MessageManager.GetMessage("MESSAGE_Q_SURE_TO_DELETE_IT"), MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (questionResult == DialogResult.Cancel)
                {
                    return;
                }

                BaseMachine machine = null;
                if (this._machineArray != null && this._machineArray.Count > 0)
                {
                    machine = this._machineArray[0];
                }
                else
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                bool connectStatus = this.CheckConnection(machine);
                if (!connectStatus)
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), this.btnScanReference.Text), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Any reference type other than DPC or APC does nothing after the connection check
                // passes.
                switch (machine.ReferenceVersion.ReferenceType)
                {
                    case ReferenceTypeEnum.DPC:
                        DeleteSelectedTasksFromADT223A(machine, row);
                        break;

                    case ReferenceTypeEnum.APC:
                        DeleteSelectedTasksFromFenvoLix(machine, row);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// delete selected tasks from ADT223A
        /// </summary>
        /// <param name="machine"></param>
        private void DeleteSelectedTasksFromADT223A(BaseMachine machine, DataGridViewRow row)
        {
            try
            {
                // Unlike the FenvoLix path, the message box is cleared first, so only this
                // deletion's result is shown.
                this.txtMessage.Clear();
                ADT223AMachine currentMachine = (ADT223AMachine)machine;

                // The index is read before removal, because a row taken out of the grid no longer
                // keeps its old index.
                var currentIndex = row.Index;

                // The cast needs the row Tag to hold an ADT223ACalTask and throws for any other
                // object.
                ADT223ACalTask taskInfo = (ADT223ACalTask)row.Tag;

                // The grid row is removed only when the device reports success; on failure it
                // stays in place and is reselected below.
                if (taskInfo.DeleteInfo(currentMachine))
                {
                    this.dgvTasks.Rows.Remove(row);
                    this.txtMessage.AppendText(string.Format(MessageManager.GetMessage("MESSAGE_I_FINISHED_TO_DELETE_IDENTIFY"), taskInfo.UUTData.Identity));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                else
                {
                    this.txtMessage.AppendText(string.Format(MessageManager.GetMessage("MESSAGE_I_FAILED_TO_DELETE_IDENTIFY"), taskInfo.UUTData.Identity));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_KEEP_OPERATING_SCREEN_OUT_OF_TASK_MANAGER"));
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }

                // With no rows left, the result area is reset and both the delete and upload
                // toolbar buttons are disabled; otherwise both are enabled.
                if (this.dgvTasks.Rows.Count == 0)
                {
                    this.SetDataResultControl();
                    this.tsbtnDeleteTaskFromCalibrator.Enabled = false;
                    this.tsbtnUploadCalDataToDB.Enabled = false;
                }
                else
                {
                    this.tsbtnDeleteTaskFromCalibrator.Enabled = true;
                    this.tsbtnUploadCalDataToDB.Enabled = true;

                    // Example of reselection with 5 rows. Deleting index 2 leaves 4 rows, index 2
                    // is still in range, and the row that moved up into it is selected. Deleting
                    // index 4 leaves 4 rows, index 4 is out of range, and the last row, index 3,
                    // is selected.
                    if (currentIndex > 0 && currentIndex < this.dgvTasks.Rows.Count)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[currentIndex].Cells[0];
                    }
                    else if (currentIndex == 0)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];
                    }
                    else
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0];
                    }
                    // RefreshADT223ATaskRow runs only while rows remain, and only after the
                    // current cell has been set.
                    this.RefreshADT223ATaskRow();
                }
                this.dgvTasks.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// delete selected tasks from FenvoLix
        /// </summary>
        /// <param name="machine"></param>
        private void DeleteSelectedTasksFromFenvoLix(BaseMachine machine, DataGridViewRow row)
        {
            try
            {
                FenvoLixMachine currentMachine = (FenvoLixMachine)machine;

                // Read before removal for the same reason as in the ADT223A path.
                var currentIndex = row.Index;

                // The row tag must hold a FenvoLixTaskInfoBase; the cast throws for any other tag.
                FenvoLixTaskInfoBase taskInfo = (FenvoLixTaskInfoBase)row.Tag;

                // Here the messages use the TASK message keys and add no task-manager hint.
                // Earlier message text is not cleared, so the results of successive deletions
                // accumulate.
                if (taskInfo.DeleteInfo(currentMachine))
                {
                    this.dgvTasks.Rows.Remove(row);
                    this.txtMessage.AppendText(string.Format(MessageManager.GetMessage("MESSAGE_I_SUCCEED_TO_DELETE_TASK"), taskInfo.UUTData.Identity));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                else
                {
                    this.txtMessage.AppendText(string.Format(MessageManager.GetMessage("MESSAGE_I_FAILED_TO_DELETE_TASK"), taskInfo.UUTData.Identity));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }

                // The empty-grid handling and reselection rules match the ADT223A path, ending
                // with RefreshFenvoLixTaskRow. Unlike that path, no final grid Refresh is called.
                if (this.dgvTasks.Rows.Count == 0)
                {
                    this.SetDataResultControl();
                    this.tsbtnDeleteTaskFromCalibrator.Enabled = false;
                    this.tsbtnUploadCalDataToDB.Enabled = false;
                }
                else
                {
                    this.tsbtnDeleteTaskFromCalibrator.Enabled = true;
                    this.tsbtnUploadCalDataToDB.Enabled = true;

                    if (currentIndex > 0 && currentIndex < this.dgvTasks.Rows.Count)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[currentIndex].Cells[0];
                    }
                    else if (currentIndex == 0)
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];
                    }
                    else
                    {
                        this.dgvTasks.CurrentCell = this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0];
                    }
                    this.RefreshFenvoLixTaskRow();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the instrument's last and next calibration dates from a finished task and stores
        /// them. Returns false only for a task type that is neither ADT223A nor FenvoLix.
        /// </summary>
        private bool UpdateUUTCalibrationDate(BaseCalTask taskData)
        {
      
            bool bRetStatus = true;
            try
            {
                // Stays DateTime.MinValue for an ADT223A task whose state pair matches none of the
                // three cases below, and that value is then stored as the last calibration date.
                DateTime calDateTime = DateTime.MinValue;
                if (taskData is ADT223ACalTask)
                {
                    ADT223ACalTask ADTCalTask = (ADT223ACalTask)taskData;
                    if (ADTCalTask.IsCalibratedAsFound == TaskExecuteState.Executed && ADTCalTask.IsCalibratedAsLeft == TaskExecuteState.Unexecuted)
                    {
                        // Only the date part is kept, so the derived next calibration date also
                        // falls at midnight.
                        calDateTime = ADTCalTask.CalDateAsFound.Date;
                    }
                    else if (ADTCalTask.IsCalibratedAsFound == TaskExecuteState.Unexecuted && ADTCalTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                    {
                        calDateTime = ADTCalTask.CalDateAsLeft.Date;
                    }
                    else if (ADTCalTask.IsCalibratedAsFound == TaskExecuteState.Executed && ADTCalTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                    {
                        //最后记录，使用calAsFound、calAsLeft较晚的时间
                        if (ADTCalTask.CalDateAsLeft.Date > ADTCalTask.CalDateAsFound.Date)
                            calDateTime = ADTCalTask.CalDateAsLeft.Date;
                        else
                            calDateTime = ADTCalTask.CalDateAsFound.Date;
                    }
                }
                else if (taskData is FenvoLixTaskInfoBase)
                {
                    FenvoLixTaskInfoBase FenvoLixTaskInfoBase = (FenvoLixTaskInfoBase)taskData;
                    // For FenvoLix only the as-found date is used, and its time of day is kept,
                    // unlike the ADT223A branch which keeps only the date.
                    calDateTime = FenvoLixTaskInfoBase.CalDateAsFound;
                }
                else
                {
                    // Returns before any date is changed or stored.
                    bRetStatus = false;
                    return bRetStatus;
                }

                // The next date is the calibration date plus the frequency; a frequency not listed
                // leaves it at DateTime.MinValue. AddMonths clamps to the month's last day, so a
                // Monthly task calibrated on the 31st is due on the 30th of a following 30-day
                // month.
                DateTime nextCalDate = DateTime.MinValue;
                switch (taskData.UUTData.CalibrationFrequency)
                {
                    case CalibrationFrequencyEnum.Daily:
                        nextCalDate = calDateTime.AddDays(1);
                        break;

                    case CalibrationFrequencyEnum.Weekly:
                        nextCalDate = calDateTime.AddDays(7);
                        break;

                    case CalibrationFrequencyEnum.Monthly:
                        nextCalDate = calDateTime.AddMonths(1);
                        break;

                    case CalibrationFrequencyEnum.Quarterly:
                        nextCalDate = calDateTime.AddMonths(3);
                        break;

                    case CalibrationFrequencyEnum.SemiAnnual:
                        nextCalDate = calDateTime.AddMonths(6);
                        break;

                    case CalibrationFrequencyEnum.Annual:
                        nextCalDate = calDateTime.AddYears(1);
                        break;

                    default:
                        break;
                }
                // The dates are written onto the task's UUTData object, which is also the button
                // cell Tag for rows built by SetADT761TaskListInfo, and are then saved with a
                // fresh update time.
                taskData.UUTData.LastCalDate = calDateTime;
                taskData.UUTData.NextCalDate = nextCalDate;
                taskData.UUTData.UpdateDateTime = System.DateTime.Now;
                InstrumentUIProcess proc = new InstrumentUIProcess();
              
                proc.UpdateUUTCalibrationDate(taskData.UUTData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // True means the dates were computed and handed on; the result of
            // proc.UpdateUUTCalibrationDate is not checked.
            return bRetStatus;
        }
        #endregion Private Method
    }
}
