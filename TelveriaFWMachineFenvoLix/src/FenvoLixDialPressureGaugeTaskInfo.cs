/*
 * Converts dial pressure gauge calibration tasks between a FenvoLixMachine's task records, this
 * in-memory object, and a colon-separated text record or binary serialized copy. GetTaskParameter
 * fetches one device task and hands it to GetTaskInfo, which builds a fresh instance. For each
 * executed As-Found or As-Left run, GetTaskInfo turns every cycle's per-point standards and
 * readings into formatted strings, percent-of-span errors, tapping differences and maxima in
 * ExecuteResult, ReadingErrorDict and BackhaulErrorDict. CreateInfo goes the other way:
 * GetTaskParameters packs the instance into a NewTaskParameters struct, which is CRC-protected,
 * Base64-encoded in chunks and sent to the machine. IntegrateCalData and ParseCalData write and
 * read the same field order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// Task info for dial pressure gauge calibration on an FenvoLixMachine. The device tasks are
    /// read into this type, which then holds the per-cycle readings and the error lists derived
    /// from them.
    /// </summary>
    [Serializable]
    public class FenvoLixDialPressureGaugeTaskInfo:FenvoLixTaskInfoBase
    {

        /// <summary>
        /// Gives a blank instance a non-null UUTData and ReferData. CreateInfo refuses to run when
        /// UUTData is null, and GetTaskInfo hands this instance's ReferData to every instance it
        /// builds.
        /// </summary>
        public FenvoLixDialPressureGaugeTaskInfo()
            : base()
        {
            UUTData = new InstrumentData();
            ReferData = new ReferenceData();
        }


        #region 接口实现

        /// <summary>
        /// Returns 0 for any machine that is not an FenvoLixMachine, so a caller cannot tell "wrong
        /// machine" apart from "no tasks". TaskCount is updated only when the device is queried.
        /// </summary>
        public int GetTaskCount(BaseMachine machineBase)
        {
            if (machineBase is FenvoLixMachine == false)
            {
                return 0;
            }

            FenvoLixMachine instrument = (FenvoLixMachine)machineBase;

            // The machine identifies the task kind by the integer parsed from the enum's hash code
            // text. GetTaskParameter, GetTaskParameters and DeleteInfo derive it the same way, so
            // all four must stay in step.
            TaskCount = instrument.GetTaskCount(int.Parse(KindOfTask.DialPressureGauge.GetHashCode().ToString()));

            return TaskCount;
        }

        /// <summary>
        /// Reads task number taskParams from the machine and converts it into a new instance; this
        /// instance is not filled in. Returns null when the machine is not a FenvoLixMachine, its
        /// TemperatureArray is null, or GetTask reports failure. ReferenceVersion is set on the
        /// result after conversion.
        /// </summary>
        public FenvoLixDialPressureGaugeTaskInfo GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            if (machineBase is FenvoLixMachine == false || machineBase.TemperatureArray == null)
                return null;
            FenvoLixMachine instrument = (FenvoLixMachine)machineBase;
            Task taskParameter;
            if (!instrument.GetTask(int.Parse(KindOfTask.DialPressureGauge.GetHashCode().ToString()), taskParams, out taskParameter)) return null;
            FenvoLixDialPressureGaugeTaskInfo taskInfo = GetTaskInfo(taskParameter, taskParams);
            taskInfo.ReferenceVersion = instrument.ReferenceVersion;
            return taskInfo;
        }

        /// <summary>
        /// 指示表的Task里边的标称上下行值就是对应指示表上下行读取值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private FenvoLixDialPressureGaugeTaskInfo GetTaskInfo(Task value, int num)
        {
            // Builds the result on a new object, so the caller's instance is only read, for its
            // ReferData. The per-cycle Add calls below need result keys that are not yet present;
            // a fresh object with cycle numbers in every key meets that.
            FenvoLixDialPressureGaugeTaskInfo dialGaugeInfo = new FenvoLixDialPressureGaugeTaskInfo();
            dialGaugeInfo.UUTData = new InstrumentData();
            dialGaugeInfo.UUTData.UutTypeID = InstrumentTypeEnum.P_DialPressureGauges;
            dialGaugeInfo.ReferData = ReferData;
            dialGaugeInfo.TaskNum = num;
            dialGaugeInfo.TaskClassification = KindOfTask.DialPressureGauge;
            // Identity and TaskName both take the device task name in one chained assignment.
            dialGaugeInfo.UUTData.Identity = dialGaugeInfo.TaskName = value.TaskName;
            dialGaugeInfo.UUTData.PType = value.PForm;
            // The device's output range becomes the gauge's input range, stored as text. The
            // percent errors below divide by the same OutputingHigh minus OutputingLow span.
            dialGaugeInfo.UUTData.InputMinNativeString = value.OutputingLow.ToString();
            dialGaugeInfo.UUTData.InputMaxNativeString = value.OutputingHigh.ToString();
            dialGaugeInfo.UUTData.InputUnitName = value.OutputingUnit;
            dialGaugeInfo.UUTData.ToleranceNativeValue = value.RangeErrorValue.ToString();
            // Percent strings use one more decimal place than ValueDecimal reports for the
            // tolerance. For example, if it reports 2, percentString is F3.
            string percentString = string.Format("F{0}", FenvoLixMethod.ValueDecimal(value.RangeErrorValue) + 1);
            dialGaugeInfo.Repeats = value.Cycles;
            // Resolution, and through strFormat every standard, reading and tapping string, is
            // printed with ResolutionBit decimals. For example, ResolutionBit 3 gives F3, and a
            // resolution of 0.02 prints as 0.020.
            dialGaugeInfo.UUTData.ResolutionNativeString = value.Resolution.ToString(string.Format("F{0}",value.ResolutionBit));
            dialGaugeInfo.Tapped = (Tapping)value.IsTapped;
            dialGaugeInfo.Decimals = value.ResolutionBit;
            string strFormat = string.Format("F{0}", dialGaugeInfo.Decimals );
            dialGaugeInfo.CalPoints = value.CalibrationPointNum;
            dialGaugeInfo.CalPointsList = value.CalibrationPointValue;
            // The status maps to the two flags as follows: None gives neither run, AsFound
            // gives As-Found only, AsLeft gives As-Left only, and every other status marks
            // both as processed.
            dialGaugeInfo.IsCalibratedAsFound = value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsLeft ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;
            dialGaugeInfo.IsCalibratedAsLeft = value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsFound ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;
            // Reading and hysteresis limits both equal the tolerance, and the tapping limit is
            // half of it. For example, a tolerance of 1.6 gives 1.6, 1.6 and 0.8.
            dialGaugeInfo.StandardReadingError = value.RangeErrorValue.ToString();
            dialGaugeInfo.StandardTapping = ((float)(value.RangeErrorValue / 2f)).ToString();
            dialGaugeInfo.StandardBackhaulError = value.RangeErrorValue.ToString();
            // The last calibration date is As-Left when As-Left is not earlier than As-Found and
            // is neither DateTime.MinValue nor MaxValue. Otherwise it is As-Found when As-Found is
            // not earlier and lies strictly between those bounds. Failing both, today's date is
            // used, so an unrun task still gets a usable date.
            if (value.AsFoundTime <= value.AsLeftTime && value.AsLeftTime < DateTime.MaxValue && value.AsLeftTime > DateTime.MinValue)
                dialGaugeInfo.UUTData.LastCalDate = value.AsLeftTime;
            else if (value.AsFoundTime >= value.AsLeftTime && value.AsFoundTime > DateTime.MinValue && value.AsFoundTime < DateTime.MaxValue)
                dialGaugeInfo.UUTData.LastCalDate = value.AsFoundTime;
            else dialGaugeInfo.UUTData.LastCalDate = DateTime.Now.Date;
            // Each cycle z yields ten per-point lists, filed under keys ending in z + 1, so cycle
            // 0 is stored as cycle 1. The three lst lists gather every cycle, so the maxima below
            // span all points of all cycles.
            if (dialGaugeInfo.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                dialGaugeInfo.CalDateAsFound = value.AsFoundTime;
                dialGaugeInfo.TemperatureValueAsFound = dialGaugeInfo.TemperatureValue = value.AsFoundTemperature;
                dialGaugeInfo.HumidityAsFound = dialGaugeInfo.Humidity = value.AsFoundHumidity;

                List<string> lstIndicatorErrorAsFound = new List<string>();
                List<string> lstHysteresisErrorAsFound = new List<string>();
                List<string> lstConsolidatedTappingAsFound = new List<string>();


                for (int z = 0; z < value.Cycles; z++)
                {
                    // cycledata is indexed from 0 to CalibrationPointNum - 1 below, so it must
                    // hold at least that many entries for cycle z.
                    List<ProcessCalibrationData> cycledata = value.GetAsFoundCalibrationData(value.CalibrationPointNum, z);

                    List<string> upStandardValues = new List<string>();
                    List<string> downStandardValues = new List<string>();
                    List<string> upReadingValues = new List<string>();
                    List<string> downReadingValues = new List<string>();
                    List<string> upTappings = new List<string>();
                    List<string> downTappings = new List<string>();
                    List<string> upPercent = new List<string>();
                    List<string> downPercent = new List<string>();
                    List<string> consolidatedPercent = new List<string>();
                    List<string> backhaulPercent = new List<string>();


                    for (int i = 0; i < value.CalibrationPointNum; i++)
                    {
                        #region 为File赋值
                        // The branches below treat the text "-----" coming back from IsValid as a
                        // point with no usable standard.
                        string upStandard = FenvoLixMethod.IsValid(cycledata[i].StandardValueUp, strFormat);
                        string downStandard = FenvoLixMethod.IsValid(cycledata[i].StandardValueDown, strFormat);
                        upStandardValues.Add(upStandard);
                        downStandardValues.Add(downStandard);
                        string upReading = FenvoLixMethod.IsValid(cycledata[i].ReadingValueUp, strFormat);
                        string downReading = FenvoLixMethod.IsValid(cycledata[i].ReadingValueDown, strFormat);
                        upReadingValues.Add(upReading);
                        downReadingValues.Add(downReading);

                        // Error as a percent of span, worked through with illustrative figures.
                        // With OutputingLow 0, OutputingHigh 1.6, a reading of 0.81 and a standard
                        // of 0.80, the result is 0.01 / 1.6 * 100 = 0.625.
                        double upPer = (cycledata[i].ReadingValueUp - cycledata[i].StandardValueUp) / (value.OutputingHigh - value.OutputingLow) * 100;
                        double downPer = (cycledata[i].ReadingValueDown - cycledata[i].StandardValueDown) / (value.OutputingHigh - value.OutputingLow) * 100;
                        upPercent.Add(upPer.ToString(percentString));
                        downPercent.Add(downPer.ToString(percentString));

                        // The consolidated error keeps the signed value with the larger magnitude,
                        // and hysteresis is the absolute up-down gap. For example, up 0.625 and
                        // down -0.75 give a consolidated error of -0.75 and a hysteresis of 1.375.
                        double consolidatedPer = (Math.Abs( upPer) >=Math.Abs( downPer))?upPer:downPer;
                        double backhaulPer = Math.Abs(upPer - downPer);

                        #endregion
                        // With no up standard, tapping, consolidated and hysteresis all get the
                        // placeholder. upPercent and downPercent already hold whatever the raw
                        // values produced, so every list still has exactly one entry per point.
                        if (upStandard.Equals("-----"))
                        {
                            upTappings.Add("-----");
                            downTappings.Add("-----");
                            consolidatedPercent.Add("-----");
                            backhaulPercent.Add("-----");
                            continue;
                        }
                        // With only the down standard missing, the up tapping is kept, the
                        // consolidated error falls back to the up error alone, and the down
                        // tapping and hysteresis get the placeholder.
                        if (downStandard.Equals("-----"))
                        {
                            upTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedUp - cycledata[i].ReadingValueUp).ToString(strFormat));
                            downTappings.Add("-----");
                            consolidatedPercent.Add(upPer.ToString(percentString));
                            backhaulPercent.Add("-----");
                            continue;
                        }

                        // Tapping is the absolute gap between the untapped and tapped readings.
                        // For example, 0.812 untapped and 0.805 tapped give 0.007, printed with
                        // strFormat.
                        upTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedUp - cycledata[i].ReadingValueUp).ToString(strFormat));
                        downTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedDown - cycledata[i].ReadingValueDown).ToString(strFormat));
                        consolidatedPercent.Add(consolidatedPer.ToString(percentString));
                        backhaulPercent.Add(backhaulPer.ToString(percentString));
                    }//end for
                    // Keys such as upStandardAsFound1 are rebuilt by GetErrorList from its
                    // direction, type and cycle arguments, so their spelling must match there.
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upStandardAsFound{0}", z + 1), upStandardValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downStandardAsFound{0}", z + 1), downStandardValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upReadingAsFound{0}", z + 1), upReadingValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downReadingAsFound{0}", z + 1), downReadingValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upTappingAsFound{0}", z + 1), upTappings);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downTappingAsFound{0}", z + 1), downTappings);
                    // Up and down tappings of every cycle, placeholders included, feed one list
                    // for the single As-Found tapping maximum.
                    lstConsolidatedTappingAsFound.AddRange(upTappings);
                    lstConsolidatedTappingAsFound.AddRange(downTappings);
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Up{0}", z + 1), upPercent);
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Down{0}", z + 1), downPercent);
                    // ReadingErrorDict holds up, down and consolidated percent lists per cycle.
                    // GetErrorList looks up the _Up and _Down keys first.
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound{0}", z + 1), consolidatedPercent);
                    lstIndicatorErrorAsFound.AddRange(consolidatedPercent);
                    dialGaugeInfo.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsFound{0}", z + 1), backhaulPercent);
                    lstHysteresisErrorAsFound.AddRange(backhaulPercent);

                }//end for cycle

                // The maxima cover all cycles, and the lists passed in can contain "-----" entries
                // alongside numeric text.
                dialGaugeInfo.MaxTappingAsFound = FenvoLixMethod.CalculateMaxTappingValue(lstConsolidatedTappingAsFound, -1, -1);
                dialGaugeInfo.MaxReadingErrorAsFound = FenvoLixMethod.CalculateMaxValue(lstIndicatorErrorAsFound, -1, -1);
                dialGaugeInfo.MaxBackhaulErrorAsFound = FenvoLixMethod.CalculateMaxValue(lstHysteresisErrorAsFound, -1, -1);
            }

            
            // Repeats the As-Found steps with As-Left data and key names; a change to one block
            // usually needs the same change in the other. Because this block runs second,
            // TemperatureValue and Humidity hold the As-Left values when both runs were executed.
            if (dialGaugeInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                dialGaugeInfo.CalDateAsLeft = value.AsLeftTime;
                dialGaugeInfo.TemperatureValueAsLeft = dialGaugeInfo.TemperatureValue = value.AsLeftTemperature;
                dialGaugeInfo.HumidityAsLeft = dialGaugeInfo.Humidity = value.AsLeftHumidity;

                List<string> lstIndicatorErrorAsLeft = new List<string>();
                List<string> lstHysteresisErrorAsLeft = new List<string>();
                List<string> lstConsolidatedTappingAsLeft = new List<string>();


                for (int z = 0; z < value.Cycles; z++)
                {
                    // Same indexing rule as the As-Found run: the returned list must cover
                    // CalibrationPointNum points for cycle z.
                    List<ProcessCalibrationData> cycledata = value.GetAsLeftCalibrationData(value.CalibrationPointNum, z);

                    List<string> upStandardValues = new List<string>();
                    List<string> downStandardValues = new List<string>();
                    List<string> upReadingValues = new List<string>();
                    List<string> downReadingValues = new List<string>();
                    List<string> upTappings = new List<string>();
                    List<string> downTappings = new List<string>();
                    List<string> upPercent = new List<string>();
                    List<string> downPercent = new List<string>();
                    List<string> consolidatedPercent = new List<string>();
                    List<string> backhaulPercent = new List<string>();


                    for (int i = 0; i < value.CalibrationPointNum; i++)
                    {
                        #region 为File赋值
                        string upStandard = FenvoLixMethod.IsValid(cycledata[i].StandardValueUp, strFormat);
                        string downStandard = FenvoLixMethod.IsValid(cycledata[i].StandardValueDown, strFormat);
                        upStandardValues.Add(upStandard);
                        downStandardValues.Add(downStandard);
                        string upReading = FenvoLixMethod.IsValid(cycledata[i].ReadingValueUp, strFormat);
                        string downReading = FenvoLixMethod.IsValid(cycledata[i].ReadingValueDown, strFormat);
                        upReadingValues.Add(upReading);
                        downReadingValues.Add(downReading);

                        // Same percent-of-span formula as the As-Found run, so As-Found and
                        // As-Left errors are directly comparable.
                        double upPer = (cycledata[i].ReadingValueUp - cycledata[i].StandardValueUp) / (value.OutputingHigh - value.OutputingLow) * 100;
                        double downPer = (cycledata[i].ReadingValueDown - cycledata[i].StandardValueDown) / (value.OutputingHigh - value.OutputingLow) * 100;
                        upPercent.Add(upPer.ToString(percentString));
                        downPercent.Add(downPer.ToString(percentString));

                        double consolidatedPer = (Math.Abs(upPer) >= Math.Abs(downPer)) ? upPer : downPer;
                        double backhaulPer = Math.Abs(upPer - downPer);

                        #endregion
                        if (upStandard.Equals("-----"))
                        {
                            upTappings.Add("-----");
                            downTappings.Add("-----");
                            consolidatedPercent.Add("-----");
                            backhaulPercent.Add("-----");
                            continue;
                        }
                        if (downStandard.Equals("-----"))
                        {
                            upTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedUp - cycledata[i].ReadingValueUp).ToString(strFormat));
                            downTappings.Add("-----");
                            consolidatedPercent.Add(upPer.ToString(percentString));
                            backhaulPercent.Add("-----");
                            continue;
                        }

                        upTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedUp - cycledata[i].ReadingValueUp).ToString(strFormat));
                        downTappings.Add(Math.Abs(cycledata[i].ReadingValueNoTappedDown - cycledata[i].ReadingValueDown).ToString(strFormat));
                        consolidatedPercent.Add(consolidatedPer.ToString(percentString));
                        backhaulPercent.Add(backhaulPer.ToString(percentString));
                    }//end for
                    // As-Left keys differ from the As-Found ones only in the AsLeft part, which
                    // GetErrorList receives as its type argument.
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upStandardAsLeft{0}", z + 1), upStandardValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downStandardAsLeft{0}", z + 1), downStandardValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upReadingAsLeft{0}", z + 1), upReadingValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downReadingAsLeft{0}", z + 1), downReadingValues);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("upTappingAsLeft{0}", z + 1), upTappings);
                    dialGaugeInfo.ExecuteResult.Add(string.Format("downTappingAsLeft{0}", z + 1), downTappings);
                    lstConsolidatedTappingAsLeft.AddRange(upTappings);
                    lstConsolidatedTappingAsLeft.AddRange(downTappings);
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Up{0}", z + 1), upPercent);
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Down{0}", z + 1), downPercent);
                    dialGaugeInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft{0}", z + 1), consolidatedPercent);
                    lstIndicatorErrorAsLeft.AddRange(consolidatedPercent);
                    dialGaugeInfo.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsLeft{0}", z + 1), backhaulPercent);
                    lstHysteresisErrorAsLeft.AddRange(backhaulPercent);

                }//end for cycle

                // As-Left maxima, taken over every cycle and every point of this run.
                dialGaugeInfo.MaxTappingAsLeft = FenvoLixMethod.CalculateMaxTappingValue(lstConsolidatedTappingAsLeft, -1, -1);
                dialGaugeInfo.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(lstIndicatorErrorAsLeft, -1, -1);
                dialGaugeInfo.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(lstHysteresisErrorAsLeft, -1, -1);

            }

            // A task with neither run executed comes back carrying only its settings, with no
            // result entries added.
            return dialGaugeInfo;
        }




        /// <summary>
        /// Uploads this instance to the machine as a new task. The parameter struct is copied byte
        /// for byte, a CRC is appended, and the bytes are sent as Base64 chunks numbered from 0.
        /// Returns false for another machine type, a null UUTData or any exception. A chunk that
        /// CreateTask rejects makes the result false, but later chunks are still sent.
        /// </summary>
        public override bool CreateInfo(BaseMachine machineBase)
        {
            if (machineBase is FenvoLixMachine == false) return false;
            FenvoLixMachine in811 = (FenvoLixMachine)machineBase;
            // The master version selects the unit index mapping in GetTaskParameters.
            int masterVersion = in811.ReferenceVersion.MasterVersion;
            if (UUTData == null)
                return false;
            bool result = true;
            try
            {
                NewTaskParameters data = GetTaskParameters(masterVersion);
                unsafe
                {
                    // sizeof and memcpy copy the struct's raw memory, so the bytes sent follow
                    // NewTaskParameters' in-memory layout exactly.
                    int size = sizeof(NewTaskParameters);
                    byte[] arr = new byte[size];
                    fixed (byte* pA = arr)
                    {
                        Win32.memcpy(pA, &data, arr.Length);
                    }
                    // The CRC covers the struct bytes only and is appended high byte first. For
                    // example, a CRC of 0x1234 ends the array with 0x12 then 0x34.
                    CRCEntity crc = new CRCEntity(CRCCoding.CRC16CCITT);
                    ushort crcNum = (ushort)crc.Sum(arr);
                    byte[] dataCrc = new byte[arr.Length + 2];
                    Buffer.BlockCopy(arr, 0, dataCrc, 0, arr.Length);
                    dataCrc[dataCrc.Length - 1] = (byte)(crcNum);
                    dataCrc[dataCrc.Length - 2] = (byte)(crcNum >> 8);
                    // The chunk count is computed from the struct size and its CRC, in chunks of 45
                    // bytes. Each chunk encodes to 60 Base64 characters. For example, a size of 100
                    // gives 101 / 45 + 1 = 3 chunks, covering bytes 0–44, 45–89 and 90–101. The last
                    // chunk carries the 2 CRC bytes.
                    int textSize = (dataCrc.Length - 1) / 45 + 1;
                    string msg = string.Empty;
                    for (int i = 0; i < textSize; i++)
                    {
                        // index becomes the byte count of this chunk: 45 for every chunk but the
                        // last. For example, with 102 bytes the third chunk starts at 90 and takes
                        // 12 bytes.
                        int start = i * 45;
                        int index = dataCrc.Length - start;
                        if (index > 45)
                            index = 45;
                        byte[] buffer = new byte[index];
                        Buffer.BlockCopy(dataCrc, start, buffer, 0, index);
                        string str = Convert.ToBase64String(buffer);
                        // SetTopScreen is called before every chunk, and each chunk is sent with
                        // its 0-based position i.
                        in811.SetTopScreen();
                        msg = string.Empty;
                        bool ret = in811.CreateTask(i, str);
                        // A failure on any chunk is reported.
                        if (ret == false)
                        {
                            result = false;
                        }
                    }
                }//end unsafe
            }
            catch (Exception)
            {
                // Any exception, including a parse failure in GetTaskParameters, ends the upload
                // with false. Nothing here undoes chunks already sent.
                return false;
            }
            return result;
        }


        /// <summary>
        /// Converts UUTData and the task settings into the struct that CreateInfo uploads. Numeric
        /// text is parsed with NumberDecimalSeparator, and the same minimum and maximum fill both
        /// the input and output ranges.
        /// </summary>
        public NewTaskParameters GetTaskParameters(int masterVersion)
        {
            NewTaskParameters taskParameters = new NewTaskParameters();
            taskParameters.TaskingType = int.Parse(KindOfTask.DialPressureGauge.GetHashCode().ToString());
            taskParameters.PForm = (int)UUTData.PType;
            taskParameters.TaskName = UUTData.Identity;
            taskParameters.InputingType = int.Parse(InstrumentIOMethod.InputMethodDial.GetHashCode().ToString());
            taskParameters.OutputingType = int.Parse(InstrumentIOMethod.OutputMethodDial.GetHashCode().ToString());
            double value;
            taskParameters.OutputingLow = value = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMinNativeString, NumberDecimalSeparator);
            taskParameters.InputingLow = (value);
            taskParameters.OutputingHigh = value = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMaxNativeString, NumberDecimalSeparator);
            taskParameters.InputingHigh = (value);
            // For master version 4 only, the unit index is shifted by unit name. With InputItemID
            // 5, hPa gives 7, inH2O 20℃ or mmH2O 20℃ give 4, and any other unit keeps 5; other
            // versions always send InputItemID unchanged.
            if (masterVersion == 4)
            {
                switch (UUTData.InputUnitName)
                {
                    case "hPa":
                        taskParameters.OutputingUnitIndex = UUTData.InputItemID + 2;
                        taskParameters.InputingUnitIndex = UUTData.InputItemID + 2;
                        break;
                    case "inH2O 20℃":
                    case "mmH2O 20℃":
                        taskParameters.OutputingUnitIndex = UUTData.InputItemID - 1;
                        taskParameters.InputingUnitIndex = UUTData.InputItemID - 1;
                        break;
                    default:
                        taskParameters.OutputingUnitIndex = UUTData.InputItemID ;
                        taskParameters.InputingUnitIndex = UUTData.InputItemID;
                        break;

                }
            }
            else
            {
                taskParameters.OutputingUnitIndex = UUTData.InputItemID;
                taskParameters.InputingUnitIndex = UUTData.InputItemID;
            }
            taskParameters.CalibrationPointNum = CalPoints;
            taskParameters.CalibrationPointValue = CalPointsList;
            taskParameters.CheckedVeracityItem = 0x0a;
            taskParameters.RangeErrorValue = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ToleranceNativeValue, NumberDecimalSeparator);
            taskParameters.Resolution = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ResolutionNativeString, NumberDecimalSeparator);
            // The decimal count is the smaller of 6 minus the longer range string's length and the
            // resolution's digits plus one. For example, with min "0", max "1.6" and GetDataDigits
            // giving 2, the result is min(3, 3) = 3. Range strings of six or more characters make
            // the first term zero or negative.
            int resolutionD = Math.Min(6 - Math.Max(UUTData.InputMinNativeString.Length, UUTData.InputMaxNativeString.Length),FenvoLixMethod.GetDataDigits(UUTData.ResolutionNativeString) + 1);
            taskParameters.ResolutionBit = resolutionD.ToString();
            // The tapping setting is reduced to a flag, and only Tapping.Enable gives true.
            taskParameters.IsTapped = Tapped == Tapping.Enable;
            // Repeats becomes the device's cycle count, the value GetTaskInfo later reads back as
            // Cycles.
            taskParameters.Cycles = Repeats;
            
            return taskParameters;
        }


        /// <summary>
        /// Removes task TaskNum of the dial gauge kind from the machine. Returns false without
        /// contacting it for another machine type or a TaskNum below 1.
        /// </summary>
        public override bool DeleteInfo(BaseMachine machineBase)
        {
            if (machineBase is FenvoLixMachine == false || TaskNum < 1)
                return false;
            FenvoLixMachine instrument = (FenvoLixMachine)machineBase;
            return instrument.DelTaskInfo(int.Parse(KindOfTask.DialPressureGauge.GetHashCode().ToString()), TaskNum);
        }

        /// <summary>
        /// Adds no dial-gauge-specific behaviour; deletion of all tasks is left to the base class.
        /// </summary>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            return base.DeleteAllTaskInfo(machineBase);
        }



        #endregion


        #region TaskInfo相关接口

        public override bool ParseCalTask(CalibrationTaskData calTaskData)
        {
            // Copies fourteen task-level fields from calTaskData onto this instance, the same
            // fourteen that IntegrateCalTask writes back. Results and per-run data are not
            // touched, and a null calTaskData or UUTData returns false before any field changes.
            bool result = true;
            if (calTaskData == null || calTaskData.UUTData==null)
            {
                result = false;
                return result;
            }
            TaskID = calTaskData.TaskID;
            UUTData = calTaskData.UUTData;
            TaskName = calTaskData.TaskName;
            Repeats = calTaskData.Repeats;
            DataFormat = calTaskData.DataFormat;
            Tapped = calTaskData.Tapped;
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

        public override CalibrationTaskData IntegrateCalTask()
        {
            // Mirror of ParseCalTask. A round trip through the two keeps settings, dates and
            // environment, but no calibration results.
            CalibrationTaskData calTaskData = new CalibrationTaskData();
            calTaskData.TaskID = TaskID;
            calTaskData.UUTData = UUTData;
            calTaskData.TaskName = TaskName;
            calTaskData.Repeats = Repeats;
            calTaskData.DataFormat = DataFormat;
            calTaskData.Tapped = Tapped;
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
        /// 解析校准记录数据，根据解析的记录数据处理各个相关属性
        /// </summary>
        /// <param name="dataContent"></param>
        /// <returns></returns>
        public override bool ParseCalData(string dataContent)
        {
            // Reads the record written by IntegrateCalData. Fields 0–12 hold settings and
            // environment, and fields 13–16 hold the first cycle's up, down, up-tapping and
            // down-tapping values. Fields 17–20 hold the second cycle and 21–24 the third, read
            // only when Repeats exceeds 1 or 2. Empty or whitespace-only text returns false before
            // any property changes.
            bool result = true;
            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                result = false;
                return result;
            }
            // Splitting on ':' means a TaskName or unit tag containing a colon shifts every later
            // field by one.
            string[] values = dataContent.Split(':');

            TaskName = CommonMethod.GetZHCNStringValue(values, 0);
            Repeats = CommonMethod.GetNativeIntFromZHCN(values, 1);
            Tapped = (Tapping)CommonMethod.GetNativeIntFromZHCN(values, 2);
            DataFormat = (DataFormatEnum)CommonMethod.GetNativeIntFromZHCN(values, 3);
            CalPoints = CommonMethod.GetNativeIntFromZHCN(values, 4);
            // CalPointsList is replaced, and it stays empty when field 5 is empty.
            CalPointsList = new List<double>();
            string cpListStr = CommonMethod.GetZHCNStringValue(values, 5);
            if (!string.IsNullOrEmpty(cpListStr))
            {
                string[] strArray = cpListStr.Split(',');
                for (int i = 0; i < strArray.Length; i++)
                {
                    double cpValue = CommonMethod.ConvertToDoubleFromZHCNString(strArray[i]);
                    CalPointsList.Add(cpValue);
                }
            }
            IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(values, 6);
            CalDateAsFound = CommonMethod.GetDateTimeValue(values, 7);
            Humidity = CommonMethod.GetNativeDoubleFromZHCN(values, 8);
            HumidityUnitTag = CommonMethod.GetZHCNStringValue(values, 9);
            TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(values, 10);
            TemperatureUnitTag = CommonMethod.GetZHCNStringValue(values, 11);
            // Decimals is read before the cycle fields because the conversions and error
            // calculations below use it.
            Decimals = CommonMethod.GetNativeIntFromZHCN(values, 12);
            // Judged by what is added to them, totalErrorListRangeI gathers hysteresis percents,
            // totalErrorListRangeII reading-error percents and totalErrorListRangeIII tapping
            // values, each across all parsed cycles.
            List<string> totalErrorListRangeI = new List<string>();
            List<string> totalErrorListRangeII = new List<string>();
            List<string> totalErrorListRangeIII = new List<string>();
            string z_backRangeI = CommonMethod.GetZHCNStringValue(values, 13);
            // First-cycle up and down values go through GetZHCNListFromZHCNString and then
            // ConvertToNativeListFromZHCNArray. Later cycles use MakeUpCalibrationDataList
            // directly. Every path is given CalPoints.
            List<string> backErrorRangeI = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, z_backRangeI);
            string z_backRangeII = CommonMethod.GetZHCNStringValue(values, 14);
            List<string> backErrorRangeII = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, z_backRangeII);
            List<string> backErrorRangeINative = FenvoLixMethod.ConvertToNativeListFromZHCNArray(backErrorRangeI, Decimals);
            List<string> backErrorRangeIINative = FenvoLixMethod.ConvertToNativeListFromZHCNArray(backErrorRangeII, Decimals);
            // These keys (upRangeI, downRangeTappingI and so on) are separate from GetTaskInfo's
            // AsFound/AsLeft keys. IntegrateCalData writes back exactly these names, and adding
            // one that already exists would fail, so a given instance parses one record.
            ExecuteResult.Add("upRangeI", backErrorRangeINative);
            ExecuteResult.Add("downRangeI", backErrorRangeIINative);
            List<string> backRangeIPercent = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, backErrorRangeINative, backErrorRangeIINative, -1, Decimals);
            BackhaulErrorDict.Add("BackhaulErrorRangeI", backRangeIPercent);
            totalErrorListRangeI.AddRange(backRangeIPercent);
            List<string> readingRangeIPercent = FenvoLixMethod.CaculateReadingErrorList(CalPoints, backErrorRangeINative, backErrorRangeIINative, CalPointsList, -1, Decimals);
            ReadingErrorDict.Add("ReadingErrorRangeI", readingRangeIPercent);
            totalErrorListRangeII.AddRange(readingRangeIPercent);

            string z_backRangeTappingI = CommonMethod.GetZHCNStringValue(values, 15);
            List<string> backErrorTappingRangeI = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeTappingI);
            ExecuteResult.Add("upRangeTappingI", backErrorTappingRangeI);
            totalErrorListRangeIII.AddRange(backErrorTappingRangeI);
            string z_backRangeDownTappingI =CommonMethod.GetZHCNStringValue(values, 16);
            List<string> backErrorTappingDownRangeI = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeDownTappingI);
            ExecuteResult.Add("downRangeTappingI", backErrorTappingDownRangeI);
            totalErrorListRangeIII.AddRange(backErrorTappingDownRangeI);
            // A cycle's fields are read only when Repeats covers that cycle, so with Repeats 1 any
            // fields from 17 onward are ignored even if present.
            if (Repeats > 1)
            {
                string z_backRangeII1 = CommonMethod.GetZHCNStringValue(values, 17);
                List<string> backErrorRangeII1 = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeII1);
                ExecuteResult.Add("upRangeII", backErrorRangeII1);
                string z_backRangeIIDown = CommonMethod.GetZHCNStringValue(values, 18);
                List<string> backErrorRangeIIDown = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeIIDown);
                ExecuteResult.Add("downRangeII", backErrorRangeIIDown);

                List<string> backRangeIIPercent = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, backErrorRangeII1, backErrorRangeIIDown, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeII", backRangeIIPercent);
                totalErrorListRangeI.AddRange(backRangeIIPercent);
                List<string> readingRangeIIPercent = FenvoLixMethod.CaculateReadingErrorList(CalPoints, backErrorRangeII1, backErrorRangeIIDown, CalPointsList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeII", readingRangeIIPercent);
                totalErrorListRangeII.AddRange(readingRangeIIPercent);

                string z_ReadingRangeTappingII = CommonMethod.GetZHCNStringValue(values, 19);
                List<string> backErrorTappingRangeII = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_ReadingRangeTappingII);
                ExecuteResult.Add("upRangeTappingII", backErrorTappingRangeII);
                totalErrorListRangeIII.AddRange(backErrorTappingRangeII);
                string z_backRangeTappingdownII = CommonMethod.GetZHCNStringValue(values, 20);
                List<string> backErrorTappingdownRangeII = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeTappingdownII);
                ExecuteResult.Add("downRangeTappingII", backErrorTappingdownRangeII);
                totalErrorListRangeIII.AddRange(backErrorTappingdownRangeII);
            }
            if (Repeats > 2)
            {
                string z_backRangeIII = CommonMethod.GetZHCNStringValue(values, 21);
                List<string> backErrorRangeIII = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeIII);
                ExecuteResult.Add("upRangeIII", backErrorRangeIII);
                string z_backRangeIIIdown = CommonMethod.GetZHCNStringValue(values, 22);
                List<string> backErrorRangeIIIDown = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeIIIdown);
                ExecuteResult.Add("downRangeIII", backErrorRangeIIIDown);

                List<string> backRangeIIIPercent = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, backErrorRangeIII, backErrorRangeIIIDown, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeIII", backRangeIIIPercent);
                totalErrorListRangeI.AddRange(backRangeIIIPercent);
                List<string> readingRangeIIIPercent = FenvoLixMethod.CaculateReadingErrorList(CalPoints, backErrorRangeIII, backErrorRangeIIIDown, CalPointsList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeIII", readingRangeIIIPercent);
                totalErrorListRangeII.AddRange(readingRangeIIIPercent);

                string z_ReadingRangeTappingIII =CommonMethod.GetZHCNStringValue( values, 23);
                List<string> backErrorTappingRangeIII = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_ReadingRangeTappingIII);
                ExecuteResult.Add("upRangeTappingIII", backErrorTappingRangeIII);
                totalErrorListRangeIII.AddRange(backErrorTappingRangeIII);
                string z_backRangeTappingdownIII = CommonMethod.GetZHCNStringValue(values, 24);
                List<string> backErrorTappingdownRangeIII = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, z_backRangeTappingdownIII);
                ExecuteResult.Add("downRangeTappingIII", backErrorTappingdownRangeIII);
                totalErrorListRangeIII.AddRange(backErrorTappingdownRangeIII);
            }

            // The text record has no As-Found or As-Left split, so its maxima are stored in the
            // As-Left properties.
            MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(totalErrorListRangeI, -1, -1);
            MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(totalErrorListRangeII, -1, -1);
            MaxTappingAsLeft = FenvoLixMethod.CalculateMaxTappingValue(totalErrorListRangeIII, -1, -1);
            // One standard value, computed from the tolerance and range text, serves as both the
            // reading and hysteresis limit. The tapping limit is half of it when it parses as a
            // number, e.g. 1.6 gives 0.8; otherwise it is "-------".
            string standardValue = FenvoLixMethod.CalculateStandardValue(UUTData.ToleranceNativeValue, UUTData.InputMinNativeString, UUTData.InputMaxNativeString, -1, Decimals);

            StandardReadingError = standardValue;
            StandardBackhaulError = standardValue;
            double tapStandardErrorValue=0;
            if (double.TryParse(standardValue,out tapStandardErrorValue))
            {
                double tapValue= tapStandardErrorValue / 2;
                StandardTapping = tapValue.ToString();
            }
            else
            {
                StandardTapping = "-------";
            }

            return result;
        }

        public override string IntegrateCalData()
        {
            // Writes, field for field, the order ParseCalData reads, ending every field with ':'.
            // A missing ExecuteResult key still writes an empty field, which keeps later fields at
            // their positions.
            StringBuilder stringBuilder = new StringBuilder();
            //任务名称
            stringBuilder.Append(TaskName).Append(":");
            //循环次数
            stringBuilder.Append(Repeats).Append(":");
            //带振动
            stringBuilder.Append((int)Tapped).Append(":");
            //dataFormat
            stringBuilder.Append((int)DataFormat).Append(":");
            //检定点数
            stringBuilder.Append(CalPoints).Append(":");
            //校准点数据
            stringBuilder.Append(CommonMethod.IntegrateCalPoints(CalPointsList, ',')).Append(":");
            //是否检定asfound值
            stringBuilder.Append((int)IsCalibratedAsFound).Append(":");
            //asfound,校准日期
            stringBuilder.Append(CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");
            //湿度值
            stringBuilder.Append(Humidity).Append(":");
            //湿度单位
            stringBuilder.Append(HumidityUnitTag).Append(":");
            //温度
            stringBuilder.Append(TemperatureValue).Append(":");
            //温度单位
            stringBuilder.Append(TemperatureUnitTag).Append(":");
            //小数点位数
            stringBuilder.Append(Decimals).Append(":");
            //校准点数据
            if (ExecuteResult.ContainsKey("upRangeI"))
            {
                // Values within a field are joined with ',', the separator ParseCalData's list
                // helpers receive the field text for.
                List<string> upReadI = ExecuteResult["upRangeI"];
                stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadI,',',NumberDecimalSeparator)).Append(":");
            }
            else
            {
                stringBuilder.Append(":");
            }
            if (ExecuteResult.ContainsKey("downRangeI"))
            {
                List<string> downReadI = ExecuteResult["downRangeI"];
                stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadI, ',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                stringBuilder.Append(":");
            }
            if (ExecuteResult.ContainsKey("upRangeTappingI"))
            {
                List<string> upReadIT = ExecuteResult["upRangeTappingI"];
                stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadIT, ',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                stringBuilder.Append(":");
            }
            if (ExecuteResult.ContainsKey("downRangeTappingI"))
            {
                List<string> downReadIT = ExecuteResult["downRangeTappingI"];
                stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadIT, ',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                stringBuilder.Append(":");
            }
            // Repeats decides which cycle blocks are written, matching the checks ParseCalData
            // uses when reading them.
            if (Repeats > 1)
            {
                if (ExecuteResult.ContainsKey("upRangeII"))
                {
                    List<string> upReadII = ExecuteResult["upRangeII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadII, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeII"))
                {
                    List<string> downReadII = ExecuteResult["downRangeII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadII, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("upRangeTappingII"))
                {
                    List<string> upReadIIT = ExecuteResult["upRangeTappingII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadIIT, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeTappingII"))
                {
                    List<string> downReadIIT = ExecuteResult["downRangeTappingII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadIIT, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
            }
            if (Repeats > 2)
            {
                if (ExecuteResult.ContainsKey("upRangeIII"))
                {
                    List<string> upReadIII = ExecuteResult["upRangeIII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadIII, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeIII"))
                {
                    List<string> downReadIII = ExecuteResult["downRangeIII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadIII, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("upRangeTappingIII"))
                {
                    List<string> upReadIIIT = ExecuteResult["upRangeTappingIII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(upReadIIIT, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
                if (ExecuteResult.ContainsKey("downRangeTappingIII"))
                {
                    List<string> downReadIIIT = ExecuteResult["downRangeTappingIII"];
                    stringBuilder.Append(CommonMethod.IntegrateCalPoints(downReadIIIT, ',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    stringBuilder.Append(":");
                }
            }
            return stringBuilder.ToString();
        }

        public override byte[] BinarySerializeCalData()
        {
            // Serializes the whole object, results included. The returned array is the stream's
            // internal buffer, so its length can be larger than ms.Length.
            MemoryStream ms = CommonMethod.BinarySerialize(this);
            if (ms == null || ms.Length == 0) return null;  
            return ms.GetBuffer();
        }

        public override Object BinaryDeserializeCalData(byte[] buffer)
        {
            // The 'as' cast gives null when the deserialized object is not of this type.
            FenvoLixDialPressureGaugeTaskInfo obj = CommonMethod.BinaryDeserialize(typeof(FenvoLixDialPressureGaugeTaskInfo), buffer) as FenvoLixDialPressureGaugeTaskInfo;
            return obj;
        }

        /// <summary>
        /// Returns one run's up or down percent-error list for one cycle. For example, type
        /// "AsFound", cycle 1 and upOrdown "Up" read indicatorErrorAsFound_Up1. When that key is
        /// missing, the catch rebuilds the list from upStandardAsFound1 and upReadingAsFound1 with
        /// GetTaskInfo's formula and decimals.
        /// </summary>
        public override List<string> GetErrorList(string type, int cycle, string upOrdown)
        {
            List<string> lstErrors = new List<string>();

            try
            { 
                lstErrors = ReadingErrorDict[string.Format("indicatorError{0}_{1}{2}",type,upOrdown,cycle)];
            }
            catch {
                double outputLow=0, outputHigh=0;
                // If the range text does not parse, the fallback adds nothing and an empty list is
                // returned.
                if (double.TryParse(UUTData.InputMinNativeString, out outputLow) && double.TryParse(UUTData.InputMaxNativeString, out outputHigh))
                {
                    float rangeError=0f;
                    float.TryParse(UUTData.ToleranceNativeValue, out rangeError);
                    List<string> upStandardsAsFound = ExecuteResult[string.Format("{0}Standard{1}{2}", upOrdown.ToLower(), type, cycle)];
                    List<string> upReadingsAsFound = ExecuteResult[string.Format("{0}Reading{1}{2}", upOrdown.ToLower(), type, cycle)];
                    for (int i = 0; i < CalPoints; i++)
                    {
                        float standard;
                        float reading;
                        // Points whose standard or reading text does not parse, such as "-----",
                        // are skipped, so the rebuilt list can be shorter than CalPoints.
                        if (float.TryParse(upStandardsAsFound[i], out standard) && float.TryParse(upReadingsAsFound[i], out reading))
                        {
                            double percent = (reading - standard) / (outputHigh - outputLow) * 100;
                            // Uses one more decimal place than ValueDecimal reports for the
                            // tolerance, as percentString does in GetTaskInfo. A tolerance that
                            // fails to parse leaves rangeError at 0 for this step.
                            lstErrors.Add(percent.ToString(string.Format("F{0}",FenvoLixMethod.ValueDecimal(rangeError)+1)));
                        }
                    }

                }
            }

            return lstErrors;
        }

        #endregion

    }
}
