// Stand-in for the product's hidden-string accessors and its licence-file cipher.
// It decodes nothing: every call returns an empty string (CodedStrings: null, no string at all,
// so the help-file section opens no key instead of one registry root twice), and code that rests
// on a hidden string (the MUICache and help-file scan sections, SysOptimizate's
// XTWD_/YHJM_/WJXT_/WLXT_ methods, the licence file) finds nothing; no licence text is produced.

namespace ECo8dAxFuP8Y8VDWW5
{
    internal static class l
    {
        public static string Ygi2Fh0hm(int iIndex)
        {
            return "";
        }
    }
}

namespace CALNOREN
{
    internal static class StringTable
    {
        public static string Get(int iIndex)
        {
            return "";
        }
    }

    internal static class EncryptedStrings
    {
        public static string Get(int iIndex)
        {
            return "";
        }
    }
}

internal static class CodedStrings
{
    public static string GetString(int iIndex)
    {
        return null;
    }
}

internal static class Cryptogram
{
    public enum CodedStrIndex
    {
        Help,
        HelpLocalMachine,
        chkInvalidHelpDir,
        UserTypeFile,
        ExpiredVersion,
        TheVersionHasExpired
    }

    /// <summary>Holds no key: yields no plain text.</summary>
    public static string DecryptDES(string strCipherText)
    {
        return "";
    }
}
