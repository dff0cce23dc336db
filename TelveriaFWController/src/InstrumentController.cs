/*
 * Maps instrument rows between the database and InstrumentData objects. Every read goes through
 * the private GetInstrumentDataList, which hands a WHERE fragment and its parameters to
 * InstrumentDAO and turns each returned DataRow into an InstrumentData. Inserts and updates go
 * through GetParameters, which builds one parameter per column. Each public method creates its own
 * InstrumentDAO, so no state is kept between calls. Dates are written as sortable "s" text and
 * enums as their int values, and the row mapping reads them back the same way.
 */
namespace Telveria.FW.Controller
{
    using Telveria.FW.ApplicationData;
    using Telveria.FW.Common;
    using Telveria.FW.DAO;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Loads and saves the instruments under calibration (UUT).
    /// </summary>
    public class InstrumentController
    {
        /// <summary>
        /// 依据查询条件获取设备列表 (queryText: empty or a WHERE clause)
        /// </summary>
        public List<InstrumentData> GetInstrumentDataList(string queryText)
        {
            // The explicit empty array is needed: a call with only queryText would bind to this
            // one-argument overload instead of the private params one and recurse without end.
            return GetInstrumentDataList(queryText, new SQLiteParameter[0]);
        }

        public List<InstrumentData> GetInstrumentDataListByTimeSpan(DateTime startCalDate, DateTime endCalDate)
        {
            // Dates are compared as "s" text (yyyy-MM-ddTHH:mm:ss), which sorts like the dates
            // themselves because GetParameters stores them in the same format. Both bounds are
            // inclusive, but an end at midnight drops later times on that day: "…T09:00:00" is
            // greater than "…T00:00:00".
            return GetInstrumentDataList("WHERE NextCalDate >= @StartCalDate AND NextCalDate <= @EndCalDate",
                new SQLiteParameter("@StartCalDate", startCalDate.ToString("s")), new SQLiteParameter("@EndCalDate", endCalDate.ToString("s")));
        }

        /// <summary>
        /// 依据UUTID获取设备, null when there is none
        /// </summary>
        public InstrumentData GetInstrumentDataListByUUT(int uutID)
        {
            List<InstrumentData> list = GetInstrumentDataList("WHERE UUTID = @UUTID", new SQLiteParameter("@UUTID", uutID));
            // When several rows match, the first one in the result is taken.
            return list.Count > 0 ? list[0] : null;
        }

        public List<InstrumentData> GetInstrumentDataListByIdentity(string identity)
        {
            // Matches the identity text only, so instruments of every type with that identity are
            // returned.
            return GetInstrumentDataList("WHERE Identity = @Identity", new SQLiteParameter("@Identity", identity));
        }

        public List<InstrumentData> GetInstrumentDataListByIdentity(string identity, InstrumentTypeEnum uutType)
        {
            // The type is compared as its int value, the way UutTypeID is stored.
            return GetInstrumentDataList("WHERE Identity = @Identity AND UutTypeID = @UutTypeID",
                new SQLiteParameter("@Identity", identity), new SQLiteParameter("@UutTypeID", (int)uutType));
        }

        public List<InstrumentData> GetInstrumentDataListByUUTTypeID(int uutTypeID)
        {
            return GetInstrumentDataList("WHERE UutTypeID = @UutTypeID", new SQLiteParameter("@UutTypeID", uutTypeID));
        }

        public bool CheckExistInstrumentData(string identity)
        {
            // Matches on identity across all instrument types; the overload below also requires
            // the type to match.
            return GetInstrumentDataListByIdentity(identity).Count > 0;
        }

        public bool CheckExistInstrumentDataByIdentity(string identity, InstrumentTypeEnum uutType)
        {
            return GetInstrumentDataListByIdentity(identity, uutType).Count > 0;
        }

        public bool CheckExistInstrumentData(InstrumentData uutGeneralData)
        {
            // Uses the identity and type of the given data; its UUTID plays no part, so a record
            // that is already stored is found as well.
            return CheckExistInstrumentDataByIdentity(uutGeneralData.Identity, uutGeneralData.UutTypeID);
        }

