/*
 * Converts duration text into a uint count of milliseconds. Each unit of days, hours, minutes,
 * seconds and milliseconds is optional, but they must appear in that order, and plain digits with
 * no unit are also accepted. TryParse reports failure through its return value, while FromString
 * throws. FromUInt32 wraps a raw value without checking it.
 */
namespace MnemLib
{
    using System;
    using System.Text.RegularExpressions;

    internal class SxTime
    {
        /// <summary>
        /// Total milliseconds. The uint caps this at about 49.7 days, so "50d" overflows.
        /// </summary>
        private uint value;

        private SxTime(uint data)
        {
            this.value = data;
        }

        public static SxTime FromUInt32(uint data)
        {
            return new SxTime(data);
        }

        /// <summary>
        /// Null is matched as empty. Any input that does not match the pattern returns false, even
        /// when it parses as a plain number; in that case the number is still stored in result, and
        /// otherwise result holds 0.
        /// </summary>
        public static bool TryParse(string data, out SxTime result)
        {
            if (!string.IsNullOrEmpty(data))
            {
                data = data.ToLowerInvariant();
            }

            Match m = regexTime.Match(data ?? string.Empty);
            if (m.Success)
            {
                uint value = 0;
                GroupCollection g = m.Groups;
                // Every group is optional, so an empty string matches the pattern; this check
                // rejects it.
                if (!g["d"].Success && !g["h"].Success && !g["m"].Success && !g["s"].Success && !g["ms"].Success)
                {
                    result = new SxTime(0);
                    return false;
                }

                try
                {
                    if (g["d"].Success)
                    {
                        // checked also covers the multiplication, so overflow throws and the catch
                        // below returns false. For example, "1d2h" gives 86400000 + 7200000 =
                        // 93600000.
                        value = checked(value + uint.Parse(g["d"].Value) * 86400000);
                    }

                    if (g["h"].Success)
                    {
                        value = checked(value + uint.Parse(g["h"].Value) * 3600000);
                    }

                    if (g["m"].Success)
                    {
                        value = checked(value + uint.Parse(g["m"].Value) * 60000);
                    }

                    if (g["s"].Success)
                    {
                        value = checked(value + uint.Parse(g["s"].Value) * 1000);
                    }

                    if (g["ms"].Success)
                    {
                        value = checked(value + uint.Parse(g["ms"].Value));
                    }

                    result = new SxTime(value);
                    return true;
                }
                catch
                {
                    result = new SxTime(0);
                    return false;
                }
            }
            else
            {
                uint.TryParse(data, out uint value);
                result = new SxTime(value);
                return false;
            }
        }

        /// <summary>
        /// Throws FormatException, OverflowException or ArgumentNullException where TryParse would
        /// return false.
        /// </summary>
        public static SxTime FromString(string data)
        {
            return new SxTime(UIntFromTimeString(data));
        }

        public override string ToString()
        {
            return string.Format("{0}ms", this.value);
        }

        public uint ToUInt()
        {
            return this.value;
        }

        private static uint UIntFromTimeString(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                data = data.ToLowerInvariant();
            }

            // Unlike TryParse, null is passed straight to Match here, so it throws.
            Match m = regexTime.Match(data);
            if (m.Success)
            {
                uint value = 0;
                GroupCollection g = m.Groups;
                if (!g["d"].Success && !g["h"].Success && !g["m"].Success && !g["s"].Success && !g["ms"].Success)
                {
                    throw new FormatException();
                }

                if (g["d"].Success)
                {
                    value = checked(value + uint.Parse(g["d"].Value) * 86400000);
                }

                if (g["h"].Success)
                {
                    value = checked(value + uint.Parse(g["h"].Value) * 3600000);
                }

                if (g["m"].Success)
                {
                    value = checked(value + uint.Parse(g["m"].Value) * 60000);
                }

                if (g["s"].Success)
                {
                    value = checked(value + uint.Parse(g["s"].Value) * 1000);
                }

                if (g["ms"].Success)
                {
                    value = checked(value + uint.Parse(g["ms"].Value));
                }

                return value;
            }
            else
            {
                // Digits with no unit, such as "1500", are taken as milliseconds.
                return uint.Parse(data);
            }
        }

        /// <summary>
        /// An underscore may come only before minutes and seconds: "2h_30m" gives 9000000. "5ms"
        /// still reaches the ms group, because the regex backtracks out of the m group.
        /// </summary>
        private static string timeFormat = @"(?:(?<d>[0-9]+)d)?(?:(?<h>[0-9]+)h)?(?:_?(?<m>[0-9]+)m)?(?:_?(?<s>[0-9]+)s)?(?:(?<ms>[0-9]+)ms)?";
        private static Regex regexTime = new Regex("^" + timeFormat + "$", RegexOptions.Compiled);
    }
}
