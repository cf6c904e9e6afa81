/*
 * Byte-sized codes naming data shapes, listed out of numeric order, with None set to 0xff.
 */
namespace MnemLib
{
    public enum DataShape : byte
    {
        XB = 4,
        WI = 0,
        DI = 8,
        WU = 2,
        DU = 9,
        DR = 10,
        DT = 11,
        DD = 12,
        DH = 13,
        DM = 14,
        VS = 1,
        WB = 3,
        DB = 15,
        BCD4 = 6,
        BCD8 = 7,
        None = 0xff
    }
}
