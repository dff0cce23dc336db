/*
 * Lays out packed, sequential task records whose text, flag, date and point fields sit in private
 * raw fields and are read and written through properties. The properties hand each fixed buffer's
 * address to CPPIBuffer, which turns UTF-16 bytes into strings and float buffers into lists and
 * back. Flags become a 0/1 byte and dates become a tick count. With Pack = 1 there is no padding,
 * so the record's bytes follow the field order exactly, and the nested structs are stored inline
 * at their place in that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Telveria.FW.Common;

namespace Telveria.FW.Machine.ADT223A
{
    // The task records of CPPI telegrams 110 (read) and 111 (write). All fields are blittable
    // (no bool, DateTime or managed references; text and point lists sit in fixed buffers), so
    // sizeof, memcpy and Marshal give the same bytes. Text is UTF-16LE, zero padded; dates are
    // DateTime ticks.

    /// <summary>
    /// A task as telegram 110 returns it: selector 0 the info record, selector 1 the data record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADT22XTaskCPPIStruct
    {
        /// <summary>
        /// Pack = 1 places the data record's bytes directly after the last byte of the info record,
        /// with no gap between them.
        /// </summary>
        public ADT22XTaskCPPICalInfoStruct TaskCalInfo;
        public ADT22XTaskCPPICalDataStruct TaskCalData;
    }

    /// <summary>
    /// The definition of a task and its state.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ADT22XTaskCPPICalInfoStruct
    {
        /// <summary>
        /// TEXT_LENGTH counts characters; each text buffer is twice as many bytes because UTF-16
        /// takes two bytes per character, so 12 characters need 24 bytes.
        /// </summary>
        public const int TEXT_LENGTH = 12;
        public const int MAX_CAL_POINT_COUNT = 12;

        public InstrumentTypeEnum UUTType;
        /// <summary>
        /// Field order is the byte layout: moving, inserting or resizing a field shifts every later
        /// field and all the bytes of the data record.
        /// </summary>
        private fixed byte _uutID[TEXT_LENGTH * 2];
        /// <summary>
        /// A byte keeps the struct blittable; the property reads any nonzero value as true and
        /// writes 1 or 0.
        /// </summary>
        private byte _taskIsCalCreated;
        /// <summary>
        /// A tick count of 0 reads back as DateTime.MinValue; a count outside DateTime's range
        /// makes the getter throw ArgumentOutOfRangeException.
        /// </summary>
        private long _updateDateTime;
        public int TaskStatus;
        public ADT22XAsCalCategory UUTAsCalCategory;
        private fixed byte _uutName[TEXT_LENGTH * 2];
        private fixed byte _uutCustomer[TEXT_LENGTH * 2];
        private fixed byte _taskOperator[TEXT_LENGTH * 2];
        public float TaskTemperature;
        public float TaskHumidity;
        public int UUTInputAppNumber;
        public float UUTInputMin;
        public float UUTInputMax;
        public ADT22XUnit UUTInputUnit;
        public int UUTInputDecimals;
        public int UUTInputDataBits;
        public int UUTOutputAppNumber;
        public float UUTOutputMin;
        public float UUTOutputMax;
        public ADT22XUnit UUTOutputUnit;
        public int UUTOutputDecimals;
        public int UUTOutputDataBits;
        public TransferFunction UUTTransferFunc;
        public float UUTFSError;
        public float UUTRDError;
        public float UUTFSPercent;
        public int UUTErrorDecimals;
        /// <summary>
        /// This count limits how many of the twelve points TaskCalPointList returns, so it has to
        /// be updated whenever the point buffer is set.
        /// </summary>
        public int TaskCalPoints;
        private fixed float _taskCalPointList[MAX_CAL_POINT_COUNT];
        public SpecialParameter TaskSpecialParameter;
        public SpecialSwitchOption TaskSpecialOption;
        public TaskExecuteState IsCalibratedAsFound;
        public TaskExecuteState IsCalibratedAsLeft;

        public string UUTID
        {
            // The fixed statement takes the inline buffer's address so that CPPIBuffer can read or
            // write the bytes in place in this struct.
            get { fixed (byte* p = _uutID) return CPPIBuffer.GetText(p, TEXT_LENGTH); }
            set { fixed (byte* p = _uutID) CPPIBuffer.SetText(p, TEXT_LENGTH, value); }
        }

        public string UUTName
        {
            get { fixed (byte* p = _uutName) return CPPIBuffer.GetText(p, TEXT_LENGTH); }
            set { fixed (byte* p = _uutName) CPPIBuffer.SetText(p, TEXT_LENGTH, value); }
        }

        public string UUTCustomer
        {
            get { fixed (byte* p = _uutCustomer) return CPPIBuffer.GetText(p, TEXT_LENGTH); }
            set { fixed (byte* p = _uutCustomer) CPPIBuffer.SetText(p, TEXT_LENGTH, value); }
        }

        public string TaskOperator
        {
            get { fixed (byte* p = _taskOperator) return CPPIBuffer.GetText(p, TEXT_LENGTH); }
            set { fixed (byte* p = _taskOperator) CPPIBuffer.SetText(p, TEXT_LENGTH, value); }
        }

        public bool TaskIsCalCreated
        {
            get { return _taskIsCalCreated != 0; }
            set { _taskIsCalCreated = value ? (byte)1 : (byte)0; }
        }

        public DateTime UpdateDateTime
        {
            get { return new DateTime(_updateDateTime); }
            set { _updateDateTime = value.Ticks; }
        }

        /// <summary>
        /// The first TaskCalPoints points (at most MAX_CAL_POINT_COUNT); setting stores up to
        /// MAX_CAL_POINT_COUNT points and leaves TaskCalPoints as it is.
        /// </summary>
        public List<float> TaskCalPointList
        {
            // The count is clamped to 0..12 before reading, so it never reads past the buffer:
            // TaskCalPoints = 15 gives 12 points and -1 gives an empty list.
            get { fixed (float* p = _taskCalPointList) return CPPIBuffer.GetList(p, Math.Min(Math.Max(TaskCalPoints, 0), MAX_CAL_POINT_COUNT)); }
            // All twelve slots are always written, with zeros after the given values. A list of 5
            // points leaves slots 6 to 12 at 0, and the getter keeps using the old TaskCalPoints
            // until it is set.
            set { fixed (float* p = _taskCalPointList) CPPIBuffer.SetList(p, MAX_CAL_POINT_COUNT, value); }
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SpecialParameter
    {
        /// <summary>
        /// SpecialParameter is stored inline, so the thermo parameters come first and the flow
        /// parameters follow directly after them.
        /// </summary>
        public ThermoParameter Special_ThermoParam;
        public FlowParameter Special_FlowParam;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ThermoParameter
    {
        public CJCModeEnum TCCJC_Mode;
        public float TCCJC_Value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct FlowParameter
    {
        /// <summary>
        /// The flow unit text has the same 24-byte size as the other texts, because it uses
        /// TEXT_LENGTH.
        /// </summary>
        private fixed byte _flowCustomUnit[ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH * 2];
        public float FlowPulse;
        public float FlowK;

        public string FlowCustomUnit
        {
            get { fixed (byte* p = _flowCustomUnit) return CPPIBuffer.GetText(p, ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH); }
            set { fixed (byte* p = _flowCustomUnit) CPPIBuffer.SetText(p, ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH, value); }
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SpecialSwitchOption
    {
        public SwitchOptions Special_SwitchOpt;
        public HARTProcess HartProcessValue;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SwitchOptions
    {
        /// <summary>
        /// SwitchOptions is nested in SpecialSwitchOption ahead of HartProcessValue, so its four
        /// fields come first in the bytes.
        /// </summary>
        public SwitchState SwitchSetState;
        public ADT22XSwitchTripType SwitchTripType;
        public float SwitchDeadbandMin;
        public float SwitchDeadbandMax;
    }

    /// <summary>
    /// The readings of a task, as found and as left.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADT22XTaskCPPICalDataStruct
    {
        /// <summary>
        /// The as-found run comes before the as-left run; both have the same size and layout.
        /// </summary>
        public ADT22XTaskCPPICalDataItemStruct CalDataAsFound;
        public ADT22XTaskCPPICalDataItemStruct CalDataAsLeft;
    }

    /// <summary>
    /// One calibration run: its date, the serial number of the reference pressure module and the
    /// input (standard) and output (process) value of each point up and down; NaN where a point
    /// was not measured. The point lists always hold MAX_CAL_POINT_COUNT values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ADT22XTaskCPPICalDataItemStruct
    {
        /// <summary>
        /// Held as ticks like UpdateDateTime, so a zeroed record reads as DateTime.MinValue.
        /// </summary>
        private long _calDataUpdateDateTime;
        private fixed byte _calDataReferencePMSN[ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH * 2];
        /// <summary>
        /// Each of the four point lists takes 12 floats, or 48 bytes, with up input, up output,
        /// down input and down output in that order.
        /// </summary>
        private fixed float _upProcessInputPointList[ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT];
        private fixed float _upProcessOutputPointList[ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT];
        private fixed float _downProcessInputPointList[ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT];
        private fixed float _downProcessOutputPointList[ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT];

        public DateTime CalDataUpdateDateTime
        {
            get { return new DateTime(_calDataUpdateDateTime); }
            set { _calDataUpdateDateTime = value.Ticks; }
        }

        public string CalDataReferencePMSN
        {
            get { fixed (byte* p = _calDataReferencePMSN) return CPPIBuffer.GetText(p, ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH); }
            set { fixed (byte* p = _calDataReferencePMSN) CPPIBuffer.SetText(p, ADT22XTaskCPPICalInfoStruct.TEXT_LENGTH, value); }
        }

        public List<float> UpProcessInputPointList
        {
            // These getters always return all twelve values, whatever TaskCalPoints says; callers
            // pick the points they need.
            get { fixed (float* p = _upProcessInputPointList) return CPPIBuffer.GetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT); }
            // Setting a shorter list writes 0, not NaN, into the slots it does not cover.
            set { fixed (float* p = _upProcessInputPointList) CPPIBuffer.SetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT, value); }
        }

        public List<float> UpProcessOutputPointList
        {
            get { fixed (float* p = _upProcessOutputPointList) return CPPIBuffer.GetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT); }
            set { fixed (float* p = _upProcessOutputPointList) CPPIBuffer.SetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT, value); }
        }

        public List<float> DownProcessInputPointList
        {
            get { fixed (float* p = _downProcessInputPointList) return CPPIBuffer.GetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT); }
            set { fixed (float* p = _downProcessInputPointList) CPPIBuffer.SetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT, value); }
        }

        public List<float> DownProcessOutputPointList
        {
            get { fixed (float* p = _downProcessOutputPointList) return CPPIBuffer.GetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT); }
            set { fixed (float* p = _downProcessOutputPointList) CPPIBuffer.SetList(p, ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT, value); }
        }
    }

    /// <summary>
    /// Reads and writes the text and point buffers of the CPPI records.
    /// </summary>
    internal static unsafe class CPPIBuffer
    {
        public static string GetText(byte* buffer, int length)
        {
            // All 24 bytes are decoded and only trailing NUL characters are removed, so "AB"
            // followed by ten NULs reads as "AB", while a NUL in the middle stays in the text.
            return Encoding.Unicode.GetString(buffer, length * 2).TrimEnd('\0');
        }

        /// <summary>
        /// Stores at most length characters; null stores an empty text.
        /// </summary>
        public static void SetText(byte* buffer, int length, string value)
        {
            // A text longer than length characters is cut at length*2 bytes: a 14-character name
            // keeps its first 12 characters.
            byte[] bytes = Encoding.Unicode.GetBytes(value ?? string.Empty);
            // Every byte past the new text is set to zero, so no part of a longer earlier value
            // remains after a shorter one is stored.
            for (int i = 0; i < length * 2; i++)
                buffer[i] = i < bytes.Length ? bytes[i] : (byte)0;
        }

        public static List<float> GetList(float* buffer, int count)
        {
            List<float> list = new List<float>();
            // count is not checked against the buffer size, so the caller must keep it within the
            // fixed buffer's length, as the clamped TaskCalPointList getter does.
            for (int i = 0; i < count; i++)
                list.Add(buffer[i]);
            return list;
        }

        /// <summary>
        /// Stores up to length values and clears the rest.
        /// </summary>
        public static void SetList(float* buffer, int length, List<float> values)
        {
            // A null list clears the whole buffer to zeros, and values beyond length are ignored.
            for (int i = 0; i < length; i++)
                buffer[i] = values != null && i < values.Count ? values[i] : 0;
        }
    }
}
