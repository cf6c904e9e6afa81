using System.Collections;
using CONFIGTOOL;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
    /// <summary>
    /// A T-link station read from SYSDEF 70 and completed by SYSDEF 78 (its model name, hold, duplex,
    /// shutdown checks and FTU I/O categories).
    /// </summary>
    public class CConvertTLinkNode : CConvertNode
    {
        public ushort TLinkKind { get; set; }
        public ushort InputWordNum { get; set; }
        public ushort OutputWordNum { get; set; }
        public ushort IOCategory { get; set; }
        public ushort InnerSyukutai { get; set; }
        public uint IPU2Kind { get; set; }
        public bool Hold { get; set; }
        public byte IODplx { get; set; }
        public byte[] ShutCheckList { get; set; }
        public BitArray FTUIOCategoryList { get; set; }

        /// <summary>
        /// Takes the station's module from the catalogue by the model name that SYSDEF 78 gave it,
        /// as CConvertIPU2IONode does by its kind; a name the catalogue lacks is reported (7).
        /// </summary>
        public override bool adjustNodeInfo()
        {
            base.adjustNodeInfo();

            CproductInfoFileReader.SproductModule SproductModule = CproductInfoFileReader.searchProductModule(this.ModelName ?? "");
            if (null == SproductModule.szModel)
            {
                CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 7, this.ModelName);
                return false;
            }

            this.setProductNodeInfo(SproductModule, this.No);
            return true;
        }
    }
}
