/*
 * Tests the device data layer by building device-side records by hand and checking what the
 * parsers and calculators derive from them. The records are made three ways: a struct marshalled
 * to bytes and reinterpreted with a pointer, a CRC-framed task telegram assembled byte by byte, or
 * readings set directly on a task. Non-public parse methods are reached through reflection, and
 * the tests check ranges, units, readings and error figures worked out by hand. A theory
 * round-trips six stored tasks through the text and binary cal data forms. Pointer code needs the
 * class to be unsafe.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// Marked unsafe because the tests take sizeof of device structs, pin byte arrays with fixed
    /// and cast them to struct pointers.
    /// </summary>
    public unsafe class DeviceLayerTests
    {
        /// <summary>
        /// Looks up a non-public instance method by name and invokes it. If the method is missing,
        /// GetMethod returns null and the call fails. If the name is overloaded, it throws
        /// AmbiguousMatchException. Exceptions from the method arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object CallPrivate(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Three transmitter points at 0, 50 and 100 kPa on a 4..20 mA output have a 16 mA span.
        /// Each error is a percent of that span: up 12.08 mA is 0.08 / 16 = 0.50 %, down 4.04 mA is
        /// 0.25 % and down 19.96 mA is -0.25 %.
        /// </summary>
        [Fact]
        public void Adt223aTaskSentByMarshalReadsBackByMemcpyWithTransmitterResults()
        {
            // The cal info and cal data members are structs, so each is edited as a local copy and
            // then assigned back. Without the assignment, the record keeps its old values.
            ADT22XTaskCPPIStruct record = new ADT22XTaskCPPIStruct();
            ADT22XTaskCPPICalInfoStruct info = record.TaskCalInfo;
            info.UUTType = InstrumentTypeEnum.P_PressureTransmitters;
            info.UUTID = "PT-0123456789XYZ";
            info.UpdateDateTime = new DateTime(2024, 5, 6, 7, 8, 9);
            info.UUTInputMin = 0; info.UUTInputMax = 100; info.UUTInputUnit = ADT22XUnit.KPA; info.UUTInputDecimals = 2;
            info.UUTOutputMin = 4; info.UUTOutputMax = 20; info.UUTOutputUnit = ADT22XUnit.MA; info.UUTOutputDecimals = 2;
            info.UUTTransferFunc = TransferFunction.Linear;
            info.UUTErrorDecimals = 2;
            info.TaskCalPointList = new List<float> { 0, 50, 100, 999 };
            info.TaskCalPoints = 3;
            info.IsCalibratedAsFound = TaskExecuteState.Executed;

            // SendCPPITaskInfo marshals the record; GetCPPITaskInfo copies the bytes back raw.
            byte[] telegram = new byte[sizeof(ADT22XTaskCPPICalInfoStruct)];
            // StructureToPtr lays the struct out as its marshalling attributes describe. The bytes
            // are then read back unchanged through a pointer cast, so both layouts must agree for
            // the assertions below to hold.
            IntPtr buffer = Marshal.AllocHGlobal(telegram.Length);
            Marshal.StructureToPtr(info, buffer, false);
            Marshal.Copy(buffer, telegram, 0, telegram.Length);
            Marshal.FreeHGlobal(buffer);
            fixed (byte* p = telegram)
                record.TaskCalInfo = *(ADT22XTaskCPPICalInfoStruct*)p;
            // The 16-character ID comes back cut to its first 12 characters, and the fourth point,
            // 999, does not come back.
            Assert.Equal("PT-012345678", record.TaskCalInfo.UUTID);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), record.TaskCalInfo.UpdateDateTime);
            Assert.Equal(new List<float> { 0, 50, 100 }, record.TaskCalInfo.TaskCalPointList);

            ADT22XTaskCPPICalDataItemStruct found = record.TaskCalData.CalDataAsFound;
            found.UpProcessInputPointList = new List<float> { 0, 50, 100 };
            found.UpProcessOutputPointList = new List<float> { 4f, 12.08f, 20f };
            found.DownProcessInputPointList = new List<float> { 0, 50, 100 };
            found.DownProcessOutputPointList = new List<float> { 4.04f, 12f, 19.96f };
            record.TaskCalData.CalDataAsFound = found;
            ADT22XTaskCPPICalDataItemStruct left = record.TaskCalData.CalDataAsLeft;
            left.UpProcessOutputPointList = new List<float> { float.NaN };
            record.TaskCalData.CalDataAsLeft = left;

            // Index 0 yields TaskNum 1. Each point's error is the larger in size of its up and
            // down errors, keeping the sign: 0 vs 0.25 gives 0.25, 0.50 vs 0 gives 0.50, and 0 vs
            // -0.25 gives -0.25.
            ADT223ACalTask task = (ADT223ACalTask)CallPrivate(new ADT223ACalTask(), "ParseADT223ATaskInfo", record, 0);
            Assert.Equal(1, task.TaskNum);
            Assert.Equal(new List<string> { "0.25", "0.50", "-0.25" }, task.ErrorAsFound);
            // Hysteresis is the up-to-down gap as a percent of span: 0.04, 0.08 and 0.04 mA over
            // 16 mA give 0.25, 0.50 and 0.25.
            Assert.Equal(new List<string> { "0.25", "0.50", "0.25" }, task.HysteresisErrorAsFound);
            // The maximum is the largest error, 0.50. The zero error is the first point's error
            // and the span error is the last point's error.
            Assert.Equal("0.50", task.MaxErrorAsFound);
            Assert.Equal("0.25", task.ZeroErrorAsFound);
            Assert.Equal("-0.25", task.SpanErrorAsFound);
            // The as-left run was not measured: its NaN readings show as "------".
            Assert.Equal("------", task.AsLeftUpProcessList[0]);

            // A range end that a float cannot hold exactly, such as 1.6, still has zero and span errors.
            info.UUTInputMax = 1.6f;
            info.TaskCalPointList = new List<float> { 0, 0.8f, 1.6f };
            record.TaskCalInfo = info;
            found.UpProcessInputPointList = found.DownProcessInputPointList = new List<float> { 0, 0.8f, 1.6f };
            record.TaskCalData.CalDataAsFound = found;
            task = (ADT223ACalTask)CallPrivate(new ADT223ACalTask(), "ParseADT223ATaskInfo", record, 0);
            Assert.Equal("0.25", task.ZeroErrorAsFound);
            Assert.Equal("-0.25", task.SpanErrorAsFound);
        }

        /// <summary>
        /// Square root: 25 % input gives sqrt(0.25) = 0.5 of span, so 12 mA is expected. A reading
        /// of 12.16 mA is then 0.16 / 16 = 1.00 %, and the "------" placeholder passes through as
        /// "------". For the indicator, 50.1 against 50.0 on a 0..100 range is 0.10 %.
        /// </summary>
        [Fact]
        public void Adt223aCalculatorsOnKnownPoints()
        {
            // Square-root transmitter: 25 % input gives half the output span, 12 mA on 4..20 mA.
            Assert.Equal(new List<string> { "1.00", "------" }, ADT223AMethod.CaculatorTransmitterReadingValueErrorList(
                new List<double> { 25, 50 }, new List<string> { "12.16", "------" }, 0, 100, 4, 20, TransferFunction.SquareRoot, 2));
            Assert.Equal(new List<string> { "0.10" }, ADT223AMethod.CaculatorIndicatorReadingValueErrorList(
                new List<string> { "50.0" }, new List<string> { "50.1" }, 0, 100, 2));

            // Switch: set readings against the set point, reset readings give the deadband.
            List<string> set = new List<string> { "50.2", "49.9", "------" }, reset = new List<string> { "49.0", "48.9", "48.8" };
            // Each set reading minus the 50 set point gives 0.20 and -0.10, and the unmeasured
            // "------" stays as it is.
            List<string> errors = ADT223AMethod.CaculatorSwitchReadingValueError(50m, set, reset, 2);
            Assert.Equal(new List<string> { "0.20", "-0.10", "------" }, errors);
            Assert.Equal("0.20", ADT223AMethod.CaculatorMaxSwitchReadingError(errors, 2));
            // The deadband per repeat is set minus reset: 50.2 - 49.0 = 1.20 and 49.9 - 48.9 =
            // 1.00. The max and min are taken over these.
            List<string> deadband = ADT223AMethod.CaculatorHysteresisErrorList(set, reset, 2);
            Assert.Equal("1.20", ADT223AMethod.CaculatorMaxSwitchError(deadband, 2));
            Assert.Equal("1.00", ADT223AMethod.CaculatorMinSwitchError(deadband, 2));
            // The "------" entry is left out, so the average is (50.2 + 49.9) / 2 = 50.05, shown
            // to three decimals.
            string average = ADT223AMethod.CaculatorAverageValue(set, 3);
            Assert.Equal("50.050", average);
            // The expected 0.050 equals the average minus the set point, 50.050 - 50.
            Assert.Equal("0.050", ADT223AMethod.CaculatorAverageError(average, "48.9", 50m, 3));

            // Flow totalizer: readings against the total.
            List<string> flow = ADT223AMethod.CaculatorSwitchReadingValueError(100m, new List<string> { "100.5", "99.0" }, 1);
            // Errors against the total of 100 are 0.5 and -1.0. The maximum keeps the sign of the
            // larger in size, -1.0.
            Assert.Equal("-1.0", ADT223AMethod.CaculatorMaxFlowVolumeTotalizersError(flow, 1));
            // The mean of 100.5 and 99.1 is 99.8, which is -0.2 against the total.
            Assert.Equal("-0.2", ADT223AMethod.CaculatorFlowAverageError(ADT223AMethod.CaculatorAverageValue(new List<string> { "100.5", "99.1" }, 1), 100m, 1));
            // A list holding only placeholders yields the placeholder rather than a number.
            Assert.Equal("------", ADT223AMethod.CaculatorMaxError(new List<string> { "------" }, 2));

            // Only the decimals output is checked; bits is not asserted.
            int bits, decimals;
            ADT223AMethod.GetDataBitsAndDecimals(64 * 1024, Constant.All_PRESSURE_ITEM, "MPa", out bits, out decimals);
            Assert.Equal(4, decimals);
            ADT223AMethod.GetDataBitsAndDecimals(0, Constant.LOOP_INPUT_ITEM, "mV", out bits, out decimals);
            Assert.Equal(3, decimals);
            Assert.Equal(5, ADT223AMethod.GetItemNumber(320 * 1024));
            // Counts the digits after the decimal point in the value's string form: "0.25" gives
            // 2.
            Assert.Equal(2, ADT223AMethod.GetDataDecimals(0.25.ToString()));
        }

        /// <summary>
        /// What the device stores for a task sent by CreateInfo (its NewTaskParameters bytes at the
        /// start of a Task) with a status and results, framed as the R:OTASKFILE reply.
        /// </summary>
        static Task DeviceTask(NewTaskParameters parameters, TaskDoingStatus status, byte standardBit, float[] asFoundCycle1)
        {
            // The reply is sized for a whole TelegramTask. The Task bytes sit at its start, with
            // the two CRC bytes last.
            byte[] reply = new byte[sizeof(TelegramTask)];
            fixed (byte* p = reply)
            {
                // Only the NewTaskParameters bytes are copied in. The rest of the Task starts as
                // zero until the status, standard bit and results are written at their field
                // offsets.
                Buffer.MemoryCopy(&parameters, p, reply.Length, sizeof(NewTaskParameters));
                p[(int)Marshal.OffsetOf(typeof(Task), "_isPerformed")] = (byte)status;
                p[(int)Marshal.OffsetOf(typeof(Task), "_standardBit")] = standardBit;
                // Results are written as consecutive floats from the start of the result field. An
                // array longer than one cycle runs on past CYCLE_VALUE_COUNT, and the switch test
                // places its second repeat there.
                float* results = (float*)(p + (int)Marshal.OffsetOf(typeof(Task), "_calibrationPointResultValue"));
                for (int i = 0; i < asFoundCycle1.Length; i++)
                    results[i] = asFoundCycle1[i];
                byte[] task = new byte[sizeof(Task)];
                Array.Copy(reply, task, task.Length);
                // CRC-16/CCITT covers only the Task bytes. It is stored high byte first in the
                // last two bytes of the reply.
                ushort crc = new CRCEntity(CRCCoding.CRC16CCITT).Sum(task);
                reply[reply.Length - 2] = (byte)(crc >> 8);
                reply[reply.Length - 1] = (byte)crc;
                // The telegram is copied out before a CRC bit is flipped, so the returned Task
                // still comes from the valid frame. The flip only checks that a damaged CRC is
                // rejected.
                TelegramTask telegram = *(TelegramTask*)p;
                Assert.True(telegram.IsValidTelegram);
                p[reply.Length - 1] ^= 1;
                Assert.False((*(TelegramTask*)p).IsValidTelegram);
                return telegram.Task;
            }
        }

        /// <summary>
        /// A gauge-pressure instrument in kPa with input item 1. Callers add the output range, set
        /// point or tolerance they need.
        /// </summary>
        static InstrumentData Pressure(string identity, string min, string max)
        {
            return new InstrumentData { Identity = identity, PType = PressureType.G, InputMinNativeString = min, InputMaxNativeString = max, InputUnitName = "kPa", InputItemID = 1 };
        }

        [Fact]
        public void FenvoLixDialGaugeSentByCreateInfoReadsBackWithResults()
        {
            // An all-zero telegram must fail the validity check.
            Assert.False(default(TelegramTask).IsValidTelegram);
            FenvoLixDialPressureGaugeTaskInfo sent = new FenvoLixDialPressureGaugeTaskInfo
            {
                UUTData = Pressure("PG-01", "0", "100"), CalPoints = 3, CalPointsList = new List<double> { 0, 50, 100 },
                Tapped = Tapping.Enable, Repeats = 1
            };
            sent.UUTData.ToleranceNativeValue = "1.6";
            sent.UUTData.ResolutionNativeString = "0.1";
            // One cycle holds six runs of MAX_CAL_POINT_COUNT values each, placed at run ×
            // MAX_CAL_POINT_COUNT.
            float[] cycle = new float[Task.CYCLE_VALUE_COUNT];
            float[][] runs = { new float[] { 0f, 50.2f, 100.1f }, new float[] { 0.1f, 50f, 100f }, new float[] { 0f, 50.2f, 100.1f },
                new float[] { 0.1f, 50f, 100f }, new float[] { 0, 50, 100 }, new float[] { 0, 50, 100 } };
            for (int run = 0; run < runs.Length; run++)
                runs[run].CopyTo(cycle, run * Task.MAX_CAL_POINT_COUNT);

            // The AsFound status is expected to mark as-found executed and as-left unexecuted.
            Task task = DeviceTask(sent.GetTaskParameters(2), TaskDoingStatus.AsFound, 0, cycle);
            FenvoLixDialPressureGaugeTaskInfo read = (FenvoLixDialPressureGaugeTaskInfo)CallPrivate(sent, "GetTaskInfo", task, 1);
            Assert.Equal("PG-01", read.TaskName);
            // Identity comes back as the task name. The resolution "0.1" returns as "0.10".
            Assert.Equal(new[] { "0", "100", "kPa", "1.6", "0.10" }, new[] { read.UUTData.InputMinNativeString, read.UUTData.InputMaxNativeString,
                read.UUTData.InputUnitName, read.UUTData.ToleranceNativeValue, read.UUTData.ResolutionNativeString });
            Assert.Equal(sent.CalPointsList, read.CalPointsList);
            Assert.Equal(Tapping.Enable, read.Tapped);
            Assert.Equal(TaskExecuteState.Executed, read.IsCalibratedAsFound);
            Assert.Equal(TaskExecuteState.Unexecuted, read.IsCalibratedAsLeft);
            // Each point's error is the larger of its first two runs: max(0, 0.1) = 0.10, 50.2 -
            // 50 = 0.20 and 100.1 - 100 = 0.10.
            Assert.Equal(new List<string> { "0.10", "0.20", "0.10" }, read.ReadingErrorDict["indicatorErrorAsFound1"]);
            Assert.Equal("0.20", read.MaxReadingErrorAsFound);

            // 003 stores the read task as BinarySerializeCalData and reads it back with BinaryDeserializeCalData.
            FenvoLixDialPressureGaugeTaskInfo stored = (FenvoLixDialPressureGaugeTaskInfo)new FenvoLixDialPressureGaugeTaskInfo().BinaryDeserializeCalData(read.BinarySerializeCalData());
            Assert.Equal("0.20", stored.MaxReadingErrorAsFound);
            Assert.Equal(read.ExecuteResult["upReadingAsFound1"], stored.ExecuteResult["upReadingAsFound1"]);
        }

        [Fact]
        public void FenvoLixSwitchTransmitterAndConverterReadBackRangesAndUnits()
        {
            FenvoLixPressureSwitchTaskInfo sw = new FenvoLixPressureSwitchTaskInfo { UUTData = Pressure("PS-01", "0", "1000"), SwitchActionType = STActionType.Low, Repeats = 2 };
            sw.UUTData.OutputMinNativeString = "5";
            sw.UUTData.OutputMaxNativeString = "10";
            sw.UUTData.SetPointNativeString = "500";
            sw.UUTData.ToleranceNativeValue = "8";
            // The first repeat's four values start the array. Resizing to one cycle plus four
            // leaves room for the second repeat right after the first cycle.
            float[] cycles = { 1, 505, 0, 490 };
            Array.Resize(ref cycles, Task.CYCLE_VALUE_COUNT + 4);
            new float[] { 1, 503, 0, 492 }.CopyTo(cycles, Task.CYCLE_VALUE_COUNT);
            FenvoLixPressureSwitchTaskInfo swRead = (FenvoLixPressureSwitchTaskInfo)CallPrivate(sw, "GetTaskInfo", DeviceTask(sw.GetTaskParameters(2), TaskDoingStatus.AsFound, 1, cycles), 1);
            // The range comes back from the output fields and the deadband from the input fields.
            Assert.Equal(new[] { "0", "1000", "kPa", "5", "10", "500", "8" }, new[] { swRead.UUTData.InputMinNativeString, swRead.UUTData.InputMaxNativeString,
                swRead.UUTData.InputUnitName, swRead.UUTData.OutputMinNativeString, swRead.UUTData.OutputMaxNativeString, swRead.UUTData.SetPointNativeString, swRead.UUTData.ToleranceNativeValue });
            Assert.Equal(STActionType.Low, swRead.SwitchActionType);
            Assert.Equal(new List<string> { "Closed", "Open" }, swRead.ExecuteResult["switchTypeAsFound"]);
            Assert.Equal(new List<string> { "505.0", "503.0" }, swRead.ExecuteResult["setValueAsFound"]);
            // Compared as decimals so the string's number of places does not matter. The 4 matches
            // the mean of 505 - 500 = 5 and 503 - 500 = 3.
            Assert.Equal(4m, decimal.Parse(swRead.MaxReadingErrorAsFound));
            // 13 matches the mean of the set-minus-reset gaps, 505 - 490 = 15 and 503 - 492 = 11.
            Assert.Equal(13m, decimal.Parse(swRead.MaxBackhaulErrorAsFound));
            Assert.Equal("3.0", swRead.MaxDeadbandErrorAsFound);

            FenvoLixPressureTransmitterTaskInfo pt = new FenvoLixPressureTransmitterTaskInfo { UUTData = Pressure("PT-01", "0", "250"), Repeats = 1, CalPoints = 2, CalPointsList = new List<double> { 0, 250 } };
            pt.UUTData.OutputMinNativeString = "4";
            pt.UUTData.OutputMaxNativeString = "20";
            pt.UUTData.OutputUnitName = "mA";
            // The None status with no results is enough to check that the ranges and units come
            // back.
            FenvoLixPressureTransmitterTaskInfo ptRead = (FenvoLixPressureTransmitterTaskInfo)CallPrivate(pt, "GetTaskInfo", DeviceTask(pt.GetTaskParameters(2), TaskDoingStatus.None, 0, new float[0]), 1);
            Assert.Equal(new[] { "0", "250", "kPa", "4", "20", "mA" }, new[] { ptRead.UUTData.InputMinNativeString, ptRead.UUTData.InputMaxNativeString,
                ptRead.UUTData.InputUnitName, ptRead.UUTData.OutputMinNativeString, ptRead.UUTData.OutputMaxNativeString, ptRead.UUTData.OutputUnitName });
            // Read over HART in percent of range, the readings are set against the points in percent.
            pt.UUTData.OutputItemID = (int)MeasureSignalPressureTransmitter.HART;
            pt.HartProcess = HartProcessType.HartPVPercent;
            pt.UUTData.ToleranceNativeValue = "0.5";
            // Only runs 0, 1, 4 and 5 are filled; the other runs stay zero. Runs 4 and 5 hold the
            // points in kPa.
            float[] percent = new float[Task.CYCLE_VALUE_COUNT];
            new float[] { 0, 100.1f }.CopyTo(percent, 0);
            new float[] { 0, 100 }.CopyTo(percent, Task.MAX_CAL_POINT_COUNT);
            // A reading of 100.1 % against the 100 % point gives the 0.10 error expected on the up
            // run.
            new float[] { 0, 250 }.CopyTo(percent, 4 * Task.MAX_CAL_POINT_COUNT);
            new float[] { 0, 250 }.CopyTo(percent, 5 * Task.MAX_CAL_POINT_COUNT);
            ptRead = (FenvoLixPressureTransmitterTaskInfo)CallPrivate(pt, "GetTaskInfo", DeviceTask(pt.GetTaskParameters(2), TaskDoingStatus.AsFound, 1, percent), 1);
            Assert.Equal(new List<string> { "0.00", "0.10" }, ptRead.ReadingErrorDict["indicatorErrorAsFound_Up1"]);
            // A larger error on the way down is the point's error and the maximum.
            new float[] { 0, 99.7f }.CopyTo(percent, Task.MAX_CAL_POINT_COUNT);
            ptRead = (FenvoLixPressureTransmitterTaskInfo)CallPrivate(pt, "GetTaskInfo", DeviceTask(pt.GetTaskParameters(2), TaskDoingStatus.AsFound, 1, percent), 1);
            Assert.Equal("-0.30", ptRead.MaxReadingErrorAsFound);

            // The input range carries no unit, yet reads back as mA. This GetTaskInfo takes a
            // third argument, passed here as a default ReferenceVersionStruct.
            FenvoLixIPConverterTaskInfo ip = new FenvoLixIPConverterTaskInfo { UUTData = new InstrumentData { Identity = "IP-01", InputMinNativeString = "4", InputMaxNativeString = "20",
                OutputMinNativeString = "20", OutputMaxNativeString = "100", OutputUnitName = "kPa", OutputItemID = 1 }, Repeats = 1, CalPoints = 2, CalPointsList = new List<double> { 4, 20 } };
            FenvoLixIPConverterTaskInfo ipRead = (FenvoLixIPConverterTaskInfo)CallPrivate(ip, "GetTaskInfo", DeviceTask(ip.GetTaskParameters(2), TaskDoingStatus.None, 0, new float[0]), 1, new ReferenceVersionStruct());
            Assert.Equal(new[] { "4", "20", "mA", "20", "100", "kPa" }, new[] { ipRead.UUTData.InputMinNativeString, ipRead.UUTData.InputMaxNativeString,
                ipRead.UUTData.InputUnitName, ipRead.UUTData.OutputMinNativeString, ipRead.UUTData.OutputMaxNativeString, ipRead.UUTData.OutputUnitName });
        }

        /// <summary>
        /// Yields each task with its expected maximum as-left reading error. For the ADT223A task
        /// the expectation is null, since that task is not a FenvoLixTaskInfoBase and the cast in
        /// the theory would fail.
        /// </summary>
        public static IEnumerable<object[]> StoredTasks()
        {
            // One InstrumentData object is shared by every yielded task, so a change made through
            // one task is seen by all of them.
            InstrumentData uut = Pressure("UUT-01", "0", "100");
            uut.OutputMinNativeString = "4";
            uut.OutputMaxNativeString = "20";
            uut.SetPointNativeString = "50";
            uut.ToleranceNativeValue = "0.5";
            uut.UutTypeID = InstrumentTypeEnum.P_PressureTransmitters;
            List<double> points = new List<double> { 0, 50, 100 };
            Dictionary<string, List<string>> readings = new Dictionary<string, List<string>>
            {
                { "upRangeI", new List<string> { "0.0", "50.2", "99.9" } }, { "downRangeI", new List<string> { "0.1", "50.0", "100.0" } },
                { "upRangeII", new List<string> { "0.0", "50.1", "100.0" } }, { "downRangeII", new List<string> { "0.1", "50.1", "100.0" } }
            };
            foreach (string tapping in new[] { "upRangeTappingI", "downRangeTappingI", "upRangeTappingII", "downRangeTappingII" })
                readings.Add(tapping, new List<string> { "0.1", "0", "0.2" });
            yield return new object[] { new ADT223ACalTask { UUTData = uut, TaskName = "T1", CalPoints = 3, CalPointsList = points, ToleranceDecimals = 2,
                IsCalibratedAsFound = TaskExecuteState.Executed, AsFoundUpProcessList = new List<string> { "4.00", "12.08", "20.00" },
                AsFoundDownProcessList = new List<string> { "4.04", "12.00", "19.96" }, AsLeftUpProcessList = new List<string> { "4.00", "12.00", "20.00" },
                AsLeftDownProcessList = new List<string> { "4.00", "12.00", "20.00" } }, null };
            yield return new object[] { new FenvoLixDialPressureGaugeTaskInfo { UUTData = uut, TaskName = "T2", Repeats = 2, CalPoints = 3, CalPointsList = points, Decimals = 1, ExecuteResult = readings }, "0.2" };
            yield return new object[] { new FenvoLixDigitalPressureGaugeTaskInfo { UUTData = uut, TaskName = "T3", Repeats = 2, CalPoints = 3, CalPointsList = points, Decimals = 1, ExecuteResult = readings }, "0.2" };
            // 0.1 matches the 12.1 reading against the 12 expected at the midpoint of 4..20.
            yield return new object[] { new FenvoLixPressureTransmitterTaskInfo { UUTData = uut, TaskName = "T4", Repeats = 1, CalPoints = 3, CalPointsList = points, Decimals = 1,
                ExecuteResult = new Dictionary<string, List<string>> { { "upRangeI", new List<string> { "4.0", "12.1", "20.0" } }, { "downRangeI", new List<string> { "4.0", "12.0", "20.0" } } } }, "0.1" };
            yield return new object[] { new FenvoLixIPConverterTaskInfo { UUTData = uut, TaskName = "T5", Repeats = 1, CalPoints = 3, CalPointsList = new List<double> { 0, 50, 100 }, Decimals = 1,
                ExecuteResult = new Dictionary<string, List<string>> { { "upRangeI", new List<string> { "4.0", "12.1", "20.0" } }, { "downRangeI", new List<string> { "4.0", "12.0", "20.0" } } } }, "0.1" };
            // The set readings 50.5 and 50.3 are 0.5 and 0.3 above the set point of 50, and their
            // mean is the expected 0.4.
            yield return new object[] { new FenvoLixPressureSwitchTaskInfo { UUTData = uut, TaskName = "T6", Repeats = 2, Decimals = 1, MaxDeadbandErrorAsLeft = "0.5",
                ExecuteResult = new Dictionary<string, List<string>> { { "upRangeI", new List<string> { "50.5" } }, { "downRangeI", new List<string> { "49.0" } },
                    { "upRangeII", new List<string> { "50.3" } }, { "downRangeII", new List<string> { "49.2" } } } }, "0.4" };
        }

        [Theory]
        [MemberData(nameof(StoredTasks))]
        public void CalDataTextAndBinaryFormsRoundTrip(BaseCalTask task, string maxReadingError)
        {
            string text = task.IntegrateCalData();
            // Activator needs a public parameterless constructor on each task type.
            BaseCalTask parsed = (BaseCalTask)Activator.CreateInstance(task.GetType());
            // UUTData is set before parsing, so the parse runs with the same instrument data as
            // the original.
            parsed.UUTData = task.UUTData;
            Assert.True(parsed.ParseCalData(text));
            Assert.Equal(text, parsed.IntegrateCalData());
            if (maxReadingError != null)
                Assert.Equal(decimal.Parse(maxReadingError), decimal.Parse(((FenvoLixTaskInfoBase)parsed).MaxReadingErrorAsLeft));

            // The binary form must rebuild the same concrete type and the same text.
            BaseCalTask stored = (BaseCalTask)parsed.BinaryDeserializeCalData(parsed.BinarySerializeCalData());
            Assert.IsType(task.GetType(), stored);
            Assert.Equal(text, stored.IntegrateCalData());
        }
    }
}
