using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.WindowsUI.Common;

using Telveria.FW.Common;

using System.Xml.XPath;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        /// <summary>
        /// Shows one stored cycle of an I/P converter calibration. Both grids are cleared and
        /// refilled, so a call with another cycle replaces the rows instead of appending to them.
        /// Every dictionary lookup uses a key that ends in the cycle number, so cycle must match
        /// the suffix used when the results were stored.
        /// </summary>
        private void SetFenvoLixIPConverterData(int cycle, Machine.FenvoLix.FenvoLixIPConverterTaskInfo calTask)
        {
            // Both cycle labels carry the cycle in Tag, so later handlers can read which cycle is
            // on screen without parsing the label text.
            tslblCycleAsFound.Tag = tslblCycleAsLeft.Tag = cycle;
            if (dgvCalDataAsFoundADT761.Rows.Count > 0)
            {
                dgvCalDataAsFoundADT761.Rows.Clear();
            }
            if (dgvCalDataAsLeftADT761.Rows.Count > 0)
            {
                dgvCalDataAsLeftADT761.Rows.Clear();
            }

            tslblCycleAsFound.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            tslblCycleAsLeft.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            // Rows are added in point order starting from an empty grid, so row i always matches
            // point i. This is what lets the colour code below index Rows[i] directly. If a row
            // were skipped or the grids were not cleared first, the colours would land on the
            // wrong row.
            for (int i = 0; i < calTask.CalPoints; i++)
            {
                // A side whose state is not Completed gets no rows, and its grid stays empty after
                // the clear above. The charts are still refreshed for both sides further down.
                if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
                {
                    // The error strings are kept apart from the row data because they are used
                    // twice: once for display and once for the pass/fail check. The check gets the
                    // raw text, without the "%" suffix.
                    string readingError = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsFound{0}", cycle), i);
                    string backhaulError = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsFound{0}", cycle), i);
                    // The cell order must match the column layout. Index 7 holds the reading error
                    // and index 8 the hysteresis error, and the colour code below depends on those
                    // positions.
                    dgvCalDataAsFoundADT761.Rows.Add
                        (
                        i + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upPressureStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downPressureStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsFound{0}", cycle), i),
                       	readingError + (readingError.Equals("-----") ? string.Empty : "%"),
                        backhaulError + (backhaulError.Equals("-----") ? string.Empty : "%"));
                    // The colour is set on both branches because grid cells keep their style. If
                    // Black were not written back, a cell that passed could keep an older Red.
                    if (!PassOrFail(calTask.StandardReadingError, readingError))
                        dgvCalDataAsFoundADT761.Rows[i].Cells[7].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataAsFoundADT761.Rows[i].Cells[7].Style.ForeColor = Color.Black;
                    if (!PassOrFail(calTask.StandardBackhaulError, backhaulError))
                        dgvCalDataAsFoundADT761.Rows[i].Cells[8].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataAsFoundADT761.Rows[i].Cells[8].Style.ForeColor = Color.Black;
                }
                // This is the same layout and colour rule as the as-found side, but with AsLeft
                // keys and the AsLeft grid. Changes to one side need to be made on the other as
                // well.
                if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                {
                    string readingError = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsLeft{0}", cycle), i);
                    string backhaulError = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsLeft{0}", cycle), i);
                    dgvCalDataAsLeftADT761.Rows.Add
                        (
                        i + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upPressureStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downPressureStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsLeft{0}", cycle), i),
                        	readingError + (readingError.Equals("-----") ? string.Empty : "%"),
                        backhaulError + (backhaulError.Equals("-----") ? string.Empty : "%"));
                    if (!PassOrFail(calTask.StandardReadingError, readingError))
                        dgvCalDataAsLeftADT761.Rows[i].Cells[7].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataAsLeftADT761.Rows[i].Cells[7].Style.ForeColor = Color.Black;
                    if (!PassOrFail(calTask.StandardBackhaulError, backhaulError))
                        dgvCalDataAsLeftADT761.Rows[i].Cells[8].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataAsLeftADT761.Rows[i].Cells[8].Style.ForeColor = Color.Black;
                }
            }
            // The chart tabs are only added when they are missing, so calling this again for
            // another cycle never creates duplicate tab pages.
            if (!tabControl761AsFound.Contains(tabPageChart761AsFound))
            {
                tabControl761AsFound.TabPages.Add(tabPageChart761AsFound);
            }
            if (!tabControl761AsLeft.Contains(tabPageChart761AsLeft))
            {
                tabControl761AsLeft.TabPages.Add(tabPageChart761AsLeft);
            }
#if WPF
            UpdateChart(cycle, calTask, chartView761AsFound, "AsFound");
            UpdateChart(cycle, calTask, chartView761AsLeft, "AsLeft");
#endif
        }

        /// <summary>
        /// Builds the summary text for an indicator task: ambient temperature and humidity, plus
        /// the transfer function for UUT48 only. A null task gives an empty string rather than
        /// throwing.
        /// </summary>
        private string RefreshTaskIndicatorTaskGeneralInfo(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            StringBuilder sb = new StringBuilder();
            if (taskInfo == null)
            {
                return sb.ToString();
            }
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), taskInfo.TemperatureValue, _celsius));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), taskInfo.Humidity, taskInfo.HumidityUnitTag));
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_LoopIndicators)
            {
                string str = string.Empty;
                // Any value other than Linearity is shown as square root, so a new
                // TransferFunction member would also be labelled square root here.
                if (taskInfo.TransferFun == TransferFunction.Linear)
                {
                    str = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_LINEAR");
                }
                else
                {
                    str = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_SQUAREROOT");
                }

                sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TANSFERFUN"), str));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same summary as the indicator version, but the transfer function line appears only for
        /// the transmitter types listed below. A null task gives an empty string.
        /// </summary>
        private string RefreshTaskTransmitterTaskGeneralInfo(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            StringBuilder sb = new StringBuilder();
            if (taskInfo == null)
            {
                return sb.ToString();
            }
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), taskInfo.TemperatureValue, _celsius));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), taskInfo.Humidity, taskInfo.HumidityUnitTag));
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.RTD_Transmitters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.TC_Transmitters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_Delta_PressureFlowmeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_InstantaneousFlowmeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Flow_TachometersVortexMeters ||
                taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.P_PressureTransmitters)
            {
                string str = string.Empty;
                if (taskInfo.TransferFun == TransferFunction.Linear)
                {
                    str = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_LINEAR");
                }
                else
                {
                    str = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_SQUAREROOT");
                }

                sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TANSFERFUN"), str));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Summary for a switch task: ambient conditions, then trip type and set state. The enum
        /// names are used as message keys for CommonMessageManager, so renaming a member changes
        /// which key is looked up.
        /// </summary>
        private string RefreshTaskSwitchTaskGeneralInfo(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            StringBuilder sb = new StringBuilder();
            if (taskInfo == null)
            {
                return sb.ToString();
            }
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), taskInfo.TemperatureValue, _celsius));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), taskInfo.Humidity, taskInfo.HumidityUnitTag));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TRIP_TYPE"), CommonMessageManager.GetMessage(taskInfo.SwitchTripType.ToString())));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_SET_STATE"), CommonMessageManager.GetMessage(taskInfo.SwitchSetState.ToString())));
            return sb.ToString();
        }

        /// <summary>
        /// Summary for a totalizer task: input pulse rate, output total with unit and K factor,
        /// tolerance, and then ambient conditions. A null task gives an empty string.
        /// </summary>
        private string RefreshTaskFlowVolumeTotalizersTaskGeneralInfo(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            StringBuilder sb = new StringBuilder();
            if (taskInfo == null)
            {
                return sb.ToString();
            }
            sb.AppendLine(string.Format(MessageManager.GetMessage("ITEM_INPUT_PULSE_HZ"), taskInfo.PulseFrequency));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_OUT_PUT"), taskInfo.Total, (taskInfo.OutputUnitName == "m3") ? "m3" : taskInfo.OutputUnitName, taskInfo.KFactor));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"), taskInfo.ToleranceNativeValue, taskInfo.OutputUnitName));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), taskInfo.TemperatureValue, _celsius));
            sb.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), taskInfo.Humidity, taskInfo.HumidityUnitTag));
            return sb.ToString();
        }

        /// <summary>
        /// Fills the as-found detail grid for an indicator task. The grid is always cleared first,
        /// but it is refilled only when the result lists exist and have equal lengths, so a stored
        /// task with mismatched lists shows an empty grid instead of throwing.
        /// </summary>
        private void SetIndicatorTaskResultAsFound(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsFound.Rows.Count > 0)
            {
                dgvDetailAsFound.Rows.Clear();
            }
            // The length check covers only CalPointsList and the two process lists. The standard
            // lists and ErrorAsFound are also indexed by i below, so they must hold at least
            // CalPointsList.Count items.
            if (taskInfo != null && taskInfo.IsCalibratedAsFound != default(TaskExecuteState)
                && taskInfo.CalPointsList != null && taskInfo.AsFoundUpProcessList != null && taskInfo.AsFoundDownProcessList != null
                && taskInfo.CalPointsList.Count == taskInfo.AsFoundUpProcessList.Count && taskInfo.AsFoundDownProcessList.Count == taskInfo.AsFoundUpProcessList.Count)
            {
                int decimalNumbers = taskInfo.OutputDecimals;
                string unitName = string.Empty;
                string mixValue = string.Empty;
                string maxValue = string.Empty;
                // UUT49 takes its unit and range from the output side; every other type takes them
                // from the input side. The range strings are passed on to the chart as its axis
                // limits.
                if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_SignalIsolatorConverters)
                {
                    unitName = taskInfo.UUTData.OutputUnitName;
                    if (unitName == "C")
                        unitName = _celsius;
                    mixValue = taskInfo.UUTData.OutputMinNativeString;
                    maxValue = taskInfo.UUTData.OutputMaxNativeString;
                }
                else
                {
                    unitName = taskInfo.UUTData.InputUnitName;
                    if (unitName == "C")
                        unitName = _celsius;
                    mixValue = taskInfo.UUTData.InputMinNativeString;
                    maxValue = taskInfo.UUTData.InputMaxNativeString;
                }
                // Headers are rewritten only when the fifth column exists, since column 4 is
                // indexed directly.
                if (dgvDetailAsFound.Columns.Count > 4)
                {
                    dgvDetailAsFound.Columns[0].HeaderText = string.Format(MessageManager.GetMessage("UUT_UP_STANDARD"), unitName);
                    dgvDetailAsFound.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_DOWN_STANDARD"), unitName);
                    dgvDetailAsFound.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_UP_UNIT"), unitName);
                    dgvDetailAsFound.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_DOWN_UNIT"), unitName);
                    dgvDetailAsFound.Columns[4].Visible = true;
                    dgvDetailAsFound.Columns[4].HeaderText = MessageManager.GetMessage("UUT_ITEM_CAL_ERROR_PERCENT");
                }

                for (int i = 0; i < taskInfo.CalPointsList.Count; i++)
                {
                    // Rows.Add(1) appends one empty row at index i, because the grid was cleared
                    // above.
                    dgvDetailAsFound.Rows.Add(1);
                    dgvDetailAsFound.Rows[i].Cells[0].Value = taskInfo.AsFoundUpStandardList[i];
                    dgvDetailAsFound.Rows[i].Cells[1].Value = taskInfo.AsFoundDownStandardList[i];
                    dgvDetailAsFound.Rows[i].Cells[2].Value = taskInfo.AsFoundUpProcessList[i];
                    dgvDetailAsFound.Rows[i].Cells[3].Value = taskInfo.AsFoundDownProcessList[i];
                    decimal value = 0;
                    string errorStr = string.Empty;
                    // A numeric error outside ±100 is shown as a bound rather than the number. For
                    // example, "250.3" becomes "> 100" and "-120" becomes "< -100". Text that does
                    // not parse, such as a placeholder, is shown as it is. The column header
                    // already says percent, so no "%" is added here.
                    if (decimal.TryParse(taskInfo.ErrorAsFound[i], out value))
                    {
                        if (value > 100)
                        {
                            errorStr = "> 100";
                        }
                        else if (value < -100)
                        {
                            errorStr = "< -100";
                        }
                        else errorStr = taskInfo.ErrorAsFound[i];

                    }
                    else
                    {
                        errorStr = taskInfo.ErrorAsFound[i];
                    }
                    dgvDetailAsFound.Rows[i].Cells[4].Value = errorStr;
                }
