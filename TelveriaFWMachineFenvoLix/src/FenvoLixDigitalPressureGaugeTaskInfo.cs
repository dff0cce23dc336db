/*
 * Moves digital-pressure-gauge calibration tasks between a FenvoLixMachine and the application's
 * task model. Reading from the machine, GetTaskParameter fetches a raw Task by index. GetTaskInfo
 * turns it into a new instance, working out per-point tolerance, indication error and hysteresis,
 * and keeps the worst case of each for the as-found and the as-left pass. Writing to the machine,
 * CreateInfo gets a NewTaskParameters struct from GetTaskParameters, copies its raw bytes, appends
 * a CRC16 and sends the result in Base64 pages. The remaining overrides convert the same state to
 * and from a colon-separated text form, a CalibrationTaskData object and a binary serialization of
 * the whole instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// Marked serializable because BinarySerializeCalData passes this whole instance, including the
    /// four private strings below, to CommonMethod.BinarySerialize, and BinaryDeserializeCalData
    /// rebuilds an instance from those bytes.
    /// </summary>
    [Serializable]
    public class FenvoLixDigitalPressureGaugeTaskInfo:FenvoLixTaskInfoBase
    {
        #region Private Members

        /// <summary>
        /// Formatted tolerance that GetTaskInfo kept alongside the worst as-found indication error;
        /// "-----" when no as-found point was evaluated, and left unset when the as-found pass has
        /// not run.
        /// </summary>
        private string standardReadingErrorAsFound;

        /// <summary>
        /// Formatted tolerance kept alongside the worst as-left indication error; "-----" when no
        /// as-left point was evaluated, and left unset when the as-left pass has not run.
        /// </summary>
        private string standardReadingErrorAsLeft;

        /// <summary>
        /// Formatted tolerance kept alongside the worst as-found hysteresis error; it is the same
        /// tolerance as that point's indication error, and it stays "-----" unless some point had
        /// both an up and a down standard.
        /// </summary>
        private string standardHysteresisErrorAsFound;

        /// <summary>
        /// As-left counterpart of the hysteresis tolerance above, with the same "-----" rule when
        /// no point had standards in both directions.
        /// </summary>
        private string standardHysteresisErrorAsLeft;

        #endregion

        #region Public Properties

        /// <summary>
        /// 基准示值误差-效准
        /// </summary>
        public string StandardReadingErrorAsFound
        {
            get { return standardReadingErrorAsFound; }
            set { standardReadingErrorAsFound = value; }
        }

        /// <summary>
        /// 基准示值误差-检定
        /// </summary>
        public string StandardReadingErrorAsLeft
        {
            get { return standardReadingErrorAsLeft; }
            set { standardReadingErrorAsLeft = value; }
        }

        /// <summary>
        /// 基准回程误差-效准
        /// </summary>
        public string StandardHysteresisErrorAsFound
        {
            get { return standardHysteresisErrorAsFound; }
            set { standardHysteresisErrorAsFound = value; }
        }

        /// <summary>
        /// 基准回程误差-检定
        /// </summary>
        public string StandardHysteresisErrorAsLeft
        {
            get { return standardHysteresisErrorAsLeft; }
            set { standardHysteresisErrorAsLeft = value; }
        }
        
        #endregion

        #region Public Method
        
        /// <summary>
        /// Gives each new instance its own empty UUTData and ReferData, so GetTaskParameters,
        /// CreateInfo and GetTaskInfo can read them without a null check.
        /// </summary>
        public FenvoLixDigitalPressureGaugeTaskInfo()
        {
            UUTData = new InstrumentData();
            ReferData = new ReferenceData();
        }

        /// <summary>
        /// 得到任务数
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public int GetTaskCount(BaseMachine machineBase)
        {
            // Any other machine type yields 0 and leaves TaskCount untouched; otherwise the
            // machine's count for this task kind is stored in the inherited TaskCount and also
            // returned.
            if (!(machineBase is FenvoLixMachine)) return 0;
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            TaskCount = machine.GetTaskCount((int)KindOfTask.DigitalPressureGauge);

            return TaskCount;
        }
        /// <summary>
        /// 获取任务列表
        /// </summary>
        /// <param name="machineBase"></param>
        /// <param name="taskParams"></param>
        /// <returns></returns>
        public FenvoLixDigitalPressureGaugeTaskInfo GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            // Returns null both for another machine type and when the machine has no task at index
            // taskParams, so the caller cannot tell the two cases apart.
            if (!(machineBase is FenvoLixMachine)) return null;
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            // The new Task is only a placeholder; the out argument of GetTask replaces it.
            Task task = new Task();
            if (machine.GetTask((int)KindOfTask.DigitalPressureGauge, taskParams, out task))
            {
                // GetTaskInfo builds a separate instance instead of filling this one, so this
                // object only supplies ReferData; the machine's ReferenceVersion is then copied
                // onto the result.
                FenvoLixDigitalPressureGaugeTaskInfo taskInfo = GetTaskInfo(task, taskParams);
                taskInfo.ReferenceVersion = machine.ReferenceVersion;
                return taskInfo;
            }
            else
            {
                return null;
            }
            
        }

        #region Private Method

        /// <summary>
        /// 转换任务信息
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private FenvoLixDigitalPressureGaugeTaskInfo GetTaskInfo(Task value, int num)
        {
            // Builds a fresh instance from the raw Task found at slot num. It copies the identity,
            // range, tolerance and point settings into UUTData and works out the as-found and
            // as-left states from Status. Then, for each executed pass, it walks every cycle and
            // point: it formats the standards and readings, picks a tolerance, computes the
            // percent indication and hysteresis errors, and files everything under cycle-numbered
            // dictionary keys.
            FenvoLixDigitalPressureGaugeTaskInfo taskInfo = new FenvoLixDigitalPressureGaugeTaskInfo();
            taskInfo.UUTData = new InstrumentData();
            taskInfo.UUTData.UutTypeID = InstrumentTypeEnum.P_DigitalPressureGauges;
            // ReferData is taken from the instance GetTaskInfo is called on, not from the Task.
            taskInfo.ReferData = ReferData;

            taskInfo.TaskNum = num;
            taskInfo.TaskClassification = KindOfTask.DigitalPressureGauge;
            // The task name also becomes the UUT identity, which GetTaskParameters later writes
            // back as the task name.
            taskInfo.UUTData.Identity = taskInfo.TaskName = value.TaskName;
            taskInfo.UUTData.PType = value.PForm;
            // The range limits become strings through the current-culture ToString;
            // GetTaskParameters parses them back with NumberDecimalSeparator and uses the same
            // values for both the input and the output range.
            taskInfo.UUTData.InputMinNativeString = value.OutputingLow.ToString();
            taskInfo.UUTData.InputMaxNativeString = value.OutputingHigh.ToString();
            taskInfo.UUTData.InputUnitName = value.OutputingUnit;
            taskInfo.UUTData.ToleranceNativeValue = value.RangeErrorValue.ToString();
            taskInfo.UUTData.FSPercent = value.FSPercent.ToString();
            taskInfo.UUTData.ReadErrorValue = value.ReadErrorValue.ToString();
            //保留小数
            string format = string.Format("F{0}", FenvoLixMethod.ValueDecimal(value.RangeErrorValue) + 1);
            //次数
            taskInfo.Repeats = value.Cycles;
            //分辨力
            string format1 = string.Format("F{0}", value.ResolutionBit);
            // Two formats drive all output. format1 ("F" plus ResolutionBit) renders the
            // resolution and the raw standards and readings. format ("F" plus one more than
            // FenvoLixMethod.ValueDecimal of RangeErrorValue) renders tolerances and errors. E.g.
            // a ResolutionBit of 2 gives "F2", and if ValueDecimal returns 2, errors use "F3".
            taskInfo.UUTData.ResolutionNativeString = value.Resolution.ToString(format1);
            //校准点个数
            taskInfo.CalPoints = value.CalibrationPointNum;
            //校准点
            taskInfo.CalPointsList = value.CalibrationPointValue;

            //校准状态
            taskInfo.IsCalibratedAsFound = (value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsLeft)
                    ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;
            // As-found counts as executed unless Status is None or AsLeft, and as-left counts as
            // executed unless Status is None or AsFound. So None marks neither pass executed, and
            // any other Status marks both.
            taskInfo.IsCalibratedAsLeft = (value.Status == TaskDoingStatus.None || value.Status == TaskDoingStatus.AsFound)
                    ? TaskExecuteState.Unexecuted : TaskExecuteState.Executed;

            // LastCalDate takes the later of the two pass times, accepting only values strictly
            // between DateTime.MinValue and MaxValue, with equal times going to AsLeftTime. E.g.
            // with AsLeftTime at MinValue and a real AsFoundTime, the first test fails its range
            // check and the second picks AsFoundTime; with neither time usable, today's date is
            // used.
            if (value.AsFoundTime <= value.AsLeftTime && value.AsLeftTime < DateTime.MaxValue && value.AsLeftTime > DateTime.MinValue)
                taskInfo.UUTData.LastCalDate = value.AsLeftTime;
            else if (value.AsFoundTime >= value.AsLeftTime && value.AsFoundTime > DateTime.MinValue && value.AsFoundTime < DateTime.MaxValue)
                taskInfo.UUTData.LastCalDate = value.AsFoundTime;
            else taskInfo.UUTData.LastCalDate = DateTime.Now.Date;

            // Across all cycles of the as-found pass, two trackers are kept: the worst indication
            // error with its tolerance and pass flag, and the worst hysteresis error with its
            // tolerance and pass flag. NaN means nothing has been recorded yet.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                taskInfo.CalDateAsFound = value.AsFoundTime;

                // TemperatureValue and Humidity also get the as-found values; when the as-left
                // block runs afterwards it overwrites them.
                taskInfo.TemperatureValueAsFound = taskInfo.TemperatureValue = value.AsFoundTemperature;
                taskInfo.HumidityAsFound = taskInfo.Humidity = value.AsFoundHumidity;

                List<string> hysteresisErrorAsFoundList = new List<string>();
                List<string> readingErrorAsFoundList = new List<string>();

                var readingErrorAsFound = double.NaN;
                var backhaulErrorAsFound = double.NaN;
                // isAllReading records whether the point currently stored as worst passed its
                // tolerance; it starts false, but the NaN checks make the first evaluated point
                // replace the stored one regardless.
                var isAllReading = false;
                var standardReadingErrorAsFound = double.NaN;
                var standardBackhaulErrorAsFound = double.NaN;
                var isAllBackhaul = false;

                // Cycles and CalibrationPointNum bound both loops, so each cycle's data returned
                // by GetAsFoundCalibrationData is indexed from 0 up to CalibrationPointNum - 1.
                for (int i = 0; i < value.Cycles; i++)
                {
                    var dataAsFound = value.GetAsFoundCalibrationData(value.CalibrationPointNum, i);
                    // The standard, reading, tolerance, combined-error and hysteresis lists get
                    // exactly one entry per point. The up-error list skips points with no up
                    // standard, and the down-error list also skips points with no down standard.
                    var standardUpAsFoundList = new List<string>();
                    var standardDownAsFoundList = new List<string>();
                    var readingUpAsFoundList = new List<string>();
                    var readingDownAsFoundList = new List<string>();
                    var toleranceAsFoundList = new List<string>();
                    var readingErrorUpAsFoundList = new List<string>();
                    var readingErrorDownAsFoundList = new List<string>();
                    var readingErrorAsFoundIList = new List<string>();
                    var hysteresisErrorAsFoundIList = new List<string>();
                    for (int j = 0; j < value.CalibrationPointNum; j++)
                    {
                        // IsValid renders each value as a string with format1; the code below
                        // treats an exact "-----" standard as a missing value.
                        var standardUpAsFound = FenvoLixMethod.IsValid(dataAsFound[j].StandardValueUp, format1);
                        var standardDownAsFound = FenvoLixMethod.IsValid(dataAsFound[j].StandardValueDown, format1);
                        standardUpAsFoundList.Add(standardUpAsFound);
                        standardDownAsFoundList.Add(standardDownAsFound);

                        var readingUpAsFound = FenvoLixMethod.IsValid(dataAsFound[j].ReadingValueUp, format1);
                        var readingDownAsFound = FenvoLixMethod.IsValid(dataAsFound[j].ReadingValueDown, format1);
                        readingUpAsFoundList.Add(readingUpAsFound);
                        readingDownAsFoundList.Add(readingDownAsFound);

                        // No up standard: the point gets "-----" for tolerance, combined error and
                        // hysteresis, and takes no part in the worst-case tracking.
                        if (standardUpAsFound.Equals("-----"))
                        {
                            toleranceAsFoundList.Add("-----");
                            readingErrorAsFoundIList.Add("-----");
                            hysteresisErrorAsFoundIList.Add("-----");
                            continue;
                        }

                        // Up standard only: just the upward error is evaluated. Hysteresis needs
                        // both directions, so it gets "-----" and this point never updates the
                        // hysteresis tracker.
                        if (standardDownAsFound.Equals("-----"))
                        {
                            hysteresisErrorAsFoundIList.Add("-----");
                            // Tolerance choice: when the standard is at most FSPercent percent of
                            // the span, RangeErrorValue applies, otherwise ReadErrorValue. E.g.
                            // with a range of 0 to 100 and FSPercent 10, a standard of 5 (5%) uses
                            // RangeErrorValue and a standard of 50 uses ReadErrorValue.
                            var tolerance = dataAsFound[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.RangeErrorValue : value.ReadErrorValue;
                            // The error is a percentage, and the same test picks the divisor: the
                            // span below the threshold, the standard itself above it. E.g.
                            // standard 5 with reading 5.2 gives 0.2/100*100 = 0.2, and standard 50
                            // with reading 50.5 gives 0.5/50*100 = 1.0.
                            var readingErrorUpAsFound = (dataAsFound[j].ReadingValueUp - dataAsFound[j].StandardValueUp) / (dataAsFound[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataAsFound[j].StandardValueUp) * 100;
                            readingErrorUpAsFoundList.Add(readingErrorUpAsFound.ToString(format));
                            // The point passes when the error's magnitude is no larger than the
                            // tolerance's magnitude.
                            var result = Math.Abs(readingErrorUpAsFound) <= Math.Abs(tolerance);
                            // Worst-case rule used by every tracker here. The first point is
                            // always taken, a failing point replaces a passing one, a larger error
                            // wins among passing points, and among failing points the one
                            // exceeding its own tolerance by more wins. E.g. with tolerance 0.5,
                            // 0.3 is stored, 0.4 replaces it, -0.7 (fails) replaces that, then 0.6
                            // (over by 0.1, versus 0.2) does not.
                            if (double.IsNaN(readingErrorAsFound) || double.IsNaN(standardReadingErrorAsFound)
                                || (isAllReading && result && readingErrorUpAsFound > readingErrorAsFound)
                                || (!isAllReading && !result && Math.Abs(readingErrorUpAsFound) - Math.Abs(tolerance) > Math.Abs(readingErrorAsFound) - Math.Abs(standardReadingErrorAsFound))
                                || (isAllReading && !result))
                            {
                                // The tolerance is stored together with the error, so later
                                // failing-margin comparisons use the stored point's own tolerance.
                                readingErrorAsFound = readingErrorUpAsFound;
                                standardReadingErrorAsFound = tolerance;
                                isAllReading = result;
                            }
                            toleranceAsFoundList.Add(tolerance.ToString(format));
                            // For a point with an up standard only, the combined error listed is
                            // just the upward error.
                            readingErrorAsFoundIList.Add(readingErrorUpAsFound.ToString(format));
                        }
                        else
                        {
                            // Both directions present: the tolerance is still chosen from the up
                            // standard, while each direction's error picks its own divisor from
                            // its own standard.
                            var tolerance = dataAsFound[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.RangeErrorValue : value.ReadErrorValue;
                            var readingErrorUpAsFound = (dataAsFound[j].ReadingValueUp - dataAsFound[j].StandardValueUp) / (dataAsFound[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataAsFound[j].StandardValueUp) * 100;
                            var readingErrorDownAsFound = (dataAsFound[j].ReadingValueDown - dataAsFound[j].StandardValueDown) / (dataAsFound[j].StandardValueDown / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataAsFound[j].StandardValueDown) * 100;
                            readingErrorUpAsFoundList.Add(readingErrorUpAsFound.ToString(format));
                            readingErrorDownAsFoundList.Add(readingErrorDownAsFound.ToString(format));
                            #region 计算示值误差
                            // The point's combined error is the direction that fails, or the
                            // larger magnitude when both pass or both fail, with ties going to up.
                            // errorResult is true only when both pass; e.g. tolerance 0.5 with up
                            // 0.3 and down -0.6 gives -0.6 and false.
                            var standardErrorIAsFound = double.NaN;
                            var errorResult = false;
                            if (Math.Abs(readingErrorUpAsFound) <= Math.Abs(tolerance) && Math.Abs(readingErrorDownAsFound) <= Math.Abs(tolerance))
                            {
                                standardErrorIAsFound = Math.Abs(readingErrorUpAsFound) >= Math.Abs(readingErrorDownAsFound)
                                    ? readingErrorUpAsFound : readingErrorDownAsFound;
                                errorResult = true;
                            }
                            else if (Math.Abs(readingErrorUpAsFound) <= Math.Abs(tolerance)
                                && Math.Abs(readingErrorDownAsFound) > Math.Abs(tolerance))
                            {
                                standardErrorIAsFound = readingErrorDownAsFound;
                                errorResult = false;
                            }
                            else if (Math.Abs(readingErrorUpAsFound) > Math.Abs(tolerance)
                                && Math.Abs(readingErrorDownAsFound) <= Math.Abs(tolerance))
                            {
                                standardErrorIAsFound = readingErrorUpAsFound;
                                errorResult = false;
                            }
                            else if (Math.Abs(readingErrorUpAsFound) > Math.Abs(tolerance)
                                && Math.Abs(readingErrorDownAsFound) > Math.Abs(tolerance))
                            {
                                standardErrorIAsFound = Math.Abs(readingErrorUpAsFound) >= Math.Abs(readingErrorDownAsFound)
                                    ? readingErrorUpAsFound : readingErrorDownAsFound;
                                errorResult = false;
                            }

                            // Same worst-case rule as for single-direction points, comparing
                            // magnitudes when both the stored and the new point pass.
                            if (double.IsNaN(readingErrorAsFound) || double.IsNaN(standardReadingErrorAsFound)
                                || (isAllReading && errorResult && Math.Abs(standardErrorIAsFound) > Math.Abs(readingErrorAsFound))
                                || (!isAllReading && !errorResult && Math.Abs(standardErrorIAsFound) - Math.Abs(tolerance) > Math.Abs(readingErrorAsFound) - Math.Abs(standardReadingErrorAsFound))
                                || (isAllReading && !errorResult))
                            {
                                readingErrorAsFound = standardErrorIAsFound;
                                standardReadingErrorAsFound = tolerance;
                                isAllReading = errorResult;
                            }
                            #endregion

                            #region 计算回程误差

                            // Hysteresis is the absolute difference of the two percent errors,
                            // judged against the point's tolerance. E.g. up 0.3 and down -0.2 give
                            // 0.5, which passes a 0.5 tolerance because the test is <=.
                            var valueError = Math.Abs(readingErrorUpAsFound - readingErrorDownAsFound);
                            var backhaulTolerance = tolerance;
                            var backhaulResult = valueError <= backhaulTolerance;

                            // Same worst-case rule for hysteresis. Both sides of the failing
                            // comparison subtract the current tolerance, so a failing point
                            // replaces a stored failing one whenever its hysteresis is larger.
                            if (double.IsNaN(backhaulErrorAsFound) || double.IsNaN(standardBackhaulErrorAsFound)
                                || (isAllBackhaul && backhaulResult && valueError > backhaulErrorAsFound)
                                || (!isAllBackhaul && !backhaulResult && Math.Abs(valueError) - Math.Abs(backhaulTolerance) > Math.Abs(backhaulErrorAsFound) - Math.Abs(backhaulTolerance))
                                || (isAllBackhaul && !backhaulResult))
                            {
                                backhaulErrorAsFound = valueError;
                                standardBackhaulErrorAsFound = backhaulTolerance;
                                isAllBackhaul = backhaulResult;
                            }
                            #endregion

                            // These three entries are added for every evaluated point, which keeps
                            // the tolerance, combined-error and hysteresis lists aligned with the
                            // calibration points.
                            toleranceAsFoundList.Add(tolerance.ToString(format));
                            readingErrorAsFoundIList.Add(standardErrorIAsFound.ToString(format));
                            hysteresisErrorAsFoundIList.Add(valueError.ToString(format));
                        }

                    }

                    // Results are filed under keys ending in the 1-based cycle number, e.g. cycle
                    // index 0 gives "upStandardAsFound1" and "indicatorErrorAsFound_Up1". Each key
                    // includes the pass and the cycle, so keys never collide within the fresh
                    // instance, and GetErrorList rebuilds the same patterns.
                    taskInfo.ExecuteResult.Add(string.Format("upStandardAsFound{0}", i + 1), standardUpAsFoundList);
                    taskInfo.ExecuteResult.Add(string.Format("downStandardAsFound{0}", i + 1), standardDownAsFoundList);
                    taskInfo.ExecuteResult.Add(string.Format("upReadingAsFound{0}", i + 1), readingUpAsFoundList);
                    taskInfo.ExecuteResult.Add(string.Format("downReadingAsFound{0}", i + 1), readingDownAsFoundList);
                    taskInfo.ToleranceDict.Add(string.Format("toleranceAsFound{0}", i + 1), toleranceAsFoundList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Up{0}", i + 1), readingErrorUpAsFoundList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound_Down{0}", i + 1), readingErrorDownAsFoundList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsFound{0}", i + 1), readingErrorAsFoundIList);
                    readingErrorAsFoundList.AddRange(readingErrorAsFoundIList);
                    taskInfo.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsFound{0}", i + 1), hysteresisErrorAsFoundIList);
                    hysteresisErrorAsFoundList.AddRange(hysteresisErrorAsFoundIList);
                }

                // After all cycles, a tracker still at NaN (no point evaluated) is shown as
                // "-----"; otherwise it is rendered with the error format, and the tolerances
                // below use that format too.
                taskInfo.MaxReadingErrorAsFound = double.IsNaN(readingErrorAsFound) ? "-----" : readingErrorAsFound.ToString(format);
                taskInfo.MaxBackhaulErrorAsFound = double.IsNaN(backhaulErrorAsFound) ? "-----" : backhaulErrorAsFound.ToString(format);
                taskInfo.StandardReadingErrorAsFound = double.IsNaN(standardReadingErrorAsFound) ? "-----" : standardReadingErrorAsFound.ToString(format);
                taskInfo.StandardHysteresisErrorAsFound = double.IsNaN(standardBackhaulErrorAsFound) ? "-----" : standardBackhaulErrorAsFound.ToString(format);
            }
            // The as-left block mirrors the as-found one with as-left data and keys. Because it
            // runs second, its temperature and humidity are what TemperatureValue and Humidity
            // hold when both passes ran.
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                taskInfo.CalDateAsLeft = value.AsLeftTime;
                taskInfo.TemperatureValueAsLeft=taskInfo.TemperatureValue = value.AsLeftTemperature;
                taskInfo.HumidityAsLeft=taskInfo.Humidity = value.AsLeftHumidity;

                List<string> hysteresisErrorAsLeftList = new List<string>();
                List<string> readingErrorAsLeftList = new List<string>();

                var readingErrorAsLeft = double.NaN;
                var backhaulErrorAsLeft = double.NaN;
                var isAllReading =false;
                var standardReadingErrorAsLeft = double.NaN;
                var standardBackhaulErrorAsLeft = double.NaN;
                var isAllBackhaul = false;

                for (int i = 0; i < value.Cycles; i++)
                {
                    // The as-left data for each cycle is indexed the same way, from 0 up to
                    // CalibrationPointNum - 1.
                    var dataResult = value.GetAsLeftCalibrationData(value.CalibrationPointNum, i);
                    var standardUpList = new List<string>();
                    var standardDownList = new List<string>();
                    var readingUpList = new List<string>();
                    var readingDownList = new List<string>();
                    var toleranceList = new List<string>();
                    var readingErrorUpList = new List<string>();
                    var readingErrorDownList = new List<string>();
                    var readingErrorIList = new List<string>();
                    var hysteresisErrorList = new List<string>();
                    for (int j = 0; j < value.CalibrationPointNum; j++)
                    {
                        var standardUp = FenvoLixMethod.IsValid(dataResult[j].StandardValueUp, format1);
                        var standardDown = FenvoLixMethod.IsValid(dataResult[j].StandardValueDown, format1);
                        standardUpList.Add(standardUp);
                        standardDownList.Add(standardDown);

                        var readingUp = FenvoLixMethod.IsValid(dataResult[j].ReadingValueUp, format1);
                        var readingDown = FenvoLixMethod.IsValid(dataResult[j].ReadingValueDown, format1);
                        readingUpList.Add(readingUp);
                        readingDownList.Add(readingDown);

                        // Same skip rule as the as-found pass: no up standard means "-----"
                        // placeholders and no tracking.
                        if (standardUp.Equals("-----"))
                        {
                            toleranceList.Add("-----");
                            readingErrorIList.Add("-----");
                            hysteresisErrorList.Add("-----");
                            continue;
                        }
                        // Up standard only: the upward error alone is evaluated and the hysteresis
                        // column gets "-----".
                        if (standardDown.Equals("-----"))
                        {
                            hysteresisErrorList.Add("-----");
                            var tolerance = dataResult[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.RangeErrorValue : value.ReadErrorValue;
                            var readingErrorUp = (dataResult[j].ReadingValueUp - dataResult[j].StandardValueUp) / (dataResult[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataResult[j].StandardValueUp) * 100;
                            readingErrorUpList.Add(readingErrorUp.ToString(format));
                            var result = Math.Abs(readingErrorUp) <= Math.Abs(tolerance);
                            if (double.IsNaN(readingErrorAsLeft) || double.IsNaN(standardReadingErrorAsLeft)
                                || (isAllReading && result && readingErrorUp > readingErrorAsLeft)
                                || (!isAllReading && !result && Math.Abs(readingErrorUp) - Math.Abs(tolerance) > Math.Abs(readingErrorAsLeft) - Math.Abs(standardReadingErrorAsLeft))
                                || (isAllReading && !result))
                            {
                                readingErrorAsLeft = readingErrorUp;
                                standardReadingErrorAsLeft = tolerance;
                                isAllReading = result;
                            }
                            toleranceList.Add(tolerance.ToString(format));
                            readingErrorIList.Add(readingErrorUp.ToString(format));
                        }
                        else
                        {
                            // Tolerance comes from the up standard; each direction's error picks
                            // its divisor from its own standard, as in the as-found pass.
                            var tolerance = dataResult[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.RangeErrorValue : value.ReadErrorValue;
                            var readingErrorUp =    (dataResult[j].ReadingValueUp - dataResult[j].StandardValueUp) / (dataResult[j].StandardValueUp / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataResult[j].StandardValueUp) * 100;
                            var readingErrorDown =  (dataResult[j].ReadingValueDown - dataResult[j].StandardValueDown) / (dataResult[j].StandardValueDown / (value.OutputingHigh - value.OutputingLow) * 100 <= value.FSPercent ?
                                value.OutputingHigh - value.OutputingLow : dataResult[j].StandardValueDown) * 100;
                            readingErrorUpList.Add(readingErrorUp.ToString(format));
                            readingErrorDownList.Add(readingErrorDown.ToString(format));
                            #region 计算示值误差
                            // Combined-error selection identical to the as-found pass: the failing
                            // direction, or the larger magnitude when both pass or both fail.
                            var standardErrorI = double.NaN;
                            var errorResult = false;
                            if (Math.Abs(readingErrorUp) <= Math.Abs(tolerance) && Math.Abs(readingErrorDown) <= Math.Abs(tolerance))
                            {
                                standardErrorI = Math.Abs(readingErrorUp) >= Math.Abs(readingErrorDown)
                                    ? readingErrorUp : readingErrorDown;
                                errorResult = true;
                            }
                            else if (Math.Abs(readingErrorUp) <= Math.Abs(tolerance)
                                && Math.Abs(readingErrorDown) > Math.Abs(tolerance))
                            {
                                standardErrorI = readingErrorDown;
                                errorResult = false;
                            }
                            else if (Math.Abs(readingErrorUp) > Math.Abs(tolerance)
                                && Math.Abs(readingErrorDown) <= Math.Abs(tolerance))
                            {
                                standardErrorI = readingErrorUp;
                                errorResult = false;
                            }
                            else if (Math.Abs(readingErrorUp) > Math.Abs(tolerance)
                                && Math.Abs(readingErrorDown) > Math.Abs(tolerance))
                            {
                                standardErrorI = Math.Abs(readingErrorUp) >= Math.Abs(readingErrorDown)
                                    ? readingErrorUp : readingErrorDown;
                                errorResult = false;
                            }

                            // Same worst-case rule as above, with the as-left trackers.
                            if (double.IsNaN(readingErrorAsLeft) || double.IsNaN(standardReadingErrorAsLeft)
                                || (isAllReading && errorResult && Math.Abs(standardErrorI) > Math.Abs(readingErrorAsLeft))
                                || (!isAllReading && !errorResult && Math.Abs(standardErrorI) - Math.Abs(tolerance) > Math.Abs(readingErrorAsLeft) - Math.Abs(standardReadingErrorAsLeft))
                                || (isAllReading && !errorResult))
                            {
                                readingErrorAsLeft = standardErrorI;
                                standardReadingErrorAsLeft = tolerance;
                                isAllReading = errorResult;
                            }
                            #endregion

                            #region 计算回程误差

                            // As-left hysteresis: the absolute difference of the up and down
                            // percent errors, judged against the same tolerance.
                            var valueError = Math.Abs(readingErrorUp- readingErrorDown);
                            var backhaulTolerance = tolerance;
                            var backhaulResult = valueError <= backhaulTolerance;

                            // Same worst-case rule for as-left hysteresis.
                            if (double.IsNaN(backhaulErrorAsLeft) || double.IsNaN(standardBackhaulErrorAsLeft)
                                || (isAllBackhaul && backhaulResult && valueError > backhaulErrorAsLeft)
                                || (!isAllBackhaul && !backhaulResult && Math.Abs(valueError) - Math.Abs(backhaulTolerance) > Math.Abs(backhaulErrorAsLeft) - Math.Abs(backhaulTolerance))
                                || (isAllBackhaul && !backhaulResult))
                            {
                                backhaulErrorAsLeft = valueError;
                                standardBackhaulErrorAsLeft = backhaulTolerance;
                                isAllBackhaul = backhaulResult;
                            }
                            #endregion
                            toleranceList.Add(tolerance.ToString(format));
                            readingErrorIList.Add(standardErrorI.ToString(format));
                            hysteresisErrorList.Add(valueError.ToString(format));
                        }

                    }

                    // Keys mirror the as-found ones with "AsLeft", e.g.
                    // "indicatorErrorAsLeft_Down2" for the second cycle, so both passes share the
                    // dictionaries without collisions.
                    taskInfo.ExecuteResult.Add(string.Format("upStandardAsLeft{0}", i + 1), standardUpList);
                    taskInfo.ExecuteResult.Add(string.Format("downStandardAsLeft{0}", i + 1), standardDownList);
                    taskInfo.ExecuteResult.Add(string.Format("upReadingAsLeft{0}", i + 1), readingUpList);
                    taskInfo.ExecuteResult.Add(string.Format("downReadingAsLeft{0}", i + 1), readingDownList);
                    taskInfo.ToleranceDict.Add(string.Format("toleranceAsLeft{0}", i + 1), toleranceList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Up{0}", i + 1), readingErrorUpList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft_Down{0}", i + 1), readingErrorDownList);
                    taskInfo.ReadingErrorDict.Add(string.Format("indicatorErrorAsLeft{0}", i + 1), readingErrorIList);
                    readingErrorAsLeftList.AddRange(readingErrorIList);
                    taskInfo.BackhaulErrorDict.Add(string.Format("hysteresisErrorAsLeft{0}", i + 1), hysteresisErrorList);
                    hysteresisErrorAsLeftList.AddRange(hysteresisErrorList);
                }

                // As with as-found, any tracker left at NaN is shown as "-----".
                taskInfo.MaxReadingErrorAsLeft = double.IsNaN(readingErrorAsLeft) ? "-----" : readingErrorAsLeft.ToString(format);
                taskInfo.MaxBackhaulErrorAsLeft = double.IsNaN(backhaulErrorAsLeft) ? "-----" : backhaulErrorAsLeft.ToString(format);
                taskInfo.StandardReadingErrorAsLeft = double.IsNaN(standardReadingErrorAsLeft) ? "-----" : standardReadingErrorAsLeft.ToString(format);
                taskInfo.StandardHysteresisErrorAsLeft = double.IsNaN(standardBackhaulErrorAsLeft) ? "-----" : standardBackhaulErrorAsLeft.ToString(format);
            }

            // Only the new instance is filled in; this object is read solely for ReferData and is
            // otherwise unchanged.
            return taskInfo;
        }

        #endregion

        /// <summary>
        /// 创建新任务
        /// </summary>
        /// <param name="machineBase"></param>
        public override unsafe bool CreateInfo(BaseMachine machineBase)
        {
            // Any other machine type returns false.
            if (!(machineBase is FenvoLixMachine)) return false;
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;

            // MasterVersion is read before the UUTData check; it decides the unit-index mapping in
            // GetTaskParameters.
            int masterVersion = machine.ReferenceVersion.MasterVersion;
            // A null UUTData returns false before anything is sent.
            if (UUTData == null) return false;
            bool isSucceed = true;
            try
            {
                NewTaskParameters taskParams = GetTaskParameters(masterVersion);

                // sizeof and memcpy copy the struct's raw in-memory bytes, so exactly the struct's
                // memory layout is sent. sizeof in an unsafe context only compiles for an
                // unmanaged type.
                int length = sizeof(NewTaskParameters);
                byte[] bytes = new byte[length];
                unsafe
                {

                    // fixed pins the array, so the garbage collector cannot move it while memcpy
                    // writes through the pointer.
                    fixed (byte* bytepointer = bytes)
                    {
                        Win32.memcpy(bytepointer, &taskParams, bytes.Length);
                    }


                    // A CRC16 over the struct bytes is appended high byte first; e.g. a sum of
                    // 0x1234 puts 0x12 in the second-to-last byte and 0x34 in the last.
                    CRCEntity crc = new CRCEntity(CRCCoding.CRC16);//计算校验
                    ushort sum = (ushort)(crc.Sum(bytes));

                    byte[] realBytes = new byte[bytes.Length + 2];
                    Buffer.BlockCopy(bytes, 0, realBytes, 0, bytes.Length);
                    realBytes[realBytes.Length - 1] = (byte)(sum);
                    realBytes[realBytes.Length - 2] = (byte)(sum >> 8);
                    bytes = realBytes;

                    // The framed bytes are cut into pages of at most 45 bytes by ceiling division.
                    // E.g. 92 bytes give (92-1)/45+1 = 3 pages of 45, 45 and 2 bytes.
                    int pages = (bytes.Length - 1) / 45 + 1;
                    for (int i = 0; i < pages; i++)
                    {
                        int startPos = i * 45;
                        int iPageLength = bytes.Length - startPos;
                        if (iPageLength > 45) iPageLength = 45;
                        byte[] data = new byte[iPageLength];
                        Buffer.BlockCopy(bytes, startPos, data, 0, iPageLength);

                        // Each page is sent as Base64 text.
                        string strBase64 = Convert.ToBase64String(data);

                        // SetTopScreen is called before every page, and the page goes out with its
                        // index i.
                        machine.SetTopScreen();
                        var result = machine.CreateTask(i, strBase64);
                        // A failed page makes the overall result false, but the later pages are
                        // still sent.
                        if (!result) isSucceed = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while building, copying, checksumming or sending returns false,
                // even if some pages were already sent.
                return false;
            }
            return isSucceed;
        }



        /// <summary>
        /// 获取新建任务相关参数
        /// </summary>
        /// <param name="masterVersion"></param>
        /// <returns></returns>
        public NewTaskParameters GetTaskParameters(int masterVersion)
        {
            // Maps UUTData and this instance's calibration settings into the struct that
            // CreateInfo sends. Input and output share the same range and unit index, and the
            // range, tolerance, read error and resolution strings are parsed with the inherited
            // NumberDecimalSeparator.
            NewTaskParameters taskParams = new NewTaskParameters();
            taskParams.TaskingType = (int)KindOfTask.DigitalPressureGauge;
            taskParams.PForm = (int)UUTData.PType;
            taskParams.TaskName = UUTData.Identity;
            taskParams.InputingType = (int)InputingType.Exertion;
            taskParams.OutputingType = (int)OutputingType.DigitalValue;
            taskParams.OutputingLow = taskParams.InputingLow = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMinNativeString, NumberDecimalSeparator);
            taskParams.OutputingHigh = taskParams.InputingHigh = CommonMethod.ConvertToDoubleFromZHCNString(UUTData.InputMaxNativeString, NumberDecimalSeparator);
            // For MasterVersion 4 the unit index from InputItemID is shifted for three unit names:
            // "hPa" by +2 and the two H2O names by -1. Every other unit, and every other version,
            // passes InputItemID through unchanged.
            if (masterVersion == 4)
            {
                switch (UUTData.InputUnitName)
                {
                    case "hPa":
                        taskParams.OutputingUnitIndex = taskParams.InputingUnitIndex = UUTData.InputItemID + 2;
                        break;
                    case "inH2O 20℃":
                    case "mmH2O 20℃":
                        taskParams.OutputingUnitIndex = taskParams.InputingUnitIndex = UUTData.InputItemID - 1;
                        break;
                    default:
                        taskParams.OutputingUnitIndex = taskParams.InputingUnitIndex = UUTData.InputItemID;
                        break;
                }
            }
            else
            {
                taskParams.OutputingUnitIndex = taskParams.InputingUnitIndex = UUTData.InputItemID;
            }
            taskParams.CalibrationPointNum = CalPoints;
            taskParams.CalibrationPointValue = CalPointsList;
            // The range-error and read-error items are both set to InputErrorTypeEnum.P.
            taskParams.CheckedVeracityItem = (int)InputErrorTypeEnum.P;
            taskParams.RangeErrorValue = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ToleranceNativeValue, NumberDecimalSeparator);
            taskParams.FSPercent = UUTData.FSPercent;
            taskParams.RDErrorItem = (int)InputErrorTypeEnum.P;
            taskParams.ReadErrorValue = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ReadErrorValue, NumberDecimalSeparator);
            taskParams.Resolution = CommonMethod.ConvertToFloatFromZHCNString(UUTData.ResolutionNativeString,NumberDecimalSeparator);
            // The resolution digit count is the smaller of two values: 6 minus the longer
            // range-string length, and GetDataDigits of the resolution string. E.g. "0" and "100"
            // allow 3, so if GetDataDigits returns 2 the result is 2. It drops below zero when a
            // range string is longer than six characters.
            int bit = Math.Min(6 - Math.Max(UUTData.InputMinNativeString.Length, UUTData.InputMaxNativeString.Length), FenvoLixMethod.GetDataDigits(UUTData.ResolutionNativeString));
            taskParams.ResolutionBit = bit.ToString();
            // IsTapped is true only when Tapped is Tapping.Enable.
            taskParams.IsTapped = (Tapped == Tapping.Enable ? 1 : 0) != 0;
            // The cycle count sent to the machine is Repeats, which GetTaskInfo fills from the
            // task's Cycles.
            taskParams.Cycles = Repeats;
            return taskParams;
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override bool DeleteInfo(BaseMachine machineBase)
        {
            // Deletes the machine task of this kind at slot TaskNum, which GetTaskInfo set from
            // the index the task was read with; another machine type returns false.
            if (!(machineBase is FenvoLixMachine)) return false;
            FenvoLixMachine machine = (FenvoLixMachine)machineBase;
            
            return machine.DelTaskInfo((int)KindOfTask.DigitalPressureGauge, TaskNum);
            
        }

        /// <summary>
        /// 删除所有任务
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            // Adds nothing to the base class behaviour.
            return base.DeleteAllTaskInfo(machineBase);
        }

        /// <summary>
        /// 校准任务数据解析
        /// </summary>
        /// <param name="calTaskData"></param>
        /// <returns></returns>
        public override bool ParseCalTask(CalibrationTaskData calTaskData)
        {
            bool result = true;

            // Fails only when the data or its UUTData is null. Otherwise it copies the identity,
            // cycle count, points, timestamps and ambient conditions, the reverse of
            // IntegrateCalTask, and leaves results and pass states as they were.
            if (calTaskData == null || calTaskData.UUTData == null)
            {
                result = false;
                return result;
            }
            this.TaskID = calTaskData.TaskID;
            this.UUTData = calTaskData.UUTData;
            this.TaskName = calTaskData.TaskName;
            this.Repeats = calTaskData.Repeats;
            this.CalPoints = calTaskData.CalPoints;
            this.CalPointsList = calTaskData.CalPointsList;

            this.CreateDateTime = calTaskData.CreateDateTime;
            this.UpdateDateTime = calTaskData.UpdateDateTime;

            this.TemperatureValue = calTaskData.TemperatureValue;
            this.TemperatureUnitTag = calTaskData.TemperatureUnitTag;
            this.Humidity = calTaskData.Humidity;
            this.HumidityUnitTag = calTaskData.HumidityUnitTag;

            return result;
        }


        /// <summary>
        /// 生成校准任务数据
        /// </summary>
        /// <returns></returns>
        public override CalibrationTaskData IntegrateCalTask()
        {
            // Fills exactly the fields ParseCalTask reads back, so the two round-trip; calibration
            // results and pass states are not carried.
            CalibrationTaskData calTaskData = new CalibrationTaskData();

            calTaskData.TaskID = this.TaskID;

            calTaskData.UUTData = this.UUTData;
            calTaskData.TaskName = this.TaskName;
            calTaskData.Repeats = this.Repeats;
            calTaskData.CalPoints = this.CalPoints;
            calTaskData.CalPointsList = this.CalPointsList;

            calTaskData.CreateDateTime = this.CreateDateTime;
            calTaskData.UpdateDateTime = this.UpdateDateTime;

            calTaskData.TemperatureValue = this.TemperatureValue;
            calTaskData.TemperatureUnitTag = this.TemperatureUnitTag;

            calTaskData.Humidity = this.Humidity;
            calTaskData.HumidityUnitTag = this.HumidityUnitTag;

            return calTaskData;

        }


        /// <summary>
        /// 解析校准数据 
        /// </summary>
        /// <param name="dataContent"></param>
        /// <returns></returns>
        public override bool ParseCalData(string dataContent)
        {
            bool result = true;

            // Empty or whitespace-only content is rejected before splitting.
            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                result = false;
                return result;
            }

            string[] values = dataContent.Split(':');
            this.TaskName = CommonMethod.GetZHCNStringValue(values, 0);
            this.Repeats = CommonMethod.GetNativeIntFromZHCN(values, 1);
            this.CalPoints = CommonMethod.GetNativeIntFromZHCN(values, 2);

            // CalPointsList is replaced with a new list, so no earlier points remain; an empty
            // field 3 leaves it empty.
            this.CalPointsList = new List<double>();

            string calPointsList = CommonMethod.GetZHCNStringValue(values, 3);

            if (!string.IsNullOrEmpty(calPointsList))
            {
                string[] valList = calPointsList.Split(',');

                for (int i = 0; i < valList.Length; i++)
                {
                    double calPoint = CommonMethod.ConvertToDoubleFromZHCNString(valList[i]);

                    this.CalPointsList.Add(calPoint);
                }
            }

            this.IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(values, 4);
            this.CalDateAsFound = CommonMethod.GetDateTimeValue(values, 5);
            this.Humidity = CommonMethod.GetNativeDoubleFromZHCN(values, 6);
            this.HumidityUnitTag = CommonMethod.GetZHCNStringValue(values, 7);

            this.TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(values, 8);
            this.TemperatureUnitTag = CommonMethod.GetZHCNStringValue(values, 9);

            // Decimals controls the formatting of the cycle data and the computed errors below.
            this.Decimals = CommonMethod.GetNativeIntFromZHCN(values, 10);

            List<string> backhaulErrorList = new List<string>();
            List<string> readingErrorList = new List<string>();


            #region Range I;

            string upRangeIData = CommonMethod.GetZHCNStringValue(values, 11);

            List<string> upRangeIDataArray = FenvoLixMethod.GetZHCNListFromZHCNString(this.CalPoints, upRangeIData);

            string downRangeIData = CommonMethod.GetZHCNStringValue(values, 12);

            List<string> downRangeIDataArray = FenvoLixMethod.GetZHCNListFromZHCNString(this.CalPoints, downRangeIData);

            //uut new version add Decimals
            List<string> nativeUpRangeI = FenvoLixMethod.ConvertToNativeListFromZHCNArray(upRangeIDataArray, this.Decimals);
            List<string> nativeDownRangeI = FenvoLixMethod.ConvertToNativeListFromZHCNArray(downRangeIDataArray, this.Decimals);

            // These fixed key names, unlike GetTaskInfo's cycle-numbered keys, are the ones
            // IntegrateCalData looks for.
            this.ExecuteResult.Add("upRangeI", nativeUpRangeI);

            this.ExecuteResult.Add("downRangeI", nativeDownRangeI);

            // Hysteresis and indication errors for the cycle are computed by FenvoLixMethod
            // helpers from the up and down lists, with CalPointsList also passed for indication
            // error. They are collected for the overall maxima.
            List<string> rangeIBackhaulError = FenvoLixMethod.CaculateBackhaulErrorList(this.CalPoints, nativeUpRangeI, nativeDownRangeI, -1, this.Decimals);

            this.BackhaulErrorDict.Add("BackhaulErrorRangeI", rangeIBackhaulError);

            backhaulErrorList.AddRange(rangeIBackhaulError);



            List<string> rangeIReadingError = FenvoLixMethod.CaculateReadingErrorList(this.CalPoints, nativeUpRangeI, nativeDownRangeI, this.CalPointsList, -1, this.Decimals);

            this.ReadingErrorDict.Add("ReadingErrorRangeI", rangeIReadingError);

            readingErrorList.AddRange(rangeIReadingError);

            #endregion

            #region Range II

            if (this.Repeats > 1)
            {
                string upRangeIIData = CommonMethod.GetZHCNStringValue(values, 13);

                List<string> upRangeIIDataArray = FenvoLixMethod.MakeUpCalibrationDataList(this.CalPoints, upRangeIIData);

                this.ExecuteResult.Add("upRangeII", upRangeIIDataArray);

                string downRangeIIData = CommonMethod.GetZHCNStringValue(values, 14);

                List<string> downRangeIIDataArray = FenvoLixMethod.MakeUpCalibrationDataList(this.CalPoints, downRangeIIData);

                this.ExecuteResult.Add("downRangeII", downRangeIIDataArray);

                List<string> rangeIIBackhaulError = FenvoLixMethod.CaculateBackhaulErrorList(this.CalPoints, upRangeIIDataArray, downRangeIIDataArray, -1, this.Decimals);

                this.BackhaulErrorDict.Add("BackhaulErrorRangeII", rangeIIBackhaulError);

                backhaulErrorList.AddRange(rangeIIBackhaulError);



                List<string> rangeIIReadingError = FenvoLixMethod.CaculateReadingErrorList(this.CalPoints, upRangeIIDataArray, downRangeIIDataArray, this.CalPointsList, -1, this.Decimals);

                this.ReadingErrorDict.Add("ReadingErrorRangeII", rangeIIReadingError);

                readingErrorList.AddRange(rangeIIReadingError);
            }

            #endregion

            #region Range III

            // Cycle III is read only when Repeats is above 2; no field past 16 is read, so at most
            // three cycles are parsed.
            if (this.Repeats > 2)
            {
                string upRangeIIIData = CommonMethod.GetZHCNStringValue(values, 15);

                List<string> upRangeIIIDataArray = FenvoLixMethod.MakeUpCalibrationDataList(this.CalPoints, upRangeIIIData);

                this.ExecuteResult.Add("upRangeIII", upRangeIIIDataArray);

                string downRangeIIIData = CommonMethod.GetZHCNStringValue(values, 16);

                List<string> downRangeIIIDataArray = FenvoLixMethod.MakeUpCalibrationDataList(this.CalPoints, downRangeIIIData);

                this.ExecuteResult.Add("downRangeIII", downRangeIIIDataArray);

                List<string> rangeIIIBackhaulError = FenvoLixMethod.CaculateBackhaulErrorList(this.CalPoints, upRangeIIIDataArray, downRangeIIIDataArray, -1, this.Decimals);

                this.BackhaulErrorDict.Add("BackhaulErrorRangeIII", rangeIIIBackhaulError);

                backhaulErrorList.AddRange(rangeIIIBackhaulError);

                List<string> rangeIIIReadingError = FenvoLixMethod.CaculateReadingErrorList(this.CalPoints, upRangeIIIDataArray, downRangeIIIDataArray, this.CalPointsList, -1, this.Decimals);

                this.ReadingErrorDict.Add("ReadingErrorRangeIII", rangeIIIReadingError);

                readingErrorList.AddRange(rangeIIIReadingError);
            }

            #endregion

            // Maxima over all parsed cycles are stored as the as-left results; the as-found result
            // fields are not set here.
            this.MaxBackhaulErrorAsLeft = FenvoLixMethod.CalculateMaxValue(backhaulErrorList);

            this.MaxReadingErrorAsLeft = FenvoLixMethod.CalculateMaxValue(readingErrorList);


            // One standard value, derived from the tolerance, the input range and Decimals, serves
            // as the reference for both indication error and hysteresis.
            string standardValue = FenvoLixMethod.CalculateStandardValue(this.UUTData.ToleranceNativeValue, this.UUTData.InputMinNativeString, this.UUTData.InputMaxNativeString, -1, this.Decimals);
            this.StandardReadingError = standardValue;
            this.StandardBackhaulError = standardValue;

            return result;
        }

        /// <summary>
        /// 合成校准数据
        /// </summary>
        /// <returns></returns>
        public override string IntegrateCalData()
        {
            // Writes the colon-separated form ParseCalData reads. Every field, the last included,
            // is followed by ":", numbers use default ToString, and only the date part of
            // CalDateAsFound is written, as yyyy-MM-dd.
            StringBuilder strDataContent = new StringBuilder();
            strDataContent.Append(this.TaskName).Append(":");
            strDataContent.Append(this.Repeats).Append(":");
            strDataContent.Append(this.CalPoints).Append(":");

            strDataContent.Append(CommonMethod.IntegrateCalPoints(this.CalPointsList, ',')).Append(":");

            strDataContent.Append((int)this.IsCalibratedAsFound).Append(":");
            strDataContent.Append(this.CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");
            strDataContent.Append(this.Humidity).Append(":");
            strDataContent.Append(this.HumidityUnitTag).Append(":");
            
            strDataContent.Append(this.TemperatureValue).Append(":");
            strDataContent.Append(this.TemperatureUnitTag).Append(":");
            

            strDataContent.Append(this.Decimals).Append(":");

            // A missing data key still writes a separator, so later fields keep their positions.
            // Only the fixed "upRangeI"-style keys that ParseCalData stores are looked up, not
            // GetTaskInfo's cycle-numbered ones.
            if (this.ExecuteResult.ContainsKey("upRangeI"))
            {
                var upRangeIDataArray = this.ExecuteResult["upRangeI"];
                strDataContent.Append(CommonMethod.IntegrateCalPoints(upRangeIDataArray, ',',NumberDecimalSeparator)).Append(":");
            }
            else
            {
                strDataContent.Append(":");
            }

            if (this.ExecuteResult.ContainsKey("downRangeI"))
            {
                var downRangeIDataArray = this.ExecuteResult["downRangeI"];
                strDataContent.Append(CommonMethod.IntegrateCalPoints(downRangeIDataArray, ',',NumberDecimalSeparator)).Append(":");
            }
            else
            {
                strDataContent.Append(":");
            }

            // Cycle II and III fields are written only when Repeats says they exist, matching the
            // reads in ParseCalData.
            if (this.Repeats > 1)
            {
                if (this.ExecuteResult.ContainsKey("upRangeII"))
                {
                    var upRangeIIDataArray = this.ExecuteResult["upRangeII"];
                    strDataContent.Append(CommonMethod.IntegrateCalPoints(upRangeIIDataArray, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    strDataContent.Append(":");
                }


                if (this.ExecuteResult.ContainsKey("downRangeII"))
                {
                    var downRangeIIDataArray = this.ExecuteResult["downRangeII"];
                    strDataContent.Append(CommonMethod.IntegrateCalPoints(downRangeIIDataArray, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    strDataContent.Append(":");
                }
            }

            if (this.Repeats > 2)
            {
                if (this.ExecuteResult.ContainsKey("upRangeIII"))
                {
                    var upRangeIIIDataArray = this.ExecuteResult["upRangeIII"];
                    strDataContent.Append(CommonMethod.IntegrateCalPoints(upRangeIIIDataArray, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    strDataContent.Append(":");
                }

                if (this.ExecuteResult.ContainsKey("downRangeIII"))
                {
                    var downRangeIIIDataArray = this.ExecuteResult["downRangeIII"];
                    strDataContent.Append(CommonMethod.IntegrateCalPoints(downRangeIIIDataArray, ',',NumberDecimalSeparator)).Append(":");
                }
                else
                {
                    strDataContent.Append(":");
                }
            }

            return strDataContent.ToString();
        }

        /// <summary>
        /// 创建校准数据二进制流
        /// </summary>
        /// <returns></returns>
        public override byte[] BinarySerializeCalData()
        {
            // Serializes this whole instance through CommonMethod.BinarySerialize; a null or empty
            // stream gives null rather than an empty array.
            MemoryStream stream = CommonMethod.BinarySerialize(this);
            if (stream==null || stream.Length ==0)return null;
            return stream.GetBuffer();
        }
        

        /// <summary>
        /// 解析校准数据二进制流
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public override object BinaryDeserializeCalData(byte[] buffer)
        {
            // The as cast yields null when the deserialized object is not of this type.
            FenvoLixDigitalPressureGaugeTaskInfo obj = CommonMethod.BinaryDeserialize(typeof(FenvoLixDigitalPressureGaugeTaskInfo), buffer) as FenvoLixDigitalPressureGaugeTaskInfo;

            return obj;
        }

        /// <summary>
        /// Returns one pass's indication-error list for one direction and 1-based cycle; e.g. type
        /// "AsFound", upOrdown "Up" and cycle 1 give the key "indicatorErrorAsFound_Up1".
        /// </summary>
        public override List<string> GetErrorList(string type, int cycle, string upOrdown)
        {
            List<string> listResult = new List<string>();

            try
            {
                // If this lookup throws, the catch recomputes the list from the stored standards
                // and readings instead.
                listResult = ReadingErrorDict[string.Format("indicatorError{0}_{1}{2}", type, upOrdown, cycle)];
            }
            catch
            {
                double min, max;
                // The fallback runs only when both range strings parse with the current culture;
                // otherwise the empty list is returned.
                if (double.TryParse(UUTData.InputMinNativeString, out min) && double.TryParse(UUTData.InputMaxNativeString, out max))
                {
                    //计算误差范围
                    float toleranceValue;
                    // toleranceValue is 0 when the tolerance string fails to parse, and that value
                    // still sets the format's digit count through ValueDecimal below.
                    if (float.TryParse(UUTData.ToleranceNativeValue, out toleranceValue))
                    {
                        //试闻取消误差范围判断，所有都与误差范围无关，都显示小数点后为误差的小数点位数+1位

                    }

                    // Lowercasing upOrdown rebuilds GetTaskInfo's ExecuteResult keys; e.g. "Up",
                    // "AsFound" and 1 give "upStandardAsFound1".
                    List<string> standarlds = ExecuteResult[string.Format("{0}Standard{1}{2}", upOrdown.ToLower(), type, cycle)];
                    List<string> readings = ExecuteResult[string.Format("{0}Reading{1}{2}", upOrdown.ToLower(), type, cycle)];

                    for (int i = 0; i < CalPoints; i++)
                    {
                        float standard, reading;

                        // Points whose standard or reading fails to parse, such as "-----", are
                        // skipped, so the result can hold fewer than CalPoints entries.
                        if (float.TryParse(standarlds[i], out standard)
                            && float.TryParse(readings[i], out reading))
                        {
                            // Fallback errors are always a percentage of the span, e.g. min 0, max
                            // 100, standard 50 and reading 50.5 give 0.5; GetTaskInfo instead
                            // divides by the standard above the FSPercent threshold.
                            double val = (reading - standard) / (max - min) * 100;
                            listResult.Add(val.ToString(string.Format("F{0}", FenvoLixMethod.ValueDecimal(toleranceValue) + 1)));
                        }
                    }
                }
            }

            // Returns the stored list when the key exists, otherwise the recomputed or empty list.
            return listResult;
        }
        #endregion
    }
}
