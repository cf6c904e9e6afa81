namespace Common
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// windows api class
    /// </summary>
    internal class WinApi
    {
        #region const

        // 自定义消息 0x0400-0x7fff
        public const uint WM_USER = 0x0400;

        // [应用程序定义的消息]（0x8000到0xBFFF之间的值）
        public const uint WM_APP = 0x8000;

        // 窗口失去/获得焦点
        public const uint WM_NCACTIVATE = 0x86;

        // 指示应用程序是否应该正常处理窗口激活的鼠标消息
        public const uint WM_MOUSEACTIVATE = 0X0021;

        // 当一个窗口或应用程序要关闭时发送一个信号
        public const uint WM_CLOSE     = 0x0010;
        /// <summary>
        /// WM_COPYDATA carries a COPYDATASTRUCT in lParam, and the data is only valid while
        /// SendMessage is running, so PostMessage cannot be used for it.
        /// </summary>
        public const uint WM_COPYDATA  = 0x004A;
        public const uint WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// System menu commands come in wParam of WM_SYSCOMMAND. Windows uses the low four bits
        /// internally, so a caller should mask with 0xFFF0 before comparing with these values.
        /// </summary>
        public const uint SC_CLOSE     = 0xF060;
        public const uint SC_MINIMIZE  = 0xF020;
        public const uint SC_MAXIMIZE  = 0xF030;
        public const uint SC_RESTORE   = 0xF120;
        public const uint SC_SIZE      = 0xF000;
        /// <summary>
        /// uEnable values for EnableMenuItem, for example graying SC_CLOSE in the menu from
        /// GetSystemMenu.
        /// </summary>
        public const uint MF_ENABLED   = 0x00000000;
        public const uint MF_GRAYED    = 0x00000001;

        /// <summary>
        /// Return values a window procedure gives back for WM_MOUSEACTIVATE; the EAT forms throw
        /// away the mouse click that caused the activation.
        /// </summary>
        public const int MA_ACTIVATE = 1;
        public const int MA_ACTIVATEANDEAT = 2;
        public const int MA_NOACTIVATE = 3 ;
        public const int MA_NOACTIVATEANDEAT = 4;

        /// <summary>
        /// CreateMutex sets this error when the named mutex already exists. Read it with
        /// Marshal.GetLastWin32Error right after the call, which works because that import has
        /// SetLastError = true.
        /// </summary>
        public const int ERROR_ALREADY_EXISTS = 183;
        public const int ERROR_WRITE_PROTECT = 19;
        /// <summary>
        /// Bit masks for DCB.Flags, using the bit layout listed in the struct below. Bit 1 is
        /// fParity.
        /// </summary>
        public const uint DBC_FLAG_PARITY = 0x0001 << 1;
        /// <summary>
        /// This mask covers every flow-control bit: CTS (bit 2), both fRtsControl bits (12 and 13)
        /// and fOutX/fInX. Clear it before setting one of the modes below. It may use XONXOFF
        /// before that constant is declared, because C# constants do not depend on declaration
        /// order.
        /// </summary>
        public const uint DBC_FLAG_FLOW_RESET = 0x0004 | 0x1000 | 0x2000 | DBC_FLAG_FLOW_XONXOFF;
        /// <summary>
        /// Bits 8 and 9 are fOutX and fInX, which turn on XON/XOFF in both directions.
        /// </summary>
        public const uint DBC_FLAG_FLOW_XONXOFF = (1 << 8) | (1 << 9);
        /// <summary>
        /// fOutxCtsFlow plus fRtsControl = 2 (only the high bit of bits 12 and 13) gives RTS/CTS
        /// handshaking.
        /// </summary>
        public const uint DBC_FLAG_FLOW_HARDWARE = 0x0004 | (1 << 13);
        #endregion

        #region API
        /// <summary>
        /// 结构体-设定串口的端口、速率、奇偶效验
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        [Serializable]
        public struct DCB
        {
            /// <summary>
            /// Set to the size of the struct before passing it to the API.
            /// </summary>
            public uint DCBlength;          /* sizeof(DCB)                     */
            public uint BaudRate;           /* Baudrate at which running       */
            /// <summary>
            /// Bit fields packed into one uint. Change them with the DBC_FLAG masks above instead
            /// of assigning the whole value.
            /// </summary>
            public uint Flags;
            /**
                fBinary :1;               Binary Mode (skip EOF check)    
                fParity :1;               Enable parity checking          
                fOutxCtsFlow :1;          CTS handshaking on output       
                fOutxDsrFlow :1;          DSR handshaking on output       
                fDtrControl :2;           DTR Flow control                
                fDsrSensitivity :1;       DSR Sensitivity                 
                fTXContinueOnXoff :1;     Continue TX when Xoff sent      
                fOutX :1;                 Enable output X-ON/X-OFF        
                fInX :1;                  Enable input X-ON/X-OFF         
                fErrorChar :1;            Enable Err Replacement          
                fNull :1;                 Enable Null stripping           
                fRtsControl :2;           Rts Flow control                
                fAbortOnError :1;         Abort all reads and writes on Error 
                fDummy2 :17;              Reserved  32 bits               
                 */
            public ushort wReserved;       /* Not currently used            */
            public ushort XonLim;          /* Transmit X-ON threshold       */
            public ushort XoffLim;         /* Transmit X-OFF threshold      */
            public byte ByteSize;         /* Number of bits/byte, 4-8      */
            public byte Parity;           /* 0-4=None,Odd,Even,Mark,Space  */
            public byte StopBits;         /* 0,1,2 = 1, 1.5, 2             */
            public char XonChar;           /* Tx and Rx X-ON character      */
            public char XoffChar;          /* Tx and Rx X-OFF character     */
            public char ErrorChar;         /* Error replacement char        */
            public char EofChar;           /* End of Input character        */
            public char EvtChar;           /* Received Event character       */
            [MarshalAs(UnmanagedType.U2)]
            public char wReserved1;        /* Fill for now.                  */
        };

        /// <summary>
        /// 结构体-设定通讯内存配置信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        [Serializable]
        public struct COMMCONFIG 
        {
            /// <summary>
            /// Set to the size of the whole struct before calling CommConfigDialog.
            /// </summary>
            public uint dwSize;
            public ushort wVersion;
            public ushort wReserved;
            public DCB dcb;
            public uint dwProviderSubType;
            public uint dwProviderOffset;
            public uint dwProviderSize;
            public ushort wcProviderData;
        }

        /// <summary>
        /// 检查通讯端口使用的DCB設置，提示用户改正它
        /// </summary>
        /// <param name="lpszName">存储 [端口号+?] </param>
        /// <param name="hWnd">父窗口句柄</param>
        /// <param name="lpCC">存储端口信息</param>
        [DllImport("kernel32.dll")]
        public static extern bool CommConfigDialog(String lpszName, IntPtr hWnd, ref COMMCONFIG lpCC);

        [DllImport("kernel32.dll")]
        public static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);

        [DllImport("kernel32.dll")]
        public static extern uint GetSystemDefaultLCID();

        /// <summary>
        /// 获取搜索指定的最后错误代码
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = false)]
        public static extern uint GetLastError();

        /// <summary>
        /// SendMessage()函数向指定窗口发送消息，并在该消息处理完之后返回。
        /// 而PostMessage()函数向指定窗口发送消息，并在消息投递到指定窗口的消息队列之后立即返回。
        /// </summary>
        /// <param name="HWnd">窗口的句柄，消息将被寄送到其中。如果此参数为HWND_BROADCAST，则消息将被寄送到系统所有的顶层窗口中</param>
        /// <param name="Msg">指定被寄送的消息</param>
        /// <param name="WParam">指定附加的消息指定信息</param>
        /// <param name="LParam">指定附加的消息指定信息</param>
        /// <returns>0 为失败，返回值指定消息处理的结果，并依赖于所寄送的消息 </returns>
        /// <remarks>SendMessage 将消息寄送到一个窗口并等待消息被处理（用短），反之 PostMessage 将一个消息放入一个队列而无须等待应答。</remarks>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int PostMessage(IntPtr HWnd, uint Msg, IntPtr WParam, IntPtr LParam);

        /// <summary>
        /// SendMessage()函数向指定窗口发送消息，并在消息处理完之后返回
        /// </summary>
        /// <param name="HWnd">窗口的句柄，消息将被寄送到其中</param>
        /// <param name="Msg">指定被寄送的消息</param>
        /// <param name="WParam">指定附加的消息指定信息</param>
        /// <param name="LParam">指定附加的消息指定信息</param>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SendMessage(IntPtr HWnd, uint Msg, IntPtr WParam, IntPtr LParam);

        /// <summary>
        /// 注册一个在整个系统中唯一的窗口消息
        /// </summary>
        /// <param name="LpString">要注册的消息名字</param>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint RegisterWindowMessage(String LpString);

        /// <summary>
        /// 使线程进入等待（空闲）状态直到一个新消息出现于该线程的消息队列中
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool WaitMessage();

        /// <summary>
        /// Peeks the msg.
        /// </summary>
        /// <param name="LpMsg">The lp MSG.</param>
        /// <param name="HWnd">The h WND.</param>
        /// <param name="WMsgFilterMin">The w msg filter min.</param>
        /// <param name="WMsgFilterMax">The w msg filter max.</param>
        /// <param name="wRemoveMsg">The w remove MSG.</param>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool PeekMessage(ref MSG LpMsg, IntPtr HWnd, uint WMsgFilterMin, uint WMsgFilterMax, PeekMsgOption wRemoveMsg);

        /// <summary>
        /// Gets the window.
        /// </summary>
        /// <param name="HWnd">The h WND.</param>
        /// <param name="uCmd">The u CMD.</param>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr HWnd, GetWindowCmd uCmd);

        /// <summary>
        /// 将创建指定窗口的线程设置到前台，并且激活该窗口
        /// </summary>
        /// <param name="HWnd">已知窗口的句柄</param>
        /// <returns>如果窗口设入了前台返回TRUE；如果窗口未被设入前台返回FALSE</returns>
        /// <remarks>从屏幕外强制启动一个应用程序窗口时，函数将打开窗口并把它放到前台</remarks>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(System.IntPtr HWnd);

        /// <summary>
        /// 判断窗口是否最小化了，此函数检索指定窗口的最小化状态。如果指定窗口已最小化，返回值为非零
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// 激活并显示窗口。如果窗口最小化，则该函数将回复原来大小和位置
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool OpenIcon(IntPtr hWnd);

        /// <summary>
        /// GET INI ITEM
        /// </summary>
        /// <param name="lpAppName">INI段落名称</param>
        /// <param name="lpKeyName">字段名称</param>
        /// <param name="lpDefault">错误时缺省返回值</param>
        /// <param name="lpReturnedString">返回字符串</param>
        /// <param name="nSize">返回字符串长度</param>
        /// <param name="lpFileName">INI文件完整路径</param>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
           string lpAppName,
           string lpKeyName,
           string lpDefault,
           StringBuilder lpReturnedString,
           uint nSize,
           string lpFileName
        );

        /// <summary>
        /// The ANSI entry point fills raw bytes in the system code page; the caller decodes them.
        /// nSize is counted in bytes.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint GetPrivateProfileStringByByteArray(
           string lpAppName,
           string lpKeyName,
           string lpDefault,
           byte[] lpReturnedString,
           uint nSize,
           string lpFileName
        );

        /// <summary>
        /// Returns the default when the key is missing. Negative values come back bit-cast into the
        /// uint.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(
           string lpAppName,
           string lpKeyName,
           int nDefault,
           string lpFileName
        );
        
        /// <summary>
        /// SET INI ITEM
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
           string lpAppName, string lpKeyName,
           string lpString, string lpFileName
        );

        /// <summary>
        /// lpString holds key=value pairs separated by null characters and ends with two nulls. It
        /// replaces the whole section.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileSection(
           string lpAppName,
           string lpString,
           string lpFileName
        );

        /// <summary>
        /// Each handle returned must be passed to CloseHandle. ReleaseMutex only works on the
        /// thread that owns the mutex.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);

        [DllImport("kernel32.dll")]
        public static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// bRevert 0 returns the menu for changing; nonzero resets it to the default.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);

        [DllImport("USER32.DLL")]
        public static extern bool EnableMenuItem(IntPtr hMenu, uint uItemID, uint uEnable);

        /// <summary>
        /// Values match the Win32 GW_ constants and are passed straight to GetWindow.
        /// </summary>
        public enum GetWindowCmd : uint
        {
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Structure containing information about a point in the client area of the screen.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct POINTAPI
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MSG
        {
            public IntPtr hwnd;
            public uint Message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public POINTAPI Pt;
        }

        /// <summary>
        /// PM_REMOVE takes the message off the queue, while PM_NOREMOVE leaves it for later
        /// retrieval.
        /// </summary>
        public enum PeekMsgOption
        {
            PM_NOREMOVE = 0,
            PM_REMOVE = 1
        }
        #endregion
    }
}
