// Stand-in for the NullFX.CRC package, which no registry here serves: only the members that
// FormTools.cs calls. The checksums are computed by the SabreTools.Hashing package.
using SabreTools.Hashing.Checksum;

namespace NullFX.CRC
{
    public enum Crc16Algorithm
    {
        Standard,
        Ccitt,
        CcittKermit,
        CcittInitialValue0xFFFF,
        CcittInitialValue0x1D0F,
        Dnp,
        Modbus,
    }

    public static class Crc8
    {
        public static byte ComputeChecksum(byte[] bytes)
        {
            return (byte)Checksum.Compute(StandardDefinitions.CRC8_DVBS2, bytes);
        }
    }

    public static class Crc16
    {
        private static readonly CrcDefinition[] definitions =
        {
            StandardDefinitions.CRC16_ARC,
            StandardDefinitions.CRC16_XMODEM,
            StandardDefinitions.CRC16_KERMIT,
            StandardDefinitions.CRC16_IBM3740,
            StandardDefinitions.CRC16_SPIFUJITSU,
            StandardDefinitions.CRC16_DNP,
            StandardDefinitions.CRC16_MODBUS,
        };

        public static ushort ComputeChecksum(Crc16Algorithm algorithm, byte[] bytes)
        {
            return (ushort)Checksum.Compute(definitions[(int)algorithm], bytes);
        }
    }

    public static class Crc32
    {
        public static uint ComputeChecksum(byte[] bytes)
        {
            return Checksum.Compute(StandardDefinitions.CRC32_ISOHDLC, bytes);
        }
    }

    internal static class Checksum
    {
        /// <summary>
        /// The CRC of bytes as a number; the hash comes low byte first.
        /// </summary>
        public static uint Compute(CrcDefinition definition, byte[] bytes)
        {
            byte[] hash = new Crc(definition).ComputeHash(bytes);
            uint value = 0;
            for (int i = hash.Length - 1; i >= 0; i--)
            {
                value = (value << 8) | hash[i];
            }
            return value;
        }
    }
}
