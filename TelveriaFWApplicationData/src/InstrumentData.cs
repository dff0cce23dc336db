/*
 * Serializable record of one instrument under calibration. It holds identity and model text; links
 * to manufacturer, location and customer records; calibration frequency and dates; and an input
 * and an output signal item, each with range, unit and digit settings. Range limits, tolerance,
 * resolution and set point are kept as strings. The Common helpers call these native strings:
 * display text written with a decimal separator.
 */
using System;
using Telveria.FW.Common;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 被校仪器 (tb_Instrument)
    /// </summary>
    [Serializable]
    public class InstrumentData
    {
        public int UUTID { get; set; }

        public string Identity { get; set; }

        public InstrumentTypeEnum UutTypeID { get; set; }

        public string Description { get; set; }

        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public ManufacturerData Manufacturer { get; set; }

        public LocationData Location { get; set; }

        public CustomerData Customer { get; set; }

        public string Remarks { get; set; }

        public PressureType PType { get; set; }

        public CalibrationFrequencyEnum CalibrationFrequency { get; set; }

        public DateTime FirstCalDate { get; set; }

        public DateTime LastCalDate { get; set; }

        public DateTime NextCalDate { get; set; }

        public DateTime UpdateDateTime { get; set; }

        public int InputItemID { get; set; }

        public string InputItemName { get; set; }

        public int InputAppNumber { get; set; }

        public string InputUnitName { get; set; }

        public string InputMinNativeString { get; set; }

        public string InputMaxNativeString { get; set; }

        public int InputDataBits { get; set; }

        public int InputDecimals { get; set; }

        public int OutputItemID { get; set; }

        public string OutputItemName { get; set; }

        public int OutputAppNumber { get; set; }

        public string OutputUnitName { get; set; }

        public string OutputMinNativeString { get; set; }

        public string OutputMaxNativeString { get; set; }

        public int OutputDataBits { get; set; }

        public int OutputDecimals { get; set; }

        /// <summary>
        /// Same property name as on CalibrationTaskData, which keeps its own separate copy in the
        /// task text.
        /// </summary>
        public string ToleranceNativeValue { get; set; }

        public string ReadErrorValue { get; set; }

        public string FSPercent { get; set; }

        public string ResolutionNativeString { get; set; }

        public string SetPointNativeString { get; set; }

        /// <summary>
        /// When this is passed to ConvertToZHCNStringFromNative, an empty separator falls back to
        /// the current culture's separator.
        /// </summary>
        public string NumberDecimalSeparator { get; set; }
    }
}
