/*
 * Reads the IR.LCI file in a given folder and keeps a table mapping the fourth tab-separated field
 * of each FUNCTION_BLOCK or PROGRAM line marked USER to its third field. Initialize must first
 * receive the two message strings that every error box uses. MakeHashTable fills the table and
 * records the file's last write time. After that, GetCodeInstance looks entries up by key and
 * ContainCodeInstance searches the values. The static helpers return the file's path or write
 * time, or show the error when the file is missing.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.IO;

namespace ZentaVo
{
	public class IrLci
	{
		private const string IR_LCI = "IR.LCI";
		private const string TOKEN0_F = "FUNCTION_BLOCK";
		private const string TOKEN0_P = "PROGRAM";
		private const string TOKEN1 = "USER";
		/// <summary>
		/// Key is field 3 of a matching line and value is field 2; a repeated key makes Add throw,
		/// which ends the read with earlier entries kept.
		/// </summary>
		private Hashtable m_Tbl;
		private string m_strD300WinFileTime;

		public IrLci()
		{
            m_Tbl = new Hashtable();
		}

		private const int c_iNumOfStrings = 2;
		private static string r_strMsgCaption;
		private static string r_strErrNoCompiledRes;
		/// <summary>
		/// Stores the strings only when iCount equals 2; otherwise they stay as they were and false
		/// is returned.
		/// </summary>
		public static bool Initialize(int iCount, params string[] strList)
		{
			bool r = false;
			if (c_iNumOfStrings == iCount)
			{
				r_strMsgCaption = strList[0];
				r_strErrNoCompiledRes = strList[1];
				r = true;
			}
			return r;
		}

		public bool ContainCodeInstance(string strCodeInstance)
		{
			bool r = m_Tbl.ContainsValue(strCodeInstance);
			return r;
		}
		public string GetCodeInstance(string strFBName)
		{
			return (string)m_Tbl[strFBName];
		}
		public string FileTime
		{
			get
			{
				return m_strD300WinFileTime;
			}
		}

		public static string GetFileTime(string strPathD3W)
		{
			string strIR_LCI = strPathD3W + IR_LCI;
			FileInfo FI = new FileInfo(strIR_LCI);
			if (!FI.Exists)
			{
				MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}
			return FI.LastWriteTime.ToString();
		}

		public static string GetFileName(string strPathD3W)
		{
			string strIR_LCI = strPathD3W + IR_LCI;
			FileInfo FI = new FileInfo(strIR_LCI);
			if (!FI.Exists)
			{
				MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			return strIR_LCI;
		}

		public bool MakeHashTable(string strPathD3W)
		{
			bool bRes = true;

			char[] cTab = { '\t' };

			// The folder path is joined directly, so it must end with a separator for the file to
			// be found.
			string strIR_LCI = strPathD3W + IR_LCI;

			FileInfo FI = new FileInfo(strIR_LCI);
			if (!FI.Exists)
			{
				MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			m_strD300WinFileTime = FI.LastWriteTime.ToString();

			StreamReader sr;
			sr = new StreamReader(strIR_LCI, Encoding.Default);
			try
			{
				string strLine;

				strLine = sr.ReadLine();				// (*
				if ("(*" != strLine)
				{
					throw new Exception("IR.LCI: Bad file format.");
				}
				do										// Skip comments
				{
					strLine = sr.ReadLine();
					if (null == strLine)
					{
						throw new Exception("IR.LCI: Bad file format.");
					}
				} while ("*)" != strLine);				// *)

				// Peek returns -1 at end of file, ending the loop; a matching line with too few
				// fields throws and is reported by the catch below.
				while (sr.Peek() > 0)
				{
					strLine = sr.ReadLine();
					string[] arrString = strLine.Split(cTab);

					if (TOKEN0_F == arrString[0] || TOKEN0_P == arrString[0])
					{
						if (TOKEN1 == arrString[1])
						{
							m_Tbl.Add(arrString[3], arrString[2]);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + " (EX0101)", r_strMsgCaption);
				bRes = false;
			}
			finally
			{
				sr.Close();
			}

			return bRes;
		}
	}
}
