/*
 * Scans the current user's Explorer RecentDocs registry key and its subkeys for entries whose
 * shortcut is gone. A first pass adds up the value counts of the key and every subkey into
 * m_Total, so each later Step call can report progress against the full total. A second pass
 * decodes the data of each value whose name has a dot and looks for a matching .lnk in the Recent
 * folder. Entries with no such file are passed to StoreInvalidKey.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace RegScanner
{
    class RecentDocs : RegScannerBase
    {
        public void Scan()
        {
            RegistryKey regKeyRecentDocs = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\RecentDocs");
            if (regKeyRecentDocs == null)
                return;

            string[] valueNames = OperateReg.GetValueNames(regKeyRecentDocs);
            // The root key's values are counted here, and each subkey's values are added below,
            // before any Step call happens.
            m_Total = valueNames.Length;

            string[] subKeyNames = OperateReg.GetSubKeyNames(regKeyRecentDocs);
            foreach (string subKeyName in subKeyNames)
            {
                RegistryKey regSubKey = OperateReg.OpenSubKey(regKeyRecentDocs, subKeyName);
                if (regSubKey != null)
                {
                    m_Total += OperateReg.GetValueNames(regSubKey).Length;
                    regSubKey.Close();
                }
            }
            FindInvalidLinks(valueNames, regKeyRecentDocs);
            foreach (string subKeyName in subKeyNames)
            {
                RegistryKey regSubKey = regKeyRecentDocs.OpenSubKey(subKeyName);
                if (regSubKey != null)
                {
                    FindInvalidLinks(OperateReg.GetValueNames(regSubKey), regSubKey);
                    regSubKey.Close();
                }
            }
            regKeyRecentDocs.Close();
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// find the invalid registry link in the arrValueNames
        /// </summary>
        /// <param name="arrValueNames"></param>
        /// <param name="regKey">the content of the arrValueNames</param>
        /// /////////////////////////////////////////////////////////////////////
        private void FindInvalidLinks(string[] arrValueNames, RegistryKey regKey)
        {
            string recentPath = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            foreach (string valueName in arrValueNames)
            {
                // Step is called for every name, including ones the regex filter skips, so
                // progress still reaches m_Total.
                Step(m_Total);
                // The name must contain at least one dot, so "report.docx" is checked while "abc"
                // is skipped.
                if (Regex.IsMatch(valueName, @"^.*\..*$"))//filter out the common, use the  R"^.*\..*" find the file extension with at least one dot
                {
                    string content = ExtractUnicodeStringFromBinary(regKey.GetValue(valueName));
                    UpdateScannerPath(content);
                    // The shortcut is expected at Recent\<content>.lnk. Empty decoded content is
                    // never reported.
                    if (!String.IsNullOrEmpty(content) && !Utils.FileExists(String.Format(@"{0}\{1}.lnk", recentPath, content)))
                    {
                        StoreInvalidKey(@"RecentDocs", regKey.ToString(), valueName);
                    }
                }
            }
        }

        //There are additional bytes after the target string, so script is used
        private static string ExtractUnicodeStringFromBinary(object keyObj)
        {
            // Data that is not a byte array is returned as its ToString text. A byte array is read
            // as UTF-16 little-endian and cut at the first NUL, for example bytes 61 00 62 00 00
            // 00 give "ab".
            string result = keyObj.ToString();
            string strType = keyObj.GetType().Name;
            if (strType == "Byte[]")
            {
                result = "";
                byte[] bValues = (byte[])keyObj;
                char[] cValues = Encoding.Unicode.GetChars(bValues);
                foreach (char c in cValues)
                {
                    if (c == 0)//Stop when encountering 0
                        break;
                    result += c;
                }
            }

            return result;
        }
    }
}
