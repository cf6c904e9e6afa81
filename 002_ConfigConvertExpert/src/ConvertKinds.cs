namespace ConfigConvert.Expert
{
    /// <summary>
    /// T-link station kinds of SYSDEF 70 and 78, as the hold and I/O group readers switch on them:
    /// 12 the IPU, 15 the FTL, 1 the third-party station.
    /// </summary>
    public enum KIND_TLINK : byte
    {
        KIND_TOKAIKIKO = 1,
        KIND_IPU = 12,
        KIND_FTL = 15,
    }

    /// <summary>
    /// Bits of an IPU2 I/O's type word (IO_Type0). Bits 128, 256, 512 and 2048 carry the hold
    /// setting (CConvertIPU2IONode); the duplex bit is not proven by any file here.
    /// </summary>
    public enum IO2_PROPATY : ushort
    {
        M_DUPLEX = 0x0001,
    }

    /// <summary>The SYSDEF definitions' codes that the converters compare with.</summary>
    public static class CSysdefInfoFileReader
    {
        /// <summary>
        /// The T-link kind whose I/O stations are numbered on from the slot's lines (64 per slot):
        /// the IPU station of a remote I/O master; its code is not proven by any file here.
        /// </summary>
        public enum TLinkKind : ushort
        {
            REMOT_IO_MASTER = KIND_TLINK.KIND_IPU,
        }
    }
}
