/*
 * Holds a fixed table of pressure units and converts values between them by going through kPa.
 * Each entry's Coefficient is how many of that unit make one kPa, which is why kPa has 1 and Pa
 * has 1000. Convert divides by the source coefficient to reach kPa, then multiplies by the target
 * coefficient. Units are chosen by their index in Items.
 */
using System;

namespace Telveria.FW.Machine.FenvoLix
{
    public class PressureUnitCollection_APCv4
    {
        public string Name;
        public string Alias;
        public string Official;
        /// <summary>
        /// Amount of this unit equal to one kPa, for example 0.01 for bar.
        /// </summary>
        public double Coefficient;
        public PressureUnitCollection_APCv4(string name, string alias, string official, double coefficient)
        {
            Name = name;
            Alias = alias;
            Official = official;
            Coefficient = coefficient;
        }
        /// <summary>
        /// Convert picks entries by position, so reordering this array changes what every caller's
        /// index means; index 1 must stay kPa for the two-argument overload.
        /// </summary>
        public static PressureUnitCollection_APCv4[] Items =
            {
            new PressureUnitCollection_APCv4("Pa","PA","Pa",1000),
            new PressureUnitCollection_APCv4("kPa","KPA","kPa",1),
            new PressureUnitCollection_APCv4("MPa","MPA","MPa",0.001),
             new PressureUnitCollection_APCv4("psi","PSI","psi",0.1450377),
            new PressureUnitCollection_APCv4("bar","BAR","bar",0.01),
            new PressureUnitCollection_APCv4("mbar","MBAR","mbar",10),
            new PressureUnitCollection_APCv4("inHg","INHG","inHg 0℃",0.2952998),
                 new PressureUnitCollection_APCv4("mmHg","HG","mmHg 0℃",7.500615758),
            new PressureUnitCollection_APCv4("inH2O","INH2O","inH2O 4℃",4.01463),
            new PressureUnitCollection_APCv4("mmH2O","H2O","mmH2O 4℃",101.9716213),
            new PressureUnitCollection_APCv4("kgf/cm2","KGF","kgf/cm2",0.010197),
            new PressureUnitCollection_APCv4("inH2O@20℃","INH2O2","inH2O 20℃",4.02118),
             new PressureUnitCollection_APCv4("mmH2O@20℃","H2O2","mmH2O 20℃",102.1551),
            new PressureUnitCollection_APCv4("hPa","HPA","hPa",10)
            };
        public static double Convert(double sourceValue, int sourceUnitIndex, int destUnitIndex)
        {
            // Example: 2 bar (index 4) to psi (index 3) gives 2 * (1 / 0.01) = 200 kPa, then 200 *
            // 0.1450377 = 29.00754 psi. An index outside the array throws
            // IndexOutOfRangeException.
            return sourceValue * (1 / Items[sourceUnitIndex].Coefficient) * Items[destUnitIndex].Coefficient;
        }
        public static double Convert(double sourceValue, int destUnitIndex)
        {
            // The source value is taken as kPa, so Convert(100, 4) gives 100 * 1 * 0.01 = 1 bar.
            return Convert(sourceValue, 1, destUnitIndex);
        }
    }
}
