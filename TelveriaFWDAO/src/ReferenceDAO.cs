/*
 * Holds the SQL for tb_Reference, the reference devices that ReferenceController maps to and from
 * ReferenceData. Reads return raw DataTables with all columns, and writes take parameter arrays
 * whose @names the controller builds.
 */
using System.Data;
using System.Data.SQLite;
using Telveria.FW.BaseDAO;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 标准设备 (tb_Reference)
    /// </summary>
    public class ReferenceDAO
    {
        /// <summary>
        /// 查询标准设备; queryText is empty or a WHERE clause.
        /// </summary>
        public DataTable GetEquipmentDataList(string queryText, params SQLiteParameter[] paramArray)
        {
            // queryText is joined into the SQL as it stands, so its values must come in through
            // paramArray; rows are ordered by ReferenceID in every case.
            return SQLiteDataHelper.Query("SELECT * FROM tb_Reference " + queryText + " ORDER BY ReferenceID", paramArray);
        }

        public bool InsertEquipmentData(SQLiteParameter[] paramArray)
        {
            // True only when exactly one row was inserted.
            return SQLiteDataHelper.ExecuteSql("INSERT INTO tb_Reference (ReferenceID, SerialNumber, Model, Manufacturer, CertificateSN, Accuracy, Expires, Operator, Remarks, ReferenceVersion, UpdateDateTime) " +
                "VALUES (@ReferenceID, @SerialNumber, @Model, @Manufacturer, @CertificateSN, @Accuracy, @Expires, @Operator, @Remarks, @ReferenceVersion, @UpdateDateTime)", paramArray) == 1;
        }

        /// <summary>
        /// 更新标准设备; the version stays as the device reported it (the edit form has none).
        /// </summary>
        public bool UpdateEquipmentData(SQLiteParameter[] paramArray)
        {
            // False when no row has this ReferenceID.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_Reference SET SerialNumber = @SerialNumber, Model = @Model, Manufacturer = @Manufacturer, CertificateSN = @CertificateSN, " +
                "Accuracy = @Accuracy, Expires = @Expires, Operator = @Operator, Remarks = @Remarks, UpdateDateTime = @UpdateDateTime WHERE ReferenceID = @ReferenceID", paramArray) == 1;
        }

        public bool DeleteEquipmentData(int referenceID)
        {
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_Reference WHERE ReferenceID = @ReferenceID", new SQLiteParameter("@ReferenceID", referenceID));
            // True even when no row matched.
            return true;
        }

        /// <summary>
        /// 下一个可用的ReferenceID
        /// </summary>
        public int GetMaxEquipmentID()
        {
            // Gives 1 for an empty table, otherwise one above the highest ReferenceID.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(ReferenceID), 0) + 1 FROM tb_Reference"));
        }

        public DataTable GetReferenceModelList()
        {
            // DISTINCT combined with ORDER BY lists each model once, in sorted order.
            return SQLiteDataHelper.Query("SELECT DISTINCT Model FROM tb_Reference ORDER BY Model");
        }

        public int GetEquipmentCount()
        {
            // COUNT(*) gives 0 for an empty table, never NULL.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT COUNT(*) FROM tb_Reference"));
        }
    }
}
