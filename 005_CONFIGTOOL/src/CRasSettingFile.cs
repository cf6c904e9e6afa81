/*
 * Loads the RAS connection settings from an XML file next to the executable, or builds an empty
 * default set. The file name carries the country value from Program.AppSetting. Load reads the
 * whole file into RasSetting with XmlSerializer. createDefault replaces Setting with a new
 * instance that has an empty Connect list. Setting stays null until one of these two calls
 * succeeds.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace CONFIGTOOL
{
    internal class CRasSettingFile
    {
        public RasSetting Setting { get; private set; }

        /// <summary>
        /// Built again on every access, so a change to Program.AppSetting.Country makes later
        /// Exists and Load calls look for a different file.
        /// </summary>
        private string FilePath { get { return Directory.GetParent(Assembly.GetExecutingAssembly().Location) + string.Format("\\configtoolRAS{0}.xml", Program.AppSetting.Country); } }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CRasSettingFile()
        {
            Setting = null;
        }

        public bool Exists()
        {
            return File.Exists(FilePath);
        }

        /// <summary>
        /// RAS設定ファイルを開く
        /// </summary>
        public bool Load()
        {
            bool bResult = false;

            // When the file is missing or cannot be deserialized, the method returns false and
            // Setting keeps its previous value.
            if (File.Exists(FilePath) == true)
            {
                try
                {
                    using (StreamReader sr = new StreamReader(FilePath, Encoding.UTF8))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(RasSetting));
                        Setting = (RasSetting)xs.Deserialize(sr);
                    }
                    bResult = true;
                }
                catch (Exception)
                {
                }
            }

            return bResult;
        }

        public void createDefault()
        {
            Setting = new RasSetting();
        }
    }

    /// <summary>
    /// Configデータ
    /// </summary>
    [XmlRoot("xml")]
    public class RasSetting
    {
        [XmlElement("Connect")]
        public List<Connect> Connect { get; set; }

        /// <summary>
        /// XmlSerializer fills this list in place, so a file with no Connect elements still gives
        /// an empty list rather than null.
        /// </summary>
        public RasSetting()
        {
            Connect = new List<Connect>();
        }
    }

    /// <summary>
    /// 接続データ
    /// </summary>
    public class Connect
    {
        [XmlElement("Type")]
        public UInt16 Type { get; set; }

        [XmlElement("MethodOfConnect")]
        public UInt16 MethodOfConnect{ get; set; }

        [XmlElement("ConnectID")]
        public UInt16 ConnectID { get; set; }

        /// <summary>
        /// The serializer runs this constructor before it reads elements, so these values stay on
        /// any Connect whose child elements are absent from the file.
        /// </summary>
        public Connect()
        {
            Type = 0;
            MethodOfConnect = 123;
            ConnectID = 65278;
        }
    }
}
