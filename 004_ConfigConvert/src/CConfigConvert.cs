/*
 * Loads product information, stores the conversion paths and caller details, and sets the thread's
 * UI culture. It then loads a conversion class from a DLL by reflection and runs it. init must
 * succeed before run, because run hands the fields stored by init to the loaded object's own init.
 * Every failure is reported through CConvertMsgInfoMng and returned as a negative code, while
 * success returns the loaded converter's own result.
 */
using System;
using System.Globalization;
using System.Threading;
using CONFIGTOOL;
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;

namespace ConfigConvert
{
    public class CConfigConvert
    {
        private string m_SourcePath;
        private string m_DestPath;
        private string m_CallAplName;
        private string m_CallAplRevision;
        private string m_Country;

        public CConfigConvert()
        {
            m_DestPath = null;
            m_SourcePath = null;
            m_CallAplName = null;
            m_CallAplRevision = null;
            m_Country = null;

        }
       /// <summary>
       /// Returns -1 when the product information file can't be read; in that case no field is
       /// stored and the culture stays as it was. Otherwise it returns 0.
       /// </summary>
       public long init(string ProductInfoPath,string SourcePath,string DestPath, string CallAplName, string CallAplRevision, string Country) {

            if (!readProductInfoXml(ProductInfoPath))
            {
                return -1;
            }
    
            m_SourcePath = SourcePath;
            m_DestPath = DestPath;
            m_CallAplName = CallAplName;
            m_CallAplRevision = CallAplRevision;
            m_Country = Country;

            // Only "001" and "081" change the UI culture, to en-US and ja-JP respectively, and
            // only on the calling thread; any other value, null included, leaves it unchanged.
            if (m_Country == "001")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
            }
            else if (m_Country == "081")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP", false);
            }
            return 0;
        }

        public bool readProductInfoXml(string ProductInfoPath)
        {
            CproductInfoFileReader pr = new CproductInfoFileReader();

            return pr.productInfoFileReader(ProductInfoPath);
        }

        /// <summary>
        /// Return codes: -2 no assembly, -3 type not found, -4 no instance, -5 the converter's run
        /// returned a negative value, and -1 for any exception. A type that doesn't derive from
        /// CConfigConvertDll fails at the cast and also gives -1. Otherwise the result is the
        /// converter's own non-negative value.
        /// </summary>
        public long run(string DllPath, string TypeName)
        {
            long lRtn = 0;

            CConfigConvertDll instance = null;
            try
            {

                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(DllPath);
                if (asm == null)
                {
                    CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 1L, DllPath);
                    return -2;
                }
                Type t = asm.GetType(TypeName);
                if ( t == null)
                {
                    String []datas = new string[2];
                    datas[0] = DllPath;
                    datas[1] = TypeName;
                    CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 2L, datas);

                    return -3;
                }

                instance = (CConfigConvertDll)System.Activator.CreateInstance(t);
                if (instance == null)
                {
                    String[] datas = new string[2];
                    datas[0] = DllPath;
                    datas[1] = TypeName;
                    CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 3L, datas);

                    return -4;
                }
                instance.init(m_SourcePath, m_DestPath, m_CallAplName, m_CallAplRevision);
                lRtn = instance.run();
                if (lRtn < 0)
                {
                    CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR, 4L);
                    return -5;
                }

            }
            catch (Exception ex)
            {

                CConvertMsgInfoMng.SetExceptionMsg(ex);
                return -1;
            }

            return lRtn;
        }
    }
}
