/*
 * Scans HKEY_CLASSES_ROOT for file-association entries that point nowhere, and passes each such
 * key's path to StoreInvalidKey with the RegDel category. Scan walks the root twice. The first
 * pass records type names (keys not starting with a dot) in m_arrFilesTypesList, checks each
 * type's shell verb commands against the disk, and flags empty extension keys. The second pass
 * checks that each extension's default value names a type from that list, so it depends on the
 * first pass having run. MatchesTarget reads the looked-up name through a static field, and
 * GetPath cuts a drive-letter path out of a command line.
 */
namespace RegScanner
{
    using System;
    using System.Text.RegularExpressions;
    using Microsoft.Win32;
    using System.Collections.Generic;

    /// <summary>
    /// The progress members, UpdateScannerPath and StoreInvalidKey come from RegScannerBase.
    /// </summary>
    internal class FilesTypes : RegScannerBase
	{
        /// <summary>
        /// Type names gathered by the first pass. The list is rebuilt at the start of each Scan and
        /// searched by the second pass.
        /// </summary>
        protected List<string> m_arrFilesTypesList;
        /// <summary>
        /// Holds the current extension's default value for MatchesTarget. Being static, it is
        /// shared by all instances.
        /// </summary>
        private static string m_strTarget;


        public void Scan()
        {
            // Any exception is swallowed by the empty catch and ends the whole scan at that point.
            // Keys stored before it stay stored. Causes include an empty key name at Substring or
            // a null key from OpenSubKey.
            try
            {
                RegistryKey rkRootKey = Registry.ClassesRoot;
                if (rkRootKey == null) return;

                m_arrFilesTypesList = new List<string>();
                string[] arrRoot = OperateReg.GetSubKeyNames(rkRootKey);
                //管理进度条
                this.m_Total = arrRoot.Length;
                // Only this first pass calls Step.
                foreach (string strKeyItem in arrRoot)
                {
                    // 管理进度条
                    this.Step(m_Total);

                    //显示当前扫描到的注册表路径名
                    this.UpdateScannerPath(Registry.ClassesRoot.ToString() + "\\" + strKeyItem);

                    RegistryKey rkKey = rkRootKey.OpenSubKey(strKeyItem);
                    // The * key is skipped in both passes.
                    if (!strKeyItem.Equals("*"))
                    {
                        // An extension key is flagged only when it has no subkeys, no values and
                        // no string default.
                        if (strKeyItem.Substring(0, 1).Equals("."))
                        {
                            if (rkKey.GetSubKeyNames().Length == 0
                                && rkKey.GetValueNames().Length == 0)
                            {
                                string strTarget = rkKey.GetValue("") as string;
                                if (string.IsNullOrEmpty(strTarget))
                                {
                                    StoreInvalidKey(ErrCatory.RegDel.ToString(), rkKey.Name, "");
                                }
                            }
                        }
                        else
                        {
                            // The type is recorded before its commands are checked, so it stays
                            // known to the second pass even if its commands are flagged.
                            m_arrFilesTypesList.Add(strKeyItem);
                            // Opens the type key a second time to reach shell. Each verb under
                            // shell is checked through its command subkey.
                            RegistryKey rkSubKey = rkRootKey.OpenSubKey(strKeyItem).OpenSubKey("shell");

                            try
                            {
                                if (rkSubKey != null)
                                {
                                    foreach (string strSubKeyItem in rkSubKey.GetSubKeyNames())
                                    {
                                        RegistryKey rkTarget = rkSubKey.OpenSubKey(strSubKeyItem).OpenSubKey("command");
                                        if (rkTarget != null)
                                        {
                                            string strTarget = rkTarget.GetValue("") as string;
                                            // A missing IsActive reads as No. The first verb whose
                                            // command lacks IsActive equal to Yes ends the verb
                                            // loop, so later verbs are not checked. For example,
                                            // with open (IsActive Yes) then print (no IsActive),
                                            // open is checked and print stops the loop.
                                            string isActive = rkTarget.GetValue("IsActive", "No").ToString();
                                            if (isActive != "Yes")
                                            {
                                                break;
                                            }
                                            if (!string.IsNullOrEmpty(strTarget))
                                            {
                                                // GetPath narrows the command line to a drive-letter
                                                // path. Without such a path the text is kept whole.
                                                strTarget = GetPath(strTarget);
                                                if (!string.IsNullOrEmpty(strTarget))
                                                {
                                                    if (Utils.DirExists(strTarget))
                                                    {
                                                        if (!Utils.FileExists(strTarget))
                                                        {
                                                            //015版vscan 有problem ，2010版不能作为判断依据
                                                            if (strTarget.Split('.').Length > 2)
                                                            {
                                                                continue;
                                                            }
                                                            StoreInvalidKey(ErrCatory.RegDel.ToString(), rkTarget.Name, "");
                                                        }
                                                    }
                                                    else if (System.IO.Directory.Exists(strTarget))
                                                    {
                                                        StoreInvalidKey(ErrCatory.RegDel.ToString(), rkTarget.Name, "");
                                                    }
                                                }
                                            }
                                            else /*对应文件关联的command项标准值为空*/
                                            {
                                                // A command key with no default command string is
                                                // flagged.
                                                StoreInvalidKey(ErrCatory.RegDel.ToString(), rkTarget.Name, "");
                                            }
                                           rkTarget.Close();
                                        }
                                    }
                                   rkSubKey.Close();
                                }
                            }
                            finally
                            {
                                // Runs even when a verb check throws, and the exception then still
                                // reaches the outer catch.
                                if (rkSubKey!=null)
                                {
                                    rkSubKey.Dispose();
                                }
                            }
                        }

                        rkKey.Close();
                    }
                }
                // The second pass reads the names straight from the root and checks extensions
                // against the type list built above.
                foreach (string strKeyItem in rkRootKey.GetSubKeyNames())
                {
                    if (strKeyItem.Equals("*")) continue;

                    this.UpdateScannerPath(strKeyItem);

                    RegistryKey rkKey = rkRootKey.OpenSubKey(strKeyItem);
                    string strTarget = rkKey.GetValue("") as string;

                    if (!strKeyItem.Substring(0, 1).Equals("."))
                    {
                        // Names without a leading dot are passed over. The names need not come
                        // sorted (Mono lists them in directory order), so the pass goes on.
                        rkKey.Close();
                        continue;
                    }
                    bool bKnownType = false;
                    if (!string.IsNullOrEmpty(strTarget))
                    {
                        // MatchesTarget takes only the list item, so the target is passed through
                        // this static field. It must be set before each Exists call.
                        m_strTarget = strTarget;
                        // The match ignores case and surrounding spaces, so a default of " TxtFile
                        // " finds txtfile in the list.
                        bKnownType = m_arrFilesTypesList.Exists(new Predicate<string>(MatchesTarget));
                        if (!bKnownType)
                        {
                            if (!strTarget.Split('\\')[0].Equals("ms-help://"))
                            {
                                // The default value naming the missing type is the only value.
                                if ((rkKey.GetValueNames().Length <= 1) && (rkKey.GetSubKeyNames().Length == 0))
                                {
                                    StoreInvalidKey(ErrCatory.RegDel.ToString(), rkKey.Name, "");
                                }
                            }
                        }
                    }
                    else if (rkKey.GetValueNames().Length > 0)//这个风险情况没见过
                    {
                        foreach (string s in rkKey.GetValueNames())
                        {
                            // An empty value name is the default value itself, present but with no
                            // string content.
                            if (string.IsNullOrEmpty(s))
                            {
                                // With no subkeys, the key is flagged at once.
                                if (rkKey.GetSubKeyNames().Length == 0)
                                {
                                    StoreInvalidKey(ErrCatory.RegDel.ToString(), rkKey.Name, "");
                                    continue;
                                }
                                else
                                {
                                    bool bNoStringValue = false;
                                    // A subkey whose values hold no non-empty string flags the
                                    // key. One key can therefore be stored once for each such
                                    // subkey.
                                    foreach (string ss in rkKey.GetSubKeyNames())
                                    {
                                        RegistryKey rkSubKey = rkKey.OpenSubKey(ss);
                                        if (rkSubKey != null)
                                        {
                                            foreach (string strChildValueName in rkSubKey.GetValueNames())
                                            {
                                                string strChildValue = rkSubKey.GetValue(strChildValueName) as string;
                                                if (!string.IsNullOrEmpty(strChildValue))
                                                {
                                                    bNoStringValue = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bNoStringValue = true;
                                                }
                                            }
                                            if (bNoStringValue)
                                            {
                                                StoreInvalidKey(ErrCatory.RegDel.ToString(), rkKey.Name, "");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    rkKey.Close();
                }
                rkRootKey.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Predicate for List.Exists. It compares a list item with m_strTarget after trimming and
        /// lower-casing both.
        /// </summary>
        private static bool MatchesTarget(string p)
        {
            return p.Trim().ToLower().Equals(m_strTarget.Trim().ToLower());
        }

        /// <summary>
        /// Returns the whole leftmost match, not only the name group. Each alternative needs a word
        /// character and a colon followed by path characters, and the first also needs a dot and an
        /// extension. For a quoted command "C:\a.exe" the match starts after the quote and gives
        /// C:\a.exe. Text with no colon, such as rundll32.exe x, comes back unchanged.
        /// </summary>
        private string GetPath(string strPath)
        {
            string strRegPattern = @"(?<name>(\w:((\\|(\\\\))?((\w|\s)(\w[\s,-_+#@!$%^&()=;~',.[\]{}])*((\w|\s))?)\.(\w|\s)+))(\\|(\\\\))?)|(?<name>\w:((\\|(\\\\))?((\w|\s)(\w[\s,-_+#@!$%^&()=;~',.[\]{}])*((\w|\s))?))(\\|(\\\\))?)";
            Regex reg = new Regex(strRegPattern);
            Match m = reg.Match(strPath);
            if (m.Success)
                return m.Value;
            else
                return strPath;
        }

	}
}
