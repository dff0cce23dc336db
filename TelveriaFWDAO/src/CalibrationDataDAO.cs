/*
 * Reads and writes rows of tb_CalibrationData, kept per instrument UUTID, through the shared
 * SQLiteDataHelper. Callers build the parameter arrays for insert and update, so their @names must
 * match the statements here. New IDs come from GetMaxCalDataID before an insert.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 校准数据 (tb_CalibrationData)
    /// </summary>
    public class CalibrationDataDAO
    {
        public DataTable GetCalData(int uutID)
        {
            // Rows come back in TaskID order; in this table the TaskID column holds the data ID
            // that GetMaxCalDataID allocates.
            return SQLiteDataHelper.Query("SELECT TaskID, DataContent, NewDataStruct, ReferenceSN, ReferenceVersion, CalDateAsFound, CalDateAsLeft, UpdateDateTime FROM tb_CalibrationData WHERE UUTID = @UUTID ORDER BY TaskID",
                new SQLiteParameter("@UUTID", uutID));
        }

        public bool InsertCalData(SQLiteParameter[] paramArray)
        {
            // The parameter named @ID fills the TaskID column, and the result is true only when
            // one row was inserted.
            return SQLiteDataHelper.ExecuteSql("INSERT INTO tb_CalibrationData (TaskID, DataContent, UUTID, ReferenceSN, ReferenceVersion, CalDateAsFound, CalDateAsLeft, UpdateDateTime, NewDataStruct) VALUES (@ID, @DataContent, @UUTID, @ReferenceSN, @ReferenceVersion, @CalDateAsFound, @CalDateAsLeft, @UpdateDateTime, @NewDataStruct)", paramArray) == 1;
        }

        public bool UpdateCalData(SQLiteParameter[] paramArray)
        {
            // UUTID and NewDataStruct are not rewritten, so they keep the values from the insert;
            // the result is false when no row has this ID.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_CalibrationData SET DataContent = @DataContent, ReferenceSN = @ReferenceSN, ReferenceVersion = @ReferenceVersion, CalDateAsFound = @CalDateAsFound, CalDateAsLeft = @CalDateAsLeft, UpdateDateTime = @UpdateDateTime WHERE TaskID = @ID", paramArray) == 1;
        }

        public bool DeleteCalData(int dataID)
        {
            // The row count is ignored, so the result is true even when no row had this ID.
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_CalibrationData WHERE TaskID = @TaskID", new SQLiteParameter("@TaskID", dataID));
            return true;
        }

        public bool DeleteCalDataByUUTID(int uutID)
        {
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_CalibrationData WHERE UUTID = @UUTID", new SQLiteParameter("@UUTID", uutID));
            return true;
        }

        /// <summary>
        /// 下一个可用的数据ID
        /// </summary>
        public int GetMaxCalDataID()
        {
            // MAX over an empty table is NULL, so IFNULL makes the first ID 1; with a highest
            // TaskID of 7, the next is 8.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(TaskID), 0) + 1 FROM tb_CalibrationData"));
        }

        public bool CheckExistTaskByUutID(int uutID, DateTime calDateAsFound, DateTime calDateAsLeft, ReferenceVersionStruct referenceVersion)
        {
            // The dates and version are compared as text, so a row matches only when it was stored
            // with the same "s" date format and the same version string.
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM tb_CalibrationData WHERE UUTID = @UUTID AND CalDateAsFound = @CalDateAsFound AND CalDateAsLeft = @CalDateAsLeft AND ReferenceVersion = @ReferenceVersion",
                new SQLiteParameter("@UUTID", uutID), new SQLiteParameter("@CalDateAsFound", calDateAsFound.ToString("s")),
                new SQLiteParameter("@CalDateAsLeft", calDateAsLeft.ToString("s")), new SQLiteParameter("@ReferenceVersion", referenceVersion.ToString())) != null;
        }
    }
}
