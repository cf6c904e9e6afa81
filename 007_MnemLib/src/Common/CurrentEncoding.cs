/*
 * Picks a text encoding from the system locale. The constructor reads the system default locale
 * ID, then asks WinApi.GetLocaleInfo for that locale's ISO 639 language name. Get returns
 * Shift_JIS when the name is "en" or "ja", and Encoding.Default otherwise. Both values are read
 * once, at construction, so a new instance is needed to see a changed system setting.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Common
{
	[SuppressMessageAttribute("Microsoft.Naming", "CA1709")]
	[SuppressMessageAttribute("Microsoft.Usage", "CA2211")]
	[SuppressMessageAttribute("Microsoft.Portability", "CA1901")]
	[SuppressMessageAttribute("Microsoft.Portability", "CA1903")]
	public class CurrentEncoding
	{
		#region 定数
		private uint LOCALE_ILANGUAGE { get { return 0x0001; } }
		private uint LOCALE_SLANGUAGE { get { return 0x0002; } }
		private uint LOCALE_SABBREVLANGNAME { get { return 0x0003; } }
		private uint LOCALE_SNATIVELANGNAME { get { return 0x0004; } }
		private uint LOCALE_ICOUNTRY { get { return 0x0005; } }
		private uint LOCALE_SCOUNTRY { get { return 0x0006; } }
		private uint LOCALE_SABBREVCTRYNAME { get { return 0x0007; } }
		private uint LOCALE_SNATIVECTRYNAME { get { return 0x0008; } }
		private uint LOCALE_IDEFAULTLANGUAGE { get { return 0x0009; } }
		private uint LOCALE_IDEFAULTCOUNTRY { get { return 0x000A; } }
		private uint LOCALE_IDEFAULTCODEPAGE { get { return 0x000B; } }
		private uint LOCALE_FONTSIGNATURE { get { return 0x0058; } }
		/// <summary>
		/// The only locale field this class queries; it asks GetLocaleInfo for the ISO 639 language
		/// name, such as "ja".
		/// </summary>
		private uint LOCALE_SISO639LANGNAME { get { return 0x0059; } }
		private uint LOCALE_SISO3166CTRYNAME { get { return 0x005A; } }
		private uint LOCALE_SENGLANGUAGE { get { return 0x1001; } }
		private uint LOCALE_SENGCOUNTRY { get { return 0x1002; } }
		private uint LOCALE_IDEFAULTANSICODEPAGE { get { return 0x1004; } }
		private uint LOCALE_IDEFAULTMACCODEPAGE { get { return 0x1011; } }
		#endregion
		#region フィールド
		private uint _lcid;
		private string _twoLetterISOLanguageName;
		#endregion
		#region プロパティ
		public uint LCID { get { return _lcid; } }
		public string TwoLetterISOLanguageName
		{ get { return _twoLetterISOLanguageName; } }
		#endregion
		#region メソッド
		/// <summary>
		/// The comparison is exact and case-sensitive, so a name such as "EN" would not count as
		/// supported.
		/// </summary>
		private bool IsSupportedCulture()
		{
			if( (_twoLetterISOLanguageName == "en") ||
				(_twoLetterISOLanguageName == "ja"))
				return true;
			return false;
		}

		private uint GetLCID()
		{
			return WinApi.GetSystemDefaultLCID();
		}

		private string GetTwoLetterISOLanguageName()
		{
			int bufferSize;
			// The first call passes no buffer and a size of 0, which asks for the required length
			// rather than the text.
			bufferSize = WinApi.GetLocaleInfo(_lcid,
				LOCALE_SISO639LANGNAME,
				null,
				0);
			// One slot beyond the reported size is allocated, and the same enlarged size is passed
			// to the second call, so the text and its terminator fit.
			StringBuilder buffer = new StringBuilder(bufferSize + 1);
			WinApi.GetLocaleInfo(_lcid,
				LOCALE_SISO639LANGNAME,
				buffer,
				bufferSize + 1 );
			return buffer.ToString();
		}
		
		/// <summary>
		/// Both English and Japanese systems get Shift_JIS here; every other language name falls
		/// back to the platform default encoding.
		/// </summary>
		public Encoding Get()
		{
			if( IsSupportedCulture() )
				return Encoding.GetEncoding("shift_jis");
			return Encoding.Default;
		}

		private void Initialize()
		{
			// The LCID must be read first, because the language-name lookup queries _lcid.
			_lcid = GetLCID();
			_twoLetterISOLanguageName = GetTwoLetterISOLanguageName();
		}
		#endregion
		#region コンストラクタ
		public CurrentEncoding()
		{
			Initialize();
		}
		#endregion
	}
}