#if WPF
                UpdateChart(taskInfo, chartView31xAsFound, "AsFound", mixValue, maxValue, decimalNumbers);
#endif

                //max error
                lblMaxErrorAsFound.Visible = true;
                lblMaxErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
                txtMaxErrorAsFound.Visible = true;
                // The summary fields below each follow one rule. Empty or null shows "------". A
                // number outside ±100 shows as a "%" bound. A number within ±100 gets a "%"
                // suffix, for example "0.25" becomes "0.25%". Text that does not parse is shown
                // without a suffix.
                string maxErrorStr = string.Empty;

                if (string.IsNullOrEmpty(taskInfo.MaxErrorAsFound))
                {
                    maxErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.MaxErrorAsFound, out value))
                    {
                        if (value > 100)
                        {
                            maxErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            maxErrorStr = "< -100%";
                        }
                        else maxErrorStr = string.Format("{0}%", taskInfo.MaxErrorAsFound);
                    }
                    else
                    {
                        maxErrorStr = string.Format("{0}", taskInfo.MaxErrorAsFound);
                    }


                }
                txtMaxErrorAsFound.Text = maxErrorStr;

                //hysteresis
                lblMaxHysteresisAsFound.Visible = true;
                lblMaxHysteresisAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_HYSTERESIS");
                txtMaxHysteresisAsFound.Visible = true;
                string hysteresisStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.MaxHysteresisErrorAsFound))
                {
                    hysteresisStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.MaxHysteresisErrorAsFound, out value))
                    {
                        if (value > 100)
                        {
                            hysteresisStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            hysteresisStr = "< -100%";
                        }
                        else hysteresisStr = string.Format("{0}%", taskInfo.MaxHysteresisErrorAsFound);
                    }
                    else { hysteresisStr = string.Format("{0}", taskInfo.MaxHysteresisErrorAsFound); }

                }
                txtMaxHysteresisAsFound.Text = hysteresisStr;

                //span error
                lblSpanErrorAsFound.Visible = true;
                // The deadband label is hidden because the span error label uses this place in the
                // indicator layout.
                lblMaxDeadbandAsFound.Visible = false;
                lblSpanErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_SPAN_ERROR");
                txtSpanErrorAsFound.Visible = true;

                string spanErrorStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.SpanErrorAsFound))
                {
                    spanErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.SpanErrorAsFound, out value))
                    {
                        if (value > 100)
                        {
                            spanErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            spanErrorStr = "< -100%";
                        }
                        else spanErrorStr = string.Format("{0}%", taskInfo.SpanErrorAsFound);
                    }
                    else
                    {
                        spanErrorStr = string.Format("{0}", taskInfo.SpanErrorAsFound);
                    }

                }
                txtSpanErrorAsFound.Text = spanErrorStr;

                //zero
                lblZeroErrorAsFound.Visible = true;
                lblZeroErrorAsFound.Text = MessageManager.GetMessage("UUT_ITEM_CAL_ZERO_ERROR");
                txtZeroErrorAsFound.Visible = true;
                string zeroErrorStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.ZeroErrorAsFound))
                {
                    zeroErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.ZeroErrorAsFound, out value))
                    {
                        if (value > 100)
                        {
                            zeroErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            zeroErrorStr = "< -100%";
                        }
                        else zeroErrorStr = string.Format("{0}%", taskInfo.ZeroErrorAsFound);
                    }
                    else { zeroErrorStr = string.Format("{0}", taskInfo.ZeroErrorAsFound); }
                }
                txtZeroErrorAsFound.Text = zeroErrorStr;
            }
        }

        /// <summary>
        /// This mirrors the as-found method for the as-left data, with the same guards, the same
        /// clamping to ±100 and the same "------" placeholder. Both methods need to change
        /// together.
        /// </summary>
        private void SetIndicatorTaskResultAsLeft(Machine.ADT223A.ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsLeft.Rows.Count > 0)
            {
                dgvDetailAsLeft.Rows.Clear();
            }
            // As on the as-found side, AsLeftUpStandardList, AsLeftDownStandardList and
            // ErrorAsLeft are indexed by i and are not covered by the length check.
            if (taskInfo != null && taskInfo.IsCalibratedAsLeft != default(TaskExecuteState)
                && taskInfo.CalPointsList != null && taskInfo.AsLeftUpProcessList != null && taskInfo.AsLeftDownProcessList != null
                 && taskInfo.CalPointsList.Count == taskInfo.AsLeftUpProcessList.Count && taskInfo.AsLeftDownProcessList.Count == taskInfo.AsLeftUpProcessList.Count)
            {
                int decimalNumbers = taskInfo.OutputDecimals;
                string unitName = string.Empty;
                string mixValue = string.Empty;
                string maxValue = string.Empty;
                if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_SignalIsolatorConverters)
                {
                    unitName = taskInfo.UUTData.OutputUnitName;
                    if (unitName == "C")
                        unitName = _celsius;
                    mixValue = taskInfo.UUTData.OutputMinNativeString;
                    maxValue = taskInfo.UUTData.OutputMaxNativeString;
                }
                else
                {
                    unitName = taskInfo.UUTData.InputUnitName;
                    if (unitName == "C")
                        unitName = _celsius;
                    mixValue = taskInfo.UUTData.InputMinNativeString;
                    maxValue = taskInfo.UUTData.InputMaxNativeString;
                }
                if (dgvDetailAsLeft.Columns.Count > 4)
                {
                    dgvDetailAsLeft.Columns[0].HeaderText = string.Format(MessageManager.GetMessage("UUT_UP_STANDARD"), unitName);
                    dgvDetailAsLeft.Columns[1].HeaderText = string.Format(MessageManager.GetMessage("UUT_DOWN_STANDARD"), unitName);
                    dgvDetailAsLeft.Columns[2].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_UP_UNIT"), unitName);
                    dgvDetailAsLeft.Columns[3].HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_CAL_DOWN_UNIT"), unitName);
                    dgvDetailAsLeft.Columns[4].Visible = true;
                    dgvDetailAsLeft.Columns[4].HeaderText = MessageManager.GetMessage("UUT_ITEM_CAL_ERROR_PERCENT");
                }

                for (int i = 0; i < taskInfo.CalPointsList.Count; i++)
                {
                    dgvDetailAsLeft.Rows.Add(1);
                    dgvDetailAsLeft.Rows[i].Cells[0].Value = taskInfo.AsLeftUpStandardList[i];
                    dgvDetailAsLeft.Rows[i].Cells[1].Value = taskInfo.AsLeftDownStandardList[i];
                    dgvDetailAsLeft.Rows[i].Cells[2].Value = taskInfo.AsLeftUpProcessList[i];
                    dgvDetailAsLeft.Rows[i].Cells[3].Value = taskInfo.AsLeftDownProcessList[i];
                    decimal value = 0;
                    string errorStr = string.Empty;
                    // Numeric errors outside ±100 are shown as "> 100" or "< -100". Text that does
                    // not parse is shown unchanged.
                    if (decimal.TryParse(taskInfo.ErrorAsLeft[i], out value))
                    {
                        if (value > 100)
                        {
                            errorStr = "> 100";
                        }
                        else if (value < -100)
                        {
                            errorStr = "< -100";
                        }
                        else errorStr = taskInfo.ErrorAsLeft[i];
                    }
                    else
                    {
                        errorStr = taskInfo.ErrorAsLeft[i];
                    }
                    dgvDetailAsLeft.Rows[i].Cells[4].Value = errorStr;
                }
