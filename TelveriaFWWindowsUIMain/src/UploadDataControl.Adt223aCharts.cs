using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Controller;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using CalneVia.Windows.Drawing.Tolerance;
using Telveria.FW.WindowsUI.Main.Properties;
using Telveria.FW.WindowsUI.Common;
using System.Threading;
using System.Windows;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// 数据上传页面
    /// </summary>
    public partial class UploadDataControl : UserControl
    {
        #region 私有方法

        /// <summary>
        /// 修改待校验仪表后，要更新ADT223A的数据显示控件
        /// </summary>
        /// <param name="taskInfo"></param>
        private void SetFlowVolumeTotalizersTaskResultAsLeft(ADT223ACalTask taskInfo)
        {
            if (dgvDetailAsLeft.Rows.Count > 0)
            {
                dgvDetailAsLeft.Rows.Clear();
            }
            // The up and down as-left lists must both exist and have equal length. Otherwise the
            // grid stays empty and the labels keep their previous state.
            if (taskInfo == null || taskInfo.IsCalibratedAsLeft == TaskExecuteState.Unexecuted || taskInfo.AsLeftUpProcessList == null || taskInfo.AsLeftDownProcessList == null || taskInfo.AsLeftDownProcessList.Count != taskInfo.AsLeftUpProcessList.Count)
            {
                return;
            }
            // Headers are rewritten only when the grid already has at least five columns, because
            // column 4 is hidden.
            if (dgvDetailAsLeft.Columns.Count > 4)
            {
                dgvDetailAsLeft.Columns[0].HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                dgvDetailAsLeft.Columns[1].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_Q_SI");
                dgvDetailAsLeft.Columns[2].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_Q_I");
                dgvDetailAsLeft.Columns[3].HeaderText = MessageManager.GetMessage("UUT_COLUMN_HEADTEXT_ERROR_Q");
                dgvDetailAsLeft.Columns[4].Visible = false; // 更新量
            }

            // Only the first three up readings are shown, plus a row for the average. A task with
            // one or two points gets no rows, but still gets the max error text below. ErrorAsLeft
            // must hold at least three entries.
            if (taskInfo.AsLeftUpProcessList.Count > 2)
            {
                dgvDetailAsLeft.Rows.Add(4);

                dgvDetailAsLeft.Rows[0].Cells[0].Value = "1.";
                dgvDetailAsLeft.Rows[0].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsLeft.Rows[0].Cells[2].Value = taskInfo.AsLeftUpProcessList[0];
                dgvDetailAsLeft.Rows[0].Cells[3].Value = taskInfo.ErrorAsLeft[0];

                dgvDetailAsLeft.Rows[1].Cells[0].Value = "2.";
                dgvDetailAsLeft.Rows[1].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsLeft.Rows[1].Cells[2].Value = taskInfo.AsLeftUpProcessList[1];
                dgvDetailAsLeft.Rows[1].Cells[3].Value = taskInfo.ErrorAsLeft[1];

                dgvDetailAsLeft.Rows[2].Cells[0].Value = "3.";
                dgvDetailAsLeft.Rows[2].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsLeft.Rows[2].Cells[2].Value = taskInfo.AsLeftUpProcessList[2];
                dgvDetailAsLeft.Rows[2].Cells[3].Value = taskInfo.ErrorAsLeft[2];

                dgvDetailAsLeft.Rows[3].Cells[0].Value = CommonMessageManager.GetMessage("AVG");
                dgvDetailAsLeft.Rows[3].Cells[1].Value = CommonMethod.StringFormat(taskInfo.Total, 1, taskInfo.ToleranceDecimals);
                dgvDetailAsLeft.Rows[3].Cells[2].Value = taskInfo.AverageUpAsLeft;
                dgvDetailAsLeft.Rows[3].Cells[3].Value = taskInfo.AverageErrorAsLeft;
            }

            // 能标准表最大误差
            lblMaxErrorAsLeft.Visible = true;
            lblMaxErrorAsLeft.Text = MessageManager.GetMessage("UUT_ITEM_CAL_MAX_ERROR");
            txtMaxErrorAsLeft.Visible = true;
            // Reaching this line requires UUTData to be non-null; it is not checked above.
            txtMaxErrorAsLeft.Text = $"{taskInfo.MaxErrorAsLeft}{taskInfo.UUTData.OutputUnitName}";

            //能标准表最大回差
            lblMaxHysteresisAsLeft.Visible = false;
            txtMaxHysteresisAsLeft.Visible = false;

            // 跨度误差
            lblSpanErrorAsLeft.Visible = false;
            txtSpanErrorAsLeft.Visible = false;

            lblMaxDeadbandAsLeft.Visible = false;

            //零点误差
            lblZeroErrorAsLeft.Visible = false;
            txtZeroErrorAsLeft.Visible = false;
        }

        /// <summary>
        /// 设置校验结果
        /// </summary>
        private void SetDataResultControl()
        {
            // Removes every result tab so the caller starts from an empty set. Contains is checked
            // first, so calling this again on already-removed pages does nothing.
            if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT223A))
            {
                tabCalibrationResult.TabPages.Remove(tpAsFoundADT223A);
            }

            if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT223A))
            {
                tabCalibrationResult.TabPages.Remove(tpAsLeftADT223A);
            }

            if (tabCalibrationResult.TabPages.Contains(tpAsFoundADT761))
            {
                tabCalibrationResult.TabPages.Remove(tpAsFoundADT761);
            }

            if (tabCalibrationResult.TabPages.Contains(tpAsLeftADT761))
            {
                tabCalibrationResult.TabPages.Remove(tpAsLeftADT761);
            }
        }

