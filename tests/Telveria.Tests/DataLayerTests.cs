/*
 * Exercises the data layer on each test's fresh database: ScriptUpdate's version tracking and
 * rollback, and the UIProcess and controller classes that save and read tasks, the download list,
 * instruments, references and certificate numbers. New rows take their IDs from the matching
 * GetMax…ID call, which gives the next free ID. The helpers AddInstrument and NewTask build the
 * rows; NewTask sets every task field, so a property-by-property comparison covers the whole round
 * trip. The Database collection keeps xUnit from running these tests in parallel with other
 * classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.Controller;
using Telveria.FW.UIProcess;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// Each test gets a fresh database in a temporary folder, built by ScriptUpdate from the
    /// shipped SQL scripts, the way Program.cs builds it.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests : TempDatabaseTests
    {

        [Fact]
        public void ScriptUpdateRunsEachScriptOnceAndReportsABrokenOne()
        {
            // Running the scripts again over the built database succeeds and leaves the version at
            // 1; three temperature units show the seeded rows were not added a second time.
            Assert.True(SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", Scripts));
            Assert.Equal(1, SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT Version FROM tb_DBVersion WHERE Name = 'TelveriaCal'")));
            Assert.Equal(3, new MasterUIProcess().GetTemperatureUnitList().Count);

            string broken = Path.Combine(_folder, "scripts");
            Directory.CreateDirectory(broken);
            File.Copy(Path.Combine(Scripts, "001.sql"), Path.Combine(broken, "001.sql"));
            // 002.sql creates a table and then inserts into a table that does not exist, so the
            // script fails partway.
            File.WriteAllText(Path.Combine(broken, "002.sql"), "CREATE TABLE tb_New (ID INTEGER); INSERT INTO tb_Missing VALUES (1);");
            Assert.False(SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", broken));
            // tb_New is absent and the version stays at 1, so the failing script's earlier
            // statement was undone and its version not recorded.
            Assert.Null(SQLiteDataHelper.GetSingle("SELECT name FROM sqlite_master WHERE name = 'tb_New'"));
            Assert.Equal(1, SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT Version FROM tb_DBVersion")));
        }

        [Fact]
        public void TaskSavedThroughUIProcessReadsBackEqual()
        {
            InstrumentData uut = AddInstrument("TT-101", new DateTime(2030, 1, 1));
            CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();
            // GetMaxCalTaskID gives the next free ID: after a task with ID N is saved it returns N
            // + 1, as the last assert checks.
            CalibrationTaskData task = NewTask(uut, process.GetMaxCalTaskID());
            Assert.True(process.InsertCalTask(task));

            CalibrationTaskData read = process.GetCalTasks(uut).Single();
            // Every property but CalPointsList is compared by value, and the list is compared item
            // by item; the ':' and ',' in the text fields check that the stored form keeps them.
            foreach (var property in typeof(CalibrationTaskData).GetProperties().Where(p => p.Name != "CalPointsList"))
                Assert.Equal(property.GetValue(task), property.GetValue(read));
            Assert.Equal(task.CalPointsList, read.CalPointsList);

            task.TaskName = "renamed";
            Assert.True(process.UpdateCalTask(task));
            Assert.Equal("renamed", process.GetCalTasks(uut).Single().TaskName);
            Assert.Equal(task.TaskID + 1, process.GetMaxCalTaskID());
        }

        [Fact]
        public void DownloadListAddsOnceRemovesAndCountsForTheDemoCap()
        {
            InstrumentData uut = AddInstrument("TT-102", new DateTime(2030, 1, 1));
            CalibrationTaskUIProcess process = new CalibrationTaskUIProcess();
            List<int> ids = new List<int>();
            // Each task is put on schedule 1's list twice, and the count below equals the cap, so
            // the second add succeeds without adding a row.
            for (int i = 0; i < Constant.MAXIMUM_DEMO_TASKS_COUNT; i++)
            {
                CalibrationTaskData task = NewTask(uut, process.GetMaxCalTaskID());
                process.InsertCalTask(task);
                Assert.True(process.InsertDownloadTaskList(1, task.TaskID));
                Assert.True(process.InsertDownloadTaskList(1, task.TaskID));
                ids.Add(task.TaskID);
            }
            Assert.Equal(Constant.MAXIMUM_DEMO_TASKS_COUNT, process.GetDownloadTaskDataCount());

            List<CalibrationTaskData> listed = process.GetADTDownloadTaskList();
            // The list comes back in the order the tasks were queued, each with its instrument and
            // schedule.
            Assert.Equal(ids, listed.Select(t => t.TaskID));
            Assert.Equal("TT-102", listed[0].UUTData.Identity);
            Assert.Equal(1, listed[0].DownloadScheduleData.Id);

            Assert.True(process.DeleteDownloadTaskList(1, ids[0]));
            Assert.True(process.DeleteCalTask(ids[1]));
            // Removing one entry and deleting another task each drop the count by one, giving the
            // cap minus 2.
            Assert.Equal(Constant.MAXIMUM_DEMO_TASKS_COUNT - 2, process.GetDownloadTaskDataCount());
            Assert.False(process.CheckExistDownloadTaskData(ids[0]));
        }

        [Fact]
        public void InstrumentsAreSavedUpdatedAndFoundByTheScheduleWhereText()
        {
            CommonUIProcess common = new CommonUIProcess();
            ManufacturerData maker = new ManufacturerData { ID = common.GetMaxManufacturerID(), Tag = "Acme" };
            Assert.True(common.InsertManufacturerData(maker));
            InstrumentData due = AddInstrument("PG-1", new DateTime(2030, 3, 10), maker);
            AddInstrument("PG-2", new DateTime(2030, 6, 1));

            InstrumentUIProcess process = new InstrumentUIProcess();
            // The where text is written the way the schedule view writes it, with "s" format
            // dates; March 2030 holds PG-1 (10 March) but not PG-2 (1 June).
            string where = string.Format("WHERE  NextCalDate >='{0}'\r\nAND  NextCalDate <='{1}'\r\n",
                new DateTime(2030, 3, 1).ToString("s"), new DateTime(2030, 3, 31, 23, 59, 59).ToString("s"));
            InstrumentData found = process.GetInstrumentDataList(where).Single();
            Assert.Equal("PG-1", found.Identity);
            Assert.Equal("Acme", found.Manufacturer.Tag);
            // Location was never set, so it reads back as null.
            Assert.Null(found.Location);
            Assert.Equal(due.NextCalDate, found.NextCalDate);

            due.Identity = "PG-1B";
            Assert.True(process.UpdateInstrumentData(due));
            Assert.Single(process.GetInstrumentDataList("WHERE  Identity  LIKE '%1B%'\r\n"));
            // Identity lookups also match the instrument type; PG-1B is a dial gauge, so asking
            // for pressure switches finds nothing.
            Assert.True(process.CheckExistInstrumentDataByIdentity("PG-1B", InstrumentTypeEnum.P_DialPressureGauges));
            Assert.Empty(process.GetInstrumentDataListByIdentity("PG-1B", InstrumentTypeEnum.P_PressureSwitches));
            // An unknown UUT ID gives null, not an empty list.
            Assert.Null(process.GetInstrumentDataListByUUT(99));
            Assert.Equal(2, process.GetInstrumentsCount());
        }

        [Fact]
        public void ReferenceIsInsertedAndFoundBySerialNumber()
        {
            ReferenceUIProcess process = new ReferenceUIProcess();
            ReferenceData reference = new ReferenceData
            {
                ReferenceID = process.GetMaxEquipmentID(), SerialNumber = "SN-42", Model = "ADT223A",
                ReferenceVersion = new ReferenceVersionStruct { ReferenceType = ReferenceTypeEnum.DPC, MasterVersion = 2, SecondVersion = 38 },
                Expires = new DateTime(2031, 5, 6), UpdateDateTime = new DateTime(2024, 1, 2, 3, 4, 5)
            };
            Assert.True(process.InsertEquipmentData(reference));

            ReferenceData found = process.GetEquipmentDataListBySerialNumber("SN-42");
            Assert.Equal(reference.ReferenceID, found.ReferenceID);
            // The version struct is stored and read back equal.
            Assert.Equal(reference.ReferenceVersion, found.ReferenceVersion);
            Assert.Equal(reference.Expires, found.Expires);
            Assert.Null(process.GetEquipmentDataListBySerialNumber("SN-43"));

            // The edit form sends no version; the stored one stays.
            Assert.True(process.UpdateEquipmentData(new ReferenceData { ReferenceID = reference.ReferenceID, SerialNumber = "SN-42", Model = "ADT223A", Accuracy = "0.02%" }));
            found = process.GetEquipmentDataListBySerialNumber("SN-42");
            Assert.Equal("0.02%", found.Accuracy);
            Assert.Equal(reference.ReferenceVersion, found.ReferenceVersion);
            // There is still one reference, because the update changed the row and added none.
            Assert.Equal(1, process.GetEquipmentCount());
        }

        [Fact]
        public void CertificateNumberIsSetIncrementedAndFormatted()
        {
            CertificateController controller = new CertificateController();
            // Prefix "CAL", next number 42 padded to 6 digits and postfix "-A" give "CAL" +
            // "000042" + "-A".
            Assert.True(controller.UpdateCertNo(new Dictionary<string, object> { { "prefix", "CAL" }, { "postfix", "-A" }, { "certnextno", 42 }, { "certlength", 6 }, { "id", 1 } }));
            Assert.Equal("CAL000042-A", controller.GetCertificateNo().ToString());
            // UpdateCertificateNumber moves the next number on by one, to 43.
            Assert.True(controller.UpdateCertificateNumber());
            Assert.Equal("CAL000043-A", controller.GetCertificateNo().ToString());
        }

        /// <summary>
        /// Inserts a 0–100 kPa dial gauge with the next free UUT ID and the given due date, with a
        /// manufacturer when one is passed.
        /// </summary>
        static InstrumentData AddInstrument(string identity, DateTime nextCalDate, ManufacturerData maker = null)
        {
            InstrumentUIProcess process = new InstrumentUIProcess();
            InstrumentData uut = new InstrumentData
            {
                UUTID = process.GetMaxUUTID(), Identity = identity, UutTypeID = InstrumentTypeEnum.P_DialPressureGauges,
                Manufacturer = maker, InputUnitName = "kPa", InputMinNativeString = "0", InputMaxNativeString = "100",
                FirstCalDate = new DateTime(2024, 1, 1), LastCalDate = new DateTime(2024, 1, 1), NextCalDate = nextCalDate, UpdateDateTime = DateTime.Today
            };
            Assert.True(process.InsertInstrumentData(uut));
            return uut;
        }

        /// <summary>
        /// A task with every field set; text fields hold the ':' and ',' that separate fields.
        /// </summary>
        static CalibrationTaskData NewTask(InstrumentData uut, int id)
        {
            // Native values carry the separator too ("0,5", "20,1") alongside
            // NumberDecimalSeparator ",". TemperatureValue goes through float, so the expected
            // value already has float precision. The long fraction in CalPointsList checks that
            // the points keep their digits.
            return new CalibrationTaskData
            {
                TaskID = id, TaskName = "Task: a, b", UUTData = uut, Operator = "Op:1,2%", TemperatureValue = (double)(float)23.3m,
                TemperatureUnitTag = "℃", Humidity = 45.5, HumidityUnitTag = "%RH", CreateDateTime = new DateTime(2024, 2, 3, 4, 5, 6),
                UpdateDateTime = new DateTime(2024, 2, 3, 4, 5, 7), CalPoints = 3, CalPointsList = new List<double> { 0, 33.3333333333333, 100 },
                Repeats = 2, TransferFun = TransferFunction.SquareRoot, SwitchOptions = SwitchOptionsEnum.Closed, SwitchActionType = STActionType.Low,
                SwitchErrorNativeString = "0,5", CJCMode = CJCModeEnum.Ext_Ref, CJCNativeValue = "20,1", ToleranceNativeValue = "0.25",
                ToleranceDecimals = 3, InputDataBits = 5, InputDecimals = 2, OutputDataBits = 6, OutputDecimals = 4, OutputUnitName = "m³",
                Total = 1234.5, PulseFrequency = 0.1f, KFactor = 2.5f, MeasureItem = MeasureItemIPConverter.Ext_PM, NumberDecimalSeparator = ",",
                HartProcess = HartProcessType.HartAO, DataFormat = DataFormatEnum.Scale, Tapped = Tapping.Enable
            };
        }
    }
}
