namespace Telveria.FW.WindowsUI.UUT
{
    /// <summary>
    /// item unit view record struct
    /// </summary>
    public struct ItemUnitStruct
    {
        /// <summary>
        /// id
        /// </summary>
        public int ID;
        /// <summary>
        /// item number
        /// </summary>
        public int AppNumber;
        /// <summary>
        /// unit
        /// </summary>
        public string Unit;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="appNumber"></param>
        /// <param name="unit"></param>
        public ItemUnitStruct(int id, int appNumber, string unit)
        {
            // A struct, so copies made for a combo box are independent of the original values.
            this.ID = id;
            this.AppNumber = appNumber;
            this.Unit = unit;
        }
        /// <summary>
        /// return to combo show value
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Combo boxes display ToString, so only the unit text is shown while ID and AppNumber
            // stay available on the selected item.
            return this.Unit;
        }
    }
}
