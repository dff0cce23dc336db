/*
 * Maps pressure-switch calibration tasks between a FenvoLix machine and the application's task
 * model. Reading goes through GetTaskCount, then GetTaskParameter for each task number, which
 * builds a new instance with GetTaskInfo and works out as-found and as-left results from the
 * machine's Task: set and reset readings, and reading, cycle, backhaul and deadband errors.
 * Writing goes the other way: CreateInfo packs GetTaskParameters into a binary struct, appends a
 * CRC16 and sends it to the machine in Base64 segments. The other overrides copy fields to and
 * from CalibrationTaskData, a colon-separated text record whose field positions ParseCalData and
 * IntegrateCalData must keep in step, and a binary form of the whole object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// Serializable because BinarySerializeCalData hands the whole instance, including
    /// ExecuteResult and UUTData, to CommonMethod.BinarySerialize.
    /// </summary>
    [Serializable]
    public class FenvoLixPressureSwitchTaskInfo : FenvoLixTaskInfoBase
    {
        /// <summary>
        /// Only carried across by ParseCalTask and IntegrateCalTask; nothing else in this class
        /// reads or computes it.
        /// </summary>
        private String switchErrorNativeString;
        public String SwitchErrorNativeString { get { return this.switchErrorNativeString; } set { this.switchErrorNativeString = value; } }

        /// <summary>
        /// UUTData and ReferData start non-null, so CreateInfo's UUTData check passes on a
        /// default-built instance, and GetTaskInfo has a ReferData to hand on.
        /// </summary>
        public FenvoLixPressureSwitchTaskInfo()
            : base()
        {
            this.UUTData = new InstrumentData();
            this.ReferData = new ReferenceData();
        }

        /// <summary>
        /// Returns 0 rather than throwing when the machine is not a FenvoLixMachine, so callers can
        /// loop over the count without a type check.
        /// </summary>
        public int GetTaskCount(BaseMachine machineBase)
        {
            // Any machine other than FenvoLixMachine reports no tasks.
            if (!(machineBase is FenvoLixMachine))
            {
                return 0;
            }

            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            // The count is stored in TaskCount as well as returned.
            this.TaskCount = machine.GetTaskCount(4);

            return this.TaskCount;
        }

        /// <summary>
        /// Returns null when the machine is not a FenvoLixMachine or when GetTask reports failure
        /// for this task number; otherwise it returns a new instance, not this one.
        /// </summary>
        public FenvoLixPressureSwitchTaskInfo GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return null;
            }

            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            // The new Task is replaced by the out argument; it only gives the variable a value
            // before the call.
            Task task = new Task();
            if (machine.GetTask(4, taskParams, out task))
            {
                FenvoLixPressureSwitchTaskInfo calTaskInfo = GetTaskInfo(task, taskParams);
                // GetTaskInfo does not set ReferenceVersion, so it is copied from the machine here
                // before the result is returned.
                calTaskInfo.ReferenceVersion = machine.ReferenceVersion;
                return calTaskInfo;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a fresh instance from a machine Task, sets the UUT description, and fills
        /// as-found and as-left result blocks only for phases the task status marks as executed.
        /// </summary>
        private FenvoLixPressureSwitchTaskInfo GetTaskInfo(Task value, int num)
        {
            FenvoLixPressureSwitchTaskInfo taskInfo = new FenvoLixPressureSwitchTaskInfo();

            taskInfo.UUTData = new InstrumentData();
            taskInfo.UUTData.UutTypeID = InstrumentTypeEnum.P_PressureSwitches;

            // The new instance takes the ReferData of the instance that called GetTaskParameter.
            taskInfo.ReferData = this.ReferData;

            taskInfo.TaskNum = num;
            taskInfo.TaskClassification = KindOfTask.PressureSwitch;
            // Chained assignment: the task name becomes both the UUT identity and the task name.
            taskInfo.UUTData.Identity = taskInfo.TaskName = value.TaskName;

            taskInfo.UUTData.PType = value.PForm;

            // The machine's output range becomes the UUT input range; GetTaskParameters reads
            // these fields back into both the input and output ranges.
            taskInfo.UUTData.InputMinNativeString = value.OutputingLow.ToString();
            taskInfo.UUTData.InputMaxNativeString = value.OutputingHigh.ToString();
            taskInfo.UUTData.InputUnitName = CommonMethod.ConvertUnit(value.OutputingUnit);

            // The deadband limits are stored in the output min and max fields, which
            // GetTaskParameters turns back into STDeadbandMin and STDeadbandMax.
            taskInfo.UUTData.OutputMinNativeString = value.STDeadbandMin.ToString();
            taskInfo.UUTData.OutputMaxNativeString = value.STDeadbandMax.ToString();

            taskInfo.UUTData.SetPointNativeString = value.STSetpoint.ToString();
            taskInfo.UUTData.ToleranceNativeValue = value.STTolerance.ToString();
            // The machine's integer action type is cast straight to STActionType;
            // GetTaskParameters casts it back to int.
            taskInfo.SwitchActionType = (STActionType)value.STActionType;

            taskInfo.Repeats = value.Cycles;

            // None skips both phases. AsLeft skips only as-found, and AsFound skips
            // only as-left. Every other status treats both phases as done.
            taskInfo.IsCalibratedAsFound = value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsLeft
                ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;
            taskInfo.IsCalibratedAsLeft = value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsFound
                ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;

            // Both the reading and cycle error standards come from the same tolerance value.
            taskInfo.StandardReadingError = value.STTolerance.ToString();
            taskInfo.StandardCycleError = value.STTolerance.ToString();

            //「last calibration time」display Sync-As_left
            if (value.AsFoundTime <= value.AsLeftTime && value.AsLeftTime < DateTime.MaxValue && value.AsLeftTime > DateTime.MinValue)
                taskInfo.UUTData.LastCalDate = value.AsLeftTime;
            else if (value.AsFoundTime >= value.AsLeftTime && value.AsFoundTime > DateTime.MinValue && value.AsFoundTime < DateTime.MaxValue)
                taskInfo.UUTData.LastCalDate = value.AsFoundTime;
            else
                taskInfo.UUTData.LastCalDate = DateTime.Now.Date;

            // Runs only when the status is AsFound or a status outside None and AsLeft.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                taskInfo.CalDateAsFound = value.AsFoundTime;
                taskInfo.TemperatureValueAsFound = taskInfo.TemperatureValue = value.AsFoundTemperature;
                taskInfo.HumidityAsFound = taskInfo.Humidity = value.AsFoundHumidity;

                // Decimals sets the fixed-point format for every as-found value; for example, 3
                // gives "F3", so 1.5 is shown as "1.500".
                taskInfo.Decimals = value.AsFoundStandardBit;
                String fun = String.Format("F{0}", taskInfo.Decimals);

                // Set the type of pressure switch.
                List<String> lstType = new List<string>();
                // Reads element 0, so the as-found list must hold at least one entry whenever this
                // phase is marked executed.
                String strSwitchTypeList = value.AsFoundPressureSwitchCalData[0].SwitchTypeI.ToString();
                String strResetTypeList = value.AsFoundPressureSwitchCalData[0].SwitchTypeII.ToString();
                Double doubleTemp = 0;
                // A type whose text parses as a number is shown as "-----"; only non-numeric type
                // text is kept.
                if (Double.TryParse(strSwitchTypeList, out doubleTemp))
                {
                    strSwitchTypeList = "-----";
                }
                if (Double.TryParse(strResetTypeList, out doubleTemp))
                {
                    strResetTypeList = "-----";
                }
                lstType.Add(strSwitchTypeList);
                lstType.Add(strResetTypeList);
                taskInfo.ExecuteResult.Add("switchTypeAsFound", lstType);

                // Set the value of the pressure switch test set and the pressure switch test reset.
                List<PressureSwitchCalibrationData> list = value.AsFoundPressureSwitchCalData;
                List<String> lstSetValue = new List<String>();
                List<String> lstResetValue = new List<String>();
                // Indexes the list by cycle number, so it must hold at least Cycles entries, or an
                // ArgumentOutOfRangeException escapes to the caller.
                for (int i = 0; i < value.Cycles; i++)
                {
                    // Each set and reset reading goes through FenvoLixMethod.IsValid with the
                    // format string before it is stored, so the lists hold display strings and not
                    // doubles.
                    String strSetValue = FenvoLixMethod.IsValid(list[i].SwitchValueI, fun);
                    String strResetValue = FenvoLixMethod.IsValid(list[i].SwitchValueII, fun);

                    lstSetValue.Add(strSetValue);
                    lstResetValue.Add(strResetValue);
                }
                taskInfo.ExecuteResult.Add("setValueAsFound", lstSetValue);
                taskInfo.ExecuteResult.Add("resetValueAsFound", lstResetValue);

                // Calculate the maximum reading error.
                taskInfo.MaxReadingErrorAsFound = FenvoLixMethod.CalculateMaxSetPointError(lstSetValue, taskInfo.UUTData.SetPointNativeString, taskInfo.Decimals);

                // Calculate the maximum cycle error.
                if (taskInfo.Repeats > 1)
                {
                    // With a single cycle there is nothing to compare between cycles, so
                    // MaxCycleErrorAsFound keeps its previous value.
                    taskInfo.MaxCycleErrorAsFound = FenvoLixMethod.CalculateMaxCycleError(lstSetValue, lstResetValue);
                }

                // Calculate the maximum back haul error.
                taskInfo.MaxBackhaulErrorAsFound = FenvoLixMethod.CalculateMaxSwitchError(lstSetValue, lstResetValue, taskInfo.Decimals);

                // Calculate the maximum deadband error.
                double maxDeadBandErrorAsFound = double.Parse(taskInfo.MaxBackhaulErrorAsFound);
                // The backhaul error is checked against the deadband limits. Above the maximum it
                // gives a positive excess; below the minimum it gives a negative shortfall; inside
                // the limits it gives "0". For example, with limits 0.5 to 2.0, a backhaul of 2.3
                // and Decimals 2, the result is "0.30". A backhaul of 0.2 gives "-0.30".
                if (maxDeadBandErrorAsFound > value.STDeadbandMax)
                {
                    taskInfo.MaxDeadbandErrorAsFound = (maxDeadBandErrorAsFound - value.STDeadbandMax).ToString(fun);
                }
                else if (maxDeadBandErrorAsFound < value.STDeadbandMin)
                {
                    taskInfo.MaxDeadbandErrorAsFound = (maxDeadBandErrorAsFound - value.STDeadbandMin).ToString(fun);
                }
                else
                    taskInfo.MaxDeadbandErrorAsFound = "0";

            }

            // Mirrors the as-found block. Because TemperatureValue, Humidity and Decimals are
            // shared, they end up holding the as-left values when both phases ran.
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                taskInfo.CalDateAsLeft = value.AsLeftTime;
                taskInfo.TemperatureValueAsLeft = taskInfo.TemperatureValue = value.AsLeftTemperature;
                taskInfo.HumidityAsLeft = taskInfo.Humidity = value.AsLeftHumidity;

                // Replaces any as-found Decimals, so only the as-left value survives into later
                // serialization.
                taskInfo.Decimals = value.AsLeftStandardBit;
                String fun = String.Format("F{0}", taskInfo.Decimals);

                // Set the type of pressure switch.
                List<String> lstType = new List<string>();
                // As with the as-found data, the as-left list needs at least one entry, and at
                // least Cycles entries for the loop below.
                String strSwitchTypeList = value.AsLeftPressureSwitchCalData[0].SwitchTypeI.ToString();
                String strResetTypeList = value.AsLeftPressureSwitchCalData[0].SwitchTypeII.ToString();
                Double doubleTemp = 0;
                if (Double.TryParse(strSwitchTypeList, out doubleTemp))
                {
                    strSwitchTypeList = "-----";
                }
                if (Double.TryParse(strResetTypeList, out doubleTemp))
                {
                    strResetTypeList = "-----";
                }
                lstType.Add(strSwitchTypeList);
                lstType.Add(strResetTypeList);
                taskInfo.ExecuteResult.Add("switchTypeAsLeft", lstType);

                // Set the value of the pressure switch test set and the pressure switch test reset.
                List<PressureSwitchCalibrationData> list = value.AsLeftPressureSwitchCalData;
                List<String> lstSetValue = new List<String>();
                List<String> lstResetValue = new List<String>();
                for (int i = 0; i < value.Cycles; i++)
                {
                    String strSetValue = FenvoLixMethod.IsValid(list[i].SwitchValueI, fun);
                    String strResetValue = FenvoLixMethod.IsValid(list[i].SwitchValueII, fun);

                    lstSetValue.Add(strSetValue);
                    lstResetValue.Add(strResetValue);
                }
                taskInfo.ExecuteResult.Add("setValueAsLeft", lstSetValue);
                taskInfo.ExecuteResult.Add("resetValueAsLeft", lstResetValue);

                // Calculate the maximum reading error.
                taskInfo.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxSetPointError(lstSetValue, taskInfo.UUTData.SetPointNativeString, taskInfo.Decimals);

                // Calculate the maximum cycle error.
                if (taskInfo.Repeats > 1)
                {
                    taskInfo.MaxCycleErrorAsLeft = FenvoLixMethod.CalculateMaxCycleError(lstSetValue, lstResetValue);
                }

                // Calculate the maximum back haul error.
                taskInfo.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxSwitchError(lstSetValue, lstResetValue, taskInfo.Decimals);

                // Calculate the maximum deadband error.
                double maxDeadBandErrorAsLeft = double.Parse(taskInfo.MaxBackhaulErrorAsLeft);
                // Same limit check as the as-found deadband, using the as-left backhaul error and
                // the as-left number format.
                if (maxDeadBandErrorAsLeft > value.STDeadbandMax)
                {
                    taskInfo.MaxDeadbandErrorAsLeft = (maxDeadBandErrorAsLeft - value.STDeadbandMax).ToString(fun);
                }
                else if (maxDeadBandErrorAsLeft < value.STDeadbandMin)
                {
                    taskInfo.MaxDeadbandErrorAsLeft = (maxDeadBandErrorAsLeft - value.STDeadbandMin).ToString(fun);
                }
                else
                    taskInfo.MaxDeadbandErrorAsLeft = "0";
            }

            // Set and reset lists and switch types are returned under separate as-found and
            // as-left keys in ExecuteResult.
            return taskInfo;
        }

        /// <summary>
        /// Sends this task's parameters to the machine. It returns false for a non-FenvoLix
        /// machine, a null UUTData or any exception. Otherwise it returns true only if every
        /// segment upload succeeds.
        /// </summary>
        public override unsafe Boolean CreateInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return false;
            }

            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            // The master version only affects the unit index chosen in GetTaskParameters.
            int masterVersion = machine.ReferenceVersion.MasterVersion;

            if (this.UUTData == null)
            {
                return false;
            }

            Boolean isSuccess = true;

            try
            {
                NewTaskParameters stParams = this.GetTaskParameters(masterVersion);

                // sizeof on the struct needs the unsafe context, and its size fixes the length of
                // the raw buffer before the checksum is added.
                int nStSize = sizeof(NewTaskParameters);

                byte[] m_byStBuf = new byte[nStSize];

                unsafe
                {
                    fixed (byte* pBuf = m_byStBuf)
                    {
                        // Copies the struct's in-memory bytes as they are into the managed buffer,
                        // which stays pinned by fixed for the duration of the copy.
                        Win32.memcpy((void*)(void*)pBuf, (void*)(&stParams), m_byStBuf.Length);
                    }
                }

                CRCEntity CheckSum = new CRCEntity(CRCCoding.CRC16);
                // The CRC16 covers only the struct bytes, not the two checksum bytes appended
                // after them.
                ushort checkSumResult = (ushort)CheckSum.Sum(m_byStBuf);


                byte[] m_byStBufResult = new byte[m_byStBuf.Length + 2];

                System.Buffer.BlockCopy(m_byStBuf, 0, m_byStBufResult, 0, m_byStBuf.Length);
                // The checksum goes in high byte first: the high byte sits second from last and
                // the low byte is the final byte.
                m_byStBufResult[m_byStBufResult.Length - 1] = (byte)checkSumResult;
                m_byStBufResult[m_byStBufResult.Length - 2] = (byte)(checkSumResult >> 8);

                // Number of 45-byte segments, based on the buffer size including the checksum. For
                // example, nStSize 100 gives a 102-byte buffer and (101 / 45) + 1 = 3 segments at
                // offsets 0, 45 and 90. The last one is cut to the remaining 102 - 90 = 12 bytes,
                // which include the two checksum bytes.
                int nSegmentTimes = ((m_byStBufResult.Length - 1) / 45) + 1;

                // Every segment is sent even after one fails, so a failure partway through still
                // sends the rest.
                for (int i = 0; i < nSegmentTimes; i++)
                {
                    int index = i * 45;
                    int nLen = m_byStBufResult.Length - index;
                    if (nLen > 45)
                    {
                        nLen = 45;
                    }

                    byte[] buffTemp = new byte[nLen];
                    System.Buffer.BlockCopy(m_byStBufResult, index, buffTemp, 0, nLen);

                    // Each segment is sent to the machine as a Base64 string of at most 45 raw
                    // bytes.
                    string szTaskHexParameters = Convert.ToBase64String(buffTemp);

                    // The screen call comes before every segment upload, not just once before the
                    // first.
                    machine.SetTopScreen();

                    // The loop index tells the machine which segment this is; the order of
                    // segments rebuilds the original buffer.
                    bool isTaskSucc = machine.CreateTask(i, szTaskHexParameters);

                    // A failure on any segment clears isSuccess.
                    if (!isTaskSucc)
                        isSuccess = false;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a failed number conversion in GetTaskParameters, ends the
                // upload and reports failure without rethrowing.
                return false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Builds the struct that CreateInfo sends. It is the reverse of GetTaskInfo: the UUT
        /// strings are parsed back to numbers using NumberDecimalSeparator.
        /// </summary>
        public NewTaskParameters GetTaskParameters(int masterVersion)
        {
            NewTaskParameters taskParameter = new NewTaskParameters();
            taskParameter.TaskingType = (int)KindOfTask.PressureSwitch;
            taskParameter.PForm = (int)UUTData.PType;
            taskParameter.TaskName = UUTData.Identity;
            taskParameter.InputingType = (int)InstrumentInputType.Pressure;
            taskParameter.OutputingType = (int)TaskOutputingType.InternalModule;
            // The input and output ranges are set to the same values, both parsed from the UUT
            // input range.
            taskParameter.OutputingLow = taskParameter.InputingLow = UUTData.InputMinNativeString.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            taskParameter.OutputingHigh = taskParameter.InputingHigh = UUTData.InputMaxNativeString.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            taskParameter.STDeadbandMin = UUTData.OutputMinNativeString.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            taskParameter.STDeadbandMax = UUTData.OutputMaxNativeString.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            // Only three unit names shift the index, and only for master version 4. For example,
            // InputItemID 5 gives 7 for "hPa" and 4 for either water-column unit. Every other
            // version and unit passes the index through unchanged.
            switch (UUTData.InputUnitName)
            {
                case "hPa":
                    if (masterVersion == 4)
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID + 2;
                    }
                    else
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID;
                    }
                    break;
                case "inH2O 20℃":
                    if (masterVersion == 4)
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID - 1;
                    }
                    else
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID;
                    }
                    break;
                case "mmH2O 20℃":
                    if (masterVersion == 4)
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID - 1;
                    }
                    else
                    {
                        taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID;
                    }
                    break;
                default:
                    taskParameter.OutputingUnitIndex = taskParameter.InputingUnitIndex = UUTData.InputItemID;
                    break;
            }
            // Setpoint and tolerance use the same separator-aware parsing as the ranges; Cycles is
            // taken straight from Repeats.
            taskParameter.STSetpoint = UUTData.SetPointNativeString.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            taskParameter.STTolerance = this.UUTData.ToleranceNativeValue.ConvertToDoubleFromZHCNString(NumberDecimalSeparator);
            taskParameter.STActionType = (int)SwitchActionType;
            taskParameter.Cycles = Repeats;

            return taskParameter;
        }

        /// <summary>
        /// Deletes only this task, chosen by its pressure-switch kind and TaskNum; returns false
        /// for a non-FenvoLix machine.
        /// </summary>
        public override Boolean DeleteInfo(BaseMachine machineBase)
        {
            if (!(machineBase is FenvoLixMachine))
            {
                return false;
            }

            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            return machine.DelTaskInfo((int)KindOfTask.PressureSwitch, this.TaskNum);
        }

        /// <summary>
        /// Adds no pressure-switch behaviour; the base handles deleting all tasks.
        /// </summary>
        public override Boolean DeleteAllTaskInfo(BaseMachine machineBase)
        {
            return base.DeleteAllTaskInfo(machineBase);
        }

        /// <summary>
        /// Copies task metadata from the application's CalibrationTaskData. It fails only on a null
        /// argument or a null UUTData, and leaves the instance unchanged in that case.
        /// </summary>
        public override Boolean ParseCalTask(CalibrationTaskData calTaskData)
        {
            Boolean ret = true;

            ///Check data
            if (calTaskData == null || calTaskData.UUTData == null)
            {
                ret = false;
                return ret;
            }

            ///Set value
            this.TaskID = calTaskData.TaskID;
            this.UUTData = calTaskData.UUTData;
            this.TaskName = calTaskData.TaskName;
            this.Repeats = calTaskData.Repeats;
            this.CreateDateTime = calTaskData.CreateDateTime;
            this.UpdateDateTime = calTaskData.UpdateDateTime;

            this.TemperatureValue = calTaskData.TemperatureValue;
            this.TemperatureUnitTag = calTaskData.TemperatureUnitTag;
            this.Humidity = calTaskData.Humidity;
            this.HumidityUnitTag = calTaskData.HumidityUnitTag;

            this.SwitchErrorNativeString = calTaskData.SwitchErrorNativeString;
            return ret;
        }

        /// <summary>
        /// The exact mirror of ParseCalTask: the same fields in the same order, so a round trip
        /// keeps them.
        /// </summary>
        public override CalibrationTaskData IntegrateCalTask()
        {
            CalibrationTaskData calTaskData = new CalibrationTaskData();

            calTaskData.TaskID = this.TaskID;
            calTaskData.UUTData = this.UUTData;
            calTaskData.TaskName = this.TaskName;
            calTaskData.Repeats = this.Repeats;
            calTaskData.CreateDateTime = this.CreateDateTime;
            calTaskData.UpdateDateTime = this.UpdateDateTime;

            calTaskData.TemperatureValue = this.TemperatureValue;
            calTaskData.TemperatureUnitTag = this.TemperatureUnitTag;
            calTaskData.Humidity = this.Humidity;
            calTaskData.HumidityUnitTag = this.HumidityUnitTag;

            calTaskData.SwitchErrorNativeString = this.SwitchErrorNativeString;
            return calTaskData;
        }

        /// <summary>
        /// Deserialize the calibration data from its stored string form
        /// </summary>
        /// <param name="dataContent">Original string</param>
        public override Boolean ParseCalData(string dataContent)
        {
            // Returns false for null, empty or whitespace-only input. Otherwise it fills fields
            // from fixed positions and always returns true.
            Boolean ret = true;

            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                ret = false;
                return ret;
            }

            // Field layout: 0 name, 1 repeats, 2 as-found state, 3 date, 4 and 5 humidity and
            // unit, 6 and 7 temperature and unit, 8 decimals, 9 deadband error. The set and reset
            // readings for cycles 1, 2 and 3 are at 10 and 12, 14 and 16, and 18 and 20. The odd
            // fields between them are empty.
            String[] values = dataContent.Split(':');
            ///Set calibration data
            this.TaskName = CommonMethod.GetZHCNStringValue(values, 0);
            // Repeats must be read before the cycle 2 and 3 blocks below, because it decides which
            // of those fields are read at all.
            this.Repeats = CommonMethod.GetNativeIntFromZHCN(values, 1);
            this.IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(values, 2);

            this.CalDateAsFound = CommonMethod.GetDateTimeValue(values, 3);
            this.Humidity = CommonMethod.GetNativeDoubleFromZHCN(values, 4);
            this.HumidityUnitTag = CommonMethod.GetZHCNStringValue(values, 5);
            this.TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(values, 6);
            this.TemperatureUnitTag = CommonMethod.GetZHCNStringValue(values, 7);
            this.Decimals = CommonMethod.GetNativeIntFromZHCN(values, 8);
            String maxDeadbandError = CommonMethod.GetZHCNStringValue(values, 9);
            // The stored deadband error is loaded into the as-left field, matching what
            // IntegrateCalData writes out.
            this.MaxDeadbandErrorAsLeft = CommonMethod.ConvertToNativeStringFromZHCN(maxDeadbandError);

            List<String> setPoints = new List<String>();
            List<String> resetPoints = new List<String>();
            int count = 0;

            /*
             *RISE1 the set of calibration Points
             */
            String upstr1 = CommonMethod.GetZHCNStringValue(values, 10);
            List<String> upPoints1 = new List<string>();
            upPoints1.Add(upstr1);
            /*
             *FALL1 the reset of calibration Points
             */
            String downstr1 = CommonMethod.GetZHCNStringValue(values, 12);
            List<String> downPoints1 = new List<string>();
            downPoints1.Add(downstr1);

            // These counts choose a single precision for converting both cycle 1 values, so the
            // set and reset points are shown with matching decimals.
            int upCount1 = FenvoLixMethod.GetZHCNDataDoubles(upPoints1);
            int downCount1 = FenvoLixMethod.GetZHCNDataDoubles(downPoints1);

            // The larger decimal count of the two lists is used for both, so they are converted
            // with the same number of decimals.
            if (upCount1 > downCount1)
            {
                count = upCount1;
            }
            else
            {
                count = downCount1;
            }

            List<String> upResult1 = FenvoLixMethod.ConvertToNativeListFromZHCNArray(upPoints1, count);
            setPoints.AddRange(upResult1.ToArray());
            ExecuteResult.Add("upRangeI", upResult1);

            List<String> downResult1 = FenvoLixMethod.ConvertToNativeListFromZHCNArray(downPoints1, count);
            resetPoints.AddRange(downResult1.ToArray());
            ExecuteResult.Add("downRangeI", downResult1);

            // This overwrites the Decimals value read from field 8 with that decimal count.
            this.Decimals = count;

            /*
             *RISE2 the set of calibration Points
             */
            if (Repeats > 1)
            {
                // Runs only for two or more repeats. Fields 14 and 16 are converted without the
                // shared decimal count used for cycle 1.
                List<String> upPoints2 = new List<string>();
                String upstr2 = CommonMethod.GetZHCNStringValue(values, 14);            
                String nativeValue = CommonMethod.ConvertToNativeStringFromZHCN(upstr2);
                upPoints2.Add(nativeValue);
                ExecuteResult.Add("upRangeII", upPoints2);

                setPoints.Add(nativeValue);
                /*
                 *FALL2 the reset of calibration Points
                 */
                List<String> downPoints2 = new List<string>();
                String downstr2 = CommonMethod.GetZHCNStringValue(values, 16);
                String nativeValue2 = CommonMethod.ConvertToNativeStringFromZHCN(downstr2);
                downPoints2.Add(nativeValue2);
                ExecuteResult.Add("downRangeII", downPoints2);

                resetPoints.Add(nativeValue2);
            }

            /*
             *RISE3 the set of calibration Points
             */
            if (Repeats > 2)
            {
                // Runs only for three or more repeats and reads fields 18 and 20, in the same way
                // as cycle 2.
                List<String> upPoints3 = new List<string>();
                String upstr3 = CommonMethod.GetZHCNStringValue(values, 18);           
                String nativeValue = CommonMethod.ConvertToNativeStringFromZHCN(upstr3);
                upPoints3.Add(nativeValue);
                ExecuteResult.Add("upRangeIII", upPoints3);

                setPoints.Add(nativeValue);
                /*
                 *FALL3 the reset of calibration Points
                 */
                List<String> downPoints3 = new List<string>();
                String downstr3 = CommonMethod.GetZHCNStringValue(values, 20);         
                String nativeValue3 = CommonMethod.ConvertToNativeStringFromZHCN(downstr3);
                downPoints3.Add(nativeValue3);
                ExecuteResult.Add("downRangeIII", downPoints3);

                resetPoints.Add(nativeValue3);
            }

            // All errors worked out from the text record go into the as-left fields, using every
            // collected cycle and the Decimals value set from cycle 1.
            this.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxSetPointError(setPoints, UUTData.SetPointNativeString, this.Decimals);

            this.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxSwitchError(setPoints, resetPoints, this.Decimals);

            // A single repeat leaves MaxCycleErrorAsLeft as it was, as in GetTaskInfo.
            if (Repeats > 1)
            {
                this.MaxCycleErrorAsLeft = FenvoLixMethod.CalculateMaxCycleError(setPoints, resetPoints);
            }

            // Both standards take the tolerance text; the backhaul standard is cleared to an empty
            // string.
            this.StandardCycleError = this.StandardReadingError = this.UUTData.ToleranceNativeValue.ToString();
            this.StandardBackhaulError = string.Empty;

            return ret;
        }

        /// <summary>
        /// Writes the colon-separated record that ParseCalData reads. Each range value is followed
        /// by one extra empty field, so the readings land on the even positions 10 to 20.
        /// </summary>
        public override string IntegrateCalData()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TaskName).Append(":");
            sb.Append(Repeats).Append(":");
            sb.Append((int)IsCalibratedAsFound).Append(":");
            // Only the date part of CalDateAsFound is written; ParseCalData reads it back from
            // field 3.
            sb.Append(CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");
            sb.Append(Humidity).Append(":");
            sb.Append(HumidityUnitTag).Append(":");
            sb.Append(TemperatureValue).Append(":");
            sb.Append(TemperatureUnitTag).Append(":");
            sb.Append(Decimals).Append(":");
            // Writes the as-left deadband error, the same field that ParseCalData fills from
            // position 9.
            sb.Append(MaxDeadbandErrorAsLeft.ConvertToZHCNStringFromNative(NumberDecimalSeparator)).Append(":");
            if (ExecuteResult.ContainsKey("upRangeI"))
            {
                List<String> upPoints1 = ExecuteResult["upRangeI"];

                sb.Append(upPoints1.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                sb.Append(":");
            }
            // The extra colon adds the empty odd field; with no data for this range, both the
            // value field and the empty field come out blank.
            sb.Append(":");

            if (ExecuteResult.ContainsKey("downRangeI"))
            {
                List<String> downPoints1 = ExecuteResult["downRangeI"];

                sb.Append(downPoints1.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
            }
            else
            {
                sb.Append(":");
            }
            sb.Append(":");

            // The cycle 2 fields are written only for two or more repeats, matching the Repeats
            // checks in ParseCalData.
            if (Repeats > 1)
            {
                if (ExecuteResult.ContainsKey("upRangeII"))
                {
                    List<String> upPoints2 = ExecuteResult["upRangeII"];

                    sb.Append(upPoints2.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    sb.Append(":");
                }
                sb.Append(":");
                if (ExecuteResult.ContainsKey("downRangeII"))
                {
                    List<String> downPoints2 = ExecuteResult["downRangeII"];

                    sb.Append(downPoints2.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    sb.Append(":");
                }
                sb.Append(":");
            }

            // The cycle 3 fields are written only for three or more repeats, matching the Repeats
            // checks in ParseCalData.
            if (Repeats > 2)
            {
                if (ExecuteResult.ContainsKey("upRangeIII"))
                {
                    List<String> upPoints3 = ExecuteResult["upRangeIII"];

                    sb.Append(upPoints3.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    sb.Append(":");
                }
                sb.Append(":");
                if (ExecuteResult.ContainsKey("downRangeIII"))
                {
                    List<String> downPoints3 = ExecuteResult["downRangeIII"];

                    sb.Append(downPoints3.IntegrateCalPoints(',', NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    // The final field gets no extra empty field after it, so the record ends on
                    // the cycle 3 reset value.
                    sb.Append(":");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Serizlize to the binary data
        /// </summary>
        public override byte[] BinarySerializeCalData()
        {
            // Serializes the whole instance; returns null when the helper gives no stream or an
            // empty one.
            System.IO.MemoryStream ms = CommonMethod.BinarySerialize(this);
            if (null == ms || ms.Length == 0)
                return null;

            return ms.GetBuffer();
        }

        /// <summary>
        /// Deserialize from the binary data
        /// </summary>
        /// <param name="buffer">Binary data</param>
        public override object BinaryDeserializeCalData(byte[] buffer)
        {
            // The as cast yields null if the buffer does not deserialize to this type.
            FenvoLixPressureSwitchTaskInfo taskInfo = CommonMethod.BinaryDeserialize(typeof(FenvoLixPressureSwitchTaskInfo), buffer) as FenvoLixPressureSwitchTaskInfo;
            return taskInfo;
        }

        /// <summary>
        /// Get error
        /// </summary>
        public override List<String> GetErrorList(String type, int cycle, String upOrdown)
        {
            // Returns null for any type, cycle or direction; callers must allow for a null list.
            return null;
        }
    }
}
