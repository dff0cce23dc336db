/*
 * Serializable ID and Tag pair; unlike the Tag records, ToString is not overridden.
 */
using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 温度单位 (tb_TemperatureUnit)
    /// </summary>
    [Serializable]
    public class TemperatureUnit
    {
        public int ID { get; set; }

        public string Tag { get; set; }
    }
}
