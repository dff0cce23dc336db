using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// Task data for a pressure transmitter on the calibrator. It reads tasks and their as-found
    /// and as-left results from the device and builds new tasks for it. It also converts task data
    /// to and from the colon-separated text record and the binary record.
    /// </summary>
    [Serializable]
    public class FenvoLixPressureTransmitterTaskInfo:FenvoLixTaskInfoBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FenvoLixPressureTransmitterTaskInfo()
        {
            UUTData = new InstrumentData();
            ReferData = new ReferenceData();
        }

        /// <summary>
        /// 获取任务数量
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public int GetTaskCount(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return 0;
            }
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            TaskCount = machine.GetTaskCount((int)KindOfTask.PressureTransmitter);
            return TaskCount;
            
        }

        /// <summary>
        /// 根据任务地址，获取任务参数
        /// </summary>
        /// <param name="machineBase"></param>
        /// <param name="taskParams"></param>
        /// <returns></returns>
        public FenvoLixPressureTransmitterTaskInfo GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return null;
            }
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            Task value;
            if (machine.GetTask((int)KindOfTask.PressureTransmitter, taskParams, out value))
            {
                FenvoLixPressureTransmitterTaskInfo data = GetTaskInfo(value, taskParams);
                data.ReferenceVersion = machine.ReferenceVersion;
                return data;
            }
            return null;

        }

        private FenvoLixPressureTransmitterTaskInfo GetTaskInfo(Task value, int num)
        {
            FenvoLixPressureTransmitterTaskInfo info = new FenvoLixPressureTransmitterTaskInfo();
            info.UUTData = new InstrumentData();
            info.UUTData.UutTypeID = InstrumentTypeEnum.P_PressureTransmitters;
            info.ReferData = ReferData;
            info.TaskNum = num;
            info.TaskClassification = KindOfTask.PressureTransmitter;


            info.UUTData.Identity = info.TaskName = value.TaskName;  //修改为，遵循接口思路，任务名称和顶层名称灵活输入
            info.UUTData.PType = value.PForm;
            info.UUTData.ToleranceNativeValue = value.RangeErrorValue.ToString();
            info.UUTData.InputMinNativeString = value.OutputingLow + "";
            info.UUTData.InputMaxNativeString = value.OutputingHigh + "";
            info.UUTData.InputUnitName = CommonMethod.ConvertUnit(value.OutputingUnit);
            info.Repeats = value.Cycles;
            // The device's HART signal maps to output item 5, and every other signal maps to item
            // 7. These two ids are then cast to MeasureSignalPressureTransmitter below.
            info.UUTData.OutputItemID = value.Signal == (int)ZTLineSignal.SIGNAL_HART ? 5 : 7;
            MeasureSignalPressureTransmitter measureSignal = (MeasureSignalPressureTransmitter)info.UUTData.OutputItemID;
            info.UUTData.OutputMinNativeString = value.InputingLow + "";
            info.UUTData.OutputMaxNativeString = value.InputingHigh + "";
            info.UUTData.OutputUnitName = value.InputingUnit;
            info.TransferFun = (TransferFunction)value.XmittransferFuncion;
            info.HartProcess = (HartProcessType)value.HARTXmitVType;
            if (measureSignal == MeasureSignalPressureTransmitter.HART)
            {
                // In HART mode the stored output range is replaced by a fixed range for the
                // process type. HartPV copies the input (pressure) range. LoopmA and
                // HartAO use 4–20 mA, and HartPVPercent uses 0–100 %.
                switch (info.HartProcess)
                {
                    case HartProcessType.HartPV:
                        info.UUTData.OutputMinNativeString = info.UUTData.InputMinNativeString;
                        info.UUTData.OutputMaxNativeString = info.UUTData.InputMaxNativeString;
                        info.UUTData.OutputUnitName = info.UUTData.InputUnitName;
                        break;
                    case HartProcessType.LoopmA:
                        info.UUTData.OutputMinNativeString = "4";
                        info.UUTData.OutputMaxNativeString = "20";
                        info.UUTData.OutputUnitName = "mA";
                        break;
                    case HartProcessType.HartPVPercent:
                        info.UUTData.OutputMinNativeString = "0";
                        info.UUTData.OutputMaxNativeString = "100";
                        info.UUTData.OutputUnitName = "%";
                        break;
                    case HartProcessType.HartAO:
                        info.UUTData.OutputMinNativeString = "4";
                        info.UUTData.OutputMaxNativeString = "20";
                        info.UUTData.OutputUnitName = "mA";
                        break;
                }
            }
            info.CalPoints = value.CalibrationPointNum;
            info.CalPointsList = value.CalibrationPointValue;
            // AsFoundAsLeft counts as both as-found and as-left done, so both result blocks below run
            // for it.
            info.IsCalibratedAsFound = (value.Status == TaskDoingStatus.AsFound
                || value.Status == TaskDoingStatus.AsFoundAsLeft ? 
                TaskExecuteState.Executed : TaskExecuteState.Unexecuted);
            info.IsCalibratedAsLeft = (value.Status == TaskDoingStatus.AsLeft
                || value.Status == TaskDoingStatus.AsFoundAsLeft ? 
                TaskExecuteState.Executed : TaskExecuteState.Unexecuted);
            info.StandardReadingError = value.RangeErrorValue.ToString();
            info.StandardBackhaulError = value.RangeErrorValue.ToString();
            // The latest valid timestamp becomes the last calibration date. When neither time lies
            // strictly between DateTime.MinValue and MaxValue, the date falls back to today.
            if (value.AsFoundTime <= value.AsLeftTime &&  value.AsLeftTime < DateTime.MaxValue && value.AsLeftTime >DateTime.MinValue)
                info.UUTData.LastCalDate = value.AsLeftTime;
            else if (value.AsFoundTime >= value.AsLeftTime && value.AsFoundTime > DateTime.MinValue && value.AsFoundTime < DateTime.MaxValue)
                info.UUTData.LastCalDate = value.AsFoundTime;
            else
                info.UUTData.LastCalDate = DateTime.Now.Date;

            #region 解析原始任务数据
            //解析原始任务数据
            if (info.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                int decimals = 0;
                int standartDecimal = 0;
                int conversionDecimal = 0;
                info.CalDateAsFound = value.AsFoundTime;
                // TemperatureValue and Humidity are shared by both phases. When both phases are
                // done, the as-left block runs second and its values win.
                info.TemperatureValueAsFound = info.TemperatureValue = value.AsFoundTemperature;
                info.HumidityAsFound = info.Humidity = value.AsFoundHumidity;
                standartDecimal = value.AsFoundStandardBit;
                // The device digit count is reduced by 2 to get the decimals used for converted
                // (electrical) values. Example: a device count of 5 gives F3.
                conversionDecimal = value.AsFoundCouloMBitNum - 2;
                info.StandardPointList = new List<double>();
                if (measureSignal == MeasureSignalPressureTransmitter.HART)
                {
                    if (info.HartProcess == HartProcessType.HartPV)
                    {
                        decimals = standartDecimal;
                        for (int i = 0; i < info.CalPointsList.Count; i++)
                        {
                            info.StandardPointList.Add(info.CalPointsList[i]);
                        }
                    }
                    else if (info.HartProcess == HartProcessType.HartPVPercent)
                    {
                        decimals = 3;
                        for (int i = 0; i < info.CalPointsList.Count; i++)
                        {
                            info.StandardPointList.Add((info.CalPointsList[i] - double.Parse(info.UUTData.InputMinNativeString))
                                / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100);
                        }
                    }
                    else
                    {
                        decimals = conversionDecimal;
                        info.StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                            info.UUTData.InputMinNativeString, info.UUTData.InputMaxNativeString,
                            info.UUTData.OutputMinNativeString, info.UUTData.OutputMaxNativeString,
                            info.CalPointsList, decimals, info.TransferFun);
                    }
                }
                else
                {
                    decimals = conversionDecimal;
                    info.StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                        info.UUTData.InputMinNativeString, info.UUTData.InputMaxNativeString,
                        info.UUTData.OutputMinNativeString, info.UUTData.OutputMaxNativeString,
                        info.CalPointsList, decimals, info.TransferFun);
                }
                info.Decimals = decimals;
                //构造标准值有效数字格式
                string standardFormat = string.Format("F{0}", info.Decimals);
                //获取照常误差精度值有效数字格式
                string rangeErrorFormat = string.Format("F{0}", (FenvoLixMethod.ValueDecimal(value.RangeErrorValue) + 1));
                List<string> readingErrorListAsFound = new List<string>();
                List<string> backhaulErrorListAsFound = new List<string>();
                // Cycles and CalibrationPointNum both come from the device. dataList must
                // therefore have at least CalibrationPointNum entries for each cycle, or indexing
                // throws.
                for (int cycle = 0; cycle < value.Cycles; cycle++)
                {
                    List<ProcessCalibrationData> dataList = value.GetAsFoundCalibrationData(value.CalibrationPointNum, cycle);
                    List<string> upStandardList = new List<string>();
                    List<string> dowanStandardList = new List<string>();
                    List<string> upStandardExpectedList = new List<string>();
                    List<string> downStandardExpectedList = new List<string>();
                    List<string> upReadingList = new List<string>();
                    List<string> dowanReadingList = new List<string>();
                    List<string> readingErrorUpList = new List<string>();
                    List<string> readingErrorDownList = new List<string>();
                    List<string> indicatorErrorList = new List<string>();
                    List<string> backhaulErrorList = new List<string>();
                    for (int calPoint = 0; calPoint < value.CalibrationPointNum; calPoint++)
                    {
                        string strUpStandardValue = FenvoLixMethod.IsValid(dataList[calPoint].StandardValueUp, standardFormat);
                        string strDownStandardValue = FenvoLixMethod.IsValid(dataList[calPoint].StandardValueDown, standardFormat);
                        upStandardList.Add(strUpStandardValue);
                        dowanStandardList.Add(strDownStandardValue);

                        upReadingList.Add(FenvoLixMethod.IsValid(dataList[calPoint].ReadingValueUp, standardFormat));
                        dowanReadingList.Add(FenvoLixMethod.IsValid(dataList[calPoint].ReadingValueDown, standardFormat));
                        double errorUp;
                        double errorDown;
                        double upStandardExpected;
                        double downStandardExpected;
                        if (measureSignal == MeasureSignalPressureTransmitter.HART)
                        {
                            if (info.HartProcess == HartProcessType.HartPV)
                            {
                                decimals = standartDecimal;
                                upStandardExpected = dataList[calPoint].StandardValueUp;
                                downStandardExpected = dataList[calPoint].StandardValueDown;
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (value.OutputingHigh - value.OutputingLow) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (value.OutputingHigh - value.OutputingLow) * 100;
                            }
                            else if (info.HartProcess == HartProcessType.HartPVPercent)
                            {
                                decimals = 3;
                                upStandardExpected = (dataList[calPoint].StandardValueUp - double.Parse(info.UUTData.InputMinNativeString))
                                    / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100;
                                downStandardExpected = (dataList[calPoint].StandardValueDown - double.Parse(info.UUTData.InputMinNativeString))
                                    / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100;
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (100) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (100) * 100;
                            }
                            else
                            {
                                decimals = conversionDecimal;
                                upStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueUp, info);
                                downStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueDown, info);
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (16) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (16) * 100;
                            }
                        }
                        else
                        {
                            decimals = conversionDecimal;
                            upStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueUp, info);
                            downStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueDown, info);
                            errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (value.InputingHigh - value.InputingLow) * 100;
                            errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (value.InputingHigh - value.InputingLow) * 100;
                        }
                        readingErrorUpList.Add(errorUp.ToString(rangeErrorFormat));
                        readingErrorDownList.Add(errorDown.ToString(rangeErrorFormat));
                        // Hysteresis is the absolute gap between the up and down percent errors at
                        // one point. Example: errors of 0.20 and -0.10 give 0.30.
                        double backHaulError = Math.Abs(errorUp - errorDown);
                        // "-----" is the placeholder IsValid returns for a value it does not
                        // accept. A missing up value blanks every derived column for that point.
                        if (strUpStandardValue.Equals("-----"))
                        {
                            upStandardExpectedList.Add("-----");
                            downStandardExpectedList.Add("-----");
                            indicatorErrorList.Add("-----");
                            backhaulErrorList.Add("-----");
                        }
                        else if (strDownStandardValue.Equals("-----"))
                        {
                            upStandardExpectedList.Add(FenvoLixMethod.IsValid((float)upStandardExpected, standardFormat));
                            downStandardExpectedList.Add("-----");
                            // Without a down value, the combined indicator error for a point is
                            // taken from the up stroke only.
                            indicatorErrorList.Add(errorUp.ToString(rangeErrorFormat));
                            backhaulErrorList.Add("-----");
                        }
                        else
                        {
                            upStandardExpectedList.Add(FenvoLixMethod.IsValid((float)upStandardExpected, standardFormat));
                            downStandardExpectedList.Add(FenvoLixMethod.IsValid((float)downStandardExpected, standardFormat));
                            indicatorErrorList.Add((Math.Abs(errorUp) >= Math.Abs(errorDown) ? errorUp : errorDown).ToString(rangeErrorFormat));
                            backhaulErrorList.Add(backHaulError.ToString(rangeErrorFormat));
                        }
                    }
                    // Keys are numbered from 1, and the as-left block uses the same names with the
                    // AsLeft suffix. GetErrorList builds these names again, so both places must
                    // change together.
                    info.ExecuteResult.Add(string.Format("upStandardAsFound{0}", cycle + 1), upStandardList);
                    info.ExecuteResult.Add(string.Format("downStandardAsFound{0}", cycle + 1), dowanStandardList);
                    info.ExecuteResult.Add(string.Format("upStandardExpectedAsFound{0}", cycle + 1), upStandardExpectedList);
                    info.ExecuteResult.Add(string.Format("downStandardExpectedAsFound{0}", cycle + 1), downStandardExpectedList);
                    info.ExecuteResult.Add(string.Format("upReadingAsFound{0}", cycle + 1), upReadingList);
                    info.ExecuteResult.Add(string.Format("downReadingAsFound{0}", cycle + 1), dowanReadingList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Up{0}", cycle + 1), readingErrorUpList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Down{0}", cycle + 1), readingErrorDownList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound{0}", cycle + 1), indicatorErrorList);
                    readingErrorListAsFound.AddRange(indicatorErrorList);
                    info.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsFound{0}", cycle + 1), backhaulErrorList);
                    backhaulErrorListAsFound.AddRange(backhaulErrorList);
                }
                // CalculateMaxValue is given strings that may include "-----" placeholders.
                info.MaxReadingErrorAsFound = FenvoLixMethod.CalculateMaxValue(readingErrorListAsFound);
                info.MaxBackhaulErrorAsFound = FenvoLixMethod.CalculateMaxValue(backhaulErrorListAsFound);
            }
            if (info.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                int decimals = 0;
                int standartDecimal = 0;
                int conversionDecimal = 0;
                info.CalDateAsLeft = value.AsLeftTime;
                info.TemperatureValueAsLeft = info.TemperatureValue = value.AsLeftTemperature;
                info.HumidityAsLeft = info.Humidity = value.AsLeftHumidity;
                standartDecimal = value.AsLeftStandardBit;
                conversionDecimal = value.AsLeftCouloMBitNum - 2;
                info.StandardPointList = new List<double>();
                if (measureSignal == MeasureSignalPressureTransmitter.HART)
                {
                    if (info.HartProcess == HartProcessType.HartPV)
                    {
                        decimals = standartDecimal;
                        for (int i = 0; i < info.CalPointsList.Count; i++)
                        {
                            info.StandardPointList.Add(info.CalPointsList[i]);
                        }
                    }
                    else if (info.HartProcess == HartProcessType.HartPVPercent)
                    {
                        decimals = 3;
                        for (int i = 0; i < info.CalPointsList.Count; i++)
                        {
                            info.StandardPointList.Add((info.CalPointsList[i] - double.Parse(info.UUTData.InputMinNativeString))
                                / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100);
                        }
                    }
                    else
                    {
                        decimals = conversionDecimal;
                        info.StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                            info.UUTData.InputMinNativeString, info.UUTData.InputMaxNativeString,
                            info.UUTData.OutputMinNativeString, info.UUTData.OutputMaxNativeString,
                            info.CalPointsList, decimals, info.TransferFun);
                    }
                }
                else
                {
                    decimals = conversionDecimal;
                    info.StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                        info.UUTData.InputMinNativeString, info.UUTData.InputMaxNativeString,
                        info.UUTData.OutputMinNativeString, info.UUTData.OutputMaxNativeString,
                        info.CalPointsList, decimals, info.TransferFun);
                }

                info.Decimals = decimals;
                //构造标准值有效数字格式
                string standardFormat = string.Format("F{0}", info.Decimals);
                //获取照常误差精度值有效数字格式
                string rangeErrorFormat = string.Format("F{0}", (FenvoLixMethod.ValueDecimal(value.RangeErrorValue) + 1));
                List<string> readingErrorListAsLeft = new List<string>();
                List<string> backhaulErrorListAsLeft = new List<string>();
                for (int cycle = 0; cycle < value.Cycles; cycle++)
                {
                    List<ProcessCalibrationData> dataList = value.GetAsLeftCalibrationData(value.CalibrationPointNum, cycle);
                    List<string> upStandardList = new List<string>();
                    List<string> dowanStandardList = new List<string>();
                    List<string> upStandardExpectedList = new List<string>();
                    List<string> downStandardExpectedList = new List<string>();
                    List<string> upReadingList = new List<string>();
                    List<string> dowanReadingList = new List<string>();
                    List<string> readingErrorUpList = new List<string>();
                    List<string> readingErrorDownList = new List<string>();
                    List<string> indicatorErrorList = new List<string>();
                    List<string> backhaulErrorList = new List<string>();
                    for (int calPoint = 0; calPoint < value.CalibrationPointNum; calPoint++)
                    {
                        string strUpStandardValue = FenvoLixMethod.IsValid(dataList[calPoint].StandardValueUp, standardFormat);
                        string strDownStandardValue = FenvoLixMethod.IsValid(dataList[calPoint].StandardValueDown, standardFormat);
                        upStandardList.Add(strUpStandardValue);
                        dowanStandardList.Add(strDownStandardValue);

                        upReadingList.Add(FenvoLixMethod.IsValid(dataList[calPoint].ReadingValueUp, standardFormat));
                        dowanReadingList.Add(FenvoLixMethod.IsValid(dataList[calPoint].ReadingValueDown, standardFormat));
                        double errorUp;
                        double errorDown;
                        double upStandardExpected;
                        double downStandardExpected;
                        if (measureSignal == MeasureSignalPressureTransmitter.HART)
                        {
                            if (info.HartProcess == HartProcessType.HartPV)
                            {
                                decimals = standartDecimal;
                                upStandardExpected = dataList[calPoint].StandardValueUp;
                                downStandardExpected = dataList[calPoint].StandardValueDown;
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (value.OutputingHigh - value.OutputingLow) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (value.OutputingHigh - value.OutputingLow) * 100;
                            }
                            else if (info.HartProcess == HartProcessType.HartPVPercent)
                            {
                                decimals = 3;
                                upStandardExpected = (dataList[calPoint].StandardValueUp - double.Parse(info.UUTData.InputMinNativeString))
                                    / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100;
                                downStandardExpected = (dataList[calPoint].StandardValueDown - double.Parse(info.UUTData.InputMinNativeString))
                                    / (double.Parse(info.UUTData.InputMaxNativeString) - double.Parse(info.UUTData.InputMinNativeString)) * 100;
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (100) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (100) * 100;
                            }
                            else
                            {
                                decimals = conversionDecimal;
                                upStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueUp, info);
                                downStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueDown, info);
                                errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (16) * 100;
                                errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (16) * 100;
                            }
                        }
                        else
                        {
                            decimals = conversionDecimal;
                            upStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueUp, info);
                            downStandardExpected = pressureToElectricity(dataList[calPoint].StandardValueDown, info);
                            errorUp = (dataList[calPoint].ReadingValueUp - upStandardExpected)
                                    / (value.InputingHigh - value.InputingLow) * 100;
                            errorDown = (dataList[calPoint].ReadingValueDown - downStandardExpected)
                                    / (value.InputingHigh - value.InputingLow) * 100;
                        }
                        readingErrorUpList.Add(errorUp.ToString(rangeErrorFormat));
                        readingErrorDownList.Add(errorDown.ToString(rangeErrorFormat));
                        double backHaulError = Math.Abs(errorUp - errorDown);
                        if (strUpStandardValue.Equals("-----"))
                        {
                            upStandardExpectedList.Add("-----");
                            downStandardExpectedList.Add("-----");
                            indicatorErrorList.Add("-----");
                            backhaulErrorList.Add("-----");
                        }
                        else if (strDownStandardValue.Equals("-----"))
                        {
                            upStandardExpectedList.Add(FenvoLixMethod.IsValid((float)upStandardExpected, standardFormat));
                            downStandardExpectedList.Add("-----");
                            indicatorErrorList.Add(errorUp.ToString(rangeErrorFormat));
                            backhaulErrorList.Add("-----");
                        }
                        else
                        {
                            upStandardExpectedList.Add(FenvoLixMethod.IsValid((float)upStandardExpected, standardFormat));
                            downStandardExpectedList.Add(FenvoLixMethod.IsValid((float)downStandardExpected, standardFormat));
                            indicatorErrorList.Add((Math.Abs(errorUp) >= Math.Abs(errorDown) ? errorUp : errorDown).ToString(rangeErrorFormat));
                            backhaulErrorList.Add(backHaulError.ToString(rangeErrorFormat));
                        }
                    }
                    info.ExecuteResult.Add(string.Format("upStandardAsLeft{0}", cycle + 1), upStandardList);
                    info.ExecuteResult.Add(string.Format("downStandardAsLeft{0}", cycle + 1), dowanStandardList);
                    info.ExecuteResult.Add(string.Format("upStandardExpectedAsLeft{0}", cycle + 1), upStandardExpectedList);
                    info.ExecuteResult.Add(string.Format("downStandardExpectedAsLeft{0}", cycle + 1), downStandardExpectedList);
                    info.ExecuteResult.Add(string.Format("upReadingAsLeft{0}", cycle + 1), upReadingList);
                    info.ExecuteResult.Add(string.Format("downReadingAsLeft{0}", cycle + 1), dowanReadingList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Up{0}", cycle + 1), readingErrorUpList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Down{0}", cycle + 1), readingErrorDownList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft{0}", cycle + 1), indicatorErrorList);
                    readingErrorListAsLeft.AddRange(indicatorErrorList);
                    info.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsLeft{0}", cycle + 1), backhaulErrorList);
                    backhaulErrorListAsLeft.AddRange(backhaulErrorList);
                }
                info.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(readingErrorListAsLeft);
                info.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(backhaulErrorListAsLeft);
            }
            #endregion
            return info;
        }

        /// <summary>
        /// Maps a pressure onto the UUT output range. LINEAR is a straight proportion. Any other
        /// transfer function is treated as square root with the sign kept. Example: 4–20 mA over
        /// 0–100, with the input 25, gives 12 when linear and 12 when square root (sqrt 0.25 =
        /// 0.5).
        /// </summary>
        private double pressureToElectricity(double setPoint, 
            FenvoLixPressureTransmitterTaskInfo pressureTransmitterTaskInfo)
        {
            double result = double.NaN;
            // double.Parse uses the current culture, unlike the ZHCN helpers used in
            // GetTaskParameters.
            double inputLow = double.Parse(pressureTransmitterTaskInfo.UUTData.InputMinNativeString); //输入下限
            double inputHigh = double.Parse(pressureTransmitterTaskInfo.UUTData.InputMaxNativeString); //输入上限

            double outputLow = double.Parse(pressureTransmitterTaskInfo.UUTData.OutputMinNativeString); //输出下限
            double outputHigh = double.Parse(pressureTransmitterTaskInfo.UUTData.OutputMaxNativeString);//输出上限
            if (pressureTransmitterTaskInfo.TransferFun == TransferFunction.Linear)
            {
                result = ((setPoint - inputLow) / (inputHigh - inputLow)) * (outputHigh - outputLow) + outputLow;
            }
            else
            {
                // The sign is pulled out before the square root, so pressures below the lower
                // limit give values below outputLow instead of NaN.
                result = (setPoint - inputLow >= 0 ? 1 : -1) * Math.Sqrt(Math.Abs(setPoint - inputLow) / (inputHigh - inputLow)) * (outputHigh - outputLow) + outputLow;
            }
            return result;
        }
        /// <summary>
        /// 创建任务
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override unsafe bool CreateInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return false;
            }
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            int masterVersion = machine.ReferenceVersion.MasterVersion;
            if (UUTData == null)
            {
                return false;
            }
            bool result = true;
            try
            {
                NewTaskParameters task = GetTaskParameters(masterVersion);
                // sizeof needs an unmanaged struct, so NewTaskParameters must keep only blittable
                // fields for this to compile.
                int size = sizeof(NewTaskParameters);
                byte[] taskBytes = new byte[size];
                unsafe
                {
                    fixed (byte* p = taskBytes)
                    {
                        // The struct is copied byte for byte, so the field layout of
                        // NewTaskParameters is exactly what the device receives. Reordering its
                        // fields changes the wire format.
                        Win32.memcpy(p, &task, taskBytes.Length);
                    }
                }
                CRCEntity crcEntity = new CRCEntity(CRCCoding.Method_1);
                ushort crc = (ushort)crcEntity.Sum(taskBytes);
                byte[] taskBytesWithCrc = new byte[taskBytes.Length + 2];
                Buffer.BlockCopy(taskBytes, 0, taskBytesWithCrc, 0, taskBytes.Length);
                // The CRC is appended high byte first: byte length-2 holds crc>>8 and the last
                // byte holds the low byte.
                taskBytesWithCrc[taskBytesWithCrc.Length - 1] = (byte)crc;
                taskBytesWithCrc[taskBytesWithCrc.Length - 2] = (byte)(crc >> 8);

                // Each chunk holds at most 45 bytes, and the count comes from the size with the
                // CRC. Example: a 92-byte struct gives a 94-byte buffer and (93/45)+1 = 3 chunks.
                int dataCount = (taskBytesWithCrc.Length - 1) / 45 + 1;
                for (int i = 0; i < dataCount; i++)
                {
                    int offset = i * 45;
                    int length = taskBytesWithCrc.Length - offset;
                    if (length > 45)
                        length = 45;
                    byte[] data = new byte[length];
                    Buffer.BlockCopy(taskBytesWithCrc, offset, data, 0, length);
                    string str = Convert.ToBase64String(data);
                    // SetTopScreen is called before every chunk is sent, not just once before the
                    // loop.
                    machine.SetTopScreen();

                    bool res = machine.CreateTask(i, str);
                    // A failure on any chunk decides the return value.
                    if (!res)
                        result = false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        public NewTaskParameters GetTaskParameters(int masterVersion)
        {
            NewTaskParameters task = new NewTaskParameters();
            task.TaskingType = (int)KindOfTask.PressureTransmitter;
            task.PForm = (int)UUTData.PType;
            task.TaskName = UUTData.Identity;
            task.OutputingType = (int)TaskOutputingType.InternalModule;
            task.CheckedVeracityItem = (int)TaskBits.RANGE_TYPE;
            task.RangeErrorValue = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ToleranceNativeValue, NumberDecimalSeparator);
            task.XmittransferFuncion = (int)TransferFun;
            if (UUTData.OutputItemID == (int)MeasureSignalPressureTransmitter.HART)
            {
                task.Signal = (int)ZTLineSignal.SIGNAL_HART;
                task.IsHARTXmit = true;
                task.HARTXmitVType = (int)HartProcess;
            }
            else
            {
                task.Signal = (int)ZTLineSignal.SIGNAL_020_MA;
                // Range and unit are written only for the 4–20 mA style signal. For HART,
                // InputingLow, InputingHigh and InputingType keep their default values.
                task.InputingLow = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.OutputMinNativeString, NumberDecimalSeparator);
                task.InputingHigh = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.OutputMaxNativeString, NumberDecimalSeparator);
                // Any output unit other than exactly "mA" is sent as percent.
                task.InputingType = UUTData.OutputUnitName == "mA" ? 
                    (int)OutputUnit.MILLIAMP : (int)OutputUnit.PERCENT;
            }
            // Device "outputing" fields hold the UUT input (pressure) range and device "inputing"
            // fields hold the UUT output. This is the same swap that GetTaskInfo reverses when it
            // reads a task.
            task.OutputingLow = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMinNativeString, NumberDecimalSeparator);
            task.OutputingHigh = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMaxNativeString, NumberDecimalSeparator);
            // Master version 4 numbers its unit indexes differently for a few units: hPa moves up
            // by 2, and the two 20℃ water-column units move down by 1. Every other version and
            // unit uses InputItemID unchanged.
            if (masterVersion == 4)
            {
                switch (UUTData.InputUnitName)
                {
                    case "hPa":
                        task.OutputingUnitIndex = UUTData.InputItemID + 2;
                        break;
                    case "inH2O 20℃":
                    case "mmH2O 20℃":
                        task.OutputingUnitIndex = UUTData.InputItemID - 1;
                        break;
                    default:
                        task.OutputingUnitIndex = UUTData.InputItemID;
                        break;
                }
            }
            else
            {
                task.OutputingUnitIndex = UUTData.InputItemID;
            }
            task.Cycles = Repeats;
            task.CalibrationPointNum = CalPoints;
            task.CalibrationPointValue = CalPointsList;
            return task;
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override bool DeleteInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return false;
            }
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            return machine.DelTaskInfo((int)KindOfTask.PressureTransmitter, TaskNum);
        }

        /// <summary>
        /// 删除所有任务
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            return base.DeleteAllTaskInfo(machineBase);
        }

        /// <summary>
        /// 解析类任务电子单数据
        /// </summary>
        /// <param name="calTaskData"></param>
        /// <returns></returns>
        public override bool ParseCalTask(CalibrationTaskData calTaskData)
        {
            bool result = true;
            if (calTaskData == null || calTaskData.UUTData == null)
            {
                result = false;
                return result; 
            }
            TaskID = calTaskData.TaskID;
            UUTData = calTaskData.UUTData;
            TaskName = calTaskData.TaskName;
            Repeats = calTaskData.Repeats;
            TransferFun = calTaskData.TransferFun;
            HartProcess = calTaskData.HartProcess;
            CalPoints = calTaskData.CalPoints;
            CalPointsList = calTaskData.CalPointsList;
            CreateDateTime = calTaskData.CreateDateTime;
            UpdateDateTime = calTaskData.UpdateDateTime;
            TemperatureValue = calTaskData.TemperatureValue;
            TemperatureUnitTag = calTaskData.TemperatureUnitTag;
            Humidity = calTaskData.Humidity;
            HumidityUnitTag = calTaskData.HumidityUnitTag;
            return result;
        }

        /// <summary>
        /// 组装类任务电子单数据
        /// </summary>
        /// <returns></returns>
        public override CalibrationTaskData  IntegrateCalTask()
        {
            CalibrationTaskData calTaskData = new CalibrationTaskData();
            calTaskData.TaskID = TaskID;
            calTaskData.UUTData = UUTData;
            calTaskData.TaskName = TaskName;
            calTaskData.Repeats = Repeats;
            calTaskData.TransferFun = TransferFun;
            calTaskData.HartProcess = HartProcess;
            calTaskData.CalPoints = CalPoints;
            calTaskData.CalPointsList = CalPointsList;
            calTaskData.CreateDateTime = CreateDateTime;
            calTaskData.UpdateDateTime = UpdateDateTime; 
            calTaskData.TemperatureValue = TemperatureValue;
            calTaskData.TemperatureUnitTag = TemperatureUnitTag;
            calTaskData.Humidity = Humidity;
            calTaskData.HumidityUnitTag = HumidityUnitTag;
            return calTaskData;
        }

        /// <summary>
        /// 解析任务校准数据
        /// </summary>
        /// <param name="dataContent"></param>
        /// <returns></returns>
        public override bool ParseCalData(string dataContent)
        {
            bool result = true;
            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                result = false;
                return result;
            }
            // Field positions in the text record: 0 name, 1 repeats, 2 transfer function, 3 HART
            // type, 4 point count, 5 points, 6 as-found state, 7 date, 8–11 humidity and
            // temperature with their units, 12 decimals, then an up/down pair per cycle from 13
            // onward. IntegrateCalData writes this same order.
            string[] calDatas = dataContent.Split(':');
            TaskName = CommonMethod.GetZHCNStringValue(calDatas, 0);
            Repeats = CommonMethod.GetNativeIntFromZHCN(calDatas, 1);
            TransferFun = (TransferFunction)CommonMethod.GetNativeIntFromZHCN(calDatas, 2);
            HartProcess = (HartProcessType)CommonMethod.GetNativeIntFromZHCN(calDatas, 3);
            CalPoints = CommonMethod.GetNativeIntFromZHCN(calDatas, 4);
            CalPointsList = new List<double>();
            string calPoint = CommonMethod.GetZHCNStringValue(calDatas, 5);
            if (!string.IsNullOrEmpty(calPoint))
            {
                string[] temp = calPoint.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    double value = CommonMethod.ConvertToDoubleFromZHCNString(temp[i]);
                    CalPointsList.Add(value);
                }
            }
            IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(calDatas, 6);
            CalDateAsFound = CommonMethod.GetDateTimeValue(calDatas, 7);
            Humidity = CommonMethod.GetNativeDoubleFromZHCN(calDatas, 8);
            HumidityUnitTag = CommonMethod.GetZHCNStringValue(calDatas, 9);
            TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(calDatas, 10);
            TemperatureUnitTag = CommonMethod.GetZHCNStringValue(calDatas, 11);
            Decimals = CommonMethod.GetNativeIntFromZHCN(calDatas, 12);
            // UUTData must already be set before this runs, for example by ParseCalTask. Otherwise
            // this line throws.
            MeasureSignalPressureTransmitter measureSignal = (MeasureSignalPressureTransmitter)UUTData.OutputItemID;
            //任务记录的标准值
            StandardPointList = new List<double>();
            if (measureSignal == MeasureSignalPressureTransmitter.HART)
            {
                if (HartProcess == HartProcessType.HartPV)
                {
                    UUTData.OutputMinNativeString = UUTData.InputMinNativeString;
                    UUTData.OutputMaxNativeString = UUTData.InputMaxNativeString;
                    UUTData.OutputUnitName = UUTData.InputUnitName;

                    for (int i = 0; i < CalPointsList.Count; i++)
                    {
                        StandardPointList.Add(CalPointsList[i]);
                    }
                }
                else if (HartProcess == HartProcessType.HartPVPercent)
                {
                    UUTData.OutputMinNativeString = "0";
                    UUTData.OutputMaxNativeString = "100";
                    UUTData.OutputUnitName = "%";
                    for (int i = 0; i < CalPointsList.Count; i++)
                    {
                        StandardPointList.Add((CalPointsList[i] - double.Parse(UUTData.InputMinNativeString))
                                / (double.Parse(UUTData.InputMaxNativeString) - double.Parse(UUTData.InputMinNativeString)) * 100);
                    }
                }
                else if (HartProcess == HartProcessType.LoopmA || HartProcess == HartProcessType.HartAO)
                {
                    UUTData.OutputMinNativeString = "4";
                    UUTData.OutputMaxNativeString = "20";
                    UUTData.OutputUnitName = "mA";
                    StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                        UUTData.InputMinNativeString, UUTData.InputMaxNativeString,
                        UUTData.OutputMinNativeString, UUTData.OutputMaxNativeString,
                        CalPointsList, Decimals, TransferFun);
                }
            }
            else
            {
                StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(
                    UUTData.InputMinNativeString, UUTData.InputMaxNativeString,
                    UUTData.OutputMinNativeString, UUTData.OutputMaxNativeString,
                    CalPointsList, Decimals, TransferFun);
            }
            #region 解析量程一的数据
           
            List<string> backhaulErrorList = new List<string>();

            List<string> readingErrorList = new List<string>();

            int decimals = 0;
            string rangeI = CommonMethod.GetZHCNStringValue(calDatas, 13);
            List<string> upRangeI = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, rangeI);
            string downRangeI = CommonMethod.GetZHCNStringValue(calDatas, 14);
            List<string> downRangeIList = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, downRangeI);

            //计算有效数字
            int upDecimals = FenvoLixMethod.GetZHCNDataDoubles(upRangeI);
            int downDecimals = FenvoLixMethod.GetZHCNDataDoubles(downRangeIList);
            // Both strokes of the first cycle are formatted with the larger of their two decimal
            // counts.
            if (upDecimals > downDecimals)
            {
                decimals = upDecimals;
            }
            else
            {
                decimals = downDecimals;
            }

            List<string> nativeUpRangeIList = FenvoLixMethod.ConvertToNativeListFromZHCNArray(upRangeI, decimals);
            List<string> nativeDownRangeIList = FenvoLixMethod.ConvertToNativeListFromZHCNArray(downRangeIList, decimals);
            ExecuteResult.Add("upRangeI", nativeUpRangeIList);
            ExecuteResult.Add("downRangeI", nativeDownRangeIList);
            Decimals = decimals;

            //回形误差值
            List<string> backErrorRangeIList = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, nativeUpRangeIList, nativeDownRangeIList, -1, Decimals);
            BackhaulErrorDict.Add("BackhaulErrorRangeI", backErrorRangeIList);
            backhaulErrorList.AddRange(backErrorRangeIList);
            //示值误差
            List<string> readingErrorRangeIList = FenvoLixMethod.CaculateReadingErrorList(CalPoints, nativeUpRangeIList, nativeDownRangeIList, StandardPointList, -1, Decimals);
            ReadingErrorDict.Add("ReadingErrorRangeI", readingErrorRangeIList);
            readingErrorList.AddRange(readingErrorRangeIList);

            // Only up to three cycles are read back. Any Repeats above 3 still stops after the
            // third pair.
            if (Repeats > 1)
            {
                string rangeII = CommonMethod.GetZHCNStringValue(calDatas, 15);
                // Cycles 2 and 3 are not re-formatted to the first cycle's decimals the way cycle
                // 1 is.
                List<string> upRangeIList2 = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, rangeII);
                ExecuteResult.Add("upRangeII", upRangeIList2);

                string dowanRageII = CommonMethod.GetZHCNStringValue(calDatas, 16);
                List<string> downRangeIIList = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, dowanRageII);
                ExecuteResult.Add("downRangeII", downRangeIIList);

                //回形误差值
                List<string> backErrorRange2 = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, upRangeIList2, downRangeIIList, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeII", backErrorRange2);
                backhaulErrorList.AddRange(backErrorRange2);

                //示值误差
                List<string> readingErrorRange2 = FenvoLixMethod.CaculateReadingErrorList(CalPoints, upRangeIList2, downRangeIIList, StandardPointList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeII", readingErrorRange2);
                readingErrorList.AddRange(readingErrorRange2);
            }
            if (Repeats > 2)
            {
                string rangeIII = CommonMethod.GetZHCNStringValue(calDatas, 17);
                List<string> upRangeIIIList = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, rangeIII);
                ExecuteResult.Add("upRangeIII", upRangeIIIList);

                string dowanRageIII = CommonMethod.GetZHCNStringValue(calDatas, 18);
                List<string> downRangeIIIList = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, dowanRageIII);
                ExecuteResult.Add("downRangeIII", downRangeIIIList);

                //回形误差值
                List<string> backErrorRange3 = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, upRangeIIIList, downRangeIIIList, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeIII", backErrorRange3);
                backhaulErrorList.AddRange(backErrorRange3);

                //示值误差
                List<string> readingErrorRange3 = FenvoLixMethod.CaculateReadingErrorList(CalPoints, upRangeIIIList, downRangeIIIList, StandardPointList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeIII", readingErrorRange3);
                readingErrorList.AddRange(readingErrorRange3);

            }
            // Results read from the text record are always stored as as-left maxima, whatever
            // field 6 says.
            MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(backhaulErrorList);
            MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(readingErrorList);

            string tempDataStr = FenvoLixMethod.CalculateStandardValue(
                 UUTData.ToleranceNativeValue,
                 UUTData.OutputMinNativeString,
                 UUTData.OutputMaxNativeString,
                 -1, Decimals);
            StandardReadingError = tempDataStr;
            StandardBackhaulError = tempDataStr;
            #endregion
           
            return result;
        }

        /// <summary>
        /// 组装任务校准数据
        /// </summary>
        /// <returns></returns>
        public override string IntegrateCalData()
        {
            StringBuilder result = new StringBuilder();
            result.Append(TaskName).Append(":");
            result.Append(Repeats).Append(":");
            result.Append((int)TransferFun).Append(":");
            result.Append((int)HartProcess).Append(":");
            result.Append(CalPoints).Append(":");
            result.Append(CommonMethod.IntegrateCalPoints(CalPointsList, ',')).Append(":");
            result.Append((int)IsCalibratedAsFound).Append(":");
            // Only the date is written, so the time of day is lost in a round trip.
            result.Append(CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");
            result.Append(Humidity).Append(":");
            result.Append(HumidityUnitTag).Append(":");
            result.Append(TemperatureValue).Append(":");
            result.Append(TemperatureUnitTag).Append(":");
            result.Append(Decimals).Append(":");
            if (ExecuteResult.ContainsKey("upRangeI"))
            {
                List<string> upRangeIList = ExecuteResult["upRangeI"];
                result.Append(CommonMethod.IntegrateCalPoints(upRangeIList, ',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                // An absent cycle still writes an empty field, which keeps the positions of later
                // fields fixed.
                result.Append(":");
            }
            if (ExecuteResult.ContainsKey("downRangeI"))
            {
                List<string> downRangeIList = ExecuteResult["downRangeI"];
                result.Append(CommonMethod.IntegrateCalPoints(downRangeIList, ',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                result.Append(":");
            }
            if (Repeats > 1)
            {
                if (ExecuteResult.ContainsKey("upRangeII"))
                {
                    List<string> upRangeIIList = ExecuteResult["upRangeII"];
                    result.Append(CommonMethod.IntegrateCalPoints(upRangeIIList, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    result.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeII"))
                {
                    List<string> downRangeIIList = ExecuteResult["downRangeII"];
                    result.Append(CommonMethod.IntegrateCalPoints(downRangeIIList, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    result.Append(":");
                }
            }
            if (Repeats > 2)
            {
                if (ExecuteResult.ContainsKey("upRangeIII"))
                {
                    List<string> upRangeIIIList = ExecuteResult["upRangeIII"];
                    result.Append(CommonMethod.IntegrateCalPoints(upRangeIIIList, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    result.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeIII"))
                {
                    List<string> downRangeIIIList = ExecuteResult["downRangeIII"];
                    result.Append(CommonMethod.IntegrateCalPoints(downRangeIIIList, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    result.Append(":");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// 序列化任务校准数据
        /// </summary>
        /// <returns></returns>
        public override byte[] BinarySerializeCalData()
        {
            MemoryStream stream = CommonMethod.BinarySerialize(this);
            if (stream == null || stream.Length == 0)
                return null;
            // GetBuffer returns the stream's whole internal array, which can be longer than
            // stream.Length, so callers may get trailing zero bytes.
            return stream.GetBuffer();
        }

        /// <summary>
        /// 反序列化任务校准数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public override object BinaryDeserializeCalData(byte[] buffer)
        {
            FenvoLixPressureTransmitterTaskInfo calData = CommonMethod.BinaryDeserialize(typeof(FenvoLixPressureTransmitterTaskInfo), buffer)
                as FenvoLixPressureTransmitterTaskInfo;
            return calData;
        }


        /// <summary>
        /// 获取当量程的误差
        /// </summary>
        /// <returns></returns>
        public override List<string> GetErrorList(string type, int cycle, string upOrdown)
        {
            List<string> list = new List<string>();
            try
            {
                // A missing key throws KeyNotFoundException, and the errors are then recomputed
                // from the stored expected and reading strings. type is the phase suffix, for
                // example "AsFound", and upOrdown is "Up" or "Down".
                list = ReadingErrorDict[string.Format("indicatorError{0}_{1}{2}", type, upOrdown, cycle)];
            }
            catch
            {
                #region 计算误差
                double lowerLimitOfInput;
                double.TryParse(UUTData.InputMinNativeString, out lowerLimitOfInput);
                double upperLimitOfInput;
                double.TryParse(UUTData.InputMaxNativeString, out upperLimitOfInput);
                float tolerenceValue;
                float.TryParse(UUTData.ToleranceNativeValue, out tolerenceValue);
                // This lookup needs the Expected and Reading lists written by GetTaskInfo. Records
                // parsed from text do not have them, so for those records it throws out of the
                // catch.
                List<string> expectedList = ExecuteResult[string.Format("{0}StandardExpected{1}{2}", upOrdown.ToLower(), type, cycle)];
                List<string> upReading = ExecuteResult[string.Format("{0}Reading{1}{2}", upOrdown.ToLower(), type, cycle)];
                for (int i = 0; i < CalPoints; i++)
                {
                    float standard, reading;
                    // Points whose expected value or reading does not parse, such as "-----", are
                    // skipped. The returned list can therefore be shorter than CalPoints.
                    if (float.TryParse(expectedList[i], out standard) && float.TryParse(upReading[i], out reading))
                    {
                        if (UUTData.OutputItemID == (int)MeasureSignalPressureTransmitter.HART)
                        {
                            if (HartProcess == HartProcessType.HartPV)
                            {
                                double.TryParse(UUTData.InputMinNativeString, out lowerLimitOfInput);
                                double.TryParse(UUTData.InputMaxNativeString, out upperLimitOfInput);
                            }
                            else if (HartProcess == HartProcessType.HartPVPercent)
                            {
                                lowerLimitOfInput = 0;
                                upperLimitOfInput = 100;
                            }
                            else
                            {
                                // This span uses the HART current range of 4–20 mA, matching the
                                // divisor of 16 used in GetTaskInfo.
                                lowerLimitOfInput = 4;
                                upperLimitOfInput = 20;
                            }
                        }
                        else
                        {
                            // The non-HART span is the UUT output range, matching
                            // InputingHigh−InputingLow in GetTaskInfo.
                            double.TryParse(UUTData.OutputMinNativeString, out lowerLimitOfInput);
                            double.TryParse(UUTData.OutputMaxNativeString, out upperLimitOfInput);
                        }
                        double err = (reading - standard) / (upperLimitOfInput - lowerLimitOfInput) * 100;
                        list.Add(err.ToString(string.Format("F{0}", FenvoLixMethod.ValueDecimal(tolerenceValue) + 1)));
                    }
                }
                #endregion
            }
            return list;
        }
    }
}