#if WPF
        private void UpdateChart(ADT223ACalTask taskInfo, ChartView chart, string type, string rangeMinNativeString, string rangeMaxNativeString, int decimals)
        {
            List<System.Windows.Point> upList = CaculateIndicatorChartPointList(type.Equals("AsFound") ? taskInfo.AsFoundUpStandardList : taskInfo.AsLeftUpStandardList, type.Equals("AsFound") ? taskInfo.AsFoundUpProcessList : taskInfo.AsLeftUpProcessList, rangeMinNativeString, rangeMaxNativeString, taskInfo.TransferFun, decimals);
            chart.SourceUp.Collection.Clear();
            chart.SourceUp.AppendMany(upList);

            List<System.Windows.Point> downList = CaculateIndicatorChartPointList(type.Equals("AsFound") ? taskInfo.AsFoundDownStandardList : taskInfo.AsLeftDownStandardList, type.Equals("AsFound") ? taskInfo.AsFoundDownProcessList : taskInfo.AsLeftDownProcessList, rangeMinNativeString, rangeMaxNativeString, taskInfo.TransferFun, decimals);
            chart.SourceDown.Collection.Clear();
            chart.SourceDown.AppendMany(downList);

            float tolreance = 0;
            if (float.TryParse(taskInfo.UUTData.ToleranceNativeValue, out tolreance))
            {
                chart.toleranceUp.StartPoint = new System.Windows.Point(0, tolreance);
                chart.toleranceUp.EndPoint = new System.Windows.Point(100, tolreance);
                chart.toleranceDown.StartPoint = new System.Windows.Point(0, -1 * tolreance);
                chart.toleranceDown.EndPoint = new System.Windows.Point(100, -1 * tolreance);
                chart.toleranceRange.Value1 = -1 * tolreance;
                chart.toleranceRange.Value2 = tolreance;
            }

            // FitToView must run before reading Visible; the union below widens the fitted data
            // range and does not replace it.
            chart.plotter.FitToView();
            var visibleRect = chart.plotter.Visible;
            // Pads the tolerance band by 5% of its full width on each side. Example: tolerance 0.5
            // gives a band of 1.0, so the minimum Y is -0.55 and the maximum is 0.55.
            double newYMin = -1 * tolreance - 2 * tolreance * 0.05;
            double newYMax = tolreance + 2 * tolreance * 0.05;
            double currentYMin = visibleRect.Y;
            double currentYMax = visibleRect.Y + visibleRect.Height;
            // The range only ever grows: data outside the padded band keeps its fitted extent, and
            // the band is never clipped. If the tolerance fails to parse, tolerance stays 0, so
            // only the fitted data range is used.
            visibleRect.Y = Math.Min(newYMin, currentYMin);
            visibleRect.Height = Math.Max(newYMax, currentYMax) - visibleRect.Y;
            chart.plotter.Visible = visibleRect;
        }

        private List<System.Windows.Point> CaculateIndicatorChartPointList(List<string> calPointsList, List<string> processList, string inputMinNativeString, string inputMaxNativeString, TransferFunction transferF, int decimals)
        {
            // Parse failures throw here; unlike the tolerance value, these range strings have no
            // TryParse fallback.
            var inputMin = double.Parse(inputMinNativeString);
            var inputMax = double.Parse(inputMaxNativeString);
            return CaculateIndicatorChartPointList(calPointsList, processList, inputMin, inputMax, transferF, decimals);
        }

        private List<System.Windows.Point> CaculateIndicatorChartPointList(List<string> calPointsList, List<string> processList, double inputMin, double inputMax, TransferFunction transferF, int decimals)
        {
            var errorArray = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(calPointsList, processList, (decimal)inputMin, (decimal)inputMax, decimals);
            var list = SetChartPoint(calPointsList, inputMin, inputMax, transferF, errorArray);
            return list;
        }

        private static List<System.Windows.Point> SetChartPoint(List<string> calPointsList, double inputMin, double inputMax, TransferFunction transferF, List<string> errorArray)
        {
            var list = new List<System.Windows.Point>();
            // The loop runs over the error list, so calPointsList must have at least as many
            // entries as errorArray.
            for (int i = 0; i < errorArray.Count; i++)
            {
                System.Windows.Point point = new System.Windows.Point();
                double doubletV = 0;
                // A cal point that does not parse becomes 0 and is plotted at that input value
                // rather than skipped.
                double.TryParse(calPointsList[i], out doubletV);
                // X is the cal point's position on the input range as a percentage (0 to 100).
                // This matches the 0 to 100 span of the tolerance lines.
                point.X = (float)CommonMethod.CaculateXCoordinate(inputMin, inputMax, doubletV, transferF) * 100f;
                decimal com = 0;
                // An error string that does not parse leaves Y at 0, so the point still appears on
                // the zero line.
                if (decimal.TryParse(errorArray[i], out com))
                {
                    point.Y = (float)com;
                }
                list.Add(point);
            }
            return list;
        }

        private void UpdateChart(ADT223ACalTask taskInfo, ChartView chart, string type, int decimals)
        {
            var upPointList = CaculateTransmitterChartPointList(taskInfo.CalPointsList, type.Equals("AsFound") ? taskInfo.AsFoundUpProcessList : taskInfo.AsLeftUpProcessList, taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.OutputMinNativeString, taskInfo.UUTData.OutputMaxNativeString, taskInfo.TransferFun, decimals);
            chart.SourceUp.Collection.Clear();
            chart.SourceUp.AppendMany(upPointList);

            var downPointList = CaculateTransmitterChartPointList(taskInfo.CalPointsList, type.Equals("AsFound") ? taskInfo.AsFoundDownProcessList : taskInfo.AsLeftDownProcessList, taskInfo.UUTData.InputMinNativeString, taskInfo.UUTData.InputMaxNativeString, taskInfo.UUTData.OutputMinNativeString, taskInfo.UUTData.OutputMaxNativeString, taskInfo.TransferFun, decimals);
            chart.SourceDown.Collection.Clear();
            chart.SourceDown.AppendMany(downPointList);

            float tolreance = 0;
            if (float.TryParse(taskInfo.UUTData.ToleranceNativeValue, out tolreance))
            {
                chart.toleranceUp.StartPoint = new System.Windows.Point(0, tolreance);
                chart.toleranceUp.EndPoint = new System.Windows.Point(100, tolreance);
                chart.toleranceDown.StartPoint = new System.Windows.Point(0, -1 * tolreance);
                chart.toleranceDown.EndPoint = new System.Windows.Point(100, -1 * tolreance);
                chart.toleranceRange.Value1 = -1 * tolreance;
                chart.toleranceRange.Value2 = tolreance;
            }

            chart.plotter.FitToView();
            var visibleRect = chart.plotter.Visible;
            double newYMin = -1 * tolreance - 2 * tolreance * 0.05;
            double newYMax = tolreance + 2 * tolreance * 0.05;
            double currentYMin = visibleRect.Y;
            double currentYMax = visibleRect.Y + visibleRect.Height;
            visibleRect.Y = Math.Min(newYMin, currentYMin);
            visibleRect.Height = Math.Max(newYMax, currentYMax) - visibleRect.Y;
            chart.plotter.Visible = visibleRect;
        }

        private List<System.Windows.Point> CaculateTransmitterChartPointList(List<double> calPointsList, List<string> processList, string inputMinNativeString, string inputMaxNativeString, string outputMinNativeString, string outputMaxNativeString, TransferFunction transferF, int decimals)
        {
            var inputMin = double.Parse(inputMinNativeString);
            // Parse failures throw here; unlike the tolerance value, these range strings have no
            // TryParse fallback.
            var inputMax = double.Parse(inputMaxNativeString);
            var outputMin = double.Parse(outputMinNativeString);
            var outputMax = double.Parse(outputMaxNativeString);
            return CaculateTransmitterChartPointList(calPointsList, processList, inputMin, inputMax, outputMin, outputMax, transferF, decimals);
        }

        private List<System.Windows.Point> CaculateTransmitterChartPointList(List<double> calPointsList, List<string> processList, double inputMin, double inputMax, double outputMin, double outputMax, TransferFunction transferF, int decimals)
        {
            var list = new List<System.Windows.Point>();
            var errorArray = ADT223AMethod.CaculatorTransmitterReadingValueErrorList(calPointsList, processList, (decimal)inputMin, (decimal)inputMax, (decimal)outputMin, (decimal)outputMax, transferF, decimals);
            // The loop is driven by errorArray's count; calPointsList must be at least that long.
            for (int i = 0; i < errorArray.Count; i++)
            {
                System.Windows.Point point = new System.Windows.Point();
                point.X = (float)CommonMethod.CaculateXCoordinate(inputMin, inputMax, calPointsList[i], transferF) * 100f;
                decimal com = 0;
                if (decimal.TryParse(errorArray[i], out com))
                {
                    point.Y = (float)com;
                }
                list.Add(point);
            }
            return list;
        }
