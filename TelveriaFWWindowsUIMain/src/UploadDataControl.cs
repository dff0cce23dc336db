/*
 * Loads calibration tasks from a connected reference device into the dgvTasks grid, and lets the
 * user step the selected task's display through its cycles. InitialUploadCalibrationData probes
 * every machine in _machineArray and keeps only those that answer. LoadTasksFromCalibrator then
 * takes the first remaining machine and hands it to one of two loaders chosen by reference type.
 * Each loader fetches tasks one at a time, logs progress to txtMessage and adds grid rows whose
 * Tag holds the task object. The cycle buttons later read that row Tag together with the cycle
 * number stored in tslblCycleAsFound.Tag, so a scan and a load must come before navigation does
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.Machine.Base;
using System.IO.Ports;


namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        /// <summary>
        /// Load Archive data
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">The event arguments</param>
        private void tsbtnLastCycle_Click(object sender, EventArgs e)
        {
            // Steps the selected task back one cycle. The current cycle is read from
            // tslblCycleAsFound.Tag and decremented, then passed with the task to the Set...Data
            // method that matches the task's instrument type.
            try
            {
                // Stepping back always leaves a later cycle, so both Next buttons are enabled
                // first. This happens even when a check below returns early.
                tsbtnNextCycleAsFound.Enabled = true;
                tsbtnNextCycleAsLeft.Enabled = true;
                // With no Tag on the cycle label, no cycle is on display, so there is nothing to
                // step from.
                if (tslblCycleAsFound.Tag == null)
                {
                    return;
                }
                int currentUICycleNumber = 0;
                // The TryParse result is not checked. If the Tag text does not parse,
                // currentUICycleNumber stays 0 and is stepped from there.
                Int32.TryParse(this.tslblCycleAsFound.Tag.ToString(), out currentUICycleNumber);
                // Only the first selected row is used, even when several rows are selected.
                if (this.dgvTasks.SelectedRows != null && this.dgvTasks.SelectedRows.Count > 0)
                {
                    if (this.dgvTasks.SelectedRows[0].Tag != null)
                    {
                        object objTask = this.dgvTasks.SelectedRows[0].Tag;
                        if (objTask == null)
                        {
                            return;
                        }
                        // The as-cast gives null for any row Tag that is not a
                        // FenvoLixTaskInfoBase, and such rows are left untouched.
                        FenvoLixTaskInfoBase taskInfo = objTask as FenvoLixTaskInfoBase;
                        if (taskInfo != null && taskInfo.UUTData != null)
                        {
                            // The decremented number is passed on but not written back to
                            // tslblCycleAsFound.Tag here. For example, Tag "2" becomes 1 and
                            // disables both Last buttons, while Tag "3" becomes 2 and leaves them
                            // enabled.
                            currentUICycleNumber--;
                            if (currentUICycleNumber == 1)
                            {
                                this.tsbtnLastCycleAsFound.Enabled = false;
                                this.tsbtnLastCycleAsLeft.Enabled = false;
                            }

                            // Each case casts the row's task to the concrete type implied by
                            // UutTypeID, so a mismatch throws InvalidCastException, which the
                            // catch reports. Types with no case here, such as the pressure switch
                            // tasks loaded by LoadFenvoLixCalibrationData, change only the button
                            // states.
                            switch (taskInfo.UUTData.UutTypeID)
                            {
                                case InstrumentTypeEnum.P_DialPressureGauges:
                                    {
                                        FenvoLixDialPressureGaugeTaskInfo tempTaskInfo =
                                        (FenvoLixDialPressureGaugeTaskInfo)taskInfo;
                                        SetFenvoLixDialPressureGaugeData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }


                                case InstrumentTypeEnum.P_DigitalPressureGauges:
                                    {
                                        FenvoLixDigitalPressureGaugeTaskInfo tempTaskInfo =
                                        (FenvoLixDigitalPressureGaugeTaskInfo)taskInfo;
                                        SetFenvoLixDigitalPressureGaugeData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                                case InstrumentTypeEnum.P_PressureTransmitters:
                                    {
                                        FenvoLixPressureTransmitterTaskInfo tempTaskInfo =
                                        (FenvoLixPressureTransmitterTaskInfo)taskInfo;
                                        SetFenvoLixPressureTransmitterData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                                case InstrumentTypeEnum.P_IPConverters:
                                    {
                                        FenvoLixIPConverterTaskInfo tempTaskInfo = (FenvoLixIPConverterTaskInfo)taskInfo;

                                        SetFenvoLixIPConverterData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler ends here. The localized message is used as a
                // format string with ex.Message inserted, and nothing propagates further.
                MessageBox.Show(string.Format((string)MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                                MessageManager.GetMessage("MESSAGE_E_ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// load next data
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">The event arguments</param>
        private void tsbtnNextCycle_Click(object sender, EventArgs e)
        {
            // Mirrors tsbtnLastCycle_Click, but steps forward and disables the Next buttons when
            // the task's last repeat is reached.
            try
            {
                // Stepping forward always leaves an earlier cycle, so both Last buttons are
                // enabled before any early return.
                this.tsbtnLastCycleAsFound.Enabled = true;
                this.tsbtnLastCycleAsLeft.Enabled = true;
                if (this.tslblCycleAsFound.Tag == null)
                {
                    return;
                }
                
                int currentUICycleNumber = 0;
                Int32.TryParse(this.tslblCycleAsFound.Tag.ToString(), out currentUICycleNumber);
                if (this.dgvTasks.SelectedRows != null && this.dgvTasks.SelectedRows.Count > 0)
                {
                    if (this.dgvTasks.SelectedRows[0].Tag != null)
                    {
                        object objTask = this.dgvTasks.SelectedRows[0].Tag;
                        if (objTask == null)
                        {
                            return;
                        }
                        FenvoLixTaskInfoBase taskInfo = objTask as FenvoLixTaskInfoBase;
                        if (taskInfo != null && taskInfo.UUTData != null)
                        {
                            // The test is equality with taskInfo.Repeats. For example, with
                            // Repeats 3, Tag "2" becomes 3 and disables both Next buttons, while
                            // Tag "1" becomes 2 and keeps them enabled.
                            currentUICycleNumber++;
                            //设置上一循环，下一循环按钮的状态
                            if (currentUICycleNumber == taskInfo.Repeats)
                            {
                                this.tsbtnNextCycleAsFound.Enabled = false;
                                this.tsbtnNextCycleAsLeft.Enabled = false;
                            }
                            // The same type dispatch as in the Last handler. An unmatched type or
                            // a cast failure behaves the same way.
                            switch (taskInfo.UUTData.UutTypeID)
                            {
                                case InstrumentTypeEnum.P_DialPressureGauges:
                                    {
                                        FenvoLixDialPressureGaugeTaskInfo tempTaskInfo =
                                        (FenvoLixDialPressureGaugeTaskInfo)taskInfo;
                                        SetFenvoLixDialPressureGaugeData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }


                                case InstrumentTypeEnum.P_DigitalPressureGauges:
                                    {
                                        FenvoLixDigitalPressureGaugeTaskInfo tempTaskInfo =
                                        (FenvoLixDigitalPressureGaugeTaskInfo)taskInfo;
                                        SetFenvoLixDigitalPressureGaugeData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                                case InstrumentTypeEnum.P_PressureTransmitters:
                                    {
                                        FenvoLixPressureTransmitterTaskInfo tempTaskInfo =
                                        (FenvoLixPressureTransmitterTaskInfo)taskInfo;
                                        SetFenvoLixPressureTransmitterData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                                case InstrumentTypeEnum.P_IPConverters:
                                    {
                                        FenvoLixIPConverterTaskInfo tempTaskInfo = (FenvoLixIPConverterTaskInfo)taskInfo;

                                        SetFenvoLixIPConverterData(currentUICycleNumber, tempTaskInfo);
                                        break;
                                    }

                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format((string)MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                                MessageManager.GetMessage("MESSAGE_E_ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rescans the reference devices: it clears the message box and lvwReference, then keeps
        /// each machine whose port check succeeds. Exceptions are passed to the caller.
        /// </summary>
        public void InitialUploadCalibrationData()
        {
            try
            {
                // Refresh repaints the cleared controls right away, before the port checks below
                // run.
                this.txtMessage.Clear();
                this.txtMessage.Refresh();
                if (this.lvwReference.Items.Count > 0)
                {
                    this.lvwReference.Items.Clear();
                }
                if (this.lvwReference.Groups.Count > 0)
                {
                    this.lvwReference.Groups.Clear();
                }
                this.lvwReference.Refresh();

                bool isScanned = false;

                if (_machineArray != null)
                {
                    // Walking from the last index down to zero lets Remove drop a machine without
                    // shifting the indexes still to be visited.
                    for (int index = _machineArray.Count - 1; index > -1; index--)
                    {
                        BaseMachine machine = _machineArray[index];
                        // Each responding machine is added to the reference list, and the "found"
                        // message is appended once per machine.
                        if (machine.CheckPortConnection())
                        {
                            this.AddMachineToDGV(machine);
                            this.RefreshTextBox(this.txtMessage, MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                            isScanned = true;
                        }
                        else
                        {
                            // An unreachable machine's serial port is closed before the machine
                            // leaves the list, so no open port is left behind once the machine is
                            // dropped.
                            if (machine.SerialPort.IsOpen)
                            {
                                machine.SerialPort.Close();
                            }
                            this._machineArray.Remove(machine);
                        }


                    }
                }
                // If no machine answered, a placeholder entry is added and the hint names the scan
                // button by its current text.
                if (isScanned == false)
                {
                    this.AddNoReference();
                    this.RefreshTextBox(this.txtMessage,
                        string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), btnScanReference.Text));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

            }

        }


        /// <summary>
        /// Load Calibrations from front panel of calibrator
        /// </summary>
        private void LoadTasksFromCalibrator()
        {

            // The counter is reset per load because SetADT223ATaskListInfo increments it for every
            // calibrated, matched task to apply the demo limit.
            this._canSaveCalibrationDataCount = 0;

            try
            {
                BaseMachine machine = null;
                // Only the first machine in _machineArray is used, even if the scan kept several.
                if (this._machineArray != null && this._machineArray.Count > 0)
                {
                    machine = this._machineArray[0];

                }
                else
                {
                    MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"),
                    this.btnScanReference.Text),
                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

                    return;

                }

                // The connection is checked again here, since the device may have gone away after
                // the scan.
                bool isConnection = CheckConnection(machine);
                if (!isConnection)
                {
                    MessageBox.Show(MessageManager.GetMessage("MESSAGE_I_BUILD_CONNECTION_BY_CLICK_SCAN_BUTTON"),
                     MessageManager.GetMessage("MESSAGE_I_INFORMATION"),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information,
                     MessageBoxDefaultButton.Button1);
                    return;

                }

                // The message box and grid are cleared only after both checks pass. An early
                // return above therefore leaves the previous rows in place.
                this.txtMessage.Clear();
                this.txtMessage.Refresh();
                this.SetDataResultControl();
                if ((this.dgvTasks.Rows != null) && (this.dgvTasks.Rows.Count > 0))
                {
                    this.dgvTasks.Rows.Clear();
                }
                // Only DPC and APC load anything. For any other ReferenceType the grid stays
                // empty, but the Tag below is still set.
                switch (machine.ReferenceVersion.ReferenceType)
                {
                    case ReferenceTypeEnum.DPC:
                        LoadADT223ACalibrationData(machine);
                        break;
                    case ReferenceTypeEnum.APC:
                        LoadFenvoLixCalibrationData(machine);
                        break;
                }
                // The grid's Tag keeps the machine's EquipData alongside the rows loaded from that
                // machine.
                this.dgvTasks.Tag = machine.EquipData;
            }
            catch (Exception ex)
            {
                // Exceptions passed on by either loader end here as an error box showing the raw
                // message.
                MessageBox.Show((string)ex.Message,
                MessageManager.GetMessage("MESSAGE_E_ERROR"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // This also runs after the early returns above. In that case the grid was never
                // cleared, so the first of the previous rows is selected again.
                if ((this.dgvTasks.Rows != null) && (this.dgvTasks.Rows.Count > 0))
                {
                    // Clearing CurrentCell first makes the next assignment a real change of the
                    // current cell, even when cell [0,0] was already current.
                    this.dgvTasks.CurrentCell = null;
                    this.dgvTasks.CurrentCell = this.dgvTasks.Rows[0].Cells[0];
                    this.dgvTasks.Refresh();
                }
            }
        }

        /// <summary>
        /// load calibration data from ADT223A
        /// </summary>
        /// <param name="machine"></param>
        private void LoadADT223ACalibrationData(BaseMachine machine)
        {
            // ADT223A tasks are fetched by zero-based index, unlike FenvoLix tasks, which start at
            // 1.
            try
            {
                // This ADT223ACalTask instance only serves to count and fetch tasks. Each fetched
                // task is a new object returned by GetTaskParameter.
                ADT223ACalTask task = new ADT223ACalTask();
                ADT223AMachine adtMachine = (ADT223AMachine)machine;
                // A cast failure or a zero count returns before any row is added, leaving the grid
                // that the caller cleared empty.
                int taskCount = task.GetTaskCount(adtMachine);
                if (taskCount == 0)
                {
                    this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISH_NO_DATA"));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                    return;
                }
                this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_BEGIN_LOADING_DATA"));
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.AppendText("*");
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.ScrollToCaret();
                this.txtMessage.Refresh();
                // Unlike the FenvoLix loader, this counter advances only for tasks that load, so
                // the grid numbers have no gaps. For example, with 3 tasks and the second failing,
                // the rows are numbered 1 and 2, and the log reads loaded 1/3, failed 2/3, loaded
                // 3/3.
                Int32 currentLoadingNumber = 0;
                for (int i = 0; i < taskCount; i++)
                {
                    ADT223ACalTask taskInfo = task.GetTaskParameter(adtMachine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        // The failure line reports the device position i + 1 out of taskCount, not
                        // a grid number.
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), (i + 1), taskCount));
                    }
                    else
                    {
                        currentLoadingNumber++;
                        this.SetADT223ATaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, (i + 1), taskCount));
                    }
                    currentText.AppendLine("*");

                    // Each task's lines are appended and repainted inside the loop, so progress
                    // shows while the fetches run.
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD"));
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.ScrollToCaret();
                this.txtMessage.Refresh();
            }
            catch (Exception ex)
            {
                // Rethrown to LoadTasksFromCalibrator, which shows the message.
                throw ex;
            }
        }

        /// <summary>
        /// load data from FenvoLix
        /// </summary>
        /// <param name="machine"></param>
        private void LoadFenvoLixCalibrationData(BaseMachine machine)
        {
            try
            {
                // A machine that is not a FenvoLixMachine throws InvalidCastException here, which
                // the caller reports.
                FenvoLixMachine on811Machine = (FenvoLixMachine)machine;
                // One instance per instrument type is created only to count and fetch tasks of
                // that type from the device.
                FenvoLixDialPressureGaugeTaskInfo taskParameter = new FenvoLixDialPressureGaugeTaskInfo();
                int numberOf811DialPressureGauge = taskParameter.GetTaskCount(on811Machine);
                FenvoLixDigitalPressureGaugeTaskInfo taskParameter2 = new FenvoLixDigitalPressureGaugeTaskInfo();
                int numberOf811DigitalPressureGauge = taskParameter2.GetTaskCount(on811Machine);
                FenvoLixPressureTransmitterTaskInfo taskParameter3 = new FenvoLixPressureTransmitterTaskInfo();
                int numberOf811PressureTransmitter = taskParameter3.GetTaskCount(on811Machine);
                FenvoLixPressureSwitchTaskInfo taskParameter4 = new FenvoLixPressureSwitchTaskInfo();
                int numberOf811PressureSwitch = taskParameter4.GetTaskCount(on811Machine);
                FenvoLixIPConverterTaskInfo taskParameter5 = new FenvoLixIPConverterTaskInfo();
                int numberOf811IPConverter = taskParameter5.GetTaskCount(on811Machine);
                Int32 currentLoadingNumber = 0;
                // The total is the denominator in every progress line. The five loops below run in
                // this order, so grid rows are grouped by type: dial gauges, digital gauges,
                // transmitters, switches, then I/P converters.
                Int32 totalNumber = numberOf811DialPressureGauge + numberOf811DigitalPressureGauge + numberOf811PressureTransmitter
                    + numberOf811PressureSwitch + numberOf811IPConverter;
                if (totalNumber == 0)
                {
                    this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISH_NO_DATA"));
                    this.txtMessage.AppendText(Environment.NewLine);
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                    return;
                }
                this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_BEGIN_LOADING_DATA"));
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.AppendText("*");
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.ScrollToCaret();
                this.txtMessage.Refresh();
                // FenvoLix task indexes run from 1 to the count, inclusive.
                for (int i = 1; i <= numberOf811DialPressureGauge; i++)
                {
                    // The running number advances before the fetch, so failures use up a number
                    // and the grid numbers can have gaps. For example, with 2 dial gauges and 1
                    // digital gauge, a failure of dial gauge 2 gives rows numbered 1 and 3 out of
                    // 3.
                    currentLoadingNumber++;
                    FenvoLixDialPressureGaugeTaskInfo taskInfo = taskParameter.GetTaskParameter(on811Machine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), currentLoadingNumber, totalNumber));
                    }
                    else
                    {
                        // The task is passed with its running number, which becomes its position
                        // in the whole load.
                        this.SetADT761TaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, currentLoadingNumber, totalNumber));
                    }
                    currentText.AppendLine("*");
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }

                // Digital gauges continue the same running number after the dial gauges.
                for (int i = 1; i <= numberOf811DigitalPressureGauge; i++)
                {
                    currentLoadingNumber++;
                    FenvoLixDigitalPressureGaugeTaskInfo taskInfo = taskParameter2.GetTaskParameter(on811Machine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), currentLoadingNumber, totalNumber));
                    }
                    else
                    {

                        this.SetADT761TaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, currentLoadingNumber, totalNumber));
                    }
                    currentText.AppendLine("*");
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                // Pressure transmitters continue the running number.
                for (int i = 1; i <= numberOf811PressureTransmitter; i++)
                {
                    currentLoadingNumber++;
                    FenvoLixPressureTransmitterTaskInfo taskInfo = taskParameter3.GetTaskParameter(on811Machine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), currentLoadingNumber, totalNumber));
                    }
                    else
                    {
                        this.SetADT761TaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, currentLoadingNumber, totalNumber));
                    }
                    currentText.AppendLine("*");
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                // Pressure switches are loaded and numbered here, even though the cycle buttons
                // have no case for them.
                for (int i = 1; i <= numberOf811PressureSwitch; i++)
                {
                    currentLoadingNumber++;
                    FenvoLixPressureSwitchTaskInfo taskInfo = taskParameter4.GetTaskParameter(on811Machine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), currentLoadingNumber, totalNumber));
                    }
                    else
                    {

                        this.SetADT761TaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, currentLoadingNumber, totalNumber));
                    }
                    currentText.AppendLine("*");
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }
                // I/P converters come last, so their numbers end at totalNumber.
                for (int i = 1; i <= numberOf811IPConverter; i++)
                {
                    currentLoadingNumber++;
                    FenvoLixIPConverterTaskInfo taskInfo = taskParameter5.GetTaskParameter(on811Machine, i);
                    StringBuilder currentText = new StringBuilder();
                    if (taskInfo == null || taskInfo.UUTData == null)
                    {
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_IDENTITY_LOADING_FAILS"), currentLoadingNumber, totalNumber));
                    }
                    else
                    {
                        this.SetADT761TaskListInfo(taskInfo, currentLoadingNumber);//increase 
                        currentText.AppendLine(String.Format(MessageManager.GetMessage("MESSAGE_I_LOADING_FINISHED"), taskInfo.UUTData.Identity, currentLoadingNumber, totalNumber));
                    }
                    currentText.AppendLine("*");
                    this.txtMessage.AppendText(currentText.ToString());
                    this.txtMessage.ScrollToCaret();
                    this.txtMessage.Refresh();
                }

                // The finish line is written after all five loops, whether or not some tasks
                // failed.
                this.txtMessage.AppendText(MessageManager.GetMessage("MESSAGE_I_FINISH_DOWNLOAD"));
                this.txtMessage.AppendText(Environment.NewLine);
                this.txtMessage.ScrollToCaret();
                this.txtMessage.Refresh();
            }
            catch (Exception ex)
            {
                // Rethrown to LoadTasksFromCalibrator, which shows the message.
                throw ex;
            }
        }

        /// <summary>
        /// add calibration data from ADT223A to the task list
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <param name="number"></param>
        private void SetADT223ATaskListInfo(ADT223ACalTask taskInfo, int number)
        {
            // Adds one row and fills it by column index. Column 0 holds a bool, 1 the running
            // number, 2 the calibration status, 3 the instrument button cell and 4 the delete
            // text. Every write targets the new last row, Rows.Count - 1.
            this.dgvTasks.Rows.Add(1);
            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[1].Value = number;
            // The control's decimal separator is copied into the task before the task is stored as
            // the row Tag, where the cycle buttons later read it.
            taskInfo.NumberDecimalSeparator = this._numberDecimalSeparator;
            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Tag = taskInfo;
            // A task counts as calibrated if either its as-found or its as-left run was executed.
            // Only then is column 0 editable and the row beige.
            if ((taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed) || (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed))
            {
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[2].Value = (string)MessageManager.GetMessage("UUT_GRIDVIEW_CELL_CALIBRATED");
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Beige;
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = false;
            }
            else
            {
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[2].Value = (string)MessageManager.GetMessage("UUT_GRIDVIEW_CELL_NOT_CALIBRATED");
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = true;
            }

            // The device's identity and type are matched against stored instruments, and only the
            // first match is used.
            InstrumentUIProcess process = new InstrumentUIProcess();
            List<InstrumentData> instrumentDataList = process.GetInstrumentDataListByIdentity(taskInfo.UUTData.Identity, taskInfo.UUTData.UutTypeID);
            DataGridViewButtonCell instrumentCell = (DataGridViewButtonCell)this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[3];
            // With no stored instrument, the button cell offers to add one in red. Column 0 is
            // forced to false and read-only, overriding the editable state set above for
            // calibrated tasks.
            if ((instrumentDataList == null) || (instrumentDataList.Count == 0))
            {
                instrumentCell.Tag = null;
                instrumentCell.Value = MessageManager.GetMessage("UUT_GRIDVIEW_ADD_NEW_INSTRUMENT");
                instrumentCell.InheritedStyle.ForeColor = Color.Red;
                instrumentCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].ReadOnly = true;
            }
            else
            {
                // The matched stored instrument replaces the UUTData that came from the device, so
                // later use of the row's task sees the stored record.
                instrumentCell.Tag = instrumentDataList[0];
                taskInfo.UUTData = instrumentDataList[0];
                instrumentCell.Value = string.Format("{0}", instrumentDataList[0].Identity);
                instrumentCell.InheritedStyle.ForeColor = Color.Black;
                instrumentCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                instrumentCell.FlatStyle = FlatStyle.Flat; // Mono's button cell refuses Popup
                if ((taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed) || (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed))
                {
                    // Only tasks that are calibrated and matched to a stored instrument count
                    // toward the limit.
                    this._canSaveCalibrationDataCount++;
                    // When SystemDeployVersion is 0, the first MAXIMUM_DEMO_CALIBRATION_DATA_COUNT
                    // counted rows get true and every later counted row gets false. In any other
                    // deploy version every counted row gets true.
                    if ((this.SystemDeployVersion == 0) && (this._canSaveCalibrationDataCount > Constant.MAXIMUM_DEMO_CALIBRATION_DATA_COUNT))
                    {
                        this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                    }
                    else
                    {
                        this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = true;
                    }
                }
                else
                {
                    // A matched but uncalibrated task gets false in column 0, which stays
                    // read-only as set above.
                    this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[0].Value = false;
                }
            }
            // The delete text goes into column 4 for every row, whether or not an instrument was
            // matched.
            this.dgvTasks.Rows[this.dgvTasks.Rows.Count - 1].Cells[4].Value = MessageManager.GetMessage("UUT_GRIDVIEW_DELETE");
            this.dgvTasks.Refresh();
        }
        
    }
}
