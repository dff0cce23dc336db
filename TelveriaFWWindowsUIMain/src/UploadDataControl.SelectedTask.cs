/*
 * Fills the as-found and as-left detail views of UploadDataControl for the selected calibration
 * task. For ADT223A tasks, one method builds a general-info text from the instrument data plus a
 * part chosen by instrument group. It shows or hides the chart tab pages for that group and fills
 * results only for phases marked Executed. For FenvoLix tasks, a second method casts the task to
 * the class matching its instrument type and hands it to a type-specific refresh method, with a
 * wait cursor shown meanwhile. PassOrFail compares a reading with a standard value by magnitude.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;
namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        /// <summary>
        /// Refresh Result AsFound &amp; AsLeft for ADT223A Series.
        /// </summary>
        /// <param name="calData"></param>
        public void RefreshSelectedAdt223ACalibrationData(ADT223ACalTask calData)
        {
            try
            {
                // A null task or null UUT data returns at once, leaving the labels and tab pages
                // as they were.
                if (calData == null || calData.UUTData == null)
                {
                    return;
                }
                StringBuilder sbGeneralInfo = new StringBuilder();
                // Instrument general info always comes first; the group-specific info is appended
                // after it.
                sbGeneralInfo.Append(RefreshUUTInstrumentGeneralInfo(calData.UUTData));

                // An instrument type that matches no case gets only the instrument general info,
                // and the chart tab pages keep whatever state the previous selection left.
                switch (calData.UUTData.UutTypeID)
                {
                    // Totalizers and switches have no chart, so both chart pages are removed. The
                    // Contains checks keep removing and adding repeatable when the selection
                    // changes between groups.
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        sbGeneralInfo.Append(RefreshTaskFlowVolumeTotalizersTaskGeneralInfo(calData));
                        if (this.tabCalDataAsFound.Contains(this.tpChartAsFound))
                        {
                            this.tabCalDataAsFound.TabPages.Remove(this.tpChartAsFound);
                        }
                        if (this.tabCalDataAsLeft.Contains(this.tpChartAsLeft))
                        {
                            this.tabCalDataAsLeft.TabPages.Remove(this.tpChartAsLeft);
                        }
                        // Results are written only for phases whose state is Executed; for any
                        // other state nothing is written for that phase here.
                        if (calData.IsCalibratedAsFound == TaskExecuteState.Executed)
                            SetFlowVolumeTotalizersTaskResultAsFound(calData);
                        if (calData.IsCalibratedAsLeft == TaskExecuteState.Executed)
                            SetFlowVolumeTotalizersTaskResultAsLeft(calData);
                        break;

                    case InstrumentTypeEnum.Loop_LoopIndicators:
                    case InstrumentTypeEnum.P_DialPressureGauges:
                    case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                    case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                    // P_DigitalPressureGauges appears here and in the FenvoLix path, so the
                    // same type can be shown by either method.
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                        // Indicator and transmitter groups both need the charts, so the chart
                        // pages are added back if an earlier selection removed them.
                        sbGeneralInfo.Append(RefreshTaskIndicatorTaskGeneralInfo(calData));
                        if (!this.tabCalDataAsFound.Contains(this.tpChartAsFound))
                        {
                            this.tabCalDataAsFound.TabPages.Add(this.tpChartAsFound);
                        }
                        if (!this.tabCalDataAsLeft.Contains(this.tpChartAsLeft))
                        {
                            this.tabCalDataAsLeft.TabPages.Add(this.tpChartAsLeft);
                        }
                        if (calData.IsCalibratedAsFound == TaskExecuteState.Executed)
                            SetIndicatorTaskResultAsFound(calData);
                        if (calData.IsCalibratedAsLeft == TaskExecuteState.Executed)
                            SetIndicatorTaskResultAsLeft(calData);
                        break;

                    case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    case InstrumentTypeEnum.RTD_Transmitters:
                    case InstrumentTypeEnum.TC_Transmitters:
                    case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                    case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    case InstrumentTypeEnum.P_PressureTransmitters:
                    case InstrumentTypeEnum.P_IPConverters:
                        sbGeneralInfo.Append(RefreshTaskTransmitterTaskGeneralInfo(calData));
                        if (!this.tabCalDataAsFound.Contains(this.tpChartAsFound))
                        {
                            this.tabCalDataAsFound.TabPages.Add(this.tpChartAsFound);
                        }
                        if (!this.tabCalDataAsLeft.Contains(this.tpChartAsLeft))
                        {
                            this.tabCalDataAsLeft.TabPages.Add(this.tpChartAsLeft);
                        }
                        if (calData.IsCalibratedAsFound == TaskExecuteState.Executed)
                            SetTransmitterTaskResultAsFound(calData);
                        if (calData.IsCalibratedAsLeft == TaskExecuteState.Executed)
                            SetTransmitterTaskResultAsLeft(calData);
                        break;

                    // Switch types are handled like totalizers: the chart pages are removed and
                    // only executed phases get results.
                    case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    case InstrumentTypeEnum.RTD_SwitchesThermostats:
                    case InstrumentTypeEnum.TC_SwitchesThermostats:
                    case InstrumentTypeEnum.P_PressureSwitches:
                        sbGeneralInfo.Append(RefreshTaskSwitchTaskGeneralInfo(calData));
                        if (this.tabCalDataAsFound.Contains(this.tpChartAsFound))
                        {
                            this.tabCalDataAsFound.TabPages.Remove(this.tpChartAsFound);
                        }
                        if (this.tabCalDataAsLeft.Contains(this.tpChartAsLeft))
                        {
                            this.tabCalDataAsLeft.TabPages.Remove(this.tpChartAsLeft);
                        }
                        if (calData.IsCalibratedAsFound == TaskExecuteState.Executed)
                            SetSwitchTaskResultAsFound(calData);
                        if (calData.IsCalibratedAsLeft == TaskExecuteState.Executed)
                            SetSwitchTaskResultAsLeft(calData);
                        break;
                }
                // Both phases show the same general-info text.
                this.lblCalDataGeneralInfoAsFound.Text = this.lblCalDataGeneralInfoAsLeft.Text = sbGeneralInfo.ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Refresh Result AsFound &amp; AsLeft for FenvoLix Series.
        /// </summary>
        /// <param name="calData"></param>
        public void RefreshSelectedFenvoLixCalibrationData(FenvoLixTaskInfoBase calData)
        {
            try
            {
                // The finally block restores the default cursor, so it is reset on the early
                // return below and when an exception escapes.
                this.Cursor = Cursors.WaitCursor;
                if (calData == null || calData.UUTData == null)
                {
                    return;
                }
                // Only the five pressure types listed here are handled; any other type leaves the
                // views unchanged.
                switch (calData.UUTData.UutTypeID)
                {
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        // Each cast assumes the runtime class matches the instrument type. A
                        // mismatch throws InvalidCastException, which is rethrown after the cursor
                        // is restored.
                        RefreshFenvoLixDialPressureGaugeData((FenvoLixDialPressureGaugeTaskInfo)calData);
                        break;
                    case InstrumentTypeEnum.P_DigitalPressureGauges:
                        RefreshFenvoLixDigitalPressureGaugeData((FenvoLixDigitalPressureGaugeTaskInfo)calData);
                        break;
                    case InstrumentTypeEnum.P_PressureTransmitters:
                        RefreshFenvoLixPressureTransmitterData((FenvoLixPressureTransmitterTaskInfo)calData);
                        break;
                    case InstrumentTypeEnum.P_IPConverters:
                        RefreshFenvoLixIPConverterData((FenvoLixIPConverterTaskInfo)calData);
                        break;
                    case InstrumentTypeEnum.P_PressureSwitches:
                        RefreshFenvoLixPressureSwitchData((FenvoLixPressureSwitchTaskInfo)calData);
                        break;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns false only when both strings parse as doubles and the reading's magnitude is
        /// strictly greater than the standard's. For example, standard "0.5" with reading "-0.6"
        /// gives 0.5 &lt; 0.6, so false. A reading of "0.5" or "-0.5" gives true, as does any empty
        /// or unparseable input.
        /// </summary>
        public bool PassOrFail(string standardValue, string readingValue)
        {
            double standValue = 0;
            double readValue = 0;
            // double.TryParse uses the current culture, so the decimal separator expected follows
            // the machine's regional settings.
            if (double.TryParse(standardValue, out standValue) && double.TryParse(readingValue,out readValue))
            {
                if (Math.Abs(standValue) < Math.Abs(readValue))
                    return false;
            }
            return true;
        }
    }
}
