namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// 压力单位集合，包括简称，全称，系数
    /// </summary>
    public class PressureUnitCollection
    {
        #region <<Constructors>>

        /// <summary>
        /// Initializes a new instance of the <see cref="PressureUnitCollection"/> class.
        /// </summary>
        /// <param name="name">压力单位简称</param>
        /// <param name="alias">压力单位别名</param>
        /// <param name="official">压力单位全称</param>
        /// <param name="coefficient">压力单位系数</param>
        public PressureUnitCollection(string name, string alias, string official, double coefficient)
        {
            this.Name = name;
            this.Alias = alias;
            this.Official = official;
            this.Coefficient = coefficient;
        }

        #endregion
        #region <<Fields>>

        /// <summary>
        /// 压力单位简称
        /// </summary>
        public string Name;

        /// <summary>
        /// 压力单位别名
        /// </summary>
        public string Alias;

        /// <summary>
        /// 压力单位全称
        /// </summary>
        public string Official;

        /// <summary>
        /// 压力单位系数
        /// </summary>
        public double Coefficient;

        /// <summary>
        /// The items.<para />
        /// 1.Pa , 2.kPa , 3.MPa , 4.psi , 5.bar , 6.mbar , 7.inHg , 8.mmHg , 9.inH2O , 10.mmH2O , 11.kgf/cm2 , 12hPa
        /// </summary>
        /// <value>压力单位集合，包括简称，全称，系数</value>
        public static PressureUnitCollection[] Items = new PressureUnitCollection[12]
        {
            new PressureUnitCollection("Pa", "PA", "Pa", 1000),
            new PressureUnitCollection("kPa", "KPA", "kPa", 1), /*本量程仪器是kPa */
            new PressureUnitCollection("MPa", "MPA", "MPa", 0.001),
            new PressureUnitCollection("psi", "PSI", "psi", 0.1450377),
            new PressureUnitCollection("bar", "BAR", "bar", 0.01),
            new PressureUnitCollection("mbar", "MBAR", "mbar", 10),
            new PressureUnitCollection("inHg", "INHG", "inHg 0℃", 0.2952998),
            new PressureUnitCollection("mmHg", "HG", "mmHg 0℃", 7.500615758),
            new PressureUnitCollection("inH2O", "INH2O", "inH2O 4℃", 4.01463),
            new PressureUnitCollection("mmH2O", "H2O", "mmH2O 4℃", 101.9716213),
            new PressureUnitCollection("kgf/cm2", "KGF", "kgf/cm2", 0.010197),
            new PressureUnitCollection("hPa", "HPA", "hPa", 10)
        };

        #endregion

        #region <<Methods>>

        /// <summary>
        /// Converts the specified source value.
        /// </summary>
        /// <param name="sourceValue">换算值.</param>
        /// <param name="sourceUnitIndex">源，源单位的索引.</param>
        /// <param name="destUnitIndex">换算单位的索引.</param>
        /// <returns>换算后的值</returns>
        public static double Convert(double sourceValue, int sourceUnitIndex, int destUnitIndex) => sourceValue * (1 / Items[sourceUnitIndex].Coefficient) * Items[destUnitIndex].Coefficient;

        /// <summary>
        /// Converts the specified source value.
        /// </summary>
        /// <param name="sourceValue">换算值.</param>
        /// <param name="destUnitIndex">换算单位的索引.</param>
        /// <returns>换算后的值</returns>
        public static double Convert(double sourceValue, int destUnitIndex) => Convert(sourceValue, 1, destUnitIndex);

        #endregion
    }
}
