/*
 * Adds one message to the shared message list: ID 256 formats a resource string with no arguments,
 * and every other ID falls back to the base list.
 */
using ConfigConvert.Common;

namespace ConfigConvert.Expert
{
  public class CConvertExpertMsgList : CConvertMsgList
  {
    public const long XXX = 256L;

    public override string getMsg(long MsgID, string[] ValueList)
    {
      string result = null;
      long num = MsgID;
      if (num == 256L)
      {
        result = string.Format(global::CExpertBinaryConvert.Properties.Resources.XXX, new object[0]);
      }
      else
      {
        result = base.getMsg(MsgID, ValueList);
      }
      return result;
    }
  }
}
