/*
 * Builds a CSV list of I/O word addresses from a configuration tree and puts it on the clipboard.
 * copyAT passes each root node to copyATloop, which walks the tree recursively and adds a dotted
 * address segment for each rack, slot, system and module node. For each I/O child, copyATloop
 * reads the input and output word counts from product data or from the module's configuration
 * tabs. makeATwordLength expands each address row into one row per word, and the rows are appended
 * to the shared csv field. nParentType passes the type of the nearest enclosing type 3, 7 or 36
 * node down the recursion and is restored on the way back up.
 */
using System;
using System.Windows.Forms;
using System.IO;

using CONFIGTOOL.Properties;
using System.Text;

namespace CONFIGTOOL
{
    class CATmaker : CconfigFileReader
	{
        /// <summary>
        /// Accumulated output, sent whole to the clipboard by copyAT. Each row has the form
        /// "model","user name",%IW&lt;address&gt;.&lt;word&gt; and ends with CRLF.
        /// </summary>
        string csv = "";
        /// <summary>
        /// Type of the nearest enclosing node of type 3, 7 or 36 during the walk, or -1 at a root.
        /// The system-module branch for I/O children tests it to decide whether word lengths are
        /// scaled.
        /// </summary>
        int nParentType = -1;
        /// <summary>
        /// Used only to map page and data IDs to array indexes in the system-module branch for I/O
        /// children.
        /// </summary>
        CconfigFileReader cfr = new CconfigFileReader();

