/*
 * Static helpers that turn instrument text into calibration results and build command parameter
 * strings. Readings arrive as strings; most calculators parse them with the current culture and
 * skip or mark entries that do not parse. A missing value is shown as "-----" by IsValid, the
 * maximum finders and the switch-error filter, while the single-point and list error calculators
 * use "-------". Results are rounded with CommonMethod.CaculateRound to a caller-given number of
 * decimals and often formatted with CommonMethod.StringFormat. The list variants call the
 * single-point calculators once per index, so their lists must line up by position.
 */
namespace Telveria.FW.Machine.FenvoLix
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Telveria.FW.Common;

    /// <summary>
    /// FenvoLix 的静态方法
    /// </summary>
    public class FenvoLixMethod
    {
        /// <summary>
        /// The text IsValid gives for a value that was not measured.
        /// </summary>
        public const string InValid = "-----";

        /// <summary>
        /// 组合任务下装命令的参数，合格:次数:保压时间:升压时间
        /// </summary>
        /// <param name="num">合格</param>
        /// <param name="param">次数</param>
        /// <param name="param2">保压时间</param>
        /// <param name="param3">升压时间</param>
        /// <returns>命令字串</returns>
        public static string CombineTaskParamter(int num, object param, object param2, object param3)
        {
            // Each null argument is replaced by an empty string so that the field positions stay
            // fixed: (1, 3, 10, null) gives "1:3:10::".
            if (param == null)
            {
                param = "";
            }

            if (param2 == null)
            {
                param2 = "";
            }

            if (param3 == null)
            {
                param3 = "";
            }

            // Every field, including the last, is followed by a colon. A four-argument call with
            // an int first binds to this overload, not the params one, because C# prefers the
            // non-expanded form.
            return num + ":" + param + ":" + param2 + ":" + param3 + ":";
        }

        /// <summary>
        /// 组合任务下装命令的参数，合格:次数:保压时间:升压时间
        /// 用可变参数
        /// </summary>
        /// <param name="parameters">可变参数</param>
        /// <returns>返回合成好的命令</returns>
        public static string CombineTaskParamter(params object[] parameters)
        {
            // A null or empty argument list gives "" rather than a lone colon.
            StringBuilder cp = new StringBuilder();
            if (parameters == null || parameters.Length == 0)
            {
                return cp.ToString();
            }

            for (int i = 0; i < parameters.Length; i++)
            {
                // Each element contributes its ToString text and a trailing colon, so ("a", 2)
                // becomes "a:2:".
                cp.Append(parameters[i].ToString());
                cp.Append(":");
            }

            return cp.ToString();
        }

        /// <summary>
        /// 合成校准点的方法，从startIndex开始取length个点
        /// </summary>
        /// <param name="pointArray">校准点数组</param>
        /// <param name="startIndex">起始位置</param>
        /// <param name="length">需要合成的长度</param>
        /// <returns>返回合成好的结果</returns>
        public static string CombineCalibrationPoints(double[] pointArray, int startIndex, int length)
        {
            StringBuilder sb = new StringBuilder();

            // The first value at startIndex is always written, even when length is 0 or less; only
            // the following points are bounds-checked.
            double value = CommonMethod.GetDoubleValue(pointArray, startIndex);
            sb.Append(CommonMethod.ConvertToZHCNString(value));
            for (int i = 1; i < length; i++)
            {
                // Points past the end of the array are skipped without error: for [1,2,3],
                // startIndex 1 and length 5, only indexes 1 and 2 are joined, as "2,3" in ZHCN
                // text.
                if (i + startIndex < pointArray.Length)
                {
                    sb.Append(",");
                    value = CommonMethod.GetDoubleValue(pointArray, i + startIndex);
                    sb.Append(CommonMethod.ConvertToZHCNString(value));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 将校准表的校准点转换成标准点，两个表的量程实际上是相同的
        /// </summary>
        /// <param name="calibrationRangeDownDouble">计量表的最小点量</param>
        /// <param name="calibrationRangeUpDouble">量程</param>
        /// <param name="standardRangeDownDouble">标准表的最小量程</param>
        /// <param name="standardRangeUpDouble">标准表的最大量程</param>
        /// <param name="calibrationPoints"> 计量表的点</param>
        /// <param name="decimals">小数位数</param>
        /// <param name="transferFun">传输函数类型</param>
        /// <returns>计量表的点列表</returns>
        public static List<double> TrunsferCalibrationPointToStandard(double calibrationRangeDownDouble, double calibrationRangeUpDouble, double standardRangeDownDouble, double standardRangeUpDouble, List<double> calibrationPoints, int decimals, TransferFunction transferFun)
        {
            List<double> standardPoints = new List<double>();

            //没有校准点不计算
            if (calibrationPoints == null || calibrationPoints.Count == 0)
            {
                return standardPoints;
            }

            //防止除零错误
            if (calibrationRangeUpDouble == calibrationRangeDownDouble || standardRangeUpDouble == standardRangeDownDouble)
            {
                // Equal range limits would make the relative-value division below a division by
                // zero, so an empty list is returned instead.
                return standardPoints;
            }

            double value = 0;
            double calibrationPoint = 0;
            // The first and last outputs are the standard range limits themselves;
            // calibrationPoints[0] and the last calibration point are never read. A one-element
            // input still yields two outputs.
            standardPoints.Add(standardRangeDownDouble);
            for (int i = 1; i < calibrationPoints.Count - 1; i++)
            {
                calibrationPoint = calibrationPoints[i];
                // Maps an interior point to its fraction of the calibration range: with range
                // 0..100, the point 25 gives 0.25.
                double tempValue = (calibrationPoint - calibrationRangeDownDouble) / (calibrationRangeUpDouble - calibrationRangeDownDouble);                                                                                                                          // 将当前点转化成相对值
                if (transferFun == TransferFunction.SquareRoot)                                                                                                                 // 开方传输函数
                {
                    // With the square-root transfer function the fraction becomes
                    // sqrt(|fraction|), so 0.25 becomes 0.5; the absolute value keeps points below
                    // the range start from producing NaN.
                    tempValue = Math.Sqrt(Math.Abs(tempValue));
                }

                // Scales the fraction onto the standard range: with standard range 0..10, 0.25
                // gives 2.5 (linear) and 0.5 gives 5 (square root), before rounding to decimals.
                value = tempValue * (standardRangeUpDouble - standardRangeDownDouble) + standardRangeDownDouble;                                                           // 将相对值转化成实际值
                value = CommonMethod.CaculateRound(value, decimals);
                standardPoints.Add(value);
            }

            standardPoints.Add(standardRangeUpDouble);
            return standardPoints;
        }

        /// <summary>
        /// 将校准表的校准点转换成标准点，两个表的量程实际上是相同的
        /// </summary>
        /// <param name="calibrationRangeDownString">计量表的最小点量</param>
        /// <param name="calibrationRangeUpString">量程</param>
        /// <param name="standardRangeDownString">标准表的最小量程</param>
        /// <param name="standardRangeUpString">标准表的最大量程</param>
        /// <param name="calibrationPoints"> 计量表的点</param>
        /// <param name="decimals">小数位</param>
        /// <param name="transferFun">传输函数类型</param>
        /// <returns>计量表的点列表</returns>
        public static List<double> TrunsferCalibrationPointToStandard(string calibrationRangeDownString, string calibrationRangeUpString, string standardRangeDownString, string standardRangeUpString, List<double> calibrationPoints, int decimals, TransferFunction transferFun)
        {
            // double.Parse uses the current culture and throws on text that does not parse, before
            // any point is converted.
            double calibrationRangeDownDouble = double.Parse(calibrationRangeDownString);
            double calibrationRangeUpDouble = double.Parse(calibrationRangeUpString);
            double standardRangeDownDouble = double.Parse(standardRangeDownString);
            double standardRangeUpDouble = double.Parse(standardRangeUpString);

            return TrunsferCalibrationPointToStandard(calibrationRangeDownDouble, calibrationRangeUpDouble, standardRangeDownDouble, standardRangeUpDouble, calibrationPoints, decimals, transferFun);
        }

        /// <summary>
        /// 返回仪器数据上行数据列表
        /// </summary>
        /// <param name="points">校准点数</param>
        /// <param name="rangeValue">当前量程字符串</param>
        /// <returns>数据列表</returns>
        public static List<string> MakeUpCalibrationDataList(int points, string rangeValue)
        {
            List<string> calibrationDataList = new List<string>();

            // Fewer than two points gives an empty list, not a partial one.
            if (points < 2)
            {
                return calibrationDataList;
            }

            // Index i of the comma-split range text is taken through GetZHCNStringValue and
            // converted to native text, so the output always has exactly points entries.
            string[] rangeValueArray = rangeValue.Split(',');
            for (int i = 0; i < points; i++)
            {
                string zhcnString = CommonMethod.GetZHCNStringValue(rangeValueArray, i);
                string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(zhcnString);
                calibrationDataList.Add(nativeString);
            }

            return calibrationDataList;
        }

        /// <summary>
        /// 返回轻敲仪器数据上行数据列表
        /// </summary>
        /// <param name="points">数据点</param>
        /// <param name="rangeNativeString">Range of the native string</param>
        /// <returns>数据列表</returns>
        public static List<string> MakeUpTappingDataList(int points, string rangeNativeString)
        {
            List<string> calibrationDataList = new List<string>();

            if (points < 2)
            {
                return calibrationDataList;
            }

            string[] rangeValueArray = rangeNativeString.Split(',');
            for (int i = 0; i < points; i++)
            {
                string zhcnString = CommonMethod.GetZHCNStringValue(rangeValueArray, i);
                decimal value;
                value = default(decimal);

                // Only entries the helper parses as decimals are made positive and re-formatted;
                // anything else is kept as the original ZHCN text. For example, "-0.5" becomes
                // "0.5".
                if (CommonMethod.ConvertToDecimalFromZHCNString(zhcnString, ref value))
                {
                    value = Math.Abs(value);
                    zhcnString = value.ToString();
                }

                calibrationDataList.Add(zhcnString);
            }

            return calibrationDataList;
        }

        /// <summary>
        /// 计算返程误差
        /// </summary>
        /// <param name="downNativeString">上行指针值</param>
        /// <param name="upNativeString">下行指针值</param>
        /// <param name="length">位数</param>
        /// <param name="points">小数点</param>
        /// <returns>返回两种结果：1、------- 2、结果（XXX.XXXXX）</returns>
        public static string CalculateBackhaulError(string downNativeString, string upNativeString, int length, int points)
        {
            #region :判断是否有一个指针值不存在，并算返程误差

            double x;                                                                                                                                    // 上行转化后的结果
            double upValue = 0;                                                                                                                        // 下行转化的结果
            // downNativeString is parsed into x and upNativeString into upValue; both use
            // double.TryParse with the current culture.
            bool downxID = double.TryParse(downNativeString, out x);                                                                                    // 上行数据是否存在
            bool upxID = double.TryParse(upNativeString, out upValue);                                                                                   // 下行数据是否存在
            // Either reading failing to parse makes the whole result the seven-dash marker, not a
            // partial value.
            if (!downxID || !upxID)                                                                                                                     // 如果有一个指针值不存在，返回固定的字符串
            {
                return "-------";
            }

            // The error is the unsigned gap between the two readings: 10.2 and 10.05 give 0.15
            // before rounding to points decimals.
            double number = Math.Abs(upValue - x);                                                                                                    // 绝对值
            number = CommonMethod.CaculateRound(number, points);
            #endregion

            return CommonMethod.StringFormat(number, points);                                                                                        // 返回结果
        }

        /// <summary>
        /// 计算单点误差
        /// </summary>
        /// <param name="downNativeString">上行指针值</param>
        /// <param name="upNativeString">下行指针值</param>
        /// <param name="calPoint">校准点</param>
        /// <param name="length">位数</param>
        /// <param name="points">小数点位数</param>
        /// <returns>计算结果</returns>
        public static string CalculateReadingError(string downNativeString, string upNativeString, double calPoint, int length, int points)
        {
            decimal x, y;                                                                                                                                 // 上行，下行转化后的结果
            decimal cal_Point = (decimal)calPoint;                                                                                               // 校准点
            decimal u_Error;                                                                                                                             // 上行的差值
            u_Error = default(decimal);
            decimal d_Error;                                                                                                                             // 下行的差值
            d_Error = default(decimal);

            // 先转用上行 ，再用下行
            bool downxID = decimal.TryParse(downNativeString, out x);
            if (downxID)
            {
                u_Error = x - cal_Point;
            }

            bool upxID = decimal.TryParse(upNativeString, out y);
            if (upxID)
            {
                d_Error = y - cal_Point;
            }

            // 判断是否都为空
            if (!downxID && !upxID)
            {
                return "-------";
            }

            // 上行下行比较，绝对值大的作为误差
            decimal temp;                                                                                                                                 // 差值
            temp = default(decimal);

            // 如果都存在
            if (downxID && upxID)
            {
                // When both readings exist, the larger absolute error wins and its sign is kept.
                // With readings 10.3 and 9.9 at point 10, the errors are 0.3 and -0.1, so 0.3 is
                // returned; on a tie the upNativeString error is used.
                if (Math.Abs(u_Error) > Math.Abs(d_Error))
                {
                    temp = u_Error;
                }
                else
                {
                    temp = d_Error;
                }
            }
            else if (upxID)
            {
                temp = d_Error;
            }
            else if (downxID)
            {
                temp = u_Error;
            }

            // 按小数位数四舍五入                                                                                                                       // 保证精度
            temp = (decimal)CommonMethod.CaculateRound(temp, points);
            return CommonMethod.StringFormat(temp, points);              // 返回结果
        }

        /// <summary>
        /// 计算列表中的最大值
        /// </summary>
        /// <param name="valueList">数据列表</param>
        /// <param name="length">数值长度</param>
        /// <param name="points">小数点位数</param>
        /// <returns>计算结果</returns>
        public static string CalculateMaxValue(List<string> valueList, int length = -1, int points = -1)
        {
            decimal maxValue;
            maxValue = default(decimal);
            string maxFailedValue = string.Empty;
            bool isMacValueExit = false;
            foreach (string singleValue in valueList)
            {
                decimal singleValueDecimal;
                singleValueDecimal = default(decimal);
                if (decimal.TryParse(singleValue, out singleValueDecimal))
                {
                    // The search starts from 0 and uses >=, so a parseable "0" still counts and,
                    // among equal magnitudes, the later entry wins: ["2","-2"] gives "-2".
                    if (Math.Abs(singleValueDecimal) >= Math.Abs(maxValue))
                    {
                        maxValue = singleValueDecimal;
                        // The original text of the winning entry is returned, not a re-formatted
                        // number.
                        maxFailedValue = singleValue;
                        isMacValueExit = true;
                    }
                }
            }

            if (!isMacValueExit)
            {
                // No parseable entry at all, including an empty list, gives the five-dash marker.
                maxFailedValue = "-----";
            }

            return maxFailedValue;
        }

        /// <summary>
        /// 计算软敲的最大值
        /// </summary>
        /// <param name="valueList">数据</param>
        /// <param name="length">长度</param>
        /// <param name="points">小数点</param>
        /// <returns>计算结果</returns>
        public static string CalculateMaxTappingValue(List<string> valueList, int length, int points)
        {
            decimal maxValue;
            maxValue = default(decimal);
            string maxFailedValue = string.Empty;
            bool isMacValueExit = false;
            foreach (string singleValue in valueList)
            {
                decimal singleValueDecimal;
                singleValueDecimal = default(decimal);
                bool singleResult = decimal.TryParse(singleValue, out singleValueDecimal);
                if (singleResult)
                {
                    // The selection follows the same rule as CalculateMaxValue, but the result is
                    // the parsed decimal's ToString rather than the input text.
                    if (Math.Abs(singleValueDecimal) >= Math.Abs(maxValue))
                    {
                        maxValue = singleValueDecimal;
                        maxFailedValue = maxValue.ToString();
                        isMacValueExit = true;
                    }
                }
            }

            if (!isMacValueExit)
            {
                maxFailedValue = "-----";
            }

            return maxFailedValue;
        }

        /// <summary>
        /// 计算平均值
        /// </summary>
        /// <param name="switchValueList">作切换压力计算的数据</param>
        /// <returns>返回作为结果的数据</returns>
        public static decimal CalculateAverageValue(List<string> switchValueList)
        {
            decimal averageValue;
            averageValue = default(decimal);
            // An empty list or a list with nothing parseable returns 0, which cannot be told apart
            // from a true zero average.
            if (switchValueList.Count == 0)
            {
                return averageValue;
            }

            decimal sum;
            sum = default(decimal);
            int sumCount = 0;
            foreach (string recSwitchValue in switchValueList)
            {
                decimal singleSwitchValue;
                singleSwitchValue = default(decimal);
                bool status = decimal.TryParse(recSwitchValue, out singleSwitchValue);
                if (status)
                {
                    // Unparseable entries are left out of both the sum and the count:
                    // ["1","2","x"] averages to 1.5.
                    sum += singleSwitchValue;
                    sumCount++;
                }
            }

            if (sumCount == 0)
            {
                return averageValue;
            }

            averageValue = sum / sumCount;
            return averageValue;
        }

        /// <summary>
        /// 计算切换压力的最大设定点差
        /// </summary>
        /// <param name="upSwitchList">切换压力数据表</param>
        /// <param name="setPoint">设定值</param>
        /// <param name="decimals">小数位</param>
        /// <returns>返回计算结果</returns>
        public static string CalculateMaxSetPointError(List<string> upSwitchList, double setPoint, int decimals)
        {
            string errString = string.Empty;
            decimal averageValue = CalculateAverageValue(upSwitchList);
            decimal setPointDecimal = (decimal)setPoint;
            decimal err;
            err = default(decimal);
            // The error keeps its sign, so the average 10.2 with set point 10 gives 0.2. An empty
            // list averages to 0, so the result is then minus the set point.
            err = averageValue - setPointDecimal;
            err = (decimal)CommonMethod.CaculateRound(err, decimals);
            errString = err.ToString();
            return errString;
        }

        /// <summary>
        /// 计算切换压力与设定点的大小值
        /// </summary>
        /// <param name="upSwitchList">上行值</param>
        /// <param name="setPointNativeString">设定点的值</param>
        /// <param name="decimals">小数位</param>
        /// <returns>返回结果</returns>
        public static string CalculateMaxSetPointError(List<string> upSwitchList, string setPointNativeString, int decimals)
        {
            // The set point text is parsed with double.Parse and the current culture, so bad text
            // throws before any calculation.
            double setPoint = double.Parse(setPointNativeString);
            string errString = CalculateMaxSetPointError(upSwitchList, setPoint, decimals);
            return errString;
        }

        /// <summary>
        /// 计算最大偏离
        /// </summary>
        /// <param name="upSwitchList">上行值</param>
        /// <param name="downSwitchList">下行值</param>
        /// <param name="decimals">小数位</param>
        /// <returns>返回结果</returns>
        public static string CalculateMaxSwitchError(List<string> upSwitchList, List<string> downSwitchList, int decimals)
        {
            string maxSwitchErrorString = string.Empty;
            List<string> recUpSwitchList = new List<string>();
            List<string> recDownSwitchList = new List<string>();
            decimal averageUpValue;
            decimal averageDownValue;
            decimal maxDevitionValueDecimal;
            // The loop runs over upSwitchList.Count and indexes downSwitchList at the same
            // positions, so the down list must be at least as long.
            for (int i = 0; i < upSwitchList.Count; i++)
            {
                // A pair is kept only if neither side is the five-dash marker, which keeps the two
                // averaged lists the same length.
                if (!upSwitchList[i].Equals("-----") && !downSwitchList[i].Equals("-----"))
                {
                    recUpSwitchList.Add(upSwitchList[i]);
                    recDownSwitchList.Add(downSwitchList[i]);
                }
            }

            averageUpValue = CalculateAverageValue(recUpSwitchList);
            averageDownValue = CalculateAverageValue(recDownSwitchList);
            // Example: up [10, "-----", 12] and down [9, 8, 10] keep the pairs (10,9) and (12,10),
            // giving averages 11 and 9.5 and the result 1.5 after rounding; the sign is dropped.
            maxDevitionValueDecimal = averageUpValue - averageDownValue;
            maxDevitionValueDecimal = (decimal)CommonMethod.CaculateRound(maxDevitionValueDecimal, decimals);
            maxDevitionValueDecimal = Math.Abs(maxDevitionValueDecimal);
            maxSwitchErrorString = maxDevitionValueDecimal.ToString();
            return maxSwitchErrorString;
        }

        /// <summary>
        /// 计算最大回差的结果
        /// </summary>
        /// <param name="upSwitchList">上行值</param>
        /// <param name="downSwitchList">下行值</param>
        /// <returns>最大回差</returns>
        public static string CalculateMaxCycleError(List<string> upSwitchList, List<string> downSwitchList)
        {
            /*
   上行取两点的时候：1-2

   上行取三点的时候：1-2，1-3，2-3取最大值

   下行取两点的时候：1-2

   下行取三点的时候：1-2，1-3，2-3取最大值

   回差值的计算采用最大值。*/
            string maxCycleString = string.Empty;
            // Fewer than two readings on either side gives the empty string, not "0".
            if (upSwitchList.Count < 2 || downSwitchList.Count < 2)
            {
                return maxCycleString;
            }

            decimal maxUp;
            maxUp = default(decimal);
            decimal up1;
            up1 = default(decimal);
            decimal up2;
            up2 = default(decimal);
            decimal up3;
            up3 = default(decimal);

            // 上行比较
            if (upSwitchList.Count == 2)
            {
                bool statusUp1 = decimal.TryParse(upSwitchList[0], out up1);
                bool statusUp2 = decimal.TryParse(upSwitchList[1], out up2);
                if (statusUp1 && statusUp2)
                {
                    decimal u1 = up1 - up2;
                    maxUp = Math.Abs(u1);
                }
            }
            else if (upSwitchList.Count == 3)
            {
                bool statusUp1 = decimal.TryParse(upSwitchList[0], out up1);
                bool statusUp2 = decimal.TryParse(upSwitchList[1], out up2);
                bool statusUp3 = decimal.TryParse(upSwitchList[2], out up3);
                if (statusUp1 && statusUp2 && statusUp3)
                {
                    decimal u1 = up1 - up2;

                    decimal u2 = up1 - up3;
                    decimal u3 = up2 - up3;
                    // Picks the largest of the three pairwise gaps: for [10, 10.4, 10.1] the gaps
                    // are 0.4, 0.1 and 0.3, so maxUp is 0.4.
                    if (Math.Abs(u1) < Math.Abs(u2))
                    {
                        if (Math.Abs(u2) < Math.Abs(u3))
                        {
                            maxUp = Math.Abs(u3);
                        }
                        else
                        {
                            maxUp = Math.Abs(u2);
                        }
                    }
                    else
                    {
                        if (Math.Abs(u1) < Math.Abs(u3))
                        {
                            maxUp = Math.Abs(u3);
                        }
                        else
                        {
                            maxUp = Math.Abs(u1);
                        }
                    }
                }
            }

            // 下行比较
            decimal maxDown;
            maxDown = default(decimal);
            decimal down1;
            down1 = default(decimal);
            decimal down2;
            down2 = default(decimal);
            decimal down3;
            down3 = default(decimal);
            if (downSwitchList.Count == 2)
            {
                bool statusDown1 = decimal.TryParse(downSwitchList[0], out down1);
                bool statusDown2 = decimal.TryParse(downSwitchList[1], out down2);
                if (statusDown1 && statusDown2)
                {
                    decimal d1 = down1 - down2;
                    maxDown = Math.Abs(d1);
                }
            }
            else if (downSwitchList.Count == 3)
            {
                bool statusDown1 = decimal.TryParse(downSwitchList[0], out down1);
                bool statusDown2 = decimal.TryParse(downSwitchList[1], out down2);
                bool statusDown3 = decimal.TryParse(downSwitchList[2], out down3);
                if (statusDown1 && statusDown2 && statusDown3)
                {
                    decimal d1 = down1 - down2;

                    decimal d2 = down1 - down3;
                    decimal d3 = down2 - down3;
                    // Same three-way comparison as the up side, applied to the down readings.
                    if (Math.Abs(d1) < Math.Abs(d2))
                    {
                        if (Math.Abs(d2) < Math.Abs(d3))
                        {
                            maxDown = Math.Abs(d3);
                        }
                        else
                        {
                            maxDown = Math.Abs(d2);
                        }
                    }
                    else
                    {
                        if (Math.Abs(d1) < Math.Abs(d3))
                        {
                            maxDown = Math.Abs(d3);
                        }
                        else
                        {
                            maxDown = Math.Abs(d1);
                        }
                    }
                }
            }

            decimal maxCycleDecimal;
            maxCycleDecimal = default(decimal);
            // The result is the larger of the two spreads, formatted by decimal.ToString without
            // any rounding.
            if (Math.Abs(maxUp) < Math.Abs(maxDown))
            {
                maxCycleDecimal = Math.Abs(maxDown);
            }
            else
            {
                maxCycleDecimal = Math.Abs(maxUp);
            }

            return maxCycleDecimal.ToString();
        }

        /// <summary>
        /// 计算标准值
        /// </summary>
        /// <param name="accuracy">精度</param>
        /// <param name="downRangeDouble">量程下限</param>
        /// <param name="upRangeDouble">量程上限</param>
        /// <param name="dataLength">数据长度</param>
        /// <param name="doubles">小数位数</param>
        /// <returns>返回结果</returns>
        public static string CalculateStandardValue(string accuracy, double downRangeDouble, double upRangeDouble, int dataLength, int doubles)
        {
            double result = double.MinValue;
            double accuracyDouble = double.MinValue;
            // If accuracy does not parse, TryParse sets accuracyDouble to 0, so the result is 0,
            // not an error.
            double.TryParse(accuracy, out accuracyDouble);
            // The result is a percentage of the span: range 0..1.6 with accuracy "1.6" gives
            // 0.0256 before rounding to doubles decimals.
            result = (upRangeDouble - downRangeDouble) * accuracyDouble / 100;
            result = CommonMethod.CaculateRound(result, doubles);
            return CommonMethod.StringFormat(result, doubles);
        }

        /// <summary>
        /// 计算计量样本的不确定度
        /// </summary>
        /// <param name="accuracy">精度</param>
        /// <param name="downRangeNativeString">量程下限</param>
        /// <param name="upRangeNativeString">量程上限</param>
        /// <param name="dataLength">数据长度</param>
        /// <param name="doubles">小数位数</param>
        /// <returns>计算结果</returns>
        public static string CalculateStandardValue(string accuracy, string downRangeNativeString, string upRangeNativeString, int dataLength, int doubles)
        {
            // Both limits are parsed with double.Parse in the current culture and throw on bad
            // text; accuracy is still parsed leniently by the overload.
            double downRangeDouble = double.Parse(downRangeNativeString);
            double upRangeDouble = double.Parse(upRangeNativeString);
            return CalculateStandardValue(accuracy, downRangeDouble, upRangeDouble, dataLength, doubles);
        }

        /// <summary>
        /// 计算一组点，单点误差的结果
        /// </summary>
        /// <param name="pointNum">校准点</param>
        /// <param name="upRangeList">上行指针值</param>
        /// <param name="downRangeList">下行指针值</param>
        /// <param name="pointList">校准点</param>
        /// <param name="dataLength">长度</param>
        /// <param name="doubles">小数位数</param>
        /// <returns>计算结果</returns>
        public static List<string> CaculateReadingErrorList(int pointNum, List<string> upRangeList, List<string> downRangeList, List<double> pointList, int dataLength, int doubles)
        {
            List<string> readingErrorList = new List<string>();
            // The null checks come before pointList.Count is read; || short-circuits, so a null
            // list never reaches Count. Any null list or count mismatch fills pointNum seven-dash
            // markers, and a negative pointNum gives an empty list.
            if (!(upRangeList != null && downRangeList != null && pointList != null && pointNum == upRangeList.Count && pointNum == downRangeList.Count) || !(pointNum == pointList.Count))
            {
                for (int i = 0; i < pointNum; i++)
                {
                    readingErrorList.Add("-------");
                }
            }
            else
            {
                for (int i = 0; i < pointNum; i++)
                {
                    // upRangeList items go into CalculateReadingError's first parameter
                    // (downNativeString) and downRangeList items into its second, so on a tie the
                    // downRangeList error is chosen.
                    string tempNativeString = CalculateReadingError(upRangeList[i], downRangeList[i], pointList[i], dataLength, doubles);
                    readingErrorList.Add(tempNativeString);
                }
            }

            return readingErrorList;
        }

        /// <summary>
        /// 计算一组点的返程误差
        /// </summary>
        /// <param name="pointNum">校准点</param>
        /// <param name="upRangeList">上行指针值</param>
        /// <param name="downRangeList">下行指针值</param>
        /// <param name="length">长度</param>
        /// <param name="points">小数位数</param>
        /// <returns>计算结果列表</returns>
        public static List<string> CaculateBackhaulErrorList(int pointNum, List<string> upRangeList, List<string> downRangeList, int length, int points)
        {
            List<string> backhaulErrorList = new List<string>();
            // A null list or a count that differs from pointNum gives pointNum seven-dash markers
            // instead of per-point results.
            if (!(upRangeList != null && downRangeList != null && pointNum == upRangeList.Count) || !(pointNum == downRangeList.Count))
            {
                for (int i = 0; i < pointNum; i++)
                {
                    backhaulErrorList.Add("-------");
                }
            }
            else
            {
                for (int i = 0; i < pointNum; i++)
                {
                    // CalculateBackhaulError returns an unsigned gap, so the order of the two
                    // readings does not change the value.
                    string tempNativeString = CalculateBackhaulError(upRangeList[i], downRangeList[i], length, points);
                    backhaulErrorList.Add(tempNativeString);
                }
            }

            return backhaulErrorList;
        }

        /// <summary>
        /// 浮点数转为字符串，经decimal转换
        /// </summary>
        /// <param name="data">浮点数</param>
        /// <returns>字符串结果</returns>
        public static string FloatToString(float data) => ((decimal)data).ToString();

        /// <summary>
        /// 获取中文字符串列表
        /// </summary>
        /// <param name="points">数据点数</param>
        /// <param name="valueZHCNString">数据区域列表，中文字符串列表</param>
        /// <returns>中文字符串列表</returns>
        public static List<string> GetZHCNListFromZHCNString(int points, string valueZHCNString)
        {
            List<string> valueZHCNList = new List<string>();
            if (points < 2)
            {
                return valueZHCNList;
            }

            // Entries are split on commas and picked by index through GetZHCNStringValue without
            // conversion; fewer than two points gives an empty list.
            string[] valueArray = valueZHCNString.Split(',');
            for (int i = 0; i < points; i++)
            {
                string setPointString = CommonMethod.GetZHCNStringValue(valueArray, i);
                valueZHCNList.Add(setPointString);
            }

            return valueZHCNList;
        }

        /// <summary>
        /// 将中文数据串列表中的值转化成本地值
        /// </summary>
        /// <param name="valueZHCNList">中文值列表</param>
        /// <param name="doubles">小数位数</param>
        /// <returns>本地值列表</returns>
        public static List<string> ConvertToNativeListFromZHCNArray(List<string> valueZHCNList, int doubles)
        {
            List<string> valueNativeList = new List<string>();
            if (valueZHCNList == null || valueZHCNList.Count == 0)
            {
                return valueNativeList;
            }

            for (int i = 0; i < valueZHCNList.Count; i++)
            {
                // Each entry is converted with the given number of decimals, and the output keeps
                // the input order and count.
                string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(valueZHCNList[i], doubles);
                valueNativeList.Add(nativeString);
            }

            return valueNativeList;
        }

        /// <summary>
        /// 获取数据列表的最大保留小数位数
        /// </summary>
        /// <param name="valueZHCNList">数据列表</param>
        /// <returns>返回最大长度</returns>
        public static int GetZHCNDataDoubles(List<string> valueZHCNList)
        {
            int doubles = 0;
            if (valueZHCNList == null || valueZHCNList.Count == 0)
            {
                return doubles;
            }

            foreach (string valueString in valueZHCNList)
            {
                // Only a "." counts as the decimal separator here; GetDataDoubles takes the
                // separator as a parameter.
                if (valueString.Contains("."))
                {
                    // Counts the characters after the last separator, so "1.250" gives 3 and the
                    // list result is the largest such count.
                    int lStringlength = valueString.Length - valueString.LastIndexOf(".") - 1;
                    if (lStringlength > doubles)
                    {
                        doubles = lStringlength;
                    }
                }
            }

            return doubles;
        }

        /// <summary>
        /// 获取数据列表的最大保留小数位数
        /// </summary>
        /// <param name="valueList">数据列表</param>
        /// <param name="numberDecimalSeparator">The number decimal separator.</param>
        /// <returns>返回最大长度</returns>
        public static int GetDataDoubles(List<string> valueList, string numberDecimalSeparator)
        {
            int doubles = 0;
            // An empty or null separator returns 0 instead of matching every string.
            if (valueList == null || valueList.Count == 0 || string.IsNullOrEmpty(numberDecimalSeparator))
            {
                return doubles;
            }

            foreach (string valueString in valueList)
            {
                if (valueString.Contains(numberDecimalSeparator))
                {
                    int lStringlength = valueString.Length - valueString.LastIndexOf(numberDecimalSeparator) - 1;
                    if (lStringlength > doubles)
                    {
                        doubles = lStringlength;
                    }
                }
            }

            return doubles;
        }

        /// <summary>
        /// 获取数据长度
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>返回长度</returns>
        public static int GetDataDigits(string data)
        {
            int maxData = 15;
            int digits = 0;
            for (int i = 0; i < maxData; i++)
            {
                // Finds the smallest i for which the parsed value formatted with "F{i}" reproduces
                // the text exactly: for "2.50", F0 and F1 do not match and F2 does, giving 2. Bad
                // text throws from double.Parse.
                if (double.Parse(data).ToString($"F{i}") == data)
                {
                    digits = i;
                    break;
                }

                // If none of F0 to F14 reproduces the text, for example with a leading "+", the
                // result is 15.
                if (i == maxData - 1)
                {
                    digits = maxData;
                }
            }

            return digits;
        }

        /// <summary>
        /// 替换无效值 -----
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="format">The format.</param>
        /// <returns>转换后的值</returns>
        public static string IsValid(float value, string format)
        {
            string itemValue = string.Empty;

            // Values equal to -255 or strictly between -255.1 and -254.9 are shown as the InValid
            // marker; -254.95 gives "-----".
            if (value == -255f || (value > -255.1 && value < -254.9))
            {
                itemValue = "-----";
            }
            else
            {
                itemValue = value.ToString(format);
            }

            return itemValue;
        }

        /// <summary>
        /// 设定值小数的长度
        /// </summary>
        /// <param name="value">数据</param>
        /// <returns>返回长度</returns>
        public static int ValueDecimal(float value)
        {
            // The current culture's separator is used because value.ToString() below also formats
            // with the current culture.
            string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int iValue = 0;
            int iIndex = value.ToString().IndexOf(decimalSeparator);
            if (iIndex != -1)
            {
                // The count is the number of characters after the separator in the default float
                // text: 1.25f gives "1.25" and the result 2, while a whole number has no separator
                // and gives 0.
                string newValue = value.ToString().Substring(iIndex + 1);
                iValue = newValue.Length;
            }

            return iValue;
        }
    }
}
