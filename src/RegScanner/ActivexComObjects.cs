using System.IO;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// Finds COM class registrations (CLSID) whose server, InprocServer32 or LocalServer32, names
    /// a file that is not on disk.
    /// </summary>
    class ActivexComObjects : RegScannerBase
    {
        public void Scan()
        {
            RegistryKey clsidKey = OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "CLSID");
            if (clsidKey == null)
                return;

            string[] arrClsIds = OperateReg.GetSubKeyNames(clsidKey);
            m_Total = arrClsIds.Length;
            foreach (string strClsId in arrClsIds)
            {
                Step(m_Total);
                RegistryKey classKey = OperateReg.OpenSubKey(clsidKey, strClsId);
                if (classKey == null)
                    continue;

                UpdateScannerPath(classKey.Name);
                if (!ServerExists(classKey, "InprocServer32") || !ServerExists(classKey, "LocalServer32"))
                {
                    StoreInvalidKey("ActivexComObjects", classKey.Name);
                }
                classKey.Close();
            }
            clsidKey.Close();
        }

        /// <summary>
        /// False only when the server key names a file that is found neither as given nor in the
        /// system folder; a missing key or an empty value is not a fault.
        /// </summary>
        private static bool ServerExists(RegistryKey classKey, string strServer)
        {
            RegistryKey serverKey = OperateReg.OpenSubKey(classKey, strServer);
            string strFile = OperateReg.GetValue(serverKey, "") as string;
            if (serverKey != null)
                serverKey.Close();

            string strPath, strArgs;
            return string.IsNullOrEmpty(strFile) || Utils.FileExists(strFile)
                || Utils.ExtractArguments(strFile, out strPath, out strArgs)
                || Utils.FileExists(Path.Combine(CALNOREN.CMM.GetSystem32Path, strFile.Trim('"')));
        }
    }
}
