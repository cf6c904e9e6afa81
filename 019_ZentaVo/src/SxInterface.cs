/*
 * Connects the application to the native DciLib.dll communication library. SxInterface turns lists
 * of variable descriptors into ICode sequences and CSV value strings, sends them through the
 * LibWrapSx P/Invoke declarations, and writes the outcome back onto each variable. The connection
 * handle is opened lazily on the first read or write, and the dialogs use the five message texts
 * stored by the static Initialize. Read(VarInfList) and Write(VarInfList) split their work into
 * batches under a budget of 2048 units, where a string variable costs 65 and any other variable 1.
 * WriteValidate ties these together: it writes, waits, reads back and compares, and can ask the
 * user whether to restore and rewrite.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

#endregion

namespace ZentaVo
{
	
	//=============================================================================
	//通信
	//=============================================================================
	#region SxInterface 通信インターフェース
	public class SxInterface
	{
		/// <summary>
		/// Initial capacity of each StringBuilder that receives read results; the P/Invoke
		/// marshaler sizes the native buffer from the builder's capacity.
		/// </summary>
		const int c_iReadBuffSize = 40960;//Writeは送信パケット長2000に制限
		/// <summary>
		/// Per-batch budget for Read(VarInfList). A batch holds at most 2048 numbers or 31 strings:
		/// 31 × 65 = 2015, and a 32nd string would reach 2080.
		/// </summary>
		const int c_iMaxReadCount = 2048;
		/// <summary>
		/// Same budget for Write(VarInfList), with the same costs of 1 and 65 units.
		/// </summary>
		const int c_iMaxWriteCount = 2048;
		/// <summary>
		/// Returned instead of a library result when no variable in the list qualified for
		/// transfer; WriteValidate then returns 0.
		/// </summary>
		public const int c_iNoTransferData = 0x8000;
		/// <summary>
		/// Number of texts Initialize expects, stored in the order caption, write failure, read
		/// failure, r_strChangeFailed1, r_strChangeFailed2.
		/// </summary>
		const int c_iNumOfStrings = 5;
		static string r_strMsgCaption;
		static string r_strErrWriteFailed;
		static string r_strErrReadFailed;
		static string r_strChangeFailed1;
		static string r_strChangeFailed2;

		/// <summary>
		/// Stores the texts only when iCount equals five, and the return value reports whether it
		/// did. With a count of five, strList must hold at least five entries; any other count
		/// leaves the earlier texts in place.
		/// </summary>
		public static bool Initialize(int iCount, params string[] strList)
		{
			bool ret = false;
			if (iCount == c_iNumOfStrings)
			{
				r_strMsgCaption     = strList[0];
				r_strErrWriteFailed = strList[1];
				r_strErrReadFailed  = strList[2];
				r_strChangeFailed1  = strList[3];
				r_strChangeFailed2  = strList[4];
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// Filled in by DciConnectConfig; -1 means no connection is open, and the string-based
		/// Read, Read2 and Write check it before calling the library.
		/// </summary>
		int m_iConnID;
		MainForm m_frmMain;

		public SxInterface(MainForm frmMain)
		{
			m_frmMain = frmMain;
			m_iConnID = -1; //未初期化
		}

		public int ConnectionID { get { return m_iConnID; } }

		/// <summary>
		/// Initializes the library in mode 1 and then connects. A nonzero DciInit result is
		/// returned as it is, and no connection is attempted.
		/// </summary>
		public int Init()
		{
			int ret = LibWrapSx.DciInit(1);
			if (ret != 0)
			{
				return ret;
			}
			return Connect();
		}
		
		/// <summary>
		/// Runs on the finalizer thread at garbage collection and calls only DciExit.
		/// </summary>
		~SxInterface()
		{
			LibWrapSx.DciExit();
		}

		/// <summary>
		/// Opens the connection with the configuration string held by m_frmSx, then applies its
		/// DataSize. The size is set only if the open returned 0, and the first nonzero result is
		/// returned.
		/// </summary>
		private int Connect()
		{
			string strConf = m_frmMain.m_frmSx.ConnectConfig;
			int ret = LibWrapSx.DciConnectConfig(strConf, ref m_iConnID);
			if (ret == 0)
			{
				// 通信処理動作モードにリミットバーグ検出モードを設定する
				ret = LibWrapSx.DciSetLimitLcmdDatasize(m_iConnID, m_frmMain.m_frmSx.DataSize);
			}
			return ret;
		}

		/// <summary>
		/// Closes an existing handle, then reopens through Connect without calling DciInit again.
		/// </summary>
		public int Reconnect()
		{
			if (-1 != m_iConnID)
			{
				LibWrapSx.DciDisconnectConfig(m_iConnID);
			}
			return Connect();
		}

		/// <summary>
		/// Sends one ICode sequence and lets the library fill sbCSVData. iCount goes in as the
		/// number of ICodes and may be updated by the library; its result code is returned
		/// unchanged.
		/// </summary>
		public int Read(string strIcode, StringBuilder sbCSVData, ref int iCount)
		{
			// 通信ハンドルの取得を行ってない場合は処置を抜ける
			if (-1 == m_iConnID)
			{
				// Only a negative Init result stops here. The handle is reset to -1 so that the
				// next call tries to connect again.
				if (Init() < 0)
				{
					m_iConnID = -1;
					return -1;
				}
			}
			// 変数Icodeのパラメータをリードする
			int ret = LibWrapSx.DciReadVariables(m_iConnID, strIcode, sbCSVData, ref iCount);
			return ret;
		}

		public int Read2(string strIcode, StringBuilder sbCSVData, ref int iCount)
		{
			// 通信ハンドルの取得を行ってない場合は処置を抜ける
			if (-1 == m_iConnID)
			{
				if (Init() < 0)
				{
					m_iConnID = -1;
					return -1;
				}
			}
			// 変数Icodeのパラメータをリードする
			// 文字列型もASCII(形式=9)で
			int ret = LibWrapSx.DciReadVariables2(m_iConnID, strIcode, sbCSVData, ref iCount);
			return ret;
		}
		/// <summary>
		/// strCSVData holds comma-separated values in the same order as the ICodes in strIcode.
		/// </summary>
		public int Write(string strIcode, string strCSVData, ref int iCount)
		{
			// 通信ハンドルの取得を行ってない場合は処置を抜ける
			if (-1 == m_iConnID)
			{
				if (Init() < 0)
				{
					m_iConnID = -1;
					return -1;
				}
			}
			// 変数Icodeのパラメータにライトする
			int ret = LibWrapSx.DciWriteVariables(m_iConnID, strIcode, strCSVData, ref iCount);
			return ret;
		}

		/// <summary>
		/// Reads each variable that passes CheckReadable, in list order, and replaces sb with the
		/// raw results of all batches joined together. On a library error it logs and returns that
		/// code; when nothing was readable it returns c_iNoTransferData. In both cases sb is left
		/// as it was.
		/// </summary>
		public int Read(VarInfList lstVarInf, ref StringBuilder sb)
		{
			int ret = 0;
			int iTotal = 0;
			int iComposed = 0;
			int iCount = 0;
			int iConter = 0;
			int iVarInfPos = 0;
			// Counts list entries still to examine, readable or not; each pass subtracts the
			// number it looked at.
			int iRemaining = lstVarInf.Count;
			StringBuilder sbCSVData = new StringBuilder(c_iReadBuffSize); //パケットサイズ2000
			StringBuilder sbCollected = new StringBuilder();
			StringBuilder sbIcode = new StringBuilder();
			while (iRemaining > 0)
			{
				iCount = Math.Min(iRemaining, c_iMaxReadCount);
				sbIcode.Remove(0, sbIcode.Length);
				sbCSVData.Remove(0, sbCSVData.Length);
				iTotal = 0;
				iConter = 0;
				int i = 0;
				for (i = 0; i < iCount; i++)
				{
					// Stops once the budget is used up exactly. For example, 31 strings plus 33
					// numbers give 2015 + 33 = 2048.
					if (iConter >= c_iMaxReadCount)
					{
						break;
					}
					VarInf varinf = lstVarInf.GetItem(iVarInfPos + i);
					if (CheckReadable(varinf))
					{
						if (varinf.IsString)
						{
							// A string that would push the budget past 2048 waits for the next
							// pass: i stays at its index, so iVarInfPos and iRemaining move only
							// past the entries already taken. The budget restarts at 0 each pass,
							// so the first entry always fits and every pass makes progress.
							if (iConter + 64 + 1 > c_iMaxReadCount)
							{
								break;
							}
							// Sets the bit on the variable's own ICode, so it stays set after this
							// call; setting it again later changes nothing.
							varinf.ICode.m_byDataType |= 0x80;//ASCII形式
							iConter += 64 + 1;
						}
						else
						{
							iConter++;
						}
						sbIcode.Append(varinf.ICode.ToString());
						iTotal++;
						iComposed++;
					}
				}
				// i counts the entries examined in this pass, skipped unreadable ones included,
				// and marks where the next pass resumes.
				iVarInfPos += i;
				if (iTotal > 0)
				{
					ret = Read(sbIcode.ToString(), sbCSVData, ref iTotal);
					if (ret != 0)
					{
						m_frmMain.m_Log.CommErrLog(lstVarInf, false, ret);
						return ret;
					}
					// Batch results are appended back to back with nothing between them.
					sbCollected.Append(sbCSVData.ToString());
				}
				iRemaining -= i;
			}
			if (iComposed == 0)
			{
				//転送されたデータが0
				return c_iNoTransferData;
			}
			sb = sbCollected;
			return ret;
		}

		/// <summary>
		/// Reads the same readable variables in one request, with no batching. String entries use a
		/// copied ICode with data type 0x09, so the variable's own ICode is left unchanged. Return
		/// codes and the handling of sb follow Read(VarInfList).
		/// </summary>
		public int Read2(VarInfList lstVarInf, ref StringBuilder sb)
		{
			int ret = 0;
			int iTotal = 0;
			int iSize = lstVarInf.Count;
			StringBuilder sbCSVData = new StringBuilder(c_iReadBuffSize); //パケットサイズ2000
			StringBuilder sbICode = new StringBuilder();
			for (int i = 0; i < iSize; i++)
			{
				VarInf varinf = lstVarInf.GetItem(i);
				if (CheckReadable(varinf))
				{
					if (varinf.IsString)
					{
						// ASCIIデータ(文字列)はdata_type=0x89で要求しなければ最大長の64バイトで
						// 返してきてしまうため、data_type=0x09で一時的にICODEを作成する。
						ICode tmpIcode = new ICode();
						tmpIcode.Copy(varinf.ICode);
						tmpIcode.m_byDataType = 0x09;
						sbICode.Append(tmpIcode.ToString());
					}
					else
					{
						sbICode.Append(varinf.ICode.ToString());
					}
					iTotal++;
				}
			}
			if (iTotal == 0)
			{
				//転送されたデータが0
				return c_iNoTransferData;
			}

			// 変数のリードを行う
			ret = Read2(sbICode.ToString(), sbCSVData, ref iTotal);
			if (ret != 0)
			{
				m_frmMain.m_Log.CommErrLog(lstVarInf, false, ret);
				return ret;
			}
			sb = sbCSVData;
			return ret;
		}

		/// <summary>
		/// Writes each entry that passes CheckWritable and has something to send, in batches under
		/// the 65/1 budget. A failing batch is logged, but later batches are still sent. The result
		/// is that of the last batch sent, or c_iNoTransferData if nothing was sent.
		/// </summary>
		public int Write(VarInfList lstVarInf)
		{
			int ret = 0;
			int iTotal = 0;
			int iLastTotal = 0;
			int iComposed = 0;
			int iCount = 0;
			int iConter = 0;
			int iVarInfPos = 0;
			int iRemaining = lstVarInf.Count;
			StringBuilder sbCSVData = new StringBuilder();
			StringBuilder sbICode = new StringBuilder();
			while (iRemaining > 0)
			{
				iCount = Math.Min(iRemaining, c_iMaxWriteCount);
				sbICode.Remove(0, sbICode.Length);
				sbCSVData.Remove(0, sbCSVData.Length);
				iTotal = 0;
				iConter = 0;
				int i = 0;
				for (i = 0; i < iCount; i++)
				{
					if (iConter >= c_iMaxWriteCount)
					{
						break;
					}
					VarInf varinf = lstVarInf.GetItem(iVarInfPos + i);
					if (CheckWritable(varinf))
					{
						string strCSVData = "";
						if (varinf.IsString)
						{
							if (iConter + 64 + 1 > c_iMaxWriteCount)
							{
								break;
							}
							varinf.ICode.m_byDataType |= 0x80;//ASCII形式
							iConter += 64 + 1;
							// An empty string is sent as NULL. Otherwise abc becomes !abc before
							// quoting, and CheckResult removes a leading ! from the value read
							// back before comparing.
							if ("" == varinf.ParamValue)
							{
								strCSVData = "NULL";
							}
							else
							{
								strCSVData = "!" + varinf.ParamValue;
								strCSVData = VarTypes.MakeQuotedString(strCSVData);
							}
						}
						else
						{
							// A non-string with an empty value is skipped and costs nothing from
							// the budget.
							if ("" != varinf.ParamValue)
							{
								strCSVData = varinf.ParamValue;
								iConter++;
							}
						}
						if ("" != strCSVData)
						{
							if (iTotal > 0)
							{
								// Values stay in the same order as the ICodes appended next, so
								// the nth value lines up with the nth ICode.
								sbCSVData.Append(",");
							}
							sbCSVData.Append(strCSVData);
							sbICode.Append(varinf.ICode.ToString());
							iTotal++;
							iComposed++;
						}
					}
				}
				iVarInfPos += i;
				if (iTotal > 0)
				{
					// A copy is passed by reference so that the native call cannot change iTotal.
					iLastTotal = iTotal;
					ret = Write(sbICode.ToString(), sbCSVData.ToString(), ref iLastTotal);
					if (ret != 0)
					{
						// Logged only; the loop continues with the next batch.
						m_frmMain.m_Log.CommErrLog(lstVarInf, true, ret);
					}
				}
				iRemaining -= i;
			}
			if (iComposed == 0)
			{
				//転送されたデータが0
				return c_iNoTransferData;
			}
			return ret;
		}

		/// <summary>
		/// Writes the list, waits RAW_Delay milliseconds, reads it back and compares through
		/// CheckResult. It returns -1 on a write error and -2 on a read error, after marking the
		/// modified variables and showing a warning. Otherwise it returns 0 when nothing was
		/// writable or CheckResult's 0, 1 or 2. With bAll the first comparison is final and asks
		/// nothing per variable.
		/// </summary>
		public int WriteValidate(VarInfList lstVarInf, bool bAll)
		{
			// 一括の場合は全ての変数を対象とする
			int ret = Write(lstVarInf);
			if (c_iNoTransferData == ret)
			{
				return 0;
			}
			if (ret != 0)
			{
				SetCommError(lstVarInf, ret);
				MessageBox.Show(r_strErrWriteFailed, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -1;
			}
			StringBuilder sb = new StringBuilder();
			//ディレイタイムを指定する
			int iDelay = m_frmMain.m_EnvSet.RAW_Delay;
			// Blocks the calling thread for RAW_Delay milliseconds before the read-back.
			Thread.Sleep(iDelay);
			ret = Read(lstVarInf, ref sb);
			if (ret != 0)
			{
				SetCommError(lstVarInf, ret);
				MessageBox.Show(r_strErrReadFailed, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -2;
			}
			ret = CheckResult(lstVarInf, sb, false, bAll);
			if (bAll)
			{
				return ret;
			}
			if (ret == 0)
			{
				return ret;
			}
			// Only 2 gets past this point: CheckResult returns 0, 1 or 2, and 2 means the user
			// accepted a restore in FailureMessage1.
			if (1 == ret)
			{
				return ret;
			}
			
			//一部の変数にエラー
			//もう一度再書き込みし
			ret = Write(lstVarInf);
			// The second write sends the list again after RestoreData was called on the accepted
			// variables, and its check runs in the restore phase.
			if (ret != 0)
			{
				SetCommError(lstVarInf, ret);
				MessageBox.Show(r_strErrWriteFailed, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -1;
			}
			sb.Remove(0, sb.Length);
			//元に戻す、ディレイの設定はしなくてよい
			ret = Read(lstVarInf, ref sb);
			if (ret != 0)
			{
				SetCommError(lstVarInf, ret);
				MessageBox.Show(r_strErrReadFailed, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -2;
			}
			//メッセージ表示は不要
			ret = CheckResult(lstVarInf, sb, true, false);
			//0:成功　1:修正値と現在値が異なる　2:復元に失敗
			return ret;
		}

		/// <summary>
		/// Acts only on modified variables: each is marked failed, gets the numeric code as text,
		/// and is logged with the current time.
		/// </summary>
		private void SetCommError(VarInfList lstVarInf, int iCommError)
		{
			for (int i = 0; i < lstVarInf.Count; i++)
			{
				VarInf varinf = lstVarInf.GetItem(i);
				if (varinf.Modified)
				{
					varinf.ChangeSuccess = false;
					varinf.CommError = iCommError.ToString();
					m_frmMain.m_Log.Log(lstVarInf, i, VarTypes.GetCurrentDT());
				}
			}
		}

		/// <summary>
		/// Compares the read-back values with ParamValue. sValues has one entry per variable that
		/// passes the display filter CheckReadable uses. iStrPos therefore advances for each such
		/// variable, even one that is unmodified or not changeable, and the loop stops when the
		/// values run out. Returns 0 if nothing failed, 1 after a mismatch, or 2 once the user
		/// accepts a restore; 2 is never lowered.
		/// </summary>
		private int CheckResult(VarInfList lstVarInf, StringBuilder sb, bool bRestorePhase, bool bAll)
		{
			string[] sValues = VarTypes.SplitCSV(sb.ToString());
			int iRet = 0;
			//リアルタイム変数と変更可能属性がませ変数をチェックしない指定
			bool bRealNoChk = m_frmMain.m_EnvSet.RealNoChk;
			//書込み後に読込みしない指定
			bool bWriteRead = m_frmMain.m_EnvSet.NoChkAfterWrite;

			int iStrPos = 0;
			for (int i = 0; i < lstVarInf.Count; i++)
			{
				if (iStrPos >= sValues.Length)
				{
					break;
				}
				VarInf varinf = lstVarInf.GetItem(i);
				if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(varinf.BlockType)))
				{
					if (varinf.Modified || bAll)
					{
						if (m_frmMain.m_EnvSet.CheckChangeable(varinf.Changeable))
						{
							// Real-time variables with RealNoChk set count as successful without
							// comparing. iStrPos is advanced here because continue skips the
							// increment at the end.
							if ((byte)VarDataType.DT_RealTime == varinf.ICode.m_byDataType && bRealNoChk)
							{
								//処理を戻す for RealTimeData
								varinf.DateChanged = VarTypes.GetCurrentDT();
								varinf.Modified = false;
								varinf.ChangeSuccess = true;
								m_frmMain.m_Log.Log(lstVarInf, i, "");
								varinf.CommError = "";
								iStrPos++;
								continue;
							}
							// Pads the intended value itself before comparing, e.g. hex 1F becomes
							// 001F and binary 101 becomes 00000101.
							if ((byte)VarDataType.DT_Hex == varinf.ICode.m_byDataType)
							{
								varinf.ParamValue = varinf.ParamValue.PadLeft(4, '0');
							}
							else if ((byte)VarDataType.DT_Binary == varinf.ICode.m_byDataType)
							{
								varinf.ParamValue = varinf.ParamValue.PadLeft(8, '0');
							}
							else if (varinf.IsString)
							{
								string str = sValues[iStrPos];
								// Strips one leading ! from the read value, e.g. !abc becomes abc
								// and a lone ! becomes empty.
								if (str.Length > 0 && '!' == str[0])
								{
									if (str.Length > 1)
									{
										sValues[iStrPos] = str.Substring(1, str.Length - 1);
									}
									else
									{
										sValues[iStrPos] = "";
									}
								}
							}
							// When NoChkAfterWrite is set, no mismatch is reported and each
							// checked variable takes the success branch.
							if (varinf.ParamValue != sValues[iStrPos] && !bWriteRead)
							{
								//失敗
								varinf.ChangeSuccess = false;
								m_frmMain.m_Log.Log(lstVarInf, i, VarTypes.GetCurrentDT());
								// Bulk mode records the failure without any dialog.
								if (bAll)
								{
									iRet = 1;
								}
								else
								{
									if (0 == iRet)
									{
										iRet = 1;
									}
									//失敗した事を通知して、元へ戻すファンクションを追加 20110418
									//最初 or 復習実行中 でメッセージが異なる
									if (bRestorePhase)
									{
										FailureMessage2(varinf, sValues[iStrPos]);
									}
									else
									{
										//元へ戻して再書き込みする
										if (FailureMessage1(varinf, sValues[iStrPos]))
										{
											iRet = 2;
										}
									}
								}
							}
							else
							{
								//成功
								varinf.DateChanged = VarTypes.GetCurrentDT();
								varinf.Modified = false;
								varinf.ChangeSuccess = true;
								m_frmMain.m_Log.Log(lstVarInf, i, "");
							}
							// Cleared for each checked variable, whether it matched or not.
							varinf.CommError = "";
						}
					}
					iStrPos++;
				}
			}
			return iRet;
		}

		/// <summary>
		/// Formats r_strChangeFailed1 with Name, ParamValueOld, ParamValue and the value read back
		/// as {0} to {3}. Yes calls RestoreData and returns true; No clears Modified and returns
		/// false.
		/// </summary>
		private bool FailureMessage1(VarInf varinf, string strActualData)
		{
			bool bRet = false;
			string[] strParams = new string[4];
			strParams[0] = varinf.Name;
			strParams[1] = varinf.ParamValueOld;
			strParams[2] = varinf.ParamValue;
			strParams[3] = strActualData;
			string strMessage = string.Format(r_strChangeFailed1, strParams);
			DialogResult result = MessageBox.Show(strMessage, r_strMsgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if (DialogResult.Yes == result) //Yes
			{
				varinf.RestoreData();
				bRet = true;
			}
			else
			{
				varinf.Modified = false;
			}
			return bRet;
		}

		/// <summary>
		/// Formats r_strChangeFailed2 with Name, ParamValueOld and the value read back, then clears
		/// Modified; the user has no choice here.
		/// </summary>
		private void FailureMessage2(VarInf varinf, string strActualData)
		{
			string[] strParams = new string[3];
			strParams[0] = varinf.Name;
			strParams[1] = varinf.ParamValueOld;
			strParams[2] = strActualData;
			string strMessage = string.Format(r_strChangeFailed2, strParams);
			MessageBox.Show(strMessage, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			varinf.Modified = false;
		}

		/// <summary>
		/// True only when the changeable attribute passes the environment check and the block type
		/// is displayed.
		/// </summary>
		private bool CheckWritable(VarInf varinf)
		{
			bool bChgAttr = m_frmMain.m_EnvSet.CheckChangeable(varinf.Changeable);
			//master-disp　変数リストの表示を事前に絞り込んでいるので、ここで参照されるのは、マスター画面の設定
			//調整画面で書込みチェックした結果が、マスター画面で表示されない変数に影響しない
			bool bTypeOK = m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(varinf.BlockType));
			if (bChgAttr)
			{
				return bTypeOK;
			}
			return false;
		}

		/// <summary>
		/// Depends only on the display filter, so each variable Write sends also passes this check
		/// and is read back.
		/// </summary>
		private bool CheckReadable(VarInf varinf)
		{
			//30X専用追加
			bool bTypeOK = m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(varinf.BlockType));
			return bTypeOK;
		}

	}

/// <summary>Library Interface of DciLib.dll.</summary>
public class LibWrapSx
{

	//　【処理概要】　
	//	DCI通信システムを初期化する。
	//	アプリケーション開始時に１度だけ呼び出す。

	//　［関数形式］　
	//	long	DciInit( long	lMode)

	//　［引　  数］　
	//	lMode	モード（※下記参照）

	//　［戻り　値]　
	//	エラーコード（※下記参照）

	//　［　備　考　］
	//	DCIシステムの初期化はアプリケーション開始時に一回だけ
	//	通信を使うとき行う。通信を行う時はDciConnect()を呼び、
	//　通信終了時は必ずDciDisConnect()を実行すること。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciInit(int iMode);

	//　【処理概要】　
	//	DCI通信システムの終了処理をする。
	//	アプリケーション終了ります呼び出す。

	//　［関数形式］　
	//	long DciExit(void)

	//　［戻り　値]　
	//	なし

	//　［　備　考　］
	//	DCIシステムの初期化はアプリケーション開始時に一回だけ
	//	通信を使うとき行う。通信を行う時はDciConnect()を呼び、
	//	通信終了時は必ずDciDisConnect()を実行すること。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciExit();

	//　【処理概要】　
	//	インターフェースをクローズする。

	//　［関数形式］　
	//	long DciDisconnectConfig(long	iConnID)

	//　［引　  数］　
	//	iConnID	：	通信ハンドル

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	通信を行う時はDciConnectConfig()を呼び、通信終了時は必ずDciDisConnectConfig()を実行すること。
	[DllImport(".\\DciLib.dll")]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciDisconnectConfig(int iConnID);

	//　【処理概要】　
	//	通信路をオープンして通信ハンドルを取得する。

	//　［関数形式］　
	//	long DciConnectConfig(LPCSTR lpszConnParam, long *lpConnID)

	//　［引　  数］　
	//	lpszConnParam		：	通信設定ファイル名(※下記参照)
	//	iConnID	：	通信ハンドル取得領域（※下記参照）

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	DciInit()が正常終了した後呼び出すこと。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciConnectConfig(string strConnParam, ref int iConnID);

	//　【処理概要】　
	//	インターフェースに対して、リミットバーグ検出電文の送信モードを指定する

	//　［関数形式］　
	//	long DciSetLimitLcmdDatasize(long iConnID, long lngDatasizeParam)

	//　［引　  数］　
	//	iConnID			：	通信ハンドル
	//	lngDatasizeParam	：	データサイズ(リミットバーグ検出用)

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	パラメータリードの場合、下記の値を指定する。
	//	0x500(1280byte)
	//	リミットバーグ検出モードしない場合、下記の値を指定する。
	//	0

	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciSetLimitLcmdDatasize(int iConnID, int iDataSize);

	//　【処理概要】　
	//	指定された変数をリードする。
	//　［関数形式］　
	//	long DciReadData(long iConnID, ICODE *icode, char* sbCSVData, long *iSize);

	//　［引　  数］　
	//	iConnID	：	通信ハンドル
	//	icode		：	リードを行う対象変数ICODE
	//	szCSVData	：	リードデータ格納域
	//	iSize		：	リードデータ個数（※）

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	 対象機器のデータをリードする。
	//	リードデータ格納域はシーケンス変数の場合は、データ数*2(改行コード含む)*4倍の領域を確保しておくこと。
	//	iSizeにはリードを行うデータの個数を設定する。
	//	戻り値で読込んだデータの個数を返す。
	//	パラメータリードはASCII形式で行うことも可能。
	//	その場合はiSizeに構造体のデータ数ｘ79(Asciiデータ数+Str+=+\r+\n)を入れること。
	//
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciReadData(int iConnID, ICode icode, System.Text.StringBuilder sbCSVData, ref int iSize);

	//　【処理概要】　
	//	指定された変数にライトする
	//　［関数形式］　
	//	long DciWriteData(long iConnID, ICODE *icode, LPCSTR lpszCSVData, long *iSize);

	//　［引　  数］　
	//	iConnID	：	通信ハンドル
	//	icode		：	ライトを行う対象変数ICODE
	//	lpszCSVData	：	ライトデータ格納域
	//	iSize		：	ライトデータ個数（※下記参照）

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	 対象機器のデータをライトする。
	//	ライトデータ格納域はシーケンス変数の場合は、データ数*2(改行コード含む)*4倍の領域を確保しておくこと。
	//	iSizeにはライトを行うデータの個数を設定する。
	//　戻り値でライトを行ったデータの個数を返す。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciWriteData(int iConnID, ICode icode, string strCSVData, ref int iSize);

	//　【処理概要】　
	//	指定された変数をリードする
	//　［関数形式］　
	//	long DciReadVariables(long iConnID, const char *lpszIcodeSequence, char* lpszCSVData )

	//　［引　  数］　
	//	iConnID	：	通信ハンドル
	//	lpszIcodeSequence		：	リードを行う対象変数ICODE(シーケンス)
	//	lpszCSVData	：	リードデータ格納域

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	対象機器のデータをリードする。
	//	リードデータ格納域はシーケンス変数の場合は、データ数*2(改行コード含む)*4倍の領域を確保しておくこと。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciReadVariables(int iConnID, string strIcode, System.Text.StringBuilder sbCSVData, ref int iSize);
	
	/// <summary>
	/// Same parameters as DciReadVariables. Read2 passes ICodes whose string entries carry data
	/// type 0x09, with their count in iSize.
	/// </summary>
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciReadVariables2(int iConnID, string strIcode, System.Text.StringBuilder sbCSVData, ref int iSize);
	//　【処理概要】　
	//	指定された変数にライトする
	//　［関数形式］　
	//	long DciWriteVariables(long iConnID, const char *lpszIcodeSequence, LPCSTR lpszCSVData, long *iSize);

	//　［引　  数］　
	//	iConnID	：	通信ハンドル
	//	lpszIcodeSequence		：	ライトを行う対象変数ICODE(シーケンス)
	//	lpszCSVData	：	ライトデータ格納域

	//　［戻り　値]　
	//	応答内容（※下記参照）

	//　［　備　考　］
	//	 対象機器のデータをライトする。
	//	ライトデータ格納域はシーケンス変数の場合は、データ数*2(改行コード含む)*4倍の領域を確保しておくこと。
	[DllImport(".\\DciLib.dll", CharSet=CharSet.Ansi) ]	//DciLib.dllがアプリケーションと同じパス上にない場合はフルパスを指定
	public static extern int DciWriteVariables(int iConnID, string strIcode, string strCSVData, ref int iSize);
}
	#endregion //SxInterface 通信インターフェース
}
