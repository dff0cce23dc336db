/*
 * Serializable record of a signal item for one instrument type: its name, an application number,
 * range limits as display strings with the decimal separator they use, and a unit name with its
 * index.
 */
using System;
using Telveria.FW.Common;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 信号项 (tb_Item)
    /// </summary>
    [Serializable]
    public class ItemData
    {
        public int ItemID { get; set; }

        public InstrumentTypeEnum UUTType { get; set; }

        public string ItemName { get; set; }

        public int AppNumber { get; set; }

        public string RangeMinimumNativeString { get; set; }

        public string RangeMaximumNativeString { get; set; }

        public string RangeUnit { get; set; }

        public int UnitIndex { get; set; }

        public string NumberDecimalSeparator { get; set; }
    }
}
