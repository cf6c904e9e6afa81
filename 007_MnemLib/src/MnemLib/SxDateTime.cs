/*
 * Parses, validates and encodes calendar dates and times of day for the date and time converters,
 * with seconds counted from 1970-01-01 00:00:00 as the uint form. Text goes through an anchored
 * regex, two-digit years are expanded, and the parts are range-checked before an instance is
 * built. The UInt32 methods sum days and seconds, and the From*UInt32 methods split a count back
 * into parts. TryParse* return a 1970-01-01 00:00:00 instance on failure. From*String throw
 * FormatException for a bad layout and OverflowException for out-of-range parts.
 */
using System;
using System.Text.RegularExpressions;

namespace MnemLib
{
	internal class SxDateTime
	{
		#region 定数 / 静的フィールド
		/// <summary>
		/// Days per month for a non-leap year, indexed by month minus 1; MonthDays adds February's
		/// leap day.
		/// </summary>
		private static int[] days = new int[]{
			31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31
		};
		/// <summary>
		/// The year has 2 to 4 digits, and the parts may be separated by '/' or '-' in any mix, so
		/// "71/2-1" matches.
		/// </summary>
		private static string dateFormat = @"(?<ye>\d{2,4})[/-](?<mo>\d{1,2})[/-](?<da>\d{1,2})";
		private static string timeFormat = @"(?<ho>\d{1,2})[:](?<mi>\d{1,2})[:](?<se>\d{1,2})";
		/// <summary>
		/// Date and time are joined by one more '/' or '-', the same layout ToDateTimeString prints
		/// with '-'.
		/// </summary>
		private static string dateTimeFormat = string.Concat(dateFormat, @"[/-]", timeFormat);
		private static Regex regexTime = new Regex(string.Concat(@"^", timeFormat, "$"), RegexOptions.Compiled);
		private static Regex regexDate = new Regex(string.Concat(@"^", dateFormat, "$"), RegexOptions.Compiled);
		private static Regex regexDateTime = new Regex(string.Concat(@"^", dateTimeFormat, "$"), RegexOptions.Compiled);
		#endregion
		#region フィールド
		private int Year;
		private int Month;
		private int Day;
		private int Hour;
		private int Minute;
		private int Second;
		#endregion
		#region コンストラクタ
		private SxDateTime(int year, int month, int day, int hour, int minute, int second)
		{
			Year = year;
			Month = month;
			Day = day;
			Hour = hour;
			Minute = minute;
			Second = second;
		}
		#endregion
		#region 静的メソッド

		/// <summary>
		/// The date parts are fixed at 1970-01-01; only the time parts matter to ToTimeUInt32 and
		/// ToTimeString.
		/// </summary>
		public static SxDateTime FromTimeUInt32(uint data)
		{
			int hour, minute, second;
			SplitTime(data, out hour, out minute, out second);
			return new SxDateTime(1970, 1, 1, hour, minute, second);
		}
		public static SxDateTime FromDateUInt32(uint data)
		{
			int year, month, day;
			SplitDate(data, out year, out month, out day);
			return new SxDateTime(year, month, day, 0, 0, 0);
		}
		public static SxDateTime FromDateTimeUInt32(uint data)
		{
			int year, month, day;
			SplitDate(data, out year, out month, out day);
			int hour, minute, second;
			// SplitTime works modulo one day, so the full date-and-time count can be passed to
			// both splitters.
			SplitTime(data, out hour, out minute, out second);
			return new SxDateTime(year, month, day, hour, minute, second);
		}

		public static bool TryParseTime(string data, out SxDateTime result)
		{
			Match match = regexTime.Match(data);
			if(!match.Success)
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			int ho = int.Parse(match.Groups["ho"].Value);
			int mi = int.Parse(match.Groups["mi"].Value);
			int se = int.Parse(match.Groups["se"].Value);
			if(!ValidTime(ho, mi, se))
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			result = new SxDateTime(1970, 1, 1, ho, mi, se);
			return true;
		}
		public static bool TryParseDate(string data, out SxDateTime result)
		{
			Match match = regexDate.Match(data);
			if(!match.Success)
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			int ye = int.Parse(match.Groups["ye"].Value);
			int mo = int.Parse(match.Groups["mo"].Value);
			int da = int.Parse(match.Groups["da"].Value);
			// Two-digit years pivot at 70, so "05" becomes 2005 and "85" becomes 1985. Three-digit
			// years are left as they are and then fail ValidDate, since they are all below 1970.
			if(ye < 100)
			{
				ye += (ye < 70) ? 2000 : 1900;
			}
			if(!ValidDate(ye, mo, da))
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			result = new SxDateTime(ye, mo, da, 0, 0, 0);
			return true;
		}

