using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 客户 (tb_Customer); combos show it by Tag.
    /// </summary>
    [Serializable]
    public class CustomerData
    {
        public int ID { get; set; }

        public string Tag { get; set; }

        public override string ToString()
        {
            return Tag;
        }
    }
}
