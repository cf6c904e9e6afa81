/*
 * Converts between the text forms of typed values and their raw 32-bit payloads. Each
 * SxDataConverter subclass handles one DataShape. Its TryParse and FromString strip an optional
 * type keyword such as "INT#", may read a "radix#digits" form, and return the bits as a uint,
 * while ToString(uint) formats those bits back. SxDataConverterFactory builds a converter for a
 * shape, and GetValidDataShapes tries every registered converter on one string to list the shapes
 * that accept it. DataShapeFlags packs a set of shapes into an int bitmask, and DataShapeConverter
 * answers size and BCD questions about a single shape.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace MnemLib
{
	/// <summary>
	/// データ型フラグ
	/// </summary>
	public struct DataShapeFlags 
	{
		#region 定数
		private const int NONE = 0;
		#endregion
		#region フィールド
		/// <summary>
		/// Bitmask in which bit n is set when the shape whose numeric value is n is in the set.
		/// </summary>
		private int flag;
		#endregion
		#region 静的フィールド
		/// <summary>
		/// The set with no bits; ToString gives "None" and TryParse yields DataShape.None for it.
		/// </summary>
		public static DataShapeFlags Empty = new DataShapeFlags(NONE);
		#endregion
		#region コンストラクタ
		private DataShapeFlags(int flags)
		{
			flag = flags;
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Builds the union of the given shapes. An empty argument list gives the same value as
		/// Empty, and a duplicate shape just sets the same bit again.
		/// </summary>
		public DataShapeFlags(params DataShape[] types)
		{
			flag = NONE;
			foreach(DataShape dType in types)
			{
				flag |= GetFlag(dType);
			}
		}

		/// <summary>
		/// Lets a single DataShape stand in for a flag set, so sets can be built as
		/// (DataShapeFlags)DataShape.WI | DataShape.DI; two bare DataShape operands would use the
		/// enum's own | instead.
		/// </summary>
		public static implicit operator DataShapeFlags(DataShape type)
		{
			return new DataShapeFlags(type);
		}

		public static DataShapeFlags operator|(DataShapeFlags a, DataShapeFlags b)
		{
			return new DataShapeFlags(a.flag | b.flag);
		}

		public bool Contains(DataShape type)
		{
			return ((flag & GetFlag(type)) != 0);
		}

		/// <summary>
		/// Extracts the single shape in the set by scanning bit values 0 to 31. It returns false as
		/// soon as a second set bit is found, leaving type untouched. An empty set writes
		/// DataShape.None and returns true. For example, WI alone gives WI, while WI plus DI gives
		/// false.
		/// </summary>
		public bool TryParse(ref DataShape type)
		{
			DataShape shape = DataShape.None;
			for(byte i = 0; i < 32; i ++)
			{
				if( Contains((DataShape)i) )
				{
					if(shape != DataShape.None)
						return false;
					shape = (DataShape)i;
				}
			}
			type = shape;
			return true;
		}

		/// <summary>
		/// The shift count for an int is taken from the low 5 bits, so shape values must stay below
		/// 32 to get distinct bits.
		/// </summary>
		private int GetFlag(DataShape type)
		{
			return (1 << (byte)type);
		}

		/// <summary>
		/// Starts from "None", appends ",Name" for each set bit, then removes the "None," prefix.
		/// An empty set prints "None", and WI plus DI prints both names comma-separated in
		/// ascending shape-value order.
		/// </summary>
		public override string ToString()
		{
			string text = "None";
			for(byte i = 0; i < 32; i ++)
			{
				if( Contains((DataShape)i) )
				{
					text += string.Format(",{0}", (DataShape)i);
				}
			}
			return text.Replace("None,", string.Empty);
		}
		#endregion
	}

	/// <summary>
	/// データ型変換ユーティリティ	
	/// </summary>
	public class DataShapeConverter
	{
		#region メソッド
		/// <summary>
		/// Byte値からデータ型に変換します。
		/// </summary>
		/// <param name="type">Byte値。</param>
		/// <returns>DataShape。</returns>
		public static DataShape FromByte(byte type)
		{
			// Values that are not defined members of DataShape map to DataShape.None rather than
			// being cast as they are.
			if(Enum.IsDefined(typeof(DataShape), type))
				return (DataShape)type;
			return DataShape.None;
		}

		/// <summary>
		/// データ型が1bitであるか判定する
		/// </summary>
		/// <param name="dType">データ型。</param>
		/// <returns>判定結果。</returns>
		public static bool Is1Bit(DataShape dType)
		{
			return 1 == GetBitSize(dType);
		}
		/// <summary>
		/// データ型が16bitであるか判定する
		/// </summary>
		/// <param name="dType">データ型。</param>
		/// <returns>判定結果。</returns>
		public static bool Is16Bit(DataShape dType)
		{
			return 16 == GetBitSize(dType);
		}
		/// <summary>
		/// データ型が32bitであるか判定する
		/// </summary>
		/// <param name="dType">データ型。</param>
		/// <returns>判定結果。</returns>
		public static bool Is32Bit(DataShape dType)
		{
			return 32 == GetBitSize(dType);
		}

		/// <summary>
		/// データ型に該当するビットサイズを取得する。
		/// </summary>
		/// <param name="type">データ型。</param>
		/// <returns>ビット。</returns>
		public static int GetBitSize(DataShape type)
		{
			// Only the listed shapes have a size; any other shape, including None, reports 0, so
			// Is1Bit, Is16Bit and Is32Bit are all false for it.
			switch(type)
			{
				case DataShape.WI:
				case DataShape.VS:
				case DataShape.WU:
				case DataShape.WB:
				case DataShape.BCD4:
					return 16;
				case DataShape.BCD8:
				case DataShape.DI:
				case DataShape.DU:
				case DataShape.DR:
				case DataShape.DT:
				case DataShape.DD:
				case DataShape.DH:
				case DataShape.DM:
				case DataShape.DB:
					return 32;
				case DataShape.XB:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// BCDかどうか判定する
		/// </summary>
		/// <param name="dType">データ型。</param>
		/// <returns>判定結果。</returns>
		public static bool IsBCD(DataShape dType)
		{
			return( (dType == DataShape.BCD4) || (dType == DataShape.BCD8) );
		}
		#endregion
	}

	/// <summary>
	/// データ型変換インスタンスの生成を行います。
	/// </summary>
	public class SxDataConverterFactory
	{
		#region 定数 / 静的フィールド
		/// <summary>
		/// Sets which converters GetValidDataShapes tries and the order of its result. VS is
		/// listed, but its converter never accepts text.
		/// </summary>
		private static Type[] converters = new Type[]{
			typeof(XBConverter),
			typeof(WIConverter),
			typeof(WUConverter),
			typeof(DIConverter),
			typeof(DUConverter),
			typeof(DRConverter),
			typeof(DTConverter),
			typeof(DDConverter),
			typeof(DHConverter),
			typeof(DMConverter),
			typeof(WBConverter),
			typeof(DBConverter),
			typeof(VSConverter)
		};
		#endregion
		#region 内部メソッド
		/// <summary>
		/// Requires a public parameterless constructor on each listed type; every listed converter
		/// has one.
		/// </summary>
		private static SxDataConverter Create(Type converter)
		{
			return (SxDataConverter)Activator.CreateInstance(converter);
		}
		#endregion
		#region メソッド
		/// <summary>
		/// データ型の変換クラスを生成します。
		/// </summary>
		/// <param name="type">データ型。</param>
		/// <returns>変換クラス。</returns>
		public static SxDataConverter Create(DataShape type)
		{
			// Returns null for shapes without a converter, such as None, BCD4 or BCD8, so callers
			// must check the result.
			switch(type)
			{
				case DataShape.XB:
					return new XBConverter();
				case DataShape.WI:
					return new WIConverter();
				case DataShape.WU:
					return new WUConverter();
				case DataShape.DI:
					return new DIConverter();
				case DataShape.DU:
					return new DUConverter();
				case DataShape.DR:
					return new DRConverter();
				case DataShape.DT:
					return new DTConverter();
				case DataShape.DD:
					return new DDConverter();
				case DataShape.DH:
					return new DHConverter();
				case DataShape.DM:
					return new DMConverter();
				case DataShape.WB:
					return new WBConverter();
				case DataShape.DB:
					return new DBConverter();
				case DataShape.VS:
					return new VSConverter();
				default:
					return null;
			}
		}

		/// <summary>
		/// Builds a fresh converter of each listed type and keeps the shapes whose TryParse accepts
		/// data. For example, "100" is accepted at least by WI, WU, DI, DU, DR, WB and DB, while
		/// "ON" is accepted by XB.
		/// </summary>
		public static DataShape[] GetValidDataShapes(string data)
		{
			List<DataShape> convertables = new List<DataShape>();
			foreach(Type type in converters)
			{
				SxDataConverter converter = Create(type);
				if(CanConvert(converter, data))
				{
					convertables.Add(converter.DataShape);
				}
			}
			return convertables.ToArray();
		}

		/// <summary>
		/// A null converter counts as not convertible, and the parsed value is discarded; only the
		/// success flag matters here.
		/// </summary>
		private static bool CanConvert(SxDataConverter converter, string data)
		{
			uint result;
			bool isConvertable = false;
			if(converter != null)
			{
				isConvertable = converter.TryParse(data, out result);
			}
			return isConvertable;
		}
		#endregion
	}

	/// <summary>
	/// データ型変換のための基本クラスです。
	/// </summary>
	public abstract class SxDataConverter
	{
		/// <summary>
		/// データ型。
		/// </summary>
		protected DataShape dataShape;
		/// <summary>
		/// 文字列をUInt32に変換できるか判定する
		/// </summary>
		/// <param name="data">値。</param>
		/// <param name="result">UInt32。</param>
		/// <returns>判定結果。</returns>
		public abstract bool TryParse(string data, out uint result);
		/// <summary>
		/// 文字列からUInt32に変換する。
		/// </summary>
		/// <param name="data">値。</param>
		/// <returns>UInt32。</returns>
		public abstract uint FromString(string data);
		/// <summary>
		/// UInt32から文字列に変換する。
		/// </summary>
		/// <param name="data">UInt32。</param>
		/// <returns>文字列。</returns>
		public abstract string ToString(uint data);
		/// <summary>
		/// SxDataConverterクラスのインスタンスを生成します。
		/// </summary>
		/// <param name="type">データ型。</param>
		protected SxDataConverter(DataShape type)
		{
			dataShape = type;
		}
		/// <summary>
		/// データ型のプロパティを取得します。
		/// </summary>
		public virtual DataShape DataShape { get { return dataShape; } }
		/// <summary>
		/// 先頭の型キーワードを取り除く。
		/// </summary>
		/// <param name="data">値を指定する文字列。</param>
		/// <param name="keywords">キーワード。</param>
		/// <returns>有無。</returns>
		public bool TrimStartKeyword(ref string data, string[] keywords)
		{
			// Trims surrounding white space first, then removes only the first keyword that
			// matches case-insensitively; white space after the keyword stays. For example, "
			// int#5" becomes "5" and returns true. Because data is passed by ref, the caller's
			// string comes back trimmed even when no keyword matches.
			data = data.Trim();
			foreach(string keyword in keywords)
			{
				if(data.StartsWith(keyword, StringComparison.OrdinalIgnoreCase))
				{
					data = data.Substring(keyword.Length);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 「基数#値」形式の文字列から基数を取り出す。
		/// </summary>
		/// <param name="radix">基数。</param>
		/// <param name="data">値を指定する文字列。基数を除いた値の部分が返る。</param>
		/// <returns>基数付き表記であったかどうか。</returns>
		protected bool ExtractCardinalNumber(out int radix, ref string data)
		{
			// Splits "radix#digits": "16#FF" gives radix 16 and data "FF", and "2#1010_0101" also
			// drops its underscores to give "10100101". Text without '#', or with a non-integer
			// before it, leaves data unchanged and returns false. Any integer radix is returned;
			// the converters pass it to Convert, which throws for bases other than 2, 8, 10 and
			// 16, and they treat that as a failed parse.
			radix = 0;
			if(data.IndexOf('#') == -1)
				return false;
			string strRadix = data.Substring(0, data.IndexOf('#'));
			if(!int.TryParse(strRadix, out radix))
				return false;
			data = data.Substring(data.IndexOf('#') + 1);
			if(radix == 2)
				data = data.Replace("_", string.Empty);
			return true;
		}
	}

	/// <summary>
	/// XB型の変換を行います。
	/// </summary>
	public class XBConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		/// <summary>
		/// Matched against the whole trimmed text, case-insensitively; the first entry of each list
		/// is what ToString emits.
		/// </summary>
		public static readonly string[] ON_TEXT = new string[] { "ON", "TRUE", "BOOL#1" };
		public static readonly string[] OFF_TEXT = new string[] { "OFF", "FALSE", "BOOL#0" };
		#endregion
		#region コンストラクタ
		public XBConverter() : base(DataShape.XB)
		{
		}
		#endregion
		#region 内部メソッド
		protected bool FindKeyword(string data, string[] keyword)
		{
			foreach(string kw in keyword)
			{
				if(data.Equals(kw, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Accepts only exact keyword matches, so "true" gives 1 and "bool#0" gives 0. Anything
		/// else, including a bare "1", fails with result 0.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			data = data.Trim();
			if( FindKeyword(data, OFF_TEXT) )
			{
				result = 0;
				return true;
			}
			if( FindKeyword(data, ON_TEXT) )
			{
				result = 1;
				return true;
			}
			result = 0;
			return false;
		}

		/// <summary>
		/// Same matching as TryParse, but unmatched text throws FormatException.
		/// </summary>
		public override uint FromString(string data)
		{
			data = data.Trim();
			if( FindKeyword(data, OFF_TEXT) )
			{
				return 0;
			}
			else if( FindKeyword(data, ON_TEXT) )
			{
				return 1;
			}
			else
			{
				throw new FormatException();
			}
		}

		public override string ToString(uint data)
		{
			// Any nonzero value prints as "ON", so 0 gives "OFF" and 2 gives "ON".
			return (data == 0) ? OFF_TEXT[0] : ON_TEXT[0];
		}
		#endregion
	}

	/// <summary>
	/// WI型の変換を行います。
	/// </summary>
	public class WIConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"INT#"
		};
		#endregion
		#region コンストラクタ
		public WIConverter() : base(DataShape.WI)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Reads a 16-bit signed value as plain decimal or "radix#digits" after an optional "INT#".
		/// In the default unchecked context the short is sign-extended to uint, so -1 becomes
		/// 0xFFFFFFFF. With radix 16, Convert reads the digits as two's complement, so "16#FFFF"
		/// also yields -1. Out-of-range text such as "40000" fails.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			short value;
			int radix = 0;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					value = Convert.ToInt16(data, radix);
					result = (uint)value;
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				// On failure short.TryParse leaves value at 0, so result is 0 too.
				bool ret = short.TryParse(data, out value);
				result = (uint)value;
				return ret;
			}
		}

		/// <summary>
		/// Accepts only decimal text after the optional keyword; a radix form makes short.Parse
		/// throw FormatException.
		/// </summary>
		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return (uint)short.Parse(data);
		}

		public override string ToString(uint data)
		{
			// Keeps only the low 16 bits and prints them as signed, so 0xFFFFFFFF and 0x0000FFFF
			// both print "-1".
			return ((short)data).ToString();
		}
		#endregion
	}

	/// <summary>
	/// DI型の変換を行います。
	/// </summary>
	public class DIConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"DINT#"
		};
		#endregion
		#region コンストラクタ
		public DIConverter() : base(DataShape.DI)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Same steps as WIConverter.TryParse with a 32-bit int, so the bit pattern passes through
		/// unchanged: "-1" and "16#FFFFFFFF" both give 0xFFFFFFFF.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			int value;
			int radix = 0;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					value = Convert.ToInt32(data, radix);
					result = (uint)value;
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				bool ret = int.TryParse(data, out value);
				result = (uint)value;
				return ret;
			}
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return (uint)int.Parse(data);
		}

		public override string ToString(uint data)
		{
			// Reinterprets all 32 bits as signed, so 0xFFFFFFFF prints "-1".
			return ((int)data).ToString();
		}
		#endregion
	}

	/// <summary>
	/// WU型の変換を行います。
	/// </summary>
	public class WUConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"UINT#"
		};
		#endregion
		#region コンストラクタ
		public WUConverter() : base(DataShape.WU)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Reads a 16-bit unsigned value, and negatives or values above 65535 fail. For example,
		/// "16#FFFF" gives 65535, while "65536" fails.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			ushort value;
			int radix = 0;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					value = Convert.ToUInt16(data, radix);
					result = value;
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				bool ret = ushort.TryParse(data, out value);
				result = value;
				return ret;
			}
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return ushort.Parse(data);
		}

		public override string ToString(uint data)
		{
			// Prints only the low 16 bits, so 0x10001 prints "1".
			return ((ushort)data).ToString();
		}
		#endregion
	}

	/// <summary>
	/// DU型の変換を行います。
	/// </summary>
	public class DUConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"UDINT#"
		};
		#endregion
		#region コンストラクタ
		public DUConverter() : base(DataShape.DU)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Reads the full unsigned 32-bit range straight into result, with no narrowing or sign
		/// handling.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			int radix = 0;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					result = Convert.ToUInt32(data, radix);
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				return uint.TryParse(data, out result);
			}
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return uint.Parse(data);
		}

		public override string ToString(uint data)
		{
			return data.ToString();
		}
		#endregion
	}

	/// <summary>
	/// DR型の変換を行います。
	/// </summary>
	public class DRConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"REAL#"
		};
		/// <summary>
		/// These double bounds match the smallest normal and the largest finite single-precision
		/// magnitudes. TryParse therefore rejects nonzero values that would become subnormal or
		/// overflow once stored as float.
		/// </summary>
		private const double NEGATIVE_EPSILON = -1.17549435E-38;
		private const double POSITIVE_EPSILON = 1.17549435E-38;
		private const double MAXIMUM_VALUE = 3.40282347E+38;
		private const double MINIMUM_VALUE = -3.40282347E+38;
		/// <summary>
		/// Used when the plain text has no '.' and is longer than 6 characters; for example,
		/// 1234567 becomes "1.234567E+06".
		/// </summary>
		private const string EXP_FORMAT = "0.######E+00";
		private const string FLOAT_TRAILER = ".0";
		#endregion
		#region コンストラクタ
		public DRConverter() : base(DataShape.DR)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Range-checks the parsed double, then writes the IEEE single-precision bits even when the
		/// check fails. For example, "1.5" gives 0x3FC00000, and "1e-40" returns false. Zero skips
		/// the range check and is accepted.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);

			double value;
			bool ret = double.TryParse(data, out value);
			if(ret)
			{
				if((value != 0))
				{
					if(0 < value)
					{
						if(((value < POSITIVE_EPSILON)) || 
							(value > MAXIMUM_VALUE))
							ret = false;
					}
					else
					{
						if((value > NEGATIVE_EPSILON) || 
							(value < MINIMUM_VALUE))
							ret = false;
					}
				}
			}
			// The bytes are produced and read back in the same machine byte order, so result holds
			// the float's bit pattern as a uint.
			float fval = (float)value;
			byte[] bytes = BitConverter.GetBytes(fval);
			result = BitConverter.ToUInt32(bytes, 0);
			return ret;
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			// There is no range check here; any parse failure or exception comes from float.Parse.
			float fval = float.Parse(data);
			byte[] bytes = BitConverter.GetBytes(fval);
			return BitConverter.ToUInt32(bytes, 0);
		}

		/// <summary>
		/// Reinterprets the uint bits as a float and makes sure the text shows a decimal point. "1"
		/// becomes "1.0", "1E+20" becomes "1.0E+20", and a plain form longer than 6 characters
		/// switches to EXP_FORMAT.
		/// </summary>
		public override string ToString(uint data)
		{
			byte[] bytes = BitConverter.GetBytes(data);
			float fval = BitConverter.ToSingle(bytes, 0);
			string text = fval.ToString();
			if(text.IndexOf('.') < 0)
			{
				if(text.Length > 6)
				{
					text = fval.ToString(EXP_FORMAT);
				}
				else
				{
					int num = text.IndexOf('E');
					if(num < 0)
						text += FLOAT_TRAILER;
					else
						text = text.Insert(num, FLOAT_TRAILER);
				}
			}
			return text;
		}

		private string ConvertToString(float value)
		{
			double v = value;
			string s = v.ToString("E8");
			int ei = s.IndexOf('E');
			if(s[ei + 2] == '0')
			{
				s = s.Remove(ei + 2, 1);
			}

			int num1 = 0; ei--;
			for(; num1 < ei && (ei - num1 > 8 || s[ei - num1] == '0'); num1++);
			s = s.Remove(ei - num1 + 1, num1);
			return s;
		}
		#endregion
	}

	/// <summary>
	/// DT型の変換を行います。
	/// </summary>
	public class DTConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"TIME#",
			"T#",
		};
		#endregion
		#region コンストラクタ
		public DTConverter() : base(DataShape.DT)
		{
		}
		#endregion
		#region メソッド
		public override bool TryParse(string data, out uint result)
		{
			// "TIME#" is tried before "T#". The rest goes to SxTime.TryParse, and result is taken
			// from the returned time whether or not parsing succeeded.
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			SxTime time;
			bool ret = SxTime.TryParse(data, out time);
			result = time.ToUInt();
			return ret;
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return SxTime.FromString(data).ToUInt();
		}

		public override string ToString(uint data)
		{
			return SxTime.FromUInt32(data).ToString();
		}
		#endregion
	}

	/// <summary>
	/// DD型の変換を行います。
	/// </summary>
	public class DDConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"DATE#",
			"D#",
		};
		#endregion
		#region コンストラクタ
		public DDConverter() : base(DataShape.DD)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Stores a date as seconds from 1970-01-01 to that day's midnight; for example, 1971/2/1
		/// gives 396 days times 86400 = 34214400. A failed parse returns the 1970-01-01 instance,
		/// so result is 0.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			SxDateTime dateTime;
			bool ret = SxDateTime.TryParseDate(data, out dateTime);
			result = dateTime.ToDateUInt32();
			return ret;
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return SxDateTime.FromDateString(data).ToDateUInt32();
		}

		public override string ToString(uint data)
		{
			return SxDateTime.FromDateUInt32(data).ToDateString();
		}
		#endregion
	}

	/// <summary>
	/// DH型の変換を行います。
	/// </summary>
	public class DHConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"TIME_OF_DAY#",
			"TOD#",
		};
		#endregion
		#region コンストラクタ
		public DHConverter() : base(DataShape.DH)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Stores seconds since midnight, so "TOD#01:01:01" gives 3661. The text after the keyword
		/// must match the time pattern exactly, with no spaces, or the result is 0 and false.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			SxDateTime dateTime;
			bool ret = SxDateTime.TryParseTime(data, out dateTime);
			result = dateTime.ToTimeUInt32();
			return ret;
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return SxDateTime.FromTimeString(data).ToTimeUInt32();
		}

		public override string ToString(uint data)
		{
			return SxDateTime.FromTimeUInt32(data).ToTimeString();
		}
		#endregion
	}

	/// <summary>
	/// DM型の変換を行います。
	/// </summary>
	public class DMConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] TYPE_KEYWORD = new string[] {
			"DATE_AND_TIME#",
			"DT#",
		};
		#endregion
		#region コンストラクタ
		public DMConverter() : base(DataShape.DM)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Stores date and time of day as one count of seconds since 1970-01-01 00:00:00, the sum
		/// of the DD and DH encodings. SxDateTime rejects values past the last second a uint can
		/// hold.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			SxDateTime dateTime;
			bool ret = SxDateTime.TryParseDateTime(data, out dateTime);
			result = dateTime.ToDateTimeUInt32();
			return ret;
		}

		public override uint FromString(string data)
		{
			TrimStartKeyword(ref data, TYPE_KEYWORD);
			return SxDateTime.FromDateTimeString(data).ToDateTimeUInt32();
		}

		public override string ToString(uint data)
		{
			return SxDateTime.FromDateTimeUInt32(data).ToDateTimeString();
		}
		#endregion
	}

	/// <summary>
	/// WB型の変換を行います。
	/// </summary>
	public class WBConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] HEX_PREFIX = new string[] {
			"WORD#"
		};
		private const char SINGLE_QUATE = '\'';
		#endregion
		#region コンストラクタ
		public WBConverter() : base(DataShape.WB)
		{
		}
		#endregion
		#region メソッド

		/// <summary>
		/// Reads a 16-bit unsigned value after an optional "WORD#". Unlike FromString, it does not
		/// accept the quoted-character form.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, HEX_PREFIX);
			int radix = 0;
			ushort value;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					value = Convert.ToUInt16(data, radix);
					result = value;
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				bool ret = ushort.TryParse(data, out value);
				result = value;
				return ret;
			}
		}

		/// <summary>
		/// Tries three input forms in order. First, a quoted single character such as 'A', encoded
		/// to one or two bytes. Second, text starting with "WORD#", where the radix form is
		/// allowed. Otherwise, plain decimal through Convert.ToUInt16, which throws on malformed or
		/// out-of-range text.
		/// </summary>
		public override uint FromString(string data)
		{
			if(IsChar(data))
			{
				ushort result;
				// The success flag is ignored; a character that does not encode to one or two
				// bytes gives 0.
				TryParseChar(data, out result);
				return result;
			}
			else if(TrimStartKeyword(ref data, HEX_PREFIX))
			{
				// After "WORD#" the rest is read the same way TryParse reads it.
				uint value;
				if(!TryParse(data, out value))
					throw new FormatException();
				return value;
			}
			else
			{
				return Convert.ToUInt16(data);
			}
		}

		public override string ToString(uint data)
		{
			// Fixed 4-digit uppercase hex with an "H" prefix, so 255 gives "H00FF".
			return string.Format("H{0:X4}", data);
		}

		/// <summary>
		/// Trims, then requires exactly one character between two single quotes: " 'A' " qualifies,
		/// but "'AB'" does not.
		/// </summary>
		private bool IsChar(string s)
		{
			s = s.Trim();
			return (s.Length == 3) && 
				(s[0] == SINGLE_QUATE) && 
				(s[s.Length - 1] == SINGLE_QUATE);
		}

		/// <summary>
		/// Encodes the character between the quotes. A two-byte result takes its first byte as the
		/// high byte, so bytes 0x82 0xA0 give 0x82A0, and a one-byte result such as ASCII 'A' gives
		/// 0x41.
		/// </summary>
		private bool TryParseChar(string s, out ushort result)
		{
			// A new CurrentEncoding is built on each call, so the system locale is read again
			// every time.
			Encoding encoding = new CurrentEncoding().Get();
			byte[] bytes = encoding.GetBytes(s.Trim().ToCharArray(), 1, 1);
			if( (1 <= bytes.Length) && (bytes.Length <= 2) )
			{
				result = (bytes.Length == 2) ? (ushort)((bytes[0] << 8) | bytes[1]) : bytes[0];
				return true;
			}
			else
			{
				result = 0;
				return false;
			}
		}
		#endregion
	}

	/// <summary>
	/// DB型の変換を行います。
	/// </summary>
	public class DBConverter : SxDataConverter
	{
		#region 定数 / 静的フィールド
		private static readonly string[] HEX_PREFIX = new string[] {
			"DWORD#"
		};
		#endregion
		#region コンストラクタ
		public DBConverter() : base(DataShape.DB)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Same steps as DUConverter.TryParse, with the "DWORD#" keyword instead.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			TrimStartKeyword(ref data, HEX_PREFIX);
			int radix = 0;
			if(ExtractCardinalNumber(out radix, ref data))
			{
				try
				{
					result = Convert.ToUInt32(data, radix);
					return true;
				}
				catch
				{
					result = 0;
					return false;
				}
			}
			else
			{
				return uint.TryParse(data, out result);
			}
		}

		public override uint FromString(string data)
		{
			// After "DWORD#" the rest is read the same way TryParse reads it.
			if(TrimStartKeyword(ref data, HEX_PREFIX))
			{
				uint value;
				if(!TryParse(data, out value))
					throw new FormatException();
				return value;
			}
			else
			{
				// Without the keyword only plain decimal text is accepted; Convert.ToUInt32 throws
				// on anything else.
				return Convert.ToUInt32(data);
			}
		}

		public override string ToString(uint data)
		{
			// Fixed 8-digit uppercase hex with an "H" prefix, so 255 gives "H000000FF".
			return string.Format("H{0:X8}", data);
		}
		#endregion
	}

	/// <summary>
	/// VS型の変換を行います。
	/// </summary>
	public class VSConverter : SxDataConverter
	{
		#region コンストラクタ
		public VSConverter() : base(DataShape.VS)
		{
		}
		#endregion
		#region メソッド
		/// <summary>
		/// Never accepts text, so GetValidDataShapes never lists VS and FromString always throws.
		/// Only formatting works, printing the low 16 bits as unsigned decimal.
		/// </summary>
		public override bool TryParse(string data, out uint result)
		{
			result = 0;
			return false;
		}

		public override uint FromString(string data)
		{
			throw new FormatException();
		}

		public override string ToString(uint data)
		{
			return ((ushort)data).ToString();
		}
		#endregion
	}
}