#if WPF
                UpdateChart(taskInfo, chartView31xAsLeft, "AsLeft", mixValue, maxValue, decimalNumbers);
#endif

                //max error
                lblMaxErrorAsLeft.Visible = true;
                lblMaxErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
                txtMaxErrorAsLeft.Visible = true;
                // The summary fields use the same display rule as on the as-found side: "------"
                // when empty, "%" bounds outside ±100, and the raw text when it does not parse.
                string maxErrorStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.MaxErrorAsLeft))
                {
                    maxErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.MaxErrorAsLeft, out value))
                    {
                        if (value > 100)
                        {
                            maxErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            maxErrorStr = "< -100%";
                        }
                        else maxErrorStr = string.Format("{0}%", taskInfo.MaxErrorAsLeft);
                    }
                    else { maxErrorStr = string.Format("{0}", taskInfo.MaxErrorAsLeft); }
                }
                txtMaxErrorAsLeft.Text = maxErrorStr;

                //hysteresis
                lblMaxHysteresisAsLeft.Visible = true;
                lblMaxHysteresisAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_HYSTERESIS");
                txtMaxHysteresisAsLeft.Visible = true;
                string hysteresisStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.MaxHysteresisErrorAsLeft))
                {
                    hysteresisStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.MaxHysteresisErrorAsLeft, out value))
                    {
                        if (value > 100)
                        {
                            hysteresisStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            hysteresisStr = "< -100%";
                        }
                        else hysteresisStr = string.Format("{0}%", taskInfo.MaxHysteresisErrorAsLeft);
                    }
                    else { hysteresisStr = string.Format("{0}", taskInfo.MaxHysteresisErrorAsLeft); }
                }
                txtMaxHysteresisAsLeft.Text = hysteresisStr;

                //span error
                lblSpanErrorAsLeft.Visible = true;
                lblMaxDeadbandAsLeft.Visible = false;
                lblSpanErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_SPAN_ERROR");
                txtSpanErrorAsLeft.Visible = true;
                string spanErrorStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.SpanErrorAsLeft))
                {
                    spanErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.SpanErrorAsLeft, out value))
                    {
                        if (value > 100)
                        {
                            spanErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            spanErrorStr = "< -100%";
                        }
                        else spanErrorStr = string.Format("{0}%", taskInfo.SpanErrorAsLeft);
                    }
                    else { spanErrorStr = string.Format("{0}", taskInfo.SpanErrorAsLeft); }
                }
                txtSpanErrorAsLeft.Text = spanErrorStr;

                //zero
                lblZeroErrorAsLeft.Visible = true;
                lblZeroErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_ZERO_ERROR");
                txtZeroErrorAsLeft.Visible = true;
                string zeroErrorStr = string.Empty;
                if (string.IsNullOrEmpty(taskInfo.ZeroErrorAsLeft))
                {
                    zeroErrorStr = "------";
                }
                else
                {
                    decimal value = 0;
                    if (decimal.TryParse(taskInfo.ZeroErrorAsLeft, out value))
                    {
                        if (value > 100)
                        {
                            zeroErrorStr = "> 100%";
                        }
                        else if (value < -100)
                        {
                            zeroErrorStr = "< -100%";
                        }
                        else zeroErrorStr = string.Format("{0}%", taskInfo.ZeroErrorAsLeft);
                    }
                    else { zeroErrorStr = string.Format("{0}", taskInfo.ZeroErrorAsLeft); }
                }
                txtZeroErrorAsLeft.Text = zeroErrorStr;
            }
        }

    }
}
