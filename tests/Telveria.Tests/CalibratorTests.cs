/*
 * Runs the ADT223A and FenvoLix machine classes against CalibratorStandIn processes on fixed port
 * paths. It checks that a scan tells the two kinds apart and that each reports its version, model,
 * serial number and range. It checks that tasks are created, counted, read back with results and
 * deleted, and that commands to a port with nothing behind it fail. Every machine under test comes
 * from the Scan helper, which tries the ADT223A version query first and then the FenvoLix one, on
 * the same line settings. Each test starts the processes it needs in using blocks, so they are
 * killed and their port links removed when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// The device jobs against the calibrator stand-in (stubs/Calibrator), started here on its own
    /// port link.
    /// </summary>
    public class CalibratorTests
    {
        /// <summary>
        /// Separate paths let both kinds run at once in the scan test; they also differ from the
        /// ports DownloadViewTests starts its processes on.
        /// </summary>
        const string AdtPort = "/dev/ttyUSB90", FenvoLixPort = "/dev/ttyUSB91";

        /// <summary>
        /// One port of 001 DownloadDataControl.ScanAllDevices: the ADT223A probe, then the FenvoLix
        /// probe; the machine that answered with its type, else null.
        /// </summary>
        static BaseMachine Scan(string port)
        {
            // The template carries only line settings (address 0xff, 9600 baud, 8 data bits, no
            // parity, one stop bit); each probe takes them through CopyParameters.
            BaseMachine baseMachine = new BaseMachine { SerialPort = new MySerialPort { Address = 0xff, BaudRate = 9600, DataBits = 8,
                Parity = Parity.None, StopBits = StopBits.One, PortName = port } };
            ADT223AMachine adt = new ADT223AMachine();
            adt.CopyParameters(baseMachine);
            ReferenceTypeEnum type = adt.GetMachineSoftwareVersion().ReferenceType;
            // The port is closed after each probe, before the next probe runs or the machine is
            // handed back.
            baseMachine.SerialPort.Close();
            // Only a DPC reply means an ADT223A; any other type, including None when nothing
            // answers, falls through to the FenvoLix probe.
            if (type == ReferenceTypeEnum.DPC)
                return adt;
            FenvoLixMachine fenvoLix = new FenvoLixMachine();
            fenvoLix.CopyParameters(baseMachine);
            type = fenvoLix.GetMachineSoftwareVersionByOINTVER().ReferenceType;
            baseMachine.SerialPort.Close();
            // An APC reply to the OINTVER query means a FenvoLix; anything else gives null, as the
            // empty port in the last test does.
            return type == ReferenceTypeEnum.APC ? fenvoLix : null;
        }

        /// <summary>
        /// Builds a 0–100 kPa gauge-pressure instrument with a 4–20 output in the given unit, three
        /// points at 0, 50 and 100 and one repeat; the dial gauge passes a null output unit.
        /// </summary>
        static CalibrationTaskData Task(string name, InstrumentTypeEnum type, string outputUnit)
        {
            InstrumentData uut = new InstrumentData { UutTypeID = type, Identity = name, PType = PressureType.G, InputMinNativeString = "0",
                InputMaxNativeString = "100", InputUnitName = "kPa", InputItemID = 1, OutputMinNativeString = "4", OutputMaxNativeString = "20",
                OutputUnitName = outputUnit, ToleranceNativeValue = "0.25", ResolutionNativeString = "0.01" };
            return new CalibrationTaskData { TaskName = name, UUTData = uut, CalPoints = 3, CalPointsList = new List<double> { 0, 50, 100 }, Repeats = 1 };
        }

        [Fact]
        public void ScanFindsEachKindWithAcceptedVersionModelAndSerial()
        {
            using (new CalibratorStandIn("ADT223A", AdtPort))
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                // Without this check, a missing port link would show only as Scan returning null.
                Assert.Contains(AdtPort, SerialPort.GetPortNames());
                ADT223AMachine adt = Assert.IsType<ADT223AMachine>(Scan(AdtPort));
                // The accepted ADT223A firmware is major version 2 with minor 38 or later;
                // DownloadViewTests shows V02.37 refused.
                Assert.True(adt.ReferenceVersion.MasterVersion == 2 && adt.ReferenceVersion.SecondVersion >= 38);
                Assert.Equal(new[] { "ADT223A", "22300417" }, new[] { adt.GetMachineModel(), adt.GetMachineSequence() });
                Assert.True(adt.CheckPortConnection());

                FenvoLixMachine fenvoLix = Assert.IsType<FenvoLixMachine>(Scan(FenvoLixPort));
                Assert.Equal("APC V02.10", fenvoLix.ReferenceVersion.ToString());
                // Task reads its unit table by the version the scan found.
                Assert.Equal(2, FenvoLixMachine.MajorVersion);
                Assert.Equal(new[] { "FenvoLix", "FL2100358" }, new[] { fenvoLix.GetMachineType(), fenvoLix.GetMachineSequence() });
                // Firmware 2.x reports its lowest -100 kPa as -90.5.
                PressureRange high = fenvoLix.GetHighPressureRange();
                Assert.Equal(new object[] { -90.5, 7000.0, "kPa" }, new object[] { high.Min, high.Max, high.PUnit });
                Assert.True(fenvoLix.CheckPortConnection());
            }
        }

        [Fact]
        public void Adt223aTasksAreCountedReadBackWithResultsAndDeleted()
        {
            using (new CalibratorStandIn("ADT223A", AdtPort))
            {
                ADT223AMachine machine = (ADT223AMachine)Scan(AdtPort);
                ADT223ACalTask task = new ADT223ACalTask();
                // The same task object is parsed again for each name, and each CreateInfo writes
                // it as a new task.
                foreach (string name in new[] { "PT-1", "PT-2" })
                {
                    task.ParseCalTask(Task(name, InstrumentTypeEnum.P_PressureTransmitters, "mA"));
                    machine.SetTopScreen();
                    Assert.True(task.CreateInfo(machine));
                }
                Assert.Equal(2, task.GetTaskCount(machine));

                // ADT223A tasks are indexed from 0 in creation order, so index 0 is PT-1; the
                // FenvoLix tests read their first task at index 1.
                ADT223ACalTask read = task.GetTaskParameter(machine, 0);
                Assert.Equal(new[] { "PT-1", "0", "100", "kPa", "4", "20", "mA" }, new[] { read.UUTData.Identity, read.UUTData.InputMinNativeString,
                    read.UUTData.InputMaxNativeString, read.UUTData.InputUnitName, read.UUTData.OutputMinNativeString, read.UUTData.OutputMaxNativeString, read.UUTData.OutputUnitName });
                Assert.Equal(new List<double> { 0, 50, 100 }, read.CalPointsList);
                Assert.Equal(new[] { TaskExecuteState.Executed, TaskExecuteState.Executed }, new[] { read.IsCalibratedAsFound, read.IsCalibratedAsLeft });
                // The ADT223A reports its maximum errors with two decimals; the FenvoLix test
                // below expects three, "0.200" and "0.050".
                Assert.Equal(new[] { "0.20", "0.05" }, new[] { read.MaxErrorAsFound, read.MaxErrorAsLeft });

                Assert.True(read.DeleteInfo(machine));
                // Deleting the first task moves PT-2 up to index 0.
                Assert.Equal("PT-2", task.GetTaskParameter(machine, 0).UUTData.Identity);
                Assert.True(task.DeleteAllTaskInfo(machine));
                Assert.Equal(0, task.GetTaskCount(machine));
            }
        }

        [Fact]
        public void FenvoLixTasksAreCountedPerKindReadBackWithResultsAndDeleted()
        {
            using (new CalibratorStandIn("FenvoLix", FenvoLixPort))
            {
                FenvoLixMachine machine = (FenvoLixMachine)Scan(FenvoLixPort);
                machine.TemperatureArray = new List<TemperatureUnit>();
                FenvoLixDialPressureGaugeTaskInfo dial = new FenvoLixDialPressureGaugeTaskInfo();
                dial.ParseCalTask(Task("PG-1", InstrumentTypeEnum.P_DialPressureGauges, null));
                Assert.True(dial.CreateInfo(machine));
                FenvoLixPressureTransmitterTaskInfo transmitter = new FenvoLixPressureTransmitterTaskInfo();
                transmitter.ParseCalTask(Task("PT-1", InstrumentTypeEnum.P_PressureTransmitters, "mA"));
                Assert.True(transmitter.CreateInfo(machine));
                // Each task-info class counts only its own kind: one dial gauge and one
                // transmitter.
                Assert.Equal(new[] { 1, 1 }, new[] { dial.GetTaskCount(machine), transmitter.GetTaskCount(machine) });

                FenvoLixDialPressureGaugeTaskInfo dialRead = dial.GetTaskParameter(machine, 1);
                Assert.Equal(new[] { "PG-1", "0", "100", "kPa" }, new[] { dialRead.TaskName, dialRead.UUTData.InputMinNativeString, dialRead.UUTData.InputMaxNativeString, dialRead.UUTData.InputUnitName });
                Assert.Equal(new List<double> { 0, 50, 100 }, dialRead.CalPointsList);
                Assert.Equal(new[] { TaskExecuteState.Executed, TaskExecuteState.Executed }, new[] { dialRead.IsCalibratedAsFound, dialRead.IsCalibratedAsLeft });
                Assert.Equal(new[] { "0.200", "0.050" }, new[] { dialRead.MaxReadingErrorAsFound, dialRead.MaxReadingErrorAsLeft });
                FenvoLixPressureTransmitterTaskInfo transmitterRead = transmitter.GetTaskParameter(machine, 1);
                Assert.Equal(new[] { "4", "20", "mA" }, new[] { transmitterRead.UUTData.OutputMinNativeString, transmitterRead.UUTData.OutputMaxNativeString, transmitterRead.UUTData.OutputUnitName });
                Assert.Equal(new[] { "0.200", "0.050" }, new[] { transmitterRead.MaxReadingErrorAsFound, transmitterRead.MaxReadingErrorAsLeft });

                Assert.True(dialRead.DeleteInfo(machine));
                Assert.Equal(new[] { 0, 1 }, new[] { dial.GetTaskCount(machine), transmitter.GetTaskCount(machine) });
                // The base class deletes every kind at once, so the transmitter count falls to 0
                // as well.
                Assert.True(new FenvoLixTaskInfoBase().DeleteAllTaskInfo(machine));
                Assert.Equal(0, transmitter.GetTaskCount(machine));
            }
        }

        [Fact]
        public void CommandsToAPortWithNothingBehindItFail()
        {
            // No process is started on /dev/ttyUSB89, so neither probe gets DPC or APC and Scan
            // gives null.
            Assert.Null(Scan("/dev/ttyUSB89"));
            FenvoLixMachine machine = new FenvoLixMachine(new MySerialPort("/dev/ttyUSB89") { Address = 0xff });
            bool? connected = null;
            // connected stays null unless the event fires, and Assert.False fails on a null bool?,
            // so the check below also proves the event reported the failed connection.
            machine.SerialPort.CheckSerialPortConnectionEvent += args => connected = args.ConnectionState;
            Assert.False(machine.CheckPortConnection());
            Assert.False(connected);
            // Failed commands give a count of 0 and a null task rather than throwing.
            Assert.Equal(0, new FenvoLixPressureTransmitterTaskInfo().GetTaskCount(machine));
            Assert.Null(new FenvoLixPressureTransmitterTaskInfo().GetTaskParameter(machine, 1));
        }
    }
}
