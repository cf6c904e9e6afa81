using System;
using System.Runtime.InteropServices;

namespace ExpertIF
{
    /// <summary>
    /// The engineering tool's command channel: the tool's window of class AdeCommandWindow takes a
    /// command text (CompileProject, ChangeCodeWS, CreateTask) by WM_COPYDATA and answers with the
    /// command's result code.
    /// </summary>
    internal class WindowMessage
    {
        private const int WM_COPYDATA = 0x004A;
        private const string COMMAND_WINDOW_CLASS = "AdeCommandWindow";
        private IntPtr _window;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", EntryPoint = "FindWindowA")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>Finds the tool's command window; false when the tool is not running.</summary>
        public bool Initiate()
        {
            _window = FindWindow(COMMAND_WINDOW_CLASS, null);
            return _window != IntPtr.Zero;
        }

        public int Request(string command)
        {
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            cds.lpData = Marshal.StringToHGlobalUni(command);
            cds.cbData = (command.Length + 1) * 2;
            try
            {
                return SendMessage(_window, WM_COPYDATA, IntPtr.Zero, ref cds).ToInt32();
            }
            finally
            {
                Marshal.FreeHGlobal(cds.lpData);
            }
        }

        public void Terminate()
        {
            _window = IntPtr.Zero;
        }
    }
}
