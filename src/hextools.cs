using System;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Hex text to bytes and back, for the send box, the receive display and the CRC tool.
    /// </summary>
    public static class hextools
    {
        /// <summary>
        /// Reads the hex digit pairs of a string: "01 0a-FF" gives 01 0A FF. Characters that are
        /// not hex digits are skipped and counted in discarded, as is an odd trailing digit.
        /// </summary>
        public static byte[] GetBytes(string hexString, out int discarded)
        {
            StringBuilder digits = new StringBuilder();
            discarded = 0;
            foreach (char c in hexString)
            {
                if (Uri.IsHexDigit(c))
                {
                    digits.Append(c);
                }
                else
                {
                    discarded++;
                }
            }
            if (digits.Length % 2 != 0)
            {
                discarded++;
                digits.Length -= 1;
            }

            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = HexToByte(digits.ToString(i * 2, 2));
            }
            return bytes;
        }

        public static void GetBytes(string hexString, out byte[] bytes, out int discarded)
        {
            bytes = GetBytes(hexString, out discarded);
        }

        /// <summary>
        /// All bytes as uppercase hex with a space between them: "00 1F A0".
        /// </summary>
        public static string Hex2String(byte[] bytes)
        {
            return Hex2String(bytes, bytes.Length, " ");
        }

        /// <summary>
        /// The first count bytes as uppercase two-digit hex, separator between them.
        /// </summary>
        public static string Hex2String(byte[] bytes, int count, string separator)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count && i < bytes.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(separator);
                }
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// One byte from its hex digits: "1f" gives 0x1F. Text that is not a hex number, or one
        /// above FF, throws.
        /// </summary>
        public static byte HexToByte(string hex)
        {
            return Convert.ToByte(hex, 16);
        }
    }
}
