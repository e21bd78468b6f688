// Stand-in for the update installer Check.exe, a host program this machine lacks. The program
// starts it as "Check.exe -check" from its own folder after an update package was unzipped, then
// ends. It waits for that end, copies the unzipped files of the product data folder's Update/Patch
// into its own folder (the program's), records the server's package version (FxVersion of
// Update/UpdateServer.xml) in the UpdatePackage entry of Update/Update.xml, and starts the
// program again with one argument.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;

internal static class Program
{
    private const string PROGRAM = "CALNOREN.exe";

    private static int Main(string[] args)
    {
        if (args.Length < 1 || args[0] != "-check")
            return 1;
        string appFolder = AppDomain.CurrentDomain.BaseDirectory;
        string update = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALNOREN", "Update");
        WaitForParentEnd();

        string patch = Path.Combine(update, "Patch");
        if (Directory.Exists(patch))
        {
            foreach (string file in Directory.GetFiles(patch, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(appFolder, file.Substring(patch.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        XmlDocument server = new XmlDocument();
        server.Load(Path.Combine(update, "UpdateServer.xml"));
        XmlDocument local = new XmlDocument();
        string localFile = Path.Combine(update, "Update.xml");
        local.Load(localFile);
        XmlNode package = local.DocumentElement["UpdatePackage"] ?? local.DocumentElement.AppendChild(local.CreateElement("UpdatePackage"));
        XmlNode version = package["FxVersion"] ?? package.AppendChild(local.CreateElement("FxVersion"));
        version.InnerText = server.DocumentElement["Update"]["FxVersion"].InnerText;
        local.Save(localFile);

        Process.Start(Path.Combine(appFolder, PROGRAM), "start");
        return 0;
    }

    /// <summary>
    /// Waits while the process that started this one still runs the program. Read from Linux's
    /// /proc: once the program has ended, the parent is gone, or is the process this one was handed to.
    /// </summary>
    private static void WaitForParentEnd()
    {
        string stat = File.ReadAllText("/proc/self/stat");
        string parent = "/proc/" + stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] + "/cmdline";
        try
        {
            while (File.ReadAllText(parent).Contains(PROGRAM))
                Thread.Sleep(200);
        }
        catch (IOException)
        {
        }
    }
}
