using System;

namespace RegScanner
{
    /// <summary>
    /// File tests on the paths and command lines that registry values hold.
    /// </summary>
    internal static class Utils
    {
        public static bool Is64BitOS
        {
            get { return CALNOREN.CMM.Is64BitOS; }
        }

        /// <summary>A path as the registry holds it: environment variables expanded, quotes removed.</summary>
        private static string CleanPath(string strPath)
        {
            return Environment.ExpandEnvironmentVariables(strPath).Trim().Trim('"');
        }

        public static bool FileExists(string strPath)
        {
            return !string.IsNullOrEmpty(strPath) && CALNOREN.CMM.FileExist(CleanPath(strPath));
        }

        public static bool DirExists(string strPath)
        {
            return !string.IsNullOrEmpty(strPath) && CALNOREN.CMM.DirectoryExist(CleanPath(strPath));
        }

        /// <summary>An icon location "file,index": the file must exist.</summary>
        public static bool IconExists(string strIconPath)
        {
            string strPath = CleanPath(strIconPath);
            int iComma = strPath.LastIndexOf(',');
            return FileExists(strPath) || (iComma > 0 && FileExists(strPath.Substring(0, iComma)));
        }

        /// <summary>
        /// Splits a command line into its program and its arguments: a quoted program ends at the
        /// closing quote, an unquoted one at the first space. True when the program exists.
        /// </summary>
        public static bool ExtractArguments(string strCmdLine, out string strFilePath, out string strArgs)
        {
            string strLine = Environment.ExpandEnvironmentVariables(strCmdLine).Trim();
            int iEnd = strLine.StartsWith("\"") ? strLine.IndexOf('"', 1) : strLine.IndexOf(' ');
            if (iEnd < 0)
            {
                strFilePath = strLine.Trim('"');
                strArgs = "";
            }
            else
            {
                strFilePath = strLine.Substring(0, iEnd + (strLine.StartsWith("\"") ? 1 : 0)).Trim('"');
                strArgs = strLine.Substring(iEnd + 1).Trim();
            }
            return FileExists(strFilePath);
        }

        /// <summary>
        /// For an unquoted program path holding spaces: tries the text before each space in turn
        /// as the program. True when one of them exists.
        /// </summary>
        public static bool ExtractArguments2(string strCmdLine, out string strFilePath, out string strArgs)
        {
            string strLine = Environment.ExpandEnvironmentVariables(strCmdLine).Trim();
            for (int iSpace = strLine.IndexOf(' '); iSpace > 0; iSpace = strLine.IndexOf(' ', iSpace + 1))
            {
                strFilePath = strLine.Substring(0, iSpace);
                strArgs = strLine.Substring(iSpace + 1).Trim();
                if (FileExists(strFilePath))
                {
                    return true;
                }
            }
            strFilePath = strLine;
            strArgs = "";
            return false;
        }

        public static string ConvertSizeToString(uint iSize)
        {
            return string.Format("{0:N0} bytes", iSize);
        }
    }
}
