using System;
using System.Text.RegularExpressions;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Firmware version of a reference, written as "DPC V02.38": reference type, master and second
    /// version. ToString gives that text, which Parse reads back.
    /// </summary>
    [Serializable]
    public struct ReferenceVersionStruct
    {
        static readonly Regex _pattern = new Regex(@"^\s*(?:([A-Za-z]+)\s+)?V?(\d+)\.(\d+)");

        public ReferenceTypeEnum ReferenceType;
        public int MasterVersion;
        public int SecondVersion;

        public override string ToString()
        {
            return string.Format("{0} V{1:00}.{2:00}", ReferenceType, MasterVersion, SecondVersion);
        }

        /// <summary>
        /// Reads the text of ToString; anything else gives the type None.
        /// </summary>
        public static ReferenceVersionStruct Parse(string text)
        {
            return Read(text, null);
        }

        /// <summary>
        /// Reads the version reply of a FenvoLix (APC) reference, "APC V02.04" or "V02.04".
        /// </summary>
        public static ReferenceVersionStruct ParseToAPC(string reply)
        {
            return Read(reply, ReferenceTypeEnum.APC);
        }

        /// <summary>
        /// Reads the version reply of an ADT223A (DPC) reference, "DPC V02.38" or "V02.38".
        /// </summary>
        public static ReferenceVersionStruct ParseToDPC(string reply)
        {
            return Read(reply, ReferenceTypeEnum.DPC);
        }

        static ReferenceVersionStruct Read(string text, ReferenceTypeEnum? expected)
        {
            ReferenceVersionStruct version = new ReferenceVersionStruct();
            version.ReferenceType = ReferenceTypeEnum.None;
            Match match = _pattern.Match(text ?? string.Empty);
            if (!match.Success)
                return version;

            // A reply naming another type of reference is not this reference's version.
            string category = match.Groups[1].Value;
            ReferenceTypeEnum type;
            if (expected.HasValue)
            {
                if (category.Length > 0 && !category.Equals(expected.Value.ToString(), StringComparison.OrdinalIgnoreCase))
                    return version;
                type = expected.Value;
            }
            else if (!Enum.TryParse(category, true, out type))
                return version;

            version.ReferenceType = type;
            version.MasterVersion = int.Parse(match.Groups[2].Value);
            version.SecondVersion = int.Parse(match.Groups[3].Value);
            return version;
        }
    }
}
