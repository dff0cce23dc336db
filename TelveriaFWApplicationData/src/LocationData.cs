using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 位置 (tb_Location); combos show it by Tag.
    /// </summary>
    [Serializable]
    public class LocationData
    {
        public int ID { get; set; }

        public string Tag { get; set; }

        public override string ToString()
        {
            return Tag;
        }
    }
}
