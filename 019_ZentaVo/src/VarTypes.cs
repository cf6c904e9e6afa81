/*
 * Static helpers for a parameter utility. They quote and split comma-separated text, stamp the
 * local time, convert TIME values between unit strings such as 1h30m and millisecond counts,
 * validate a value against a numeric type code with a warning box, and map type codes to names and
 * sizes. TranslateDataDefNoToDataType turns a definition number into the type code that
 * CheckDataRange, TranslateDataType and GetDataSize take. CheckDataRange uses CnvTime and then
 * TimeToString to rewrite TIME text. It also uses the two strings stored by Initialize, so
 * Initialize must succeed first. SplitCSV drives GetCSVToken over the whole input twice.
 */
using System;
using System.Globalization;

namespace ZentaVo
{
	/// --------------------------------------------------------------------------------
	///  Sx Parameter Utility				(src: VarTypes.cs)
	///  共通クラス   変数型名関連	          --  2009. 8.  9(初版)
	///  共通クラス   DT表示インプリ           --  2010. 8. 23(v3.5.0.0)
	///  共通クラス   t_Time補強				--  2010.10.12(v3.5.0.1)
	///  共通クラス   CSVサポート				--  2012.8. 3(v3.5.0.2)
	///  共通クラス   2^31以上udint対応		--  2014.2.21(v3.6.2.1)
	/// --------------------------------------------------------------------------------
	
	/// <summary>
	/// t_Timeの変数型属性を持つ変数を処理するためのクラスです。
	/// </summary>
	public class VarTypes
	{
		/// <summary> 外部文字列の最大数	If added; change this value</summary>
		private const int c_iNumOfStrings = 2;
		/// <summary> メッセージボックスで使う文字列 </summary>
		private static string r_strMsgCaption;
		/// <summary> エラー用文字列 </summary>
		private static string r_strErrValueNotProperType;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VarTypes()
		{
		}

		/// <summary>
		/// クラスの初期化処理です。
		/// </summary>
		/// <param name="iCount">配列の個数です。</param>
		/// <param name="strList">システムディレクトリ名参照リストです。</param>
		/// <returns>正常時はtrue</returns>
		public static bool Initialize(int iCount, params string[] strList)
		{
			bool ret = false;

			// Only a count of exactly two is accepted; any other count leaves both strings unset
			// and returns false. CheckDataRange uses the first as the warning caption and the
			// second as the format whose {0} is the value and {1} the type name.
			if (iCount == c_iNumOfStrings)
			{
				r_strMsgCaption = strList[0];
				r_strErrValueNotProperType = strList[1];
				ret = true;
			}

			return ret;
		}
		/// ==============================================================
		/// --------------------------------------------------------------
		///  以下CSV読み込みサポート
		/// --------------------------------------------------------------

		#region CSV In/0utput Interface

		/// <summary>
		/// 指定した文字列をダブルクォートで囲んで返す
		/// </summary>
		/// <param name="strIn">入力文字列</param>
		/// <returns> [WORD] で囲まれた文字列(上例では "[WORD]")</returns>
		public static string MakeQuotedString(string strIn)
		{
			// Wraps the text in double quotes and doubles each embedded quote, so ab"c becomes
			// "ab""c". Each pass copies up to and including the next quote, adds one more quote,
			// and resumes after it; the tail after the last quote is copied last.
			System.Text.StringBuilder sbOut = new System.Text.StringBuilder(65);
			sbOut.Append('"');
			int iPosBegin = 0;
			int iPos = 0;

			while (true)
			{
				iPos = strIn.IndexOf('"', iPosBegin);
				if (-1 == iPos)
				{
					break;
				}
				sbOut.Append(strIn.Substring(iPosBegin,iPos - iPosBegin + 1));
				sbOut.Append('"');
				iPosBegin = iPos + 1;
			}
			if (iPosBegin < strIn.Length)
			{
				sbOut.Append(strIn.Substring(iPosBegin, strIn.Length - iPosBegin));
			}
			sbOut.Append('"');

			return sbOut.ToString();
		}


