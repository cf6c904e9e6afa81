namespace ConfigConvert.NetworkAdapter
{
    /// <summary>
    /// Representative model codes of network adapters. ConverterS, the adapter with an IP address
    /// and subnet mask on its first page, is the only one the converter tells apart; its code is
    /// not proven by any file here.
    /// </summary>
    public static class CConvertNADefine
    {
        public enum TYPE : byte
        {
            ConverterS = 0x31,
        }
    }
}
