using Telveria.FW.Common;

namespace Telveria.FW.Machine.FenvoLix
{
    // Codes the task-info classes write into a new task. Input and output types take the device
    // codes of TaskInputingType and TaskOutputingType, so Task reads them back with a unit; the
    // other codes are only stored by the device.

    public enum InstrumentIOMethod
    {
        /// <summary>The dial reading is keyed in.</summary>
        InputMethodDial = TaskInputingType.Inputing,
        OutputMethodDial = TaskOutputingType.InternalModule
    }

    public enum InputingType
    {
        /// <summary>The reading shown under the applied pressure is keyed in.</summary>
        Exertion = TaskInputingType.Inputing
    }

    public enum OutputingType
    {
        DigitalValue = TaskOutputingType.InternalModule
    }

    public enum InstrumentInputType
    {
        /// <summary>A pressure switch: the device reads the contact while it sets the pressure.</summary>
        Pressure = TaskInputingType.Switch
    }

    public enum OutputUnit
    {
        MILLIAMP = TaskInputingType.mA,
        /// <summary>A percentage is keyed in.</summary>
        PERCENT = TaskInputingType.Inputing
    }

    public enum InputErrorTypeEnum
    {
        /// <summary>Errors in percent of the span.</summary>
        P = 0
    }

    public enum TaskBits
    {
        RANGE_TYPE = 0x02
    }

    public enum ZTLineSignal
    {
        SIGNAL_020_MA = MeasureSignalPressureTransmitter.mA_0_20,
        SIGNAL_HART = MeasureSignalPressureTransmitter.HART
    }
}
