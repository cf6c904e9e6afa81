using System.Runtime.InteropServices;

namespace SxDiag {
  //***************************************************************************
  //  Class:    ThreadCtrl
  //***************************************************************************
  class ThreadCtrl {
    //    スレッドを休ませる。
    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    public static extern void Sleep(int iMiliSeconds);
  }
}
