// Stand-in for the controller link SxDCI.DCI that SxDiag uses (the controller is a device, not
// rebuilt here). It serves the controller's RAS blocks and configuration words from a folder of
// data files in SxRas's RasData format (RasXX_H.dat, Config00.dat, Config01.dat), named by the
// environment variable SXDCI_CONTROLLER. No folder: the connection is refused. A file named
// Protected in the folder: the configuration definition is password protected.
using System;
using System.IO;
using SxRas;

namespace SxDCI
{
    public class DCI
    {
        /// <summary>Return code of a refused connection.</summary>
        public const int RC_NO_CONNECTION = 2;
        /// <summary>Return code of a block the controller does not hold.</summary>
        public const int RC_NO_DATA = 3;
        /// <summary>Return code of a password-protected configuration definition.</summary>
        public const int RC_PASSWORD = 1052;

        private readonly string m_strFolder = Environment.GetEnvironmentVariable("SXDCI_CONTROLLER");
        private RasFiles m_Controller;

        public DCI(string strV24Param, int iSize, int iTimeout, int iConnType, int iSxAndMod, uint usExt)
        {
        }

        public ModuleType.CpuType CpuType { get; set; }

        public bool Initialize(out int rc)
        {
            rc = 0;
            return true;
        }

        public bool Connect(out int rc)
        {
            rc = 0;
            if (string.IsNullOrEmpty(m_strFolder) || !Directory.Exists(m_strFolder))
            {
                rc = RC_NO_CONNECTION;
                return false;
            }
            m_Controller = new RasFiles(Path.Combine(m_strFolder, "DCI"), "");
            m_Controller.SetRasDataDir(m_strFolder);
            return true;
        }

        public bool ReadRAS(int iRasNo, int iHistory, out ushort[] data, out int rc)
        {
            string strMSG = "";
            data = null;
            return Result(m_Controller != null && m_Controller.ReadRASFile(iRasNo, iHistory, out data, ref strMSG), ref data, out rc);
        }

        public bool ReadConfigDef(int iKind, out ushort[] data, out int rc)
        {
            string strMSG = "";
            data = null;
            if (m_Controller != null && File.Exists(Path.Combine(m_strFolder, "Protected")))
            {
                data = new ushort[0];
                rc = RC_PASSWORD;
                return false;
            }
            return Result(m_Controller != null && m_Controller.ReadCONFIGFile(iKind, out data, ref strMSG), ref data, out rc);
        }

        public bool ReadConfig(bool bPasswordErr, out ushort[] data, out int rc)
        {
            string strMSG = "";
            data = null;
            return Result(m_Controller != null && m_Controller.ReadCONFIGFile(0, out data, ref strMSG), ref data, out rc);
        }

        // A refused read still hands back an array, as the callers index it.
        private bool Result(bool bRead, ref ushort[] data, out int rc)
        {
            rc = bRead ? 0 : (m_Controller == null ? RC_NO_CONNECTION : RC_NO_DATA);
            if (!bRead)
                data = new ushort[0];
            return bRead;
        }
    }
}
