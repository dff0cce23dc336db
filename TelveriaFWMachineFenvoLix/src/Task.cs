/*
 * Reads one task record held as a sequential struct of single bytes, floating-point numbers and
 * inline fixed buffers, and exposes it only through read-only getters that cast raw bytes to
 * enums, trim zero-terminated names and pick as-found or as-left slots. Most two-slot buffers keep
 * the as-found value at element 0 and the as-left value at element 1. GetAsFoundCalibrationData
 * and GetAsLeftCalibrationData cut one cycle's readings out of AsFoundCalibrationData or
 * AsLeftCalibrationData into ProcessCalibrationData rows, and the pressure-switch properties read
 * four values per cycle from the same sources. TaskToString joins all of these into one
 * colon-separated line whose fields depend on TaskingType and Status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Telveria.FW.Common;

namespace Telveria.FW.Machine.FenvoLix
{
    [StructLayoutAttribute(LayoutKind.Sequential)]
    public unsafe partial struct Task
    {
        /// <summary>
        /// Casts the raw _taskType byte to TaskType with no range check, so a byte that matches no
        /// member comes back as a bare numeric enum value. TaskToString switches on this value to
        /// choose its field set.
        /// </summary>
        public Common.TaskType TaskingType
        {
            get { return (Common.TaskType)_taskType; }
        }

        /// <summary>
        /// Turns the 16-byte _fileName buffer into a string. Example: bytes 'P','T','1',0 give
        /// "PT1"; a name that fills all 16 bytes has no zero byte and stops at the buffer's end.
        /// </summary>
        public string TaskName
        {
            get
            {
                unsafe
                {
                    StringBuilder sb = new StringBuilder();
                    // A fixed-size buffer in a struct has to be pinned with fixed before its
                    // address can be taken, because the struct may sit inside a movable object.
                    fixed (byte* bstr = _fileName)
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            if (bstr[i] == 0)
                                break;
                            // Each byte is cast straight to a char, so bytes 0x80 to 0xFF become
                            // the code points U+0080 to U+00FF; no text encoding is applied.
                            sb.Append((char)(bstr[i]));
                        }
                    }
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Sequential layout keeps these fields in declaration order, and the fixed buffers are
        /// stored inline, so the record is one contiguous block. Changing the order, type or length
        /// of any field shifts the offset of every field after it. No member here assigns any of
        /// these fields.
        /// </summary>
        private byte _taskType;
        /// <summary>
        /// Holds up to 16 name bytes, read by TaskName up to the first zero byte.
        /// </summary>
        private fixed byte _fileName[16];
        private byte _pressureForm;
        private byte _outputType;
        /// <summary>
        /// The output range is written by the switch and transmitter lines of TaskToString, through
        /// OutputingLow and OutputingHigh.
        /// </summary>
        private double _outputLowerValue;
        private double _outputUpperValue;
        private byte _outputUnit;
        private byte _inputType;
        /// <summary>
        /// These two doubles each back two properties: InputingLow and InputingHigh, and also
        /// STDeadbandMin and STDeadbandMax.
        /// </summary>
        private double _inputLowerValue;
        private double _inputUpperValue;
        /// <summary>
        /// InputingUnit indexes the pressure unit tables with this byte. OutputingUnit also uses it
        /// when MajorVersion is 4.
        /// </summary>
        private byte _inputUnit;
        private byte _checkedVeracityItem;
        private byte _rdErrorItem;
        private float _rangeErrorValue;
        private float _readErrorValue;
        private byte _fsPercent;
        private byte _calibrationPointNum;
        /// <summary>
        /// Caps the copy in CalibrationPointValue and bounds calPointCount in the two
        /// GetAs...CalibrationData methods. Each block in the calibration data layout is also this
        /// many slots wide.
        /// </summary>
        public const int MAX_CAL_POINT_COUNT = 17;
        /// <summary>
        /// Holds the configured calibration points. CalibrationPointValue copies the first
        /// CalibrationPointNum of them, up to this length.
        /// </summary>
        private fixed double _calibrationPointValue[MAX_CAL_POINT_COUNT];
        private byte _runTimes;
        private float _checkedDiagraphValue;
        private byte _checkedDiagraphBit;
        private byte _isKnock;
        private byte _signal;
        private byte _convertFunction;
        private byte _isHART;
        private byte _whichHARTMeasure;
        /// <summary>
        /// Nine bytes read by HARTXmitTag with the same zero-terminated rule as TaskName.
        /// </summary>
        private fixed byte _hartTag[9];
        private byte _switchType;
        private double _switchTolerance;
        private double _switchTripValue;
        private fixed byte _runDate[22];
        /// <summary>
        /// Read component by component by AsFoundTime and AsLeftTime.
        /// </summary>
        private aDateTime _asFoundeTime;
        private aDateTime _asLeftTime;
        /// <summary>
        /// Each two-slot buffer from here through _taskReportUpOrDown keeps an as-found value at
        /// index 0 and an as-left value at index 1. _pressureIBitNum has four slots, and the
        /// getters below fix their order.
        /// </summary>
        private fixed byte _dataFormate[2];
        private fixed float _temperatureValue[2];
        private fixed byte _humidityValue[2];
        private byte _isPerformed;
        /// <summary>
        /// Slot order: 0 high as-found, 1 high as-left, 2 low as-found, 3 low as-left.
        /// </summary>
        private fixed byte _pressureIBitNum[4];
        private fixed byte _pressureEBitNum[2];
        private fixed byte _couloMBitNum[2];
        private fixed byte _couloSBitNum[2];
        private fixed byte _strockMode[2];
        private fixed byte _standardBit[2];
        private fixed byte _taskReportRunTimesCount[2];
        private fixed byte _taskReportCheckPointCount[2];
        private fixed byte _taskReportUpOrDown[2];
        private fixed float _calibrationPointResultValue[612];

        /// <summary>
        /// Cast of the raw _pressureForm byte. TaskToString appends it as an object, so the line
        /// shows the member name, or the number when no member matches.
        /// </summary>
        public Common.PressureType PForm
        {
            get { return (Common.PressureType)_pressureForm; }
        }

        /// <summary>
        /// Casts the raw _outputType byte to TaskOutputingType with no range check. OutputingUnit
        /// switches on it.
        /// </summary>
        public Common.TaskOutputingType OutputingType
        {
            get { return (Common.TaskOutputingType)_outputType; }
        }

        public double OutputingLow
        {
            get { return _outputLowerValue; }
        }

        public double OutputingHigh
        {
            get { return _outputUpperValue; }
        }

        public string OutputingUnit
        {
            get
            {
                string strReturnString = string.Empty;
                // Only milliampere and pressure module outputs have a unit. Every other type
                // returns an empty string.
                switch (OutputingType)
                {
                    case TaskOutputingType.mA:
                        strReturnString = "mA";
                        break;
                    case TaskOutputingType.ExternalModule:
                    case TaskOutputingType.InternalModule:
                        // The module cases choose the pressure unit table by MajorVersion. With
                        // version 4 the index is taken from _inputUnit, and with any other version
                        // from _outputUnit. An index at or past the end of the chosen table leaves
                        // the empty string.
                        if (FenvoLixMachine.MajorVersion == 4)
                        {
                            if (_inputUnit >= 0 && _inputUnit < PressureUnitCollection_APCv4.Items.Length)
                            {
                                PressureUnitCollection_APCv4 item = PressureUnitCollection_APCv4.Items[_inputUnit];
                                strReturnString = item.Name;
                            }
                        }
                        else
                        {
                            if (_outputUnit >= 0 && _outputUnit < PressureUnitCollection.Items.Length)
                            {
                                PressureUnitCollection item = PressureUnitCollection.Items[_outputUnit];
                                strReturnString = item.Name;
                            }
                        }
                        break;
                }

                return strReturnString;
            }
        }

        /// <summary>
        /// Casts the raw _inputType byte to TaskInputingType with no range check. InputingUnit
        /// switches on it.
        /// </summary>
        public Common.TaskInputingType InputingType
        {
            get { return (Common.TaskInputingType)_inputType; }
        }

        public double InputingLow
        {
            get { return _inputLowerValue; }
        }

        public double InputingHigh
        {
            get { return _inputUpperValue; }
        }

        public string InputingUnit
        {
            get
            {
                string strReturnString = string.Empty;
                // Example: mA gives "mA", Voltage gives "V", and an input type outside the listed
                // cases gives "" because no case assigns a value.
                switch (InputingType)
                {
                    case TaskInputingType.mA:
                        strReturnString = "mA";
                        break;
                    case TaskInputingType.Voltage:
                        strReturnString = "V";
                        break;
                    case TaskInputingType.InternalModule:
                    case TaskInputingType.Switch:
                        // Pressure and switch input types share the pressure unit table, which
                        // is chosen by major version. Out-of-range indexes give an empty string.
                        if (FenvoLixMachine.MajorVersion == 4)
                        {
                            if (_inputUnit >= 0 && _inputUnit < PressureUnitCollection_APCv4.Items.Length)
                            {
                                PressureUnitCollection_APCv4 item = PressureUnitCollection_APCv4.Items[_inputUnit];
                                strReturnString = item.Name;
                            }
                        }
                        else
                        {
                            if (_inputUnit >= 0 && _inputUnit < PressureUnitCollection.Items.Length)
                            {
                                PressureUnitCollection item = PressureUnitCollection.Items[_inputUnit];
                                strReturnString = item.Name;
                            }
                        }
                        break;
                }

                return strReturnString;
            }
        }

        /// <summary>
        /// Widens the raw byte to float, so the value is always a whole number from 0 to 255.
        /// </summary>
        public float CheckedVeracityItem
        {
            get { return _checkedVeracityItem; }
        }

        /// <summary>
        /// Returned as stored. In TaskToString it also takes part in the gauge flag, which needs a
        /// value below 1.
        /// </summary>
        public float RangeErrorValue
        {
            get { return _rangeErrorValue; }
        }

        public float ReadErrorValue
        {
            get { return _readErrorValue; }
        }

        /// <summary>
        /// Like CheckedVeracityItem, this is a byte widened to float, so it holds only whole
        /// numbers from 0 to 255.
        /// </summary>
        public float FSPercent
        {
            get { return _fsPercent; }
        }

        /// <summary>
        /// Returns the raw byte, 0 to 255, with no clamp. TaskToString uses it as the point count
        /// for every loop. The cycle properties pass it to the GetAs...CalibrationData methods,
        /// which reject values outside 2 to 17.
        /// </summary>
        public int CalibrationPointNum
        {
            get { return _calibrationPointNum; }
        }

        public List<Double> CalibrationPointValue
        {
            get
            {
                unsafe
                {
                    List<Double> list = new List<Double>();
                    // The count is clamped so the copy never reads past the 17-slot buffer.
                    // Example: a stored count of 20 copies 17 values, and a count of 0 gives an
                    // empty list.
                    int count = CalibrationPointNum;
                    if (count > MAX_CAL_POINT_COUNT)
                        count = MAX_CAL_POINT_COUNT;
                    Double[] ins = new double[count];
                    // Both the new array and the struct's buffer are pinned so that raw pointers
                    // can be passed to the copy. The length is given in bytes: 5 points copy 5 * 8
                    // = 40 bytes.
                    fixed (Double* ds = ins, src = _calibrationPointValue)
                    {
                        Win32.memcpy(ds, src, ins.Length * sizeof(Double));
                    }

                    // The list is built anew on each read. Indexing CalibrationPointValue[i]
                    // inside a loop therefore repeats the copy every time.
                    list.AddRange(ins);
                    return list;
                }
            }
        }

        /// <summary>
        /// TaskToString writes this count and loops over it for per-cycle fields. The calibration
        /// getters accept only cycle indexes 0 to 2.
        /// </summary>
        public int Cycles
        {
            get { return _runTimes; }
        }

        /// <summary>
        /// Resolution and ResolutionBit pass through _checkedDiagraphValue and _checkedDiagraphBit
        /// unchanged. Only Resolution is written by TaskToString.
        /// </summary>
        public float Resolution
        {
            get { return _checkedDiagraphValue; }
        }

        public int ResolutionBit
        {
            get { return _checkedDiagraphBit; }
        }

        /// <summary>
        /// Returns the raw _isKnock byte. In the gauge line TaskToString treats 0 as off and writes
        /// zero differences, and treats any other value as on.
        /// </summary>
        public int IsTapped
        {
            get { return _isKnock; }
        }

        public int Signal
        {
            get { return _signal; }
        }

        /// <summary>
        /// Returned as a raw number. The transmitter line writes it as an integer, not as an enum
        /// name.
        /// </summary>
        public int XmittransferFuncion
        {
            get { return _convertFunction; }
        }

        /// <summary>
        /// Any nonzero byte counts as true, not just 1.
        /// </summary>
        public bool IsHARTXmit
        {
            get { return _isHART != 0; }
        }

        /// <summary>
        /// Casts the raw byte to TaskHARTType. The transmitter line writes it as a member name.
        /// </summary>
        public Common.TaskHARTType HARTXmitVType
        {
            get { return (Common.TaskHARTType)_whichHARTMeasure; }
        }

        public string HARTXmitTag
        {
            get
            {
                unsafe
                {
                    StringBuilder sb = new StringBuilder();
                    fixed (byte* bstr = _hartTag)
                    {
                        // The loop has the same bound as TaskName, but over 9 bytes. Nine nonzero
                        // bytes give a nine-character tag with no terminator.
                        for (int i = 0; i < 9; i++)
                        {
                            if (bstr[i] == 0)
                                break;
                            sb.Append((char)(bstr[i]));
                        }
                    }
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// The raw _switchType byte, returned as an int. TaskToString does not write it.
        /// </summary>
        public int STActionType
        {
            get { return _switchType; }
        }

        public Double STTolerance
        {
            get { return _switchTolerance; }
        }

        /// <summary>
        /// The transmitter and switch lines take their setpoint from _switchTripValue through this
        /// property.
        /// </summary>
        public double STSetpoint
        {
            get { return _switchTripValue; }
        }

        /// <summary>
        /// STDeadbandMin and STDeadbandMax read the same fields as InputingLow and InputingHigh.
        /// The switch line writes their difference, not the two bounds.
        /// </summary>
        public double STDeadbandMin
        {
            get { return _inputLowerValue; }
        }

        public double STDeadbandMax
        {
            get { return _inputUpperValue; }
        }

        public DateTime AsFoundTime
        {
            get
            {
                DateTime dtm = new DateTime();
                // The DateTime constructor throws ArgumentOutOfRangeException for an impossible
                // date or time, such as month 0 or 31 April. The catch accepts any exception and
                // returns the current local time instead. An unset record therefore reports today,
                // and TaskToString would print today's date.
                try
                {
                    dtm = new DateTime(_asFoundeTime.Year, _asFoundeTime.Month, _asFoundeTime.Day, _asFoundeTime.Hour, _asFoundeTime.Minute, _asFoundeTime.Second);
                }
                catch
                {
                    dtm = DateTime.Now;
                }

                return dtm;
            }
        }

        /// <summary>
        /// Same conversion and fallback as AsFoundTime, read from _asLeftTime.
        /// </summary>
        public DateTime AsLeftTime
        {
            get
            {
                DateTime dtm = new DateTime();
                try
                {
                    dtm = new DateTime(_asLeftTime.Year, _asLeftTime.Month, _asLeftTime.Day, _asLeftTime.Hour, _asLeftTime.Minute, _asLeftTime.Second);
                }
                catch
                {
                    dtm = DateTime.Now;
                }

                return dtm;
            }
        }

        public float AsFoundTemperature
        {
            get
            {
                unsafe
                {
                    // Element 0 of _temperatureValue is the as-found temperature.
                    fixed (float* ptemp = _temperatureValue)
                    {
                        return *ptemp;
                    }
                }
            }
        }

        public float AsLeftTemperature
        {
            get
            {
                unsafe
                {
                    fixed (float* ptemp = _temperatureValue)
                    {
                        // ptemp + 1 steps one float, 4 bytes, forward to element 1, the as-left
                        // temperature.
                        return *((float*)(ptemp + 1));
                    }
                }
            }
        }

        public float AsFoundHumidity
        {
            get
            {
                unsafe
                {
                    // Humidity is stored as one byte per stage, so the float returned is always a
                    // whole number from 0 to 255.
                    fixed (byte* pHumidity = _humidityValue)
                    {
                        return (float)*pHumidity;
                    }
                }
            }
        }

        public float AsLeftHumidity
        {
            get
            {
                unsafe
                {
                    fixed (byte* pHumidity = _humidityValue)
                    {
                        return (float)(*((byte*)(pHumidity + 1)));
                    }
                }
            }
        }

        /// <summary>
        /// The gauge line compares this with 1 when the status is AsFound. AsLeftDataFormat takes
        /// its place for AsLeft and AsFoundAsLeft.
        /// </summary>
        public int AsFoundDataFormat
        {
            get
            {
                unsafe
                {
                    fixed (byte* pdataformat = _dataFormate)
                    {
                        return *pdataformat;
                    }
                }
            }
        }

        public int AsLeftDataFormat
        {
            get
            {
                unsafe
                {
                    fixed (byte* pdataformat = _dataFormate)
                    {
                        return *((byte*)(pdataformat + 1));
                    }
                }
            }
        }

        public Common.TaskDoingStatus Status
        {
            // Status and the "0"/"1" flag in TaskToString both come from _isPerformed. The flag is
            // "0" only when this byte is 0.
            get { return (Telveria.FW.Common.TaskDoingStatus)_isPerformed; }
        }

        public int HighAsFoundPressureIBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_i_bit_num = _pressureIBitNum)
                    {
                        int first_num = *pressure_i_bit_num;
                        int end = 0;
                        // Maps a stored code to a digit count: 0 gives 6, 1 gives 5, 2 gives 4,
                        // and any other byte falls through and returns 0. Example: a stored 1
                        // gives 5. The three getters below use the same table on slots 1 to 3.
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int HighAsLeftPressureIBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_i_bit_num = _pressureIBitNum)
                    {
                        // Reads slot 1, the as-left high value, with the same 0/1/2 to 6/5/4
                        // table.
                        int first_num = *(pressure_i_bit_num + 1);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int LowAsFoundPressureIBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_i_bit_num = _pressureIBitNum)
                    {
                        // Reads slot 2, the as-found low value.
                        int first_num = *(pressure_i_bit_num + 2);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int LowAsLeftPressureIBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_i_bit_num = _pressureIBitNum)
                    {
                        // Reads slot 3, the as-left low value.
                        int first_num = *(pressure_i_bit_num + 3);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsFoundPressureEBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_e_bit_num = _pressureEBitNum)
                    {
                        int first_num = *pressure_e_bit_num;
                        int end = 0;
                        // This table has two entries only: 0 gives 5, 1 gives 4, and any other
                        // byte gives 0. A stored 2 therefore yields 0 here, where the three-entry
                        // getters would yield 4.
                        switch (first_num)
                        {
                            case 0x0:
                                end = 5;
                                break;
                            case 0x1:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsLeftPressureEBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_e_bit_num = _pressureEBitNum)
                    {
                        // Reads slot 1 of _pressureEBitNum with the same two-entry table.
                        int first_num = *(pressure_e_bit_num + 1);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 5;
                                break;
                            case 0x1:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsFoundCouloMBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_m_bit_num = _couloMBitNum)
                    {
                        int first_num = *pressure_m_bit_num;
                        int end = 0;
                        // Uses the three-entry table (0 to 6, 1 to 5, 2 to 4, else 0) on
                        // _couloMBitNum slot 0.
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsLeftCouloMBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_m_bit_num = _couloMBitNum)
                    {
                        // Reads slot 1 of _couloMBitNum with the three-entry table.
                        int first_num = *(pressure_m_bit_num + 1);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 6;
                                break;
                            case 0x1:
                                end = 5;
                                break;
                            case 0x2:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsFoundCouloSBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_s_bit_num = _couloSBitNum)
                    {
                        int first_num = *pressure_s_bit_num;
                        int end = 0;
                        // Uses the two-entry table (0 to 5, 1 to 4, else 0) on _couloSBitNum slot
                        // 0.
                        switch (first_num)
                        {
                            case 0x0:
                                end = 5;
                                break;
                            case 0x1:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsLeftCouloSBitNum
        {
            get
            {
                unsafe
                {
                    fixed (byte* pressure_s_bit_num = _couloSBitNum)
                    {
                        // Reads slot 1 of _couloSBitNum with the two-entry table.
                        int first_num = *(pressure_s_bit_num + 1);
                        int end = 0;
                        switch (first_num)
                        {
                            case 0x0:
                                end = 5;
                                break;
                            case 0x1:
                                end = 4;
                                break;
                        }

                        return end;
                    }
                }
            }
        }

        public int AsFoundStandardBit
        {
            get
            {
                unsafe
                {
                    fixed (byte* standard_bit = _standardBit)
                    {
                        // Returned as a raw byte. TaskToString writes the value for the current
                        // stage right after the temperature.
                        return *standard_bit;
                    }
                }
            }
        }

        public int AsLeftStandardBit
        {
            get
            {
                unsafe
                {
                    fixed (byte* standard_bit = _standardBit)
                    {
                        return *(standard_bit + 1);
                    }
                }
            }
        }

        public Common.TaskProcessMode AsFoundProcessMode
        {
            get
            {
                unsafe
                {
                    fixed (byte* stock_mode = _strockMode)
                    {
                        // Casts slot 0 with no range check. AsLeftProcessMode reads slot 1.
                        return (Common.TaskProcessMode)(*stock_mode);
                    }
                }
            }
        }

        public Common.TaskProcessMode AsLeftProcessMode
        {
            get
            {
                unsafe
                {
                    fixed (byte* stock_mode = _strockMode)
                    {
                        return (Common.TaskProcessMode)(*(stock_mode + 1));
                    }
                }
            }
        }

        public int AsFoundCycles
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportRunTImes = _taskReportRunTimesCount)
                    {
                        // AsFoundCycles and AsLeftCycles are separate stored counts. TaskToString
                        // loops over Cycles, not over these.
                        return *reportRunTImes;
                    }
                }
            }
        }

        public int AsLeftCycles
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportRunTImes = _taskReportRunTimesCount)
                    {
                        return *(reportRunTImes + 1);
                    }
                }
            }
        }

        public int AsFoundCalPointCount
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportCheckPointCount = _taskReportCheckPointCount)
                    {
                        // Raw count from slot 0. TaskToString takes its point counts from
                        // CalibrationPointNum instead.
                        return *reportCheckPointCount;
                    }
                }
            }
        }

        public int AsLeftCalPointCount
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportCheckPointCount = _taskReportCheckPointCount)
                    {
                        return *(reportCheckPointCount + 1);
                    }
                }
            }
        }

        public Common.TaskProcessDirection AsFoundDirection
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportUpOrDown = _taskReportUpOrDown)
                    {
                        // Casts slot 0 of _taskReportUpOrDown with no range check. AsLeftDirection
                        // reads slot 1.
                        return (Common.TaskProcessDirection)(*reportUpOrDown);
                    }
                }
            }
        }

        public Common.TaskProcessDirection AsLeftDirection
        {
            get
            {
                unsafe
                {
                    fixed (byte* reportUpOrDown = _taskReportUpOrDown)
                    {
                        return (Common.TaskProcessDirection)(*(reportUpOrDown + 1));
                    }
                }
            }
        }

        /// <summary>
        /// These six properties fix the cycle index at 0, 1 or 2 and always pass
        /// CalibrationPointNum. A stored count outside 2 to 17 makes them return an empty list.
        /// </summary>
        public List<ProcessCalibrationData> AsFoundCalDataCycleOne
        {
            get
            {
                return GetAsFoundCalibrationData(CalibrationPointNum, 0);
            }
        }

        public List<ProcessCalibrationData> AsFoundCalDataCycleTwo
        {
            get
            {
                return GetAsFoundCalibrationData(CalibrationPointNum, 1);
            }
        }

        public List<ProcessCalibrationData> AsFoundCalDataCycleThree
        {
            get
            {
                return GetAsFoundCalibrationData(CalibrationPointNum, 2);
            }
        }

        public List<ProcessCalibrationData> AsLeftCalDataCycleOne
        {
            get
            {
                return GetAsLeftCalibrationData(CalibrationPointNum, 0);
            }
        }

        public List<ProcessCalibrationData> AsLeftCalDataCycleTwo
        {
            get
            {
                return GetAsLeftCalibrationData(CalibrationPointNum, 1);
            }
        }

        public List<ProcessCalibrationData> AsLeftCalDataCycleThree
        {
            get
            {
                return GetAsLeftCalibrationData(CalibrationPointNum, 2);
            }
        }

        public List<ProcessCalibrationData> GetAsFoundCalibrationData(int calPointCount, int cycles)
        {
            List<ProcessCalibrationData> list = new List<ProcessCalibrationData>();

            // Out-of-range input returns an empty list, never an exception. Example: calPointCount
            // 1 or 18, or cycles 3 or -1, each give zero rows.
            if (calPointCount < 2 || calPointCount > MAX_CAL_POINT_COUNT || cycles < 0 || cycles > 2)
                return list;

            int point_count = calPointCount;

            unsafe
            {
                // Each cycle's data is laid out in six blocks of 17 slots. Example with 5 points:
                // up readings at 0 to 4, down readings at 17 to 21, untapped up at 34 to 38,
                // untapped down at 51 to 55, standard up at 68 to 72 and standard down at 85 to
                // 89.
                int forward_reading_value_up_start = 0;
                int forward_reading_value_up_end = point_count;
                int forward_reading_value_down_start = MAX_CAL_POINT_COUNT;
                int forward_reading_value_down_end = MAX_CAL_POINT_COUNT + point_count;

                // These starts are written as literals, 34, 51, 68 and 85, which equal 2 to 5
                // times MAX_CAL_POINT_COUNT. Changing the constant moves only the down-reading
                // block, not these.
                int foward_pressure_no_ji_up_start = 34;
                int forward_pressure_no_ji_up_end = 34 + point_count;
                int forward_pressure_no_ji_down_start = 51;
                int forward_pressure_no_ji_down_end = 51 + point_count;
                int foward_pressure_value_up_start = 68;
                int foward_pressure_value_up_end = 68 + point_count;
                int foward_pressure_value_down_start = 85;
                int foward_pressure_value_down_end = 85 + point_count;

                List<float> foward_reading_value_up_list = new List<float>();
                for (int i = forward_reading_value_up_start; i < forward_reading_value_up_end; i++)
                {
                    // Every value is read by (cycle, slot) and cast to float before it is stored.
                    foward_reading_value_up_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }
                List<float> forward_reading_value_down_list = new List<float>();
                for (int i = forward_reading_value_down_start; i < forward_reading_value_down_end; i++)
                {
                    forward_reading_value_down_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_no_ji_up_list = new List<float>();
                for (int i = foward_pressure_no_ji_up_start; i < forward_pressure_no_ji_up_end; i++)
                {
                    foward_pressure_no_ji_up_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }

                List<float> forward_pressure_no_ji_down_list = new List<float>();
                for (int i = forward_pressure_no_ji_down_start; i < forward_pressure_no_ji_down_end; i++)
                {
                    forward_pressure_no_ji_down_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_value_up_list = new List<float>();
                for (int i = foward_pressure_value_up_start; i < foward_pressure_value_up_end; i++)
                {
                    foward_pressure_value_up_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_value_down_list = new List<float>();
                for (int i = foward_pressure_value_down_start; i < foward_pressure_value_down_end; i++)
                {
                    foward_pressure_value_down_list.Add((float)AsFoundCalibrationData.GetValue(cycles, i));
                }

                // Row i joins slot i of each block, so each row holds the up and down reading, the
                // untapped reading and the standard value for one point.
                for (int i = 0; i < point_count; i++)
                {
                    ProcessCalibrationData data = new ProcessCalibrationData();
                    data.ReadingValueUp = foward_reading_value_up_list[i];
                    data.ReadingValueDown = forward_reading_value_down_list[i];
                    data.ReadingValueNoTappedUp = foward_pressure_no_ji_up_list[i];
                    data.ReadingValueNoTappedDown = forward_pressure_no_ji_down_list[i];
                    data.StandardValueUp = foward_pressure_value_up_list[i];
                    data.StandardValueDown = foward_pressure_value_down_list[i];
                    list.Add(data);
                }
            }

            return list;
        }

        /// <summary>
        /// Uses the same six-block layout as GetAsFoundCalibrationData but reads
        /// AsLeftCalibrationData, so a change to the layout has to be made in both methods.
        /// </summary>
        public List<ProcessCalibrationData> GetAsLeftCalibrationData(int calPointCount, int cycles)
        {
            List<ProcessCalibrationData> list = new List<ProcessCalibrationData>();

            // Same bounds as the as-found method: 2 to 17 points and cycle index 0 to 2, otherwise
            // an empty list.
            if (calPointCount < 2 || calPointCount > MAX_CAL_POINT_COUNT || cycles < 0 || cycles > 2)
                return list;

            int point_count = calPointCount;

            unsafe
            {
                // Block starts 0, 17, 34, 51, 68 and 85, each block point_count slots long.
                int forward_reading_value_up_start = 0;
                int forward_reading_value_up_end = point_count;
                int forward_reading_value_down_start = MAX_CAL_POINT_COUNT;
                int forward_reading_value_down_end = MAX_CAL_POINT_COUNT + point_count;

                int foward_pressure_no_ji_up_start = 34;
                int forward_pressure_no_ji_up_end = 34 + point_count;
                int forward_pressure_no_ji_down_start = 51;
                int forward_pressure_no_ji_down_end = 51 + point_count;
                int foward_pressure_value_up_start = 68;
                int foward_pressure_value_up_end = 68 + point_count;
                int foward_pressure_value_down_start = 85;
                int foward_pressure_value_down_end = 85 + point_count;

                List<float> foward_reading_value_up_list = new List<float>();
                for (int i = forward_reading_value_up_start; i < forward_reading_value_up_end; i++)
                {
                    foward_reading_value_up_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }
                List<float> forward_reading_value_down_list = new List<float>();
                for (int i = forward_reading_value_down_start; i < forward_reading_value_down_end; i++)
                {
                    forward_reading_value_down_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_no_ji_up_list = new List<float>();
                for (int i = foward_pressure_no_ji_up_start; i < forward_pressure_no_ji_up_end; i++)
                {
                    foward_pressure_no_ji_up_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }

                List<float> forward_pressure_no_ji_down_list = new List<float>();
                for (int i = forward_pressure_no_ji_down_start; i < forward_pressure_no_ji_down_end; i++)
                {
                    forward_pressure_no_ji_down_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_value_up_list = new List<float>();
                for (int i = foward_pressure_value_up_start; i < foward_pressure_value_up_end; i++)
                {
                    foward_pressure_value_up_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }

                List<float> foward_pressure_value_down_list = new List<float>();
                for (int i = foward_pressure_value_down_start; i < foward_pressure_value_down_end; i++)
                {
                    foward_pressure_value_down_list.Add((float)AsLeftCalibrationData.GetValue(cycles, i));
                }

                // Builds one ProcessCalibrationData per point from the six as-left lists.
                for (int i = 0; i < point_count; i++)
                {
                    ProcessCalibrationData data = new ProcessCalibrationData();
                    data.ReadingValueUp = foward_reading_value_up_list[i];
                    data.ReadingValueDown = forward_reading_value_down_list[i];
                    data.ReadingValueNoTappedUp = foward_pressure_no_ji_up_list[i];
                    data.ReadingValueNoTappedDown = forward_pressure_no_ji_down_list[i];
                    data.StandardValueUp = foward_pressure_value_up_list[i];
                    data.StandardValueDown = foward_pressure_value_down_list[i];
                    list.Add(data);
                }
            }

            return list;
        }

        public List<PressureSwitchCalibrationData> AsFoundPressureSwitchCalData
        {
            get
            {
                // Always returns exactly three entries, one per cycle index 0 to 2, whatever
                // Cycles or TaskingType hold. Each cycle uses only slots 0 to 3.
                List<PressureSwitchCalibrationData> list = new List<PressureSwitchCalibrationData>();
                unsafe
                {
                    // Cycle One Switch Data
                    PressureSwitchCalibrationData cycleOneSwData = new PressureSwitchCalibrationData();
                    float offset_0 = (float)AsFoundCalibrationData.GetValue(0, 0);
                    // The stored float is truncated to int before the enum cast. Example: 1.0 and
                    // 1.9 both give member value 1.
                    cycleOneSwData.SwitchTypeI = (SwitchTypeMode)((int)offset_0);
                    cycleOneSwData.SwitchValueI = (float)AsFoundCalibrationData.GetValue(0, 1);
                    // Slot 2 holds the second switch type, and slot 3 the value that goes with it.
                    float offset_2 = (float)AsFoundCalibrationData.GetValue(0, 2);
                    cycleOneSwData.SwitchTypeII = (SwitchTypeMode)((int)offset_2);
                    cycleOneSwData.SwitchValueII = (float)AsFoundCalibrationData.GetValue(0, 3);

                    list.Add(cycleOneSwData);


                    // Cycle Two Switch Data
                    PressureSwitchCalibrationData cycleTwoSwData = new PressureSwitchCalibrationData();
                    float offsetCycleTwo_0 = (float)AsFoundCalibrationData.GetValue(1, 0);
                    cycleTwoSwData.SwitchTypeI = (SwitchTypeMode)((int)offsetCycleTwo_0);
                    cycleTwoSwData.SwitchValueI = (float)AsFoundCalibrationData.GetValue(1, 1);
                    float offsetCycleTwo_2 = (float)AsFoundCalibrationData.GetValue(1, 2);
                    cycleTwoSwData.SwitchTypeII = (SwitchTypeMode)((int)offsetCycleTwo_2);
                    cycleTwoSwData.SwitchValueII = (float)AsFoundCalibrationData.GetValue(1, 3);

                    list.Add(cycleTwoSwData);


                    // Cycle Three Switch Data
                    PressureSwitchCalibrationData cycleThreeSwData = new PressureSwitchCalibrationData();
                    float offsetCycleThree_0 = (float)AsFoundCalibrationData.GetValue(2, 0);
                    cycleThreeSwData.SwitchTypeI = (SwitchTypeMode)((int)offsetCycleThree_0);
                    cycleThreeSwData.SwitchValueI = (float)AsFoundCalibrationData.GetValue(2, 1);
                    float offsetCycleThree_2 = (float)AsFoundCalibrationData.GetValue(2, 2);
                    cycleThreeSwData.SwitchTypeII = (SwitchTypeMode)((int)offsetCycleThree_2);
                    cycleThreeSwData.SwitchValueII = (float)AsFoundCalibrationData.GetValue(2, 3);

                    list.Add(cycleThreeSwData);

                }

                return list;
            }
        }

        public List<PressureSwitchCalibrationData> AsLeftPressureSwitchCalData
        {
            get
            {
                // Mirrors AsFoundPressureSwitchCalData, slot for slot, but reads
                // AsLeftCalibrationData.
                List<PressureSwitchCalibrationData> list = new List<PressureSwitchCalibrationData>();
                unsafe
                {
                    // Cycle One Switch Data
                    PressureSwitchCalibrationData cycleOneSwData = new PressureSwitchCalibrationData();
                    float offset_0 = (float)AsLeftCalibrationData.GetValue(0, 0);
                    // Same float to int truncation as the as-found version before the
                    // SwitchTypeMode cast.
                    cycleOneSwData.SwitchTypeI = (SwitchTypeMode)((int)offset_0);
                    cycleOneSwData.SwitchValueI = (float)AsLeftCalibrationData.GetValue(0, 1);
                    float offset_2 = (float)AsLeftCalibrationData.GetValue(0, 2);
                    cycleOneSwData.SwitchTypeII = (SwitchTypeMode)((int)offset_2);
                    cycleOneSwData.SwitchValueII = (float)AsLeftCalibrationData.GetValue(0, 3);

                    list.Add(cycleOneSwData);


                    // Cycle Two Switch Data
                    PressureSwitchCalibrationData cycleTwoSwData = new PressureSwitchCalibrationData();
                    float offsetCycleTwo_0 = (float)AsLeftCalibrationData.GetValue(1, 0);
                    cycleTwoSwData.SwitchTypeI = (SwitchTypeMode)((int)offsetCycleTwo_0);
                    cycleTwoSwData.SwitchValueI = (float)AsLeftCalibrationData.GetValue(1, 1);
                    float offsetCycleTwo_2 = (float)AsLeftCalibrationData.GetValue(1, 2);
                    cycleTwoSwData.SwitchTypeII = (SwitchTypeMode)((int)offsetCycleTwo_2);
                    cycleTwoSwData.SwitchValueII = (float)AsLeftCalibrationData.GetValue(1, 3);

                    list.Add(cycleTwoSwData);


                    // Cycle Three Switch Data
                    PressureSwitchCalibrationData cycleThreeSwData = new PressureSwitchCalibrationData();
                    float offsetCycleThree_0 = (float)AsLeftCalibrationData.GetValue(2, 0);
                    cycleThreeSwData.SwitchTypeI = (SwitchTypeMode)((int)offsetCycleThree_0);
                    cycleThreeSwData.SwitchValueI = (float)AsLeftCalibrationData.GetValue(2, 1);
                    float offsetCycleThree_2 = (float)AsLeftCalibrationData.GetValue(2, 2);
                    cycleThreeSwData.SwitchTypeII = (SwitchTypeMode)((int)offsetCycleThree_2);
                    cycleThreeSwData.SwitchValueII = (float)AsLeftCalibrationData.GetValue(2, 3);

                    list.Add(cycleThreeSwData);

                }

                return list;
            }
        }

        /// <summary>
        /// Builds a colon-separated summary line. Every field, including the last, is followed by
        /// ':'. The field set depends on TaskingType, and for IPConverter and unlisted types only the
        /// shared prefix is written.
        /// </summary>
        public string TaskToString()
        {
            // Floats and doubles appended here use the current culture's number format, and enum
            // properties appear as member names. Readings later go through FloatToString instead.
            StringBuilder strTaskToStr = new StringBuilder();
            strTaskToStr.Append(TaskName).Append(":");
            strTaskToStr.Append(PForm).Append(":");
            strTaskToStr.Append(RangeErrorValue).Append(":");
            strTaskToStr.Append(InputingLow).Append(":");
            strTaskToStr.Append(InputingHigh).Append(":");
            strTaskToStr.Append(InputingUnit).Append(":");
            // This prefix is shared by the gauge and digital indicator branches. The switch and
            // transmitter branches clear it and write their own.
            strTaskToStr.Append(Cycles).Append(":");

            // Holds the comma-joined calibration points. Each branch resets it before building its
            // own list.
            string sbTripCheckCalPoint = string.Empty;

            switch (TaskingType)
            {
                case TaskType.Gauge:
                    {
                        strTaskToStr.Append(Resolution).Append(":");
                        strTaskToStr.Append(IsTapped).Append(":");
                        // Which flag is written depends on the stage. AsLeft and AsFoundAsLeft use
                        // the as-left data format, and AsFound uses the as-found one. The
                        // flag is 1 only when that format is 1 and RangeErrorValue is below 1.
                        if (Status == TaskDoingStatus.AsLeft || Status == TaskDoingStatus.AsFoundAsLeft)
                        {
                            strTaskToStr.Append(AsLeftDataFormat == 1 && RangeErrorValue < 1 ? 1 : 0).Append(":");
                        }
                        else if (Status == TaskDoingStatus.AsFound)
                        {
                            strTaskToStr.Append(AsFoundDataFormat == 1 && RangeErrorValue < 1 ? 1 : 0).Append(":");
                        }
                        else
                            strTaskToStr.Append(0).Append(":");

                        // The count comes first, then the points. Example: 3 points 0, 50 and 100
                        // write "3:0,50,100:". Each CalibrationPointValue[i] access copies the
                        // whole buffer again.
                        strTaskToStr.Append(CalibrationPointNum).Append(":");
                        sbTripCheckCalPoint = string.Empty;
                        for (int i = 0; i < CalibrationPointNum; i++)
                        {
                            sbTripCheckCalPoint += CalibrationPointValue[i].ToString();
                            if (i != CalibrationPointNum - 1)
                                sbTripCheckCalPoint += ",";
                        }

                        strTaskToStr.Append(sbTripCheckCalPoint).Append(":");
                        // "0" when _isPerformed is 0, otherwise "1", so any nonzero status writes
                        // "1".
                        strTaskToStr.Append(_isPerformed == 0 ? "0" : "1").Append(":");
                        // As-left results are reported once the task is running or done. Only
                        // AsFound reports as-found results, and any other status writes no
                        // date, environment or readings.
                        if (Status == TaskDoingStatus.AsLeft || Status == TaskDoingStatus.AsFoundAsLeft)
                        {
                            strTaskToStr.Append(AsLeftTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsLeftHumidity).Append(":");
                            strTaskToStr.Append(AsLeftTemperature).Append(":");
                            strTaskToStr.Append(AsLeftStandardBit).Append(":");

                            // Writes four fields per cycle: up readings, down readings, up
                            // differences and down differences, each joined by commas over the
                            // points. Example: 2 cycles and 3 points add 8 fields.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                string sbReadingValueNoJiUp = string.Empty;
                                string sbReadingValueNoJiDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;
                                    // The difference is the reading minus the untapped reading.
                                    // Example: 10.02 up and 10.00 untapped give about 0.02 in
                                    // float precision.
                                    float readingValueNoJiUp = readingValueUp - GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueNoTappedUp;
                                    float readingValueNoJiDown = readingValueDown - GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueNoTappedDown;

                                    // When tapping is off, both differences are written as 0
                                    // whatever the stored values are.
                                    if (IsTapped == 0)
                                    {
                                        readingValueNoJiUp = 0;
                                        readingValueNoJiDown = 0;
                                    }

                                    // The first point starts each string and later points are
                                    // prefixed with a comma, so no string ends in a comma.
                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                        sbReadingValueNoJiUp = FenvoLixMethod.FloatToString(readingValueNoJiUp);
                                        sbReadingValueNoJiDown = FenvoLixMethod.FloatToString(readingValueNoJiDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                        sbReadingValueNoJiUp += "," + FenvoLixMethod.FloatToString(readingValueNoJiUp);
                                        sbReadingValueNoJiDown += "," + FenvoLixMethod.FloatToString(readingValueNoJiDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                                strTaskToStr.Append(sbReadingValueNoJiUp).Append(":");
                                strTaskToStr.Append(sbReadingValueNoJiDown).Append(":");
                            }
                        }
                        else if (Status == TaskDoingStatus.AsFound)
                        {
                            strTaskToStr.Append(AsFoundTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsFoundHumidity).Append(":");
                            strTaskToStr.Append(AsFoundTemperature).Append(":");
                            strTaskToStr.Append(AsFoundStandardBit).Append(":");

                            // Same four fields per cycle as the as-left branch, taken from the
                            // as-found data.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                string sbReadingValueNoJiUp = string.Empty;
                                string sbReadingValueNoJiDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;
                                    float readingValueNoJiUp = readingValueUp - GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueNoTappedUp;
                                    float readingValueNoJiDown = readingValueDown - GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueNoTappedDown;

                                    if (IsTapped == 0)
                                    {
                                        readingValueNoJiUp = 0;
                                        readingValueNoJiDown = 0;
                                    }

                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                        sbReadingValueNoJiUp = FenvoLixMethod.FloatToString(readingValueNoJiUp);
                                        sbReadingValueNoJiDown = FenvoLixMethod.FloatToString(readingValueNoJiDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                        sbReadingValueNoJiUp += "," + FenvoLixMethod.FloatToString(readingValueNoJiUp);
                                        sbReadingValueNoJiDown += "," + FenvoLixMethod.FloatToString(readingValueNoJiDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                                strTaskToStr.Append(sbReadingValueNoJiUp).Append(":");
                                strTaskToStr.Append(sbReadingValueNoJiDown).Append(":");
                            }
                        }
                    }
                    break;
                // Digital indicator tasks report only the tapped up and down readings per point, not the
                // untapped differences.
                case TaskType.DigitalIndicator:
                    {
                        // After the shared prefix this branch writes resolution, point count,
                        // points and the performed flag. It has no tapped field and no data-format
                        // flag.
                        strTaskToStr.Append(Resolution).Append(":");
                        strTaskToStr.Append(CalibrationPointNum).Append(":");
                        sbTripCheckCalPoint = string.Empty;
                        for (int i = 0; i < CalibrationPointNum; i++)
                        {
                            sbTripCheckCalPoint += CalibrationPointValue[i].ToString();
                            if (i != CalibrationPointNum - 1)
                                sbTripCheckCalPoint += ",";
                        }

                        strTaskToStr.Append(sbTripCheckCalPoint).Append(":");
                        strTaskToStr.Append(_isPerformed == 0 ? "0" : "1").Append(":");
                        if (Status == TaskDoingStatus.AsLeft || Status == TaskDoingStatus.AsFoundAsLeft)
                        {
                            strTaskToStr.Append(AsLeftTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsLeftHumidity).Append(":");
                            strTaskToStr.Append(AsLeftTemperature).Append(":");
                            strTaskToStr.Append(AsLeftStandardBit).Append(":");

                            // Two fields per cycle, up readings then down readings, each joined by
                            // commas over the points.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;

                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                            }
                        }
                        else if (Status == TaskDoingStatus.AsFound)
                        {
                            strTaskToStr.Append(AsFoundTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsFoundHumidity).Append(":");
                            strTaskToStr.Append(AsFoundTemperature).Append(":");
                            strTaskToStr.Append(AsFoundStandardBit).Append(":");

                            // Same two fields per cycle, taken from the as-found data.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;

                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                            }
                        }
                    }
                    break;
                case TaskType.Switch:
                    {
                        // Switch tasks discard the shared prefix and write their own. It uses
                        // output range and unit instead of input, and leaves the range-error field
                        // empty.
                        strTaskToStr.Remove(0, strTaskToStr.Length);
                        strTaskToStr.Append(TaskName).Append(":");
                        strTaskToStr.Append(PForm).Append(":");
                        strTaskToStr.Append("").Append(":");
                        strTaskToStr.Append(OutputingLow).Append(":");
                        strTaskToStr.Append(OutputingHigh).Append(":");
                        strTaskToStr.Append(OutputingUnit).Append(":");
                        // Cycles is followed by the setpoint and then the deadband width.
                        strTaskToStr.Append(Cycles).Append(":");
                        strTaskToStr.Append(STSetpoint).Append(":");
                        // Writes the width, not the bounds. Example: a maximum of 10.5 and a
                        // minimum of 10.0 write 0.5.
                        strTaskToStr.Append(STDeadbandMax - STDeadbandMin).Append(":");
                        strTaskToStr.Append(_isPerformed == 0 ? "0" : "1").Append(":");
                        if (Status == TaskDoingStatus.AsLeft || Status == TaskDoingStatus.AsFoundAsLeft)
                        {
                            strTaskToStr.Append(AsLeftTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsLeftHumidity).Append(":");
                            strTaskToStr.Append(AsLeftTemperature).Append(":");
                            strTaskToStr.Append(AsLeftStandardBit).Append(":");

                            for (int i = 0; i < Cycles; i++)
                            {
                                // Each property access builds the three-entry list again, so four
                                // reads build it four times.
                                float switchValueI = AsLeftPressureSwitchCalData[i].SwitchValueI;
                                int switchTypeI = (int)AsLeftPressureSwitchCalData[i].SwitchTypeI;
                                float switchValueII = AsLeftPressureSwitchCalData[i].SwitchValueII;
                                int switchTypeII = (int)AsLeftPressureSwitchCalData[i].SwitchTypeII;

                                strTaskToStr.Append(FenvoLixMethod.FloatToString(switchValueI)).Append(":");
                                strTaskToStr.Append(switchTypeI).Append(":");
                                strTaskToStr.Append(FenvoLixMethod.FloatToString(switchValueII)).Append(":");
                                strTaskToStr.Append(switchTypeII).Append(":");
                            }
                        }
                        else if (Status == TaskDoingStatus.AsFound)
                        {
                            strTaskToStr.Append(AsFoundTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsFoundHumidity).Append(":");
                            strTaskToStr.Append(AsFoundTemperature).Append(":");
                            strTaskToStr.Append(AsFoundStandardBit).Append(":");

                            // Same four fields per cycle, taken from the as-found switch data.
                            for (int i = 0; i < Cycles; i++)
                            {
                                float switchValueI = AsFoundPressureSwitchCalData[i].SwitchValueI;
                                int switchTypeI = (int)AsFoundPressureSwitchCalData[i].SwitchTypeI;
                                float switchValueII = AsFoundPressureSwitchCalData[i].SwitchValueII;
                                int switchTypeII = (int)AsFoundPressureSwitchCalData[i].SwitchTypeII;

                                strTaskToStr.Append(FenvoLixMethod.FloatToString(switchValueI)).Append(":");
                                strTaskToStr.Append(switchTypeI).Append(":");
                                strTaskToStr.Append(FenvoLixMethod.FloatToString(switchValueII)).Append(":");
                                strTaskToStr.Append(switchTypeII).Append(":");
                            }
                        }
                    }
                    break;
                case TaskType.Transmitter:
                    {
                        // Transmitter tasks also rebuild the prefix. Output range and unit take
                        // the prefix positions, and the input range and unit come after the signal
                        // code.
                        strTaskToStr.Remove(0, strTaskToStr.Length);
                        strTaskToStr.Append(TaskName).Append(":");
                        strTaskToStr.Append(PForm).Append(":");
                        strTaskToStr.Append(RangeErrorValue).Append(":");
                        strTaskToStr.Append(OutputingLow).Append(":");
                        strTaskToStr.Append(OutputingHigh).Append(":");
                        strTaskToStr.Append(OutputingUnit).Append(":");
                        strTaskToStr.Append(Cycles).Append(":");
                        // Codes 5 and 6 are swapped on output and every other code is written
                        // unchanged. Example: a stored 6 writes 5, and a stored 3 writes 3.
                        int signal = Signal;
                        if (Signal == 6)
                            signal = 5;
                        else if (Signal == 5)
                            signal = 6;
                        strTaskToStr.Append(signal).Append(":");
                        strTaskToStr.Append(InputingLow).Append(":");
                        strTaskToStr.Append(InputingHigh).Append(":");
                        strTaskToStr.Append(InputingUnit).Append(":");
                        strTaskToStr.Append(XmittransferFuncion).Append(":");
                        strTaskToStr.Append(HARTXmitVType).Append(":");
                        strTaskToStr.Append(CalibrationPointNum).Append(":");
                        sbTripCheckCalPoint = string.Empty;
                        for (int i = 0; i < CalibrationPointNum; i++)
                        {
                            sbTripCheckCalPoint += CalibrationPointValue[i].ToString();
                            if (i != CalibrationPointNum - 1)
                                sbTripCheckCalPoint += ",";
                        }

                        strTaskToStr.Append(sbTripCheckCalPoint).Append(":");
                        strTaskToStr.Append(_isPerformed == 0 ? "0" : "1").Append(":");
                        if (Status == TaskDoingStatus.AsLeft || Status == TaskDoingStatus.AsFoundAsLeft)
                        {
                            strTaskToStr.Append(AsLeftTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsLeftHumidity).Append(":");
                            strTaskToStr.Append(AsLeftTemperature).Append(":");
                            strTaskToStr.Append(AsLeftStandardBit).Append(":");

                            // Two fields per cycle, up and down readings, as in the digital
                            // indicator branch.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsLeftCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;

                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                            }
                        }
                        else if (Status == TaskDoingStatus.AsFound)
                        {
                            strTaskToStr.Append(AsFoundTime.ToString("yyyy-MM-dd")).Append(":");
                            strTaskToStr.Append(AsFoundHumidity).Append(":");
                            strTaskToStr.Append(AsFoundTemperature).Append(":");
                            strTaskToStr.Append(AsFoundStandardBit).Append(":");

                            // Same two fields per cycle, taken from the as-found data.
                            for (int i = 0; i < Cycles; i++)
                            {
                                string sbReadingValueUp = string.Empty;
                                string sbReadingValueDown = string.Empty;
                                for (int j = 0; j < CalibrationPointNum; j++)
                                {
                                    float readingValueUp = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueUp;
                                    float readingValueDown = GetAsFoundCalibrationData(CalibrationPointNum, i)[j].ReadingValueDown;

                                    if (j == 0)
                                    {
                                        sbReadingValueUp = FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown = FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                    else
                                    {
                                        sbReadingValueUp += "," + FenvoLixMethod.FloatToString(readingValueUp);
                                        sbReadingValueDown += "," + FenvoLixMethod.FloatToString(readingValueDown);
                                    }
                                }

                                strTaskToStr.Append(sbReadingValueUp).Append(":");
                                strTaskToStr.Append(sbReadingValueDown).Append(":");
                            }
                        }
                    }
                    break;
                // Leaves only the shared prefix of seven fields: name, pressure form, range error,
                // input low, input high, input unit and cycles.
                case TaskType.IPConverter:
                    break;
            }
            return strTaskToStr.ToString();
        }
    }
}
