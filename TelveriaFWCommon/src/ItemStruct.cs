namespace Telveria.FW.Common
{
    /// <summary>
    /// A measuring item with its unit, as listed in Constant: the device's item number
    /// (AppNumber), the unit shown in combos, and the data bits and decimals the ADT223A uses for
    /// values in that unit.
    /// </summary>
    public struct ItemStruct
    {
        public int AppNumber;
        public string Unit;
        public int DataBits;
        public int Decimals;

        public ItemStruct(int appNumber, string unit, int dataBits, int decimals)
        {
            this.AppNumber = appNumber;
            this.Unit = unit;
            this.DataBits = dataBits;
            this.Decimals = decimals;
        }

        /// <summary>
        /// Combo boxes show the unit.
        /// </summary>
        public override string ToString()
        {
            return this.Unit;
        }
    }
}
