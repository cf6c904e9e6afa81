/*
 * Reads SYSDEF binary definition files and applies their contents to the nodes of a CNATreeView.
 * The base class holds the paths, the tree view and a range of file numbers. AllParse builds each
 * file name from m_SysDefNo plus m_Cnt and passes every file that exists to the virtual Parse,
 * which the subclasses override. CSysdef80BinaryConvert walks a nested NA/slot/module layout and
 * marks nodes as held when held input or output bytes are nonzero. CSysdef18BinaryConvert reads
 * one file per task level and attaches IOGroup entries built from input and output areas to nodes,
 * in sorted tree order. init must run before AllParse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ConfigConvert.NetworkAdapter;
using ConfigConvert.Common;
using ConfigConvert.Expert;
using CONFIGTOOL;



namespace ConfigConvert.Expert
{
	/// <summary>
	/// SYSDEF解析クラス
	/// </summary>
	public class CSysdefBinaryConvert
	{
		/// <summary>
		/// SYSDEFのPath
		/// </summary>
		protected string m_SourcePath = null;

		/// <summary>
		/// 作成ファイルのPath
		/// </summary>
		protected string m_DestPath = null;

		/// <summary>
		/// Set by init. Parse looks nodes up through it and updates them; init casts its TreeView
		/// argument to CNATreeView, so any other TreeView type throws there.
		/// </summary>
		protected CNATreeView m_pTreeView = null;

		/// <summary>
		/// First file number; m_Cnt is added to it to form the two-digit hex suffix of each file
		/// name.
		/// </summary>
		protected int m_SysDefNo = 0;

		/// <summary>
		/// Number of consecutive file numbers that AllParse tries.
		/// </summary>
		protected int m_SysDefCnt = 1;

		/// <summary>
		/// Index of the file being parsed, visible to subclasses while Parse runs;
		/// CSysdef18BinaryConvert uses it as the task level.
		/// </summary>
		protected int m_Cnt = 0;

		/// <summary>
		/// When true, files are looked up under an R subfolder of m_SourcePath.
		/// </summary>
		protected bool m_ResourceFolderFlg = false;

		/// <summary>
		/// When true, AllParse returns 0 instead of -1 if none of the files exist.
		/// </summary>
		protected bool m_NoFile = false;



		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSysdefBinaryConvert()
		{
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public Boolean init(TreeView pTreeView, String SourcePath, String DestPath)
		{
			this.m_SourcePath = SourcePath;
			this.m_DestPath = DestPath;
			this.m_pTreeView = (CNATreeView)pTreeView;

			return true;
		}

		/// <summary>
		/// 解析
		/// </summary>
		public long AllParse()
		{
			long lRet = 0;
			String SysDefFilePath = null;
			bool FileExist_Flg = false;

			// Reset so every call starts again from the first file number.
			m_Cnt = 0;
			while (m_Cnt < m_SysDefCnt)
			{
				SysDefFilePath = makeSysdefFilePath();

				// A missing file is skipped without error; absence is only reported when the whole
				// range is missing.
				if (File.Exists(SysDefFilePath))
				{
					FileExist_Flg = true;

					lRet = Parse(SysDefFilePath);

					// A negative Parse result stops the loop, and later files are not parsed.
					if (0 > lRet)
					{
						return lRet;
					}
				}

				m_Cnt++;
			}

			// No file found and m_NoFile set gives 0, no file found otherwise gives -1, and
			// otherwise the last Parse result is returned.
			if ((false == FileExist_Flg) && (true == m_NoFile))
			{
				lRet = 0;
				return lRet;
			}
			else if (false == FileExist_Flg)
			{
				lRet = -1;
				return lRet;
			}

			return lRet;
		}

		/// <summary>
		/// SYSDEFファイルパス作成
		/// </summary>
		public string makeSysdefFilePath()
		{
			String str = null;
			String SysDefFilePath;

			// X2 gives two uppercase hex digits, e.g. m_SysDefNo 0x18 with m_Cnt 2 gives
			// "SYSDEF1A.BDF".
			str = string.Format("SYSDEF{0:X2}.BDF", (m_SysDefNo + m_Cnt));

			if (false == m_ResourceFolderFlg)
			{
				// No separator is inserted, so m_SourcePath must already end with one for this
				// case.
				SysDefFilePath = m_SourcePath + str;
			}
			else
			{
				// E.g. source path "C:\a" gives "C:\a\R\SYSDEF80.BDF".
				SysDefFilePath = m_SourcePath + @"\R\" + str;
			}

			return SysDefFilePath;
		}

		/// <summary>
		/// 解析
		/// </summary>
		protected virtual long Parse(String SysDefFilePath)
		{
			// The base version fails, so a plain CSysdefBinaryConvert makes AllParse return -1 as
			// soon as a file exists.
			return -1;
		}

	}

	/// <summary>
	/// SYSDEF80解析クラス
	/// </summary>
	public class CSysdef80BinaryConvert : CSysdefBinaryConvert
	{
		#region 構造体
		/// <summary>
		/// File header, 10 bytes; m_NACount is the number of NA records that follow.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 10)]
		internal struct NAIONetworkHoldActHeader
		{
			[FieldOffset(0)]
			internal ushort m_SysDefNo;
			[FieldOffset(2)]
			internal ushort m_AllSize;
			[FieldOffset(4)]
			internal uint m_Rivision;
			[FieldOffset(8)]
			internal ushort m_NACount;
		}

		/// <summary>
		/// Per NA record; m_SlotCount slot records follow it.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 4)]
		internal struct NAHoldActInfo
		{
			[FieldOffset(0)]
			internal ushort m_NANo;
			[FieldOffset(2)]
			internal ushort m_SlotCount;
		}

		/// <summary>
		/// Per slot record; m_HoldModuleCount module records follow it.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 4)]
		internal struct NASlotHoldActInfo
		{
			[FieldOffset(0)]
			internal ushort m_SlotNo;
			[FieldOffset(2)]
			internal ushort m_HoldModuleCount;
		}

		/// <summary>
		/// Per module record; m_ISize is the input size in 16-bit words. The record is followed by
		/// the input bytes, a 2-byte output word count and the output bytes.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct NANodeHoldActInfo
		{
			[FieldOffset(0)]
			internal ushort m_NodeNo;
			[FieldOffset(2)]
			internal ushort m_IOMNo;
			[FieldOffset(4)]
			internal ushort m_Type;
			[FieldOffset(6)]
			internal ushort m_ISize;
		}
		#endregion




		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSysdef80BinaryConvert()
		{
			// A single file, SYSDEF80.BDF, in the R folder.
			this.m_SysDefNo = 0x80;
			this.m_SysDefCnt = 1;
			this.m_ResourceFolderFlg = true;
		}

		/// <summary>
		/// 解析
		/// </summary>
		protected override long Parse(String SysDefFilePath)
		{
			long lRet = 0;

			NAIONetworkHoldActHeader NANeHdr = new NAIONetworkHoldActHeader();
			NAHoldActInfo NAHoldInfo = new NAHoldActInfo();
			NASlotHoldActInfo NASlotHoldInfo = new NASlotHoldActInfo();
			NANodeHoldActInfo NANodeHoldInfo = new NANodeHoldActInfo();

			// Read offset into the file; each BinaryToStruct result and each copied area advances
			// it, so reads must stay in file order.
			int iFilesPntr = 0;
			CConvertNode pNode = null;

			int ISize;
			byte[] InputAry = null;
			byte[] OutputAry = null;

			byte[] HoldNumberary = new byte[2];

			bool bHoldFlg = false;

			// The whole file is held in memory and read by offset.
			Byte[] SysDefAryF = File.ReadAllBytes(SysDefFilePath);

			NANeHdr = new NAIONetworkHoldActHeader();
			iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NANeHdr); // IONW保留情報ヘッダー読込

			for (int iNACnt = 0; iNACnt < NANeHdr.m_NACount; iNACnt++)
			{
				NAHoldInfo = new NAHoldActInfo();
				iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NAHoldInfo); // NA保留情報読込

				for (int iSlotCnt = 0; iSlotCnt < NAHoldInfo.m_SlotCount; iSlotCnt++)
				{
					NASlotHoldInfo = new NASlotHoldActInfo();
					iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NASlotHoldInfo); // NAスロット保留情報読込

					pNode = m_pTreeView.getRemoteIOMasterNode(NAHoldInfo.m_NANo, NASlotHoldInfo.m_SlotNo);
					if (null == pNode)
					{
						continue;
					}
					// For model code 147, node numbers in the file are per slot and are shifted to
					// a number across all slots.
					if (147 == pNode.RepresentativeModelCode)
					{
						for (int iModuleCnt = 0; iModuleCnt < NASlotHoldInfo.m_HoldModuleCount; iModuleCnt++)
						{
							NANodeHoldInfo = new NANodeHoldActInfo();

							iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NANodeHoldInfo); // NAモジュール保留情報読込

							// E.g. slot 2, node 5 gives 5 + 64 = 69; slot 1 leaves the number
							// unchanged.
							NANodeHoldInfo.m_NodeNo = (ushort)(NANodeHoldInfo.m_NodeNo + ((NASlotHoldInfo.m_SlotNo - 1) * 64));

							pNode = m_pTreeView.getTLinkNode(NAHoldInfo.m_NANo, NANodeHoldInfo.m_NodeNo);
							// For link kind 15, the target is the I/O node under the link, chosen
							// by IOM number.
							if (15 == ((CConvertTLinkNode)pNode).TLinkKind)
							{
								pNode = m_pTreeView.getFtlNode(NAHoldInfo.m_NANo, NANodeHoldInfo.m_NodeNo, NANodeHoldInfo.m_IOMNo);
							}
	
							InputAry = null;
							// Words to bytes, e.g. m_ISize 3 copies 6 bytes and advances the
							// offset by 6.
							ISize = (NANodeHoldInfo.m_ISize * 2);
							bHoldFlg = false;
							if (0 < ISize)
							{
								InputAry = new byte[ISize];
								Array.Copy(SysDefAryF, iFilesPntr, InputAry, 0, ISize);
								iFilesPntr += (int)ISize;

								// Any nonzero byte means held, and the scan stops at the first
								// one.
								for (int i = 0; ISize > i; i++)
								{
									if (InputAry[i] >= 0x01)
									{
										bHoldFlg = true;
										break;
									}
								}
							}

							Array.Copy(SysDefAryF, iFilesPntr, HoldNumberary, 0, HoldNumberary.Length); // 出力エリア情報ヘッダー読込
							iFilesPntr += HoldNumberary.Length;

							OutputAry = null;
							// The 2-byte word count is read with BitConverter in machine byte
							// order as a signed value; a count of zero or below reads no output
							// bytes.
							ISize = (BitConverter.ToInt16(HoldNumberary, 0) * 2);
							if (0 < ISize)
							{
								OutputAry = new byte[ISize];
								Array.Copy(SysDefAryF, iFilesPntr, OutputAry, 0, ISize);
								iFilesPntr += (int)ISize;
								// The output bytes are consumed even when input already set the
								// flag, so the offset stays aligned for the next record.
								if (false == bHoldFlg)
								{
									for (int i = 0; ISize > i; i++)
									{
										if (OutputAry[i] >= 0x01)
										{
											bHoldFlg = true;
											break;
										}
									}
								}
							}
							// A link or I/O node with any nonzero held data is held.
							if (bHoldFlg)
							{
								// Hold is only ever set to true here, on the link node or on its
								// I/O node, whichever the lookup returned.
								if (pNode is CConvertTLinkNode)
								{
									((CConvertTLinkNode)pNode).Hold = true;
								}
								else
								{
									((CConvertIONode)pNode).Hold = true;
								}
							}
						}

					}
					else if (148 == pNode.RepresentativeModelCode || 178 == pNode.RepresentativeModelCode)
					{
						for (int iModuleCnt = 0; iModuleCnt < NASlotHoldInfo.m_HoldModuleCount; iModuleCnt++)
						{
							NANodeHoldInfo = new NANodeHoldActInfo();
							iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NANodeHoldInfo); // NAモジュール保留情報読込

							// For model codes 148 and 178, the module is found by NA, slot, node
							// and IOM numbers, with no node offset.
							pNode = m_pTreeView.getIONode(NAHoldInfo.m_NANo, NASlotHoldInfo.m_SlotNo, NANodeHoldInfo.m_NodeNo, NANodeHoldInfo.m_IOMNo);

							InputAry = null;
							ISize = (NANodeHoldInfo.m_ISize * 2);
							((CConvertIPU2IONode)pNode).Hold = (byte) 0;
							if (0 < ISize)
							{
								InputAry = new byte[ISize];
								Array.Copy(SysDefAryF, iFilesPntr, InputAry, 0, ISize);
								iFilesPntr += (int)ISize;


								for (int i = 0; ISize > i; i++)
								{
									if (InputAry[i] >= 0x01)
									{
										((CConvertIPU2IONode)pNode).Hold = (byte)1;
										break;
									}
								}
							}

							Array.Copy(SysDefAryF, iFilesPntr, HoldNumberary, 0, HoldNumberary.Length); // 出力エリア情報ヘッダー読込
							iFilesPntr += HoldNumberary.Length;

							OutputAry = null;
							ISize = (BitConverter.ToInt16(HoldNumberary, 0) * 2);
							if (0 < ISize)
							{
								OutputAry = new byte[ISize];
								Array.Copy(SysDefAryF, iFilesPntr, OutputAry, 0, ISize);
								iFilesPntr += (int)ISize;
								// The output scan is skipped once input has already set Hold to 1.
								if (1 != ((CConvertIPU2IONode)pNode).Hold)
								{
									for (int i = 0; ISize > i; i++)
									{
										if (OutputAry[i] >= 0x01)
										{
											((CConvertIPU2IONode)pNode).Hold = (byte)1;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			return lRet;
		}
	}

	/// <summary>
	/// SYSDEF18解析クラス
	/// </summary>
	public class CSysdef18BinaryConvert : CSysdefBinaryConvert
	{
		#region 構造体
		/// <summary>
		/// Leading ESX area; its input and output sizes are in words and are only used to skip it.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		internal struct ESXIOGroupHeader
		{
			[FieldOffset(0)] internal ushort m_SysDefNo;
			[FieldOffset(2)] internal ushort m_AllSize;
			[FieldOffset(4)] internal ushort m_ESXInputSize;
			[FieldOffset(6)] internal ushort m_ESXOutputSize;
		}

		/// <summary>
		/// Header of the NA list; m_NACount gives the number of size records, one read per NA.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		internal struct NAIOGroupHeader
		{
			[FieldOffset(0)]	// NA総数
			internal ushort m_NACount;
			[FieldOffset(2)]	// 予備
			internal ushort m_Rsv1;
		}

		/// <summary>
		/// Per NA sizes; m_NAOutputSize * 2 is the byte distance from an input area to its matching
		/// output area.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		internal struct NAIOGroupSizeInfo
		{
			[FieldOffset(0)]	// NA側入力エリアサイズ
			internal ushort m_NAInputSize;
			[FieldOffset(2)]	// NA側出力エリアサイズ
			internal ushort m_NAOutputSize;
		}
		#endregion

		#region メンバ変数
		/// <summary>
		/// Set to m_Cnt at the start of Parse and copied into each IOGroup as IOlv.
		/// </summary>
		int m_TaskLv = 0;		// タスクレベル

		/// <summary>
		/// IOGパラメータをIPU2を直で
		/// </summary>
		public bool m_bIsDirectIPU2;
		#endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSysdef18BinaryConvert()
		{
			// Six files, SYSDEF18.BDF to SYSDEF1D.BDF, in the R folder, one per task level 0 to 5.
			this.m_SysDefNo = 0x18; // SYSDEF24~30
			this.m_SysDefCnt = 6;
			this.m_ResourceFolderFlg = true;
		}

		/// <summary>
		/// 解析
		/// </summary>
		protected override long Parse(String SysDefFilePath)
		{
			long lRet = 0;

			ESXIOGroupHeader ESXIOHdr = new ESXIOGroupHeader();
			NAIOGroupHeader NANeHdr = new NAIOGroupHeader();
			NAIOGroupSizeInfo NAIOHdr = new NAIOGroupSizeInfo();
			List<CConvertNode> pTmpList = null;
			CConvertNode pParentNode = null;
			CConvertNode pIOGPNode = null;

			int iFilesPntr = 0;
			int AreaSizeUp = 0;
			int AreaSize = 0;
			m_TaskLv = m_Cnt;
			Byte[] SysDefAryF = File.ReadAllBytes(SysDefFilePath);

			// ESX分読み飛ばし(ESX－小型タイプのみしかないためESXはないので読み飛ばす)
			ESXIOHdr = new ESXIOGroupHeader();
			iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref ESXIOHdr);		// ESX-小型IO情報ヘッダー
			// E.g. 4 input words and 2 output words skip 12 bytes.
			iFilesPntr += (ESXIOHdr.m_ESXInputSize + ESXIOHdr.m_ESXOutputSize) * 2;		// IO情報

			// NA.モジュールIOGパラメータ読込開始
			NANeHdr = new NAIOGroupHeader();
			iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NANeHdr);		// NAリストヘッダー情報

			// NA順にソート
			m_pTreeView.sortNAList();

			// NA分ループ
			for (int iNACnt = 0; iNACnt < NANeHdr.m_NACount; iNACnt++)
			{
				// NODE取得
				pParentNode = (CConvertNANode) m_pTreeView.NANodeList[iNACnt];

				NAIOHdr = new NAIOGroupSizeInfo();
				iFilesPntr += CConvertFunc.BinaryToStruct(SysDefAryF, iFilesPntr, ref NAIOHdr);		// NAリスト情報

				// TLink node list sort
				m_pTreeView.sortTLinkList();

				// NODE順にソート
				foreach (var pNode in m_pTreeView.TLinkNodeList)
				{
					// Per link-node byte total, used to decide whether padding follows its block.
					AreaSizeUp = 0;
					// Kinds 12 and 15 read one area per child node in sorted order; kind 1 reads
					// one area for the node itself; other kinds consume no bytes.
					switch(((CConvertTLinkNode) pNode).TLinkKind)
					{
						case 12:
						case 15:
							pTmpList = m_pTreeView.sortConvertNode(pNode);
							foreach (var childNode in pTmpList)
							{
								// Returns the bytes taken from the input side; only that amount
								// advances the offset, because output areas sit at a fixed
								// distance.
								AreaSize = makeIOGroupInfo(SysDefAryF, iFilesPntr, (NAIOHdr.m_NAOutputSize * 2), childNode);
								AreaSizeUp += AreaSize;
								iFilesPntr += AreaSize;
							}
							// サイズが奇数の場合余白が入る
							if ((AreaSizeUp / 2 % 2) == 0)
							{
								// An even word total has no padding, so the loop moves on to the
								// next link node.
								continue;
							}
							// An odd word total is followed by 2 padding bytes, e.g. 3 words = 6
							// bytes, 6 / 2 % 2 = 1, so the offset grows by 8 in all.
							iFilesPntr += 2;
							break;

						case 1:
							AreaSize = makeIOGroupInfo(SysDefAryF, iFilesPntr, (NAIOHdr.m_NAOutputSize * 2), pNode);
							iFilesPntr += AreaSize;
							// Same padding rule for a single kind-1 node.
							if((AreaSize / 2 % 2) == 0)
							{
								continue;
							}
							iFilesPntr += 2;
							break;
					}
				}

				// MECHATROLINK RDI対応-直ぶらさげ
				for(int ndx = 1; 2 >= ndx; ndx++)
				{
					// Slots 1 and 2 of this NA are checked for a remote I/O master whose I/O nodes
					// hang directly below it.
					pIOGPNode = m_pTreeView.getRemoteIOMasterNode(pParentNode.No, ndx);
					if(null == pIOGPNode)
					{
						continue;
					}

					// Only model codes 148 and 178 have such nodes here.
					if( (148 != pIOGPNode.RepresentativeModelCode) && (178 != pIOGPNode.RepresentativeModelCode) )
					{
						continue;
					}
					foreach( CConvertTLinkNode tmpNode in pIOGPNode.Nodes )
					{
						AreaSizeUp = 0;
						foreach( CConvertIPU2IONode ngpNode in tmpNode.Nodes )
						{
							// Only IPU2 nodes at Possition 5 or higher carry IOG areas in the
							// file.
							if( 5 <= ngpNode.Possition )
							{
								AreaSize = makeIOGroupInfo(SysDefAryF, iFilesPntr, (NAIOHdr.m_NAOutputSize * 2), ngpNode);
								AreaSizeUp += AreaSize;
								iFilesPntr += AreaSize;
							}
						}
						// Same odd-word padding rule, applied to each link node's block.
						if( 0 != ((AreaSizeUp/2) % 2) )
						{
							iFilesPntr += 2;
						}
					}
				}
			}


			return lRet;
		}

		/// <summary>
		/// IOGパラメータ設定
		/// </summary>
		private int makeIOGroupInfo(Byte[] BinaryAry, int Index, int OutputAreaIndex, CConvertNode pNode)
		{
			// The word counts come from whichever of the three node types pNode is; any other type
			// leaves them 0, so the method reads and returns 0 bytes.
			int intNetStationIn		= 0;				// NA側入力ワード数
			int intNetStationOut	= 0;				// NA側出力ワード数
			int IOGParaSize			= 0;				// IOGパラメータサイズ
			int IOitemParaSize		= 0;				// 出力エリア位置
			CconfigFileReader.IOGroup iOGparamPrts = null;

			if (pNode is CConvertIONode)
			{
				intNetStationIn = ((CConvertIONode)pNode).InputWordNum;
				intNetStationOut = ((CConvertIONode)pNode).OutputWordNum;
			}
			else if (pNode is CConvertTLinkNode)
			{
				intNetStationIn = ((CConvertTLinkNode)pNode).InputWordNum;
				intNetStationOut = ((CConvertTLinkNode)pNode).OutputWordNum;
			}
			else if (pNode is CConvertIPU2IONode)
			{
				intNetStationIn = ((CConvertIPU2IONode)pNode).InputWordNum;
				intNetStationOut = ((CConvertIPU2IONode)pNode).OutputWordNum;
			}

			// 使用するバイナリーの量を算出
			IOGParaSize = intNetStationIn + intNetStationOut;
			// E.g. 2 input and 1 output words give 6 bytes, taken from both the input side and the
			// output side.
			IOGParaSize *= 2;

			// IOGPartsを作る
			iOGparamPrts = new CconfigFileReader.IOGroup();
			iOGparamPrts.IOlv = m_TaskLv;

			// IOin and IOout are set only when the node has words in that direction.
			if (intNetStationIn > 0) iOGparamPrts.IOin = 1;
			if (intNetStationOut > 0) iOGparamPrts.IOout = 1;

			// 16ビットⅠlist入力エリアを切り出してビット列を作る。
			// IOGPartsに設定する。
			Byte[] iNetStationInputBinaryAry = new byte[IOGParaSize];
			// The input-side slice starts at Index and is IOGParaSize bytes long.
			Array.Copy(BinaryAry, Index, iNetStationInputBinaryAry, 0, IOGParaSize);
			String NetStationInputBitStr = CConvertFunc.makeByteAryStrMiddle(iNetStationInputBinaryAry);
			iOGparamPrts.InBitStr = NetStationInputBitStr;

			// 16ビットQ-list出力エリアを切り出してビット列を作る。
			// IOGPartsに設定する。
			IOitemParaSize = Index + OutputAreaIndex;
			Byte[] iNetStationOutputBinaryAry = new byte[IOGParaSize];
			Array.Copy(BinaryAry, IOitemParaSize, iNetStationOutputBinaryAry, 0, IOGParaSize);
			String NetStationOutputBitStr = CConvertFunc.makeByteAryStrMiddle(iNetStationOutputBinaryAry);
			iOGparamPrts.OutBitStr = NetStationOutputBitStr;

			// 値が設定さているノードを抽出して
			// Nodeのクラスメンバーに取り込む
			if (System.Text.RegularExpressions.Regex.IsMatch(NetStationInputBitStr, @"[1-9a-fA-F]") || System.Text.RegularExpressions.Regex.IsMatch(NetStationOutputBitStr, @"[1-9a-fA-F]"))
			{
				// Only nodes with a nonzero hex digit in either string, and with Implementable
				// false, get the group added.
				if (!pNode.Implementable)
				{
					pNode.IOGroupList.Add(iOGparamPrts);
				}
			}

			// The caller advances its offset by this amount.
			return IOGParaSize;
		}
	}
}
