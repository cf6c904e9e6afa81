/*
 * Starts SxDiag as the main window with visual styles, handing it the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace SxDiag
{
	static class Program
	{
		[STAThread]
		static void Main(String[] args) {
			Application.EnableVisualStyles();
			Application.Run(new SxDiag(args));
		}
	}
}
