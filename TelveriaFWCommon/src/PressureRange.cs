namespace Telveria.FW.Common
{
    /// <summary>
    /// A pressure range reported by a reference: minimum, maximum and unit.
    /// </summary>
    public struct PressureRange
    {
        public double Min;
        public double Max;
        public string PUnit;
    }
}