		public static bool TryParseDateTime(string data, out SxDateTime result)
		{
			Match match = regexDateTime.Match(data);
			if(!match.Success)
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			int ye = int.Parse(match.Groups["ye"].Value);
			int mo = int.Parse(match.Groups["mo"].Value);
			int da = int.Parse(match.Groups["da"].Value);
			int ho = int.Parse(match.Groups["ho"].Value);
			int mi = int.Parse(match.Groups["mi"].Value);
			int se = int.Parse(match.Groups["se"].Value);
			if(ye < 100)
			{
				ye += (ye < 70) ? 2000 : 1900;
			}
			if(!ValidDateTime(ye, mo, da, ho, mi, se))
			{
				result = new SxDateTime(1970, 1, 1, 0, 0, 0);
				return false;
			}
			result = new SxDateTime(ye, mo, da, ho, mi, se);
			return true;
		}

		/// <summary>
		/// The exceptions tell the cases apart: FormatException when the layout does not match, and
		/// OverflowException when a part is out of range, as in "25:00:00".
		/// </summary>
		public static SxDateTime FromTimeString(string data)
		{
			Match match = regexTime.Match(data);
			if(!match.Success)
				throw new FormatException();
			int ho = int.Parse(match.Groups["ho"].Value);
			int mi = int.Parse(match.Groups["mi"].Value);
			int se = int.Parse(match.Groups["se"].Value);
			if(!ValidTime(ho, mi, se))
				throw new OverflowException();
			return new SxDateTime(1970, 1, 1, ho, mi, se);
		}

		public static SxDateTime FromDateString(string data)
		{
			Match match = regexDate.Match(data);
			if(!match.Success)
				throw new FormatException();
			int ye = int.Parse(match.Groups["ye"].Value);
			int mo = int.Parse(match.Groups["mo"].Value);
			int da = int.Parse(match.Groups["da"].Value);
			if(ye < 100)
			{
				ye += (ye < 70) ? 2000 : 1900;
			}
			if(!ValidDate(ye, mo, da))
				throw new OverflowException();
			return new SxDateTime(ye, mo, da, 0, 0, 0);
		}

