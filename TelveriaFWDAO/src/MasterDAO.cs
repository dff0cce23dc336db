/*
 * Reads the temperature units and the signal items of one instrument type, and rewrites an item's
 * range and unit settings by ItemID.
 */
using System.Data;
using System.Data.SQLite;
using Telveria.FW.BaseDAO;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 主数据: 温度单位 (tb_TemperatureUnit) and 信号项 (tb_Item)
    /// </summary>
    public class MasterDAO
    {
        public DataTable GetTemperatureUnitList()
        {
            return SQLiteDataHelper.Query("SELECT ID, Tag FROM tb_TemperatureUnit ORDER BY ID");
        }

        public DataTable GetItemList(int uutType)
        {
            // Every column is returned, filtered by the numeric instrument type and ordered by
            // ItemID.
            return SQLiteDataHelper.Query("SELECT * FROM tb_Item WHERE UUTType = @UUTType ORDER BY ItemID", new SQLiteParameter("@UUTType", uutType));
        }

        public bool UpdateItemData(SQLiteParameter[] paramArray)
        {
            // True only when exactly one item with this ItemID was updated.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_Item SET ItemName = @ItemName, AppNumber = @AppNumber, RangeMinimumNativeString = @RangeMinimumNativeString, " +
                "RangeMaximumNativeString = @RangeMaximumNativeString, RangeUnit = @RangeUnit, UnitIndex = @UnitIndex, NumberDecimalSeparator = @NumberDecimalSeparator WHERE ItemID = @ItemID", paramArray) == 1;
        }
    }
}
