/*
 * Wraps the kernel32 private-profile functions so a single INI file, whose path is fixed at
 * construction, can be read and written by section and key. The constructor first makes sure the
 * file exists, and every later call passes the stored path straight to the native functions.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace CALNOREN
{
    /// <summary>
    /// Create a New INI file to store or load data
    /// </summary>
    public class INIClass
    {
        /// <summary>
        /// Set once by the constructor; every read, write and the existence check use it.
        /// </summary>
        public string inipath;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileSection(string section, string val, string filePath);
        /// <summary>
        /// A second overload of the same native function that fills a raw byte buffer instead of a
        /// StringBuilder, used by IniReadValueNew.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);

        /// <summary>
        /// 类的构造函数，传递INI文件名
        /// </summary>
        /// <param name="INIPath"></param>
        public INIClass(string INIPath)
        {
            inipath = INIPath;
            // When the file is absent, File.Create followed by Close leaves an empty file that
            // later writes can add sections to.
            if (inipath == null || inipath.Length < 1 || ExistINIFile == false)
            {
                FileStream fs = File.Create(INIPath);
                fs.Close();
            }
        }
        /// <summary>
        /// 写INI文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="objValue"></param>
        public void IniWriteValue(string Section, string Key, object objValue)
        {
            // A null value is stored as an empty string, so the ToString call below never sees
            // null.
            if (objValue == null)
            {
                objValue = "";
            }
            WritePrivateProfileString(Section, Key, objValue.ToString().Trim(), this.inipath);
        }
        public void IniWriteSection(string section, string val)
        {
            WritePrivateProfileSection(section, val, this.inipath);
        }
        /// <summary>
        /// 读取INI文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(500);
            // A value longer than the 500-character buffer comes back cut short, because the size
            // argument caps what the native call copies.
            GetPrivateProfileString(Section, Key, "", temp, 500, this.inipath);
            return temp.ToString();
        }
        public byte[] IniReadValueNew(string Section, string Key)
        {
            // The new array starts as all zeros, so the bytes after the value stay zero and the
            // caller always gets all 500 bytes.
            byte[] temp = new byte[500];
            GetPrivateProfileString(Section, Key, "", temp, 500, this.inipath);
            return temp;
        }
        /// <summary>
        /// 验证文件是否存在
        /// </summary>
        public bool ExistINIFile
        {
            get
            {
                return File.Exists(inipath);
            }
        }
    }
}
