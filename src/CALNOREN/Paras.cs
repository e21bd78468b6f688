namespace CALNOREN
{
    /// <summary>
    /// The user's schedule and update settings, kept in options.ini (section Option).
    /// Times are in minutes; -1 turns the task off.
    /// </summary>
    internal static class Paras
    {
        private const string SECTION = "Option";

        public static int AutoCleanTime
        {
            get { return ReadInt("AutoCleanTime"); }
            set { CMM.WriteOptionUser(SECTION, "AutoCleanTime", value); }
        }

        public static int AutoBackupTime
        {
            get { return ReadInt("AutoBackupTime"); }
            set { CMM.WriteOptionUser(SECTION, "AutoBackupTime", value); }
        }

        public static bool AutoCheckUpdate
        {
            get { return CMM.ReadOptionUser(SECTION, "AutoCheckUpdate") == bool.TrueString; }
            set { CMM.WriteOptionUser(SECTION, "AutoCheckUpdate", value); }
        }

        private static int ReadInt(string strKey)
        {
            int iValue;
            return int.TryParse(CMM.ReadOptionUser(SECTION, strKey), out iValue) ? iValue : -1;
        }
    }
}
