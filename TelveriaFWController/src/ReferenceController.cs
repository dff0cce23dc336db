/*
 * Turns tb_Reference rows into ReferenceData objects and back, leaving all SQL to a new
 * ReferenceDAO created for each call. Every read goes through the private GetEquipmentDataList,
 * which takes an optional WHERE clause with its parameters and maps each column of every row by
 * name. The single-device lookups keep only the first result. Writes go the other way through
 * GetParameters, which flattens one ReferenceData into the named parameters that the insert and
 * update statements expect. No state is kept between calls.
 */
namespace Telveria.FW.Controller
{
    using Telveria.FW.ApplicationData;
    using Telveria.FW.Common;
    using Telveria.FW.DAO;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Loads and saves the reference devices (standards).
    /// </summary>
    public class ReferenceController
    {
        /// <summary>
        /// An empty query text adds no WHERE clause, so every device comes back, ordered by
        /// ReferenceID; an empty table gives an empty list, not null.
        /// </summary>
        public List<ReferenceData> GetEquipmentDataList()
        {
            return GetEquipmentDataList(string.Empty);
        }

        /// <summary>
        /// 依据ID获取设备, null when there is none
        /// </summary>
        public ReferenceData GetEquipmentDataListByEquipmentID(int equipmentID)
        {
            // ReferenceID is matched exactly, and only the first row of the ordered result is
            // kept.
            List<ReferenceData> list = GetEquipmentDataList("WHERE ReferenceID = @ReferenceID", new SQLiteParameter("@ReferenceID", equipmentID));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 依据序列号获取设备, null when there is none
        /// </summary>
        public ReferenceData GetEquipmentDataListBySerialNumber(string serialNumber)
        {
            // If several devices share a serial number, the DAO's ORDER BY ReferenceID makes this
            // return the one with the lowest ReferenceID.
            List<ReferenceData> list = GetEquipmentDataList("WHERE SerialNumber = @SerialNumber", new SQLiteParameter("@SerialNumber", serialNumber));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 获取下一个可用的设备ID
        /// </summary>
        public int GetMaxEquipmentID()
        {
            // The value is one above the current highest ReferenceID, or 1 for an empty table;
            // nothing is reserved until the caller inserts a row with it.
            return new ReferenceDAO().GetMaxEquipmentID();
        }

        public bool InsertEquipmentData(ReferenceData equipmentData)
        {
            // True only when exactly one row was inserted; ReferenceID is taken from the object,
            // so it must already be set, for example from GetMaxEquipmentID.
            return new ReferenceDAO().InsertEquipmentData(GetParameters(equipmentData));
        }

        public bool UpdateEquipmentData(ReferenceData equipmentData)
        {
            // The row is found by ReferenceID, and the result is false when no row has it.
            // ReferenceVersion is in the parameter set, but the update statement leaves that
            // column unchanged.
            return new ReferenceDAO().UpdateEquipmentData(GetParameters(equipmentData));
        }

        public bool DeleteEquipmentData(ReferenceData equipmentData)
        {
            // Only ReferenceID is used, and the DAO reports true even when no row matched.
            return new ReferenceDAO().DeleteEquipmentData(equipmentData.ReferenceID);
        }

        public List<string> GetReferenceModelList()
        {
            List<string> modelList = new List<string>();
            // The DAO returns distinct models sorted by Model, so the list has no duplicates and
            // keeps that order.
            foreach (DataRow row in new ReferenceDAO().GetReferenceModelList().Rows)
            {
                modelList.Add(CommonMethod.GetDataRowFieldValueToString(row, "Model"));
            }
            return modelList;
        }

        public int GetEquipmentCount()
        {
            return new ReferenceDAO().GetEquipmentCount();
        }

        private static List<ReferenceData> GetEquipmentDataList(string queryText, params SQLiteParameter[] paramArray)
        {
            List<ReferenceData> equipmentList = new List<ReferenceData>();
            foreach (DataRow row in new ReferenceDAO().GetEquipmentDataList(queryText, paramArray).Rows)
            {
                ReferenceData equipment = new ReferenceData();
                equipment.ReferenceID = CommonMethod.GetDataRowFieldValueToInt32(row, "ReferenceID");
                equipment.SerialNumber = CommonMethod.GetDataRowFieldValueToString(row, "SerialNumber");
                equipment.Model = CommonMethod.GetDataRowFieldValueToString(row, "Model");
                equipment.Manufacturer = CommonMethod.GetDataRowFieldValueToString(row, "Manufacturer");
                equipment.CertificateSN = CommonMethod.GetDataRowFieldValueToString(row, "CertificateSN");
                equipment.Accuracy = CommonMethod.GetDataRowFieldValueToString(row, "Accuracy");
                equipment.Expires = CommonMethod.GetDataRowFieldValueToDateTime(row, "Expires");
                equipment.Operator = CommonMethod.GetDataRowFieldValueToString(row, "Operator");
                equipment.Remarks = CommonMethod.GetDataRowFieldValueToString(row, "Remarks");
                // The version is stored as text and rebuilt with ReferenceVersionStruct.Parse,
                // while GetParameters writes it back with ToString, so the two forms must
                // round-trip.
                equipment.ReferenceVersion = ReferenceVersionStruct.Parse(CommonMethod.GetDataRowFieldValueToString(row, "ReferenceVersion"));
                equipment.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                equipmentList.Add(equipment);
            }
            return equipmentList;
        }

        private static SQLiteParameter[] GetParameters(ReferenceData equipment)
        {
            return new SQLiteParameter[]
            {
                new SQLiteParameter("@ReferenceID", equipment.ReferenceID),
                new SQLiteParameter("@SerialNumber", equipment.SerialNumber),
                new SQLiteParameter("@Model", equipment.Model),
                new SQLiteParameter("@Manufacturer", equipment.Manufacturer),
                new SQLiteParameter("@CertificateSN", equipment.CertificateSN),
                new SQLiteParameter("@Accuracy", equipment.Accuracy),
                new SQLiteParameter("@Expires", equipment.Expires.ToString("s")),
                new SQLiteParameter("@Operator", equipment.Operator),
                new SQLiteParameter("@Remarks", equipment.Remarks),
                new SQLiteParameter("@ReferenceVersion", equipment.ReferenceVersion.ToString()),
                new SQLiteParameter("@UpdateDateTime", equipment.UpdateDateTime.ToString("s")),
            };
        }
    }
}
