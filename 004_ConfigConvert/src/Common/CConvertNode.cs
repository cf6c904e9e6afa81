/*
 * Tree node that carries conversion data for one module; its Tag holds a
 * CconfigFileReader.NodeInfo that the other members read and fill in. setProductNodeInfo or
 * setProductNodeInfoNoSetNode seed that NodeInfo from a product module definition, and the former
 * also adds one child node per entry of the module's aSet. adjustNodeInfo copies the decoded
 * control flags into it. setProperty, which subclasses override and call first, copies the
 * collected I/O groups into it. The Tag must hold a NodeInfo before any of these run.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using CONFIGTOOL;
using ConfigConvert.Properties;


namespace ConfigConvert.Common
{
    public class CConvertNode : TreeNode
    {
        public int No { get; set; }
        public byte ModuleCategoryCode { get; set; }
        public byte RepresentativeModelCode { get; set; }
        public string ModelName { get; set; }
        public bool Syukutai { get; set; }
        public ushort SystemCtlInfo { get; set; }
        public CproductInfoFileReader.SproductModule ProductModule { get; set; }
        public List<CconfigFileReader.IOGroup> IOGroupList { get; set; }

        public CconfigFileReader.NodeInfo NodeInfo
        {
            get { return (CconfigFileReader.NodeInfo)Tag; }
            set { this.Tag = (object)value; }
        }

        /// <summary>
        /// Keeps the low five bits of the Word's LowByte built from SystemCtlInfo, so the result is
        /// 0–31; e.g. a LowByte of 0xA3 gives 0x03.
        /// </summary>
        public byte RasCtlNo
        {
            get
            {
                CConvertDefine.Word work = new CConvertDefine.Word(this.SystemCtlInfo);
                return (byte)(work.LowByte & 0x1F);
            }

        }
        
        /// <summary>
        /// In a BitArray built from a single byte, index 7 is that byte's most significant bit. So
        /// this is true exactly when LowByte has 0x80 set; e.g. 0xA3 gives true and 0x23 gives
        /// false.
        /// </summary>
        public bool Implementable
        {
            get
            {
                CConvertDefine.Word work = new CConvertDefine.Word(this.SystemCtlInfo);
                byte[] workBytes = new byte[1];
                workBytes[0] = work.LowByte;
                BitArray FlagArray = new BitArray(workBytes);

                return FlagArray.Get(7);
            }
        }

        public CConvertNode():base()
        {
            this.IOGroupList = new List<CconfigFileReader.IOGroup>();
        }

        /// <summary>
        /// Writes the decoded Implementable flag and the Syukutai property into the NodeInfo taken
        /// from Tag; it always returns true.
        /// </summary>
        public virtual bool adjustNodeInfo()
        {
            CconfigFileReader.NodeInfo nodeInfo = (CconfigFileReader.NodeInfo)this.Tag;

            if (Implementable)
            {
                nodeInfo.Implement = true;
            }
            else
            {
                nodeInfo.Implement = false;
            }
            if (Syukutai)
            {
                nodeInfo.Syukutai = true;
            }
            else
            {
                nodeInfo.Syukutai = false;
            }

            return true;
        }

        /// <summary>
        /// Replaces NodeInfo.IOGroup with a new array holding the list's items in order; when
        /// IOGroupList is empty, the existing IOGroup is left as it is.
        /// </summary>
        public virtual bool setProperty()
        {
            if (IOGroupList.Count > 0)
            {
                NodeInfo.IOGroup = new CconfigFileReader.IOGroup[IOGroupList.Count];
                for (int i = 0; i < IOGroupList.Count; i++)
                {
                    NodeInfo.IOGroup[i] = IOGroupList[i];
                }
            }

            return true;
        }

        /// <summary>
        /// SelectNo is passed by value, so the numbers handed out below are counted only within
        /// this call.
        /// </summary>
        public bool setProductNodeInfo(CproductInfoFileReader.SproductModule pSproductModule, int SelectNo)
        {
            CconfigFileReader.NodeInfo nodeInfo = (CconfigFileReader.NodeInfo)this.Tag;
            this.ProductModule = pSproductModule;
            nodeInfo.Type = pSproductModule.nType;
            nodeInfo.Module = pSproductModule.szModule;
            nodeInfo.Model = pSproductModule.szModel;
            nodeInfo.UserName = pSproductModule.szSpec;
            nodeInfo.Property = CfileReader.copySmodule(pSproductModule.property);
            if (pSproductModule.aSet != null)
            {
                foreach (string str in pSproductModule.aSet)
                {
                    CconfigFileReader.NodeInfo work2 = new CconfigFileReader.NodeInfo();
                    CConvertNode convertnode = new CConvertNode();
                    CproductInfoFileReader.SproductModule pSproductModule2 = CproductInfoFileReader.searchProductModule(str);
                    work2.Type = pSproductModule2.nType;
                    // A module number of -1 or -100 isn't used. In that case the child takes
                    // SelectNo, which is then incremented; e.g. SelectNo 3 and two such members
                    // give 3 and 4.
                    if (pSproductModule2.nNo != -1 && pSproductModule2.nNo != -100)
                    {
                        work2.No = pSproductModule2.nNo;
                    }
                    else
                    {
                        work2.No = SelectNo++;
                    }
                    convertnode.No = work2.No;
                    work2.Model = pSproductModule2.szModel;
                    work2.UserName = pSproductModule2.szSpec;
                    work2.Module = pSproductModule2.szModule;
                    // Unlike the parent's property, the child's property is assigned directly,
                    // without going through copySmodule.
                    work2.Property = pSproductModule2.property;
                    work2.Implement = false;
                    // Children start as not implemented, and their image is chosen for that state.
                    work2.Image = CconfigFileReader.getImage(work2.Type, work2.Implement);
                    if (work2.Module == "Slot")
                    {
                        work2.SlotNo = work2.No;
                    }
                    convertnode.Tag = work2;

                    // LINE children under slot 1 or 2 with No 0 or 1 get the resource names
                    // Line0–Line3 in slot-then-number order; e.g. slot 2 with No 1 gives Line3.
                    // Any other combination keeps szSpec.
                    if (work2.Model == "LINE")
                    {
                        if ((CconfigFileReader.getTagSlotNo(this) == 1) && (work2.No == 0))
                        {
                            work2.UserName = Resources.Line0;
                        }
                        else if ((CconfigFileReader.getTagSlotNo(this) == 1) && (work2.No == 1))
                        {
                            work2.UserName = Resources.Line1;
                        }
                        else if ((CconfigFileReader.getTagSlotNo(this) == 2) && (work2.No == 0))
                        {
                            work2.UserName = Resources.Line2;
                        }
                        else if ((CconfigFileReader.getTagSlotNo(this) == 2) && (work2.No == 1))
                        {
                            work2.UserName = Resources.Line3;
                        }
                    }

                    this.Nodes.Add(convertnode);
                }
            }
            return true;
        }

        /// <summary>
        /// Does the same header fill as setProductNodeInfo but creates no child nodes; SelectNo is
        /// not used.
        /// </summary>
        public bool setProductNodeInfoNoSetNode(CproductInfoFileReader.SproductModule pSproductModule, int SelectNo)
        {
            CconfigFileReader.NodeInfo nodeInfo = (CconfigFileReader.NodeInfo)this.Tag;
            this.ProductModule = pSproductModule;
            nodeInfo.Type = pSproductModule.nType;
            nodeInfo.Module = pSproductModule.szModule;
            nodeInfo.Model = pSproductModule.szModel;
            nodeInfo.UserName = pSproductModule.szSpec;
            nodeInfo.Property = CfileReader.copySmodule(pSproductModule.property);

            return true;
        }
    }
}
