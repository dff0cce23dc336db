/*
 * Converts pressure values between units by way of pascals. A lazily built table gives how many
 * pascals one unit is: ToPA multiplies by that factor and ToOther by its reciprocal, so each
 * TransferUnit overload computes value × factor(source) ÷ factor(target). The overloads differ in
 * input and output type, in how blank or equal units are handled, and in whether failures give "",
 * 0 or a rounded result. Unit names are matched in lower case, and an unknown name gets a factor
 * of 1, as if it were pascals.
 */
using System;
using System.Collections;

namespace Telveria.FW.Common
{
    public class Calculator
    {
        /// <summary>
        /// Keys are lower-case unit names and values are boxed decimals giving pascals per unit;
        /// the field stays null until InitializeUnit first runs.
        /// </summary>
        private static Hashtable mUnit = null;

        private static void InitializeUnit()
        {
            // The table is built once on first use and then shared by all callers; every later
            // call returns here.
            if (mUnit != null)
                return;
            mUnit = new Hashtable();
            mUnit.Add("pa", 1M);
            mUnit.Add("hpa", 100M);
            mUnit.Add("kpa", 1000M);
            mUnit.Add("mpa", 1000000M);
            mUnit.Add("atm", 101325M);
            mUnit.Add("hg", 133.322M);
            mUnit.Add("mmhg", 133.322M);
            mUnit.Add("inhg", 3386.38672536403M);
            mUnit.Add("mmh2o", 9.80665M);
            mUnit.Add("h2o", 9.80665M);
            mUnit.Add("inh2o", 249.08895713926M);
            mUnit.Add("at", 98066.5M);
            mUnit.Add("kgf", 98066.13580198485M);
            mUnit.Add("kgf/cm2", 98066.13580198485M);
            mUnit.Add("bar", 100000M);
            mUnit.Add("mbar", 100M);
            mUnit.Add("psi", 6895M);
        }
        /// <summary>
        /// 单位换算
        /// </summary>
        /// <param name="gValue">要转换的值</param>
        /// <param name="gCurrentUnit">当前的单位</param>
        /// <param name="gTargetUnit">转换后的目标单位</param>
        /// <returns></returns>
        public static string TransferUnit(string gValue, string gCurrentUnit, string gTargetUnit)
        {
            // Example: ("2", "bar", "kPa") becomes 2 × 100000 = 200000 Pa, then × 1/1000, and the
            // method returns "200".
            string strResult = "";

            InitializeUnit();


            // Null arguments throw here, before the try, rather than yielding "".
            gValue = gValue.Trim().ToLower();
            gCurrentUnit = gCurrentUnit.Trim().ToLower();
            gTargetUnit = gTargetUnit.Trim().ToLower();

            if (gValue == string.Empty || gCurrentUnit == string.Empty
                || gTargetUnit == string.Empty)
                return strResult;
            // Equal units return the trimmed, lower-cased text as is, without checking that it is
            // a number.
            if (gCurrentUnit == gTargetUnit)
            {
                return gValue;
            }
            try
            {
                decimal dclValue = decimal.Zero;
                // Text that does not parse leaves dclValue at zero, so the result is "0" rather
                // than "".
                decimal.TryParse(gValue.Trim(), out dclValue);
                dclValue = dclValue * ToPA(gCurrentUnit);
                strResult = (dclValue * ToOther(gTargetUnit)).ToString();
            }
            catch (Exception)
            {
                // Overflow in the multiplications ends up here and is returned as an empty string.
                strResult = "";
            }
            return strResult;
        }

        public static decimal TransferUnit(string gValue, string gCurrentUnit, string gTargetUnit, int floats)
        {
            decimal result = 0;
            // Emptiness is tested before trimming in this overload, so whitespace-only arguments
            // go on to the conversion instead of returning 0.
            if (gValue == string.Empty || gCurrentUnit == string.Empty
                || gTargetUnit == string.Empty)
                return result;
            if (gCurrentUnit.ToLower() == gTargetUnit.ToLower())
            {
                // Equal units return the parsed value without rounding; text that does not parse
                // gives 0.
                Decimal.TryParse(gValue, out result);
                return result;
            }
            InitializeUnit();
            gValue = gValue.Trim().ToLower();
            gCurrentUnit = gCurrentUnit.Trim().ToLower();
            gTargetUnit = gTargetUnit.Trim().ToLower();
            try
            {
                decimal dclValue = decimal.Zero;
                Decimal.TryParse(gValue.Trim(), out dclValue);
                dclValue = dclValue * ToPA(gCurrentUnit) * ToOther(gTargetUnit);
                // The product is passed with floats to CommonMethod.CaculateRound and cast back to
                // decimal; any exception leaves result at 0.
                result = (decimal)CommonMethod.CaculateRound(dclValue, floats);
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static double TransferUnit(double gValue, string gCurrentUnit, string gTargetUnit)
        {
            double result = 0;

            InitializeUnit();

            gCurrentUnit = gCurrentUnit.Trim().ToLower();
            gTargetUnit = gTargetUnit.Trim().ToLower();

            if (gCurrentUnit == "" || gTargetUnit == "")
            {
                return result;
            }


            try
            {
                decimal dclValue = decimal.Zero;
                // The double goes through its current-culture text and back so decimal arithmetic
                // can be used, and the same culture on both sides lets the text parse again; NaN,
                // infinities and values beyond decimal's range fail to parse and give 0.
                Decimal.TryParse(gValue.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out dclValue);
                result = (double)(dclValue * ToPA(gCurrentUnit) * ToOther(gTargetUnit));
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }

        public static decimal TransferUnit(decimal gValue, string gCurrentUnit, string gTargetUnit)
        {
            decimal result = 0;

            InitializeUnit();

            gCurrentUnit = gCurrentUnit.Trim().ToLower();
            gTargetUnit = gTargetUnit.Trim().ToLower();
            if (gCurrentUnit == "" || gTargetUnit == "")
            {
                return result;
            }


            try
            {
                decimal dclValue = gValue;
                // Plain decimal arithmetic; only overflow reaches the catch, which returns 0.
                result = dclValue * ToPA(gCurrentUnit) * ToOther(gTargetUnit);
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }

        public static bool IsContainsUnit(string gCurrentUnit, string gTargetUnit)
        {
            bool bResult = false;

            InitializeUnit();

            // Only this method tells an unknown unit apart, because the conversions use a factor
            // of 1 for it without any error.
            if (mUnit.ContainsKey(gCurrentUnit.ToLower().Trim()) && mUnit.ContainsKey(gTargetUnit.ToLower().Trim()))
            {
                bResult = true;
            }
            return bResult;
        }

        private static decimal ToPA(string gUnit)
        {
            // The name is lower-cased but not trimmed; the TransferUnit overloads trim before
            // calling.
            string strUnit = "" + gUnit.ToLower();
            InitializeUnit();
            decimal result = 1;
            if (mUnit.ContainsKey(strUnit))
            {
                result = (decimal)mUnit[strUnit];
            }
            return result;
        }

        private static decimal ToOther(string gUnit)
        {
            string strUnit = "" + gUnit.ToLower();
            InitializeUnit();
            decimal result = 1;
            if (mUnit.ContainsKey(strUnit))
            {
                // For factors such as 133.322 the reciprocal is rounded to decimal's precision, so
                // multiplying by it is not always exactly a division by the factor.
                result = 1M / (decimal)mUnit[strUnit];
            }
            return result;
        }
    }
}
