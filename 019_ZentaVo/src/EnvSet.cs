using System;
using System.Collections.Generic;
using System.IO;

namespace ZentaVo
{
	/// <summary>
	/// The utility's settings: the folders (the engineering tool's projects and the parameter
	/// files), the transfer checks, the operation log, the POUs and parameter attributes shown, and
	/// whether they are kept in the project (the ppj's Env block) too. They are kept in the user's
	/// application data folder (ZentaVo/ZentaVo.env), one "name=value" line each, hidden POUs and
	/// attributes as "POU=name" and "Attr=name" lines.
	/// </summary>
	public class EnvSet
	{
		private const int c_iNumOfStrings = 3;
		private static string[] r_aryNo = new string[0];

		private readonly List<string> m_lstHiddenPou = new List<string>();
		private readonly List<string> m_lstHiddenAttr = new List<string>();

		public string D300WinFolder = "";
		public string ParamFolder = "";
		public bool EnvSaveToPrj;
		public bool MakeLog = true;
		public bool RealNoChk;
		public bool NoChkAfterWrite;
		/// <summary>Milliseconds between a write and its read-back.</summary>
		public int RAW_Delay;
		public bool PrjLoaded;
		public bool EnvChanged;

		/// <summary>The caption, the words that mean "changeable" and those that mean "not", comma-separated (the last are used).</summary>
		public static bool Initialize(int iCount, params string[] strList)
		{
			if (iCount != c_iNumOfStrings)
			{
				return false;
			}
			r_aryNo = strList[2].Split(',');
			return true;
		}

		public static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZentaVo", "ZentaVo.env"); }
		}

		public EnvSet()
		{
			if (!File.Exists(FilePath))
			{
				return;
			}
			foreach (string strLine in File.ReadAllLines(FilePath))
			{
				int i = strLine.IndexOf('=');
				if (i < 0)
				{
					continue;
				}
				string strValue = strLine.Substring(i + 1);
				switch (strLine.Substring(0, i))
				{
					case "D300WinFolder": D300WinFolder = strValue; break;
					case "ParamFolder": ParamFolder = strValue; break;
					case "EnvSaveToPrj": EnvSaveToPrj = strValue == "True"; break;
					case "MakeLog": MakeLog = strValue == "True"; break;
					case "RealNoChk": RealNoChk = strValue == "True"; break;
					case "NoChkAfterWrite": NoChkAfterWrite = strValue == "True"; break;
					case "RAW_Delay": int.TryParse(strValue, out RAW_Delay); break;
					case "POU": m_lstHiddenPou.Add(strValue); break;
					case "Attr": m_lstHiddenAttr.Add(strValue); break;
				}
			}
		}

		public void Save()
		{
			List<string> lines = new List<string>
			{
				"D300WinFolder=" + D300WinFolder, "ParamFolder=" + ParamFolder, "EnvSaveToPrj=" + EnvSaveToPrj,
				"MakeLog=" + MakeLog, "RealNoChk=" + RealNoChk, "NoChkAfterWrite=" + NoChkAfterWrite, "RAW_Delay=" + RAW_Delay,
			};
			m_lstHiddenPou.ForEach(s => lines.Add("POU=" + s));
			m_lstHiddenAttr.ForEach(s => lines.Add("Attr=" + s));
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, lines.ToArray());
		}

		/// <summary>A new project shows all its POUs.</summary>
		public void ResetPOUSection()
		{
			m_lstHiddenPou.Clear();
		}

		public bool PouDisplayed(string strPou)
		{
			return !m_lstHiddenPou.Contains(strPou);
		}

		/// <summary>Whether parameters of this attribute (VarTypes.TranslateVarType's text) are shown.</summary>
		public bool ParamAttrDisplayed(string strAttr)
		{
			return !m_lstHiddenAttr.Contains(strAttr);
		}

		/// <summary>True when the text is one of the words for "not changeable".</summary>
		public bool CheckUnchangeable(string str)
		{
			return Array.IndexOf(r_aryNo, str.Trim()) >= 0;
		}

		/// <summary>A parameter may be written unless it is marked not changeable (an empty mark allows it).</summary>
		public bool CheckChangeable(string str)
		{
			return !CheckUnchangeable(str);
		}
	}
}
