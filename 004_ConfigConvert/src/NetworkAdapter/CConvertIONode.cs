using System;
using CONFIGTOOL;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
    /// <summary>An I/O station under a T-link, read from SYSDEF 70.</summary>
    public class CConvertIONode : CConvertNode
    {
        public ushort IPUKind { get; set; }
        public ushort InputWordNum { get; set; }
        public ushort OutputWordNum { get; set; }
        public bool Hold { get; set; }

        /// <summary>
        /// Takes the station's module from the catalogue by its IPU kind; a kind the catalogue lacks
        /// is reported with the kind in hex (11).
        /// </summary>
        public override bool adjustNodeInfo()
        {
            base.adjustNodeInfo();

            CproductInfoFileReader.SproductModule SproductModule = CproductInfoFileReader.searchProductModule((UInt16)this.IPUKind);
            if (null == SproductModule.szModel)
            {
                CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 11, string.Format("0x{0:X2}", this.IPUKind));
                return false;
            }

            this.setProductNodeInfo(SproductModule, this.No);
            return true;
        }
    }
}
