using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CONFIGTOOL
{
    /// <summary>
    /// The Windows functions CONFIGTOOL calls (INI files, the tree's overlay images) and two
    /// small helpers for the RAS data.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        internal static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        internal static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("comctl32.dll")]
        internal static extern bool ImageList_SetOverlayImage(IntPtr himl, int iImage, int iOverlay);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref TVITEM lParam);

        /// <summary>The low byte of a word.</summary>
        internal static byte LOBYTE(ushort value)
        {
            return (byte)(value & 0xFF);
        }

        /// <summary>True when both arrays hold the same bytes.</summary>
        internal static bool ByteArrayCompare(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length)
            {
                return a == b;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
