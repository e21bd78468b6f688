/*
 * Reads and writes Windows shortcut (.lnk) files through the Windows Script Host COM library. Each
 * static helper creates a WshShellClass and calls CreateShortcut on the path. The readers copy
 * fields from the shortcut object, and the writer sets fields and saves the file. All three
 * helpers swallow every exception: the target reader returns null, the info reader returns the
 * struct with whatever fields were filled before the failure, and the writer does nothing.
 */
using IWshRuntimeLibrary;
using System;
using System.IO;
using System.Text;

namespace CALNOREN
{
    public class LnkFileLib
    {
        /// <summary>
        /// Copy of the shortcut's readable fields. WindowStyle is never filled in by GetLnkFileInfo
        /// and stays 0.
        /// </summary>
        public struct LnkPara
        {
            public string Arguments;
            public string Description;
            public string FullName;
            public string Hotkey;
            public string IconLocation;
            public string TargetPath;
            public string WorkingDirectory;
            public int WindowStyle;
        }
        /// <summary>
        /// 获取Lnk快捷方式的目标路径
        /// </summary>
        /// <param name="LnkFilePath"></param>
        /// <returns></returns>
        public static string GetLnkFileInfoTargetPath(string LnkFilePath)
        {
            try
            {
                WshShellClass shell = new WshShellClass();
                // The `as` cast yields null if the object isn't an IWshShortcut; the next property
                // read then throws into the catch and the method returns null.
                IWshShortcut sc = shell.CreateShortcut(LnkFilePath) as IWshShortcut;
                shell = null;
                return sc.TargetPath;
            }
            catch { }
            return null;
        }
        /// <summary>
        /// 获取Lnk快捷方式解释的属性
        /// </summary>
        /// <param name="LnkFilePath"></param>
        /// <returns></returns>
        public static LnkPara GetLnkFileInfo(string LnkFilePath)
        {
            LnkPara lnkpara = new LnkPara();
            try
            {
                WshShellClass shell = new WshShellClass();
                IWshShortcut sc = shell.CreateShortcut(LnkFilePath) as IWshShortcut;
                shell = null;
                // Fields are copied one by one, so a throw partway leaves the rest null in the
                // returned struct.
                lnkpara.Arguments = sc.Arguments;
                lnkpara.Description = sc.Description;
                lnkpara.FullName = sc.FullName;
                lnkpara.Hotkey = sc.Hotkey;
                lnkpara.IconLocation = sc.IconLocation;
                lnkpara.TargetPath = sc.TargetPath;
                lnkpara.WorkingDirectory = sc.WorkingDirectory;
            }
            catch (Exception)
            {
            }
            return lnkpara;

        }
        /// <summary> 
        /// 读取后续所给定的字节数 
        /// </summary> 
        private string Nextchars(int Num, BinaryReader reader)
        {
            // Reads Num - 1 bytes, not Num: for Num 5, four bytes are read and decoded with
            // Encoding.Default. Num must be at least 1, since 0 gives a negative array length and
            // the allocation throws.
            byte[] MyByte = new byte[Num - 1];
            //从文件流中读取数据块
            reader.Read(MyByte, 0, MyByte.Length);
            //将数据块转化为字符台
            return Encoding.Default.GetString(MyByte, 0, MyByte.Length);
        }
        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="strTarget"></param>
        /// <param name="strLink"></param>
        /// <param name="sArguments"></param>
        /// <param name="strDesc"></param>
        public static void CreateAppLink(string strTarget, string strLink, string sArguments, string strDesc)
        {
            try
            {
                WshShellClass shell = new WshShellClass();
                IWshShortcut_Class shortcut = shell.CreateShortcut(strLink) as IWshShortcut_Class;
                shortcut.Description = strDesc;
                shortcut.TargetPath = strTarget;
                shortcut.Arguments = sArguments;
                // Icon index 0 of the target itself: a target of C:\Tools\app.exe gives
                // C:\Tools\app.exe,0, and the working directory becomes C:\Tools.
                shortcut.IconLocation = strTarget + ",0";
                shortcut.WorkingDirectory = Path.GetDirectoryName(strTarget);
                // Save writes the .lnk to strLink; a path that WSH rejects throws, and the empty
                // catch absorbs it so the caller gets no signal.
                shortcut.Save();
            }
            catch { }
        }
    }
}
