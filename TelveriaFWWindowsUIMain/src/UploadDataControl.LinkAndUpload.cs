using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.UUT;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        /// <summary>
        /// Read is enabled with the toolbar; delete all and upload only while tasks are listed.
        /// </summary>
        private void SetButtonState(bool enabled)
        {
            this.tsbtnReadTaskFromCalibrator.Enabled = enabled;
            this.tsbtnDeleteTaskFromCalibrator.Enabled = this.tsbtnUploadCalDataToDB.Enabled = enabled && this.dgvTasks.Rows.Count > 0;
        }

        private bool CheckConnection(BaseMachine baseMachine)
        {
            return baseMachine.CheckPortConnection();
        }

        /// <summary>
        /// Renumbers the rows from 1 after a row was deleted. The calibrator closes the gap too, so
        /// each task takes its row's number (ADT223A tasks are listed in the calibrator's order).
        /// </summary>
        private void RefreshADT223ATaskRow()
        {
            for (int index = 0; index < this.dgvTasks.Rows.Count; index++)
            {
                this.dgvTasks.Rows[index].Cells[1].Value = index + 1;
                ((ADT223ACalTask)this.dgvTasks.Rows[index].Tag).TaskNum = index + 1;
            }
            this.dgvTasks.Refresh();
        }

        /// <summary>
        /// The FenvoLix rows share one running number across the five task kinds, while the
        /// calibrator numbers each kind from 1 and closes the gap a deleted task leaves.
        /// </summary>
        private void RefreshFenvoLixTaskRow()
        {
            Dictionary<Type, int> kindCount = new Dictionary<Type, int>();
            for (int index = 0; index < this.dgvTasks.Rows.Count; index++)
            {
                FenvoLixTaskInfoBase task = (FenvoLixTaskInfoBase)this.dgvTasks.Rows[index].Tag;
                int count;
                kindCount.TryGetValue(task.GetType(), out count);
                kindCount[task.GetType()] = task.TaskNum = count + 1;
                this.dgvTasks.Rows[index].Cells[1].Value = index + 1;
            }
            this.dgvTasks.Refresh();
        }

        /// <summary>
        /// Opens the instrument form of the task's type in Upload mode, filled from the task; the
        /// saved instrument is linked to the row whose add cell was clicked.
        /// </summary>
        private void AddInstrumentData(InstrumentData uutData)
        {
            switch (uutData.UutTypeID)
            {
                case InstrumentTypeEnum.P_DialPressureGauges:
                    UUTDialPressureGaugesForm dialForm = new UUTDialPressureGaugesForm(ApplicationMode.Upload);
                    dialForm.InstrumentData = uutData;
                    dialForm.UpdateInstrumentDataEvent += new UpdateInstrumentDataHandler(LinkInstrumentData);
                    dialForm.ShowDialog();
                    break;
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    UUTFlowVolumeTotalizersForm totalizerForm = new UUTFlowVolumeTotalizersForm(ApplicationMode.Upload);
                    totalizerForm.InstrumentData = uutData;
                    totalizerForm.UpdateInstrumentDataEvent += new UpdateInstrumentDataHandler(LinkInstrumentData);
                    totalizerForm.ShowDialog();
                    break;
                default:
                    MessageBox.Show(MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
            }
        }

        private void LinkInstrumentData(UpdateInstrumentDataEventArgs args)
        {
            DataGridViewRow row = this.dgvTasks.Rows[_addInstrumentRowIndex];
            BaseCalTask task = (BaseCalTask)row.Tag;
            DataGridViewButtonCell cell = (DataGridViewButtonCell)row.Cells[(int)DataGridViewColumnTypeEnum.AddUUTColumn];
            cell.Tag = task.UUTData = args.InstrumentData;
            cell.Value = args.InstrumentData.Identity;
            cell.Style.ForeColor = Color.Black;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cell.FlatStyle = FlatStyle.Flat;
            bool calibrated = task.IsCalibratedAsFound == TaskExecuteState.Executed || task.IsCalibratedAsLeft == TaskExecuteState.Executed;
            row.Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].Value = calibrated;
            row.Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].ReadOnly = !calibrated;
        }

        /// <summary>
        /// Saves the results of the ticked rows with the calibrator they came from (dgvTasks.Tag)
        /// and moves each instrument's calibration dates. A result already saved is not saved again.
        /// </summary>
        private void UploadCalibrationData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.txtMessage.Clear();
                CalibrationDataUIProcess process = new CalibrationDataUIProcess();
                foreach (DataGridViewRow row in this.dgvTasks.Rows)
                {
                    if (!true.Equals(row.Cells[(int)DataGridViewColumnTypeEnum.SelectedColumn].Value))
                    {
                        continue;
                    }
                    BaseCalTask task = (BaseCalTask)row.Tag;
                    string messageID = "MESSAGE_I_UPLOAD_EXIST_IDENTIFY";
                    if (!process.CheckExistTaskByUutID(task.UUTData.UUTID, task.CalDateAsFound, task.CalDateAsLeft, task.ReferenceVersion))
                    {
                        task.TaskID = process.GetMaxCalDataID();
                        task.ReferData = (ReferenceData)this.dgvTasks.Tag;
                        task.UpdateDateTime = DateTime.Now;
                        messageID = process.InsertCalData(task) && UpdateUUTCalibrationDate(task) ? "MESSAGE_I_UPLOAD_FINISHED_IDENTIFY" : "MESSAGE_I_UPLOAD_FAILED_IDENTIFY";
                    }
                    this.txtMessage.AppendText(string.Format(MessageManager.GetMessage(messageID), task.UUTData.Identity));
                    this.txtMessage.AppendText(Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