        public bool InsertInstrumentData(InstrumentData uutGeneralData)
        {
            return new InstrumentDAO().InsertInstrumentData(GetParameters(uutGeneralData));
        }

        public bool UpdateInstrumentData(InstrumentData uutGeneralData)
        {
            // Sends the same full parameter set as an insert, so every column, UUTID included,
            // comes from the object.
            return new InstrumentDAO().UpdateInstrumentData(GetParameters(uutGeneralData));
        }

        public bool DeleteInstrumentData(InstrumentData uutGeneralData)
        {
            // Only the UUTID of the data is used.
            return new InstrumentDAO().DeleteInstrumentData(uutGeneralData.UUTID);
        }

        /// <summary>
        /// 获取下一个可用的UUTID
        /// </summary>
        public int GetMaxUUTID()
        {
            return new InstrumentDAO().GetMaxUUTID();
        }

        public bool UpdateUUTCalibrationDate(InstrumentData uutInstrumentData)
        {
            // Writes only the last and next calibration dates and the update time, each as "s"
            // text; the update time written is whatever UpdateDateTime the object holds.
            return new InstrumentDAO().UpdateUUTCalibrationDate(uutInstrumentData.UUTID, uutInstrumentData.LastCalDate.ToString("s"),
                uutInstrumentData.NextCalDate.ToString("s"), uutInstrumentData.UpdateDateTime.ToString("s"));
        }

        public bool UpdateUUTUpdateDateTime(int uutID, DateTime updateDateTime)
        {
            // Only this instrument's update time is written, as "s" text.
            return new InstrumentDAO().UpdateUUTUpdateDateTime(uutID, updateDateTime.ToString("s"));
        }

        /// <summary>
        /// 依据任务名称及类型获取设备, null when there is none
        /// </summary>
        public InstrumentData GetInstrumentDataByTaskName(string taskName, InstrumentTypeEnum uutType)
        {
            // Selects instruments of the given type whose UUTID appears in a calibration task with
            // this name; when several do, the first row in the result wins.
            List<InstrumentData> list = GetInstrumentDataList("WHERE UutTypeID = @UutTypeID AND UUTID IN (SELECT UUTID FROM tb_CalibrationTask WHERE TaskName = @TaskName)",
                new SQLiteParameter("@UutTypeID", (int)uutType), new SQLiteParameter("@TaskName", taskName));
            return list.Count > 0 ? list[0] : null;
        }

        public int GetInstrumentsCount()
        {
            return new InstrumentDAO().GetInstrumentsCount();
        }

