/*
 * Reports whether any direct subfolder of a results folder has compile output built with the
 * online-change variable-add option. For each subfolder that contains RunCompileInfo.dat, it reads
 * num from that file's info section and CompileOpOnlineChangeVarAdd from DATAAREA.INI's Profile
 * section, with 0 passed as the default for both.
 */
using System.IO;
using System.Windows.Forms;
using CONFIGTOOL;

namespace CONFIGTOOL
{
    public class CconvertBinaryToXml
    {
        const string DATAAREAINI = "DATAAREA.INI";
        const string SEC_PROFILE = "Profile";
        const string PAR_COMOPONLINECHANGE = "CompileOpOnlineChangeVarAdd";
        const string RUNCOMPILEINFODAT = "RunCompileInfo.dat";
        const string SEC_INFO = "info";
        const string PAR_NUM = "num";
        string m_szResFilePath;




        public CconvertBinaryToXml(string szResFilePath)
        {
            m_szResFilePath = szResFilePath;
        }

        public bool isCompileOpOnline()
        {
            int onlineProfile;
            int binCnt;
            string bin;
            // Only direct subfolders are scanned, and a folder without RunCompileInfo.dat is
            // skipped even if DATAAREA.INI exists there.
            string[] resFileList = Directory.GetDirectories(m_szResFilePath);
            foreach (string resFilePath in resFileList )
            {
                bin = Path.Combine( resFilePath, RUNCOMPILEINFODAT);
                if( File.Exists( bin))
                {
                    binCnt = (int)NativeMethods.GetPrivateProfileInt(SEC_INFO, PAR_NUM, 0, bin);
                    bin = Path.Combine( resFilePath, DATAAREAINI);
                    onlineProfile = (int)NativeMethods.GetPrivateProfileInt(SEC_PROFILE, PAR_COMOPONLINECHANGE, 0, bin);
                    // Both conditions must hold in the same folder. For example, num 3 with option
                    // 0 fails, while num 1 with option 1 returns true at once.
                    if (onlineProfile == 1 && binCnt >= 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
