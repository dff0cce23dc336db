using System;
using System.Collections.Generic;
using Telveria.FW.Common;

namespace Telveria.FW.Machine.ADT223A
{
    /// <summary>
    /// The ADT223A's result calculations. Values are texts in the current culture; a value that
    /// was not measured or cannot be calculated is "------". Errors of indicators and
    /// transmitters are in percent of the span; switch and flow errors are in the reading's unit.
    /// </summary>
    public static class ADT223AMethod
    {
        public const string InValid = "------";

        /// <summary>
        /// The item number of an application number (AppNumber / 65536, as in Constant).
        /// </summary>
        public static int GetItemNumber(int appNumber)
        {
            return appNumber / 65536;
        }

        /// <summary>
        /// The number of decimals written in a value, e.g. 2 for "0.25".
        /// </summary>
        public static int GetDataDecimals(string value)
        {
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (string.IsNullOrEmpty(value) || !value.Contains(separator))
                return 0;
            return value.Length - value.LastIndexOf(separator) - separator.Length;
        }

        /// <summary>
        /// The data bits and decimals of a unit in an item list, preferring the item with the
        /// application number; a unit that is not listed gives 6 and 4.
        /// </summary>
        public static void GetDataBitsAndDecimals(int appNumber, ItemStruct[] items, string unitName, out int dataBits, out int decimals)
        {
            ItemStruct[] units = Array.FindAll(items, item => item.Unit == unitName);
            int index = Array.FindIndex(units, item => item.AppNumber == appNumber);
            if (units.Length == 0)
            {
                dataBits = 6;
                decimals = 4;
                return;
            }
            ItemStruct found = units[Math.Max(index, 0)];
            dataBits = found.DataBits;
            decimals = found.Decimals;
        }

        /// <summary>
        /// Error of each reading against its standard, in percent of the span min..max. Without
        /// standards (a task read back from text) every error is "------".
        /// </summary>
        public static List<string> CaculatorIndicatorReadingValueErrorList(List<string> standardList, List<string> processList, decimal min, decimal max, int decimals)
        {
            List<string> errors = new List<string>();
            for (int i = 0; i < processList.Count; i++)
            {
                decimal standard, reading;
                errors.Add(standardList != null && i < standardList.Count && TryParse(standardList[i], out standard) && TryParse(processList[i], out reading) && max != min
                    ? Format((reading - standard) / (max - min) * 100, decimals) : InValid);
            }
            return errors;
        }

        /// <summary>
        /// Per point the larger of the up and down errors, keeping its sign (up on a tie); the
        /// one that was measured when the other was not.
        /// </summary>
        public static List<string> CaculatorIndicatorReadingValueErrorList(List<string> upErrorList, List<string> downErrorList)
        {
            List<string> errors = new List<string>();
            for (int i = 0; i < upErrorList.Count; i++)
            {
                decimal up, down = 0;
                bool hasUp = TryParse(upErrorList[i], out up);
                bool hasDown = i < downErrorList.Count && TryParse(downErrorList[i], out down);
                if (hasUp && hasDown)
                    errors.Add(Math.Abs(up) >= Math.Abs(down) ? upErrorList[i] : downErrorList[i]);
                else
                    errors.Add(hasUp ? upErrorList[i] : hasDown ? downErrorList[i] : InValid);
            }
            return errors;
        }

        /// <summary>
        /// Error of each output against the output the transfer function gives for its input, in
        /// percent of the output span.
        /// </summary>
        public static List<string> CaculatorTransmitterReadingValueErrorList(List<string> standardList, List<string> processList, decimal inputMin, decimal inputMax, decimal outputMin, decimal outputMax, TransferFunction transferFun, int decimals)
        {
            List<string> errors = new List<string>();
            for (int i = 0; i < processList.Count; i++)
            {
                decimal standard, reading;
                if (standardList != null && i < standardList.Count && TryParse(standardList[i], out standard) && TryParse(processList[i], out reading) && inputMax != inputMin && outputMax != outputMin)
                {
                    double ratio = (double)((standard - inputMin) / (inputMax - inputMin));
                    if (transferFun == TransferFunction.SquareRoot)
                        ratio = Math.Sign(ratio) * Math.Sqrt(Math.Abs(ratio));
                    decimal expected = outputMin + (decimal)ratio * (outputMax - outputMin);
                    errors.Add(Format((reading - expected) / (outputMax - outputMin) * 100, decimals));
                }
                else
                {
                    errors.Add(InValid);
                }
            }
            return errors;
        }

        public static List<string> CaculatorTransmitterReadingValueErrorList(List<double> calPointsList, List<string> processList, decimal inputMin, decimal inputMax, decimal outputMin, decimal outputMax, TransferFunction transferFun, int decimals)
        {
            return CaculatorTransmitterReadingValueErrorList(calPointsList.ConvertAll(point => point.ToString()), processList, inputMin, inputMax, outputMin, outputMax, transferFun, decimals);
        }

