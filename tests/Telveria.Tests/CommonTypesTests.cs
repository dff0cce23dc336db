/*
 * Checks shared value types and services: ReferenceVersionStruct read from device replies and from
 * its own text, and the CRC-16 check value. It also checks pressure conversion through pascal in
 * its double, decimal and string overloads, the filled Constant texts and lists, and the zip
 * export of TraceLog's error logs.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using Telveria.FW.Common;
using Xunit;

namespace Telveria.Tests
{
    public class CommonTypesTests
    {
        [Fact]
        public void ReferenceVersionsAreReadFromDeviceRepliesAndRoundTrip()
        {
            // ParseToDPC takes the whole reply with its "DPC " prefix, while ParseToAPC takes the
            // bare "V02.04"; ToString writes the prefix back, so Parse restores an equal value.
            ReferenceVersionStruct dpc = ReferenceVersionStruct.ParseToDPC("DPC V02.38");
            Assert.Equal(ReferenceTypeEnum.DPC, dpc.ReferenceType);
            Assert.Equal(2, dpc.MasterVersion);
            Assert.Equal(38, dpc.SecondVersion);
            Assert.Equal("DPC V02.38", dpc.ToString());
            Assert.Equal(dpc, ReferenceVersionStruct.Parse(dpc.ToString()));

            ReferenceVersionStruct apc = ReferenceVersionStruct.ParseToAPC("V02.04");
            Assert.Equal(ReferenceTypeEnum.APC, apc.ReferenceType);
            Assert.Equal(4, apc.SecondVersion);
            Assert.Equal(apc, ReferenceVersionStruct.Parse(apc.ToString()));

            // Another reference's reply, no reply and an empty database column are no version.
            Assert.Equal(ReferenceTypeEnum.None, ReferenceVersionStruct.ParseToDPC("APC V02.04").ReferenceType);
            Assert.Equal(ReferenceTypeEnum.None, ReferenceVersionStruct.ParseToAPC("").ReferenceType);
            Assert.Equal(ReferenceTypeEnum.None, ReferenceVersionStruct.Parse("").ReferenceType);
        }

        [Fact]
        public void CrcGivesTheCcittFalseCheckValue()
        {
            // 0x29B1 is the standard check value of CRC-16/CCITT-FALSE over the ASCII digits 1 to
            // 9.
            Assert.Equal(0x29B1, new CRCEntity(CRCCoding.CRC16CCITT).Sum(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void PressureConvertsThroughPascal()
        {
            // 2 bar = 200000 Pa = 200 kPa, compared to 9 decimals.
            Assert.Equal(200.0, Calculator.TransferUnit(2.0, "bar", "kPa"), 9);
            // Unit names are trimmed and compared ignoring case; 1 psi is about 6894.76 Pa, so the
            // exact 6.895 shows this overload rounds to three decimals.
            Assert.Equal(6.895m, Calculator.TransferUnit(1m, "PSI ", "kpa"));
            // The string overload parses "2" and rounds the result to the one decimal given.
            Assert.Equal(200m, Calculator.TransferUnit("2", "bar", "kPa", 1));
            // An unknown unit counts as pascal.
            Assert.Equal(1.5, Calculator.TransferUnit(1500.0, "furlong", "kPa"), 9);
            Assert.False(Calculator.IsContainsUnit("kPa", "furlong"));
            // Equal units give the trimmed text back; blank input gives nothing.
            Assert.Equal("1.5", Calculator.TransferUnit(" 1.5 ", "kPa", "KPA "));
            Assert.Equal("", Calculator.TransferUnit(" ", "kPa", "bar"));
        }

        [Fact]
        public void ConstantsFillEveryTextAndListsFollowTheirEnums()
        {
            // Constant.Constants() fills the static texts, so it has to run before they are read.
            Constant.Constants();
            // SOFTWARE_LANGUAGE is left out; each field's name becomes the failure message.
            foreach (FieldInfo field in typeof(Constant).GetFields().Where(f => f.FieldType == typeof(string) && !f.IsLiteral && f.Name != "SOFTWARE_LANGUAGE"))
                Assert.False(string.IsNullOrEmpty((string)field.GetValue(null)), field.Name);
            // These arrays are indexed by enum value, so their lengths must match the enums.
            Assert.Equal(Enum.GetValues(typeof(QueryScheduleEnum)).Length, Constant.SCHEDULE_CALIBRATION_FREQUENCY_ITEM.Length);
            Assert.Equal(Enum.GetValues(typeof(CalibrationFrequencyEnum)).Length, Constant.INSTRUMENT_CALIBRATION_FREQUENCY_ITEM.Length);
            Assert.Equal("Daily", Constant.INSTRUMENT_CALIBRATION_FREQUENCY_ITEM[(int)CalibrationFrequencyEnum.Daily]);
            Assert.Equal(Constant.TOLERANCE_COLLECTION.OrderBy(t => t), Constant.TOLERANCE_COLLECTION);
            // An unknown key gives "".
            Assert.Equal("", CommonMessageManager.GetMessage("NO_SUCH_KEY"));
        }

        [Fact]
        public void ErrorLogExportHoldsTheLoggedException()
        {
            // A fresh GUID makes this exception findable among logs left by earlier runs.
            string marker = Guid.NewGuid().ToString();
            TraceLog.Initialize(true, LogConfigFileLocation.App);
            TraceLog.Exception(new InvalidOperationException(marker));
            string zipPath = TraceLog.ExportErrorLogsToZip();
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                    Assert.Contains(zip.Entries, e => new StreamReader(e.Open()).ReadToEnd().Contains(marker));
            }
            finally
            {
                // The exported zip is removed even when the check fails.
                File.Delete(zipPath);
            }
        }
    }
}