		/// <summary>
		/// 指定した位置からのCSVトークンを取得
		/// </summary>
		/// <param name="strCVS">全体文字列(CSVフォーマットで書かれているもの)</param>
		/// <param name="iPos">指定位置</param>
		/// <param name="iNextPos">指定位置で取得できるトークンの次の文字の位置</param>
		/// <returns> エラー時null、strCVSがnullまたは"" 時""  </returns>
		public static string GetCSVToken(string strCVS, int iPos, ref int iNextPos)
		{
			// Empty input yields an empty token. A start at or past the end, or the -1 left by a
			// previous call, yields null, which is how SplitCSV detects the end.
			if ("" == strCVS || null == strCVS)
			{
				return "";
			}

			if (iPos >= strCVS.Length || -1 == iPos)
			{
				return null;
			}

			string strIn = strCVS;
			char sep = ',';
			System.Text.StringBuilder sbOut = new System.Text.StringBuilder(65);
			bool bFlag = false;
			//データの最後尾文字位置
				int iLast = strIn.Length - 1;

			// A token that starts with a quote is read as a quoted field: the separator becomes
			// the quote character and the opening quote is skipped.
			if ('"' == strCVS[iPos])
			{
				sep = '"';
				iPos++;
			}

			int iFind;

			// For an unquoted field the loop runs once. For a quoted field it repeats while it
			// meets doubled quotes, each adding one literal quote.
			while (true)
			{
				//区切り文字の位置を調査
				iFind = strIn.IndexOf(sep, iPos);

				//存在しない場合は文字列の残りを全部追加する
				if (-1 == iFind)
				{
					//文字が１つもない場合は取得しない
					if (!bFlag)
					{
						sbOut.Append(strIn.Substring(iPos, strIn.Length - iPos));
					}
					// -1 makes the next call return null.
					iPos = -1;
					break;
				}
				sbOut.Append(strIn.Substring(iPos, iFind - iPos));
				bFlag = true;
				if ('"' == sep)
				{
					// Example a,"b""c",d from position 2: the first quote found is followed by
					// another, so one quote is appended and the scan jumps past both. The next
					// quote is followed by a comma, so the token is b"c and the next position is
					// just after that comma.
					if (iFind < iLast)
					{
						if (sep == strIn[iFind + 1])
						{
							sbOut.Append(sep);
							iPos = iFind + 2;
						}
						else
						{
							iPos = iFind + 1;
							if (iFind < iLast)
							{
								if (',' == strIn[iFind + 1])
								{
									iPos = iFind + 2;
								}
							}
							break;
						}
					}
					else
					{
						// A closing quote as the last character sets the next position to the
						// length, so the following call returns null.
						iPos = iFind + 1;
						break;
					}
				}
				else //デリミタが , の場合
				{
					// Two adjacent commas give an empty token. A trailing comma leaves the
					// position at the length, so no empty last token is produced.
					iPos = iFind + 1;
					break;
				}
			}
			iNextPos = iPos;
			return sbOut.ToString();
		}


		/// <summary>
		/// CSV形式の文字列をトークンに分割して返す
		/// </summary>
		/// <param name="strCSV">全体文字列(CSVフォーマットで書かれているもの)</param>
		/// <returns></returns>
		public static string[] SplitCSV(string strCSV)
		{
			string[] ret;
			string strOut;
			int iPos = 0;
			int iPosNext = 0;
			int iCount = 0;

			if ("" == strCSV || null == strCSV)
			{
				return null;
			}

			// The first pass only counts tokens so the array can be sized exactly. The second pass
			// repeats the same calls from position 0 to fill it.
			while (true)
			{
				strOut = GetCSVToken(strCSV, iPos, ref iPosNext);

				if (null == strOut)
				{
					break;
				}

				iCount++;
				iPos = iPosNext;
			}
			if (0 == iCount)
			{
				return null;
			}

			ret = new string[iCount];
			iPos = 0;
			iPosNext = 0;

			for (int i = 0; i < iCount; i++)
			{
				strOut = GetCSVToken(strCSV, iPos, ref iPosNext);

				if (null == strOut)
				{
					break;
				}
				ret[i] = strOut;
				iPos = iPosNext;
			}

			return ret;
		}

		#endregion CSV In/0utput Interface
		/// --------------------------------------------------------------
		///  以下CSV読み込みサポート END
		/// --------------------------------------------------------------
		/// ==============================================================


		/// --------------------------------------------------------------
		///  以下日時対応処理
		/// --------------------------------------------------------------
		#region DateTime Interface

