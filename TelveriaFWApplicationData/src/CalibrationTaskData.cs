/*
 * Holds one calibration task and packs its settings into one ':'-separated text and back, apart
 * from TaskID, TaskName, UUTData, UpdateDateTime and DownloadScheduleData. IntegrateCalTask writes
 * 30 fields in a fixed order, and ParseCalTask reads them back by position. Any field that is
 * added, removed or moved must therefore change both methods and the count of 30 together. Text
 * fields pass through Uri escaping, which turns ':' into %3A, so they cannot add separators.
 * Numbers use the invariant culture, and doubles and floats use the "R" format, so values survive
 * the round trip whatever the user's culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telveria.FW.Common;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 校准任务数据。TaskID, TaskName, UpdateDateTime and the instrument are columns of
    /// tb_CalibrationTask; the rest of the task is its TaskContent text (IntegrateCalTask).
    /// </summary>
    [Serializable]
    public class CalibrationTaskData
    {
        public int TaskID { get; set; }

        public string TaskName { get; set; }

        public InstrumentData UUTData { get; set; }

        public string Operator { get; set; }

        public double TemperatureValue { get; set; }

        public string TemperatureUnitTag { get; set; }

        public double Humidity { get; set; }

        public string HumidityUnitTag { get; set; }

        public DateTime CreateDateTime { get; set; }

        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// Written and read as its own field; neither method compares it with the count of
        /// CalPointsList.
        /// </summary>
        public int CalPoints { get; set; }

        public List<double> CalPointsList { get; set; }

        public int Repeats { get; set; }

        public TransferFunction TransferFun { get; set; }

        public SwitchOptionsEnum SwitchOptions { get; set; }

        public STActionType SwitchActionType { get; set; }

        public string SwitchErrorNativeString { get; set; }

        public CJCModeEnum CJCMode { get; set; }

        public string CJCNativeValue { get; set; }

        public string ToleranceNativeValue { get; set; }

        public int ToleranceDecimals { get; set; }

        public int InputDataBits { get; set; }

        public int InputDecimals { get; set; }

        public int OutputDataBits { get; set; }

        public int OutputDecimals { get; set; }

        public string OutputUnitName { get; set; }

        public double Total { get; set; }

        public float PulseFrequency { get; set; }

        public float KFactor { get; set; }

        public MeasureItemIPConverter MeasureItem { get; set; }

        public string NumberDecimalSeparator { get; set; }

        public HartProcessType HartProcess { get; set; }

        public DataFormatEnum DataFormat { get; set; }

        public Tapping Tapped { get; set; }

        public DownloadTaskListData DownloadScheduleData { get; set; }

        /// <summary>
        /// 整合任务内容: 30 ':'-separated fields, numbers in invariant text, CalPointsList
        /// ','-separated, free text URI-escaped so that ':' and ',' in it cannot shift fields.
        /// </summary>
        public string IntegrateCalTask()
        {
            // A null CalPointsList leaves this list empty, so field 7 is written empty and
            // ParseCalTask reads it back as an empty list, not null.
            List<string> points = new List<string>();
            if (CalPointsList != null)
            {
                foreach (double point in CalPointsList)
                {
                    // The invariant culture keeps '.' as the decimal mark; in a culture that
                    // writes 1,5 the point would split into two points, 1 and 5, at the ',' join.
                    points.Add(point.ToString("R", CultureInfo.InvariantCulture));
                }
            }

            // CreateDateTime in the "s" pattern contains ':' between hours, minutes and seconds,
            // which is why it is escaped too; enums are written as their int values.
            return string.Format(CultureInfo.InvariantCulture,
                "{0}:{1:R}:{2}:{3:R}:{4}:{5}:{6}:{7}:{8}:{9}:{10}:{11}:{12}:{13}:{14}:{15}:{16}:{17}:{18}:{19}:{20}:{21}:{22:R}:{23:R}:{24:R}:{25}:{26}:{27}:{28}:{29}",
                Escape(Operator), TemperatureValue, Escape(TemperatureUnitTag), Humidity, Escape(HumidityUnitTag),
                Escape(CreateDateTime.ToString("s")), CalPoints, string.Join(",", points), Repeats, (int)TransferFun,
                (int)SwitchOptions, (int)SwitchActionType, Escape(SwitchErrorNativeString), (int)CJCMode, Escape(CJCNativeValue),
                Escape(ToleranceNativeValue), ToleranceDecimals, InputDataBits, InputDecimals, OutputDataBits,
                OutputDecimals, Escape(OutputUnitName), Total, PulseFrequency, KFactor,
                (int)MeasureItem, Escape(NumberDecimalSeparator), (int)HartProcess, (int)DataFormat, (int)Tapped);
        }

        /// <summary>
        /// 解析任务内容 (the text of IntegrateCalTask); false when it is not in that form.
        /// </summary>
        public bool ParseCalTask(string taskContent)
        {
            // A null content becomes empty, which splits into one field and fails the count check
            // below.
            string[] f = (taskContent ?? string.Empty).Split(':');
            if (f.Length != 30)
            {
                return false;
            }

            // Properties are assigned one by one, so when a later field fails, the ones before it
            // keep their new values although the method returns false; only FormatException is
            // turned into false.
            try
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                Operator = Unescape(f[0]);
                TemperatureValue = double.Parse(f[1], ci);
                TemperatureUnitTag = Unescape(f[2]);
                Humidity = double.Parse(f[3], ci);
                HumidityUnitTag = Unescape(f[4]);
                // Parses the same "s" pattern that IntegrateCalTask writes, after the %3A escapes
                // are undone.
                CreateDateTime = DateTime.ParseExact(Unescape(f[5]), "s", ci);
                CalPoints = int.Parse(f[6], ci);
                CalPointsList = new List<double>();
                // RemoveEmptyEntries turns an empty field into an empty list; the list is always
                // replaced, never appended to.
                foreach (string point in f[7].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    CalPointsList.Add(double.Parse(point, ci));
                }
                Repeats = int.Parse(f[8], ci);
                // The cast accepts any int, including values with no enum member.
                TransferFun = (TransferFunction)int.Parse(f[9], ci);
                SwitchOptions = (SwitchOptionsEnum)int.Parse(f[10], ci);
                SwitchActionType = (STActionType)int.Parse(f[11], ci);
                SwitchErrorNativeString = Unescape(f[12]);
                CJCMode = (CJCModeEnum)int.Parse(f[13], ci);
                CJCNativeValue = Unescape(f[14]);
                ToleranceNativeValue = Unescape(f[15]);
                ToleranceDecimals = int.Parse(f[16], ci);
                InputDataBits = int.Parse(f[17], ci);
                InputDecimals = int.Parse(f[18], ci);
                OutputDataBits = int.Parse(f[19], ci);
                OutputDecimals = int.Parse(f[20], ci);
                OutputUnitName = Unescape(f[21]);
                Total = double.Parse(f[22], ci);
                PulseFrequency = float.Parse(f[23], ci);
                KFactor = float.Parse(f[24], ci);
                MeasureItem = (MeasureItemIPConverter)int.Parse(f[25], ci);
                NumberDecimalSeparator = Unescape(f[26]);
                HartProcess = (HartProcessType)int.Parse(f[27], ci);
                DataFormat = (DataFormatEnum)int.Parse(f[28], ci);
                Tapped = (Tapping)int.Parse(f[29], ci);
            }
            catch (FormatException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null property is written as an empty field, so after a round trip it comes back as an
        /// empty string rather than null.
        /// </summary>
        private static string Escape(string text)
        {
            return Uri.EscapeDataString(text ?? string.Empty);
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text);
        }
    }
}