#endif

        private float CaculateYScale(List<AsPoint> asPontArray)
        {
            float maxY = 0;
            foreach (var item in asPontArray)
            {
                if (item.Enable)
                {
                    float value = Math.Abs(item.Y);
                    if (maxY < value)
                    {
                        maxY = value;
                    }
                }
            }
            // With an empty tolerance collection, the raw largest absolute Y among enabled points
            // is the scale.
            int count = Constant.TOLERANCE_COLLECTION.Length;
            if (count == 0)
            {
                return maxY;
            }
            float maxTolerance = Constant.TOLERANCE_COLLECTION[count - 1];
            // A value above the largest tolerance scales to twice that tolerance. Otherwise it
            // snaps to the smallest tolerance that is at least the value. Disabled points are
            // ignored, and none enabled gives the first tolerance.
            if (maxY > maxTolerance)
            {
                maxY = maxTolerance * 2;
            }
            else
            {
                maxY = MatchYScale(maxY, 0, count - 1);
            }
            return maxY;
        }

        /// <summary>
        /// Binary search over TOLERANCE_COLLECTION, which must be sorted ascending, for the
        /// smallest entry that is greater than or equal to value. Example: with {0.1, 0.25, 0.5}
        /// and value 0.3, the result is 0.5. A value of exactly 0.25 returns 0.25.
        /// </summary>
        private float MatchYScale(float value, int beginIndex, int endIndex)
        {
            float yScale = 0;
            int midIndex = (endIndex - beginIndex) / 2 + beginIndex;
            float curTolerance = Constant.TOLERANCE_COLLECTION[midIndex];
            if (value < curTolerance)
            {
                if (midIndex == beginIndex)
                {
                    yScale = curTolerance;
                }
                else
                {
                    float nextTolerance = Constant.TOLERANCE_COLLECTION[midIndex - 1];
                    // If value also fits under the lower neighbour, keep searching the lower half.
                    // Otherwise the current entry is the tightest fit.
                    if (value <= nextTolerance)
                    {
                        yScale = MatchYScale(value, beginIndex, midIndex - 1);
                    }
                    else
                    {
                        yScale = curTolerance;
                    }
                }
            }
            else if (value > curTolerance)
            {
                if (midIndex == endIndex)
                {
                    yScale = curTolerance;
                }
                else
                {
                    float nextTolerance = Constant.TOLERANCE_COLLECTION[midIndex + 1];
                    // If value exceeds the next entry too, search the upper half. Otherwise the
                    // next entry is the smallest one that covers it.
                    if (value > nextTolerance)
                    {
                        yScale = MatchYScale(value, midIndex + 1, endIndex);
                    }
                    else
                    {
                        yScale = nextTolerance;
                    }
                }
            }
            else
            {
                yScale = curTolerance;
            }
            return yScale;
        }

        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo info = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string str = Resources.ResourceManager.GetString(resourceName, info);
            return str;
        }

        private string RefreshUUTInstrumentGeneralInfo(InstrumentData uutInstrumentData)
        {
            StringBuilder info = new StringBuilder();
            // A null instrument gives an empty string rather than an exception.
            if (uutInstrumentData == null)
            {
                return info.ToString();
            }
            switch (uutInstrumentData.UutTypeID)
            {
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    {
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_OUTPUT_FOUR_PARM"), uutInstrumentData.OutputItemName, uutInstrumentData.OutputMinNativeString, uutInstrumentData.OutputMaxNativeString, uutInstrumentData.OutputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), uutInstrumentData.ToleranceNativeValue));
                    }
                    break;

                // Analog indicators, and any type not listed, get an empty summary.
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    break;

                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.P_DialPressureGauges:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.Loop_LoopIndicators:
                case InstrumentTypeEnum.P_DigitalPressureGauges:
                    {
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_INPUT_FOUR_PARM"), uutInstrumentData.InputItemName, uutInstrumentData.InputMinNativeString, uutInstrumentData.InputMaxNativeString, uutInstrumentData.InputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), uutInstrumentData.ToleranceNativeValue));
                    }
                    break;

                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.P_IPConverters:
                    {
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_INPUT_FOUR_PARM"), uutInstrumentData.InputItemName, uutInstrumentData.InputMinNativeString, uutInstrumentData.InputMaxNativeString, uutInstrumentData.InputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_OUTPUT_FOUR_PARM"), uutInstrumentData.OutputItemName, uutInstrumentData.OutputMinNativeString, uutInstrumentData.OutputMaxNativeString, uutInstrumentData.OutputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), uutInstrumentData.ToleranceNativeValue));
                    }
                    break;

                case InstrumentTypeEnum.P_PressureTransmitters:
                    {
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_INPUT_FOUR_PARM"), uutInstrumentData.InputItemName, uutInstrumentData.InputMinNativeString, uutInstrumentData.InputMaxNativeString, uutInstrumentData.InputUnitName));
                        // Output ID 2 shows only the output name, with no range or unit. Every
                        // other transmitter output shows the full range.
                        if (uutInstrumentData.OutputItemID == 2)
                        {
                            info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_OUTPUT_TWO"), uutInstrumentData.OutputItemName));
                        }
                        else
                        {
                            info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_OUTPUT_FOUR_PARM"), uutInstrumentData.OutputItemName, uutInstrumentData.OutputMinNativeString, uutInstrumentData.OutputMaxNativeString, uutInstrumentData.OutputUnitName));
                        }
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO"), uutInstrumentData.ToleranceNativeValue));
                    }
                    break;

                case InstrumentTypeEnum.P_PressureSwitches:
                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    {
                        info.AppendLine(string.Format(MessageManager.GetMessage("ITEM_INPUT_FOUR_PARM"), uutInstrumentData.InputItemName, uutInstrumentData.InputMinNativeString, uutInstrumentData.InputMaxNativeString, uutInstrumentData.InputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_THREE"), uutInstrumentData.ToleranceNativeValue, uutInstrumentData.InputUnitName));
                        info.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_SETPOINT"), uutInstrumentData.SetPointNativeString, uutInstrumentData.InputUnitName));
                    }
                    break;
            }
            return info.ToString();
        }

        /// <summary>
        /// 扫描可用设备
        /// </summary>
        private void ScanAllDevices()
        {
            StringBuilder msg = new StringBuilder();

            try
            {
                if (ScanReferenceEvent != null)
                {
                    ScanReferenceEvent(ScanProgressEnum.Begin);
                }

                RefreshTextBox(txtMessage, string.Empty);
                SetScanningState();

                // 清除旧数据
                if (_machineArray != null)
                {
                    // 关闭串口
                    for (int i = 0; i < _machineArray.Count; i++)
                    {
                        if (_machineArray[i].SerialPort.IsOpen)
                        {
                            _machineArray[i].SerialPort.Close();
                        }
                    }
                    _machineArray.Clear();
                }

                string[] portNameArray = SerialPort.GetPortNames();

                //// 不存在串口，程序异常后端口可能没有及时关闭
                if ((portNameArray == null) || (portNameArray.Length == 0))
                {
                    msg.Append("No serial port device.");
                    AddReference(null);
                    return;
                }

                // 实例化可用协议对象
                foreach (string portName in portNameArray)
                {
                    BaseMachine bm = new BaseMachine();
                    // The probe uses address 255 at 9600 baud, 8N1. Each protocol object copies
                    // these settings, so both probes try the same port configuration.
                    bm.SerialPort = new MySerialPort();
                    bm.SerialPort.Address = 255;
                    bm.SerialPort.BaudRate = 9600;
                    bm.SerialPort.DataBits = 8;
                    bm.SerialPort.Parity = Parity.None;
                    bm.SerialPort.StopBits = StopBits.One;
                    bm.SerialPort.PortName = portName;

                    UpdateReferenceEventArgs e = new UpdateReferenceEventArgs();

                    // 尝试打开ADT223A
                    ADT223AMachine machine223A = new ADT223AMachine();
                    machine223A.CopyParameters(bm);
                    ReferenceVersionStruct version223A = machine223A.GetMachineSoftwareVersion();
                    // The port is closed after each probe so the next protocol, or the next port,
                    // can open it.
                    if ((bm.SerialPort != null) && (bm.SerialPort.IsOpen))
                    {
                        bm.SerialPort.Close();
                    }
                    if (version223A.ReferenceType == ReferenceTypeEnum.DPC)
                    {
                        // ADT223A firmware must be V02.38 or newer with major version 2. Any other
                        // major version is refused.
                        if ((version223A.MasterVersion == 2) && (version223A.SecondVersion >= 38))
                        {
                            e.Machine = machine223A;

                            _machineArray.Add(machine223A);
                            machine223A.TemperatureArray = _temperatureArray;

                            if (UpdateReferenceEvent != null)
                            {
                                UpdateReferenceEvent(e);
                            }

                            AddReference(e.Machine);
                            msg.Append(MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                        }
                        else
                        {
                            AddReference(null);
                            msg.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_REFERENCE_SOFTWARE_NEED_UPDATE"), version223A.ReferenceType, version223A.MasterVersion.ToString("00"), version223A.SecondVersion.ToString("00"), "V02.38"));
                        }
                        // Scanning stops at the first port that answers as an ADT223A, whether it
                        // is accepted or not. Later ports are never probed.
                        return;
                    }

                    // 尝试打开ADT761
                    FenvoLixMachine machine761 = new FenvoLixMachine();
                    machine761.CopyParameters(bm);
                    ReferenceVersionStruct version761 = machine761.GetMachineSoftwareVersionByOINTVER();
                    if ((bm.SerialPort != null) && (bm.SerialPort.IsOpen))
                    {
                        bm.SerialPort.Close();
                    }
                    if (version761.ReferenceType == ReferenceTypeEnum.APC)
                    {
                        // 主机不满足升级条件
                        if (((version761.MasterVersion == 1) && (version761.SecondVersion < 9))
                            || ((version761.MasterVersion == 2) && (version761.SecondVersion < 4)))
                        {
                            string pcVersionMessage = string.Empty;
                            if (version761.MasterVersion == 1)
                            {
                                pcVersionMessage = "APC V01.09";
                            }
                            else if (version761.MasterVersion == 2)
                            {
                                pcVersionMessage = "APC V02.04";
                            }
                            AddReference(null);
                            msg.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_PC_SOFTWARE_NEED_UPDATE_ADT761"), version761.ReferenceType, version761.MasterVersion.ToString("00"), version761.SecondVersion.ToString("00"), GlobalParameters.AssemblyVersion.ToString(3), pcVersionMessage));
                        }
                        else if (version761.MasterVersion == 3)
                        {
                            AddReference(null);
                            msg.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_PC_SOFTWARE_NEED_UPDATE"), version761.ReferenceType, version761.MasterVersion.ToString("00"), version761.SecondVersion.ToString("00"), GlobalParameters.AssemblyVersion.ToString(3)));
                        }
                        else
                        {
                            e.Machine = machine761;

                            _machineArray.Add(machine761);
                            machine761.TemperatureArray = _temperatureArray;

                            if (UpdateReferenceEvent != null)
                            {
                                UpdateReferenceEvent(e);
                            }

                            AddReference(e.Machine);
                            msg.Append(MessageManager.GetMessage("MESSAGE_I_HAVE_FIND_REFERENCE"));
                        }
                        // As with the ADT223A, the first recognised ADT761 ends the scan.
                        return;
                    }
                }

                // This is reached only when no port identified as either reference.
                if (((_machineArray == null) || (_machineArray.Count == 0)))
                {
                    AddReference(null);
                    msg.Append(string.Format(MessageManager.GetMessage("MESSAGE_I_ENSURE_REFERENCE_ON_AND_CABLE_IS_CORRECTLY_CONNECTED"), btnScanReference.Text));
                }
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                RefreshTextBox(txtMessage, msg.ToString());
                if (ScanReferenceEvent != null)
                {
                    ScanReferenceEvent(ScanProgressEnum.Finish);
                }
            }
        }

        private delegate void RefreshTextBoxHandler(TextBox txtControl, string text);
        private delegate void AddReferenceHandler(BaseMachine machine);
        private delegate void SetScanningHandler();

        //刷新数据
        private void RefreshTextBox(TextBox txtControl, string text)
        {
            if (txtControl != null)
            {
                // Scanning can run off the UI thread, so control updates are marshalled through
                // Invoke. The call re-enters this method on the UI thread.
                if (txtControl.InvokeRequired)
                {
                    RefreshTextBoxHandler d = new RefreshTextBoxHandler(this.RefreshTextBox);
                    this.Invoke(d, new object[] { txtControl, text });
                }
                else
                {
                    txtControl.Text = text;
                    txtControl.Refresh();
                }
            }
        }

        // 增加DGV项
        private void AddReference(BaseMachine machine)
        {
            if (this.lvwReference.InvokeRequired)
            {
                AddReferenceHandler d = new AddReferenceHandler(AddReference);
                this.Invoke(d, new object[] { machine });
            }
            else
            {
                // A null machine adds a "no reference" entry instead of a device entry.
                if (machine == null)
                {
                    AddNoReference();
                }
                else
                {
                    AddMachineToDGV(machine);
                }
            }
        }

        private void SetScanningState()
        {
            if (this.lvwReference.InvokeRequired)
            {
                SetScanningHandler d = new SetScanningHandler(SetScanningState);
                this.Invoke(d);
            }
            else
            {
                SetScanningReferenceState();
            }
        }

        #endregion 私有方法
    }
}
