using System.Linq;
using System;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.Task;

namespace Telveria.FW.WindowsUI.Main
{
    #region onlyA001
    public partial class UploadDataControl
    {
        #region ADT223

        /// <summary>
        /// Fills the as-found table, chart and summary fields for a transmitter task. Each summary
        /// field shows "------" when empty and is clamped to ±100% when numeric.
        /// </summary>
        private void SetTransmitterTaskResultAsFound(ADT223ACalTask taskInfo)

        {
            if (dgvDetailAsFound.Rows.Count > 0)
            {
                dgvDetailAsFound.Rows.Clear();
            }

            // The method returns early when the as-found run was never executed, a list is
            // missing, or the point and up/down counts differ. The table has already been emptied
            // at that point, and the summary fields keep whatever they last showed.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Unexecuted || taskInfo == null || taskInfo.CalPointsList == null || taskInfo.AsFoundUpProcessList == null
                || taskInfo.AsFoundDownProcessList == null || taskInfo.CalPointsList.Count != taskInfo.AsFoundUpProcessList.Count || taskInfo.AsFoundDownProcessList.Count != taskInfo.AsFoundUpProcessList.Count
                )
            {
                return;
            }

            int outputPoints = taskInfo.OutputDecimals;
            string inputName = taskInfo.UUTData.InputUnitName;
            // Only the exact unit text "C" is replaced with the display string held in _celsius.
            // Every other unit name is shown as given.
            if (inputName == "C") inputName = _celsius;
            string outputName = taskInfo.UUTData.OutputUnitName;

            // Headers are set only when at least five columns exist, because indexes 0 to 4 are
            // used. Column 4 is made visible again here because the switch and totalizer views
            // hide it.
            if (dgvDetailAsFound.Columns.Count > 4)
            {
                dgvDetailAsFound.Columns[0].HeaderText = string.Format(MessageManager.GetMessage("UUT_UP_STANDARD"), inputName);
                dgvDetailAsFound.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_DOWN_STANDARD"), inputName);
                dgvDetailAsFound.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_UP_UNIT"), outputName);
                dgvDetailAsFound.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_DOWN_UNIT"), outputName);
                dgvDetailAsFound.Columns[4].Visible = true;
                dgvDetailAsFound.Columns[4].HeaderText = MessageManager.GetMessage("UUT_ITEM_CAL_ERROR_PERCENT");
            }
            // Rows are indexed from 0 because the table was cleared above. Each index reads the
            // standard lists and ErrorAsFound at the same position, so those lists need at least
            // CalPointsList.Count entries.
            for (int i = 0; i < taskInfo.CalPointsList.Count; i++)
            {
                dgvDetailAsFound.Rows.Add(1);
                dgvDetailAsFound.Rows[i].Cells[0].Value = taskInfo.AsFoundUpStandardList[i];
                dgvDetailAsFound.Rows[i].Cells[1].Value = taskInfo.AsFoundDownStandardList[i];
                dgvDetailAsFound.Rows[i].Cells[2].Value = taskInfo.AsFoundUpProcessList[i];
                dgvDetailAsFound.Rows[i].Cells[3].Value = taskInfo.AsFoundDownProcessList[i];

                decimal errorTemp = 0m;
                string errorTempStr = string.Empty;
                // decimal.TryParse uses the current culture. An error outside ±100 is shown as a
                // bound instead of the number, for example "123.4" becomes "> 100" and "-0.5"
                // stays "-0.5". Text that does not parse is shown unchanged. No "%" is added here
                // because the column header carries the percent.
                if (decimal.TryParse(taskInfo.ErrorAsFound[i], out errorTemp))
                {
                    if (errorTemp > 100)
                    {
                        errorTempStr = "> 100";
                    }
                    else if (errorTemp < (-100))
                    {
                        errorTempStr = "< -100";
                    }
                    else
                    {
                        errorTempStr = taskInfo.ErrorAsFound[i];
                    }
                }
                else
                {
                    errorTempStr = taskInfo.ErrorAsFound[i];
                }
                dgvDetailAsFound.Rows[i].Cells[4].Value = errorTempStr;
            }
            // The chart is drawn from the same task after the table rows are filled, using the
            // output decimals for its labels.
#if WPF
            UpdateChart(taskInfo, chartView31xAsFound, "AsFound", outputPoints);
#endif

