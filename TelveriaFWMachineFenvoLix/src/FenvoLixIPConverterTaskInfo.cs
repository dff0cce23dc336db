/*
 * Describes one I/P converter calibration task on a FenvoLixMachine and moves it between the
 * device, calibration records, a colon-separated text form and a binary form. GetTaskParameter
 * reads a device Task through GetTaskInfo into a new instance. That instance converts each mA
 * standard to pressure with MAToPressure and fills ExecuteResult, ReadingErrorDict and
 * BackhaulErrorDict with per-cycle lists under keys such as "upReadingAsFound1". CreateInfo goes
 * the other way: it packs GetTaskParameters into bytes, adds a checksum and sends the bytes in
 * Base64 chunks. GetErrorList and the text parsers read those same dictionaries, so the key names
 * written in one place must match the names looked up in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Telveria.FW.Machine.Base;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// Marked serializable for the runtime serializers, because BinarySerializeCalData hands this
    /// whole object to CommonMethod.BinarySerialize.
    /// </summary>
    [System.Serializable]
    public  class FenvoLixIPConverterTaskInfo:FenvoLixTaskInfoBase
    {
        #region 属性
        /// <summary>
        /// 测量项类型
        /// </summary>
        public MeasureItemIPConverter MeasureItem
        {
            get { return measureItem; }
            set { measureItem = value; }
        }
        /// <summary>
        /// Starts as None and changes only through ParseCalTask or ParseCalData; GetTaskInfo never
        /// sets it, so tasks read from the device keep None.
        /// </summary>
        MeasureItemIPConverter measureItem = MeasureItemIPConverter.None;
        #endregion

        /// <summary>
        /// Gives UUTData and ReferData non-null values, so the UUTData check in CreateInfo passes
        /// and GetTaskParameters can read its strings on a fresh object. GetTaskInfo builds its
        /// result through this constructor and then replaces UUTData.
        /// </summary>
        public FenvoLixIPConverterTaskInfo()
        {
            UUTData = new InstrumentData();
            ReferData = new ReferenceData();
        }

        /// <summary>
        /// Returns 0 without asking the device when the machine is not a FenvoLixMachine.
        /// </summary>
        public int GetTaskCount(BaseMachine machineBase)
        {

            // The device count is also cached in TaskCount, so TaskCount reflects whichever query
            // ran last.
            if (!(machineBase is FenvoLixMachine))
                return 0;
            
            FenvoLixMachine  st811 =  (FenvoLixMachine)machineBase;
            // Only tasks of the IPConverter kind are counted.
            TaskCount = st811.GetTaskCount((int)KindOfTask.IPConverter);
            return TaskCount;
        }

        /// <summary>
        /// taskParams is the device index of the task; it is passed to GetTask and becomes TaskNum
        /// on the result. Returns null when the machine has the wrong type or GetTask reports
        /// failure.
        /// </summary>
        public FenvoLixIPConverterTaskInfo GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            if (!(machineBase is FenvoLixMachine))
                return null;

            FenvoLixMachine _st811 = (FenvoLixMachine)machineBase;
            // This instance is replaced by the out argument of GetTask.
            Task _taskItem = new Task();
            if (_st811.GetTask((int)KindOfTask.IPConverter, taskParams, out _taskItem))
            {
                FenvoLixIPConverterTaskInfo info = GetTaskInfo(_taskItem, taskParams, _st811.ReferenceVersion);
                // Set here because GetTaskInfo receives the version but does not store it on the
                // result.
                info.ReferenceVersion = _st811.ReferenceVersion;
                return info;
            }
            return null;
        }

        /// <summary>
        /// Builds a new instance from a device Task. It fills the header, the ranges and the
        /// decimals first, then runs the As Found and As Left blocks. Order matters: the blocks
        /// call MAToPressure and use precisionReading, and both depend on the output range strings
        /// and the input range strings already being in UUTData.
        /// </summary>
        private FenvoLixIPConverterTaskInfo GetTaskInfo(Task value, int num, ReferenceVersionStruct referenceVersion)
        {
            //ReferenceVersionStruct referVersion 暂时没有用（需要时保留）
            FenvoLixIPConverterTaskInfo info = new FenvoLixIPConverterTaskInfo();
            info.UUTData = new InstrumentData();
            info.UUTData.UutTypeID = InstrumentTypeEnum.P_IPConverters;
            // The new object receives this instance's ReferData and does not get a fresh one.
            info.ReferData = ReferData;
            info.TaskNum = num;
            info.TaskClassification = KindOfTask.IPConverter;

            // The device task name becomes both the UUT identity and the task name.
            info.UUTData.Identity= info.TaskName = value.TaskName;
            info.UUTData.PType = value.PForm;

            info.UUTData.ToleranceNativeValue = value.RangeErrorValue.ToString();
            // Errors get one more decimal than FenvoLixMethod.ValueDecimal reports for the
            // tolerance. For example, if it reports 2, the format is "F3" and an error prints as
            // 0.125.
            string precision = string.Format("F{0}", FenvoLixMethod.ValueDecimal(value.RangeErrorValue) + 1);//增加1位小数位

            // The device's Inputing range and unit become the UUT output range, which is the
            // pressure side. GetTaskParameters maps them back the other way.
            info.UUTData.OutputMinNativeString = value.InputingLow.ToString();
            info.UUTData.OutputMaxNativeString = value.InputingHigh.ToString();
            info.UUTData.OutputUnitName=CommonMethod.ConvertUnit(value.InputingUnit);

            // Decimals comes from the output maximum just set. precisionReading, which is built
            // from it, formats every standard and reading string below.
            info.Decimals = GetPressureDigits(info);
            string precisionReading = string.Format("F{0}", info.Decimals);
            info.Repeats = value.Cycles;

            // The signal code decides the mA input range that MAToPressure maps from.
            info.UUTData.InputItemID = value.Signal;
            // For example, mA_4_20 gives an input of 4 to 20 mA, so a 12 mA standard lands at the
            // middle of the pressure range.
            switch ((SourceSignalIPConverter)info.UUTData.InputItemID)
            {
                case SourceSignalIPConverter.mA_12_20: info.UUTData.InputMinNativeString = "12"; info.UUTData.InputMaxNativeString = "20"; info.UUTData.InputUnitName = "mA"; break;
                case SourceSignalIPConverter.mA_4_12: info.UUTData.InputMinNativeString = "4"; info.UUTData.InputMaxNativeString = "12"; info.UUTData.InputUnitName = "mA"; break;
                case SourceSignalIPConverter.mA_4_20: info.UUTData.InputMinNativeString = "4"; info.UUTData.InputMaxNativeString = "20"; info.UUTData.InputUnitName = "mA"; break;
                // Other signal codes take the device's Outputing range and unit as they are.
                default: info.UUTData.InputMinNativeString = value.OutputingLow.ToString(); info.UUTData.InputMaxNativeString = value.OutputingHigh.ToString(); info.UUTData.InputUnitName = value.OutputingUnit; break;
            }


            info.CalPoints = value.CalibrationPointNum;
            info.CalPointsList = value.CalibrationPointValue;
            // AsFoundAsLeft marks both As Found and As Left as executed. The AsFound and
            // AsLeft statuses each mark only their own stage.
            info.IsCalibratedAsFound = value.Status == TaskDoingStatus.AsFoundAsLeft ||
                value.Status == TaskDoingStatus.AsFound ? TaskExecuteState.Executed : TaskExecuteState.Unexecuted;
            info.IsCalibratedAsLeft = value.Status == TaskDoingStatus.AsFoundAsLeft ||
                value.Status == TaskDoingStatus.AsLeft ? TaskExecuteState.Executed : TaskExecuteState.Unexecuted;
            // Both reference limits, reading and hysteresis, are the device tolerance value.
            info.StandardReadingError = value.RangeErrorValue.ToString();//误差参考值
            info.StandardBackhaulError = value.RangeErrorValue.ToString();//回程误差参考值
            // The later of the two stage times wins when it is a real date. If As Found is 1 March
            // and As Left is 5 March, As Left is used. If As Left is MinValue, the second test
            // picks As Found. If neither time is usable, the date falls back to today with no time
            // part.
            if (value.AsFoundTime <= value.AsLeftTime && value.AsLeftTime < DateTime.MaxValue && value.AsLeftTime > DateTime.MinValue)
                info.UUTData.LastCalDate = value.AsLeftTime;
            else if (value.AsFoundTime >= value.AsLeftTime && value.AsFoundTime > DateTime.MinValue && value.AsFoundTime < DateTime.MaxValue)
                info.UUTData.LastCalDate = value.AsFoundTime;
            else
                info.UUTData.LastCalDate = DateTime.Now.Date;

            // Runs once per cycle from 0 to Cycles minus 1 and builds per-point lists for each
            // cycle. With zero cycles the loop is skipped, and the maxima are taken over empty
            // lists.
            if (info.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                info.CalDateAsFound = value.AsFoundTime;
                info.TemperatureValueAsFound = info.TemperatureValue = value.AsFoundTemperature;
                info.HumidityAsFound = info.Humidity = value.AsFoundHumidity;
                List<string> backhaulErrorAsFound = new List<string>();//回程误差
                List<string> readingErrorAsFound = new List<string>();//读数误差
                int directionAsFound = -1;
                TaskProcessDirection moveDirectionAsFound = TaskProcessDirection.NoDirection;
                int cyclesAsFound = -1;
                for (int i = 0; i < value.Cycles; i++)
                {
                    // processData is indexed from 0 to CalibrationPointNum minus 1, so it must
                    // hold at least that many entries.
                    List<ProcessCalibrationData> processData = value.GetAsFoundCalibrationData(value.CalibrationPointNum, i);
                    directionAsFound = value.AsFoundCalPointCount;
                    moveDirectionAsFound = value.AsFoundDirection;
                    cyclesAsFound = value.AsFoundCycles;

                    //统一电流显示
                    List<string> upStandardList = new List<string>();
                    List<string> downStandardList = new List<string>();

                    //压力显示处理
                    List<string> upStandardPressureList = new List<string>();
                    List<string> downStandardPressureList = new List<string>();

                    List<string> upReadingList = new List<string>();
                    List<string> downReadingList = new List<string>();

                    //压力误差的值
                    List<string> upErrorList = new List<string>();
                    List<string> downErrorList = new List<string>();

                    List<string> hysteresisErrorList = new List<string>();
                    List<string> readingErrorList = new List<string>();
                    for (int j = 0; j < value.CalibrationPointNum; j++)
                    {
                        //统一电流显示
                        string upStandard = FenvoLixMethod.IsValid(processData[j].StandardValueUp, precisionReading);
                        string downStandard = FenvoLixMethod.IsValid(processData[j].StandardValueDown, precisionReading);
                        upStandardList.Add(upStandard);
                        downStandardList.Add(downStandard);

                        //压力显示处理
                        string upstandardPressure = FenvoLixMethod.IsValid((float)MAToPressure(processData[j].StandardValueUp, info), precisionReading);
                        string downstandardPressure = FenvoLixMethod.IsValid((float)MAToPressure(processData[j].StandardValueDown, info), precisionReading);
                        upStandardPressureList.Add(upstandardPressure);
                        downStandardPressureList.Add(downstandardPressure);

                        string upReading = FenvoLixMethod.IsValid(processData[j].ReadingValueUp, precisionReading);
                        string downReading = FenvoLixMethod.IsValid(processData[j].ReadingValueDown, precisionReading);
                        upReadingList.Add(upReading);
                        downReadingList.Add(downReading);

                        // Error is a percentage of the pressure span. For example, with a 0 to 100
                        // span, a 12 mA standard maps to 50; a reading of 50.3 then gives (50.3 −
                        // 50) / 100 × 100 = 0.3.
                        double upError = (processData[j].ReadingValueUp - (float)MAToPressure(processData[j].StandardValueUp, info)) / (value.InputingHigh - value.InputingLow) * 100;
                        double downError = (processData[j].ReadingValueDown - (float)MAToPressure(processData[j].StandardValueDown, info)) / (value.InputingHigh - value.InputingLow) * 100;
                        upErrorList.Add(upError.ToString(precision));
                        downErrorList.Add(downError.ToString(precision));


                        // Keeps whichever of the up or down error has the larger magnitude, with
                        // its sign. For example, up 0.3 and down −0.5 give −0.5, and the
                        // hysteresis is |0.3 − (−0.5)| = 0.8.
                        double upDownError = Math.Abs(upError) >= Math.Abs(downError) ? upError : downError;
                        double backhaulError = Math.Abs(upError - downError);//进程回程误差
                        // An invalid up standard makes both combined values invalid. When only the
                        // down standard is invalid, the up error alone stands as the reading
                        // error. The per-direction lists above still receive numbers in both
                        // cases.
                        if (upStandard.Equals(FenvoLixMethod.InValid))
                        {
                            readingErrorList.Add(FenvoLixMethod.InValid);
                            hysteresisErrorList.Add(FenvoLixMethod.InValid);
                        }
                        else if (downStandard.Equals(FenvoLixMethod.InValid))
                        {
                            readingErrorList.Add(upError.ToString(precision));
                            hysteresisErrorList.Add(FenvoLixMethod.InValid);
                        }
                        else
                        {
                            readingErrorList.Add(upDownError.ToString(precision));
                            hysteresisErrorList.Add(backhaulError.ToString(precision));
                        }
                    }
                    //数据源的结果集---电流集合显示归一化显示
                    info.ExecuteResult.Add(string.Format("upStandardAsFound{0}", i + 1), upStandardList);
                    info.ExecuteResult.Add(string.Format("downStandardAsFound{0}", i + 1), downStandardList);

                    //压力显示处理
                    info.ExecuteResult.Add(string.Format("upPressureStandardAsFound{0}", i + 1), upStandardPressureList);
                    info.ExecuteResult.Add(string.Format("downPressureStandardAsFound{0}", i + 1), downStandardPressureList);

                    info.ExecuteResult.Add(string.Format("upReadingAsFound{0}", i + 1), upReadingList);
                    info.ExecuteResult.Add(string.Format("downReadingAsFound{0}", i + 1), downReadingList);
                    // GetErrorList looks these keys up as indicatorError{type}_{Up|Down}{cycle},
                    // so renaming them here breaks that lookup.
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Up{0}", i + 1), upErrorList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Down{0}", i + 1), downErrorList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound{0}", i + 1), readingErrorList);
                    // Collected across all cycles so that the maxima below cover the whole stage.
                    readingErrorAsFound.AddRange(readingErrorList);
                    info.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsFound{0}", i + 1), hysteresisErrorList);
                    backhaulErrorAsFound.AddRange(hysteresisErrorList);
                }
                // The -1 arguments are passed the same way on every call in this type.
                info.MaxReadingErrorAsFound = FenvoLixMethod.CalculateMaxValue(readingErrorAsFound, -1, -1);
                info.MaxBackhaulErrorAsFound = FenvoLixMethod.CalculateMaxValue(backhaulErrorAsFound, -1, -1);
            }
            // Mirrors the As Found block, using the As Left data, times and keys. Because this
            // block runs second, the As Left temperature and humidity are the values left in
            // TemperatureValue and Humidity when both stages ran.
            if (info.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                info.CalDateAsLeft = value.AsLeftTime;
                info.TemperatureValueAsLeft = info.TemperatureValue = value.AsLeftTemperature;
                info.HumidityAsLeft = info.Humidity = value.AsLeftHumidity;
                List<string> backhaulErrorAsLeft = new List<string>();
                List<string> readingErrorAsLeft = new List<string>();
                int directionAsLeft = -1;
                TaskProcessDirection moveDirectionAsLeft = TaskProcessDirection.NoDirection;
                // Runs one pass per cycle on i; the keys written at the end of each pass use i +
                // 1.
                for (int m = -1, i = 0; i < value.Cycles; i++)
                {
                    List<ProcessCalibrationData> processData = value.GetAsLeftCalibrationData(value.CalibrationPointNum, i);
                    directionAsLeft = value.AsLeftCalPointCount;
                    moveDirectionAsLeft = value.AsLeftDirection;
                    m = value.AsLeftCycles;


                    //统一电流显示
                    List<string> upStandardList = new List<string>();
                    List<string> downStandardList = new List<string>();
                    //压力显示处理
                    List<string> upStandardPressureList = new List<string>();
                    List<string> downStandardPressureList = new List<string>();
                    List<string> upReadingList = new List<string>();
                    List<string> downReadingList = new List<string>();

                    //压力误差的值
                    List<string> upErrorList = new List<string>();
                    List<string> downErrorList = new List<string>();

                    List<string> hysteresisErrorList = new List<string>();//压力的回程误差
                    List<string> readingErrorList = new List<string>(); //压力的读数误差
                    // The per-point work matches the As Found block: formatted standards, pressure
                    // standards, readings, span percentages, then the combined reading and
                    // hysteresis values.
                    for (int j = 0; j < value.CalibrationPointNum; j++)
                    {
                        //统一电流显示归一化显示
                        string upStandard = FenvoLixMethod.IsValid(processData[j].StandardValueUp, precisionReading);
                        string downStandard = FenvoLixMethod.IsValid(processData[j].StandardValueDown, precisionReading);
                        upStandardList.Add(upStandard);
                        downStandardList.Add(downStandard);

                        //压力显示处理
                        string upstandardPressure = FenvoLixMethod.IsValid((float)MAToPressure(processData[j].StandardValueUp, info), precisionReading);
                        string downstandardPressure = FenvoLixMethod.IsValid((float)MAToPressure(processData[j].StandardValueDown, info), precisionReading);
                        upStandardPressureList.Add(upstandardPressure);
                        downStandardPressureList.Add(downstandardPressure);

                        string upReading = FenvoLixMethod.IsValid(processData[j].ReadingValueUp, precisionReading);
                        string downReading = FenvoLixMethod.IsValid(processData[j].ReadingValueDown, precisionReading);
                        upReadingList.Add(upReading);
                        downReadingList.Add(downReading);

                        double upError = (processData[j].ReadingValueUp - (float)MAToPressure(processData[j].StandardValueUp, info)) / (value.InputingHigh - value.InputingLow) * 100;
                        double downError = (processData[j].ReadingValueDown - (float)MAToPressure(processData[j].StandardValueDown, info)) / (value.InputingHigh - value.InputingLow) * 100;
                        upErrorList.Add(upError.ToString(precision));
                        downErrorList.Add(downError.ToString(precision));


                        double upDownError = Math.Abs(upError) >= Math.Abs(downError) ? upError : downError;
                        double backhaulError = Math.Abs(upError - downError);//进程回程误差
                        if (upStandard.Equals(FenvoLixMethod.InValid))
                        {
                            readingErrorList.Add(FenvoLixMethod.InValid);
                            hysteresisErrorList.Add(FenvoLixMethod.InValid);
                        }
                        else if (downStandard.Equals(FenvoLixMethod.InValid))
                        {
                            readingErrorList.Add(upError.ToString(precision));
                            hysteresisErrorList.Add(FenvoLixMethod.InValid);
                        }
                        else
                        {
                            readingErrorList.Add(upDownError.ToString(precision));
                            hysteresisErrorList.Add(backhaulError.ToString(precision));
                        }
                    }
                    //数据源的结果集
                    info.ExecuteResult.Add(string.Format("upStandardAsLeft{0}", i + 1), upStandardList);
                    info.ExecuteResult.Add(string.Format("downStandardAsLeft{0}", i + 1), downStandardList);

                    //压力显示处理
                    info.ExecuteResult.Add(string.Format("upPressureStandardAsLeft{0}", i + 1), upStandardPressureList);
                    info.ExecuteResult.Add(string.Format("downPressureStandardAsLeft{0}", i + 1), downStandardPressureList);
                    info.ExecuteResult.Add(string.Format("upReadingAsLeft{0}", i + 1), upReadingList);
                    info.ExecuteResult.Add(string.Format("downReadingAsLeft{0}", i + 1), downReadingList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Up{0}", i + 1), upErrorList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Down{0}", i + 1), downErrorList);
                    info.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft{0}", i + 1), readingErrorList);
                    readingErrorAsLeft.AddRange(readingErrorList);
                    info.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsLeft{0}", i + 1), hysteresisErrorList);
                    backhaulErrorAsLeft.AddRange(hysteresisErrorList);
                }
                // These are the maxima of the As Left stage across all its cycles.
                info.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(readingErrorAsLeft, -1, -1);
                info.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(backhaulErrorAsLeft, -1, -1);
            }
            return info;
        }
        /// <summary>
        /// ma 压力转换
        /// </summary>
        /// <param name="maValue"></param>
        /// <returns></returns>
        public double MAToPressure(double maValue, FenvoLixIPConverterTaskInfo converterTaskInfo)
        {
            double pressure = double.NaN;
            double outPutMin = double.Parse(converterTaskInfo.UUTData.OutputMinNativeString);
            double outPutMax = double.Parse(converterTaskInfo.UUTData.OutputMaxNativeString);
            double inPutMin = double.Parse(converterTaskInfo.UUTData.InputMinNativeString);
            double inPutMax = double.Parse(converterTaskInfo.UUTData.InputMaxNativeString);
            // Example: input 4 to 20 mA and output 0 to 100 give ((12 − 4) / 16) × 100 + 0 = 50
            // for a 12 mA value.
            pressure = ((maValue - inPutMin)/(inPutMax - inPutMin))*(outPutMax - outPutMin)+ outPutMin;
            return pressure;
        }

        /// <summary>
        /// Chooses how many decimals to show from the size of the output maximum, so that about six
        /// digits appear in total.
        /// </summary>
        private int GetPressureDigits(FenvoLixIPConverterTaskInfo converterTaskInfo)
        {
            double Interval = Math.Abs(double.Parse(converterTaskInfo.UUTData.OutputMaxNativeString));
            // Counts the digits of the rounded magnitude. Math.Round rounds half to even by
            // default, so 2.5 becomes 2.
            int iLen = Math.Round(Interval).ToString().Length;//除去小数点，有多少个数
            // Examples: a maximum of 100 gives 3 digits and 3 decimals, 0.6 rounds to 1 and gives
            // 5, and 1234567 gives −1, which becomes 0.
            int iDig = 6 - iLen;//获取小数位数
            return iDig > 0 ? iDig : 0;
        }

        #region ITaskBase 成员

        /// <summary>
        /// Sends this task to the device. Returns false for a machine of the wrong type, a null
        /// UUTData or any exception. Otherwise it returns true only if CreateTask succeeded for
        /// every chunk. The loop still sends the remaining chunks after one fails.
        /// </summary>
        public override unsafe bool CreateInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
                return false;
            FenvoLixMachine _st811 = (FenvoLixMachine)machineBase;
            // The master version is passed on to GetTaskParameters, where version 4 changes the
            // unit index.
            int masterVersion = _st811.ReferenceVersion.MasterVersion;
            if (UUTData == null)
                return false;

            bool flag = true;
            try
            {
                NewTaskParameters parameters = GetTaskParameters(masterVersion);

                //拷贝
                int _size = sizeof(NewTaskParameters);
                byte[] buffer = new byte[_size];

                fixed (byte* pt = buffer)
                {
                    // Win32.memcpy gets buffer as destination, the struct's address as source and
                    // the struct size as length.
                    Win32.memcpy(pt, &parameters, buffer.Length);
                }

                CRCEntity _crc = new CRCEntity(CRCCoding.ASCII);
                // The checksum covers only the struct bytes, and its result is cut to 16 bits.
                ushort _code = (ushort)_crc.Sum(buffer);
                byte[] buffCrc = new byte[buffer.Length + 2];
                Buffer.BlockCopy(buffer, 0, buffCrc, 0, buffer.Length);
                // The checksum goes at the tail, high byte first. For example, 0x1A2B is stored as
                // 0x1A and then 0x2B.
                buffCrc[buffCrc.Length - 1] = (byte)((_code));
                buffCrc[buffCrc.Length - 2] = (byte)((_code) >> 8);

                // The chunk count comes from the checksummed buffer, and each chunk holds at most 45
                // bytes of it. For example, a 100-byte struct gives (101)/45+1
                // = 3 chunks: bytes 0–44, 45–89 and 90–101, where the last one is 12 bytes
                // including the two checksum bytes. Each chunk is sent as Base64 together with its
                // index.
                int _length = (buffCrc.Length - 1) / 45 + 1;
                // Each pass copies up to 45 bytes, starting at i × 45.
                for (int i = 0; i < _length; i++)
                {
                    int _start = i * 45;
                    int _dataLength = buffCrc.Length - _start;
                    if (_dataLength > 45)
                        _dataLength = 45;
                    byte[] _data = new byte[_dataLength];
                    Buffer.BlockCopy(buffCrc, _start, _data, 0, _dataLength);
                    string _value = Convert.ToBase64String(_data);

                    // SetTopScreen is called before each chunk is sent.
                    _st811.SetTopScreen();
                    string _strID = string.Empty;
                    // Each chunk is sent with its index i and its Base64 text.
                    bool _flag = _st811.CreateTask(i, _value);
                    // A failure on any chunk clears flag.
                    if (!_flag)
                        flag = false;
                }

            }
            catch (Exception) { return false; }
            return flag;
        }

        /// <summary>
        /// Builds the device parameter struct from UUTData and the task fields. Numeric strings are
        /// parsed with this object's NumberDecimalSeparator.
        /// </summary>
        public NewTaskParameters GetTaskParameters(int masterVersion)
        {
            NewTaskParameters paramaters = new NewTaskParameters();
            paramaters.TaskingType = (int)KindOfTask.IPConverter;
            paramaters.PForm = (int)UUTData.PType;
            paramaters.TaskName = UUTData.Identity;
            //因为过程通道的输入输出反了，所以这里的输出是以前的输入
            paramaters.OutputingType = (int)TaskOutputingType.InternalModule;
            paramaters.InputingType = (int)TaskInputingType.InternalModule;
            // The UUT input range (mA side) fills the Outputing fields, and the UUT output range
            // fills the Inputing fields. This reverses what GetTaskInfo does.
            paramaters.OutputingLow = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMinNativeString,NumberDecimalSeparator);
            paramaters.OutputingHigh = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMaxNativeString, NumberDecimalSeparator);
            paramaters.InputingLow = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.OutputMinNativeString, NumberDecimalSeparator);
            paramaters.InputingHigh = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.OutputMaxNativeString, NumberDecimalSeparator);
            // Only master version 4 shifts the unit index. For example, hPa with an OutputItemID
            // of 5 sends 7.
            if (masterVersion == 4)
            {
                switch (UUTData.OutputUnitName)
                {
                    case "hPa":
                        paramaters.InputingUnitIndex = UUTData.OutputItemID + 2;
                        break;
                    // Both 20 ℃ water-column units shift the index down by one.
                    case "inH2O 20℃":
                    case "mmH2O 20℃":
                        paramaters.InputingUnitIndex = UUTData.OutputItemID - 1;
                        break;
                    default:
                        paramaters.InputingUnitIndex = UUTData.OutputItemID;
                        break;
                }
                
            }
            else
            {
                paramaters.InputingUnitIndex = UUTData.OutputItemID;
            }
            // The count and the point list are passed as they are; nothing here checks that they
            // agree.
            paramaters.CalibrationPointNum = CalPoints;
            paramaters.CalibrationPointValue = CalPointsList;
            //新增加 误差精度为7
            paramaters.CheckedVeracityItem = 7;
            paramaters.RangeErrorValue = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ToleranceNativeValue, NumberDecimalSeparator);
            paramaters.Cycles = Repeats;


            return paramaters;
        }

        /// <summary>
        /// Deletes the device task at TaskNum, which GetTaskInfo sets from the index the task was
        /// read at.
        /// </summary>
        public override bool DeleteInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
                return false;
            FenvoLixMachine _st811 = (FenvoLixMachine)machineBase;
            return _st811.DelTaskInfo((int)KindOfTask.IPConverter, TaskNum);
        }
        /// <summary>
        /// Does no FenvoLix-specific work and only forwards to the base class.
        /// </summary>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            return base.DeleteAllTaskInfo(machineBase);
        }
        #endregion

        #region ICalibrationTaskBase 成员

        /// <summary>
        /// Copies the record fields into this object. If the record or its UUTData is null, it
        /// returns false and changes nothing. Stage dates, execution states and result dictionaries
        /// are not copied.
        /// </summary>
        public override bool ParseCalTask(CalibrationTaskData calTaskData)
        {
            bool flag = true;
            if (calTaskData == null || calTaskData.UUTData == null)
            {
                flag = false;
                return flag;
            }
            TaskID = calTaskData.TaskID;
            UUTData = calTaskData.UUTData;
            TaskName = calTaskData.TaskName;
            Repeats = calTaskData.Repeats;
            CalPoints = calTaskData.CalPoints;
            CalPointsList = calTaskData.CalPointsList;
            CreateDateTime = calTaskData.CreateDateTime;
            MeasureItem = calTaskData.MeasureItem;
            UpdateDateTime = calTaskData.UpdateDateTime;
            TemperatureValue = calTaskData.TemperatureValue;
            TemperatureUnitTag = calTaskData.TemperatureUnitTag;
            Humidity = calTaskData.Humidity;
            HumidityUnitTag = calTaskData.HumidityUnitTag;

            return flag;
        }

        /// <summary>
        /// Writes back exactly the fields that ParseCalTask reads, so a round trip through a
        /// CalibrationTaskData keeps only those fields.
        /// </summary>
        public override CalibrationTaskData IntegrateCalTask()
        {
            CalibrationTaskData calTaskData = new CalibrationTaskData();

            calTaskData.TaskID = TaskID;
            calTaskData.UUTData = UUTData;
            calTaskData.TaskName = TaskName;
            calTaskData.Repeats = Repeats;
            calTaskData.CalPoints = CalPoints;
            calTaskData.CalPointsList = CalPointsList;
            calTaskData.CreateDateTime = CreateDateTime;
            calTaskData.MeasureItem = MeasureItem;
            calTaskData.UpdateDateTime = UpdateDateTime;
            calTaskData.TemperatureValue = TemperatureValue;
            calTaskData.TemperatureUnitTag = TemperatureUnitTag;
            calTaskData.Humidity = Humidity;
            calTaskData.HumidityUnitTag = HumidityUnitTag;

            return calTaskData;
        }

        public override bool ParseCalData(string dataContent)
        {
            bool flag = true;

            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                flag = false;
                return flag;
            }
            string[] simpleDatas = dataContent.Split(':');
            TaskName = CommonMethod.GetZHCNStringValue(simpleDatas, 0);//0.任务名称 √
            Repeats = CommonMethod.GetNativeIntFromZHCN(simpleDatas, 1);//1.重复次数√
            MeasureItem =(MeasureItemIPConverter)CommonMethod.GetNativeIntFromZHCN(simpleDatas, 2); //2.测量项类型√
            CalPoints = CommonMethod.GetNativeIntFromZHCN(simpleDatas, 3);//3.校准点个数 √
            // Replaced even when field 4 is empty, which leaves an empty list.
            CalPointsList = new List<double>();
            string calPointListZHCNString = CommonMethod.GetZHCNStringValue(simpleDatas, 4);//4.校准点 √
            if (!string.IsNullOrEmpty(calPointListZHCNString))
            {
                string[] calPoints = calPointListZHCNString.Split(',');
                for (int i = 0; i < calPoints.Length; i++)
                {
                    double point = CommonMethod.ConvertToDoubleFromZHCNString(calPoints[i]);
                    CalPointsList.Add(point);
                }
            }
            IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(simpleDatas, 5);//5.校验或者调整√
            CalDateAsFound = CommonMethod.GetDateTimeValue(simpleDatas, 6);//6.校验时间 √
            Humidity = CommonMethod.GetNativeDoubleFromZHCN(simpleDatas, 7);//7. 湿度 √
            HumidityUnitTag = CommonMethod.GetZHCNStringValue(simpleDatas, 8);//8.湿度单位 √
            TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(simpleDatas, 9);//9.温度 √
            TemperatureUnitTag = CommonMethod.GetZHCNStringValue(simpleDatas, 10);//10.温度单位 √

            // This value is used only for the standard points just below and is then replaced by
            // forSwtich.
            Decimals = CommonMethod.GetNativeIntFromZHCN(simpleDatas, 11);//11. 小数点位数 X
            // Standard values come from a linear transfer of CalPointsList from the input range
            // onto the output range.
            StandardPointList = FenvoLixMethod.TrunsferCalibrationPointToStandard(UUTData.InputMinNativeString
                    , UUTData.InputMaxNativeString,
                     UUTData.OutputMinNativeString,
                     UUTData.OutputMaxNativeString, CalPointsList, Decimals, TransferFunction.Linear);//计算标准值
            List<string> standardTotalError = new List<string>();//归一化结果集
            List<string> errorTotalError = new List<string>();//误差结果集
           

            int forSwtich = 0;
            string upRangeI = CommonMethod.GetZHCNStringValue(simpleDatas, 12);
            List<string> upListZHCN = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, upRangeI);
            string downRangeI = CommonMethod.GetZHCNStringValue(simpleDatas, 13);
            List<string> downListZHCN = FenvoLixMethod.GetZHCNListFromZHCNString(CalPoints, downRangeI);
            // The larger of the two decimal counts is used for both lists, so up and down are
            // formatted alike. For example, 2 and 3 give 3.
            int uplistDecimal = FenvoLixMethod.GetZHCNDataDoubles(upListZHCN);
            int downlistDecimal = FenvoLixMethod.GetZHCNDataDoubles(downListZHCN);
            if (uplistDecimal > downlistDecimal)
            {
                forSwtich = uplistDecimal;
            }
            else
            {
                forSwtich = downlistDecimal;
            }
            List<string> upList = FenvoLixMethod.ConvertToNativeListFromZHCNArray(upListZHCN, forSwtich);
            List<string> downList = FenvoLixMethod.ConvertToNativeListFromZHCNArray(downListZHCN, forSwtich);
            // These keys differ from the "upStandardAsFound1" style used by GetTaskInfo, and
            // GetErrorList reads only that style.
            ExecuteResult.Add("upRangeI", upList);
            ExecuteResult.Add("downRangeI", downList);
            //转成本地再计算误差和回程误差
            Decimals = forSwtich;
            List<string> backhaulError = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, upList, downList, -1, Decimals);
            BackhaulErrorDict.Add("BackhaulErrorRangeI", backhaulError);
            standardTotalError.AddRange(backhaulError);//保存用于算出最大误差值
            List<string> readingError = FenvoLixMethod.CaculateReadingErrorList(CalPoints, upList, downList
                , StandardPointList, -1, Decimals);

            ReadingErrorDict.Add("ReadingErrorRangeI", readingError);
            errorTotalError.AddRange(readingError);
            // Ranges II and III go through MakeUpCalibrationDataList and are not reformatted to
            // forSwtich decimals like range I.
            if (Repeats > 1)
            {
                string upRangeII = CommonMethod.GetZHCNStringValue(simpleDatas, 14);
                List<string> upRangeII_List = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, upRangeII); ;
                ExecuteResult.Add("upRangeII", upRangeII_List);
                string downRangeII = CommonMethod.GetZHCNStringValue(simpleDatas, 15); ;
                List<string> downRangeII_List = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, downRangeII);
                ExecuteResult.Add("downRangeII", downRangeII_List);

                List<string> backhaulError2 = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, upRangeII_List, downRangeII_List, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeII", backhaulError2);
                standardTotalError.AddRange(backhaulError2);
                List<string> readingError2 = FenvoLixMethod.CaculateReadingErrorList(CalPoints, upRangeII_List, downRangeII_List
                    , StandardPointList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeII", readingError2);
                errorTotalError.AddRange(readingError2);
            }

            if (Repeats > 2)
            {
                string upRangeIII = CommonMethod.GetZHCNStringValue(simpleDatas, 16);
                List<string> upRangeIII_list = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, upRangeIII);
                ExecuteResult.Add("upRangeIII", upRangeIII_list);
                string downRangeIII = CommonMethod.GetZHCNStringValue(simpleDatas, 17);
                List<string> downRangeIII_list = FenvoLixMethod.MakeUpCalibrationDataList(CalPoints, downRangeIII);
                ExecuteResult.Add("downRangeIII", downRangeIII_list);

                List<string> backhaulError3 = FenvoLixMethod.CaculateBackhaulErrorList(CalPoints, upRangeIII_list, downRangeIII_list, -1, Decimals);
                BackhaulErrorDict.Add("BackhaulErrorRangeIII", backhaulError3);
                standardTotalError.AddRange(backhaulError3);
                List<string> readingError3 = FenvoLixMethod.CaculateReadingErrorList(CalPoints, upRangeIII_list, downRangeIII_list
                    , StandardPointList, -1, Decimals);
                ReadingErrorDict.Add("ReadingErrorRangeIII", readingError3);
                errorTotalError.AddRange(readingError3);
            }



            // The maxima from text data are stored in the AsLeft properties; the AsFound maxima
            // are left as they were.
            MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(standardTotalError, -1, -1);
            MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(errorTotalError, -1, -1);
            // A single computed standard serves as both the reading limit and the hysteresis
            // limit.
            string standard = FenvoLixMethod.CalculateStandardValue(UUTData.ToleranceNativeValue, UUTData.OutputMinNativeString, UUTData.OutputMaxNativeString, -1, Decimals);
            StandardReadingError = standard;
            StandardBackhaulError = standard;
            return flag;
        }

        /// <summary>
        /// Each field is followed by ':', and a missing list writes an empty field so the later
        /// positions stay aligned. Repeats 1 gives 14 fields and Repeats 3 gives 18, matching what
        /// ParseCalData reads.
        /// </summary>
        public override string IntegrateCalData()
        {
            //格式化输出待校结果数据  
            StringBuilder result = new StringBuilder();
            result.Append(TaskName).Append(":");//0.任务名称
            result.Append(Repeats).Append(":");//1.重复次数
            result.Append((int)MeasureItem).Append(":");//2.测量项类型
            result.Append(CalPoints).Append(":");//3.校准点个数
            result.Append(CommonMethod.IntegrateCalPoints(CalPointsList, ',')).Append(":");//4.校准点
            result.Append((int)IsCalibratedAsFound).Append(":");//5.校验或者调整
            // Only the date is written; any time part is lost on the round trip.
            result.Append(CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");//6.校验时间
            result.Append(Humidity).Append(":");//7.湿度
            result.Append(HumidityUnitTag).Append(":");//8.湿度单位
            result.Append(TemperatureValue).Append(":");//9.温度
            result.Append(TemperatureUnitTag).Append(":");//10.温度单位
            result.Append(Decimals).Append(":");//11. 小数点位数

            string upZHCN;
            if (ExecuteResult.ContainsKey("upRangeI"))
            {
                List<string> upRangeI = ExecuteResult["upRangeI"];
                upZHCN = CommonMethod.IntegrateCalPoints(upRangeI, ',', NumberDecimalSeparator);//12.量程I曲线上行
                result.Append(upZHCN).Append(":");
            }
            else
                result.Append(":");
            string downZHCN;
            if (ExecuteResult.ContainsKey("downRangeI"))
            {
                List<string> downRangeI = ExecuteResult["downRangeI"];
                downZHCN = CommonMethod.IntegrateCalPoints(downRangeI, ',', NumberDecimalSeparator);//13.量程I曲线下行
                result.Append(downZHCN).Append(":");
            }
            else
                result.Append(":");


            // The range II fields appear only when Repeats > 1, the same condition ParseCalData
            // uses.
            if (Repeats > 1)
            {
                if (ExecuteResult.ContainsKey("upRangeII"))
                {
                    List<string> upRangeII = ExecuteResult["upRangeII"];
                    upZHCN = CommonMethod.IntegrateCalPoints(upRangeII, ',', NumberDecimalSeparator);//14.量程II曲线上行
                    result.Append(upZHCN).Append(":");
                }
                else
                    result.Append(":");

                if (ExecuteResult.ContainsKey("downRangeII"))
                {
                    List<string> downRangeII = ExecuteResult["downRangeII"];
                    downZHCN = CommonMethod.IntegrateCalPoints(downRangeII, ',', NumberDecimalSeparator);//15.量程II曲线下行
                    result.Append(downZHCN).Append(":");
                }
                else
                    result.Append(":");
            }
            // The range III fields appear only when Repeats > 2.
            if (Repeats > 2)
            {
                if (ExecuteResult.ContainsKey("upRangeIII"))
                {
                    List<string> upRangeIII = ExecuteResult["upRangeIII"];
                    upZHCN = CommonMethod.IntegrateCalPoints(upRangeIII, ',', NumberDecimalSeparator);//16.量程III曲线上行
                    result.Append(upZHCN).Append(":");
                }
                else
                    result.Append(":");
                if (ExecuteResult.ContainsKey("downRangeIII"))
                {
                    List<string> downRangeIII = ExecuteResult["downRangeIII"];
                    downZHCN = CommonMethod.IntegrateCalPoints(downRangeIII, ',', NumberDecimalSeparator);//17.量程III曲线下行
                    result.Append(downZHCN).Append(":");
                }
                else
                    result.Append(":");
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns null when serialization yields no stream or an empty one. MemoryStream.GetBuffer
        /// returns the whole internal array, which can be longer than the stream's Length.
        /// </summary>
        public override byte[] BinarySerializeCalData()
        {
            System.IO.MemoryStream stream = CommonMethod.BinarySerialize(this);
            if (stream == null || stream.Length == 0)
                return null;
            return stream.GetBuffer();
        }


        public override object BinaryDeserializeCalData(byte[] buffer)
        {
            // The as cast yields null when the deserialized object is not this type.
            FenvoLixIPConverterTaskInfo task = CommonMethod.BinaryDeserialize(typeof(FenvoLixIPConverterTaskInfo), buffer) as FenvoLixIPConverterTaskInfo;
            return task;
        }
        #endregion
        #region  新增加

        /// <summary>
        /// 获取误差值（不做判断值）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cycle"></param>
        /// <param name="upOrdown"></param>
        /// <returns></returns>
        public override List<string> GetErrorList(string type, int cycle, string upOrdown)
        {
            // First looks up a stored list. If the lookup throws, it recomputes the up or down
            // errors from the formatted pressure standards and readings in ExecuteResult.
            List<string> ret = new List<string>();
            try
            {
                // Example: type "AsFound", upOrdown "Up" and cycle 1 give
                // "indicatorErrorAsFound_Up1", which GetTaskInfo writes.
                ret = ReadingErrorDict[string.Format("indicatorError{0}_{1}{2}", type, upOrdown, cycle)];
            }
            catch
            {
                double allowTolerance_Low,allowTolerance_Up;
                // A failed TryParse leaves 0, so an unreadable range bound counts as 0 in the
                // span.
                double.TryParse(UUTData.OutputMinNativeString, out allowTolerance_Low);
                double.TryParse(UUTData.OutputMaxNativeString, out allowTolerance_Up);
                float value;
                float.TryParse(UUTData.ToleranceNativeValue, out value);

                // Example: "Up", "AsFound" and 1 give "upPressureStandardAsFound1". These lookups
                // sit outside the try, so a missing key here propagates to the caller.
                List<string> standard = ExecuteResult[string.Format("{0}PressureStandard{1}{2}",upOrdown.ToLower(),type,cycle)];
                List<string> reading = ExecuteResult[string.Format("{0}Reading{1}{2}", upOrdown.ToLower(), type, cycle)];

                for (int j = 0; j < CalPoints; j++)
                {
                    float standardindex;
                    float readingindex;
                    // Points whose strings don't parse, such as the InValid marker, are skipped,
                    // so the result can be shorter than CalPoints.
                    if (float.TryParse(standard[j], out standardindex) && float.TryParse(reading[j], out readingindex))
                    {
                        // Same percent-of-span formula as GetTaskInfo, but it works from rounded
                        // strings and uses the span from the UUT output range strings.
                        double singleError = (readingindex - standardindex) / (allowTolerance_Up - allowTolerance_Low) * 100;
                        ret.Add(singleError.ToString(string.Format("F{0}", FenvoLixMethod.ValueDecimal(value) + 1)));
                    }
                }
            }
            return ret;
        }

        #endregion
    }
}
