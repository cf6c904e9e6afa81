/*
 * Loads a RAS definition file (XML) into an array of SrasData and a list of ConnectSetting. It
 * then uses those definitions to request RAS data through a memory-mapped file shared with another
 * process, and turns the returned words into text or tree icons. rasFileReader must run first,
 * because every lookup, getMMFdump, getSaveMMFdata and setPowErrorIcon searches aRasData. A read
 * goes through setMMFdump, which writes a save request when the other side is not mid-save, then
 * rm.checkMMFstatus, retried up to ten times. The reading methods end by writing TERMINATED into
 * the tool condition. Set bits in the returned bytes map to messages by SMessage bit number, and
 * raw words are printed as hex dumps.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

// 障害調査支援クラス

namespace CONFIGTOOL
{
	public class CFailureDiagnosis : CrasMng
	{
		/// <summary>
		/// Marker value -1. It is stored as nExKindNo or SMessageSet.RasNo when the XML omits them,
		/// and used as the bit number whose message is shown when the returned data give no set-bit
		/// message.
		/// </summary>
		const int NOBITPOS = -1;
		/// <summary>
		/// RAS manager passed in by the caller; every shared-memory status poll and saveRasData
		/// call goes through it rather than through this object's own base.
		/// </summary>
		CrasMng rm;

		/// <summary>
		/// Growable buffer used only while rasFileReader parses RAS elements; its contents are
		/// copied into aRasData at the end.
		/// </summary>
		ArrayList		arrayRasData;	// RASデータ
		/// <summary>
		/// Definitions in file order. getRasData and searchRasNo scan it linearly and return the
		/// first match, so a later entry with the same RasNo (and ExKindNo) is never found.
		/// </summary>
		SrasData[]		aRasData;		// RASデータ配列

		/// <summary>
		/// Filled only when rasFileReader reaches the Connect elements; getConnectSetting needs it
		/// set.
		/// </summary>
		List<ConnectSetting> aConnectSettingList;

		CmemoryMappedFile mmf;
		/// <summary>
		/// Last snapshot and time recorded by setOldData; both start at their default values, so
		/// the first call sees a very long elapsed time.
		/// </summary>
		CmemoryMappedFile.SharedData oldSharedData;
		DateTime oldTime;
		byte[] oldIconRasData = null;
		/// <summary>
		/// Last power RAS bytes seen for slots 1, 2 and 0x0051. setPowErrorIcon compares fresh data
		/// with these and skips redrawing icons when they match. Each is null until the first
		/// successful read for that slot.
		/// </summary>
		byte[] oldPowIconRasData1 = null;
		byte[] oldPowIconRasData2 = null;
		byte[] m_oldPowIconRasData_DIPU2 = null;

		/// <summary>
		/// 実行環境クラス
		/// </summary>
		public CFailureDiagnosis()
		{
			// Leaves mmf and rm unset, so only file reading and lookups can run; the polling
			// methods need the two-argument constructor.
			return;
		} // public CFailureDiagnosis()

		/// <summary>
		/// 実行環境クラス
		/// </summary>
		/// <param name="MMF">共有メモリ</param>
		/// <param name="rm">RAS管理</param>
		public CFailureDiagnosis(CmemoryMappedFile MMF , CrasMng rm)
		{
			this.mmf = MMF;
			this.rm = rm;
		}

		/// <summary>
		/// RAS情報
		/// </summary>
		public SrasData[] 	RASdata
		{
			get
			{
				return aRasData;
			}
		}

		/// <summary>
		/// Holds the byRasData array of the last successful single-read getMMFdump. The setter
		/// stores the reference, so later changes to that array show here.
		/// </summary>
		public byte[] 	RasDataBackup
		{
			get
			{
				return byRasDataBackup;
			}
			set 
			{
				byRasDataBackup = value;
			}
		}
		/// <summary>
		/// Initial zeroed 12200-byte buffer, replaced by reference on the first successful read.
		/// </summary>
		byte[] byRasDataBackup = new byte[12200];	// 12.2K

		/// <summary>
		/// Reports whether the shared data count as updated. A change in RAS number, condition or
		/// status records the new snapshot and returns true. With none of them changed, it returns
		/// true for 10 seconds after the last record. After that it records and returns true only
		/// if the stored RAS number is 0, and otherwise returns false. Example: stored RasNo 5,
		/// same data, 12 s elapsed gives false; 4 s elapsed gives true without touching the record.
		/// </summary>
		private bool setOldData(CmemoryMappedFile.SharedData sharedData)
		{
			DateTime nowTime = DateTime.Now;
			double ts = (nowTime - oldTime).TotalSeconds;

			if ( ( oldSharedData.wMwtRasNo		!= sharedData.wMwtRasNo ) ||
				 ( oldSharedData.wMwtCondition	!= sharedData.wMwtCondition ) ||
				 ( oldSharedData.wMwtStatus		!= sharedData.wMwtStatus ) )
			{
				// 保持している値と異なる場合更新有
				oldSharedData = sharedData;
				oldTime = nowTime;
				return true;
			}	

			if ( ts > 10 )
			{
				if ( oldSharedData.wMwtRasNo == 0 )
				{
					// 10秒間動きがない場合更新有
					oldSharedData = sharedData;
					oldTime = nowTime;
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;	
			}
		}

		/// <summary>障害調査支援情報ファイル読み込み。</summary>
		/// <param name="szFilePath">障害調査支援情報ファイルパス</param>
		/// <returns>終了コード（TRUE：読み込み成功、FALSE：読み込み失敗）</returns>
		public bool rasFileReader( string szFilePath )
		{
			// Both holders are reset first, so a read that fails before the RAS elements are all
			// parsed leaves RASdata as a zero-length array instead of the old definitions.
			arrayRasData = new ArrayList();
			arrayRasData.Clear();
			aRasData = (SrasData[])arrayRasData.ToArray(typeof(SrasData));

			try
			{
				SrasData rasData;
				FileInfo fs = new FileInfo(szFilePath);
				XmlDocument doc = CrasMng.loadDocument(fs);	

				XmlElement root = doc.DocumentElement; // ディクショナリ取得
				// Timing values are given in seconds and stored in milliseconds with the fraction
				// dropped, so 0.5 becomes 500. A missing element makes SelectSingleNode return
				// null, which lands in the NullReferenceException handler.
				PoolingTime = (int)(double.Parse(root.SelectSingleNode("PoolingTime").InnerText)*1000);
				sleepTime = (int)(double.Parse(root.SelectSingleNode("SleepTime").InnerText)*1000);
				XmlNodeList nodeList;

				// RASデータ
				nodeList = root.SelectNodes("RAS");
				// Each RAS element becomes one definition, kept in file order.
				foreach (XmlElement node in nodeList )
				{
					rasData = new SrasData();
					rasData = makeRasData(node, rasData);
					arrayRasData.Add(rasData);
				}

				aRasData = (SrasData[])arrayRasData.ToArray(typeof(SrasData));

				//　Connect情報
				makeConnectSetting(root.SelectNodes("Connect"));
			}
			catch (NullReferenceException)
			{
				// Raised by any missing required element or attribute. This includes a definition
				// whose Count exceeds its MSG elements, since the XmlNodeList indexer returns null
				// past the end.
				MessageBox.Show(Properties.Resources.ErrorNARASFileMessage, Properties.Resources.ToolName , MessageBoxButtons.OK, MessageBoxIcon.Error);  // NullReferenceExceptionの時はNAエラー
				return false;
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(Properties.Resources.FailureDaiagnosisFile + Properties.Resources.FileNotFound , Properties.Resources.ToolName , MessageBoxButtons.OK, MessageBoxIcon.Error);  // FileNotFoundException
				return false;
			}
			catch (Exception)
			{
				// Catches the remaining errors, such as a number that fails to parse or a
				// duplicate message key rejected by Hashtable.Add.
				MessageBox.Show(Properties.Resources.ErrorNARASFileMessage , Properties.Resources.ToolName , MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		} // public bool rasFileReader()


		/// <summary>障害調査支援情報本体作成。</summary>
		/// <param name="node">track要素</param>
		/// <param name="rasData">障害調査支援情報本体</param>
		/// <returns>障害調査支援情報本体</returns>
		private SrasData makeRasData( XmlElement node, SrasData rasData )
		{
			// XMLの値を障害調査支援構造体に格納する
			rasData.RasNo	= Convert.ToInt32(node.SelectSingleNode("RasNo").InnerText , 16);		// RasNo
			// RasNo (above) and ExKindNo are read as hexadecimal, so "0079" gives 121, while Size,
			// Offset, MessageNum and Count are decimal. Title, Size and Offset are required.
			// MessageNum, Count, Dump and Indicate are optional and keep their zero or false
			// defaults; a missing ExKindNo becomes NOBITPOS.
			rasData.Title	= node.SelectSingleNode("Title").InnerText;								// Title
			rasData.Size	= int.Parse( node.SelectSingleNode("Size").InnerText );					// Size
			rasData.Offset	= int.Parse( node.SelectSingleNode("Offset").InnerText );				// Offset
			if ( node.SelectSingleNode("MessageNum") != null )
			{
				rasData.MessageNum	= int.Parse( node.SelectSingleNode("MessageNum").InnerText );	// MessageNum
			}

			if ( node.SelectSingleNode("Count") != null )
			{
				rasData.Count	= int.Parse( node.SelectSingleNode("Count").InnerText );			// Count
			}

			int nresult;
			if ( node.SelectSingleNode("Dump") != null )
			{
				// Case-insensitive match, so "True" and "TRUE" also set the flag; any other text
				// clears it.
				nresult = String.Compare( node.SelectSingleNode("Dump").InnerText , "true" , true );	// Dump
				if ( nresult == 0 )
				{
					rasData.Dump = true;
				}
				else
				{
					rasData.Dump = false;
				}
			}

			if ( node.SelectSingleNode("Indicate") != null )
			{
				nresult = String.Compare( node.SelectSingleNode("Indicate").InnerText , "true" , true );	// Indicate
				if ( nresult == 0 )
				{
					rasData.Indicate = true;
				}
				else
				{
					rasData.Indicate = false;
				}
			}

			// Bit definitions are built only for non-dump entries, where each of the first Count
			// MSG elements gives a bit number and a message. Dump entries keep sMessage null.
			if ( !rasData.Dump )
			{
				rasData.sMessage = new SMessage[rasData.nCount];
				for ( int i = 0 ; i < rasData.nCount ; i++ )
				{
					rasData.sMessage[i].nBitNo			= int.Parse( node.SelectNodes("MSG")[i].Attributes["Bit"].Value );
					rasData.sMessage[i].szMessage		= node.SelectNodes("MSG")[i].Attributes["Message"].Value;
				}
			}

			// Message elements are parsed for every entry, dump or not.
			makeRasMessage(node , ref rasData);
			if ( node.SelectSingleNode("ExKindNo") != null )
			{
				rasData.nExKindNo	= Convert.ToInt32(node.SelectSingleNode("ExKindNo").InnerText , 16);
			}
			else
			{
				rasData.nExKindNo = NOBITPOS;
			}

			return (rasData);
		} // private SrasData makeRasData( XmlElement node )

		/// <summary>
		/// Returns the message of the first SMessage with the given bit number, or an empty string
		/// when none matches; callers treat the empty string as no message.
		/// </summary>
		private string searchMessage( SMessage[] aMessage , int nBitNo )
		{
			foreach( SMessage message in aMessage )
			{
				if ( message.nBitNo == nBitNo )
				{
					return( message.szMessage );
				}
			}
			return("");
		}

		/// <summary>障害調査支援メッセージ本体作成。</summary>
		/// <param name="node">track要素</param>
		/// <param name="rasData">障害調査支援メッセージ本体</param>
		private void makeRasMessage( XmlElement node, ref SrasData rasData )
		{
			// XMLの値を障害調査支援構造体に格納する
			XmlNodeList nodeList;

			// message
			nodeList = node.SelectNodes("Message");
			// Builds a Hashtable keyed by each Message element's decimal key attribute. The
			// optional rasNo attribute defaults to NOBITPOS, while message and key are required. A
			// repeated key makes Add throw, which rasFileReader reports as a file error.
			rasData.Message = new Hashtable( nodeList.Count );
			SMessageSet rasMessageData;
			foreach(XmlElement node2 in nodeList )
			{
				rasMessageData = new SMessageSet();
				if ( node2.Attributes["rasNo"] != null )
				{
					rasMessageData.RasNo		= int.Parse(node2.Attributes["rasNo"].Value);			// key
				}
				else
				{
					rasMessageData.RasNo		= NOBITPOS;
				}

				rasMessageData.Message		= node2.Attributes["message"].Value;					// Message
				int key						= int.Parse(node2.Attributes["key"].Value);				// key
				// message情報にKeyを追加
				rasData.Message.Add(key , rasMessageData);
			}
		} // private void makeRasMessage( XmlElement node, ref SrasData rasData )

		/// <summary>障害調査支援情報本体返却。</summary>
		/// <param name="nRasNo">RasNo</param>
		/// <returns>障害調査支援情報本体</returns>
		public SrasData getRasData( int nRasNo )
		{
			// Linear search. An unknown number yields a default SrasData with RasNo 0, Size 0 and
			// null message tables.
			foreach( SrasData rasData in aRasData )
			{
				if ( rasData.RasNo == nRasNo )
				{
					return( rasData );
				}
			}
			return(new SrasData());
		} // public SrasData getRasData( int nRasNo )

		/// <summary>
		/// Same search, but both the RAS number and the kind must match. Entries without ExKindNo
		/// carry NOBITPOS, so they match only -1.
		/// </summary>
		public SrasData getRasData( int nRasNo , int nExKindNo )
		{
			foreach( SrasData rasData in aRasData )
			{
				if ( rasData.RasNo == nRasNo &&
					rasData.nExKindNo == nExKindNo )
				{
					return( rasData );
				}
			}
			return(new SrasData());
		} // public SrasData getRasData( int nRasNo , int nExKindNo )

		/// <summary>障害調査本体返却。</summary>
		/// <param name="rasData">障害調査支援情報本体</param>
		/// <param name="aBinary">障害情報Bit列</param>
		/// <returns>障害調査支援情報Message</returns>
		public string getMessage( SrasData rasData , byte[] aBinary )
		{
			// Builds a title line followed by one line per set flag. aBinary holds one byte per
			// message, and byte i equal to 1 selects the message stored under Hashtable key i.
			// Example: keys 0 to 2 and aBinary {1,0,1} give the title plus messages 0 and 2. The
			// keys must therefore run from 0 to Count-1, and aBinary must be at least that long.
			string szBuffer = rasData.Title + "\n";

			for ( int i = 0 ; i < rasData.Message.Count ; i++ )// message個数分ループ
			{
				if ( aBinary[i] == 0x01 )
				{
					// 0の場合エラー無し
					// 1の場合エラー状態
					szBuffer += ((SMessageSet)rasData.Message[i]).Message;
					szBuffer += "\n";
				}
			}

			return( szBuffer );
		} // public string getMessage( SrasData rasData , byte[] aBinary )

		/// <summary>
		/// Type is decimal, while MethodOfConnect and ConnectID are hexadecimal; the list is
		/// rebuilt on each call.
		/// </summary>
		private void makeConnectSetting(XmlNodeList nodeList)
		{
			aConnectSettingList = new List<ConnectSetting>();
			ConnectSetting connectSetting;
			foreach (XmlElement node in nodeList)
			{
				connectSetting = new ConnectSetting();
				connectSetting.Type = Convert.ToUInt16(node.SelectSingleNode("Type").InnerText);		// Type
				connectSetting.MethodOfConnect = Convert.ToByte(node.SelectSingleNode("MethodOfConnect").InnerText, 16);		// methodOfConnect
				connectSetting.ConnectID = Convert.ToUInt16(node.SelectSingleNode("ConnectID").InnerText, 16);		// connectID

				aConnectSettingList.Add(connectSetting);
			}
		}

		/// <summary>
		/// Returns the first setting whose Type matches, otherwise a default setting with all
		/// fields zero.
		/// </summary>
		public ConnectSetting getConnectSetting(int nType)
		{
			foreach (ConnectSetting connectSetting in aConnectSettingList)
			{
				if (nType == connectSetting.Type)
				{
					return connectSetting;
				}
			}
			return new ConnectSetting();
		}

		/// <summary>エラー状態を元に、ステータス確認。</summary>
		public void checkSaveOrExitstatus()
		{
			// Reads the shared block inside an open view and hands it to the RAS manager to save.
			// Both worker threads are stopped once the other side reports TERMINATED. An abandoned
			// mutex is released; other exceptions are caught without action.
			try
			{
				mmf.OpenMapView();
				CmemoryMappedFile.SharedData mwData = mmf.ReadMemoryData();
				mmf.CloseMapView();
				rm.saveRasData(mwData);
				if (mwData.wMwtCondition == (ushort)CmemoryMappedFile.CONDITIONS.TERMINATED)
				{
					Cdll.StopThread();
					Form1.stopWRLthread();
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (AbandonedMutexException)
			{
				mmf.releaseMutex();
			}
			catch
			{
			}
		} // public void checkSaveOrExitstatus()

		/// <summary>
		/// Posts a save request for one definition and slot. It polls the status up to ten times,
		/// and at the first poll that is not SAVE_IN_PROGRESS it fills the tool-side fields (PRESET
		/// mode, RAS number, size, slot, SAVE_REQUEST) and writes them back. It returns the last
		/// block read, with the request fields if one was written. If all ten polls show a save in
		/// progress, nothing is written. Number, size and slot are cast to ushort, so values above
		/// 65535 wrap.
		/// </summary>
		public CmemoryMappedFile.SharedData setMMFdump(SrasData rasData , int slotNo)
		{
			// 「待機」、「保存要求」のいずれでもない場合、障害調査支援ステータスをチェックを行う。
			CmemoryMappedFile.SharedData mwData = rm.checkMMFstatus();

			int timeSlot = 0;

			try
			{
				while (timeSlot < 10)
				{
					timeSlot += 1;
					if (mwData.wMwtCondition != (ushort)CmemoryMappedFile.CONDITIONS.SAVE_IN_PROGRESS)
					{
						// 指定したデータで吸い上げ処理を要求する。
						mwData.wMode = (ushort)CmemoryMappedFile.MWMODE.PRESET;
						mwData.byMethodOfConnect = 0x9B;
						mwData.wConnectID = 0xFEFE;
						mwData.wToolRasNo = (ushort)rasData.RasNo;
						mwData.wToolRasSize = (ushort)rasData.Size;
						mwData.wToolRasSlotNo = (ushort)slotNo;
						mwData.wToolCondition = (ushort)CmemoryMappedFile.TOOLCONDITIONS.SAVE_REQUEST;

						mmf.OpenMapView();
						mmf.WriteMemoryData(mwData);
						mmf.CloseMapView();
						break;
					}
					else
					{
						// ステータス確認
						mwData = rm.checkMMFstatus();
					}
				}
			}
			catch
			{
			}
			return mwData;
		}

		/// <summary>
		/// Checks one RAS read and formats it. The first pass examines whatever the block already
		/// holds. A busy condition, failed status, missing data, another RAS number or another size
		/// stores an error text and triggers a fresh request and poll. The first valid block is
		/// formatted, sets ComSucsess, is kept in RasDataBackup and ends the loop. After ten failed
		/// passes the last error text is returned.
		/// </summary>
		public string getMMFdump(SrasData rasData , int slotNo)
		{
			string szText = "";
			int timeSlot = 0;

			int size = rasData.Size;
			CmemoryMappedFile.SharedData sharedData = rm.checkMMFstatus(rasData.RasNo);
			string szBuffer = "";
			ComSucsess = false;

			bool data_exist = false;

			try
			{
				while (timeSlot < 10)
				{
					timeSlot += 1;
					// 「RAS取得要求」の場合
					if (sharedData.wMwtCondition == (ushort)CmemoryMappedFile.CONDITIONS.SAVE_IN_PROGRESS)
					{
						szText = Properties.Resources.RASError_Condition_Busy;
					}
						// 正常終了以外の場合
					else if (sharedData.wMwtStatus != (ushort)CmemoryMappedFile.STATUSCODES.SUCCESS_END)
					{
						szText = Properties.Resources.RASError_StatusError;
					}
						// データ空の場合
					else if (sharedData.byRasData == null)
					{
						szText = Properties.Resources.RASError_DataError;
					}
						// RASデータ異なる場合
					else if (sharedData.wMwtRasNo != rasData.RasNo)
					{
						szText = Properties.Resources.RASError_DataError;
					}
						// RASデータサイズ異なる場合
					else if (sharedData.wMwtRasSize != size)
					{
						szText = Properties.Resources.RASError_DataError;
					}
					else
					{
						// Size counts 16-bit words, so 8 words become 16 bytes.
						size = size * 2; // WORD->BYTE
						szText = "";
						ComSucsess = true;

						if (rasData.bDump)
						{
							// Each word is printed high byte first from its two little-endian
							// bytes, eight words per line, and each line starts with the word
							// offset in four hex digits. Example: bytes 34 12 78 56 give "0000:
							// 1234 5678", and the ninth word starts a line with "0008: ".
							for (int i = 0; i < size; i += 2)
							{
								if (i % 16 == 0)
								{
									szText += "\r\n";
									szText += string.Format("{0:X4}: ", i / 2);
								}
								else
								{
									szText += " ";
								}
								szText += string.Format("{0:X2}", sharedData.byRasData[i + 1]);
								szText += string.Format("{0:X2}", sharedData.byRasData[i]);

							}
							StringBuilder sb = new StringBuilder(szText);
							// Drops the line break written before the first row; limiting the
							// range to two characters leaves the later breaks intact.
							sb = sb.Replace("\r", "", 0, 2).Replace("\n", "", 0, 2);
							szText = sb.ToString();
						}
						else
						{
							// BitArray numbers bits from the least significant bit of byte 0, so
							// bit 9 is bit 1 of byte 1. Each set bit's number is looked up as a
							// message bit. Example: Size 2 gives 4 bytes and 32 bits to scan.
							BitArray binary = new BitArray(sharedData.byRasData);

							size = size * 8; // BYTE->BIT
							for (int i = 0; i < size; i++)
							{
								if (binary[i])
								{
									data_exist = true;
									szBuffer = searchMessage(rasData.sMessage, i);
									if (szBuffer != "")
									{
										szText += szBuffer + "\n";
									}
								}
							}

							// ビットデータが不正の場合に対応
							if (!data_exist)
							{
								// Used only when no bit is set at all; a set bit without a message
								// still counts as data, so this fallback is then skipped.
								szBuffer = searchMessage(rasData.sMessage, NOBITPOS);
								if (szBuffer != "")
								{
									szText += szBuffer + "\n";
								}
							}

							// 最後の改行を削除
							StringBuilder sb = new StringBuilder(szText);
							// Removes the trailing line break left after the last message.
							szText = sb.ToString().TrimEnd(new char[] { '\r', '\n' });
						}

						// 成功したらバックアップに保存
						RasDataBackup = sharedData.byRasData;

						break;
					}
					// On a failed pass, post a new request, then poll again for this RAS number
					// before the next check.
					sharedData = setMMFdump(rasData, slotNo);
					sharedData = rm.checkMMFstatus(rasData.RasNo);
				}

				// Written even after ten failed passes, and then holds the status of the last
				// poll.
				ErrorStatus = sharedData.wMwtStatus;

				sharedData.wToolCondition = (ushort)CmemoryMappedFile.TOOLCONDITIONS.TERMINATED;
				mmf.OpenMapView();
				mmf.WriteMemoryData(sharedData);
				mmf.CloseMapView();
			}
			catch
			{
			}
			return (szText);
		}

		/// <summary>
		/// The texts of a list of reads already made (CrasMng.SreadRasData), one per read: the
		/// status error of a failed read, else the dump or the messages of the set bits, as the
		/// RAS definition of its RAS number and kind says.
		/// </summary>
		public string[] getMMFdump(List<CrasMng.SreadRasData> reads, int nExKindNo)
		{
			// No shared memory is touched here. Data count as valid only with a success status and
			// at least Size*2 bytes. In bit mode Size*16 bits are scanned, and the NOBITPOS
			// message is used whenever no set bit has a message, not only when no bit is set.
			string[] texts = new string[reads.Count];
			for (int n = 0; n < reads.Count; n++)
			{
				CrasMng.SreadRasData read = reads[n];
				SrasData rasData = getRasData(read.wRasNo, nExKindNo);
				if (read.wRtn != (ushort)CmemoryMappedFile.STATUSCODES.SUCCESS_END)
				{
					texts[n] = Properties.Resources.RASError_StatusError;
				}
				else if (read.abyRasData == null || read.abyRasData.Length < rasData.Size * 2)
				{
					texts[n] = Properties.Resources.RASError_DataError;
				}
				else if (rasData.bDump)
				{
					CmemoryMappedFile.SharedData sharedData = new CmemoryMappedFile.SharedData();
					sharedData.byRasData = read.abyRasData;
					// Wraps the bytes in a fresh SharedData, since getStringData reads only
					// byRasData and the definition's size.
					texts[n] = getStringData(sharedData, rasData, 0);
				}
				else
				{
					StringBuilder sb = new StringBuilder();
					BitArray bits = new BitArray(read.abyRasData);
					for (int i = 0; i < rasData.Size * 16; i++)
					{
						string message = bits[i] ? searchMessage(rasData.sMessage, i) : "";
						if (message != "")
						{
							sb.Append(message).Append("\n");
						}
					}
					if (sb.Length == 0)
					{
						sb.Append(searchMessage(rasData.sMessage, NOBITPOS));
					}
					texts[n] = sb.ToString().TrimEnd('\r', '\n');
				}
			}
			return texts;
		}

		/// <summary>
		/// Hex dump of nSize words from byRasData in the same layout as the single-read getMMFdump.
		/// Lines are separated by "\n" alone, and the leading one is removed.
		/// </summary>
		public string getStringData(CmemoryMappedFile.SharedData sharedData , SrasData rasData , int slotNo)
		{
			string szText = "";
			int error_size = rasData.nSize * 2;

			// WORD->BYTE
			for ( int j = 0 ; j < error_size ; j += 2 )
			{
				if ( j % 16 == 0 )
				{
					szText += "\n";
					szText += string.Format( "{0:X4}: ", (j/2));
				}
				else
				{
					szText += " ";
				}
				szText += string.Format( "{0:X2}", sharedData.byRasData[j+1] );
				szText += string.Format( "{0:X2}", sharedData.byRasData[j] );
			}
			
			StringBuilder sb = new StringBuilder( szText );
			sb = sb.Replace( "\r" , "" , 0 , 2 ).Replace( "\n" , "" , 0 , 2 );
			szText = sb.ToString();

			return szText;
		}

		/// <summary>
		/// Works like the single-read getMMFdump, but always posts a fresh request first and
		/// returns only the hex dump. After ten failed passes it returns an empty string, and it
		/// sets neither ErrorStatus nor the backup. Substring cuts off the first character, which
		/// is the leading line break.
		/// </summary>
		public string getSaveMMFdata( SrasData rasData , int slotNo)
		{
			string szText = "";
			int timeSlot = 0;
			int size = rasData.Size * 2;
			CmemoryMappedFile.SharedData sharedData = setMMFdump(rasData, slotNo);
			sharedData = rm.checkMMFstatus(rasData.RasNo);
			try
			{
				while (timeSlot < 10)
				{
					timeSlot += 1;
					// 「RAS取得要求」以外
					if (sharedData.wMwtCondition != (ushort)CmemoryMappedFile.CONDITIONS.SAVE_IN_PROGRESS &&
						// 正常終了
						sharedData.wMwtStatus == (ushort)CmemoryMappedFile.STATUSCODES.SUCCESS_END &&
						// データが空ではない
						sharedData.byRasData != null &&
						// 同RASNo
						sharedData.wMwtRasNo == rasData.RasNo &&
						// 同サイズ
						sharedData.wMwtRasSize == rasData.Size)
					{
						// WORD->BYTE
						for (int i = 0; i < size; i += 2)
						{
							if (i % 16 == 0)
							{
								szText += "\n";
								szText += string.Format("{0:X4}: ", (i / 2));
							}
							else
							{
								szText += " ";
							}
							szText += string.Format("{0:X2}", sharedData.byRasData[i + 1]);
							szText += string.Format("{0:X2}", sharedData.byRasData[i]);
						}
						// 先頭の改行を削除
						szText = szText.Substring(1, szText.Length - 1);
						break;
					}
					sharedData = setMMFdump(rasData, slotNo);
					sharedData = rm.checkMMFstatus(rasData.RasNo);
				}
				sharedData.wToolCondition = (ushort)CmemoryMappedFile.TOOLCONDITIONS.TERMINATED;
				mmf.OpenMapView();
				mmf.WriteMemoryData(sharedData);
				mmf.CloseMapView();
			}
			catch
			{
			}
			return szText;
		}

		/// <summary>障害情報ダンプ。</summary>
		/// <param name="sharedData">同期を行うデータ構造体</param>
		public void MSG( CmemoryMappedFile.SharedData sharedData , string title )
		{
			// Shows the main shared-block fields in a message box, the other side's fields first
			// and then the tool side's.
			string s = "Mwt:" + sharedData.wMwtRasNo.ToString() + " " + sharedData.wMwtRasSize.ToString() + " " + sharedData.wMwtCondition.ToString() + " " + sharedData.wMwtStatus.ToString() + "\ntool:" + sharedData.wToolRasNo.ToString() + " " + sharedData.wToolRasSize.ToString() + " " + sharedData.wToolCondition.ToString();
			MessageBox.Show( s , title , MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Same first-match searches as getRasData; setPowErrorIcon uses this pair.
		/// </summary>
		private SrasData searchRasNo( int nRasNo )
		{
			foreach( SrasData rasData in aRasData )
			{
				if ( rasData.RasNo == nRasNo )
				{
					return( rasData );
				}
			}
			return(new SrasData());
		} // private SrasData searchRasNo( int nRasNo )

		private SrasData searchRasNo( int nRasNo , int nExKindNo)
		{
			foreach( SrasData rasData in aRasData )
			{
				if ( rasData.RasNo == nRasNo &&
						rasData.nExKindNo == nExKindNo )
				{
					return( rasData );
				}
			}
			return(new SrasData());
		} // private SrasData searchRasNo( int nRasNo , int nExKindNo)


		/// <summary>
		/// Reads the power RAS (number 0x0079) for a slot and turns its first 16 bits into overlay
		/// icon indexes. Type 1 uses the entry matched by number alone; type 36 uses kind 0x0051
		/// and a 64-entry index array. Each pass posts a request and polls. A valid block for slot
		/// 1, 2 or 0x0051 that matches the cached bytes ends the work without a redraw; new bytes
		/// are cached and drawn. Other slots stop at once. TERMINATED is written afterwards unless
		/// an exception occurs.
		/// </summary>
		public void setPowErrorIcon(TreeNode rootNode , int nType , int SlotNo )
		{
			CmemoryMappedFile.SharedData sharedData = new CmemoryMappedFile.SharedData();
			SrasData rasData = new SrasData();

			int timeSlot = 0;
			int[] icon_index = new int[16];
			bool icon_write = false;

			switch ( nType )
			{
			case 1:
				rasData = searchRasNo( 0x0079 );
				icon_index = new int[16];
				break;
			case 36:
				rasData = searchRasNo( 0x0079 , 0x0051 );
				icon_index = new int[64];
				break;
			default:
				break;
			}

			try
			{
				while ( timeSlot < 10 )
				{
					setMMFdump(rasData , SlotNo );
					sharedData = rm.checkMMFstatus(rasData.RasNo);
					timeSlot++;

					if ( sharedData.wMwtCondition != ( ushort )CmemoryMappedFile.CONDITIONS.SAVE_IN_PROGRESS &&
						sharedData.wMwtStatus == ( ushort )CmemoryMappedFile.STATUSCODES.SUCCESS_END &&
						sharedData.byRasData != null &&
						sharedData.wMwtRasNo == rasData.RasNo &&
						sharedData.wMwtRasSize == rasData.nSize )
					{
						// スロットNOがVMEボード１か？
						if ( SlotNo == 0x0001 )
						{
							// 他のバイナリと比較
							if ( NativeMethods.ByteArrayCompare( sharedData.byRasData, oldPowIconRasData1 ) )
							{
								break;
							}
							else
							{
								oldPowIconRasData1 = new byte[sharedData.byRasData.Length];
								sharedData.byRasData.CopyTo( oldPowIconRasData1 , 0 );
								icon_write = true;
							}
						}
						// スロットNOがVMEボード２か？
						else if ( SlotNo == 0x0002 )
						{
							// 他のバイナリと比較
							if ( NativeMethods.ByteArrayCompare( sharedData.byRasData, oldPowIconRasData2 ) )
							{
								break;
							}
							else
							{
								oldPowIconRasData2 = new byte[sharedData.byRasData.Length];
								sharedData.byRasData.CopyTo( oldPowIconRasData2 , 0 );
								icon_write = true;
							}
						}
						// スロットNOが筐体２か？
						else if( SlotNo == 0x0051 )
						{
							// 他のバイナリと比較
							if ( NativeMethods.ByteArrayCompare( sharedData.byRasData, m_oldPowIconRasData_DIPU2 ) )
							{
								break;
							}
							else
							{
								m_oldPowIconRasData_DIPU2 = new byte[sharedData.byRasData.Length];
								sharedData.byRasData.CopyTo( m_oldPowIconRasData_DIPU2 , 0 );
								icon_write = true;
							}
						}
						else
						{
							break;
						}

						if ( icon_write == false )
						{
							break;
						}

						// Bits of bytes 0 and 1 are stored in reverse order: bit i goes to index
						// 15-i, with 3 for a set bit and 0 for a clear one. Example: byte 0 = 0x01
						// sets only icon_index[15] to 3. With the 64-entry array, only indexes 0
						// to 15 are filled.
						BitArray binary = new BitArray( new byte[] { sharedData.byRasData[0], sharedData.byRasData[1] } );
						int j = binary.Length;
						for ( int i = 0; i < binary.Length; i++) 
						{
							j--;
							if ( binary[i] ) 
							{
								icon_index[j] = 3;
							}
							else
							{
								icon_index[j] = 0;
							}
						}

						break;
					}
				}
				// Icons change only when new data arrived; ten failed passes or unchanged data
				// leave them as they are.
				if ( icon_write == true )
				{
					CconfigFileReader.setPowNodeOverlayIcon( rootNode , nType , SlotNo , icon_index );
				}
				sharedData.wToolCondition = ( ushort )CmemoryMappedFile.TOOLCONDITIONS.TERMINATED;
				mmf.OpenMapView();
				mmf.WriteMemoryData( sharedData );
				mmf.CloseMapView();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reverses the string one char at a time.
		/// </summary>
		static string Reverse(string sz)
		{
			char[] szArray = sz.ToCharArray();
			Array.Reverse(szArray);
			return new string(szArray);
		}

		/// <summary>障害調査支援情報本体</summary>
		public struct SrasData
		{
			/// <summary>タイトルを指します。</summary>
			public string		szTitle;
			/// <summary>障害RasNoを指します。</summary>
			public int			szRasNo;
			/// <summary>Offsetを指します。</summary>
			public int			nOffset;
			/// <summary>Sizeを指します。</summary>
			public int			nSize;
			/// <summary>Dumpを指します。</summary>
			public bool			bDump;
			/// <summary>Indicateを指します。</summary>
			public bool			bIndicate;
			/// <summary>MessageNumを指します。</summary>
			public int			nMessageNum;
			/// <summary>Countを指します。</summary>
			public int			nCount;
			/// <summary>Messageを指します。</summary>
			public Hashtable	htMessage;
			/// <summary>
			/// Bit definitions from the MSG elements; null for dump entries.
			/// </summary>
			public SMessage[]	sMessage;
			/// <summary>ExKindNo</summary>
			public int			nExKindNo;

			/// <summary>
			/// Copies the entry and clones the sMessage array, so its struct elements are
			/// independent, but shares the same message Hashtable with the source.
			/// </summary>
			public SrasData(SrasData data)
			{
				szTitle		= data.szTitle;
				szRasNo		= data.szRasNo;
				nOffset		= data.nOffset;
				nSize		= data.nSize;
				bDump		= data.bDump;
				bIndicate	= data.bIndicate;
				nMessageNum	= data.nMessageNum;
				nCount		= data.nCount;
				htMessage	= data.htMessage;
				if ( data.sMessage != null)
				{
					sMessage	= (SMessage[])data.sMessage.Clone();
				}
				else
				{
					sMessage = null;
				}
				nExKindNo	= data.nExKindNo;
			}

			/// <summary>Titleを取得/格納します。</summary>
			public string Title
			{
				get
				{
					return szTitle;
				}
				set
				{
					szTitle = value;
				}
			}

			/// <summary>RasNo を取得/格納します。</summary>
			public int RasNo
			{
				get
				{
					return szRasNo;
				}
				set
				{
					szRasNo = value;
				}
			}

			/// <summary>Offsetを取得/格納します。</summary>
			public int Offset
			{
				get
				{
					return nOffset;
				}
				set
				{
					nOffset = value;
				}
			}

			/// <summary>Size を取得/格納します。</summary>
			public int Size
			{
				get
				{
					return nSize;
				}
				set
				{
					nSize = value;
				}
			}

			/// <summary>Dumpを取得/格納します。</summary>
			public bool Dump
			{
				get
				{
					return bDump;
				}
				set
				{
					bDump = value;
				}
			}

			/// <summary>Indicateを取得/格納します。</summary>
			public bool Indicate
			{
				get
				{
					return bIndicate;
				}
				set
				{
					bIndicate = value;
				}
			}

			/// <summary>MessageNum を取得/格納します。</summary>
			public int MessageNum
			{
				get
				{
					return nMessageNum;
				}
				set
				{
					nMessageNum = value;
				}
			}

			/// <summary>Count を取得/格納します。</summary>
			public int Count
			{
				get
				{
					return nCount;
				}
				set
				{
					nCount = value;
				}
			}

			/// <summary>Message を取得/格納します。</summary>
			public Hashtable Message
			{
				get
				{
					return htMessage;
				}
				set
				{
					htMessage = value;
				}
			}

			/// <summary>ExKindNo を取得/格納します。</summary>
			public int ExKindNo
			{
				get
				{
					return nExKindNo;
				}
				set
				{
					nExKindNo = value;
				}
			}
		} // public SrasData

		/// <summary>障害調査支援情報本体</summary>
		public struct SMessage
		{
			/// <summary>BitNoを指します。</summary>
			public int		nBitNo;
			/// <summary>Messageを指します。</summary>
			public string	szMessage;

			public SMessage(SMessage data)
			{
				szMessage	= data.szMessage;
				nBitNo		= data.nBitNo;
			}

			/// <summary>Message を取得/格納します。</summary>
			public string Message
			{
				get
				{
					return szMessage;
				}
				set
				{
					szMessage = value;
				}
			}

			/// <summary>BitNo を取得/格納します。</summary>
			public int BitNo
			{
				get
				{
					return nBitNo;
				}
				set
				{
					nBitNo = value;
				}
			}
		} // public SMessage

		/// <summary>障害調査支援情報本体</summary>
		public struct SDetailsRasData
		{
			/// <summary>Startを指します。</summary>
			public int				nStart;
			/// <summary>Endを指します。</summary>
			public int				nEnd;
			/// <summary>Sizeを指します。</summary>
			public int				nSize;
			/// <summary>Wordを指します。</summary>
			public SWordData[]		aWordData;

			/// <summary>
			/// Clones the word array. Its struct elements are copied, though the arrays and tables
			/// they hold stay shared.
			/// </summary>
			public SDetailsRasData(SDetailsRasData data)
			{
				nStart		= data.nStart;
				nEnd		= data.nEnd;
				nSize		= data.nSize;
				if ( data.aWordData != null)
				{
					aWordData	= (SWordData[])data.aWordData.Clone();
				}
				else
				{
					aWordData = null;
				}
			}
		} // public SDetailsRasData

		/// <summary>障害調査支援情報本体</summary>
		public struct SWordData
		{
			/// <summary>Startを指します。</summary>
			public int				nStart;
			/// <summary>Endを指します。</summary>
			public int				nEnd;
			/// <summary>Sizeを指します。</summary>
			public int				nSize;
			/// <summary>Titleを指します。</summary>
			public string			szTitle;
			/// <summary>Messageを指します。</summary>
			public Hashtable		htMessage;
			/// <summary>Bitを指します。</summary>
			public SBitData[]		aBitData;

			/// <summary>
			/// Clones the bit array but shares the message Hashtable with the source.
			/// </summary>
			public SWordData(SWordData data)
			{
				nStart		= data.nStart;
				nEnd		= data.nEnd;
				nSize		= data.nSize;
				szTitle		= data.szTitle;
				htMessage	= data.htMessage;
				if ( data.aBitData != null)
				{
					aBitData	= (SBitData[])data.aBitData.Clone();
				}
				else
				{
					aBitData = null;
				}
			}
		} // public SWordData

		/// <summary>障害調査支援情報本体</summary>
		public struct SBitData
		{
			/// <summary>Startを指します。</summary>
			public int				nStart;
			/// <summary>Endを指します。</summary>
			public int				nEnd;
			/// <summary>Sizeを指します。</summary>
			public int				nSize;
			/// <summary>Titleを指します。</summary>
			public string			szTitle;
			/// <summary>Messageを指します。</summary>
			public Hashtable		htMessage;

			/// <summary>
			/// Shares the message Hashtable with the source.
			/// </summary>
			public SBitData(SBitData data)
			{
				nStart		= data.nStart;
				nEnd		= data.nEnd;
				nSize		= data.nSize;
				szTitle		= data.szTitle;
				htMessage	= data.htMessage;
			}
		} // public SBitData

		/// <summary>障害調査支援情報本体</summary>
		public struct SMessageSet
		{
			/// <summary>障害調査支援メッセージを指します。</summary>
			public string 				szMessage;
			/// <summary>RasNoを指します。</summary>
			public int 					nRasNo;

			public SMessageSet(SMessageSet data)
			{
				szMessage	= data.szMessage;
				nRasNo		= data.nRasNo;
			}

			/// <summary>障害調査支援メッセージを取得/格納します。</summary>
			public string Message
			{
				get
				{
					return szMessage;
				}
				set
				{
					szMessage = value;
				}
			}

			/// <summary>RasNoを取得/格納します。</summary>
			public int RasNo
			{
				get
				{
					return nRasNo;
				}
				set
				{
					nRasNo = value;
				}
			}
		} // public SMessageSet

		/// <summary>接続設定</summary>
		public struct ConnectSetting
		{
			public UInt16 Type;							
			public byte MethodOfConnect;
			public UInt16 ConnectID;

			public ConnectSetting(ConnectSetting data)
			{
				Type			= data.Type;
				MethodOfConnect	= data.MethodOfConnect;
				ConnectID		= data.ConnectID;
			}
		} // public ConnectSetting

		/// <summary>エラー発生部位格納バッファ</summary>
		public struct SErrorSlotNo
		{
			/// <summary>バイナリデータを指します。</summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = ( 16 * 64 ) )]
			public int[,] aIOM_RIOno;

			/// <summary>
			/// SizeConst gives 16 * 64 = 1024 elements for marshalling. The copy clones the
			/// two-dimensional array, so its values are independent.
			/// </summary>
			public SErrorSlotNo(SErrorSlotNo data)
			{
				if ( data.aIOM_RIOno != null)
				{
					aIOM_RIOno	= (int[,])data.aIOM_RIOno.Clone();
				}
				else
				{
					aIOM_RIOno = null;
				}
			}
		} // public SErrorSlotNo

	} // public class CFailureDiagnosis
} // namespace CONFIGTOOL