            lblMaxErrorAsFound.Visible = true;
            lblMaxErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsFound.Visible = true;
            string tempStr = string.Empty;
            // Null or empty shows "------". A number inside ±100 gets a "%" suffix, so "0.25"
            // becomes "0.25%". Text that does not parse is shown without "%".
            if (string.IsNullOrEmpty(taskInfo.MaxErrorAsFound))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.MaxErrorAsFound, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.MaxErrorAsFound);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.MaxErrorAsFound);
                }
            }
            txtMaxErrorAsFound.Text = tempStr;

            lblMaxHysteresisAsFound.Visible = true;
            lblMaxHysteresisAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_HYSTERESIS");
            txtMaxHysteresisAsFound.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.MaxHysteresisErrorAsFound))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.MaxHysteresisErrorAsFound, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.MaxHysteresisErrorAsFound);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.MaxHysteresisErrorAsFound);
                }
            }
            txtMaxHysteresisAsFound.Text = tempStr;

            // The span text box is shared with the deadband reading used by switch tasks. Here the
            // span label is shown and the deadband label hidden, and the switch methods reverse
            // this.
            lblSpanErrorAsFound.Visible = true;
            lblMaxDeadbandAsFound.Visible = false;
            lblSpanErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_SPAN_ERROR");
            txtSpanErrorAsFound.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.SpanErrorAsFound))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.SpanErrorAsFound, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.SpanErrorAsFound);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.SpanErrorAsFound);
                }
            }
            txtSpanErrorAsFound.Text = tempStr;

            lblZeroErrorAsFound.Visible = true;
            lblZeroErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_ZERO_ERROR");
            txtZeroErrorAsFound.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.ZeroErrorAsFound))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.ZeroErrorAsFound, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.ZeroErrorAsFound);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.ZeroErrorAsFound);
                }
            }
            txtZeroErrorAsFound.Text = tempStr;
        }

        /// <summary>
        /// This is the as-left counterpart of the transmitter view. It uses the as-left lists,
        /// chart and fields with the same formatting rules.
        /// </summary>
        private void SetTransmitterTaskResultAsLeft(ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsLeft.Rows.Count > 0)
            {
                dgvDetailAsLeft.Rows.Clear();
            }

            // Same early return as the as-found side, checked against the as-left lists. The table
            // is already cleared when it returns.
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Unexecuted || taskInfo == null || taskInfo.CalPointsList == null
                || taskInfo.AsLeftUpProcessList == null || taskInfo.AsLeftDownProcessList == null
                || taskInfo.CalPointsList.Count != taskInfo.AsLeftUpProcessList.Count || taskInfo.AsLeftDownProcessList.Count != taskInfo.AsLeftUpProcessList.Count
                )
            {
                return;
            }

            int outputPoints = taskInfo.OutputDecimals;
            string inputName = taskInfo.UUTData.InputUnitName;
            if (inputName == "C") inputName = _celsius;
            string outputName = taskInfo.UUTData.OutputUnitName;

            if (dgvDetailAsLeft.Columns.Count > 4)
            {
                dgvDetailAsLeft.Columns[0].HeaderText = string.Format(MessageManager.GetMessage("UUT_UP_STANDARD"), inputName);
                dgvDetailAsLeft.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_DOWN_STANDARD"), inputName);
                dgvDetailAsLeft.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_UP_UNIT"), outputName);
                dgvDetailAsLeft.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_DOWN_UNIT"), outputName);
                dgvDetailAsLeft.Columns[4].Visible = true;
                dgvDetailAsLeft.Columns[4].HeaderText = MessageManager.GetMessage("UUT_ITEM_CAL_ERROR_PERCENT");
            }
            // Each row index reads AsLeftUpStandardList, AsLeftDownStandardList and ErrorAsLeft at
            // the same position, so those lists need at least CalPointsList.Count entries.
            for (int i = 0; i < taskInfo.CalPointsList.Count; i++)
            {
                dgvDetailAsLeft.Rows.Add(1);
                dgvDetailAsLeft.Rows[i].Cells[0].Value = taskInfo.AsLeftUpStandardList[i];
                dgvDetailAsLeft.Rows[i].Cells[1].Value = taskInfo.AsLeftDownStandardList[i];
                dgvDetailAsLeft.Rows[i].Cells[2].Value = taskInfo.AsLeftUpProcessList[i];
                dgvDetailAsLeft.Rows[i].Cells[3].Value = taskInfo.AsLeftDownProcessList[i];

                decimal errorTemp = 0m;
                string errorTempStr = string.Empty;
                // Values beyond ±100 are replaced by a bound, so "-250" becomes "< -100". Text
                // that does not parse is shown unchanged, without "%".
                if (decimal.TryParse(taskInfo.ErrorAsLeft[i], out errorTemp))
                {
                    if (errorTemp > 100)
                    {
                        errorTempStr = "> 100";
                    }
                    else if (errorTemp < (-100))
                    {
                        errorTempStr = "< -100";
                    }
                    else
                    {
                        errorTempStr = taskInfo.ErrorAsLeft[i];
                    }
                }
                else
                {
                    errorTempStr = taskInfo.ErrorAsLeft[i];
                }
                dgvDetailAsLeft.Rows[i].Cells[4].Value = errorTempStr;
            }

