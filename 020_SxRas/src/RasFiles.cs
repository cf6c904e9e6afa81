/*
 * Locates the files the RAS component uses, and reads or writes them. Paths are built from three
 * roots. The program directory holds dictionaries, CDBI files and the style sheet. A country
 * subfolder beside it holds message and module databases. A RAS data folder holds RAS words,
 * configuration words and the saved module list. The RAS data folder defaults to RasData beside
 * the program; SetRasDataDir points it elsewhere and RestoreRasDataDir returns it, which affects
 * every later RAS, config and module-list path. Word arrays are stored as a UInt16 count followed
 * by that many UInt16 values, and the module list is stored through BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SxRas
{
    public class RasFiles
    {
        const string c_strRasData = "RasData";
        const string c_strCpuDictionary = "CPU.dic";
        const string c_strSxIniFile = "SxComm.ini";
        string m_strExecDir;
        string m_strCountryDir;
        string m_strRasDataDirOnLine;
        string m_strRasDataDir;


        /// <summary>
        /// strExecPath is a file path, so its directory becomes the program root. For example,
        /// Tool\Sx.exe with "JP" gives the roots Tool, Tool\JP and Tool\RasData.
        /// </summary>
        public RasFiles( string strExecPath, string strCountry )
        {
            m_strExecDir = Path.GetDirectoryName(strExecPath);
            m_strCountryDir = Path.Combine(m_strExecDir, strCountry);
            m_strRasDataDirOnLine = Path.Combine( m_strExecDir, c_strRasData );
            m_strRasDataDir = m_strRasDataDirOnLine;
        }
        /// <summary>
        /// Only the RAS data root changes; the program and country roots are fixed at construction.
        /// </summary>
        public void SetRasDataDir(string strRasDataDir)
        {
            m_strRasDataDir = strRasDataDir;
        }
        public void RestoreRasDataDir()
        {
            m_strRasDataDir = m_strRasDataDirOnLine;
        }

        /// <summary>
        /// The CPU type becomes a two-digit hex tag. SPB and BOARD both map to CPU7A.dic, SPH300
        /// and SPH2000 map to CPU81.dic, and SPH200 maps to CPU89.dic. NOT_DEFINED gives CPU00.dic.
        /// </summary>
        public string GetDictionaryPath(ModuleType.CpuType enCpuType)
        {
            string strFile = "CPU" + GetCpuTypeForDic(enCpuType) + ".dic";
            string strFilePath = Path.Combine( m_strExecDir, strFile );
            return strFilePath;
        }

        public string GetCDBIPath(ModuleType.CpuType enCpuType)
        {
            string strFile = "CDBI" + GetCpuTypeForCdb(enCpuType) + ".xml";
            string strFilePath = Path.Combine(m_strExecDir, strFile);
            return strFilePath;
        }
        public string GetHffStylePath()
        {
            string strFile = "Hff.css";
            string strFilePath = Path.Combine(m_strExecDir, strFile);
            return strFilePath;
        }

        /// <summary>
        /// The tag helper returns "00" for every CPU type, so this path is always MDB00.xml in the
        /// country folder. GetCDBIPath and GetCDBDPath likewise always give CDBI00.xml and
        /// CDBD00.xml.
        /// </summary>
        public string GetMDBPath(ModuleType.CpuType enCpuType)
        {
            string strFile = "MDB" + GetCpuTypeForMdb(enCpuType) + ".xml";
            string strFilePath = Path.Combine(m_strCountryDir, strFile);
            return strFilePath;
        }

        public string GetCDBDPath(ModuleType.CpuType enCpuType)
        {
            string strFile = "CDBD" + GetCpuTypeForCdb(enCpuType) + ".xml";
            string strFilePath = Path.Combine(m_strCountryDir, strFile);
            return strFilePath;
        }
        public string GetModuleDBPath()
        {
            string strFile = "ModuleDB.xml";
            string strFilePath = Path.Combine(m_strCountryDir, strFile);
            return strFilePath;
        }
        /// <summary>
        /// NOT_DEFINED matches no case, so strTmp stays null. Concatenating null adds nothing, so
        /// the name becomes HFFDB.xml.
        /// </summary>
        public string GetHFFDBPath(ModuleType.CpuType enCpuType)
        {
            string strTmp = null;
            switch (enCpuType)
            {
                case ModuleType.CpuType.BOARD:
                case ModuleType.CpuType.SPB:
                    strTmp = "0";
                    break;
                case ModuleType.CpuType.SPH200:
                    strTmp = "1";
                    break;
                case ModuleType.CpuType.SPH300:
                    strTmp = "3";
                    break;
                case ModuleType.CpuType.SPH2000:
                    strTmp = "2";
                    break;
            }
            string strFile = "HFFDB" + strTmp + ".xml";
            string strFilePath = Path.Combine(m_strCountryDir, strFile);
            return strFilePath;
        }


        /// <summary>
        /// The file name carries the type as two hex digits and the history number in decimal. For
        /// example, type 0x2C with history 3 reads Ras2C_3.dat from the current RAS data folder.
        /// </summary>
        public bool ReadRASFile( int iRasType, int iHistory, out UInt16[] RasDataArray, ref string strMSG)
        {
            string strPath = GetRasFilePath(iRasType, iHistory);
            return ReadFile( strPath, out RasDataArray, ref strMSG);
        }

        public bool WriteRASFile(int iRasType, int iHistory, UInt16[] RasDataArray, ref string strMSG)
        {
            string strPath = GetRasFilePath(iRasType, iHistory);
            return WriteFile(strPath, RasDataArray, ref strMSG);
        }

        /// <summary>
        /// Config files are named by type only; for example, type 1 gives Config01.dat.
        /// </summary>
        public bool ReadCONFIGFile(int iConfigType, out UInt16[] ConfigDataArray, ref string strMSG)
        {
            string strFile = GetConfigFilePath(iConfigType);
            return ReadFile(strFile, out ConfigDataArray, ref strMSG);
        }

        public bool WriteCONFIGFile(int iConfigType, UInt16[] ConfigDataArray, ref string strMSG)
        {
            string strPath = GetConfigFilePath( iConfigType );
            return WriteFile(strPath, ConfigDataArray, ref strMSG);
        }

        
        /// <summary>
        /// Deserializes the module list written by WriteModInf, creating only types that
        /// ModInfBinder accepts. Any failure, including a file that does not hold a
        /// List&lt;ModuleInf&gt;, returns false with the exception text in strMSG and lstModuleInf
        /// left null. The stream is closed in every case.
        /// </summary>
        public bool ReadModInf( out List<ModuleInf> lstModuleInf, ref string strMSG )
        {
            bool bRtn = true;
            lstModuleInf = null;
            IFormatter Formatter = null;
            FileStream str = null;
            try
            {
                Formatter = new BinaryFormatter();
                Formatter.Binder = new ModInfBinder();
                string strPath = GetModInfPath();
                str = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                lstModuleInf = (List<ModuleInf>)Formatter.Deserialize(str);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            finally
            {
                if (str != null)
                {
                    str.Close();
                }
            }
            return bRtn;
        }

        /// <summary>
        /// Resolves each type named in the stream. It throws SerializationException with the type
        /// name when the type cannot be found or IsAllowed rejects it, so deserialization stops at
        /// the first unexpected type.
        /// </summary>
        private sealed class ModInfBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and generic types by their definition and
            /// every type argument, recursively. The definition must be List&lt;&gt;,
            /// Nullable&lt;&gt; or a type from this assembly. A plain type must come from this
            /// assembly or be a primitive, enum, string, decimal, DateTime, TimeSpan or Guid.
            /// List&lt;ModuleInf&gt; therefore passes, while Dictionary&lt;string,int&gt; fails on
            /// its definition.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    Type def = type.GetGenericTypeDefinition();
                    if (def != typeof(List<>) && def != typeof(Nullable<>) && def.Assembly != typeof(ModuleInf).Assembly)
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.Assembly == typeof(ModuleInf).Assembly || type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                    || type == typeof(TimeSpan) || type == typeof(Guid);
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Unlike WriteFile, this method does not
        /// create the RAS data folder, so a missing folder ends in false with the exception text.
        /// </summary>
        public bool WriteModInf(List<ModuleInf> lstModuleInf, ref string strMSG )
        {
            bool bRtn = true;
            IFormatter Formatter = null;
            FileStream str = null;
            try
            {
                Formatter = new BinaryFormatter();
                string strPath = GetModInfPath();
                str = new FileStream(strPath, FileMode.Create, FileAccess.Write, FileShare.None);
                Formatter.Serialize(str, lstModuleInf );
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            finally
            {
                if (str != null)
                {
                    str.Close();
                }
            }
            return bRtn;
        }

        /// <summary>
        /// Looks up the expected number of words for a RAS type. Types 0x2C and 0x2D depend on the
        /// CPU: 9 words for SPB and 256 otherwise. An unknown type returns 0.
        /// </summary>
        public static int GetRasDataSize(int iRasType, ModuleType.CpuType enCpuType)
        {
            int iSize = 0;
            switch (iRasType)
            {
                case 0x01:
                    iSize = 15;
                    break;
                case 0x02:
                    iSize = 2;
                    break;
                case 0x03:
                    iSize = 7;
                    break;
                case 0x20:
                    iSize = 42;
                    break;
                case 0x21:
                    iSize = 16;
                    break;
                case 0x22:
                    iSize = 66;
                    break;
                case 0x23:
                    iSize = 66;
                    break;
                case 0x24:
                    iSize = 25;
                    break;
                case 0x25:
                    iSize = 60;
                    break;
                case 0x26:
                    iSize = 130;
                    break;
                case 0x27:
                    iSize = 4;
                    break;
                case 0x28:
                    iSize = 4;
                    break;
                case 0x2c:
                    iSize = ((enCpuType == ModuleType.CpuType.SPB) ? 9 : 256);
                    break;
                case 0x2d:
                    iSize = ((enCpuType == ModuleType.CpuType.SPB) ? 9 : 256);
                    break;
            }
            return iSize;
        }



        /// <summary>
        /// Formats the chosen value as two upper-case hex digits, so 122 becomes "7A". Any type not
        /// listed, such as NOT_DEFINED, gives "00".
        /// </summary>
        public string GetCpuTypeForDic(ModuleType.CpuType enCpuType)
        {
            int iValue = 0;
            switch(enCpuType)
            {
                case ModuleType.CpuType.SPB:
                case ModuleType.CpuType.BOARD:
                    iValue = 122; 
                    break;
                case ModuleType.CpuType.SPH300:
                case ModuleType.CpuType.SPH2000:
                    iValue = 129;
                    break;
                case ModuleType.CpuType.SPH200:
                    iValue = 137;
                    break;
            }
            return iValue.ToString("X2");
        }
        string GetCpuTypeForMdb( ModuleType.CpuType enCpuType )
        {
            return 0.ToString("X2");
        }

        string GetCpuTypeForCdb(ModuleType.CpuType enCpuType)
        {
            return 0.ToString("X2");
        }


        string GetRasFilePath(int iRasType, int iHistory)
        {
            string strFile = "Ras" + iRasType.ToString("X2") + "_" + iHistory.ToString() + ".dat";
            return Path.Combine( m_strRasDataDir, strFile );
        }
        string GetConfigFilePath(int iConfigType)
        {
            string strFile = "Config" + iConfigType.ToString("X2") + ".dat";
            return Path.Combine(m_strRasDataDir, strFile);
        }
        string GetModInfPath()
        {
            string strFile = "ModuleInf.dat";
            string strFilePath = Path.Combine(m_strRasDataDir, strFile);
            return strFilePath;
        }


        /// <summary>
        /// Reads a UInt16 count and then that many UInt16 values, in the little-endian order
        /// BinaryReader uses, matching what WriteFile produces.
        /// </summary>
        bool ReadFile(string strPath, out UInt16[] DataArray, ref string strMSG)
        {
            DataArray = null;
            // For a missing file, strMSG is treated as a format template and receives the path as
            // {0}. A caller passing "Not found: {0}" gets the full path back.
            if (!File.Exists(strPath))
            {
                strMSG = string.Format(strMSG, strPath);
                return false;
            }
            bool bRtn = true;
            FileStream Str = null;
            BinaryReader RasBinReader = null;
            try
            {
                Str = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                RasBinReader = new BinaryReader(Str);
                int iDataSize = (int)RasBinReader.ReadUInt16();
                DataArray = new UInt16[iDataSize];
                int iIndex = 0;
                // A file shorter than its count stops the loop with EndOfStreamException, which is
                // caught without changing bRtn. A count of 5 with 3 stored words returns true and
                // an array whose last two values are 0.
                while ( iIndex < DataArray.Length )
                {
                    DataArray[iIndex] = RasBinReader.ReadUInt16();
                    ++iIndex;
                }
            }
            catch (EndOfStreamException)
            {
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            finally
            {
                if (RasBinReader != null)
                {
                    RasBinReader.Close();
                }
                if (Str != null)
                {
                    Str.Close();
                }
            }
            return bRtn;
        }
        /// <summary>
        /// Writes the layout ReadFile expects: the array length as a UInt16, followed by each
        /// value.
        /// </summary>
        bool WriteFile(string strPath, UInt16[] DataArray, ref string strMSG)
        {
            string strDir = Path.GetDirectoryName(strPath);
            // The folder is created before the try block, so an error while creating it is not
            // turned into a false result; it reaches the caller as an exception.
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            bool bRtn = true;
            FileStream Str = null;
            BinaryWriter DataBinWriter = null;
            try
            {
                // FileMode.Create truncates an existing file, so a rewrite with a shorter array
                // leaves no old values behind.
                Str = new FileStream(strPath, FileMode.Create);
                DataBinWriter = new BinaryWriter(Str);
                DataBinWriter.Write((UInt16)DataArray.Length);
                int iIndex = 0;
                while (iIndex < DataArray.Length)
                {
                    DataBinWriter.Write(DataArray[iIndex]);
                    ++iIndex;
                }
            }
            catch (Exception ex)
            {
                if (DataArray != null)
                {
                    strMSG = ex.Message;
                    bRtn = false;
                }
            }
            finally
            {
                if (DataBinWriter != null)
                {
                    DataBinWriter.Close();
                }
                if (Str != null)
                {
                    Str.Close();
                }
            }
            return bRtn;
        }
    }
}
