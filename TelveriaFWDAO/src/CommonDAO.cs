/*
 * Stores three lookup lists (manufacturers, locations and customers), each an ID and Tag table of
 * the same shape. The public methods for each list only pick the table name and pass the object's
 * ID and Tag to one of six shared private helpers. Those helpers build the SQL by inserting the
 * table name and bind ID and Tag as parameters. New entries take their ID from the matching GetMax
 * method before the insert.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 制造商、位置、客户 (tb_Manufacturer, tb_Location, tb_Customer: ID, Tag)
    /// </summary>
    public class CommonDAO
    {
        #region Manufacturer

        public List<ManufacturerData> GetManufacturerDataArray()
        {
            List<ManufacturerData> list = new List<ManufacturerData>();
            foreach (DataRow row in GetTags("tb_Manufacturer").Rows)
            {
                // SQLite returns INTEGER values as a boxed long, which must be unboxed to long
                // before narrowing to int; a NULL ID or Tag would make these casts throw.
                list.Add(new ManufacturerData { ID = (int)(long)row["ID"], Tag = (string)row["Tag"] });
            }
            return list;
        }

        public bool CheckExistManufacturerData(string tag)
        {
            // The tag is matched exactly, and the result is true when any row has it.
            return CheckExistTag("tb_Manufacturer", tag);
        }

        public int GetMaxManufacturerID()
        {
            return GetMaxID("tb_Manufacturer");
        }

        public bool InsertManufacturerData(ManufacturerData data)
        {
            // True only when one row was inserted; the ID must be unused, for example one taken
            // from GetMaxManufacturerID.
            return InsertTag("tb_Manufacturer", data.ID, data.Tag);
        }

        public bool UpdateManufacturerData(ManufacturerData data)
        {
            return UpdateTag("tb_Manufacturer", data.ID, data.Tag);
        }

        public bool DeleteManufacturerData(ManufacturerData data)
        {
            // Only the ID is used.
            return DeleteTag("tb_Manufacturer", data.ID);
        }

        #endregion

        #region Location

        public List<LocationData> GetLocationDataArray()
        {
            List<LocationData> list = new List<LocationData>();
            foreach (DataRow row in GetTags("tb_Location").Rows)
            {
                list.Add(new LocationData { ID = (int)(long)row["ID"], Tag = (string)row["Tag"] });
            }
            return list;
        }

        public bool CheckExistLocationData(string tag)
        {
            return CheckExistTag("tb_Location", tag);
        }

        public int GetMaxLocationID()
        {
            return GetMaxID("tb_Location");
        }

        public bool InsertLocationData(LocationData data)
        {
            return InsertTag("tb_Location", data.ID, data.Tag);
        }

        public bool UpdateLocationData(LocationData data)
        {
            return UpdateTag("tb_Location", data.ID, data.Tag);
        }

        public bool DeleteLocationData(LocationData data)
        {
            return DeleteTag("tb_Location", data.ID);
        }

        #endregion

        #region Customer

        public List<CustomerData> GetCustomerDataArray()
        {
            List<CustomerData> list = new List<CustomerData>();
            foreach (DataRow row in GetTags("tb_Customer").Rows)
            {
                list.Add(new CustomerData { ID = (int)(long)row["ID"], Tag = (string)row["Tag"] });
            }
            return list;
        }

        public bool CheckExistCustomerData(string tag)
        {
            return CheckExistTag("tb_Customer", tag);
        }

        public int GetMaxCustomerID()
        {
            return GetMaxID("tb_Customer");
        }

        public bool InsertCustomerData(CustomerData data)
        {
            return InsertTag("tb_Customer", data.ID, data.Tag);
        }

        public bool UpdateCustomerData(CustomerData data)
        {
            return UpdateTag("tb_Customer", data.ID, data.Tag);
        }

        public bool DeleteCustomerData(CustomerData data)
        {
            return DeleteTag("tb_Customer", data.ID);
        }

        #endregion

        // The table name is always one of the three constants above, never user text.
        private static DataTable GetTags(string table)
        {
            // Rows come back in ID order, which becomes the order of the lists built above.
            return SQLiteDataHelper.Query("SELECT ID, Tag FROM " + table + " ORDER BY ID");
        }

        private static bool CheckExistTag(string table, string tag)
        {
            // The tag is bound as a parameter; only the table name is joined into the SQL text.
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM " + table + " WHERE Tag = @Tag", new SQLiteParameter("@Tag", tag)) != null;
        }

        /// <summary>
        /// 下一个可用的ID
        /// </summary>
        private static int GetMaxID(string table)
        {
            // An empty table gives 1; with IDs 1, 2 and 5 the next is 6, so gaps are not reused.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(ID), 0) + 1 FROM " + table));
        }

        private static bool InsertTag(string table, int id, string tag)
        {
            return SQLiteDataHelper.ExecuteSql("INSERT INTO " + table + " (ID, Tag) VALUES (@ID, @Tag)", new SQLiteParameter("@ID", id), new SQLiteParameter("@Tag", tag)) == 1;
        }

        private static bool UpdateTag(string table, int id, string tag)
        {
            // False when no row has this ID.
            return SQLiteDataHelper.ExecuteSql("UPDATE " + table + " SET Tag = @Tag WHERE ID = @ID", new SQLiteParameter("@ID", id), new SQLiteParameter("@Tag", tag)) == 1;
        }

        private static bool DeleteTag(string table, int id)
        {
            // The affected row count is discarded, so a missing ID still yields true.
            SQLiteDataHelper.ExecuteSql("DELETE FROM " + table + " WHERE ID = @ID", new SQLiteParameter("@ID", id));
            return true;
        }
    }
}
