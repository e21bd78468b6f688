/*
 * Finds help-file registry entries whose files cannot be located. Scan opens two keys under
 * LocalMachine, sums their value counts into m_Total so Step reports progress against one combined
 * total, and then hands each opened key to CheckHelpFiles. Each value name is taken as a help file
 * name and its data as a path; an entry that fails every lookup in HelpFileExists is recorded
 * through StoreInvalidKey.
 */
using System.IO;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>
    /// HelpFiles
    /// </summary>
    class WindowsHelpFiles : RegScannerBase
    {
        /// <summary>
        /// scan
        /// </summary>
        public void Scan()
        {
            string[] arrHelpValueNames = null;
            string[] arrLocalMachineValueNames = null;

            // A null key is skipped in both the counting pass and the scanning pass below.
            RegistryKey helpKey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, CodedStrings.GetString((int)Cryptogram.CodedStrIndex.Help));
            RegistryKey localMachinekey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, CodedStrings.GetString((int)Cryptogram.CodedStrIndex.HelpLocalMachine));

            /* Count the total number of settings */
            if ( helpKey != null )
            {
                arrHelpValueNames = OperateReg.GetValueNames(helpKey);
                // Counting both keys before scanning keeps progress on one scale; for example 10
                // and 5 values give m_Total 15.
                m_Total = arrHelpValueNames.Length;
            }

            if ( localMachinekey != null )
            {
                arrLocalMachineValueNames = OperateReg.GetValueNames(localMachinekey);
                m_Total += arrLocalMachineValueNames.Length;
            }

            /* scan */
            if ( helpKey != null )
            {
                CheckHelpFiles(arrHelpValueNames, helpKey);
            }

            if ( localMachinekey != null )
            {
                CheckHelpFiles(arrLocalMachineValueNames, localMachinekey);
            }
        }

        private void CheckHelpFiles(string[] arrValueNames, RegistryKey regKey)
        {
            string strValue;

            foreach ( string valueName in regKey.GetValueNames() )
            {
                Step(m_Total);
                // Data that is not a string, such as binary or DWORD values, becomes null through
                // as, and HelpFileExists then reports it as existing.
                strValue = regKey.GetValue(valueName) as string;
                UpdateScannerPath(strValue);

                if ( ! HelpFileExists(valueName, strValue) )
                {
                    StoreInvalidKey(CodedStrings.GetString((int)Cryptogram.CodedStrIndex.chkInvalidHelpDir), regKey.ToString(), valueName);
                }
            } // End for

            // The key is closed after its loop, so Scan must not use it again once this returns.
            regKey.Close();
        }

        private static bool HelpFileExists(string helpFile, string helpPath)
        {
            // An entry with no name or no data cannot be checked, so it counts as existing and is
            // never reported.
            if ( string.IsNullOrEmpty(helpFile) || string.IsNullOrEmpty(helpPath) )
            {
                return true;
            }

            /* Example: %SystemRoot%\Help\Sysplay.hlp */
            if ( Utils.FileExists(helpPath) ) // absolute path
            {
                return true;
            }

            /* Example: Sysplay.hlp */
            if ( Utils.FileExists(helpFile) ) // current directory
            {
                return true;
            }

            /* Example: Sysplay.hlp */
            if ( Utils.FileExists(Path.Combine(helpPath, helpFile)) ) // registered directory
            {
                return true;
            }

            // Reached only when none of the three locations holds the file.
            return false;
        }
    } // End class
} // End namespace
