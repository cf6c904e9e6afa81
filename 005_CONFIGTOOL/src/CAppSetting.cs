/*
 * Holds start-up settings and derives working folders by walking a fixed number of directory
 * levels up from the product-info and configuration paths, with the depth set by the execute mode.
 * Mode 7 reads its paths from the existing Program.AppSetting and also sets CfileReader's
 * configuration path. Under any other mode outside 0, 3 and 6, the derived folders stay null.
 */
using System;

namespace CONFIGTOOL
{
	public class CAppSetting
	{
		public int ErrorFlg;
		public ulong ExecuteMode{get; private set;}
		public bool ProtectFlg{get; set;}
		public string MMFname{get; private set;}
		public string ConfigInfoPath{get; private set;}
		public string ProductInfoPath{get; private set;}
		public string ExpertFolder{get; private set;}
		public string CallAplName{get; private set;}
		public string CallAplRevision{get; private set;}
		public string Country{get; private set;}
		public string ConfigDir{get; set;}
		public string RessourceName{get; set;}
		public string ExecutePath{get; set;}
		public string RessourceDir{get; set;}

		public CAppSetting(ulong nExecuteMode, bool bProtectFlg, string szProductInfoPath, string szConfigPath, string CallAplName, string CallAplRevision)
		{
			this.ExecuteMode = nExecuteMode;
			this.ProtectFlg = bProtectFlg;
			this.ProductInfoPath = szProductInfoPath;
			this.ConfigInfoPath = szConfigPath;
			this.CallAplName = CallAplName;
			this.CallAplRevision = CallAplRevision;

			if((nExecuteMode == 0) || (nExecuteMode == 3) || (nExecuteMode == 6)){
				//	ExeuteFolderの取得
				this.ExecutePath = System.IO.Path.GetDirectoryName(this.ProductInfoPath);
				this.ExecutePath = System.IO.Path.GetDirectoryName(this.ExecutePath);
				this.ExecutePath = System.IO.Path.GetDirectoryName(this.ExecutePath);
			
				this.ConfigDir = System.IO.Path.GetDirectoryName(this.ConfigInfoPath);
				this.ConfigDir = System.IO.Path.GetDirectoryName(this.ConfigDir);
				this.RessourceName = System.IO.Path.GetFileName(this.ConfigDir);
				this.ConfigDir = System.IO.Path.GetDirectoryName(this.ConfigDir);
				this.ConfigDir = System.IO.Path.GetDirectoryName(this.ConfigDir);
				this.RessourceDir = System.IO.Path.Combine(this.ConfigDir, "R\\" + RessourceName);
			}
			if(nExecuteMode == 7){
				string szconfigDir, szRessourceName, szExecPath;

				// This mode reads Program.AppSetting rather than this instance, so that instance
				// must already exist. ConfigDir is four levels above the configuration file,
				// RessourceName is the name of the folder two levels up, ExecutePath is the
				// product-info file's own folder, and RessourceDir is left unset.
				szconfigDir = System.IO.Path.GetDirectoryName( CONFIGTOOL.Program.AppSetting.ConfigInfoPath );
				szconfigDir = System.IO.Path.GetDirectoryName( szconfigDir );
				szconfigDir = System.IO.Path.GetDirectoryName( szconfigDir );
				szconfigDir = System.IO.Path.GetDirectoryName( szconfigDir );

				szRessourceName = System.IO.Path.GetDirectoryName(CONFIGTOOL.Program.AppSetting.ConfigInfoPath);
				szRessourceName = System.IO.Path.GetDirectoryName(szRessourceName);
				// Takes the last folder name, the same as Path.GetFileName. When there is no
				// separator, LastIndexOf gives -1 and the whole string is kept.
				szRessourceName = szRessourceName.Substring( szRessourceName.LastIndexOf( System.IO.Path.DirectorySeparatorChar ) + 1, szRessourceName.Length - szRessourceName.LastIndexOf( System.IO.Path.DirectorySeparatorChar ) - 1 );

				szExecPath = System.IO.Path.GetDirectoryName( CONFIGTOOL.Program.AppSetting.ProductInfoPath );

				this.ConfigDir = szconfigDir;
				// The catalogue reader takes the data area of this configuration folder.
				CfileReader.szConfigPath = szconfigDir;
				this.RessourceName = szRessourceName;
				this.ExecutePath = szExecPath;
			}

			// Only the exact culture name "ja-JP" selects "081".
			if(System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ja-JP"){
				this.Country = "081";
			}else{
				this.Country = "001";
			}
		}

		/// <summary>
		/// ExpertFolder and MMFname stay null until these setters are called.
		/// </summary>
		public void setExpertFolder(string ExpertFolder)
		{
			this.ExpertFolder = ExpertFolder;
		}
		public void setMMFname(string MMFname)
		{
			this.MMFname = MMFname;
		}
	}
}
