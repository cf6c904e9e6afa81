namespace MotionFBManager.Properties
{
    /// <summary>
    /// The program's settings: the processor types of the CPUs whose resources can take motion FBs
    /// (021's DataAreaAccessor names NP1PU2 as SPH3000MM, the motion CPU), and how many characters
    /// of a terminal's comment the PLCopen XML keeps (32 is not proven by a caller).
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>NP1PU2</string>\r\n</ArrayOfString>")]
        public System.Collections.Specialized.StringCollection SupportPLCTypes
        {
            get { return (System.Collections.Specialized.StringCollection)this["SupportPLCTypes"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("32")]
        public long TerminalCommentTruncationLength
        {
            get { return (long)this["TerminalCommentTruncationLength"]; }
        }
    }
}
