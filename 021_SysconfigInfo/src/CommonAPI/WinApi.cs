/*
 * Declares kernel32.dll imports for reading one locale setting into a caller-sized buffer and for
 * getting the system default locale ID.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace CommonAPI
{
    public class WinApi
    {
        [DllImport("kernel32.dll")]
        public extern static int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);

        [DllImport("kernel32.dll")]
        public extern static uint GetSystemDefaultLCID();
    }
}
