namespace RegScanner
{
    /// <summary>
    /// Base of the section scanners: reports the path being scanned, progress steps and the
    /// invalid entries found, each with its base key and subkey split out for the clean step.
    /// </summary>
    public class RegScannerBase
    {
        public delegate void UpdateScannerPathDelegate(string strPath);
        public delegate void InvalidKeyDelegate(string strProblem, string strRegPath, string strBaseKey, string strSubKey, string strValueName);
        public delegate void StartScanPathDelegate(int iTotal);

        public event UpdateScannerPathDelegate UpdatePath;
        public event InvalidKeyDelegate InvalidKey;
        public event StartScanPathDelegate StartScanPath;

        /// <summary>Number of steps the current section takes.</summary>
        protected int m_Total;

        protected void UpdateScannerPath(string strPath)
        {
            if (UpdatePath != null)
            {
                UpdatePath(strPath);
            }
        }

        protected void Step(int iTotal)
        {
            if (StartScanPath != null)
            {
                StartScanPath(iTotal);
            }
        }

        protected void StoreInvalidKey(string strProblem, string strRegPath)
        {
            StoreInvalidKey(strProblem, strRegPath, "");
        }

        /// <summary>
        /// strRegPath is a full key path such as HKEY_CURRENT_USER\Software\X: the part before the
        /// first backslash is the base key, the rest the subkey.
        /// </summary>
        protected void StoreInvalidKey(string strProblem, string strRegPath, string strValueName)
        {
            // A key opened by a path with a trailing backslash is named with a doubled one.
            strRegPath = strRegPath.Replace(@"\\", @"\");
            int iPos = strRegPath.IndexOf('\\');
            string strBaseKey = iPos < 0 ? strRegPath : strRegPath.Substring(0, iPos);
            string strSubKey = iPos < 0 ? "" : strRegPath.Substring(iPos + 1);
            if (InvalidKey != null)
            {
                InvalidKey(strProblem, strRegPath, strBaseKey, strSubKey, strValueName);
            }
        }
    }
}
