namespace CALNOREN
{
    /// <summary>
    /// File names and commands of the registry backups. A full backup is
    /// RegBackupAll + UserRegEdit + ticks + RegFileExtension, so the file name without extension
    /// parses back as the backup time; a backup made by a clean lies in RegBackupInc.
    /// </summary>
    internal static class SConfig
    {
        public const string BackupFileMask = "*.reg";
        public const string UserRegEdit = @"\";
        public const string RegFileExtension = ".reg";
        /// <summary>The registry editor, started to import a backup.</summary>
        public const string REGEDITHIN = "regedit";
        /// <summary>What follows the file name on the import command line.</summary>
        public const string REGEDITHILITE = "";
        public const string IncrementalBackupFileMask = "*.reg";
        public const string UserRegImitationEdit = "";
    }
}
