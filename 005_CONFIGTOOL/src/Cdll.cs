/*
 * Serves as the COM-visible entry into CONFIGTOOL. Each call that needs it first replaces the
 * shared Program.m_appSetting, then does one of three things: it shows Form1 as a modal dialog, it
 * runs Form1 in diagnosis mode on its own STA thread, or it edits configuration XML directly
 * through CexternalIF, CcreateConfigFile and CfileReader. The static m_rasThread lets StopThread,
 * called from another call, end the diagnosis window. Each instance keeps a catalogue path and a
 * TreeView, so productInfoFileReader, openConfigurationXML and saveConfigurationXML work together
 * when called in that order on the same object.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CONFIGTOOL
{
    /// <summary>
    /// The class the engineering tool, CnfTools (003) and the converter (002) create: the entry to
    /// CONFIGTOOL's editor, its diagnosis mode and its calls without a window.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Cdll : ICONFIGTOOL
    {
        /// <summary>The thread that runs the diagnosis window (runRasMode).</summary>
        private static Thread m_rasThread;

        /// <summary>
        /// Reads the catalogue for productInfoFileReader; getModuleData uses a static search
        /// instead and does not go through this instance.
        /// </summary>
        private readonly CproductInfoFileReader m_productInfoFileReader = new CproductInfoFileReader();
        /// <summary>
        /// Set by productInfoFileReader even when reading fails. It stays empty if
        /// openConfigurationXML is called before any catalogue was read.
        /// </summary>
        private string m_szProductInfoPath = "";
        /// <summary>
        /// Filled by openConfigurationXML and written back by saveConfigurationXML; while it has no
        /// nodes, saving is refused.
        /// </summary>
        private readonly TreeView m_treeView = new TreeView();

        #region The editor
        /// <summary>
        /// Opens the editor with mode 0 and node type NAUNIT; ulNaNo is narrowed to int by the
        /// cast.
        /// </summary>
        public long run(string pszProductInfoPath, string szConfigPath, bool bProtectFlg, string szCallAplName,
                        string szCallAplRevision, ulong ulNaNo)
        {
            return run(0, pszProductInfoPath, szConfigPath, bProtectFlg, szCallAplName, szCallAplRevision,
                       (int)ulNaNo, (int)Program.NAType.NAUNIT);
        }

        /// <summary>
        /// Same as the overload above, but also sets the expert folder on the new setting.
        /// </summary>
        public long run(string pszProductInfoPath, string szConfigPath, bool bProtectFlg, string szCallAplName,
                        string szCallAplRevision, ulong ulNaNo, string szExpertPath)
        {
            return run(0, pszProductInfoPath, szConfigPath, bProtectFlg, szCallAplName, szCallAplRevision,
                       (int)ulNaNo, (int)Program.NAType.NAUNIT, szExpertPath);
        }

        /// <summary>
        /// Passes a null expert path, so the expert folder is left as the new CAppSetting made it.
        /// </summary>
        public long run(ulong wMode, string pszProductInfoPath, string szConfigPath, bool bProtectFlg,
                        string szCallAplName, string szCallAplRevision, int nNo, int nNodeType)
        {
            return run(wMode, pszProductInfoPath, szConfigPath, bProtectFlg, szCallAplName, szCallAplRevision, nNo, nNodeType, null);
        }

        /// <summary>
        /// Opens the configuration in Form1 and returns its error flag when the window closes
        /// (-1 when the catalogue or the configuration cannot be read).
        /// </summary>
        private long run(ulong wMode, string pszProductInfoPath, string szConfigPath, bool bProtectFlg,
                         string szCallAplName, string szCallAplRevision, int nNo, int nNodeType, string szExpertPath)
        {
            // The global setting is replaced before the form exists, so a setting left by an
            // earlier call, from any Cdll instance, is overwritten here.
            setAppSetting(wMode, bProtectFlg, pszProductInfoPath, szConfigPath, szCallAplName, szCallAplRevision);
            if (szExpertPath != null)
            {
                Program.m_appSetting.setExpertFolder(szExpertPath);
            }
            // The using block disposes the form on both exits, since a form shown with ShowDialog
            // is not disposed when it closes.
            using (Form1 form = new Form1())
            {
                // When form1start fails, the dialog is never shown and -1 is returned.
                if (!form.form1start(nNo, nNodeType))
                {
                    return -1;
                }
                form.ShowDialog();
                // Read only after ShowDialog returns, that is, after the user has closed the
                // window.
                return form.m_nErrorFlag;
            }
        }

        /// <summary>
        /// Opens Form1 in diagnosis mode on its own thread; it exchanges requests and RAS data with
        /// WRL through the shared block szMapFile. Returns the error flag when the window closes.
        /// </summary>
        public long runRasMode(string szProductInfoPath, string szConfigPath, bool bProtectFlg, string szCallAplName,
                               string szCallAplRevision, ulong ulNaNo, ulong wExecuteMode, string szMapFile, string szRasFilePath)
        {
            setAppSetting(wExecuteMode, bProtectFlg, szProductInfoPath, szConfigPath, szCallAplName, szCallAplRevision);
            // Must follow setAppSetting, which creates a new setting object; set earlier, the map
            // name would be lost.
            Program.m_appSetting.setMMFname(szMapFile);
            // Captured by the thread's delegate. It stays -1 when form1start fails or when the
            // thread ends before the form sets it.
            long nErrorFlag = -1;
            m_rasThread = new Thread(delegate ()
            {
                Form1 form = new Form1();
                // The same NA number and RAS file path are handed to both the normal and the
                // failure path.
                object[] args = new object[] { ulNaNo, szRasFilePath };
                if (form.form1start((int)ulNaNo, (int)Program.NAType.NAUNIT))
                {
                    form.runRasMode(args);
                    nErrorFlag = form.m_nErrorFlag;
                }
                else
                {
                    form.runRasModeFailure(args);
                }
            });
            // The apartment must be set before Start; Windows Forms windows need an STA thread.
            m_rasThread.SetApartmentState(ApartmentState.STA);
            m_rasThread.Start();
            // Join blocks the caller until the window's thread ends, so the method is synchronous
            // and nErrorFlag is read only after the thread has finished.
            m_rasThread.Join();
            return nErrorFlag;
        }

        /// <summary>Ends the diagnosis window's thread (WRL has shut down).</summary>
        public static void StopThread()
        {
            // The diagnosis thread never aborts itself. A call from that same thread, or when no
            // window runs, does nothing.
            if (m_rasThread != null && m_rasThread.IsAlive && m_rasThread != Thread.CurrentThread)
            {
                // After the abort, Join in runRasMode returns, and the method gives back
                // nErrorFlag as it stood, usually -1.
                m_rasThread.Abort();
            }
        }

        /// <summary>
        /// Sets Program.m_appSetting. Mode 7 takes its folders from the setting already there, so
        /// one of mode 0 is made first when there is none.
        /// </summary>
        private void setAppSetting(ulong wMode, bool bProtectFlg, string szProductInfoPath, string szConfigPath,
                                   string szCallAplName, string szCallAplRevision)
        {
            // Example: a first call with mode 7 and no setting builds a mode-0 object and then the
            // mode-7 one. A later mode-7 call builds only the mode-7 one, from the setting already
            // there. Every mode ends with the caller's values at the next step.
            if (wMode == 7 && Program.m_appSetting == null)
            {
                Program.m_appSetting = new CAppSetting(0, bProtectFlg, szProductInfoPath, szConfigPath, szCallAplName, szCallAplRevision);
            }
            Program.m_appSetting = new CAppSetting(wMode, bProtectFlg, szProductInfoPath, szConfigPath, szCallAplName, szCallAplRevision);
        }
        #endregion

        #region Configuration files
        /// <summary>
        /// The three overloads each use a fresh CcreateConfigFile and return its code unchanged.
        /// They differ only in how the module is given: as a model string, not at all, or as
        /// category and representative codes.
        /// </summary>
        public long createConfigFile(string szConfigPath, string szCallAplName, string szCallAplRevision, ulong ulNaNo,
                                     string szModel, string szUserName)
        {
            return new CcreateConfigFile().createConfigFile(szConfigPath, szCallAplName, szCallAplRevision, ulNaNo, szModel, szUserName);
        }

        public long createConfigFile(string szConfigPath, string szCallAplName, string szCallAplRevision, ulong ulNaNo,
                                     string szUserName)
        {
            return new CcreateConfigFile().createConfigFile(szConfigPath, szCallAplName, szCallAplRevision, ulNaNo, szUserName);
        }

        public long createConfigFile(string szConfigPath, string szCallAplName, string szCallAplRevision, ulong ulNaNo,
                                     byte byModuleCategoryCode, byte byRepresentativeModelCode, string szUserName)
        {
            return new CcreateConfigFile().createConfigFile(szConfigPath, szCallAplName, szCallAplRevision, ulNaNo,
                                                            byModuleCategoryCode, byRepresentativeModelCode, szUserName);
        }

        /// <summary>Removes the network adapter with this number; 0 when done, -1 when there is none.</summary>
        public long deleteConfigFile(string szConfigPath, ulong ulNaNo)
        {
            // The whole file is loaded into memory first. The NA is then searched under the root
            // element.
            XmlDocument doc = CfileReader.loadDocument(new System.IO.FileInfo(szConfigPath));
            XmlElement na = new CexternalIF().getTargetNaNode(doc.DocumentElement, ulNaNo);
            if (na == null)
            {
                return -1;
            }
            // Removes the NA element together with everything under it.
            na.ParentNode.RemoveChild(na);
            // Saved over the same path only after a successful removal, so an unknown NA number
            // leaves the file untouched.
            doc.Save(szConfigPath);
            return 0;
        }

        public void setCountry(string szCountry)
        {
            new CfileReader().setCountry(szCountry);
            Form1.setCountryForm(szCountry);
        }

        /// <summary>
        /// This and the following set/delete/mount calls each create a new CexternalIF, pass the
        /// path, and return its code unchanged. Loading and saving are left to CexternalIF.
        /// </summary>
        public long setIOGroupList(string szConfigPath, ulong ulNaNo, string szInList, string szOutList,
                                   string szInIOMList, string szOutIOMList, int nLv)
        {
            return new CexternalIF().setIOGroupList(szConfigPath, ulNaNo, szInList, szOutList, szInIOMList, szOutIOMList, nLv);
        }

        public long deleteIOGroupList(string szConfigPath, ulong ulNaNo, int nLv)
        {
            return new CexternalIF().deleteIOGroupList(szConfigPath, ulNaNo, nLv);
        }

        public long deleteIOGroupList(string szConfigPath, ulong ulNaNo, int nLv, int nType)
        {
            return new CexternalIF().deleteIOGroupList(szConfigPath, ulNaNo, nLv, nType);
        }

        public long setSyukutaiList(string szConfigPath, ulong ulNaNo, string szNaList, string szSlotList,
                                    string szRIMList, string szSlotOnOffList)
        {
            return new CexternalIF().setSyukutaiList(szConfigPath, ulNaNo, szNaList, szSlotList, szRIMList, szSlotOnOffList);
        }

        public long deleteSyukutaiList(string szConfigPath, ulong ulNaNo)
        {
            return new CexternalIF().deleteSyukutaiList(szConfigPath, ulNaNo);
        }

        public long setMountAllModule(string szConfigPath, ulong ulNaNo)
        {
            return new CexternalIF().setMountAllModule(szConfigPath, ulNaNo);
        }

        public long setUnMountAllModule(string szConfigPath, ulong ulNaNo)
        {
            return new CexternalIF().setUnMountAllModule(szConfigPath, ulNaNo);
        }

        public long updateNaInfo(string szConfigPath, ulong ulOldNaNo, ulong ulNewNaNo, string szUserName, bool bDmy)
        {
            return new CexternalIF().updateNaInfo(szConfigPath, ulOldNaNo, ulNewNaNo, szUserName, bDmy);
        }

        /// <summary>Sets one I/O group in the configuration file and saves it when that succeeds.</summary>
        public bool setIOGroup(string szConfigPath, ulong ulNaNo, int nLv, int nInFlg, int nOutFlg, ulong ulTLinkNo,
                               int nIONo, string szInBitStr, string szOutBitStr, ushort nSlotNo, ushort nNodeType)
        {
            // Unlike the calls above, the document is loaded here and handed over together with
            // its path.
            XmlDocument doc = CfileReader.loadDocument(new System.IO.FileInfo(szConfigPath));
            if (!new CexternalIF().setIOGroup(doc, szConfigPath, ulNaNo, nLv, nInFlg, nOutFlg, ulTLinkNo, nIONo,
                                              szInBitStr, szOutBitStr, nSlotNo, nNodeType))
            {
                return false;
            }
            // Saved only when CexternalIF reports success, so a failed set leaves the file on disk
            // as it was.
            doc.Save(szConfigPath);
            return true;
        }

        /// <summary>
        /// These DirectIPUII variants take no NA number, only the path and the lists.
        /// </summary>
        public long setSyukutaiListDirectIPUII(string szConfigPath, string szSlotList, string szRIMList)
        {
            return new CexternalIF().setSyukutaiListDirectIPUII(szConfigPath, szSlotList, szRIMList);
        }

        public long deleteSyukutaiListDirectIPUII(string szConfigPath)
        {
            return new CexternalIF().deleteSyukutaiListDirectIPUII(szConfigPath);
        }

        public long setMountAllModuleDirectIPUII(string szConfigPath)
        {
            return new CexternalIF().setMountAllModuleDirectIPUII(szConfigPath);
        }

        public long setUnMountAllModuleDirectIPUII(string szConfigPath)
        {
            return new CexternalIF().setUnMountAllModuleDirectIPUII(szConfigPath);
        }
        #endregion

        #region The catalogue and the configuration tree
        public bool productInfoFileReader(string szFilePath)
        {
            // The path is stored before reading, so a failed read still leaves it in place for
            // openConfigurationXML.
            m_szProductInfoPath = szFilePath;
            return m_productInfoFileReader.productInfoFileReader(szFilePath);
        }

        public CproductInfoFileReader.SproductModule getModuleData(byte ModuleCategoryCode, byte RepresentativeModelCode)
        {
            return CproductInfoFileReader.searchProductModule(ModuleCategoryCode, RepresentativeModelCode);
        }

        /// <summary>Reads the configuration's first node into this object's tree (the catalogue read first).</summary>
        public bool openConfigurationXML(string szConfigPath)
        {
            // A mode-0 setting is built from the stored catalogue path only when none exists. A
            // setting left by an earlier call is kept, even if it names another configuration.
            if (Program.m_appSetting == null)
            {
                setAppSetting(0, false, m_szProductInfoPath, szConfigPath, "", "");
            }
            // Cleared first, so opening a second file replaces the tree instead of adding to it.
            m_treeView.Nodes.Clear();
            return new CconfigFileReader().makeTree(szConfigPath, -1, -1, m_treeView);
        }

        /// <summary>Writes the tree that openConfigurationXML read.</summary>
        public bool saveConfigurationXML(string szConfigPath)
        {
            // An empty tree means nothing was opened or the open failed; nothing is written.
            if (m_treeView.Nodes.Count == 0)
            {
                return false;
            }
            // True is returned once the tree has been handed to CsaveConfigFile.
            new CsaveConfigFile().saveConfigurationXML(szConfigPath, m_treeView);
            return true;
        }

        /// <summary>1 when the resource folder's compiled program allows online change, else 0.</summary>
        public long chechBeforConvert(string szResPath)
        {
            // The bool is mapped to 1 or 0 for the COM caller.
            return new CconvertBinaryToXml(szResPath).isCompileOpOnline() ? 1 : 0;
        }

        /// <summary>
        /// The definition check of a configuration (as Tool > Definition check runs it), written
        /// into the configuration's error messages. bRewrite tells whether the file was
        /// rewritten; the result is the number of errors found (-1 when nothing could be read).
        /// </summary>
        public long confCheck(string szProductInfoPath, string szConfigPath, ref bool bRewrite)
        {
            // Goes through this instance's reader, so m_szProductInfoPath is updated as well.
            if (!productInfoFileReader(szProductInfoPath))
            {
                return -1;
            }
            // Unlike openConfigurationXML, the global setting is replaced every time.
            setAppSetting(0, false, szProductInfoPath, szConfigPath, "", "");
            // A local tree is used, so m_treeView and a later saveConfigurationXML are not
            // affected.
            TreeView treeView = new TreeView();
            // A failed read and an empty tree both give -1; bRewrite then keeps the caller's
            // value.
            if (!new CconfigFileReader().makeTree(szConfigPath, -1, -1, treeView) || treeView.Nodes.Count == 0)
            {
                return -1;
            }
            CconfChecker checker = new CconfChecker(treeView, 0);
            bRewrite = checker.writeErrorMsgData(szConfigPath);
            int nErrors = 0;
            // Only entries with a nonzero byID are counted. Example: IDs 0, 5 and 12 give a result
            // of 2.
            foreach (CconfChecker.SerrorData error in checker.getErrorData())
            {
                if (error.byID != 0)
                {
                    nErrors++;
                }
            }
            return nErrors;
        }
        #endregion
    }
}