		/// <summary>
		/// PCの現在時刻を取得する
		/// </summary>
		/// <returns>現在時刻</returns>
		public static string GetCurrentDT()
		{
			// Builds local time as year/month/day hour:minute:second. The year is padded to four
			// digits, every other part to two, and the hour runs 0-23.
			DateTime dNow = DateTime.Now;
			System.Text.StringBuilder strDT = new System.Text.StringBuilder(32);

			string strTmp = "";
			//年
			strTmp = dNow.Year.ToString().PadLeft(4, '0');
			strDT.Append(strTmp);
			strDT.Append("/");
			//月
			strTmp = dNow.Month.ToString().PadLeft(2, '0');
			strDT.Append(strTmp);
			strDT.Append("/");
			//日
			strTmp = dNow.Day.ToString().PadLeft(2, '0');
			strDT.Append(strTmp);
			strDT.Append(" ");
			//時間
			strTmp = dNow.Hour.ToString().PadLeft(2, '0');
			strDT.Append(strTmp);
			strDT.Append(":");
			strTmp = dNow.Minute.ToString().PadLeft(2, '0');
			strDT.Append(strTmp);
			strDT.Append(":");
			strTmp = dNow.Second.ToString().PadLeft(2, '0');
			strDT.Append(strTmp);

			return strDT.ToString();
		}
		#endregion DateTime Interface
		/// --------------------------------------------------------------
		///  以下日時対応処理END
		/// --------------------------------------------------------------


		#region Time Interface

		/// <summary>
		/// TIME型のパース
		/// </summary>
		/// <param name="strValue">変換する文字列</param>
		/// <param name="uiTime">変換された値</param>
		/// <returns>フォーマットに合致していればtrueを返す</returns>
		public static bool CnvTime(string strValue, ref UInt32 uiTime)
		{
			// An empty char array makes TrimStart remove leading white space; the first remaining
			// character must be a digit.
			strValue = strValue.TrimStart(new char[0 ]);

			if (false == char.IsDigit(strValue[0 ]))
			{
				return false;
			}
			// The length is taken before the pad space is added. The loop scans only the original
			// characters, while the space keeps look-ahead reads after a final unit letter inside
			// the string.
			int iStrLength = strValue.Length;
			//文字列のもっとも右側に空白を付加
			strValue = strValue + " ";
			// bDigitFlag is true while the last non-space item was a digit, and bWhiteSpaceFlag
			// marks a space seen since then. iHeadPos is where the current number starts. iUnitVal
			// is the last unit read (1 d, 2 h, 3 m, 4 s, 5 ms), so units must appear in that
			// strictly rising order with none repeated.
			bool bDigitFlag = true;
			bool bWhiteSpaceFlag = false;
			int iHeadPos = 0,iTailPos = 0;
			int iUnitVal = 0;

			///-------------------------------------------------------
			//各所格納った
			uint uiD = 0,uiH = 0,uiM = 0,uiS = 0,uiMS = 0;

			///-------------------------------------------------------
			for (iTailPos = 0; iTailPos < iStrLength; iTailPos++)
			{
				if (iHeadPos >= iStrLength)
				{
					break;
				}
				//非数値を見つけた場合
				if (false == char.IsDigit(strValue[iTailPos ]))
				{
					if (char.IsWhiteSpace(strValue[iTailPos ]))
					{
						bWhiteSpaceFlag = true;
					}
					else
					{
						bWhiteSpaceFlag = false;
						bDigitFlag = false;
						//iTailPosは単位指定文字
						string strTmp = strValue.Substring(iHeadPos, iTailPos - iHeadPos);
						// The number runs from iHeadPos up to the unit letter, and UInt32.Parse
						// tolerates spaces around it. A unit letter with no digits before it makes
						// Parse throw rather than return false; CheckDataRange catches that.
						UInt32 uiVal = UInt32.Parse(strTmp);
						///-------------------------------------------------------
						//msの場合ここにも注意
						///-------------------------------------------------------
						//ミリ秒指定
						if (('m' == strValue[iTailPos ]) && ('s' == strValue[iTailPos + 1 ]))
						{
							iHeadPos = iTailPos + 2;
							//2桁目が空白文字じゃないならエラー
							if (false == char.IsWhiteSpace(strValue[iHeadPos ]))
							{
								return false;
							}
							//メモ状態が前の状態よりも前の状態ならエラー
							if (iUnitVal > 4)
							{
								return false;
							}
							uiMS = uiVal;
							iUnitVal = 5;
						}
						else
						{
							iHeadPos = iTailPos + 1;
							//2桁目が数値か空白文字ならセーフ
							if (!char.IsDigit(strValue[iHeadPos ]) && true != char.IsWhiteSpace(strValue[iHeadPos ]))
							{
								return false;
							}

							//メモ状態が前の状態よりも前の状態ならエラー
							if ('d' == strValue[iTailPos])
							{
								if (iUnitVal > 0)
								{
									return false;
								}
								uiD = uiVal;
								iUnitVal = 1;
							}
							else if ('h' == strValue[iTailPos])
							{
								if (iUnitVal > 1)
								{
									return false;
								}
								uiH = uiVal;
								iUnitVal = 2;
							}
							else if ('m' == strValue[iTailPos])
							{
								if (iUnitVal > 2)
								{
									return false;
								}
								uiM = uiVal;
								iUnitVal = 3;
							}
							else if ('s' == strValue[iTailPos])
							{
								if (iUnitVal > 3)
								{
									return false;
								}
								uiS = uiVal;
								iUnitVal = 4;
							}
							else
							{
								return false;
							}
						}
					}
				}
				///-------------------------------------------------------
				///-------------------------------------------------------
				//数値の場合
				///-------------------------------------------------------
				///-------------------------------------------------------
				else
				{
					// A digit after a space that followed another digit means two numbers with no
					// unit between them, as in 5 6s, and is rejected.
					if ((true == bWhiteSpaceFlag) && (true == bDigitFlag))
					{
						return false;
					}

					bDigitFlag = true;
					bWhiteSpaceFlag = false;
				}
			}
			///-------------------------------------------------------
			///-------------------------------------------------------

			// A number left without a unit at the end is rejected.
			if (bDigitFlag)
			{
				return false;
			}

			// The total is in milliseconds, computed in checked uint arithmetic. 1h30m gives (3600
			// + 1800) * 1000 = 5,400,000. 50d would need 4,320,000,000, which exceeds
			// UInt32.MaxValue, throws, and returns false with uiTime unchanged.
			bool bRet = true;

			try   //int型からuint型に変更、変換中のオーバーフローが起こる可能性ありのためTryCatch
			{
				//msと書くとmと認識されてしまうのを回避
				uiTime = checked(((86400 * uiD) + (3600 * uiH) + (60 * uiM) + uiS) * 1000 + uiMS);
			}
			catch (OverflowException)
			{
				bRet = false;
			}

			return bRet;
		}


