using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// The parameters of a new task as they are sent to the device with W:OTASK. The fields are
    /// the leading fields of Task, in the same order and layout, so the device stores these bytes
    /// as the start of the task it reports back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct NewTaskParameters
    {
        private byte _taskType;
        private fixed byte _fileName[16];
        private byte _pressureForm;
        private byte _outputType;
        private double _outputLowerValue;
        private double _outputUpperValue;
        private byte _outputUnit;
        private byte _inputType;
        private double _inputLowerValue;
        private double _inputUpperValue;
        private byte _inputUnit;
        private byte _checkedVeracityItem;
        private byte _rdErrorItem;
        private float _rangeErrorValue;
        private float _readErrorValue;
        private byte _fsPercent;
        private byte _calibrationPointNum;
        private fixed double _calibrationPointValue[Task.MAX_CAL_POINT_COUNT];
        private byte _runTimes;
        private float _checkedDiagraphValue;
        private byte _checkedDiagraphBit;
        private byte _isKnock;
        private byte _signal;
        private byte _convertFunction;
        private byte _isHART;
        private byte _whichHARTMeasure;
        private fixed byte _hartTag[9];
        private byte _switchType;
        private double _switchTolerance;
        private double _switchTripValue;

        public int TaskingType { set { _taskType = (byte)value; } }

        /// <summary>
        /// Stored as up to 16 single-byte characters, as Task.TaskName reads them.
        /// </summary>
        public string TaskName
        {
            set
            {
                fixed (byte* name = _fileName)
                {
                    for (int i = 0; i < 16; i++)
                        name[i] = value != null && i < value.Length ? (byte)value[i] : (byte)0;
                }
            }
        }

        public int PForm { set { _pressureForm = (byte)value; } }

        public int OutputingType { set { _outputType = (byte)value; } }

        public double OutputingLow { set { _outputLowerValue = value; } }

        public double OutputingHigh { set { _outputUpperValue = value; } }

        public int OutputingUnitIndex { set { _outputUnit = (byte)value; } }

        public int InputingType { set { _inputType = (byte)value; } }

        public double InputingLow { set { _inputLowerValue = value; } }

        public double InputingHigh { set { _inputUpperValue = value; } }

        public int InputingUnitIndex { set { _inputUnit = (byte)value; } }

        public int CheckedVeracityItem { set { _checkedVeracityItem = (byte)value; } }

        public int RDErrorItem { set { _rdErrorItem = (byte)value; } }

        public float RangeErrorValue { set { _rangeErrorValue = value; } }

        public float ReadErrorValue { set { _readErrorValue = value; } }

        /// <summary>
        /// A whole percentage of the range, given as text.
        /// </summary>
        public string FSPercent
        {
            set
            {
                double percent;
                double.TryParse(value, out percent);
                _fsPercent = (byte)percent;
            }
        }

        public int CalibrationPointNum { set { _calibrationPointNum = (byte)value; } }

        /// <summary>
        /// Up to MAX_CAL_POINT_COUNT points are stored; the rest of the buffer is cleared.
        /// </summary>
        public List<double> CalibrationPointValue
        {
            set
            {
                fixed (double* points = _calibrationPointValue)
                {
                    for (int i = 0; i < Task.MAX_CAL_POINT_COUNT; i++)
                        points[i] = value != null && i < value.Count ? value[i] : 0;
                }
            }
        }

        public int Cycles { set { _runTimes = (byte)value; } }

        public float Resolution { set { _checkedDiagraphValue = value; } }

        public string ResolutionBit
        {
            set
            {
                int bit;
                int.TryParse(value, out bit);
                _checkedDiagraphBit = (byte)bit;
            }
        }

        public bool IsTapped { set { _isKnock = value ? (byte)1 : (byte)0; } }

        public int Signal { set { _signal = (byte)value; } }

        public int XmittransferFuncion { set { _convertFunction = (byte)value; } }

        public bool IsHARTXmit { set { _isHART = value ? (byte)1 : (byte)0; } }

        public int HARTXmitVType { set { _whichHARTMeasure = (byte)value; } }

        public int STActionType { set { _switchType = (byte)value; } }

        public double STTolerance { set { _switchTolerance = value; } }

        public double STSetpoint { set { _switchTripValue = value; } }

        /// <summary>
        /// A switch task keeps its deadband limits in the input range, as Task.STDeadbandMin reads
        /// them, so this overwrites InputingLow.
        /// </summary>
        public double STDeadbandMin { set { _inputLowerValue = value; } }

        public double STDeadbandMax { set { _inputUpperValue = value; } }
    }
}
