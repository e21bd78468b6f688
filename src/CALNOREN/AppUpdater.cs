/*
 * Checks for an application update package on a background thread and fetches it. The worker waits
 * the given delay, then loads the local Update.xml, copying a default from the app folder if
 * needed. It reads the server address from that file, downloads the server's Update.xml and
 * compares its FxVersion with the local UpdatePackage FxVersion. If the server is newer, or there
 * is no local UpdatePackage table, it downloads the named package and unpacks the zips in the
 * Package folder into Patch. Finished receives true only when at least one archive unpacked.
 */
using System;
using System.Data;
using System.Net;
using System.IO;
using System.Threading;

namespace CALNOREN
{
    class AppUpdater
    {
        /// <summary>
        /// Raised from the worker thread started in Start, so handlers run there and not on the
        /// caller's thread.
        /// </summary>
        public event FinishedDelegate Finished;
        public delegate void FinishedDelegate(bool bSuccess);

        /// <summary>
        /// The local set holds the parsed Update.xml with its Update table and optional
        /// UpdatePackage table; the server set holds UpdateServer.xml.
        /// </summary>
        private DataSet m_MainSetLocal = new DataSet();
        private DataSet m_MainSetServer = new DataSet();

        private Thread m_ThreadUpdate;
        private bool m_Working = false;
        private int m_WaitTime = 0;

        String strLocalXmlFile = CMM.GetAppUpdate + "Update.xml";
        String strServerXmlFile = CMM.GetAppUpdate + "UpdateServer.xml";

        internal void Start(int iWaitTime)
        {
            if (m_Working)
                return;
            // Each check makes its own updater, so it runs once.
            m_Working = true;

            m_WaitTime = iWaitTime;
            m_ThreadUpdate = new Thread(new ThreadStart(StartUpdate));
            m_ThreadUpdate.IsBackground = true;
            m_ThreadUpdate.Start();
        }

        private void StartUpdate()
        {
            // A thread joining itself cannot see itself end, so this just waits m_WaitTime
            // milliseconds; 0 returns at once.
            m_ThreadUpdate.Join(m_WaitTime);
            // Clearing first makes ReadXml fill empty sets instead of merging into tables already
            // present.
            m_MainSetLocal.Tables.Clear();
            m_MainSetServer.Tables.Clear();

            //Get Local xml
            if (!LoadLocalXml())
                return;

            if (!ReadDataFromXml(m_MainSetLocal, strLocalXmlFile))
                return;

            bool bSuccess = false;

            try
            {
                // Takes the first row of the local Update table; a missing table, row or Url
                // column throws into the catch below.
                String strVersionUrl = m_MainSetLocal.Tables["Update"].DefaultView[0].Row["Url"].ToString();
                String strServerXml = strVersionUrl + "/Update.xml";

                //delete server xml; a file that stays ends the check as failed
                if (!CMM.DeleteFile(strServerXmlFile))
                {
                    if (Finished != null)
                        Finished(false);
                    return;
                }

                //download server xml file; an unreachable server ends the check as failed
                if (!DownloadFile(strServerXml, strServerXmlFile))
                {
                    if (Finished != null)
                        Finished(false);
                    return;
                }

                //Get Server Fx ver
                m_MainSetServer.ReadXml(strServerXmlFile);
                String strFxVerS = m_MainSetServer.Tables["Update"].DefaultView[0].Row["FxVersion"].ToString();
                // Example: "V13 " loses the V and is trimmed to "13", giving 13; anything not an
                // integer throws a FormatException into the catch.
                Int64 FxVerS = Convert.ToInt64(strFxVerS.Replace("V", "").Trim());

                // Get Server Package URL
                String sPackageName = m_MainSetServer.Tables["Update"].DefaultView[0].Row["Package"].ToString();

                // Example: Url U and Package p.zip give U/Package/p.zip, and p.zip is reused as
                // the local file name.
                String sPackageUrl = strVersionUrl + "/Package/" + sPackageName;

                //If no Local Update.xml File
                //Then, Download Server Package directly
                String strFxVerLocal = null;
                Int64 FxVerLocal = 0;
                // With no UpdatePackage table there is nothing to compare, so the package is
                // fetched unconditionally.
                if (!m_MainSetLocal.Tables.Contains("UpdatePackage"))
                {
                    bSuccess = DownloadPackage(sPackageUrl, sPackageName);
                }
                else//Local Update.xml File exist
                {
                    //Get Local Package
                    strFxVerLocal = m_MainSetLocal.Tables["UpdatePackage"].DefaultView[0].Row["FxVersion"].ToString();
                    // Only a strictly greater server version downloads: 13 against 12 does, while
                    // an equal or older one leaves bSuccess false.
                    FxVerLocal = Convert.ToInt64(strFxVerLocal.Replace("V", "").Trim());
                    //compair package and download it if update
                    if (FxVerS > FxVerLocal)
                        bSuccess = DownloadPackage(sPackageUrl, sPackageName);
                }

                //If not downloaded or there is no update then just return
                if (!bSuccess)
                {
                    if (Finished != null)
                        Finished(false);
                    return;
                }

                // Same folder DownloadPackage writes into, so any other zip left there is unpacked
                // as well.
                string strPackageFolder = CMM.GetAppUpdate + "Package";
                string strPatchSetupFolder = CMM.GetAppUpdate + "Patch";

                // A package that does not unpack ends the check as failed.
                bool bUnzipped = UnZipFiles(strPackageFolder, strPatchSetupFolder);
                if (Finished != null)
                    Finished(bUnzipped);

            }
            catch
            {
                if (Finished != null)
                    Finished(false);
            }
        }