        /// <summary>
        /// Per point the difference between the up and down values.
        /// </summary>
        public static List<string> CaculatorHysteresisErrorList(List<string> upList, List<string> downList, int decimals)
        {
            List<string> errors = new List<string>();
            for (int i = 0; i < upList.Count; i++)
            {
                decimal up, down;
                errors.Add(i < downList.Count && TryParse(upList[i], out up) && TryParse(downList[i], out down) ? Format(Math.Abs(up - down), decimals) : InValid);
            }
            return errors;
        }

        /// <summary>
        /// The error of largest size, with its sign.
        /// </summary>
        public static string CaculatorMaxError(List<string> errorList, int decimals)
        {
            return Select(errorList, decimals, (value, best) => Math.Abs(value) > Math.Abs(best));
        }

        public static string CaculatorMaxHysteresisError(List<string> hysteresisErrorList, int decimals)
        {
            return CaculatorMaxError(hysteresisErrorList, decimals);
        }

        public static string CaculatorMaxSwitchReadingError(List<string> errorList, int decimals)
        {
            return CaculatorMaxError(errorList, decimals);
        }

        public static string CaculatorMaxFlowVolumeTotalizersError(List<string> errorList, int decimals)
        {
            return CaculatorMaxError(errorList, decimals);
        }

        public static string CaculatorMaxSwitchError(List<string> valueList, int decimals)
        {
            return Select(valueList, decimals, (value, best) => value > best);
        }

        public static string CaculatorMinSwitchError(List<string> valueList, int decimals)
        {
            return Select(valueList, decimals, (value, best) => value < best);
        }

        /// <summary>
        /// The span error in percent: how far the span between the first and last point, up and
        /// down averaged, is from max - min.
        /// </summary>
        public static string CaculatorSpanError(List<string> upList, List<string> downList, decimal min, decimal max, int decimals)
        {
            decimal zero, full;
            if (upList.Count == 0 || max == min || !TryAverage(upList, downList, 0, out zero) || !TryAverage(upList, downList, upList.Count - 1, out full))
                return InValid;
            return Format((full - zero - (max - min)) / (max - min) * 100, decimals);
        }

        /// <summary>
        /// Each reading's difference from the set point (or, for flow, the total).
        /// </summary>
        public static List<string> CaculatorSwitchReadingValueError(decimal benchmark, List<string> upList, int decimals)
        {
            List<string> errors = new List<string>();
            foreach (string value in upList)
            {
                decimal reading;
                errors.Add(TryParse(value, out reading) ? Format(reading - benchmark, decimals) : InValid);
            }
            return errors;
        }

        /// <summary>
        /// As the three-argument form: the errors are those of the set (up) readings; the reset
        /// (down) readings give the hysteresis instead.
        /// </summary>
        public static List<string> CaculatorSwitchReadingValueError(decimal benchmark, List<string> upList, List<string> downList, int decimals)
        {
            return CaculatorSwitchReadingValueError(benchmark, upList, decimals);
        }

        public static string CaculatorAverageValue(List<string> valueList, int decimals)
        {
            decimal sum = 0;
            int count = 0;
            foreach (string value in valueList)
            {
                decimal reading;
                if (TryParse(value, out reading))
                {
                    sum += reading;
                    count++;
                }
            }
            return count == 0 ? InValid : Format(sum / count, decimals);
        }

        /// <summary>
        /// The error of the average set reading against the set point.
        /// </summary>
        public static string CaculatorAverageError(string averageUp, string averageDown, decimal benchmark, int decimals)
        {
            return CaculatorFlowAverageError(averageUp, benchmark, decimals);
        }

        public static string CaculatorFlowAverageError(string averageUp, decimal benchmark, int decimals)
        {
            decimal average;
            return TryParse(averageUp, out average) ? Format(average - benchmark, decimals) : InValid;
        }

        private static bool TryParse(string value, out decimal result)
        {
            return decimal.TryParse(value, out result);
        }

        private static string Format(decimal value, int decimals)
        {
            return value.ToString("F" + Math.Max(decimals, 0));
        }

        /// <summary>
        /// The mean of the up and down values at a point that were measured.
        /// </summary>
        private static bool TryAverage(List<string> upList, List<string> downList, int index, out decimal average)
        {
            decimal up, down = 0;
            bool hasUp = TryParse(upList[index], out up);
            bool hasDown = index < downList.Count && TryParse(downList[index], out down);
            average = hasUp && hasDown ? (up + down) / 2 : hasUp ? up : down;
            return hasUp || hasDown;
        }

        /// <summary>
        /// The value that wins against all others under better(value, best), formatted.
        /// </summary>
        private static string Select(List<string> valueList, int decimals, Func<decimal, decimal, bool> better)
        {
            decimal? best = null;
            foreach (string value in valueList)
            {
                decimal reading;
                if (TryParse(value, out reading) && (best == null || better(reading, best.Value)))
                    best = reading;
            }
            return best == null ? InValid : Format(best.Value, decimals);
        }
    }
}
