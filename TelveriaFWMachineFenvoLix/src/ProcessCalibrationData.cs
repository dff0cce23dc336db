namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// One calibration point of one cycle of a task: the readings and the standard values, up and
    /// down. -255 marks a value that was not measured.
    /// </summary>
    public class ProcessCalibrationData
    {
        public float ReadingValueUp { get; set; }

        public float ReadingValueDown { get; set; }

        public float ReadingValueNoTappedUp { get; set; }

        public float ReadingValueNoTappedDown { get; set; }

        public float StandardValueUp { get; set; }

        public float StandardValueDown { get; set; }
    }

    /// <summary>
    /// One cycle of a pressure switch task: the set point (I) and the reset point (II) with the
    /// state the switch took at each.
    /// </summary>
    public class PressureSwitchCalibrationData
    {
        public Telveria.FW.Common.SwitchTypeMode SwitchTypeI { get; set; }

        public float SwitchValueI { get; set; }

        public Telveria.FW.Common.SwitchTypeMode SwitchTypeII { get; set; }

        public float SwitchValueII { get; set; }
    }
}
