using Microsoft.Win32;

namespace RegScanner
{
    class StartupFiles : RegScannerBase
    {
        public void Scan()
        {
            this.m_Total = 0x10;
            if (Utils.Is64BitOS)
            {
                this.m_Total = 0x20;
            }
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

        private void checkAutoRun(RegistryKey regKey)
        {
            this.Step(this.m_Total);
            if (regKey != null)
            {
                string[] valueNames = OperateReg.GetValueNames(regKey);
                foreach (string name in valueNames)
                {
                    string str2;
                    string str3;
                    string str = regKey.GetValue(name) as string;
                    if (!string.IsNullOrEmpty(str))
                    {
                        this.UpdateScannerPath(str);
                        if ((!Utils.FileExists(str) && !Utils.ExtractArguments(str, out str2, out str3)) && !Utils.ExtractArguments2(str, out str2, out str3))
                        {
                            base.StoreInvalidKey("InvalidStartupFiles", regKey.Name, name);
                        }
                    }
                }
                regKey.Close();
            }
        }
    }
}
