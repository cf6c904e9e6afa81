/*
 * Declares a COM-visible interface of configuration operations, plus interop types matching native
 * list-view, tree-view and scroll-bar structures. Most ICONFIGTOOL members take a configuration
 * path and return a long; a few return bool or a module record. The structs use sequential layout
 * so fields are marshalled in declaration order, and a delegate type for clipboard events closes
 * the file.
 */
using System;
using System.Runtime.InteropServices;
using CONFIGTOOL.Properties;
namespace CONFIGTOOL
{
/// <summary>
/// ComVisible(true) exposes the interface to COM clients, which bind to members by their order, so
/// new members belong at the end.
/// </summary>
[ComVisible(true)]
public interface ICONFIGTOOL
{
    /// <summary>
    /// One of three run overloads; another adds szExpertPath, and the one with wMode takes nNo and
    /// nNodeType instead of ulNaNo.
    /// </summary>
    long run(string  pszProductInfoPath,
             string  szConfigPath,
             bool   bProtectFlg,
             string  szCallAplName,
             string  szCallAplRevision,
             ulong  ulNaNo);

    /// <summary>
    /// Takes the run parameters plus wExecuteMode, szMapFile and szRasFilePath.
    /// </summary>
    long runRasMode(string  szProductInfoPath,
             string  szConfigPath,
             bool   bProtectFlg,
             string  szCallAplName,
             string  szCallAplRevision,
             ulong  ulNaNo,
             ulong  wExecuteMode,
             string  szMapFile,
             string  szRasFilePath);

    long run(string  pszProductInfoPath,
             string  szConfigPath,
             bool   bProtectFlg,
             string  szCallAplName,
             string  szCallAplRevision,
             ulong  ulNaNo,
             string  szExpertPath);

    /// <summary>
    /// Overloads differ in how the model is given: szModel, nothing, or a category and
    /// representative model byte pair.
    /// </summary>
    long createConfigFile(string  szConfigPath,
                    string  szCallAplName,
                    string  szCallAplRevision,
                    ulong  ulNaNo,
                    string  szModel,
                    string  szUserName);

    long createConfigFile(string  szConfigPath,
                    string  szCallAplName,
                    string  szCallAplRevision,
                    ulong  ulNaNo,
                    string  szUserName);


    long createConfigFile(string  szConfigPath,
                          string  szCallAplName,
                          string  szCallAplRevision,
                          ulong  ulNaNo,
                          byte  byModuleCategoryCode,
                          byte  byRepresentativeModelCode,
                          string  szUserName);

    long deleteConfigFile(string  szConfigPath, ulong  ulNaNo);

    void setCountry(string  szCountry);

    long setIOGroupList(string szConfigPath,
                                ulong ulNaNo,
						        string szInList,
                                string szOutList,
                                string szInIOMList,
                                string szOutIOMList,
                                int nLv);
							
	/// <summary>
	/// Overloaded near the end of the interface with an extra nType argument.
	/// </summary>
	long deleteIOGroupList(string szConfigPath,
                            	 ulong ulNaNo,
								 int	nLv);
	long	setSyukutaiList(
                        string  szConfigPath,
						ulong	ulNaNo,
                        string szNaList,
						string	szSlotList, 
                        string	szRIMList,
						string	szSlotOnOffList
	);

    long deleteSyukutaiList(string  szConfigPath, ulong  ulNaNo);

    long setMountAllModule(string szConfigPath, ulong ulNaNo);
    long setUnMountAllModule(string szConfigPath, ulong ulNaNo);

    long  updateNaInfo(string  szConfigPath,
                        ulong  ulOldNaNo,
                        ulong  ulNewNaNo,
                        string  szUserName,
                        bool   bDmy);

