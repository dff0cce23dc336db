using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 制造商 (tb_Manufacturer); combos show it by Tag.
    /// </summary>
    [Serializable]
    public class ManufacturerData
    {
        public int ID { get; set; }

        public string Tag { get; set; }

        public override string ToString()
        {
            return Tag;
        }
    }
}
