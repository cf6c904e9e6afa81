/*
 * Saves diagnosis (RAS) data for the whole configuration tree on a thread-pool worker. It writes
 * one Shift-JIS text report and one .BSM file per read item into a new timestamped folder. The
 * constructor clears the manager's read list, captures the UI culture and queues saveRasData. The
 * worker writes a header and a tree outline, then walks each root node and its descendants through
 * writeRASdata. writeRASdata reads one tab at a time and formats it with OnSaveRefreshWorker,
 * which also calls saveBinary. The fields szFilePath, m_szFileName and szSaveData are changed
 * across these calls, so they only hold meaning in that order. setForm then hands control back to
 * the main form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace CONFIGTOOL
{
    public class CsaveRasData
    {
        /// <summary>
        /// Created unsignaled, reset in the constructor's finally block, and set only after the
        /// report file is closed.
        /// </summary>
        AutoResetEvent doneEvent;
        private CFailureDiagnosis.SrasData[] aRasData;
        private CrasMng rm;
        /// <summary>
        /// The worker appends the subfolder and timestamp to this path, so every later saveBinary
        /// call writes into the new folder.
        /// </summary>
        private string szFilePath;                                                            // エクスプローラで選択したファイルパス
        private string szNAFilePath;
        private System.Globalization.CultureInfo cInfo;

        /// <summary>
        /// Multiplies the copy length in two saveBinary overloads; with 1 the byte count equals the
        /// destination array length.
        /// </summary>
        private int nByteTypeSize = 1;
        /// <summary>
        /// Holds the header in saveRasData, then is reset and reused as each node's text in
        /// writeRASdata.
        /// </summary>
        private string szSaveData = "";
        /// <summary>
        /// Prefix of the .BSM file names, chosen from the tag type of the root node being walked,
        /// so files get the prefix of their own root.
        /// </summary>
        private string m_szFileName = "";

        public CsaveRasData(string szFilePath, CrasMng rm)
        {
            try
            {
                doneEvent = new AutoResetEvent(false);
                // Cleared first so that index 0 of the read list, used later for every tab,
                // belongs to this save.
                rm.clearReadRasListList();
                this.rm = rm;
                this.szFilePath = szFilePath;
                // The worker copies this culture onto its own thread so resource strings come out
                // in the same language as the UI.
                cInfo = Thread.CurrentThread.CurrentUICulture;
                // スレッド起動
                System.Threading.ThreadPool.QueueUserWorkItem(this.saveRasData);
            }
            catch
            {
            }
            finally
            {
                // The finally block runs as soon as the work is queued, not when the worker
                // finishes.
                doneEvent.Reset();
                Form1.m_srd = null;
            }
        }

        private void saveRasData(object obj)
        {
            Thread.CurrentThread.CurrentUICulture = cInfo;

            TreeNode rootNode = Form1.m_rootNode;
            string fileName = "";
            aRasData = this.rm.fd.RASdata;

            // Tag types 1 and 36 both add the NA subfolder and the same .RAS name and differ only
            // in the .BSM prefix.
            switch (CconfigFileReader.getTagType(rootNode))
            {
                case 1:
                    szFilePath += "\\NA";
                    fileName = "\\Res_diag_NA.RAS";
                    m_szFileName = "\\Res_diag_NA_";
                    break;
                case 36:
                    szFilePath += "\\NA";
                    fileName = "\\Res_diag_NA.RAS";
                    m_szFileName = "\\Res_diag_DIPU2_";
                    break;
                default:
                    fileName = "\\Res_diag_.RAS";
                    m_szFileName = "\\Res_diag_";
                    break;
            }       
            // The timestamp is appended with no separator, so for types 1 and 36 the folder is
            // named NA followed directly by the minute stamp. In the default case the stamp is
            // added straight onto the selected folder name.
            szFilePath = szFilePath + DateTime.Now.ToString("yyyy_MM_dd_HH_mm");
            // CreateDirectory does not fail on an existing folder, so two saves in the same minute
            // share it and overwrite its files.
            Directory.CreateDirectory(szFilePath);
            fileName = szFilePath + fileName;

            // The false argument overwrites any earlier report of the same name.
            StreamWriter wr = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            szSaveData = "[" + CONFIGTOOL.Properties.Resources.NARASinformationFile + "]\r\n";
            szSaveData += "   " + CONFIGTOOL.Properties.Resources.FileSaveTheDate + CONFIGTOOL.Properties.Resources.coron + System.DateTime.Now.ToString() + "\r\n";
            szSaveData += "\r\n" + CONFIGTOOL.Properties.Resources.RAS_SystemConfigurationInformation + "\r\n";
            szSaveData += "[" + CONFIGTOOL.Properties.Resources.RAS_UserDefinitionComposition + "]\r\n";
            szSaveData += CONFIGTOOL.Properties.Resources.RAS_SystemConfiguration + "\r\n";
            // writeTree covers the first root and all its siblings, so the outline lists the whole
            // forest.
            szSaveData += writeTree(rootNode);
            szSaveData += "\r\n" + CONFIGTOOL.Properties.Resources.RAS_DiagnosisDetailsInformation + "\r\n";
            wr.WriteLine(szSaveData);

            // The first root is written here; the loop below handles every following sibling root
            // the same way.
            writeRASdata(wr, rootNode);                                                 // 選択した子配下のraw情報格納
            RecursionRAS(wr, rootNode);                                                 // 子配下のraw情報格納 

            while (true)
            {
                if (rootNode.NextNode != null) { }
                else
                {
                    break;
                }

                // Only the file-name prefix changes for later roots; the folder and the report
                // stay those chosen from the first root.
                rootNode = rootNode.NextNode;

                switch (CconfigFileReader.getTagType(rootNode))
                {
                    case 1:
                        m_szFileName = "\\Res_diag_NA_";
                        break;
                    case 36:
                        m_szFileName = "\\Res_diag_DIPU2_";
                        break;
                    default:
                        m_szFileName = "\\Res_diag_";
                        break;
                }

                writeRASdata(wr, rootNode);                                                 // 選択した子配下のraw情報格納
                RecursionRAS(wr, rootNode);                                                 // 子配下のraw情報格納 
            }
            // The file is closed before the event is set and the form is told.
            wr.Close();

            doneEvent.Set();
            setForm();
        }

        /// <summary>
        /// Runs on the worker thread. Modes 2 and 5 close the form; any other mode asks it to
        /// refresh and calls ChooseThreads(1).
        /// </summary>
        private void setForm()
        {
            //  保存結果をメインスレッドへ返す
            if (Program.AppSetting.ExecuteMode == 2 || Program.AppSetting.ExecuteMode == 5)
            {
                Form1.m_myForm.formCloseWorker();
            }
            else
            {
                Form1.m_myForm.formRewriteWorker();
                rm.ChooseThreads(1);
            }
            Form1.m_srd = null;
        }

        /// <summary>
        /// Recurses over siblings rather than looping, so recursion depth grows with the number of
        /// roots. Example: root A with child B, which has child C, and sibling D gives "+A", " +B",
        /// "  +C", "+D".
        /// </summary>
        private string writeTree(TreeNode rootNode)
        {
            string data = "+"+rootNode.Text + "\r\n";
            data += RecursionTree(rootNode, "");
            if (rootNode.NextNode != null)
            {
                rootNode = rootNode.NextNode;
                data += writeTree(rootNode);
            }
            return data;
        }
        /// <summary>
        /// Adds one space of indent per level, so the indent equals the depth below the root.
        /// </summary>
        private string RecursionTree(TreeNode node, string szSpace)
        {
            string szSaveData = "";
            szSpace += " ";
            foreach (TreeNode subChildNode in node.Nodes)
            {
                szSaveData += szSpace + "+" + subChildNode.Text + "\r\n";
                szSaveData += RecursionTree(subChildNode, szSpace); // 再起呼び出し
            }
            return szSaveData;
        }


        /// <summary>
        /// Depth-first preorder, so each child's data is written before that of its own children.
        /// </summary>
        private void RecursionRAS(StreamWriter sw, TreeNode node)
        {
            foreach (TreeNode subChildNode in node.Nodes)
            {
                writeRASdata(sw, subChildNode);                                                                             // 子配下のraw情報格納
                RecursionRAS(sw, subChildNode);                                                                             // 再起呼び出し
            }
        }


        /// <summary>
        /// Writes nothing, not even a separator, when the node's module has no diagnosis tabs.
        /// </summary>
        private void writeRASdata(StreamWriter sw, TreeNode node)
        {
            szSaveData = "";
            CproductInfoFileReader.SproductModule moduleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node));   // 選択ノードのモジュールデータを返す
            int nSlotNo = CconfigFileReader.getTagSlotNo(node);
                
            if (moduleData.aFDdata == null)
                return;

            string szWork = moduleData.szCodeName + CconfigFileReader.getTagNo(node) + ":\t";
            szWork += String.Format(CONFIGTOOL.Properties.Resources.PLC_ONL_IDS_DRAS_TYPE_INF_ALL1, moduleData.byRepresentativeModelCode, moduleData.byModuleCategoryCode);
            // The resource text holds a literal backslash-t, which is turned into a real tab here.
            szWork = szWork.Replace(@"\t", "\t");
            szSaveData += szWork + "\r\n";

            // The leading "\n" plus the "\r\n" added below gives a blank line before the title.
            szWork = "\n---  {0:G}  ---";
            szWork = String.Format(szWork, CONFIGTOOL.Properties.Resources.PLC_ONL_IDS_DRAS_DETAILS_HIS_NUM_00);
            szSaveData += szWork + "\r\n";


            object[] args = new object[3];
            args[0] = node;
            args[1] = moduleData;
            CrasMng.SreadRasData rasData = new CrasMng.SreadRasData();
            CFailureDiagnosis.SrasData nas;
            // Each tab gets its own list of reads, queued alone and removed once its text is made.
            CrasMng.SreadRasList readData = new CrasMng.SreadRasList();
            // One read and format pass per tab, in tab order.
            for (int nTabNo = 0; nTabNo < moduleData.aFDdata.Length; nTabNo++)
            {
                args[2] = nTabNo;
                // A fresh list per tab, while the same readData object is reused for every tab.
                readData.rasData = new List<CrasMng.SreadRasData>();
                szSaveData += "***  " + moduleData.aFDdata[nTabNo].szTabName + "  ***\r\n";
                foreach (int nRasNo in moduleData.aFDdata[nTabNo].aRasNo)
                {
                    // The lookup result is used here only for its size.
                    nas = rm.fd.getRasData(nRasNo, moduleData.aFDdata[nTabNo].nExKindNo);
                    rasData.wMode = 3;
                    rasData.wRasNo = (ushort)nRasNo;
                    rasData.byMethodOfConnect = 155;
                    rasData.wConnectID = 65278;// 0xfefe;  // model name don't care port
                    rasData.byRasHistory = 0;
                    // The slot number travels in the prefix field, and the size comes from the
                    // diagnosis data for this item.
                    rasData.wPrefix = (ushort)nSlotNo;
                    rasData.wRasSize = (ushort)nas.nSize;
                    rasData.abyRasData = new byte[1];
                    readData.node = node;
                    readData.rasData.Add(rasData);
                }
                // Exactly one list is queued per tab, so after SaveRas it sits at index 0.
                rm.addReadRasListList(readData);
                rm.SaveRas();
                // The result is always taken from index 0 of the read list, which was cleared in
                // the constructor and is emptied again after each tab.
                szSaveData += OnSaveRefreshWorker(rm.aReadRasListList[0], moduleData, nTabNo, nSlotNo);
                rm.removeReadRasListList();
            }
            szSaveData += "--------------------------------------------------\r\n";
            // One block per node: a header line, then each tab's titled dumps, then this
            // separator.
            sw.WriteLine(szSaveData);
        }

        // result: done read rasData
        public string OnSaveRefreshWorker(CrasMng.SreadRasList readData, CproductInfoFileReader.SproductModule moduleData, int nTabNo, int nSlotNo)
        {
            string szData = "";
            if (moduleData.aFDdata != null)
            {
                string[] szWork = rm.fd.getMMFdump(readData.rasData, moduleData.aFDdata[nTabNo].nExKindNo);
                for (int nListNo = 0; nListNo < moduleData.aFDdata[nTabNo].aRasNo.Length; nListNo++)
                {
                    saveBinary(readData.rasData[nListNo], moduleData.aFDdata[nTabNo].aRasNo[nListNo], nSlotNo);

                    foreach (CFailureDiagnosis.SrasData ras in aRasData)
                    {
                        if (ras.RasNo == moduleData.aFDdata[nTabNo].aRasNo[nListNo])
                        {
                            szData += "[" + ras.Title + "]\r\n";
                            break;
                        }
                    }
                    szData += szWork[nListNo] + "\r\n\r\n";
                }
            }
            return szData;
        }

        /// <summary>
        /// Writes wRasSize * 2 bytes. For example, a size of 16 copies 32 bytes from abyRasData.
        /// The name is prefix, slot, underscore and two-digit lowercase hex, so slot 3 and item 10
        /// give "_3_0a.BSM". On a nonzero wRtn, the same file name gets one UTF-8 error line
        /// instead.
        /// </summary>
        private void saveBinary(CrasMng.SreadRasData rasData, int nRasNo, int nSlotNo)
        {
            string err = "";
            byte[] byteData = new byte[rasData.wRasSize * 2];
            if (rasData.wRtn == 0)
            {
                System.Buffer.BlockCopy(rasData.abyRasData, 0, byteData, 0, byteData.Length);
                System.IO.File.WriteAllBytes(szFilePath + m_szFileName + nSlotNo.ToString() + "_" + string.Format("{0:x2}", nRasNo) + ".BSM", byteData);
            }
            else
            {
                StreamWriter wr = new StreamWriter(szFilePath + m_szFileName + nSlotNo.ToString() + "_" + string.Format("{0:x2}", nRasNo) + ".BSM", false, Encoding.UTF8);
                // wRtn 1, 2 and 4 each map to their own message; any other nonzero value gets the
                // communication error text.
                switch (rasData.wRtn)
                {
                    case 1:  // timeout
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorTimeout;
                        break;
                    case 2:  // message not wait state
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorProsess;
                        break;
                    case 4:  // protocol conflict
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorOther;
                        break;
                    default: // communication error etc...
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorCom;
                        break;
                }
                wr.WriteLine(err);
                wr.Close();
            }
        }

        /// <summary>
        /// Takes its success flag and bytes from rm.fd instead of the read result, and always uses
        /// the NA prefix. Convert.ToString base 16 is not padded, so item 10 gives "a", not "0a".
        /// </summary>
        private void saveBinary(CFailureDiagnosis.SrasData rasData, int nRasNo, int nSlotNo)
        {
            byte[] byteData = new byte[rasData.nSize * 2];    // size * 2 is BSM size
            string err = "";

            if (rm.fd.ComSucsess)
            {
                // nSize * 2 bytes are copied from RasDataBackup, starting at offset 0.
                System.Buffer.BlockCopy(rm.fd.RasDataBackup, 0, byteData, 0, byteData.Length * nByteTypeSize);
                System.IO.File.WriteAllBytes(szFilePath + "\\Res_diag_NA_" + nSlotNo.ToString() + "_" + System.Convert.ToString(nRasNo, 16) + ".BSM", byteData);
            }
            else
            {
                StreamWriter wr = new StreamWriter(szFilePath + "\\Res_diag_NA_" + nSlotNo.ToString() + "_" + System.Convert.ToString(nRasNo, 16) + ".BSM", false, Encoding.UTF8);
                // The error text comes from the manager's ErrorStatus, mapped the same way as wRtn
                // above.
                switch (rm.ErrorStatus)
                {
                    case 1:  // timeout
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorTimeout;
                        break;
                    case 2:  // message not wait state
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorProsess;
                        break;
                    case 4:  // protocol conflict
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorOther;
                        break;
                    default: // communication error etc...
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorCom;
                        break;
                }
                wr.WriteLine(err);
                wr.Close();
            }
        }

        /// <summary>
        /// Unlike the other overloads, size is the byte count itself and is not doubled: 32 writes
        /// 32 bytes. Names use the NA prefix with two-digit hex.
        /// </summary>
        public void saveBinary(ushort size, int nRasNo, int nSlotNo)
        {
            byte[] byteData = new byte[size];
            string err = "";


            if (rm.fd.ComSucsess)
            {
                System.Buffer.BlockCopy(rm.fd.RasDataBackup, 0, byteData, 0, byteData.Length * (int)nByteTypeSize);
                System.IO.File.WriteAllBytes(szFilePath + "\\Res_diag_NA_" + nSlotNo.ToString() + "_" + String.Format("{0:x2}", nRasNo) + ".BSM", byteData);
            }
            else
            {
                StreamWriter wr = new StreamWriter(szFilePath + "\\Res_diag_NA_" + nSlotNo.ToString() + "_" + String.Format("{0:x2}", nRasNo) + ".BSM", false, Encoding.UTF8);
                switch (rm.ErrorStatus)
                {
                    case 1:  // timeout
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorTimeout;
                        break;
                    case 2:  // message not wait state
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorProsess;
                        break;
                    case 4:  // protocol conflict
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorOther;
                        break;
                    default: // communication error etc...
                        err = CONFIGTOOL.Properties.Resources.RAS_ErrorCom;
                        break;
                }
                wr.WriteLine(err);
                wr.Close();
            }
        }
    }
}