        private static List<InstrumentData> GetInstrumentDataList(string queryText, params SQLiteParameter[] paramArray)
        {
            // An empty result table gives an empty list, never null.
            List<InstrumentData> uutList = new List<InstrumentData>();
            DataTable resultValueTable = new InstrumentDAO().GetInstrumentDataList(queryText, paramArray);
            foreach (DataRow row in resultValueTable.Rows)
            {
                InstrumentData uut = new InstrumentData();
                uut.UUTID = CommonMethod.GetDataRowFieldValueToInt32(row, "UUTID");
                uut.Identity = CommonMethod.GetDataRowFieldValueToString(row, "Identity");
                // The stored int is cast to the enum without checking, so a number with no named
                // member still yields a value.
                uut.UutTypeID = (InstrumentTypeEnum)CommonMethod.GetDataRowFieldValueToInt32(row, "UutTypeID");
                uut.Description = CommonMethod.GetDataRowFieldValueToString(row, "Description");
                uut.Model = CommonMethod.GetDataRowFieldValueToString(row, "Model");
                uut.SerialNumber = CommonMethod.GetDataRowFieldValueToString(row, "SerialNumber");
                // The ID column is read directly, and the DataRow indexer throws when the result
                // has no such column, so the query must select ManufacturerID, LocationID and
                // CustomerID. A DBNull ID leaves the reference null, and its tag is then not read.
                if (row["ManufacturerID"] != DBNull.Value)
                {
                    // Only ID and Tag are set on the new object.
                    uut.Manufacturer = new ManufacturerData { ID = CommonMethod.GetDataRowFieldValueToInt32(row, "ManufacturerID"), Tag = CommonMethod.GetDataRowFieldValueToString(row, "ManufacturerTag") };
                }
                if (row["LocationID"] != DBNull.Value)
                {
                    uut.Location = new LocationData { ID = CommonMethod.GetDataRowFieldValueToInt32(row, "LocationID"), Tag = CommonMethod.GetDataRowFieldValueToString(row, "LocationTag") };
                }
                if (row["CustomerID"] != DBNull.Value)
                {
                    uut.Customer = new CustomerData { ID = CommonMethod.GetDataRowFieldValueToInt32(row, "CustomerID"), Tag = CommonMethod.GetDataRowFieldValueToString(row, "CustomerTag") };
                }
                uut.Remarks = CommonMethod.GetDataRowFieldValueToString(row, "Remarks");
                // PType and CalibrationFrequency are cast from int in the same unchecked way as
                // the type above.
                uut.PType = (PressureType)CommonMethod.GetDataRowFieldValueToInt32(row, "PType");
                uut.CalibrationFrequency = (CalibrationFrequencyEnum)CommonMethod.GetDataRowFieldValueToInt32(row, "CalibrationFrequency");
                uut.FirstCalDate = CommonMethod.GetDataRowFieldValueToDateTime(row, "FirstCalDate");
                uut.LastCalDate = CommonMethod.GetDataRowFieldValueToDateTime(row, "LastCalDate");
                uut.NextCalDate = CommonMethod.GetDataRowFieldValueToDateTime(row, "NextCalDate");
                uut.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                // Input and output items carry their own item ID, name, device number, unit, range
                // text, data bits and decimals, copied from the row rather than looked up from the
                // item table.
                uut.InputItemID = CommonMethod.GetDataRowFieldValueToInt32(row, "InputItemID");
                uut.InputItemName = CommonMethod.GetDataRowFieldValueToString(row, "InputItemName");
                uut.InputAppNumber = CommonMethod.GetDataRowFieldValueToInt32(row, "InputAppNumber");
                uut.InputUnitName = CommonMethod.GetDataRowFieldValueToString(row, "InputUnitName");
                // Range limits, tolerance, resolution and set points stay as the stored text, with
                // NumberDecimalSeparator kept alongside them; no number is parsed here.
                uut.InputMinNativeString = CommonMethod.GetDataRowFieldValueToString(row, "InputMinNativeString");
                uut.InputMaxNativeString = CommonMethod.GetDataRowFieldValueToString(row, "InputMaxNativeString");
                uut.InputDataBits = CommonMethod.GetDataRowFieldValueToInt32(row, "InputDataBits");
                uut.InputDecimals = CommonMethod.GetDataRowFieldValueToInt32(row, "InputDecimals");
                uut.OutputItemID = CommonMethod.GetDataRowFieldValueToInt32(row, "OutputItemID");
                uut.OutputItemName = CommonMethod.GetDataRowFieldValueToString(row, "OutputItemName");
                uut.OutputAppNumber = CommonMethod.GetDataRowFieldValueToInt32(row, "OutputAppNumber");
                uut.OutputUnitName = CommonMethod.GetDataRowFieldValueToString(row, "OutputUnitName");
                uut.OutputMinNativeString = CommonMethod.GetDataRowFieldValueToString(row, "OutputMinNativeString");
                uut.OutputMaxNativeString = CommonMethod.GetDataRowFieldValueToString(row, "OutputMaxNativeString");
                uut.OutputDataBits = CommonMethod.GetDataRowFieldValueToInt32(row, "OutputDataBits");
                uut.OutputDecimals = CommonMethod.GetDataRowFieldValueToInt32(row, "OutputDecimals");
                uut.ToleranceNativeValue = CommonMethod.GetDataRowFieldValueToString(row, "ToleranceNativeValue");
                uut.ReadErrorValue = CommonMethod.GetDataRowFieldValueToString(row, "ReadErrorValue");
                uut.FSPercent = CommonMethod.GetDataRowFieldValueToString(row, "FSPercent");
                uut.ResolutionNativeString = CommonMethod.GetDataRowFieldValueToString(row, "ResolutionNativeString");
                uut.SetPointNativeString = CommonMethod.GetDataRowFieldValueToString(row, "SetPointNativeString");
                uut.NumberDecimalSeparator = CommonMethod.GetDataRowFieldValueToString(row, "NumberDecimalSeparator");
                uutList.Add(uut);
            }
            return uutList;
        }

