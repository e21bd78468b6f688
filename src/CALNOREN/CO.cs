namespace CALNOREN
{
    /// <summary>
    /// Constants shared by CMM: formats, registry paths, file and folder names of the product.
    /// </summary>
    internal static class CO
    {
        public const string DATE_FORMAT = "yyyy-MM-dd";
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string DATETIME_FORMAT2 = "HH:mm:ss";

        /// <summary>HKLM key whose default value names the start menu's internet client.</summary>
        public const string StartMenuRun = @"SOFTWARE\Clients\StartMenuInternet";
        public const string INFOValueCommand = "IEXPLORE.EXE";

        /// <summary>The update list in the product's data folder, copied from UPDATE_APPFILE.</summary>
        public const string UPDATE_LIST_FILE = @"\UpdateList.txt";
        public const string UPDATE_LASTUPDATE_FILE = @"\UpdateList.txt";
        public const string UPDATE_APPFILE = "UpdateList.txt";
        public const string UPDATE_PRODUCTCODE = APPNAME + " ";
        public const string UPDATE_VER = "Version ";
        public const string LASTUPDATETIME = "LastUpdate ";
        public const string UPDATE_FAILED = "Unknown";
        public const string PATH_UPDATE = @"\Update\";

        public const string OPTIONUSER_RESULT_LASTCHECK = "RegistryScan";
        public const string OPTIONUSER_RESULT_LASTCHECKERRORNUM = "ScanRegErrorNum";

        public const string FOLDER_REG = @"\Option";
        public const string FOLDER_DOWNLOADERR = @"\DownloadError";

        public const string APPNAME = "CALNOREN";
        public const string UNINSTALLCODE = "{6F0C3A52-6C1B-4D7E-9B0A-CA1A0E2E0001}";
    }
}
