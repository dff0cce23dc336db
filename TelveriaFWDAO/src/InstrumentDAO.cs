/*
 * Reads and writes instruments in tb_Instrument. Reads join the three lookup tables to add
 * ManufacturerTag, LocationTag and CustomerTag next to the stored IDs. Inserts and updates build
 * their SQL from the Columns list, so the caller's parameter array must hold @UUTID plus one
 * parameter for every entry in Columns. Smaller updates change only the calibration dates or the
 * update time.
 */
using System.Data;
using System.Data.SQLite;
using Telveria.FW.BaseDAO;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 被校仪器 (tb_Instrument)
    /// </summary>
    public class InstrumentDAO
    {
        /// <summary>
        /// Written columns; each has a parameter of the same name with '@'.
        /// </summary>
        private static readonly string[] Columns =
        {
            "Identity", "UutTypeID", "Description", "Model", "SerialNumber", "ManufacturerID", "LocationID", "CustomerID", "Remarks",
            "PType", "CalibrationFrequency", "FirstCalDate", "LastCalDate", "NextCalDate", "UpdateDateTime",
            "InputItemID", "InputItemName", "InputAppNumber", "InputUnitName", "InputMinNativeString", "InputMaxNativeString", "InputDataBits", "InputDecimals",
            "OutputItemID", "OutputItemName", "OutputAppNumber", "OutputUnitName", "OutputMinNativeString", "OutputMaxNativeString", "OutputDataBits", "OutputDecimals",
            "ToleranceNativeValue", "ReadErrorValue", "FSPercent", "ResolutionNativeString", "SetPointNativeString", "NumberDecimalSeparator"
        };

        /// <summary>
        /// 查询仪器; queryText is empty or a WHERE clause over the tb_Instrument columns.
        /// </summary>
        public DataTable GetInstrumentDataList(string queryText, params SQLiteParameter[] paramArray)
        {
            // The LEFT JOINs keep an instrument whose lookup ID has no matching row, with that Tag
            // column NULL. queryText sits between the joins and ORDER BY, so it may also refer to
            // the aliases m, l and c.
            return SQLiteDataHelper.Query("SELECT i.*, m.Tag AS ManufacturerTag, l.Tag AS LocationTag, c.Tag AS CustomerTag FROM tb_Instrument i " +
                "LEFT JOIN tb_Manufacturer m ON m.ID = i.ManufacturerID LEFT JOIN tb_Location l ON l.ID = i.LocationID LEFT JOIN tb_Customer c ON c.ID = i.CustomerID " +
                queryText + " ORDER BY UUTID", paramArray);
        }

        public bool InsertInstrumentData(SQLiteParameter[] paramArray)
        {
            // UUTID is written first because it is the key and is not in Columns; joined, the
            // statement reads (UUTID, Identity, UutTypeID, …) VALUES (@UUTID, @Identity,
            // @UutTypeID, …).
            return SQLiteDataHelper.ExecuteSql("INSERT INTO tb_Instrument (UUTID, " + string.Join(", ", Columns) + ") VALUES (@UUTID, @" + string.Join(", @", Columns) + ")", paramArray) == 1;
        }

        public bool UpdateInstrumentData(SQLiteParameter[] paramArray)
        {
            // Each entry becomes "Name = @Name", for example "Identity = @Identity"; UUTID serves
            // only as the key and cannot be changed here.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_Instrument SET " + string.Join(", ", System.Array.ConvertAll(Columns, c => c + " = @" + c)) + " WHERE UUTID = @UUTID", paramArray) == 1;
        }

        public bool DeleteInstrumentData(int uutID)
        {
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_Instrument WHERE UUTID = @UUTID", new SQLiteParameter("@UUTID", uutID));
            // True whatever the row count.
            return true;
        }

        /// <summary>
        /// 下一个可用的UUTID
        /// </summary>
        public int GetMaxUUTID()
        {
            // Gives 1 for an empty table, otherwise one above the highest UUTID.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(UUTID), 0) + 1 FROM tb_Instrument"));
        }

        public bool UpdateUUTCalibrationDate(int uutID, string lastCalDate, string nextCalDate, string updateDateTime)
        {
            // The dates arrive as strings, so the caller chooses their format; the result is false
            // when no instrument has this UUTID.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_Instrument SET LastCalDate = @LastCalDate, NextCalDate = @NextCalDate, UpdateDateTime = @UpdateDateTime WHERE UUTID = @UUTID",
                new SQLiteParameter("@LastCalDate", lastCalDate), new SQLiteParameter("@NextCalDate", nextCalDate),
                new SQLiteParameter("@UpdateDateTime", updateDateTime), new SQLiteParameter("@UUTID", uutID)) == 1;
        }

        public bool UpdateUUTUpdateDateTime(int uutID, string updateDateTime)
        {
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_Instrument SET UpdateDateTime = @UpdateDateTime WHERE UUTID = @UUTID",
                new SQLiteParameter("@UpdateDateTime", updateDateTime), new SQLiteParameter("@UUTID", uutID)) == 1;
        }

        public int GetInstrumentsCount()
        {
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT COUNT(*) FROM tb_Instrument"));
        }
    }
}
