/*
 * Checks CommonMethod's static helpers: INI values written and read back, and numbers moved
 * between the '.'-separated stored text and the current culture's native text. It also checks unit
 * names mapped to device names and back, and a point's X coordinate under each transfer function.
 * The culture test sets de-DE on the thread and restores the saved culture in finally, so later
 * tests keep their own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Telveria.FW.Common;
using Xunit;

namespace Telveria.Tests
{
    public class CommonMethodTests
    {
        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            // A new GUID-named folder per run means no earlier Profile.ini is read; the finally
            // removes the folder with its contents.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Profile.ini");
            try
            {
                CommonMethod.WriteINIValue(file, "Langs", "Culture", "en-US");
                CommonMethod.WriteINIValue(file, "Globalization", "TemplateStyle", "Default");
                CommonMethod.WriteINIValue(file, "Langs", "SUPPORT_LANGUAGES_NAME", "en-US,de-DE");
                // Writing Culture a second time replaces the value, so the read below gives de-DE.
                CommonMethod.WriteINIValue(file, "Langs", "Culture", "de-DE");

                Assert.Equal("de-DE", CommonMethod.ReadINIValue(file, "Langs", "Culture"));
                Assert.Equal("en-US,de-DE", CommonMethod.ReadINIValue(file, "Langs", "SUPPORT_LANGUAGES_NAME"));
                Assert.Equal("Default", CommonMethod.ReadINIValue(file, "Globalization", "TemplateStyle"));
                // A missing key and a missing file both read as "".
                Assert.Equal("", CommonMethod.ReadINIValue(file, "Globalization", "DefaultDirectory"));
                Assert.Equal("", CommonMethod.ReadINIValue(file + ".missing", "Langs", "Culture"));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void NumbersConvertBetweenStoredAndNativeTextUnderCommaCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // de-DE uses ',' as its decimal separator, so native text differs from the stored
            // form.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Only the separator changes: "1.250" keeps its trailing zero, with 2 decimals
                // "1.5" becomes "1,50", and "-----" passes unchanged.
                Assert.Equal("1,250", CommonMethod.ConvertToNativeStringFromZHCN("1.250"));
                Assert.Equal("1,50", CommonMethod.ConvertToNativeStringFromZHCN("1.5", 2));
                Assert.Equal("-----", CommonMethod.ConvertToNativeStringFromZHCN("-----"));
                Assert.Equal(1.25, CommonMethod.ConvertToDoubleFromNativeString("1,25"));
                Assert.Equal(1.25, "1,25".ConvertToDoubleFromZHCNString(","));
                Assert.Equal(-100.5, CommonMethod.ConvertToDoubleFromZHCNString("-100.5"));
                Assert.Equal("0.5", "0,5".ConvertToZHCNStringFromNative(","));
                // Each native "1,5" is stored as "1.5" before joining with ','; "-----" is kept as
                // it is.
                Assert.Equal("1.5,-----", new List<string> { "1,5", "-----" }.IntegrateCalPoints(',', ","));
                Assert.Equal("0.5,2", CommonMethod.IntegrateCalPoints(new List<double> { 0.5, 2 }, ','));

                string[] fields = "Task:23.5:2".Split(':');
                // Field 1 of "Task:23.5:2" is "23.5" and field 2 is "2"; index 3 is past the three
                // fields and reads "".
                Assert.Equal(23.5, CommonMethod.GetNativeDoubleFromZHCN(fields, 1));
                Assert.Equal(2, CommonMethod.GetNativeIntFromZHCN(fields, 2));
                Assert.Equal("", CommonMethod.GetZHCNStringValue(fields, 3));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void UnitNamesRoundTripThroughDeviceNames()
        {
            // Every ADT22XUnit name turns into its display name and parses back, ignoring case, to
            // the same value.
            foreach (ADT22XUnit unit in Enum.GetValues(typeof(ADT22XUnit)))
            {
                string display = CommonMethod.ConvertUnit(unit.ToString());
                Assert.Equal(unit, (ADT22XUnit)Enum.Parse(typeof(ADT22XUnit), CommonMethod.ConvertToSimpleUnit(display), true));
            }

            Assert.Equal("mmHg", CommonMethod.ConvertUnit("HG"));
            Assert.Equal("kgf/cm2", CommonMethod.ConvertUnit("KGF"));
            Assert.Equal("℃", CommonMethod.ConvertUnit("C"));
            Assert.Equal("H2O", CommonMethod.ConvertToSimpleUnit("mmH2O"));
        }

        [Fact]
        public void XCoordinateFollowsTransferFunction()
        {
            // Linear gives (8 − 4) / (20 − 4) = 0.25; SquareRoot gives the square root of that,
            // 0.5.
            Assert.Equal(0.25, CommonMethod.CaculateXCoordinate(4, 20, 8, TransferFunction.Linear));
            Assert.Equal(0.5, CommonMethod.CaculateXCoordinate(4, 20, 8, TransferFunction.SquareRoot));
        }
    }
}