		public static SxDateTime FromDateTimeString(string data)
		{
			Match match = regexDateTime.Match(data);
			if(!match.Success)
				throw new FormatException();
			int ye = int.Parse(match.Groups["ye"].Value);
			int mo = int.Parse(match.Groups["mo"].Value);
			int da = int.Parse(match.Groups["da"].Value);
			int ho = int.Parse(match.Groups["ho"].Value);
			int mi = int.Parse(match.Groups["mi"].Value);
			int se = int.Parse(match.Groups["se"].Value);
			if(ye < 100)
			{
				ye += (ye < 70) ? 2000 : 1900;
			}
			if(!ValidDateTime(ye, mo, da, ho, mi, se))
				throw new OverflowException();
			return new SxDateTime(ye, mo, da, ho, mi, se);
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Adds whole years from 1970, then whole months of the target year, then the remaining
		/// days, and scales the total to seconds. Year 1971, month 2, day 1 gives (365 + 31) x
		/// 86400 = 34214400. Years before 1970 add nothing, so this relies on ValidDate having run
		/// first.
		/// </summary>
		public uint ToDateUInt32()
		{
			uint data = 0;
			for(int y = 1970; y < Year; y++)
			{
				data += (uint)((IsLeapYear(y)) ? 366 : 365);
			}
			for(int m = 1; m < Month; m++)
			{
				data += (uint)MonthDays(IsLeapYear(Year), m);
			}
			data += (uint)(Day - 1);
			return (data * 86400);	// day * 24 * 60 * 60
		}

		public uint ToTimeUInt32()
		{
			// 01:01:01 gives 3600 + 60 + 1 = 3661.
			return (uint)(Hour * 3600 + Minute * 60 + Second);
		}

		/// <summary>
		/// ValidDateTime keeps this sum within uint range; its upper limit, 2106-02-07 06:28:15, is
		/// exactly uint.MaxValue seconds.
		/// </summary>
		public uint ToDateTimeUInt32()
		{
			return (ToDateUInt32() + ToTimeUInt32());
		}

		public string ToTimeString()
		{
			return string.Format("{0:00}:{1:00}:{2:00}"
				,Hour ,Minute ,Second);
		}

		public string ToDateString()
		{
			return string.Format("{0:0000}-{1:00}-{2:00}"
				, Year, Month, Day);
		}

		public string ToDateTimeString()
		{
			return string.Format("{0:0000}-{1:00}-{2:00}-{3:00}:{4:00}:{5:00}"
				,Year ,Month ,Day ,Hour, Minute ,Second);
		}

		/// <summary>
		/// Gregorian rule: 1900 is not a leap year, but 2000 is.
		/// </summary>
		private static bool IsLeapYear(int year)
		{
			return (((year % 4 == 0) && (year % 100 != 0)) || (year % 400 == 0));
		}

		private static int MonthDays(bool leapYear, int month)
		{
			if((leapYear) && (month == 2))
			{
				return (days[month - 1] + 1);
			}
			return days[month - 1];
		}

		/// <summary>
		/// 3661 gives 1, 1 and 1. Hours wrap at 24, so any whole days in data are ignored.
		/// </summary>
		private static void SplitTime(uint data, out int h, out int m, out int s)
		{
			h = (int)((data / 3600) % 24);
			m = (int)((data / 60) % 60);
			s = (int)((data) % 60);
		}

		/// <summary>
		/// Inverse of ToDateUInt32. 34214400 is 396 days; subtracting 365 for 1970 leaves 31, and
		/// subtracting January's 31 leaves 0, so the result is year 1971, month 2, day 1.
		/// </summary>
		private static void SplitDate(uint data, out int y, out int m, out int d)
		{
			// 日に変換
			int days = (int)(data / 86400);

			// 年を求める
			y = 1970;
			while(days >= ((IsLeapYear(y)) ? 366 : 365))
			{
				days -= ((IsLeapYear(y)) ? 366 : 365);
				y++;
			}

			// 月を求める
			m = 1;
			while(days >= MonthDays(IsLeapYear(y), m))
			{
				days -= MonthDays(IsLeapYear(y), m);
				m++;
			}

			d = 1 + days;
		}

		/// <summary>
		/// Accepts dates from 1970-01-01 through 2106-02-07, the last day whose midnight fits in a
		/// uint count of seconds.
		/// </summary>
		private static bool ValidDate(int y, int m, int d)
		{
			return (
				(y >= 1970)
				&&
				((1 <= m) && (m <= 12))
				&&
				((1 <= d) && (d <= MonthDays(IsLeapYear(y), m)))
				&&
				(y <= 2106)
				&&
				!((y == 2106) && (m > 2))
				&&
				!((y == 2106) && (m == 2) && (d > 7))
				);
		}

		private static bool ValidTime(int h, int m, int s)
		{
			return (
				(0 <= h) && (h <= 23)
				&&
				(0 <= m) && (m <= 59)
				&&
				(0 <= s) && (s <= 59)
				);
		}

		/// <summary>
		/// Repeats the date limits and adds a time cutoff of 06:28:15 on the final day, so the
		/// summed seconds never exceed uint.MaxValue.
		/// </summary>
		private static bool ValidDateTime(int ye, int mo, int da, int ho, int mi, int se)
		{
			return (
				(ValidDate(ye, mo, da))
				&&
				(ValidTime(ho, mi, se))
				&&
				(ye <= 2106)
				&&
				!((ye == 2106) && (mo > 2))
				&&
				!((ye == 2106) && (mo == 2) && (da > 7))
				&&
				!((ye == 2106) && (mo == 2) && (da == 7) && (ho > 6))
				&&
				!((ye == 2106) && (mo == 2) && (da == 7) && (ho == 6) && (mi > 28))
				&&
				!((ye == 2106) && (mo == 2) && (da == 7) && (ho == 6) && (mi == 28) && (se > 15))
				);
		}
		#endregion
	}
}