    bool productInfoFileReader(string szFilePath);
    bool setIOGroup(string szConfigPath,
                        ulong ulNaNo,
                        int  nLv,
                        int nInFlg,
                        int nOutFlg,
                        ulong ulTLinkNo,
                        int  nIONo,
                        string  szInBitStr,
                        string  szOutBitStr,
						ushort nSlotNo,
						ushort nNodeType);
    bool openConfigurationXML(string szConfigPath);
    bool saveConfigurationXML(string szConfigPath);

/// <summary>
/// Looked up by the same byte pair that one createConfigFile overload accepts.
/// </summary>
CproductInfoFileReader.SproductModule getModuleData(byte ModuleCategoryCode,
                                                    byte RepresentativeModelCode);

    long chechBeforConvert(string szResPath);
    long run(ulong wMode,
            string pszProductInfoPath,
            string szConfigPath,
            bool bProtectFlg,
            string szCallAplName,
            string szCallAplRevision,
            int nNo,
			int nNodeType);

	long 	setSyukutaiListDirectIPUII(
						string	szConfigPath, 
                        string	szSlotList, 
                        string	szRIMList
	);

	long 	deleteSyukutaiListDirectIPUII(
						string	szConfigPath
	);

	long 	setMountAllModuleDirectIPUII(
						string	szConfigPath 
	);
	long 	setUnMountAllModuleDirectIPUII(
						string	szConfigPath 
	);

	long deleteIOGroupList(string szConfigPath,
                            	 ulong ulNaNo,
								 int	nLv,
								 int	nType);
	/// <summary>
	/// bRewrite is passed by reference so the implementation can hand a flag back alongside the
	/// returned long.
	/// </summary>
	long 	confCheck(
					string	szProductInfoPath, 
					string	szConfigPath, 
					ref bool bRewrite ) ;
}


[StructLayout(LayoutKind.Sequential)]
public struct LVITEM
{
    public uint mask;
    public int iItem;
    public int iSubItem;
    public uint state;
    public uint stateMask;
    /// <summary>
    /// The text is marshalled as a pointer to a character string.
    /// </summary>
    [MarshalAs(UnmanagedType.LPTStr)]
    public string pszText;
    public int cchTextMax;
    public int iImage;
    public uint lParam;
    public int iIndent;
}

[StructLayout(LayoutKind.Sequential)]
public struct TVITEM
{
    public uint mask;
    public IntPtr hItem;
    public uint state;
    public uint stateMask;
    /// <summary>
    /// ByValTStr with SizeConst 80 embeds the text inline as an 80-character buffer, so longer text
    /// is cut to fit with its terminating null.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string pszText;
    public int cchTextMax;
    public int iImage;
    public int iSelectedImage;
    public int cChildren;
    public uint lParam;
    public int iIntegral;
}

#region スクロールバー

[StructLayout(LayoutKind.Sequential)]
public struct SCROLLINFO
{
    /// <summary>
    /// Must hold the size of this struct before it is passed to native scroll functions.
    /// </summary>
    public uint cbSize;
    public uint fMask;
    public int nMin;
    public int nMax;
    public uint nPage;
    public int nPos;
    public int nTrackPos;
}

// スクロールバー、縦横指定
public enum ScrollBarDirection
{
    /// <summary>
    /// Values match the native SB_ selectors: horizontal bar, vertical bar, scroll-bar control, or
    /// both.
    /// </summary>
    SB_HORZ = 0,
    SB_VERT = 1,
    SB_CTL = 2,
    SB_BOTH = 3
}

// 情報フラグ
public enum ScrollInfoMask
{
    SIF_RANGE = 0x1,
    SIF_PAGE = 0x2,
    SIF_POS = 0x4,
    SIF_DISABLENOSCROLL = 0x8,
    SIF_TRACKPOS = 0x10,
    /// <summary>
    /// 0x1 + 0x2 + 0x4 + 0x10 = 0x17, which leaves out SIF_DISABLENOSCROLL.
    /// </summary>
    SIF_ALL = SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS
}

#endregion

/// <summary>
/// Handlers receive the clipboard event data as ClipboardEventArgs.
/// </summary>
public delegate void cbEventHandler(object sender, ClipboardEventArgs ev);
}
