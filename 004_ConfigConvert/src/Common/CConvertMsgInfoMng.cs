using System;
using System.Windows.Forms;

namespace ConfigConvert.Common
{
    /// <summary>
    /// Reports the converter's messages through the message list that the running plug-in set
    /// (the default list until then): ERROR is written to the error output, ERROR_MSG is also shown
    /// to the user.
    /// </summary>
    public static class CConvertMsgInfoMng
    {
        public enum MSG_TYPE { ERROR, ERROR_MSG }

        private static CConvertMsgList m_MsgList = new CConvertMsgList();

        public static void SetMsgList(CConvertMsgList MsgList)
        {
            m_MsgList = MsgList;
        }

        public static void SetMsgInfo(MSG_TYPE Type, long MsgID, params string[] ValueList)
        {
            string msg = m_MsgList.getMsg(MsgID, ValueList);
            Console.Error.WriteLine(msg);
            if (Type == MSG_TYPE.ERROR_MSG)
            {
                MessageBox.Show(msg, "ConfigConvert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void SetExceptionMsg(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }
}