		/// <summary>
		/// t_Timeを時・分・秒・msに分解して、要素が0のものは詰めて表示する。
		/// </summary>
		/// <param name="uiTime">分解する時間</param>
		/// <returns>整形後の文字列</returns>
		public static string TimeToString(UInt32 uiTime)
		{
			UInt32 Kazu = 0;

			// Splits off days, hours, minutes, seconds and milliseconds by successive division and
			// remainder.
			Kazu = uiTime / (UInt32)86400000;
			uiTime = uiTime % (UInt32)86400000;

			UInt32 uiHour = 0;

			uiHour = uiTime / (UInt32)3600000;
			uiTime = uiTime % (UInt32)3600000;

			UInt32 uiMinute = 0;

			uiMinute = uiTime / (UInt32)60000;
			uiTime = uiTime % (UInt32)60000;

			UInt32 uiSecond = 0;

			uiSecond = uiTime / (UInt32)1000;
			uiTime = uiTime % (UInt32)1000;

			UInt32 uiMS = 0;

			uiMS = uiTime;

			///------------------------
			//代入
			///------------------------
			System.Text.StringBuilder sbTime = new System.Text.StringBuilder();

			// bFlag turns on at the first nonzero unit; every smaller unit after it is printed
			// zero-padded, and leading zero units are left out. 5,400,000 gives 01h30m00s000ms,
			// and 0 gives no units at all.
			bool bFlag = false;

			if (Kazu > 0)
			{
				sbTime.Append(Kazu.ToString());
				sbTime.Append("d");
				bFlag = true;
			}

			if ((true == bFlag) || uiHour > 0)
			{
				sbTime.Append(uiHour.ToString("00"));
				sbTime.Append("h");
				bFlag = true;
			}
			if (bFlag || uiMinute > 0)
			{
				sbTime.Append(uiMinute.ToString("00"));
				sbTime.Append("m");
				bFlag = true;
			}
			if (bFlag || uiSecond > 0)
			{
				sbTime.Append(uiSecond.ToString("00"));
				sbTime.Append("s");
				bFlag = true;
			}

			if (bFlag || uiMS > 0)
			{
				sbTime.Append(uiMS.ToString("000"));
				sbTime.Append("ms");
			}
			return (sbTime.ToString());
		}

