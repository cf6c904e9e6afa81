/*
 * Variant of the expert converter that runs only the sysdef 70, 78 and 7C converters, with every
 * other flag cleared.
 */
namespace ConfigConvert.Expert
{
  public class CExpertRASBinaryConvert : CExpertBinaryConvert
  {
    public CExpertRASBinaryConvert()
    {
      for (int i = 0; i < 8; i++)
      {
        this.m_SysdefList[i] = false;
      }
      this.m_SysdefList[3] = true;
      this.m_SysdefList[5] = true;
      this.m_SysdefList[6] = true;
    }
  }
}
