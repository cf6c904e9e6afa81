namespace ConfigConvert.NetworkAdapter
{
    /// <summary>
    /// Representative model codes of remote I/O masters. PowerElectronics, DPCS and FLnet are the
    /// codes SYSDEF 7C's records are read for; 147 is the IPU whose slot holds T-link and I/O
    /// records, 148 and 178 the masters with IPU2 I/O. The inverters have no parser; their codes are
    /// not proven by any file here.
    /// </summary>
    public static class CConvertRemoteIOMasterDefine
    {
        public enum TYPE : byte
        {
            IPU = 147,
            Extended_IPU = 148,
            PowerElectronics = 149,
            DPCS = 153,
            FLnet = 154,
            InverterM100 = 160,
            InverterM500 = 161,
            InverterM600 = 162,
            DirectIPU2 = 178,
        }
    }
}
