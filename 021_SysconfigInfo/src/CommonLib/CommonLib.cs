/*
 * Explicit-layout structs that overlay one integer with its halves and bytes, so the same storage
 * can be read as a whole value or in parts.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonLib
{
    /// <summary>
    /// On little-endian hardware, Value 0x12345678 gives LoWord 0x5678, HiWord 0x1234, LL 0x78 and
    /// HH 0x12.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct DWordRec
    {
        [FieldOffset(0)]
        public UInt32 Value;
        [FieldOffset(0)]
        public UInt16 LoWord;
        [FieldOffset(2)]
        public UInt16 HiWord;
        [FieldOffset(0)]
        public byte LL;
        [FieldOffset(1)]
        public byte LH;
        [FieldOffset(2)]
        public byte HL;
        [FieldOffset(3)]
        public byte HH;

    }

    [StructLayout(LayoutKind.Explicit)]
    public struct WordRec
    {
        [FieldOffset(0)]
        public UInt16 Value;
        [FieldOffset(0)]
        public byte Lo;
        [FieldOffset(1)]
        public byte Hi;
    }
}