		/// <summary>
		/// 入力したデータ型とその値が有効かどうかを調べます。
		/// </summary>
		/// <param name="iDataType">指定するデータ型</param>
		/// <param name="strValue">指定する値</param>
		/// <returns>有効かどうか </returns>
		public static bool CheckDataRange(int iDataType, ref string strValue)
		{
			// Each type code is checked by parsing strValue, and any exception counts as invalid.
			// Several types write a normalized form back through ref, so the caller receives the
			// rewritten text. Codes not listed are accepted as they are.
			bool bOK = true;
			UInt16 u16Value = 0;
			UInt32 u32Value = 0;
			DateTime dDateTime1;
			// The date and time patterns below are parsed with the ja-JP culture.
			IFormatProvider provider = new CultureInfo("ja-JP", true);

			try
			{
				switch (iDataType)
				{
					case 0:
						Int16.Parse(strValue);
						break;
					case 2:
						u16Value = (UInt16)UInt16.Parse(strValue);
						break;
					case 3:
						// Hex input is rewritten as four upper-case digits, so ff becomes 00FF;
						// the 32-bit hex case further down pads to eight.
						u16Value = (UInt16)UInt16.Parse(strValue, System.Globalization.NumberStyles.AllowHexSpecifier);
						strValue = u16Value.ToString("X4");
						break;
					case 4:
						u16Value = (UInt16)UInt16.Parse(strValue);
						// BOOL accepts only 0 or 1; other UInt16 values fail without an exception.
						if (0 != u16Value && 1 != u16Value)
						{
							bOK = false;
						}
						break;
					case 8:
						Int32.Parse(strValue);
						break;
					case 9:
						u32Value = UInt32.Parse(strValue);
						break;
					case 10:
						float.Parse(strValue);
						break;
					case 11:
						// On success the text is rewritten in TimeToString form, so 90m becomes
						// 01h30m00s000ms.
						bOK = VarTypes.CnvTime(strValue, ref u32Value);
						strValue = VarTypes.TimeToString(u32Value);
						break;

					case 12:
						//日付
						dDateTime1 = DateTime.ParseExact(strValue, "yyyy-M-d", provider, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
						strValue = dDateTime1.ToString("yyyy-MM-dd");
						break;

					case 13:
						//時間
						dDateTime1 = DateTime.ParseExact(strValue, "H:m:s", provider, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
						strValue = dDateTime1.ToString("HH:mm:ss");
						break;

					case 14:
						//日時
						dDateTime1 = DateTime.ParseExact(strValue, "yyyy-M-d-H:m:s", provider, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
						strValue = dDateTime1.ToString("yyyy-MM-dd-HH:mm:ss");
						break;

					case 15:
						u32Value = UInt32.Parse(strValue, System.Globalization.NumberStyles.AllowHexSpecifier);
						strValue = u32Value.ToString("X8");
						break;

					default:
						break;
				}
			}
			catch (Exception)
			{
				bOK = false;
			}
			// The warning shows the value as it stands at this point, with the type name from
			// TranslateDataType.
			if (false == bOK)
			{
				string strType = TranslateDataType(iDataType);

				string strMsg = string.Format(r_strErrValueNotProperType, strValue, strType);
				System.Windows.Forms.MessageBox.Show(strMsg, r_strMsgCaption, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}
			return bOK;
		}


		/// <summary>
		/// データ型の番号をデータ型識別番号に変換する
		/// </summary>
		/// <param name="iDataDefNo"></param>
		/// <returns></returns>
		public static int TranslateDataDefNoToDataType(int iDataDefNo)
		{
			// Each definition number listed maps to a type code; for example, 18 (WORD) gives 3.
			// Any other number is returned unchanged.
			int iDataType = iDataDefNo;

			switch (iDataDefNo)
			{
					//BOOL
				case 1:
					iDataType = 4;
					break;
					//INT
				case 3:
					iDataType = 0;
					break;
					//DINT
				case 4:
					iDataType = 8;
					break;
					//UINT
				case 7:
					iDataType = 2;
					break;
					//UDINT
				case 8:
					iDataType = 9;
					break;
					//REAL
				case 10:
					iDataType = 10;
					break;
					//TIME
				case 12:
					iDataType = 11;
					break;
					//DATE
				case 13:
					iDataType = 12;
					break;
					//TOD
				case 14:
					iDataType = 13;
					break;
					//DT
				case 15:
					iDataType = 14;
					break;
					//WORD
				case 18:
					iDataType = 3;
					break;
					//DWORD
				case 19:
					iDataType = 15;
					break;

				default:
					break;
			}

			return iDataType;
		}

		/// <summary>
		/// 指定されているデータ型を文字列に変換する
		/// </summary>
		/// <param name="iDataType">データ型</param>
		/// <returns>変換結果の文字列</returns>
		public static string TranslateDataType(int iDataType)
		{
			// Codes match those handled by CheckDataRange; any other code gives an empty name.
			string str = "";
			// -------------------------
			switch (iDataType)
			{
				case 0:
					str = "INT";
					break;
				case 2:
					str = "UINT";
					break;
				case 3:
					str = "WORD";
					break;
				case 4:
					str = "BOOL";
					break;
				case 8:
					str = "DINT";
					break;
				case 9:
					str = "UDINT";
					break;
				case 10:
					str = "REAL";
					break;
				case 11:
					str = "TIME";
					break;
				case 12:
					str = "DATE";
					break;
				case 13:
					str = "TOD";
					break;
				case 14:
					str = "DT";
					break;
				case 15:
					str = "DWORD";
					break;

				default:
					break;
			}
			return str;
		}

		/// <summary>
		/// 変数の属性値を文字列に変換する。ここを末尾に新しい変数属性が増えたら定義に追記すること。
		/// </summary>
		/// <param name="iDataType">変数属性</param>
		/// <returns>変換後の文字列</returns>
		public static string TranslateVarType(int iDataType)
		{
			// Gives names for variable attribute codes 0 to 10; any other code gives an empty
			// string.
			string output = "";

			switch (iDataType)
			{
				case 0:
					output = "未定義";
					break;
				case 1:
					output = "VAR";
					break;
				case 2:
					output = "VAR RETAIN";
					break;
				case 3:
					output = "VAR CONSTANT";
					break;
				case 4:
					output = "VAR GLOBAL";
					break;
				case 5:
					output = "VAR GLOBAL RETAIN";
					break;
				case 6:
					output = "VAR EXTERNAL";
					break;
				case 7:
					output = "VAR INPUT";
					break;
				case 8:
					output = "VAR OUTPUT";
					break;
				case 9:
					output = "VAR OUTPUT RETAIN";
					break;
				case 10:
					output = "VAR IN_OUT";
					break;
				default:
					break;
			}
			return output;
		}

		/// <summary>
		/// データ型のバイト数を得る。変数配置のため。
		/// </summary>
		/// <param name="iDataDefNo"></param>
		/// <returns></returns>
		public static int GetDataSize(int iDataDefNo)
		{
			// The cases are type codes as returned by TranslateDataDefNoToDataType, not definition
			// numbers. INT, UINT and WORD give 1, the wider types 2, and unknown codes 0. BOOL
			// gets 0x8000 + 1, which differs from both plain sizes.
			int iDataSize = 0;
			switch (iDataDefNo)
			{
					//BOOL
				case 4:
					iDataSize = 0x8000 + 1;
					break;

					//INT, UINT, WORD
				case 0:
				case 2:
				case 3:
					iDataSize = 1;
					break;

					//DINT, UDINT, REAL
					//TIME, DATE, TOD, DT, DWORD
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
					iDataSize = 2;
					break;

				default:
					break;
			}
			return iDataSize;
		}
		#endregion Time Interface
		/// --------------------------------------------------------------
		/// END  Add
		/// --------------------------------------------------------------
	}
}
