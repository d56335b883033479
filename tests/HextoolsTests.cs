/*
 * Calls the hex helpers directly: parsing text into bytes while counting skipped characters,
 * converting one hex string to a byte, and formatting the first count bytes with a separator.
 */
using System;
using Utility;
using Xunit;

namespace WindowsFormsAppHID.Tests
{
    /// <summary>
    /// The hex rules that sending, the receive display and the CRC tool rest on.
    /// </summary>
    public class HextoolsTests
    {
        [Fact]
        public void GetBytesSkipsOtherCharactersAndAnOddTrailingDigit()
        {
            // Five characters are skipped here (space, comma, hyphen, CR and LF), and hex letters
            // of either case are read.
            Assert.Equal(new byte[] { 0x01, 0xAB, 0xFF, 0x0C }, hextools.GetBytes("01 ab,FF-0c\r\n", out int discarded));
            Assert.Equal(5, discarded);
            // The digits 1 to 5 pair into 12 and 34. The four spaces and the unpaired 5 make five
            // discarded.
            Assert.Equal(new byte[] { 0x12, 0x34 }, hextools.GetBytes("1 2 3 4 5", out discarded));
            Assert.Equal(5, discarded);
            Assert.Empty(hextools.GetBytes("xyz", out discarded));
        }

        [Fact]
        public void HexToByteRejectsBadInput()
        {
            Assert.Equal(0x1F, hextools.HexToByte("1f"));
            Assert.Throws<FormatException>(() => hextools.HexToByte("G1"));
            // "100" is 256, past the byte range, so it overflows rather than being cut down.
            Assert.Throws<OverflowException>(() => hextools.HexToByte("100"));
        }

        [Fact]
        public void Hex2StringShowsTheFirstCountBytes()
        {
            byte[] bytes = { 0x00, 0x1F, 0xA0, 0x05 };
            Assert.Equal("00 1F A0 05", hextools.Hex2String(bytes));
            Assert.Equal("00-1F", hextools.Hex2String(bytes, 2, "-"));
            // A count past the array's length shows all four bytes.
            Assert.Equal("001FA005", hextools.Hex2String(bytes, 1024, ""));
        }
    }
}