#if WPF
            UpdateChart(taskInfo, chartView31xAsLeft, "AsLeft", outputPoints);
#endif

            lblMaxErrorAsLeft.Visible = true;
            lblMaxErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsLeft.Visible = true;
            string tempStr = string.Empty;
            // Null or empty shows "------". An in-range number gets "%" and an out-of-range one
            // becomes "> 100%" or "< -100%".
            if (string.IsNullOrEmpty(taskInfo.MaxErrorAsLeft))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.MaxErrorAsLeft, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.MaxErrorAsLeft);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.MaxErrorAsLeft);
                }
            }
            txtMaxErrorAsLeft.Text = tempStr;

            lblMaxHysteresisAsLeft.Visible = true;
            lblMaxHysteresisAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_HYSTERESIS");
            txtMaxHysteresisAsLeft.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.MaxHysteresisErrorAsLeft))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.MaxHysteresisErrorAsLeft, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.MaxHysteresisErrorAsLeft);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.MaxHysteresisErrorAsLeft);
                }
            }
            txtMaxHysteresisAsLeft.Text = tempStr;

            // The span label is shown and the deadband label hidden over the shared span text box.
            // The switch methods swap these two labels.
            lblSpanErrorAsLeft.Visible = true;
            lblMaxDeadbandAsLeft.Visible = false;
            lblSpanErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_SPAN_ERROR");
            txtSpanErrorAsLeft.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.SpanErrorAsLeft))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.SpanErrorAsLeft, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.SpanErrorAsLeft);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.SpanErrorAsLeft);
                }
            }
            txtSpanErrorAsLeft.Text = tempStr;

            lblZeroErrorAsLeft.Visible = true;
            lblZeroErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_ZERO_ERROR");
            txtZeroErrorAsLeft.Visible = true;
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(taskInfo.ZeroErrorAsLeft))
            {
                tempStr = "------";
            }
            else
            {
                decimal tempDec = 0m;
                if (decimal.TryParse(taskInfo.ZeroErrorAsLeft, out tempDec))
                {
                    if (tempDec > 100)
                    {
                        tempStr = "> 100%";
                    }
                    else if (tempDec < (-100))
                    {
                        tempStr = "< -100%";
                    }
                    else
                    {
                        tempStr = string.Format("{0}%", taskInfo.ZeroErrorAsLeft);
                    }
                }
                else
                {
                    tempStr = string.Format("{0}", taskInfo.ZeroErrorAsLeft);
                }
            }
            txtZeroErrorAsLeft.Text = tempStr;

        }

        #region Transmitter Switch

        /// <summary>
        /// Switch results use the table as number, set point, reset point and error, in the input
        /// unit. There is no chart, and there are no span or zero fields.
        /// </summary>
        private void SetSwitchTaskResultAsFound(ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsFound.Rows.Count > 0)
            {
                dgvDetailAsFound.Rows.Clear();
            }

            // Unlike the transmitter check, CalPointsList is not examined here. Only the up/down
            // lists must exist and have equal length.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Unexecuted || taskInfo == null
                || taskInfo.AsFoundUpProcessList == null || taskInfo.AsFoundDownProcessList == null
                || taskInfo.AsFoundDownProcessList.Count != taskInfo.AsFoundUpProcessList.Count
                )
            {
                return;
            }

            string inputName = taskInfo.UUTData.InputUnitName;

            if (dgvDetailAsFound.Columns.Count > 4)
            {
                dgvDetailAsFound.Columns[0].HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                dgvDetailAsFound.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_SET"), inputName);
                dgvDetailAsFound.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_RESET"), inputName);
                dgvDetailAsFound.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ERROR_INPUTUNIT"), inputName);
                dgvDetailAsFound.Columns[4].Visible = false;
            }
            // The table is filled only when there are more than two readings, and then it always
            // holds exactly the first three plus an average row. With fewer readings the table
            // stays empty while the summary fields below are still set. ErrorAsFound needs at
            // least three entries.
            if (taskInfo.AsFoundUpProcessList.Count > 2)
            {
                dgvDetailAsFound.Rows.Add(4);
                dgvDetailAsFound.Rows[0].Cells[0].Value = "1.";
                dgvDetailAsFound.Rows[0].Cells[1].Value = taskInfo.AsFoundUpProcessList[0];
                dgvDetailAsFound.Rows[0].Cells[2].Value = taskInfo.AsFoundDownProcessList[0];
                dgvDetailAsFound.Rows[0].Cells[3].Value = taskInfo.ErrorAsFound[0];

                dgvDetailAsFound.Rows[1].Cells[0].Value = "2.";
                dgvDetailAsFound.Rows[1].Cells[1].Value = taskInfo.AsFoundUpProcessList[1];
                dgvDetailAsFound.Rows[1].Cells[2].Value = taskInfo.AsFoundDownProcessList[1];
                dgvDetailAsFound.Rows[1].Cells[3].Value = taskInfo.ErrorAsFound[1];

                dgvDetailAsFound.Rows[2].Cells[0].Value = "3.";
                dgvDetailAsFound.Rows[2].Cells[1].Value = taskInfo.AsFoundUpProcessList[2];
                dgvDetailAsFound.Rows[2].Cells[2].Value = taskInfo.AsFoundDownProcessList[2];
                dgvDetailAsFound.Rows[2].Cells[3].Value = taskInfo.ErrorAsFound[2];

                // The fourth row takes the averages stored on the task. Nothing is computed from
                // the three rows above it.
                dgvDetailAsFound.Rows[3].Cells[0].Value = CommonMessageManager.GetMessage("AVG");
                dgvDetailAsFound.Rows[3].Cells[1].Value = taskInfo.AverageUpAsFound;
                dgvDetailAsFound.Rows[3].Cells[2].Value = taskInfo.AverageDownAsFound;
                dgvDetailAsFound.Rows[3].Cells[3].Value = taskInfo.AverageErrorAsFound;
            }

            lblMaxErrorAsFound.Visible = true;
            lblMaxErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsFound.Visible = true;
            // The value and unit are joined with no space, so "0.5" and "kPa" give "0.5kPa". A
            // null value shows the unit alone.
            txtMaxErrorAsFound.Text = string.Format("{0}{1}", taskInfo.MaxErrorAsFound, inputName);

            lblMaxHysteresisAsFound.Visible = true;
            // For switches the hysteresis pair shows the minimum deadband, taken from
            // MinHysteresisErrorAsFound.
            lblMaxHysteresisAsFound.Text = MessageManager.GetMessage("UUT_ITEM_MIN_DEADBAND");
            txtMaxHysteresisAsFound.Visible = true;
            txtMaxHysteresisAsFound.Text = string.Format("{0}{1}", taskInfo.MinHysteresisErrorAsFound, inputName);

            lblSpanErrorAsFound.Visible = false;
            // The span text box now sits under the deadband label and shows
            // MaxHysteresisErrorAsFound as the maximum deadband.
            lblMaxDeadbandAsFound.Visible = true;
            txtSpanErrorAsFound.Visible = true;
            txtSpanErrorAsFound.Text = string.Format("{0}{1}", taskInfo.MaxHysteresisErrorAsFound, inputName);

            // Zero error does not apply to switches, so both its label and its box are hidden.
            lblZeroErrorAsFound.Visible = false;
            txtZeroErrorAsFound.Visible = false;
        }

        /// <summary>
        /// This is the as-left counterpart of the switch view, and it follows the same table layout
        /// and field reuse.
        /// </summary>
        private void SetSwitchTaskResultAsLeft(ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsLeft.Rows.Count > 0)
            {
                dgvDetailAsLeft.Rows.Clear();
            }

            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Unexecuted || taskInfo == null
                || taskInfo.AsLeftUpProcessList == null || taskInfo.AsLeftDownProcessList == null
                || taskInfo.AsLeftDownProcessList.Count != taskInfo.AsLeftUpProcessList.Count
                )
            {
                return;
            }


            string inputName = taskInfo.UUTData.InputUnitName;

            if (dgvDetailAsLeft.Columns.Count > 4)
            {
                dgvDetailAsLeft.Columns[0].HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                dgvDetailAsLeft.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_SET"), inputName);
                dgvDetailAsLeft.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_RESET"), inputName);
                dgvDetailAsLeft.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ERROR_INPUTUNIT"), inputName);
                dgvDetailAsLeft.Columns[4].Visible = false;
            }
            // The table is filled only when there are more than two as-left readings: three rows
            // plus the stored averages. ErrorAsLeft needs at least three entries.
            if (taskInfo.AsLeftUpProcessList.Count > 2)
            {
                dgvDetailAsLeft.Rows.Add(4);
                dgvDetailAsLeft.Rows[0].Cells[0].Value = "1.";
                dgvDetailAsLeft.Rows[0].Cells[1].Value = taskInfo.AsLeftUpProcessList[0];
                dgvDetailAsLeft.Rows[0].Cells[2].Value = taskInfo.AsLeftDownProcessList[0];
                dgvDetailAsLeft.Rows[0].Cells[3].Value = taskInfo.ErrorAsLeft[0];

                dgvDetailAsLeft.Rows[1].Cells[0].Value = "2.";
                dgvDetailAsLeft.Rows[1].Cells[1].Value = taskInfo.AsLeftUpProcessList[1];
                dgvDetailAsLeft.Rows[1].Cells[2].Value = taskInfo.AsLeftDownProcessList[1];
                dgvDetailAsLeft.Rows[1].Cells[3].Value = taskInfo.ErrorAsLeft[1];

                dgvDetailAsLeft.Rows[2].Cells[0].Value = "3.";
                dgvDetailAsLeft.Rows[2].Cells[1].Value = taskInfo.AsLeftUpProcessList[2];
                dgvDetailAsLeft.Rows[2].Cells[2].Value = taskInfo.AsLeftDownProcessList[2];
                dgvDetailAsLeft.Rows[2].Cells[3].Value = taskInfo.ErrorAsLeft[2];

                dgvDetailAsLeft.Rows[3].Cells[0].Value = CommonMessageManager.GetMessage("AVG");
                dgvDetailAsLeft.Rows[3].Cells[1].Value = taskInfo.AverageUpAsLeft;
                dgvDetailAsLeft.Rows[3].Cells[2].Value = taskInfo.AverageDownAsLeft;
                dgvDetailAsLeft.Rows[3].Cells[3].Value = taskInfo.AverageErrorAsLeft;
            }

            lblMaxErrorAsLeft.Visible = true;
            lblMaxErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsLeft.Visible = true;
            txtMaxErrorAsLeft.Text = string.Format("{0}{1}", taskInfo.MaxErrorAsLeft, inputName);

            lblMaxHysteresisAsLeft.Visible = true;
            // The hysteresis pair is relabelled to show the minimum deadband from
            // MinHysteresisErrorAsLeft.
            lblMaxHysteresisAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_MIN_DEADBAND");
            txtMaxHysteresisAsLeft.Visible = true;
            txtMaxHysteresisAsLeft.Text = string.Format("{0}{1}", taskInfo.MinHysteresisErrorAsLeft, inputName);

            lblSpanErrorAsLeft.Visible = false;
            // The span box shows the maximum deadband under the deadband label. The zero-error
            // fields are hidden.
            lblMaxDeadbandAsLeft.Visible = true;
            txtSpanErrorAsLeft.Visible = true;
            txtSpanErrorAsLeft.Text = string.Format("{0}{1}", taskInfo.MaxHysteresisErrorAsLeft, inputName);
            lblZeroErrorAsLeft.Visible = false;
            txtZeroErrorAsLeft.Visible = false;
        }

        #endregion

        #region onlyB001

        #region #####ADT227#####

        /// <summary>
        /// Totalizer results show number, the set quantity, the indicated quantity and the error.
        /// Only the maximum-error field stays visible.
        /// </summary>
        private void SetFlowVolumeTotalizersTaskResultAsFound(ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsFound.Rows.Count > 0)
            {
                dgvDetailAsFound.Rows.Clear();
            }

            // The down list must exist and match the up list in length, even though only the up
            // readings are shown.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Unexecuted || taskInfo == null
                || taskInfo.AsFoundUpProcessList == null || taskInfo.AsFoundDownProcessList == null
                || taskInfo.AsFoundDownProcessList.Count != taskInfo.AsFoundUpProcessList.Count
                )
            {
                return;
            }

            // Column 4 is hidden because the error fits in column 3.
            if (dgvDetailAsFound.Columns.Count > 4)
            {
                dgvDetailAsFound.Columns[0].HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");

                dgvDetailAsFound.Columns[1].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_Q_SI");
                dgvDetailAsFound.Columns[2].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_Q_I");
                dgvDetailAsFound.Columns[3].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_ERROR_Q");
                dgvDetailAsFound.Columns[4].Visible = false;
            }
            // The table is filled only with more than two readings, giving three rows plus an
            // average row. ErrorAsFound needs at least three entries.
            if (taskInfo.AsFoundUpProcessList.Count > 2)
            {
                dgvDetailAsFound.Rows.Add(4);
                dgvDetailAsFound.Rows[0].Cells[0].Value = "1.";
                // Every row, including the average row, repeats the same Total formatted to
                // ToleranceDecimals.
                dgvDetailAsFound.Rows[0].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsFound.Rows[0].Cells[2].Value = taskInfo.AsFoundUpProcessList[0];
                dgvDetailAsFound.Rows[0].Cells[3].Value = taskInfo.ErrorAsFound[0];

                dgvDetailAsFound.Rows[1].Cells[0].Value = "2.";
                dgvDetailAsFound.Rows[1].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsFound.Rows[1].Cells[2].Value = taskInfo.AsFoundUpProcessList[1];
                dgvDetailAsFound.Rows[1].Cells[3].Value = taskInfo.ErrorAsFound[1];

                dgvDetailAsFound.Rows[2].Cells[0].Value = "3.";
                dgvDetailAsFound.Rows[2].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsFound.Rows[2].Cells[2].Value = taskInfo.AsFoundUpProcessList[2];
                dgvDetailAsFound.Rows[2].Cells[3].Value = taskInfo.ErrorAsFound[2];

                // The average row uses the stored AverageUpAsFound and AverageErrorAsFound and
                // does not recompute them from the rows.
                dgvDetailAsFound.Rows[3].Cells[0].Value = CommonMessageManager.GetMessage("AVG");
                dgvDetailAsFound.Rows[3].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsFound.Rows[3].Cells[2].Value = taskInfo.AverageUpAsFound;
                dgvDetailAsFound.Rows[3].Cells[3].Value = taskInfo.AverageErrorAsFound;
            }

            lblMaxErrorAsFound.Visible = true;
            lblMaxErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsFound.Visible = true;
            // The maximum error carries the output unit, unlike the switch view, which uses the
            // input unit. The value and unit are joined with no space.
            txtMaxErrorAsFound.Text = string.Format("{0}{1}", taskInfo.MaxErrorAsFound, taskInfo.UUTData.OutputUnitName);

            // The hysteresis, span, deadband and zero fields do not apply here, so all of them are
            // hidden.
            lblMaxHysteresisAsFound.Visible = false;
            txtMaxHysteresisAsFound.Visible = false;
            lblSpanErrorAsFound.Visible = false;
            txtSpanErrorAsFound.Visible = false;
            lblMaxDeadbandAsFound.Visible = false;

            lblZeroErrorAsFound.Visible = false;
            txtZeroErrorAsFound.Visible = false;
        }

        #endregion

        #endregion onlyB001
        #endregion
    }
    #endregion

}
