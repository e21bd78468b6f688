/*
 * Walks the current user's sound-scheme tree under AppEvents\Schemes\Apps recursively. In each
 * key, a child named .Current or .Default is opened and its default value is checked as a sound
 * file path. Any other child is descended into. A missing file is recorded with its key name and
 * path. m_Total counts only the top-level children, while Step runs for every child at every
 * depth, so the steps can exceed the total.
 */
using System;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// a plugin for win sound scanner
    /// </summary>
    class WindowsSounds : RegScannerBase
    {
        /// <summary>
        /// scan the win sound scheme keys
        /// </summary>
        public void Scan()
        {
            RegistryKey sKey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"AppEvents\Schemes\Apps\");
            if (sKey == null)
                return;

            String[] arrSubKeyNames = OperateReg.GetSubKeyNames(sKey);
            m_Total = arrSubKeyNames.Length;

            ParseSoundKeys(arrSubKeyNames, sKey);
        }

        private void ParseSoundKeys(String[] arrSubKeyNames, RegistryKey regKey)
        {
            foreach (String strSubKeyName in arrSubKeyNames)
            {
                //raise event;
                Step(m_Total);

                // The true argument makes the name comparison ignore case.
                if (string.Compare(strSubKeyName, ".Current", true) == 0
                    || string.Compare(strSubKeyName, ".Default", true) == 0)
                {
                    RegistryKey enableKey = OperateReg.OpenSubKey(regKey, strSubKeyName);
                    if (enableKey != null)
                    {
                        UpdateScannerPath(enableKey.ToString());

                        // The empty name reads the key's default value; a value that is not a
                        // string becomes null and is skipped.
                        String strValue = enableKey.GetValue("") as String;
                        if (!String.IsNullOrEmpty(strValue) && !Utils.FileExists(strValue))
                        {
                            StoreInvalidKey("Sound.Files", enableKey.Name, strValue);
                        }
                        enableKey.Close();
                    }
                    continue;
                }

                if (string.IsNullOrEmpty(strSubKeyName))
                {
                    continue;
                }

                RegistryKey subKey = OperateReg.OpenSubKey(regKey, strSubKeyName);
                if (subKey != null)
                {
                    UpdateScannerPath(subKey.ToString());
                    //update dispaly current scaning key
                    ParseSoundKeys(OperateReg.GetSubKeyNames(subKey), subKey);
                }
            }
            // Closes the key this call was given: every child opened for recursion is closed by
            // its own call, and the root is closed by the first call.
            regKey.Close();
        }
    }
}
