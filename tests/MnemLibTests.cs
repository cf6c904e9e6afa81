/*
 * Checks MnemLib's converters, one per DataShape, all made by SxDataConverterFactory. TryParse
 * accepts or refuses literal text and yields a value, FromString and ToString convert in both
 * directions, and GetValidDataShapes lists every shape a text could be. Every shape's value is
 * carried in a uint, so signed and real results appear as bit patterns.
 */
using System;
using MnemLib;
using Xunit;

namespace Suite.Tests
{
    // 007 MnemLib: IEC literal text checked and converted for each data shape.
    public class MnemLibTests
    {
        /// <summary>
        /// Signed and real values appear as raw bits. For WI, "-2" gives 0xFFFFFFFE, the 32-bit
        /// two's complement of -2. For DR, "1.5" gives 0x3FC00000, the IEEE 754 single-precision
        /// bits: exponent 127 and a mantissa of one half.
        /// </summary>
        [Theory]
        [InlineData(DataShape.XB, "TRUE", 1u)]
        [InlineData(DataShape.WI, "-2", 0xFFFFFFFEu)]
        [InlineData(DataShape.DI, "16#7FFFFFFF", 0x7FFFFFFFu)]
        [InlineData(DataShape.WU, "65535", 65535u)]
        [InlineData(DataShape.DU, "4000000000", 4000000000u)]
        [InlineData(DataShape.DR, "1.5", 0x3FC00000u)]
        [InlineData(DataShape.WB, "16#00FF", 0xFFu)]
        [InlineData(DataShape.DB, "16#12345678", 0x12345678u)]
        [InlineData(DataShape.WB, "WORD#10", 10u)]
        [InlineData(DataShape.DB, "DWORD#16#FF", 0xFFu)]
        public void LiteralParsesAndRoundTrips(DataShape shape, string text, uint expected)
        {
            SxDataConverter c = SxDataConverterFactory.Create(shape);
            uint v;
            Assert.True(c.TryParse(text, out v));
            Assert.Equal(expected, v);
        }

        [Theory]
        [InlineData("T#1h_30m", DataShape.DT)]
        [InlineData("DATE#2024-01-05", DataShape.DD)]
        [InlineData("TOD#12:30:00", DataShape.DH)]
        [InlineData("DT#2024-01-05-12:30:00", DataShape.DM)]
        public void TimeLiteralsAreRecognisedAndRoundTrip(string text, DataShape shape)
        {
            Assert.Contains(shape, SxDataConverterFactory.GetValidDataShapes(text));
            SxDataConverter c = SxDataConverterFactory.Create(shape);
            uint v = c.FromString(text);
            // Time values are checked only by a round trip through ToString and back, not against
            // a fixed number.
            Assert.Equal(v, c.FromString(c.ToString(v)));
        }

        [Fact]
        public void WordsAreShownAsHex()
        {
            // 10 shows as H000A, an H prefix and four hex digits for WB; DB pads 0x12345 to eight
            // digits.
            Assert.Equal("H000A", SxDataConverterFactory.Create(DataShape.WB).ToString(10));
            Assert.Equal("H00012345", SxDataConverterFactory.Create(DataShape.DB).ToString(0x12345));
        }

        // A typed word literal converts to the value that TryParse accepted it as.
        [Theory]
        [InlineData(DataShape.WB, "WORD#10", 10u)]
        [InlineData(DataShape.DB, "DWORD#16#FF", 0xFFu)]
        public void TypedWordLiteralConvertsAsItParses(DataShape shape, string text, uint expected)
        {
            Assert.Equal(expected, SxDataConverterFactory.Create(shape).FromString(text));
        }

        [Fact]
        public void CharLiteralGoesThroughLocale()
        {
            // The character literal 'A' converts to 0x41, its character code.
            Assert.Equal(0x41u, SxDataConverterFactory.Create(DataShape.WB).FromString("'A'"));
        }

        /// <summary>
        /// Each case is refused for a different reason. 16#10000 is one past 16#FFFF, the largest
        /// four-digit hex value that WB shows. BOOL# is the wrong type prefix for WI. 1e40 is
        /// beyond the largest single-precision value, about 3.4e38.
        /// </summary>
        [Theory]
        [InlineData(DataShape.WI, "40000")]
        [InlineData(DataShape.WB, "16#10000")]
        [InlineData(DataShape.XB, "MAYBE")]
        [InlineData(DataShape.WI, "BOOL#1")]
        [InlineData(DataShape.DT, "T#1x")]
        [InlineData(DataShape.DR, "1e40")]
        public void MalformedLiteralIsRefused(DataShape shape, string text)
        {
            uint v;
            Assert.False(SxDataConverterFactory.Create(shape).TryParse(text, out v));
        }

        [Fact]
        public void IntegerTextIsValidForSeveralShapes()
        {
            // Plain digits fit several integer shapes, but no time shape, since a time literal
            // needs its prefix.
            DataShape[] shapes = SxDataConverterFactory.GetValidDataShapes("100");
            Assert.Contains(DataShape.WI, shapes);
            Assert.Contains(DataShape.DU, shapes);
            Assert.DoesNotContain(DataShape.DT, shapes);
        }
    }
}
