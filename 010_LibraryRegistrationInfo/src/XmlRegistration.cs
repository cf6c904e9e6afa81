namespace LibraryRegistrationInfo
{
    /// <summary>
    /// Result codes of the registration files' Load and Save. Callers cast the returned int to
    /// XmlErrorCode, so each value equals the XmlErrorCode of the same meaning.
    /// </summary>
    public class XmlRegistration
    {
        public enum ResultID
        {
            SUCCEEDED = XmlErrorCode.NORMAL,
            READ_FAILED_XML = XmlErrorCode.CANNOT_OPEN_FILE,
            INVALID_TYPE_XML = XmlErrorCode.FAILED_DESERIALIZE,
            SAVE_FAILED_XML = XmlErrorCode.CANNOT_SAVE_FILE,
            ALREADY_USED_BY_OTHER_PROCESSES_XML = XmlErrorCode.DISK_SPACE_IS_SHORT,
            VERSION_MISMATCH = XmlErrorCode.VERSION_FAILED,
            XML_NOT_FOUND = XmlErrorCode.FILE_NOT_FOUND,
        }
    }

    public class LibraryRegistration : XmlRegistration { }

    public class ConfigRegistration : XmlRegistration { }

    public class FBKindRegistration : XmlRegistration { }

    public class LanguageRegistration : XmlRegistration { }
}
