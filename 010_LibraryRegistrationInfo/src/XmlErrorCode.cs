namespace LibraryRegistrationInfo
{
    #region ClassèFB
    // "ShÅÍĮóķčÄĒÜšńCpedgtHãðgpĩÄæ¢Ü·B
    // | _°xpíķūAOTîņ«įĖIÅķęéęśÍĄÀæĆąĖs²¼Ü³¹ņ
    #endregion

    public enum XmlErrorCode
    {
        /// <summary>
        /// Zero means the load or save succeeded; each nonzero value names one distinct failure.
        /// </summary>
        NORMAL = 0, // ÅŲ
        CANNOT_OPEN_FILE = 1, //tO¬ŠéČ¢
        FAILED_DESERIALIZE = 2, //pźs
        CANNOT_SAVE_FILE = 3, //tOŠéČ¢
        DISK_SPACE_IS_SHORT = 4, //f{[­
        VERSION_FAILED = 5, //o[Wsŧv
        FILE_NOT_FOUND = 6, //tO¬ķÂ©çČ¢
        // Checks of a library's content that RegisterLibraryToExpert accepts; no Load returns them.
        NoCopyright = 7,
        NoProgram = 8,
        NoVersion = 9,
    }
}