        /// <summary>
        /// Refuses a package name that resolves outside the Package folder: ..\x.zip fails the
        /// prefix test and returns false without downloading.
        /// </summary>
        private bool DownloadPackage(String strPackageUrl, String strPackageName)
        {
            String strDownloadFolder = CMM.GetAppUpdate + "Package";
            if (!CMM.DirectoryExist(strDownloadFolder))
                CMM.CreateDirectory(strDownloadFolder);

            //保存文件的本地完整路径
            String strSaveAsFile = strDownloadFolder + @"\" + strPackageName;
            // Trimming and then adding exactly one separator stops the prefix test from matching a
            // sibling such as PackageOld.
            String strFullFolder = Path.GetFullPath(strDownloadFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(strSaveAsFile).StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase))
                return false;
            return DownloadFile(strPackageUrl, strSaveAsFile);
        }

        private bool LoadLocalXml()
        {
            bool bResult = CMM.FileExist(strLocalXmlFile);

            //if no update.xml file, copy it.
            if (!bResult)
            {
                // if default update.xml file exist, copy it into program folder for next to load.
                if (CMM.FileExist(CMM.GetAppPath + "Update.xml"))
                    File.Copy(CMM.GetAppPath + "Update.xml", strLocalXmlFile);

                bResult = CMM.FileExist(strLocalXmlFile);
            }

            return bResult;
        }

        private bool ReadDataFromXml(DataSet mySet, String strXmlFile)
        {
            bool bResult = false;
            try
            {
                mySet.ReadXml(strXmlFile);
                bResult = true;
            }
            catch
            { }

            return bResult;
        }

        /// <summary>
        /// True only when no exception occurred and the target file exists afterwards; every
        /// exception becomes false.
        /// </summary>
        internal bool DownloadFile(String strUrl, String strSaveAsFile)
        {
            bool bResult = false;
            try
            {
                WebClient webclient = new WebClient();
                webclient.DownloadFile(strUrl, strSaveAsFile);
                webclient.Dispose();
                bResult = File.Exists(strSaveAsFile);
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// Unpacks each path containing .zip past its first character, case-sensitively. UnZip sits
        /// left of ||, so each archive is tried even after one succeeds; a folder with none gives
        /// false.
        /// </summary>
        private bool UnZipFiles(String strSourcePath, String strTargetPath)
        {
            //遍历原文件夹, 解压每个文件
            UnZipClass unzipClass = new UnZipClass();
            String[] files = Directory.GetFiles(strSourcePath);
            bool bResult = false;

            foreach (String file in files)
            {       
                if (file.IndexOf(".zip") > 0)
                {
                    bResult = unzipClass.UnZip(file, strTargetPath) || bResult;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Example: C:\a\b\f.txt checks C:\, C:\a\ and C:\a\b\ in turn, skipping the last segment,
        /// and creates whichever are missing.
        /// </summary>
        private void CreateParentDirectories(String path)
        {
            if (!CMM.FileExist(path))
            {
                String[] arrParts = path.Split('\\');
                String strFolder = String.Empty;
                for (int i = 0; i < arrParts.Length - 1; i++)
                {
                    strFolder = strFolder + arrParts[i].Trim() + @"\";
                    if (!CMM.DirectoryExist(strFolder))
                        CMM.CreateDirectory(strFolder);
                }
            }
        }

    }
}
