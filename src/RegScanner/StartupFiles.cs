/*
 * Scans a fixed list of registry keys holding shell extension handlers, Internet Explorer add-ons
 * and Run entries. It records each value whose command is not an existing file and cannot be split
 * into a file and its arguments. Scan sets m_Total to the number of keys it will visit.
 * checkAutoRun calls Step with that total once per key, so the list and the count must change
 * together. Findings are stored through the base class under InvalidStartupFiles.
 */
using Microsoft.Win32;

namespace RegScanner
{
    class StartupFiles : RegScannerBase
    {
        public void Scan()
        {
            // m_Total equals the checkAutoRun calls below: 16 unconditional ones, plus 16
            // Wow6432Node ones on a 64-bit OS, giving 32.
            this.m_Total = 16;
            if (Utils.Is64BitOS)
            {
                this.m_Total = 32;
            }
            // Each opened key goes straight to checkAutoRun, which copes with a null key by only
            // counting the step.
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "*\\shellex\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "AllFilesystemObjects\\ShellEx\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "AllDirectoryObjects\\shellex\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Directory\\shellex\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Directory\\Background\\shellex\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Folder\\shellex\\ContextMenuHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Folder\\shellex\\DragDropHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Drive\\shellex\\DragDropHandlers"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Command Processor"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\InfoAssistant"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Internet Explorer\\Desktop\\Components"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Internet Explorer\\Extensions"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Internet Explorer\\MenuExt"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Internet Explorer\\Toolbar"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Run"));
            this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\\Run"));
            if (Utils.Is64BitOS)
            {
                // The Wow6432Node branches hold the 32-bit registry view, so they are scanned in
                // both the machine and user hives.
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Internet Explorer\Extensions"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Internet Explorer\MenuExt"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Internet Explorer\Toolbar"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnce"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnceEx"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\ShellServiceObjectDelayLoad"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Internet Explorer\Extensions"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Internet Explorer\MenuExt"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Internet Explorer\Toolbar"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnce"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnceEx"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\ShellServiceObjectDelayLoad"));
                this.checkAutoRun(OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run"));
            }
        }

        /// <summary>
        /// Counts one step for the key, tests every string value in it, then closes the key; a null
        /// key is only counted.
        /// </summary>
        private void checkAutoRun(RegistryKey regKey)
        {
            // Called before the null check, so a key that could not be opened still uses up one of
            // the m_Total steps.
            this.Step(this.m_Total);
            if (regKey != null)
            {
                string[] valueNames = OperateReg.GetValueNames(regKey);
                foreach (string name in valueNames)
                {
                    string strFile;
                    string strArgs;
                    // Values that are not strings, such as DWORD or binary data, become null here
                    // and are skipped along with empty strings.
                    string strCommand = regKey.GetValue(name) as string;
                    if (!string.IsNullOrEmpty(strCommand))
                    {
                        this.UpdateScannerPath(strCommand);
                        // A value is flagged only when all three tests fail. Short-circuiting
                        // means a command that is itself an existing file never reaches either
                        // extractor, and the parsed file and arguments are not used afterwards.
                        if ((!Utils.FileExists(strCommand) && !Utils.ExtractArguments(strCommand, out strFile, out strArgs)) && !Utils.ExtractArguments2(strCommand, out strFile, out strArgs))
                        {
                            // Stores the key's full path and the value name so the entry can be
                            // located later.
                            base.StoreInvalidKey("InvalidStartupFiles", regKey.Name, name);
                        }
                    }
                }
                // Closed only after all values are read; a null key is never opened and needs no
                // closing.
                regKey.Close();
            }
        }
    }
}