        /// <summary>
        /// One parameter per tb_Instrument column; dates as "s" text, enums as int.
        /// </summary>
        private static SQLiteParameter[] GetParameters(InstrumentData uut)
        {
            // Manufacturer, Location and Customer are optional: a null reference sends a null
            // value instead of an ID, the counterpart of the DBNull checks in the mapping above.
            // The cast to object gives each conditional a type it can share with null.
            return new SQLiteParameter[]
            {
                new SQLiteParameter("@UUTID", uut.UUTID),
                new SQLiteParameter("@Identity", uut.Identity),
                new SQLiteParameter("@UutTypeID", (int)uut.UutTypeID),
                new SQLiteParameter("@Description", uut.Description),
                new SQLiteParameter("@Model", uut.Model),
                new SQLiteParameter("@SerialNumber", uut.SerialNumber),
                new SQLiteParameter("@ManufacturerID", uut.Manufacturer == null ? null : (object)uut.Manufacturer.ID),
                new SQLiteParameter("@LocationID", uut.Location == null ? null : (object)uut.Location.ID),
                new SQLiteParameter("@CustomerID", uut.Customer == null ? null : (object)uut.Customer.ID),
                new SQLiteParameter("@Remarks", uut.Remarks),
                new SQLiteParameter("@PType", (int)uut.PType),
                new SQLiteParameter("@CalibrationFrequency", (int)uut.CalibrationFrequency),
                new SQLiteParameter("@FirstCalDate", uut.FirstCalDate.ToString("s")),
                new SQLiteParameter("@LastCalDate", uut.LastCalDate.ToString("s")),
                new SQLiteParameter("@NextCalDate", uut.NextCalDate.ToString("s")),
                new SQLiteParameter("@UpdateDateTime", uut.UpdateDateTime.ToString("s")),
                new SQLiteParameter("@InputItemID", uut.InputItemID),
                new SQLiteParameter("@InputItemName", uut.InputItemName),
                new SQLiteParameter("@InputAppNumber", uut.InputAppNumber),
                new SQLiteParameter("@InputUnitName", uut.InputUnitName),
                new SQLiteParameter("@InputMinNativeString", uut.InputMinNativeString),
                new SQLiteParameter("@InputMaxNativeString", uut.InputMaxNativeString),
                new SQLiteParameter("@InputDataBits", uut.InputDataBits),
                new SQLiteParameter("@InputDecimals", uut.InputDecimals),
                new SQLiteParameter("@OutputItemID", uut.OutputItemID),
                new SQLiteParameter("@OutputItemName", uut.OutputItemName),
                new SQLiteParameter("@OutputAppNumber", uut.OutputAppNumber),
                new SQLiteParameter("@OutputUnitName", uut.OutputUnitName),
                new SQLiteParameter("@OutputMinNativeString", uut.OutputMinNativeString),
                new SQLiteParameter("@OutputMaxNativeString", uut.OutputMaxNativeString),
                new SQLiteParameter("@OutputDataBits", uut.OutputDataBits),
                new SQLiteParameter("@OutputDecimals", uut.OutputDecimals),
                new SQLiteParameter("@ToleranceNativeValue", uut.ToleranceNativeValue),
                new SQLiteParameter("@ReadErrorValue", uut.ReadErrorValue),
                new SQLiteParameter("@FSPercent", uut.FSPercent),
                new SQLiteParameter("@ResolutionNativeString", uut.ResolutionNativeString),
                new SQLiteParameter("@SetPointNativeString", uut.SetPointNativeString),
                new SQLiteParameter("@NumberDecimalSeparator", uut.NumberDecimalSeparator),
            };
        }
    }
}
