// Stand-in for the Windows Script Host shell object (COM, IWshRuntimeLibrary) that makes and
// reads shortcuts. A shortcut file here is plain text, one "Property=value" line per property;
// CreateShortcut on an existing file reads it back and Save writes it.
using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// The Windows Script Host shortcut object saves a binary shell link file; Save here writes
    /// plain "Property=value" text lines instead.
    /// </summary>
    public interface IWshShortcut
    {
        string Arguments { get; set; }
        string Description { get; set; }
        string FullName { get; }
        string Hotkey { get; set; }
        string IconLocation { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class IWshShortcut_Class : IWshShortcut
    {
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string FullName { get; private set; }
        public string Hotkey { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        internal IWshShortcut_Class(string strPath)
        {
            FullName = Path.GetFullPath(strPath);
            if (!File.Exists(strPath))
                return;
            foreach (string strLine in File.ReadAllLines(strPath))
            {
                int iPos = strLine.IndexOf('=');
                if (iPos < 0)
                    continue;
                string strValue = strLine.Substring(iPos + 1);
                switch (strLine.Substring(0, iPos))
                {
                    case "Arguments": Arguments = strValue; break;
                    case "Description": Description = strValue; break;
                    case "Hotkey": Hotkey = strValue; break;
                    case "IconLocation": IconLocation = strValue; break;
                    case "TargetPath": TargetPath = strValue; break;
                    case "WorkingDirectory": WorkingDirectory = strValue; break;
                }
            }
        }

        public void Save()
        {
            File.WriteAllLines(FullName, new string[] {
                "TargetPath=" + TargetPath, "Arguments=" + Arguments, "Description=" + Description,
                "Hotkey=" + Hotkey, "IconLocation=" + IconLocation, "WorkingDirectory=" + WorkingDirectory });
        }
    }

    public class WshShellClass
    {
        public object CreateShortcut(string strPathLink)
        {
            return new IWshShortcut_Class(strPathLink);
        }
    }
}
