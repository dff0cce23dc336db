namespace Telveria.FW.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Common helpers. A ZHCN string is the stored form of a number, with "." as decimal separator; a native string is
    /// the displayed form, in the current culture or with a given NumberDecimalSeparator.
    /// </summary>
    public static class CommonMethod
    {
        #region Fields

        /// <summary>
        /// Display unit name and ADT22XUnit name: the pressure rows are the Name/Alias pairs of FenvoLix
        /// PressureUnitCollection.Items (Common cannot reference that part), the others follow the ADT22XUnit comments.
        /// </summary>
        private static readonly string[,] UnitNames =
        {
            { "Pa", "PA" }, { "kPa", "KPA" }, { "MPa", "MPA" }, { "psi", "PSI" }, { "bar", "BAR" }, { "mbar", "MBAR" },
            { "inHg", "INHG" }, { "mmHg", "HG" }, { "inH2O", "INH2O" }, { "mmH2O", "H2O" }, { "kgf/cm2", "KGF" }, { "hPa", "HPA" },
            { "℃", "C" }, { "℉", "F" }, { "Ω", "ohm" }, { "Hz", "HZ" }, { "mA", "MA" }, { "mV", "MV" }
        };

        #endregion

        #region INI

        /// <summary>
        /// Reads a key of an INI file; "" when the file, section or key is missing.
        /// </summary>
        public static string ReadINIValue(string fileName, string section, string key)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }

            string currentSection = null;
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currentSection = line.Substring(1, line.Length - 2).Trim();
                }
                else if (string.Equals(currentSection, section, StringComparison.OrdinalIgnoreCase) && IsINIKey(line, key))
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes a key of an INI file, creating the file, section or key as needed.
        /// </summary>
        public static void WriteINIValue(string fileName, string section, string key, string value)
        {
            List<string> lines = File.Exists(fileName) ? File.ReadAllLines(fileName).ToList() : new List<string>();
            string entry = key + "=" + value;
            int insertAt = -1;
            bool inSection = false;
            bool written = false;
            for (int i = 0; i < lines.Count && !written; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        insertAt = i + 1;
                    }
                }
                else if (inSection && IsINIKey(line, key))
                {
                    lines[i] = entry;
                    written = true;
                }
                else if (inSection && line.Length > 0)
                {
                    insertAt = i + 1;
                }
            }

            if (!written)
            {
                if (insertAt < 0)
                {
                    lines.Add("[" + section + "]");
                    insertAt = lines.Count;
                }

                lines.Insert(insertAt, entry);
            }

            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllLines(fileName, lines);
        }

        private static bool IsINIKey(string line, string key)
        {
            int index = line.IndexOf('=');
            return index > 0 && string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region DataRow

        public static string GetDataRowFieldValueToString(DataRow row, string columnName)
        {
            object value = row[columnName];
            return value == DBNull.Value ? string.Empty : value.ToString();
        }

        public static int GetDataRowFieldValueToInt32(DataRow row, string columnName)
        {
            object value = row[columnName];
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// Dates are stored as ToString("s") text.
        /// </summary>
        public static DateTime GetDataRowFieldValueToDateTime(DataRow row, string columnName)
        {
            object value = row[columnName];
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        public static byte[] GetDataRowFieldValueToByte(DataRow row, string columnName) => row[columnName] as byte[];

        #endregion

        #region Device replies

        /// <summary>
        /// A device reply is ':'-separated data (the echoed command, then the values).
        /// </summary>
        public static bool IsRightData(this string value) => !string.IsNullOrEmpty(value) && value.Contains(":");

        /// <summary>
        /// A write command succeeded when its reply ends with OK.
        /// </summary>
        public static bool IsOK(string value) => value != null && value.TrimEnd().EndsWith("OK");

        #endregion

        #region ZHCN / Native

        public static string GetZHCNStringValue(string[] values, int index) => values != null && index >= 0 && index < values.Length ? values[index] : string.Empty;

        public static int GetNativeIntFromZHCN(string[] values, int index)
        {
            int.TryParse(GetZHCNStringValue(values, index), NumberStyles.Integer, CultureInfo.InvariantCulture, out int result);
            return result;
        }

        public static double GetNativeDoubleFromZHCN(string[] values, int index) => ConvertToDoubleFromZHCNString(GetZHCNStringValue(values, index));

        public static DateTime GetDateTimeValue(string[] values, int index)
        {
            DateTime.TryParse(GetZHCNStringValue(values, index), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result);
            return result;
        }

        public static double GetDoubleValue(double[] values, int index) => values != null && index >= 0 && index < values.Length ? values[index] : 0;

        /// <summary>
        /// Parses text whose decimal separator is numberDecimalSeparator (the current culture's when empty); 0 when it does not parse.
        /// </summary>
        public static double ConvertToDoubleFromZHCNString(this string value, string numberDecimalSeparator = ".")
        {
            double.TryParse(value.ConvertToZHCNStringFromNative(numberDecimalSeparator), NumberStyles.Float, CultureInfo.InvariantCulture, out double result);
            return result;
        }

        public static float ConvertToFloatFromZHCNString(string value, string numberDecimalSeparator) => (float)ConvertToDoubleFromZHCNString(value, numberDecimalSeparator);

        public static bool ConvertToDecimalFromZHCNString(string value, ref decimal result) => decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);

        /// <summary>
        /// Parses text in the current culture; 0 when it does not parse.
        /// </summary>
        public static double ConvertToDoubleFromNativeString(string value)
        {
            double.TryParse(value, out double result);
            return result;
        }

        /// <summary>
        /// Puts the current culture's decimal separator in, keeping the digits; text that is not a number is returned as is.
        /// </summary>
        public static string ConvertToNativeStringFromZHCN(string value)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _)
                ? value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
                : value;
        }

        public static string ConvertToNativeStringFromZHCN(string value, int decimals)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)
                ? number.ToString("F" + decimals)
                : value;
        }

        public static string ConvertToZHCNString(double value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Replaces numberDecimalSeparator (the current culture's when empty) by ".".
        /// </summary>
        public static string ConvertToZHCNStringFromNative(this string value, string numberDecimalSeparator)
        {
            if (string.IsNullOrEmpty(numberDecimalSeparator))
            {
                numberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            }

            return (value ?? string.Empty).Replace(numberDecimalSeparator, ".");
        }

        public static string IntegrateCalPoints(List<double> points, char splitChar) => points == null ? string.Empty : string.Join(splitChar.ToString(), points.Select(ConvertToZHCNString));

        public static string IntegrateCalPoints(this List<string> points, char splitChar, string numberDecimalSeparator)
        {
            return points == null ? string.Empty : string.Join(splitChar.ToString(), points.Select(p => p.ConvertToZHCNStringFromNative(numberDecimalSeparator)));
        }

        #endregion

        #region Units

        /// <summary>
        /// Device unit name (ADT22XUnit name) to display name; an unknown name is returned as is.
        /// </summary>
        public static string ConvertUnit(string unitName) => FindUnitName(unitName, 0);

        /// <summary>
        /// Display unit name to ADT22XUnit name; an unknown name is returned as is.
        /// </summary>
        public static string ConvertToSimpleUnit(string unitName) => FindUnitName(unitName, 1);

        private static string FindUnitName(string unitName, int column)
        {
            for (int i = 0; i < UnitNames.GetLength(0); i++)
            {
                if (string.Equals(UnitNames[i, 0], unitName, StringComparison.OrdinalIgnoreCase) || string.Equals(UnitNames[i, 1], unitName, StringComparison.OrdinalIgnoreCase))
                {
                    return UnitNames[i, column];
                }
            }

            return unitName;
        }

        #endregion

        #region Numbers and text

        /// <summary>
        /// Rounds half away from zero.
        /// </summary>
        public static double CaculateRound(double value, int decimals) => Math.Round(value, decimals, MidpointRounding.AwayFromZero);

        public static decimal CaculateRound(decimal value, int decimals) => Math.Round(value, decimals, MidpointRounding.AwayFromZero);

        public static string StringFormat(double value, int decimals) => value.ToString("F" + decimals);

        public static string StringFormat(decimal value, int decimals) => value.ToString("F" + decimals);

        /// <summary>
        /// At least length integer digits and exactly decimals decimals.
        /// </summary>
        public static string StringFormat(double value, int length, int decimals) => value.ToString(new string('0', length) + "." + new string('0', decimals));

        /// <summary>
        /// Relative position (0..1) of value on the input range; its square root for a square-root transfer function.
        /// </summary>
        public static double CaculateXCoordinate(double inputMin, double inputMax, double value, TransferFunction transferFunction)
        {
            double x = (value - inputMin) / (inputMax - inputMin);
            return transferFunction == TransferFunction.SquareRoot ? Math.Sqrt(Math.Abs(x)) : x;
        }

        /// <summary>
        /// The first length characters at most.
        /// </summary>
        public static string Substring(string value, int length) => value == null ? string.Empty : value.Length > length ? value.Substring(0, length) : value;

        public static string[] ConvertToStringArray(string value, char splitChar) => string.IsNullOrEmpty(value) ? new string[0] : value.Split(splitChar);

        public static string GetStringDictionaryValue(this Dictionary<string, List<string>> dictionary, string key, int index)
        {
            return dictionary != null && dictionary.TryGetValue(key, out List<string> values) && values != null && index >= 0 && index < values.Count ? values[index] : string.Empty;
        }

        /// <summary>
        /// First day of next week, by the current culture's first day of the week.
        /// </summary>
        public static DateTime GetStartDateOfNextWeek(DateTime date)
        {
            int daysFromWeekStart = (7 + (date.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)) % 7;
            return date.Date.AddDays(7 - daysFromWeekStart);
        }

        #endregion

        #region Binary serialization

        public static MemoryStream BinarySerialize(object obj)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, obj);
            return stream;
        }

        public static object BinaryDeserialize(Type type, byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream(buffer))
            {
                object obj = new BinaryFormatter().Deserialize(stream);
                return type.IsInstanceOfType(obj) ? obj : null;
            }
        }

        #endregion
    }
}
