/*
 * Turns MasterDAO's tables of temperature units and signal items into lists of TemperatureUnit and
 * ItemData, and writes one edited item back. Each method creates its own MasterDAO, so no state is
 * kept between calls, and every list is built fresh from the returned table.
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
    /// Reads the master data: temperature units and signal items.
    /// </summary>
    public class MasterController
    {
        public List<TemperatureUnit> GetTemperatureUnitList()
        {
            // An empty table gives an empty list; rows are added in the order the DAO returns
            // them.
            List<TemperatureUnit> unitList = new List<TemperatureUnit>();
            foreach (DataRow row in new MasterDAO().GetTemperatureUnitList().Rows)
            {
                TemperatureUnit unit = new TemperatureUnit();
                unit.ID = CommonMethod.GetDataRowFieldValueToInt32(row, "ID");
                unit.Tag = CommonMethod.GetDataRowFieldValueToString(row, "Tag");
                unitList.Add(unit);
            }
            return unitList;
        }

        /// <summary>
        /// 依据uut类型获取输出信号项
        /// </summary>
        public List<ItemData> GetPressureTransmitterOutputSignalArray(int uutType)
        {
            List<ItemData> itemList = new List<ItemData>();
            // The type goes to the DAO as an int, and each row's UUTType is cast back to the enum
            // without checking that the number has a named member.
            foreach (DataRow row in new MasterDAO().GetItemList(uutType).Rows)
            {
                ItemData item = new ItemData();
                item.ItemID = CommonMethod.GetDataRowFieldValueToInt32(row, "ItemID");
                item.UUTType = (InstrumentTypeEnum)CommonMethod.GetDataRowFieldValueToInt32(row, "UUTType");
                item.ItemName = CommonMethod.GetDataRowFieldValueToString(row, "ItemName");
                item.AppNumber = CommonMethod.GetDataRowFieldValueToInt32(row, "AppNumber");
                // Range limits stay as the stored text, together with their unit, unit index and
                // decimal separator; nothing is parsed into numbers here.
                item.RangeMinimumNativeString = CommonMethod.GetDataRowFieldValueToString(row, "RangeMinimumNativeString");
                item.RangeMaximumNativeString = CommonMethod.GetDataRowFieldValueToString(row, "RangeMaximumNativeString");
                item.RangeUnit = CommonMethod.GetDataRowFieldValueToString(row, "RangeUnit");
                item.UnitIndex = CommonMethod.GetDataRowFieldValueToInt32(row, "UnitIndex");
                item.NumberDecimalSeparator = CommonMethod.GetDataRowFieldValueToString(row, "NumberDecimalSeparator");
                itemList.Add(item);
            }
            return itemList;
        }

        public bool UpdateItemData(ItemData itemData)
        {
            // Sends eight parameters, ItemID among them; UUTType is not one of them, so this call
            // offers no way to change an item's type.
            return new MasterDAO().UpdateItemData(new SQLiteParameter[]
            {
                new SQLiteParameter("@ItemID", itemData.ItemID),
                new SQLiteParameter("@ItemName", itemData.ItemName),
                new SQLiteParameter("@AppNumber", itemData.AppNumber),
                new SQLiteParameter("@RangeMinimumNativeString", itemData.RangeMinimumNativeString),
                new SQLiteParameter("@RangeMaximumNativeString", itemData.RangeMaximumNativeString),
                new SQLiteParameter("@RangeUnit", itemData.RangeUnit),
                new SQLiteParameter("@UnitIndex", itemData.UnitIndex),
                new SQLiteParameter("@NumberDecimalSeparator", itemData.NumberDecimalSeparator),
            });
        }
    }
}