        /// <summary>
        /// Each root starts with an empty prefix and a cleared parent type. The CSV text is offered
        /// both as CommaSeparatedValue bytes in the system default encoding and as plain text. The
        /// true argument keeps the data on the clipboard after the program exits.
        /// </summary>
        public void copyAT(System.Windows.Forms.TreeView treeView)
        {
            System.Windows.Forms.TreeNodeCollection nodes = treeView.Nodes;
            string szCode = "";
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {
                copyATloop(node, szCode);
                nParentType = -1;
            }
            byte[] encData = System.Text.Encoding.Default.GetBytes(csv);
            MemoryStream strm = new MemoryStream(encData);
            DataObject data = new DataObject(DataFormats.CommaSeparatedValue, strm);
            data.SetData(DataFormats.Text, csv);
            Clipboard.SetDataObject(data, true);
        }
        /// <summary>
        /// szCode is passed by value, so the segments appended for this node reach only its
        /// descendants, and each sibling starts again from the parent's prefix. For example, a root
        /// slot with tag number 2 gives "254.2.2.", and an I/O child with tag number 3 then gets
        /// the addresses 254.2.2.3.0, 254.2.2.3.1 and so on.
        /// </summary>
        private void copyATloop(TreeNode node, string szCode)
        {
            bool bCheckWordLength;
            string szHead, szModelArray, szTmp;
            CfileReader.Smodule smodule;
            CproductInfoFileReader.SproductModule sProductModule;
            string modelW = "W";
            
            int nNodeTagType = getTagType(node);
            // Saved so the parent type can be restored at the end of this call, which keeps a type
            // set inside this subtree from leaking into sibling subtrees.
            int nEnteredParentType = nParentType;
            sProductModule = CproductInfoFileReader.searchProductModule(getTagModel(node));

            // Type 36 is handled even when the product module is marked unused. Other types add
            // segments only when the module's code name differs from Resources.NotUsed.
            if (nNodeTagType == 36)//system Modul
            {
                nParentType = nNodeTagType;
                if (node.Parent == null)
                {
                    szCode += "254.3.";
                }
                else
                {
                    szCode += "3.";
                }
            }
            else if (sProductModule.szCodeName != Resources.NotUsed)
            {
                if (nNodeTagType == 0)//Rack
                {
                    // Rack tag numbers are offset by 254, so rack 0 gives "254." and rack 1 gives
                    // "255.".
                    szCode += (getTagNo(node) + 254).ToString() + ".";
                }
                else if (nNodeTagType == 1)//Slot
                {
                    if (node.Parent == null)
                    {
                        szCode += "254.2." + getTagNo(node) + ".";
                    }
                    else
                    {
                        szCode += "2." + getTagNo(node) + ".";
                    }
                }
                else if (nNodeTagType == 14)//InternalIO
                {
                    szCode += "0.";
                }
                else
                {
                    // Types 3 and 7 add no address segment; they only set nParentType for the I/O
                    // children below. Leaving the node restores the value it was entered with.
                    if (nNodeTagType == 3 || getTagType(node) == 7)
                    {
                        nParentType = getTagType(node);
                    }
                    else
                    {
                        szCode += getTagNo(node).ToString() + ".";
                    }
                }


            }
            foreach (System.Windows.Forms.TreeNode chldNode in node.Nodes)
            {
                int nWordInput, nWordOutput;
                nWordInput = -1;
                nWordOutput = -1;
                szHead = "";
                szTmp = "";
                // Only type 6 children produce rows, but every child, whatever its type, is still
                // walked by the recursive call at the end of the loop.
                if (getTagType(chldNode) == 6)//I/O
                {
                    szModelArray = getTagModel(chldNode);
                    szHead += "\"" + szModelArray + "\",";
                    szHead += "\"" + getTagUserName(chldNode) + "\",";

                    string IOType = CproductInfoFileReader.getIOType(getTagModel(chldNode));
                    // From here on sProductModule describes the child rather than the node being
                    // visited.
                    sProductModule = CproductInfoFileReader.searchProductModule(szModelArray);

                        if (sProductModule.ipuData.szTlinkCodeCategory == "1" 
                        || sProductModule.ipuData.szTlinkCodeCategory == "F")
                        {
                        smodule = getTagProperty(chldNode);
                        if (sProductModule.wordInput.nPageConf != -1)
                        {
                            // The setting's text is an index into its select items, and the
                            // selected item's text is the word count. For example, szData "2" with
                            // items {"1","2","4"} gives 4 words. A non-numeric setting leaves the
                            // whole child loop, so this child and all later children of the node
                            // are neither written nor walked.
                            if (int.TryParse(smodule.aTabList[sProductModule.wordInput.nPageConf].aConfList[sProductModule.wordInput.nDataConf].szData, out nWordInput) == false)
                            {
                                break;
                            }
                            nWordInput = int.Parse(smodule.aTabList[sProductModule.wordInput.nPageConf].aConfList[sProductModule.wordInput.nDataConf].aSelectItem[nWordInput]);
                        }
                        else
                        {
                            nWordInput = 0;
                        }
                        if (sProductModule.wordOutput.nPageConf != -1)
                        {
                            if (int.TryParse(smodule.aTabList[sProductModule.wordOutput.nPageConf].aConfList[sProductModule.wordOutput.nDataConf].szData, out nWordOutput) == false)
                            {
                                break;
                            }
                            nWordOutput = int.Parse(smodule.aTabList[sProductModule.wordOutput.nPageConf].aConfList[sProductModule.wordOutput.nDataConf].aSelectItem[nWordOutput]);
                        }
                        else
                        {
                            nWordOutput = 0;
                        }
                        // No rows are written for this child unless checkWordLength accepts the
                        // pair of counts.
                        bCheckWordLength = CproductInfoFileReader.checkWordLength(szModelArray, nWordInput, nWordOutput);
                        if (bCheckWordLength == true)
                        {
                            if (nWordInput > 0)
                            {
                                szTmp += szHead;
                                szTmp += "%I" + modelW;
                                szTmp += szCode + getTagNo(chldNode) + ".0\r\n";
                                csv += makeATwordLength(szTmp, nWordInput);
                            }
                            if (nWordOutput > 0)
                            {
                                szTmp = "";
                                szTmp += szHead;
                                szTmp += "%Q" + modelW;
                                // Output words are numbered after the input words, so with 4 input
                                // words the first output row ends in ".4".
                                szTmp += szCode + getTagNo(chldNode) + "." + nWordInput + "\r\n";
                                csv += makeATwordLength(szTmp, nWordOutput);
                            }
                        }
                    }
                    else
                    {
                        if (nParentType == 7 || nParentType == 36)
                        {
                            smodule = getTagProperty(chldNode);
                            int nId = -1;
                            // When several settings in the first tab have ID 2, the last one found
                            // is used.
                            for (int i = 0; i < smodule.aTabList[0].aConfList.Length; i++)
                            {
                                if (smodule.aTabList[0].aConfList[i].nId == 2)
                                {
                                    nId = i;
                                }
                            }
                            if (nId != -1)
                            {
                                // With setting "1", category 1 doubles both word lengths and
                                // category 0 multiplies them by 32. Any other category or setting
                                // leaves them unchanged.
                                if (sProductModule.ipuData.nIOcategory == 1)//Integral External Input/Output
                                {
                                    if (smodule.aTabList[0].aConfList[nId].szData == "1")//16Word
                                    {
                                        sProductModule.ipuData.nInputWordLength = (sProductModule.ipuData.nInputWordLength * 2);//= 1Word→16Word
                                        sProductModule.ipuData.nOutputWordLength = (sProductModule.ipuData.nOutputWordLength * 2);//= 1Word→16Word
                                    }
                                }
                                else if (sProductModule.ipuData.nIOcategory == 0)//High-density I/O Module
                                {
                                    if (smodule.aTabList[0].aConfList[nId].szData == "1")//16ch → x2
                                    {
                                        sProductModule.ipuData.nInputWordLength = (sProductModule.ipuData.nInputWordLength * 32);//= 1Word→16Word x 16Ch
                                        sProductModule.ipuData.nOutputWordLength = (sProductModule.ipuData.nOutputWordLength * 32);//= 1Word→16Word x 16Ch
                                    }
                                }
                            }
                        }
                        //System Module
                        if (sProductModule.wordInput.nPageConf != -1)
                        {
                            // Only the input page ID decides this branch. The output page is
                            // looked up separately, and no output rows are written if its page ID
                            // is not found in the module's tabs.
                            smodule = getTagProperty(chldNode);
                            int nPageArrayIndex;
                            int nDataArrayIndex;
                            nPageArrayIndex = cfr.getPageIDtoArrayID(sProductModule.wordInput.nPageConf, smodule.aTabList);
                            if (nPageArrayIndex != -1)
                            {
                                nDataArrayIndex = cfr.getIDtoArrayID(sProductModule.wordInput.nDataConf, smodule.aTabList[nPageArrayIndex].aConfList);
                                // Here the setting text is the word count itself, unlike the
                                // select-item lookup used in the category "1"/"F" branch.
                                nWordInput = int.Parse(smodule.aTabList[nPageArrayIndex].aConfList[nDataArrayIndex].szData);
                                szTmp += szHead;
                                szTmp += "%I" + modelW;
                                szTmp += szCode + getTagNo(chldNode) + ".0\r\n";
                                csv += makeATwordLength(szTmp, nWordInput);
                            }
                            else
                            {
                                nWordInput = 0;
                            }
                            nPageArrayIndex = cfr.getPageIDtoArrayID(sProductModule.wordOutput.nPageConf, smodule.aTabList);
                            if (nPageArrayIndex != -1)
                            {
                                nDataArrayIndex = cfr.getIDtoArrayID(sProductModule.wordOutput.nDataConf, smodule.aTabList[nPageArrayIndex].aConfList);
                                nWordOutput = int.Parse(smodule.aTabList[nPageArrayIndex].aConfList[nDataArrayIndex].szData);
                                szTmp = "";
                                szTmp += szHead;
                                szTmp += "%Q" + modelW;
                                szTmp += szCode + getTagNo(chldNode) + "." + nWordInput + "\r\n";
                                csv += makeATwordLength(szTmp, nWordOutput);
                            }
                            else
                            {
                                nWordOutput = 0;
                            }
                        }
                        else
                        {
                            // Without configurable word counts, the fixed lengths from the product
                            // data are used, possibly scaled above.
                            if (sProductModule.ipuData.nInputWordLength > 0)
                            {
                                szTmp += szHead;
                                szTmp += "%I" + modelW;
                                szTmp += szCode + getTagNo(chldNode) + ".0\r\n";
                                csv += makeATwordLength(szTmp, sProductModule.ipuData.nInputWordLength);
                            }
                            if (sProductModule.ipuData.nOutputWordLength > 0)
                            {
                                szTmp = "";
                                szTmp += szHead;
                                szTmp += "%Q" + modelW;
                                szTmp += szCode + getTagNo(chldNode) + "." + sProductModule.ipuData.nInputWordLength + "\r\n";
                                csv += makeATwordLength(szTmp, sProductModule.ipuData.nOutputWordLength);
                            }
                        }
                    }
                }
                copyATloop(chldNode, szCode);
            }
            nParentType = nEnteredParentType;
        }

        /// <summary>
        /// Takes one row ending in ".N" plus CRLF and returns it followed by rows for words N+1
        /// through N+nWordLength-1 with the same prefix. int.Parse accepts the trailing CRLF as
        /// trailing white space. For example, a row ending "254.2.2.3.4" with length 2 yields rows
        /// ending .4 and .5. A length of 1 or less returns the row unchanged.
        /// </summary>
        private string makeATwordLength(string csv, int nWordLength)
        {
            int nDotIndex = csv.LastIndexOf('.') + 1;
            int nBitNo = int.Parse(csv.Substring(nDotIndex));
            // Keeps everything up to and including the last dot, so each new row changes only the
            // word number.
            string csvRs = csv.Substring(0, csv.Length - (csv.Length - nDotIndex));
            string csvTmp = csv;
            nWordLength += nBitNo;
            nBitNo++;
            for (; nWordLength > nBitNo; nBitNo++)
            {
                csvTmp += csvRs + nBitNo.ToString() + "\r\n";
            }
            return csvTmp;
        }
	}
}
