/*
 * Declares the Win32 calls that get a window's device context, release it, and read GDI device
 * capabilities, with the context handle passed as an int.
 */
using System;
using System.Runtime.InteropServices;

namespace ZentaVo
{

	///----------------------------------------------------------------------
	/// <summary>
	/// GDIƒåƒåƒČƒČƒčƒúƒü›ƒěƒďƒöƒóƒúƒüOƒóƒüÙƒô˛∆—10/ 02/ 18/ 02
	/// </summary>

	public class LibWrapDevCap
	{
		[DllImport("user32.dll")]
		public static extern int GetDC(IntPtr hwnd);
		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hwnd, int hDC);
		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(int hDC, int iIndex);
	}
}
