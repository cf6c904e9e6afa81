namespace ConfigConvert.Common
{
    /// <summary>The bytes of the words read from the SYSDEF binaries.</summary>
    public static class CConvertDefine
    {
        public struct Word
        {
            public byte LowByte;

            public Word(ushort Value)
            {
                LowByte = (byte)Value;
            }
        }

        /// <summary>A double word, most significant byte first (an IP address reads in this order).</summary>
        public struct DWord
        {
            public byte HighHighByte;
            public byte HighLowByte;
            public byte LowHighByte;
            public byte LowLowByte;

            public DWord(uint Value)
            {
                HighHighByte = (byte)(Value >> 24);
                HighLowByte = (byte)(Value >> 16);
                LowHighByte = (byte)(Value >> 8);
                LowLowByte = (byte)Value;
            }
        }
    }
}
