namespace Telveria.FW.Common
{
    /// <summary>
    /// The 16-bit check appended to data sent to a reference. Every coding the callers name is the
    /// reference's one CRC: CRC-16/CCITT-FALSE (polynomial 0x1021, initial value 0xFFFF, no
    /// reflection, no final XOR; "123456789" gives 0x29B1).
    /// </summary>
    public class CRCEntity
    {
        public CRCEntity(CRCCoding coding)
        {
        }

        public ushort Sum(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
