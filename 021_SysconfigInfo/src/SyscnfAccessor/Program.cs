/*
 * Entry point that shows SyscnfAccessorForm with visual styles on a single-threaded apartment
 * thread.
 */
using System;
using System.Windows.Forms;

namespace SyscnfAccessor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new SyscnfAccessorForm());
        }
    }
}
