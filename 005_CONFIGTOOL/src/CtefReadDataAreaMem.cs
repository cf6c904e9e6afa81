/*
 * Loads the layout of a set of device memory areas from an INI file and answers queries about it.
 * Two read passes fill private fields through NativeMethods.GetPrivateProfileInt.
 * readDataAreaIniData takes each area's width, ATLimit and AllBackupArea flag, plus the begin
 * offsets of the timer, sum-up, counter, edge, pulse, analog, copy and other blocks in the SFM,
 * HSFM and NRMSFM sections. readDataAreaIniDataLimit takes each area's Begin and Limit entries.
 * The getters return these fields as read, or zero if the matching read method has not run, since
 * the constructor zeroes them. getBackupSize combines the block offsets with the size table built
 * in the constructor to total the retained size for one direction.
 */
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// Each instance holds the values from the last file read. Every read call overwrites all the
    /// fields it touches, so reading a second file replaces the earlier values rather than merging
    /// them.
    /// </summary>
    class CtefReadDataAreaMem
	{
		//##ModelId=4C60EF020396
		enum EScgSfbType
		{
			//##ModelId=4C60EF0204DC
			EScgSfbUndef = 0,			//Other‚Å‚à‚È‚¢
			//##ModelId=4C60EF024343
			EScgSfbTimer = 1,			// timSap‚Ì—ÊŽq‰»’l
			//##ModelId=4C60EF03002B
			EScgSfbSumUp = 2,			// totSap‚Ì—ÊŽq‰»’l
			//##ModelId=4C60EF03039C
			EScgSfbCounter = 3,		// cntSap‚Ì—ÊŽq‰»’l
			//##ModelId=4C60EF040261
			EScgSfbEdge = 4,			// EDGSS/EDGSD
			//##ModelId=4C60EF04037F
			EScgSfbPulse = 5,			// PULSES
			//##ModelId=4C60EF050137
			EScgSfbAnalog1 = 6,		// PIDCont
			//##ModelId=4C60EF0602F6
			EScgSfbAnalog2 = 7,		// PWMOut
			//##ModelId=4C60EF06034C
			EScgSfbAnalog3 = 8,		// RampSotp
			//##ModelId=4C60EF070109
			EScgSfbAnalog4 = 9,		// LLMover
			//##ModelId=4C60EF070370
			EScgSfbCopy = 10,			// COPYSAddr‚ÌŽæ“¾
			//##ModelId=4C60EF080254
			EScgSfbOther = 11,		// ÚŠ²Ó±Ï¸‚Ì‹e—Ê=0
		};

		//##ModelId=4C60EF08035E
		private struct SScgSfbInstSize
		{
			//##ModelId=4C60EF09009C
			public long lDataSize;	//## Œ‹‰ÊŽ®‚Ìfb—p‚ÌŽæ“¾‰Â”\‚ÈúÚ°À²Ù“à‚Ìî•ñ—p‹e—Ê
			//##ModelId=4C60EF090354
			public long lRetainSize;	//## ƒŠƒeƒ“ƒCƒ“ƒXƒ^ƒ“ƒX1‘Î‚Ì‹e—Ê
		};

		/// <summary>
		/// Per-type size table, indexed directly by an EScgSfbType value. The constructor fills it,
		/// and only getBackupSize reads it, using slots 1 to 10.
		/// </summary>
		private SScgSfbInstSize[] astSfbInstSize_SPH2000;
	

		
		/// <summary>
		/// INI section names. Each field group below is read from the section whose constant it
		/// uses. The NRHSFM constant holds the text "NRMSFM", and the fields read from it carry the
		/// _NRM suffix.
		/// </summary>
		private const string psDATAINI_SECTION_HM = ("HM");
		private const string psDATAINI_SECTION_M = ("M");
		private const string psDATAINI_SECTION_IM = ("IM");
		private const string psDATAINI_SECTION_RM = ("RM");
		private const string psDATAINI_SECTION_IRM = ("IRM");
		private const string psDATAINI_SECTION_FM = ("FM");
		private const string psDATAINI_SECTION_SFM = ("SFM");
		private const string psDATAINI_SECTION_CWM = ("CWM");
		private const string psDATAINI_SECTION_CRM = ("CRM");
		private const string psDATAINI_SECTION_CHM = ("CHM");
		private const string psDATAINI_SECTION_RM_EX = ("RM_EX");
		private const string psDATAINI_SECTION_NRHSFM = ("NRMSFM");
		private const string psDATAINI_SECTION_MM = ("MM");
		private const string psDATAINI_SECTION_MRM = ("MRM");
		private const string psDATAINI_SECTION_HFM = ("HFM");
		private const string psDATAINI_SECTION_HSFM = ("HSFM");

		/// <summary>
		/// Keys for the begin offsets of the pulse, four analog and copy blocks. The same keys are
		/// read from the SFM, HSFM and NRMSFM sections into three separate field sets.
		/// </summary>
		private const string psDATAINI_ENTRY_BEGIN_P = ("Begin_P");
		private const string psDATAINI_ENTRY_BEGIN_A1 = ("Begin_A1");
		private const string psDATAINI_ENTRY_BEGIN_A2 = ("Begin_A2");
		private const string psDATAINI_ENTRY_BEGIN_A3 = ("Begin_A3");
		private const string psDATAINI_ENTRY_BEGIN_A4 = ("Begin_A4");
		private const string psDATAINI_ENTRY_BEGIN_COPY = ("Begin_Copy");

		/// <summary>
		/// Holds the same text as psDATAINI_SECTION below, so both name one section.
		/// </summary>
		private const string psDATAINI_SECTION_PROFILE = ("Profile");


		/// <summary>
		/// Key read in the M, RM, MM, MRM and FM sections; any nonzero value there turns the
		/// matching m_AllBackupArea flag on.
		/// </summary>
		private const string	pszEntryAllBackupArea	 = ("AllBackupArea");

		private const string psDATAINI_ENTRY_BEGIN = ("Begin");
		private const string psDATAINI_ENTRY_WIDTH = ("Width");
		private const string psDATAINI_ENTRY_LIMIT = ("Limit");
		private const string psDATAINI_ENTRY_ATLIMIT = ("ATLimit");
		/// <summary>
		/// Keys for the timer, sum-up, counter, edge and other block offsets. Together with the
		/// pulse, analog and copy keys above, they mark the consecutive boundaries that
		/// getBackupSize subtracts.
		/// </summary>
		private const string psDATAINI_ENTRY_BEGIN_T = ("Begin_T");
		private const string psDATAINI_ENTRY_BEGIN_A = ("Begin_A");
		private const string psDATAINI_ENTRY_BEGIN_C = ("Begin_C");
		private const string psDATAINI_ENTRY_BEGIN_D = ("Begin_D");
		private const string psDATAINI_ENTRY_BEGIN_O = ("Begin_O");

		private const int PLC_TEF_DATAINI_DEFAULTRETVALUE = (0);



		private const string psDATAINI_SECTION = ("Profile");
		private const string psDATAINI_ENTRY = ("MaxSizeOfCopyarea");
		/// <summary>
		/// Fallback for MaxSizeOfCopyarea when the Profile section lacks that key, so
		/// getTotalWordNum returns 327680 for a file without it.
		/// </summary>
		private const int PLC_SYS_MAX_BACKUP_DEF = (327680);
		

		private string pszEntryOldFormat;

		/// <summary>
		/// The constructor does not set this field, so it keeps the default zero until
		/// readDataAreaIniData runs.
		/// </summary>
		private ulong m_dwTotalWordNum;
		private ulong m_dwHMAWordNum;
		private ulong m_dwMAWordNum;
		private ulong m_dwIMAWordNum;
		private ulong m_dwRMAWordNum;
		private ulong m_dwIRMAWordNum;
		private ulong m_dwFMAWordNum;
		private ulong m_dwSFMAWordNum;
		private ulong m_dwCWMWordNum;
		private ulong m_dwCRMWordNum;
		private ulong m_dwCHMWordNum;
		/// <summary>
		/// Block begin offsets inside the SFM section. getBackupSize uses them as boundaries for
		/// any nType other than 0.
		/// </summary>
		private ulong m_dwBegin_T;
		private ulong m_dwBegin_A;
		private ulong m_dwBegin_C;
		private ulong m_dwBegin_D;
		private ulong m_dwBegin_O;
		private ulong m_dwBegin_CWM;
		private ulong m_dwBegin_CRM;
		private ulong m_dwBegin_CHM;
		private ulong m_dwATLimit_HM;
		private ulong m_dwATLimit_M;
		private ulong m_dwATLimit_IM;
		private ulong m_dwATLimit_RM;
		private ulong m_dwATLimit_RM_EX;
		private ulong m_dwATLimit_IRM;
		private ulong m_dwATLimit_FM;
		private ulong m_dwATLimit_SFM;
		private ulong m_dwATLimit_MM;
		private ulong m_dwATLimit_MRM;
		private ulong m_dwATLimit_CWM;
		private ulong m_dwATLimit_CRM;
		private ulong m_dwATLimit_CHM;
		private ulong m_dwMMAWordNum;
		private ulong m_dwMRMAWordNum;
		private ulong m_dwHFMAWordNum;
		private ulong m_dwHSFMAWordNum;
		/// <summary>
		/// Block begin offsets inside the HSFM section. getBackupSize uses them when nType is 0.
		/// </summary>
		private ulong m_dwBegin_TR;
		private ulong m_dwBegin_AR;
		private ulong m_dwBegin_CR;
		private ulong m_dwBegin_DR;
		private ulong m_dwBegin_OR;
		/// <summary>
		/// Offsets read from the NRMSFM section, which parallels the HSFM set above.
		/// </summary>
		private ulong m_dwBegin_TR_NRM;
		private ulong m_dwBegin_AR_NRM;
		private ulong m_dwBegin_CR_NRM;
		private ulong m_dwBegin_DR_NRM;
		private ulong m_dwBegin_OR_NRM;
		private ulong m_dwHSFMAWordNum_NRM;
		private ulong m_dwPulseR_NRM;
		private ulong m_dwAnalog1R_NRM;
		private ulong m_dwAnalog2R_NRM;
		private ulong m_dwAnalog3R_NRM;
		private ulong m_dwAnalog4R_NRM;
		private ulong m_dwCopyR_NRM;
		/// <summary>
		/// SFM offsets that sit between Begin_D and Begin_O in the chain that getBackupSize walks.
		/// </summary>
		private ulong m_dwPulse;
		private ulong m_dwAnalog1;
		private ulong m_dwAnalog2;
		private ulong m_dwAnalog3;
		private ulong m_dwAnalog4;
		private ulong m_dwCopy;
		/// <summary>
		/// HSFM offsets that sit between Begin_DR and Begin_OR in the send-side chain.
		/// </summary>
		private ulong m_dwPulseR;
		private ulong m_dwAnalog1R;
		private ulong m_dwAnalog2R;
		private ulong m_dwAnalog3R;
		private ulong m_dwAnalog4R;
		private ulong m_dwCopyR;
		private ushort m_wOldFormat;
		/// <summary>
		/// True when the section's AllBackupArea entry is nonzero.
		/// </summary>
		private bool m_AllBackupAreaM;
		private bool m_AllBackupAreaRM;
		private bool m_AllBackupAreaMM;
		private bool m_AllBackupAreaMRM;
		private bool m_AllBackupAreaFM;
		/// <summary>
		/// Begin entries, filled only by readDataAreaIniDataLimit.
		/// </summary>
		private ulong m_wHMABegin;
		private ulong m_wMABegin;
		private ulong m_wIMABegin;
		private ulong m_wRMABegin;
		private ulong m_wRMA_EXBegin;
		private ulong m_wIRMABegin;
		private ulong m_wFMABegin;
		private ulong m_wSFMABegin;
		private ulong m_wMMABegin;
		private ulong m_wMRMABegin;
		/// <summary>
		/// Limit entries, also filled only by readDataAreaIniDataLimit.
		/// </summary>
		private ulong m_wMMALimit;
		private ulong m_wMRMALimit;
		private ulong m_wHMALimit;
		private ulong m_wMALimit;
		private ulong m_wIMALimit;
		private ulong m_wRMALimit;
		private ulong m_wIRMALimit;
		private ulong m_wFMALimit;
		private ulong m_wSFMALimit;

		/// <summary>
		/// Builds the size table and zeroes the fields but reads no file. A caller must run the
		/// read methods before the getters return file values.
		/// </summary>
		public CtefReadDataAreaMem()		//‚±‚Ìˆ—‚Í“ü‚ê‚é‚È
		{
			
			// (int)EScgSfbOther + 1 gives 12 slots, one per enum value from 0 through 11, so a
			// type's value is its index.
			this.astSfbInstSize_SPH2000		= new CtefReadDataAreaMem.SScgSfbInstSize[(int)(CtefReadDataAreaMem.EScgSfbType.EScgSfbOther) + 1];
			// nCnt is advanced only on the lRetainSize line, so both members of each pair land in
			// the same slot. The blocks below must therefore stay in enum order.
			int				nCnt = 0;		//› ª¸ÄÌ‚ÌÝ’èt
			// î•ñ”
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 0;		//	EScgSfbUndef
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 0;	//	“Á‚È‚·‚×‚È‚µ
			// tmrisp‚Ì—ÊŽq‰»’l
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 8;		//	EScgSfbTimer
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 8;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// totSap‚Ì—ÊŽq‰»’l
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 8;		//	EScgSfbSumUp
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 8;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// cntSap‚Ì—ÊŽq‰»’l
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 4;	//	EScgSfbCounter
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 4;		//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// EDGSS/EDGSD
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 2;	//	EScgSfbEdge
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 2;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// PULSES
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 8;		//	EScgSfbPulse
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 8;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// PIDCont
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 10;	//	EScgSfbAnalog1
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 10;		//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			//PWMOut
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 14;		//	EScgSfbAnalog2
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 14;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// RampSotp
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 12;	//	EScgSfbAnalog3
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 12;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// LLMove
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 16;	//	EScgSfbAnalog4
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 16;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// COPYSAddr‚ÌŽæ“¾
			astSfbInstSize_SPH2000[nCnt].lDataSize				= 1;		//	EScgSfbCopy
			astSfbInstSize_SPH2000[nCnt++].lRetainSize			= 1;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			// ÚŠ²ÓÑº¸
			astSfbInstSize_SPH2000[nCnt].lDataSize			= 0;		//	EScgSfbOther
			astSfbInstSize_SPH2000[nCnt++].lRetainSize		= 0;	//	–{‘Ì”»’è—p‚Ì”’l‚ÆŸ‰ñ•Û—p‚Ì”’l
			
			// Zero until readDataAreaIniData replaces these values.
			m_dwHMAWordNum	= (ulong)0;
			m_dwMAWordNum	= (ulong)0;			// M•Ï”
			m_dwIMAWordNum	= (ulong)0;			// I•Ï”
			m_dwRMAWordNum	= (ulong)0;			// R
			m_dwIRMAWordNum	= (ulong)0;			// IR
			m_dwFMAWordNum	= (ulong)0;
			m_dwSFMAWordNum	= (ulong)0;
			m_dwBegin_T    = (ulong)0;
			m_dwBegin_A    = (ulong)0;
			m_dwBegin_C    = (ulong)0;
			m_dwBegin_D    = (ulong)0;
			m_dwBegin_O    = (ulong)0;
			
			m_dwATLimit_HM = (ulong)0;	// HM
			m_dwATLimit_M  = (ulong)0;	// M•Ï”
			m_dwATLimit_IM = (ulong)0;	// I•Ï”
			m_dwATLimit_RM = (ulong)0;	// R
			m_dwATLimit_RM_EX = (ulong)0;	// RAèŒ
			m_dwATLimit_IRM= (ulong)0;	// IR
			m_dwATLimit_FM = (ulong)0;
			m_dwATLimit_SFM = (ulong)0;
			m_dwMMAWordNum	= (ulong)0;			//M•Ï”â‘Î”Ô’n
			m_dwMRMAWordNum	= (ulong)0;			//MRR‰¼‘”
			m_dwHFMAWordNum	= (ulong)0;
			m_dwHSFMAWordNum	= (ulong)0;
			m_dwBegin_TR    = (ulong)0;
			m_dwBegin_AR    = (ulong)0;
			m_dwBegin_CR    = (ulong)0;
			m_dwBegin_DR    = (ulong)0;
			m_dwBegin_OR    = (ulong)0;			//HSFM
			//NRMSFM
			m_dwBegin_TR_NRM    = (ulong)0;
			m_dwBegin_AR_NRM    = (ulong)0;
			m_dwBegin_CR_NRM   = (ulong)0;
			m_dwBegin_DR_NRM    = (ulong)0;
			m_dwBegin_OR_NRM    = (ulong)0;
			m_dwHSFMAWordNum_NRM = (ulong)0;
			//EDGS
			m_dwPulseR_NRM =  (ulong)0;
			m_dwAnalog1R_NRM =  (ulong)0;
			m_dwAnalog2R_NRM =  (ulong)0;
			m_dwAnalog3R_NRM =  (ulong)0;
			m_dwAnalog4R_NRM =  (ulong)0;
			m_dwCopyR_NRM =  (ulong)0;
			//SFM
			m_dwPulse = (ulong)0;
			m_dwAnalog1 = (ulong)0;
			m_dwAnalog2 = (ulong)0;
			m_dwAnalog3 = (ulong)0;
			m_dwAnalog4 = (ulong)0;
			m_dwCopy = (ulong)0;
			//HSFM
			m_dwPulseR  =  (ulong)0;
			m_dwAnalog1R =  (ulong)0;
			m_dwAnalog2R =  (ulong)0;
			m_dwAnalog3R =  (ulong)0;
			m_dwAnalog4R =  (ulong)0;
			m_dwCopyR =  (ulong)0;
			// Zero until readDataAreaIniData reads the Profile entry.
			m_wOldFormat = ((ushort)0);
			// All flags start off. Only a nonzero entry read later sets one.
			m_AllBackupAreaM = (false);
			m_AllBackupAreaRM = (false);
			m_AllBackupAreaMM = (false);
			m_AllBackupAreaMRM = (false);
			m_AllBackupAreaFM = (false);

			// Begin and Limit values stay zero until readDataAreaIniDataLimit runs.
			m_wHMABegin = (ulong)0;
			m_wMABegin = (ulong)0;
			m_wIMABegin = (ulong)0;
			m_wRMABegin = (ulong)0;
			m_wRMA_EXBegin = (ulong)0;
			m_wIRMABegin = (ulong)0;
			m_wFMABegin = (ulong)0;
			m_wSFMABegin = (ulong)0;

			m_wHMALimit  =  (ulong)0;
			m_wMALimit  =  (ulong)0;
			m_wIMALimit  =  (ulong)0;
			m_wRMALimit  =  (ulong)0;
			m_wIRMALimit  =  (ulong)0;
			m_wFMALimit  =  (ulong)0;
			m_wSFMALimit  =  (ulong)0;
			m_wMMALimit  =  (ulong)0;		//MŠ„‚è†“–Ê‚·‚×‚ÄŽgŒû‹Lˆ×ˆæ
			m_wMMABegin  =  (ulong)0;
			m_wMRMALimit  =  (ulong)0;		//MŠ„‚è†“à•”—pMRR‰¼‘”
			m_wMRMABegin  =  (ulong)0;
		}

		/// <summary>
		/// Each key is read independently. A missing key or section falls back to the default
		/// argument, 0 for all but the total, so an absent file leaves most fields at zero.
		/// </summary>
		public bool readDataAreaIniData(string pszFName)
		{
			// Reads MaxSizeOfCopyarea from Profile, falling back to 327680.
			m_dwTotalWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(
				psDATAINI_SECTION,
				psDATAINI_ENTRY,
				PLC_SYS_MAX_BACKUP_DEF,
				pszFName);

			m_dwHMAWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HM, psDATAINI_ENTRY_WIDTH, 0, pszFName);
			m_dwMAWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_M, psDATAINI_ENTRY_WIDTH, 0, pszFName);

			// The IM width is fixed at 0 rather than read, so getIMAWordNum returns 0 whatever the
			// file holds.
			m_dwIMAWordNum = (ulong)0;
			
			m_dwRMAWordNum= CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM, psDATAINI_ENTRY_WIDTH, 0, pszFName);		// R
			// Likewise the IRM width is set to 0 here and in the constructor, so getIRMAWordNum
			// always returns 0.
			m_dwIRMAWordNum = (ulong)0;
			m_dwFMAWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_FM, psDATAINI_ENTRY_WIDTH, 0, pszFName);
			m_dwSFMAWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_WIDTH, 0, pszFName);
			// SFM block offsets, which form the chain for the receive branch of getBackupSize.
			m_dwBegin_T    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_T, 0, pszFName);
			m_dwBegin_A    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_A, 0, pszFName);
			m_dwBegin_C    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_C, 0, pszFName);
			m_dwBegin_D    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_D, 0, pszFName);
			m_dwBegin_O    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_O, 0, pszFName);
			
			// ATLimit per area. IM and IRM get fixed zeros, and RM_EX has its own section.
			m_dwATLimit_HM    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);	// HM
			m_dwATLimit_M    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_M, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);		// M•Ï”
			m_dwATLimit_IM = (ulong)0;
			m_dwATLimit_RM    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);	// R
			m_dwATLimit_RM_EX  =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt( psDATAINI_SECTION_RM_EX, psDATAINI_ENTRY_ATLIMIT , 0, pszFName);	// RAÝŒ
			m_dwATLimit_IRM = (ulong)0;	// IR
			// The ushort cast keeps only the low 16 bits before widening to ulong, e.g. 70000
			// becomes 4464; the same applies to SFM below.
			m_dwATLimit_FM = (ushort)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_FM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);
			m_dwATLimit_SFM = (ushort)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);
			m_dwATLimit_MM = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);
			m_dwATLimit_MRM = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MRM, psDATAINI_ENTRY_ATLIMIT, 0, pszFName);

			// Widths of the MM, MRM, HFM and HSFM areas; only the HFM width has a getter here.
			m_dwMMAWordNum	= CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MM, psDATAINI_ENTRY_WIDTH, 0, pszFName);			//M•Ï”â‘Î”Ô’n
			m_dwMRMAWordNum	= CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MRM, psDATAINI_ENTRY_WIDTH, 0, pszFName);			//MRR‰¼‘”
			m_dwHFMAWordNum	= CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HFM, psDATAINI_ENTRY_WIDTH, 0, pszFName);
			m_dwHSFMAWordNum = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_WIDTH, 0, pszFName);


			// HSFM block offsets, which form the chain for the send branch of getBackupSize.
			m_dwBegin_TR    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_T, 0, pszFName);
			m_dwBegin_AR    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_A, 0, pszFName);
			m_dwBegin_CR    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_C, 0, pszFName);
			m_dwBegin_DR    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_D, 0, pszFName);
			m_dwBegin_OR    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_O, 0, pszFName);
			// The NRMSFM section supplies a parallel set of offsets plus its own width.
			m_dwBegin_TR_NRM    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_T, 0, pszFName);
			m_dwBegin_AR_NRM    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_A, 0, pszFName);
			m_dwBegin_CR_NRM    = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_C, 0, pszFName);
			m_dwBegin_DR_NRM = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_D, 0, pszFName);
			m_dwBegin_OR_NRM = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_O, 0, pszFName);
			m_dwHSFMAWordNum_NRM = CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_WIDTH, 0, pszFName);
			
			//EDGS
			m_dwPulseR_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_P, 0, pszFName);
			m_dwAnalog1R_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_A1, 0, pszFName);
			m_dwAnalog2R_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_A2, 0, pszFName);
			m_dwAnalog3R_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_A3, 0, pszFName);
			m_dwAnalog4R_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_A4, 0, pszFName);
			m_dwCopyR_NRM =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_NRHSFM, psDATAINI_ENTRY_BEGIN_COPY, 0, pszFName);
			//SFMü•ú
			m_dwPulse =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_P, 0, pszFName);
			m_dwAnalog1 =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_A1, 0, pszFName);
			m_dwAnalog2 =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_A2, 0, pszFName);
			m_dwAnalog3 =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_A3, 0, pszFName);
			m_dwAnalog4 =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_A4, 0, pszFName);
			m_dwCopy =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN_COPY, 0, pszFName);
			//HSFM
			m_dwPulseR =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_P, 0, pszFName);
			m_dwAnalog1R =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_A1, 0, pszFName);
			m_dwAnalog2R =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_A2, 0, pszFName);
			m_dwAnalog3R =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_A3, 0, pszFName);
			m_dwAnalog4R =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_A4, 0, pszFName);
			m_dwCopyR =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HSFM, psDATAINI_ENTRY_BEGIN_COPY, 0, pszFName);
			
			m_wOldFormat =(ushort)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(	psDATAINI_SECTION_PROFILE, 
																				pszEntryOldFormat,
																				0,
																				pszFName);
			// The value is read as an integer, so any nonzero number, not only 1, gives true.
			m_AllBackupAreaM = (CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_M, pszEntryAllBackupArea, 0, pszFName)==0 ? false : true);
			m_AllBackupAreaRM = (CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM, pszEntryAllBackupArea, 0, pszFName)==0 ? false : true);
			m_AllBackupAreaMM = (CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MM, pszEntryAllBackupArea, 0, pszFName)==0 ? false : true);
			m_AllBackupAreaMRM = (CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MRM, pszEntryAllBackupArea, 0, pszFName)==0 ? false : true);
			m_AllBackupAreaFM = (CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_FM, pszEntryAllBackupArea, 0, pszFName)==0 ? false : true);
			// Returns true in every case, so a missing file or key is not reported and simply
			// leaves default values.
			return true;
		}
	
		/// <summary>
		/// 327680 after a read with no MaxSizeOfCopyarea key; 0 before any read.
		/// </summary>
		public ulong getTotalWordNum()
		{
			return m_dwTotalWordNum;
		}

		/// <summary>
		/// Width of the HM area from its Width entry; 0 if absent or not yet read.
		/// </summary>
		public ulong getHMAWordNum()
		{
			return m_dwHMAWordNum;
		}
	

		/// <summary>
		/// Width of the M area from its Width entry; 0 if absent or not yet read.
		/// </summary>
		public ulong getMAWordNum()
		{
			return m_dwMAWordNum;
		}
	

		/// <summary>
		/// Always 0, because the field is only ever assigned zero.
		/// </summary>
		public ulong getIMAWordNum()
		{
			return m_dwIMAWordNum;
		}
	

		/// <summary>
		/// Width of the RM area from its Width entry.
		/// </summary>
		public ulong getRMAWordNum()
		{
			return m_dwRMAWordNum;
		}
	

		/// <summary>
		/// Always 0, like the IM width.
		/// </summary>
		public ulong getIRMAWordNum()
		{
			return m_dwIRMAWordNum;
		}
	

		/// <summary>
		/// Width of the FM area; its ATLimit is read separately with a 16-bit cast.
		/// </summary>
		public ulong getFMAWordNum()
		{
			return m_dwFMAWordNum;
		}
	

		/// <summary>
		/// Width of the SFM area as a whole, read separately from the block offsets inside it.
		/// </summary>
		public ulong getSFMAWordNum()
		{
			return m_dwSFMAWordNum;
		}
	
		/// <summary>
		/// Width of the HFM area; no Begin or Limit is read for HFM.
		/// </summary>
		public ulong getHFMAWordNum()
		{
			return m_dwHFMAWordNum;
		}
		/*****************************************************************************/
		// Function      : Querry size of a backup area                         */
		// Title         : getBackupSize                                       */
		// Syntax        : {function} getBackupSize( int nType );              */
		// Parameters    : nType   I    (0:Send(Write) 1:Receive(Read))        */
		// Returns       : ulong  = Backup size                                */
		// Description   : Quarry size of a backup area.                       */
		/*****************************************************************************/
		public ulong getBackupSize(int nType)						//nType=0:‘—M	1=óM
		{
			// Walks the boundaries in the fixed order T, A, C, D, Pulse, Analog1 to Analog4, Copy
			// and O. Each span between neighbours belongs to table slots 1 through 10 in turn.
			ulong	dwCopySize;
			// Only 0 selects the HSFM offsets. Any other value, not only 1, falls to the SFM
			// offsets.
			if (nType==0)		//‘—M
			{
				// Each term is (next begin minus this begin) / data size * retain size. For
				// example, TR=0 and AR=20 give 20/8=2 instances, times 8 = 16. The unsigned
				// subtraction requires each offset to be no smaller than the previous one.
				dwCopySize  = ((this.m_dwBegin_AR		- m_dwBegin_TR)/ (ulong)this.astSfbInstSize_SPH2000[1].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[1].lRetainSize;
				dwCopySize += ((this.m_dwBegin_CR		- m_dwBegin_AR)/ (ulong)this.astSfbInstSize_SPH2000[2].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[2].lRetainSize;
				dwCopySize += ((this.m_dwBegin_DR		- m_dwBegin_CR)/ (ulong)this.astSfbInstSize_SPH2000[3].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[3].lRetainSize;
				// The span from Begin_DR to PulseR uses slot 4, the edge size of 2, so an odd
				// width loses 1.
				dwCopySize += ((this.m_dwPulseR		- m_dwBegin_DR)/ (ulong)this.astSfbInstSize_SPH2000[4].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[4].lRetainSize;
				dwCopySize += ((this.m_dwAnalog1R     - m_dwPulseR)/ (ulong)this.astSfbInstSize_SPH2000[5].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[5].lRetainSize;
				dwCopySize += ((this.m_dwAnalog2R     - m_dwAnalog1R)/ (ulong)this.astSfbInstSize_SPH2000[6].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[6].lRetainSize;
				dwCopySize += ((this.m_dwAnalog3R     - m_dwAnalog2R)/ (ulong)this.astSfbInstSize_SPH2000[7].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[7].lRetainSize;
				dwCopySize += ((this.m_dwAnalog4R     - m_dwAnalog3R)/ (ulong)this.astSfbInstSize_SPH2000[8].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[8].lRetainSize;
				dwCopySize += ((this.m_dwCopyR      - m_dwAnalog4R)/ (ulong)this.astSfbInstSize_SPH2000[9].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[9].lRetainSize;
				// The last span runs from CopyR to Begin_OR with slot 10, size 1, so it is counted
				// in full.
				dwCopySize += ((this.m_dwBegin_OR		- m_dwCopyR)/ (ulong)this.astSfbInstSize_SPH2000[10].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[10].lRetainSize;
			}
			else			//óMv‹
			{
				// Same ten-term chain as the send branch, using the SFM offsets.
				dwCopySize  = ((this.m_dwBegin_A		- m_dwBegin_T)/ (ulong)this.astSfbInstSize_SPH2000[1].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[1].lRetainSize;
				dwCopySize += ((this.m_dwBegin_C		- m_dwBegin_A)/ (ulong)this.astSfbInstSize_SPH2000[2].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[2].lRetainSize;
				dwCopySize += ((this.m_dwBegin_D		- m_dwBegin_C)/ (ulong)this.astSfbInstSize_SPH2000[3].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[3].lRetainSize;
				dwCopySize += ((this.m_dwPulse		- m_dwBegin_D)/ (ulong)this.astSfbInstSize_SPH2000[4].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[4].lRetainSize;
				dwCopySize += ((this.m_dwAnalog1     - m_dwPulse)/ (ulong)this.astSfbInstSize_SPH2000[5].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[5].lRetainSize;
				dwCopySize += ((this.m_dwAnalog2     - m_dwAnalog1)/ (ulong)this.astSfbInstSize_SPH2000[6].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[6].lRetainSize;
				dwCopySize += ((this.m_dwAnalog3     - m_dwAnalog2)/ (ulong)this.astSfbInstSize_SPH2000[7].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[7].lRetainSize;
				dwCopySize += ((this.m_dwAnalog4     - m_dwAnalog3)/ (ulong)this.astSfbInstSize_SPH2000[8].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[8].lRetainSize;
				dwCopySize += ((this.m_dwCopy      - m_dwAnalog4)/ (ulong)this.astSfbInstSize_SPH2000[9].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[9].lRetainSize;
				dwCopySize += ((this.m_dwBegin_O		- m_dwCopy)/ (ulong)this.astSfbInstSize_SPH2000[10].lDataSize) * (ulong)this.astSfbInstSize_SPH2000[10].lRetainSize;
			}

			// Before readDataAreaIniData runs, every offset is zero, so each span is zero and the
			// result is 0.
			return	dwCopySize;
		}

		/*****************************************************************************/
		// Function      : Store the limit of devices                         */
		// Title         : readDataAreaIniDataLimit                                       */
		// Syntax        : {function} readDataAreaIniDataLimit(pszFName);              */
		// Parameters    : pszFName   I    (filename)				              */
		// Returns       : bool  = true                                        */
		// Description   : Read begin addresses and limits of the device areas. */
		/*****************************************************************************/
		public bool readDataAreaIniDataLimit(string pszFName)	//lŠ„‚è“–‚Ä
		{
			// Independent of readDataAreaIniData, so the two may run in either order. IM and IRM
			// Begin values are read here from the file, unlike their widths.
			m_wHMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_M, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wIMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_IM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wRMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wRMA_EXBegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM_EX, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wIRMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_IRM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wFMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_FM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wSFMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			
			// Limit entries per area; missing keys give 0. RM_EX has a Begin read above but no
			// Limit.
			m_wHMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_HM, psDATAINI_ENTRY_LIMIT, 0, pszFName);
			m_wMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_M, psDATAINI_ENTRY_LIMIT, 0, pszFName);
			m_wIMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_IM, psDATAINI_ENTRY_LIMIT, 0, pszFName);
			m_wRMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_RM, psDATAINI_ENTRY_LIMIT, 0, pszFName);
			m_wIRMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_IRM, psDATAINI_ENTRY_LIMIT , 0, pszFName);
			m_wFMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_FM, psDATAINI_ENTRY_LIMIT, 0, pszFName);
			m_wSFMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_SFM, psDATAINI_ENTRY_LIMIT, 0, pszFName);

			// MM and MRM read both Limit and Begin here, in addition to the widths and ATLimits
			// read by readDataAreaIniData.
			m_wMMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MM, psDATAINI_ENTRY_LIMIT, 0, pszFName);	//MŠ„‚è†“–Ê‚·‚×‚ÄŽgŒû‹Lˆ×ˆæ
			m_wMMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			m_wMRMALimit =  CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MRM, psDATAINI_ENTRY_LIMIT, 0, pszFName);		//MŠ„‚è†“à•”—pMRR‰¼‘”
			m_wMRMABegin = (ulong)CONFIGTOOL.NativeMethods.GetPrivateProfileInt(psDATAINI_SECTION_MRM, psDATAINI_ENTRY_BEGIN, 0, pszFName);
			// Returns true in every case, like readDataAreaIniData.
			return true;
	}

	/// <summary>
	/// Each Begin getter returns the value from readDataAreaIniDataLimit, or 0 before it runs.
	/// </summary>
	public ulong getHMABegin()
	{
		return m_wHMABegin;
	}


	public ulong getMABegin()
	{
		return m_wMABegin;
	}


	/// <summary>
	/// Read from the IM section's Begin entry, so it can be nonzero even though the IM width is
	/// always 0.
	/// </summary>
	public ulong getIMABegin()
	{
		return m_wIMABegin;
	}


	public ulong getRMABegin()
	{
		return m_wRMABegin;
	}
	/// <summary>
	/// RM_EX's Begin comes from its own section, separate from RM.
	/// </summary>
	public ulong getRMA_EXBegin()
	{
		return m_wRMA_EXBegin;
	}


	/// <summary>
	/// Read from the IRM section's Begin entry, unlike the IRM width, which stays 0.
	/// </summary>
	public ulong getIRMABegin()
	{
		return m_wIRMABegin;
	}


	public ulong getFMABegin()
	{
		return m_wFMABegin;
	}


	public ulong getSFMABegin()
	{
		return m_wSFMABegin;
	}

	/// <summary>
	/// Begin of the MM area; MM has no width getter here.
	/// </summary>
	public ulong getMMABegin()
	{
		return m_wMMABegin;
	}


	/// <summary>
	/// Begin of the MRM area, read together with its Limit.
	/// </summary>
	public ulong getMRMABegin()
	{
		return m_wMRMABegin;
	}
	
	/// <summary>
	/// Each Limit getter returns the Limit entry from readDataAreaIniDataLimit, or 0 before it
	/// runs.
	/// </summary>
	public ulong getHMALimit()
	{
		return m_wHMALimit;
	}


	public ulong getMALimit()
	{
		return m_wMALimit;
	}


	/// <summary>
	/// The IM limit is read from the file, so it can be nonzero while the IM width stays 0.
	/// </summary>
	public ulong getIMALimit()
	{
		return m_wIMALimit;
	}


	public ulong getRMALimit()
	{
		return m_wRMALimit;
	}



	/// <summary>
	/// The IRM limit is likewise read from its own section.
	/// </summary>
	public ulong getIRMALimit()
	{
		return m_wIRMALimit;
	}


	public ulong getFMALimit()
	{
		return m_wFMALimit;
	}


	/// <summary>
	/// Limit of the SFM area, separate from the block offsets used by getBackupSize.
	/// </summary>
	public ulong getSFMALimit()
	{
		return m_wSFMALimit;
	}
}
}
