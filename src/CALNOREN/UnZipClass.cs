/*
 * Extracts the entries of a password-protected zip archive into a target folder using SharpZipLib.
 * UnZip reads entries one after another from a ZipInputStream and skips any whose resolved path
 * falls outside the target folder, as judged by IsInsideFolder. It creates folders for directory
 * entries and copies file data out in 2048-byte chunks. After each file is written, it opens the
 * archive again as a ZipFile to look up that entry's stored attributes and time and applies them
 * to the new file. An exception inside one entry moves on to the next entry, and the result only
 * tells whether at least one file was written.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace CALNOREN
{
    /// <summary>
    /// 文件解压类
    /// </summary>
    public class UnZipClass
    {
        /// <summary>
        /// 解压缩一个 zip 文件。
        /// </summary>
        /// <param name="strSource">要解压的 zip 文件。</param>
        /// <param name="strTarget">要解压到的目录。</param>
        /// <returns>是否解压出了条目。</returns>
        public bool UnZip(string strSource, string strTarget)
        {
            // Set true once an entry's file is written.
            bool bResult = false;
            // The password is set on the stream before the first GetNextEntry call, so encrypted
            // entries can be decrypted as they are read.
            string strPassword = "978171ki1hioa0o94u50mcuckeiwd";

            // A missing source returns false without creating the target folder.
            if (!File.Exists(strSource))
            {
                return false;
            }

            if (!Directory.Exists(strTarget))
            {
                Directory.CreateDirectory(strTarget);
            }

            using (FileStream fs = File.OpenRead(strSource))
            {
                 ZipEntry theEntry = null;
                 ZipFile zipFile;
                 ZipInputStream zipStream = new ZipInputStream(fs);
                 string path;
                 FileStream streamWriter = null;
                try
                {
                    zipStream.Password = strPassword;
                    // GetNextEntry returns null after the last entry, which ends the loop. Each
                    // entry's data is then read from zipStream itself.
                    while ((theEntry = zipStream.GetNextEntry()) != null)
                    {
                        try
                        {
                            if (theEntry.Name != String.Empty)
                            {

                                path = Path.Combine(strTarget, theEntry.Name);

                                // Entry names such as ..\x, or absolute names (which Path.Combine
                                // returns unchanged), resolve outside strTarget; such entries are
                                // skipped without any message.
                                if (!IsInsideFolder(strTarget, path))
                                {
                                    continue;
                                }

                                // A name ending in a separator marks a directory entry, which gets
                                // a folder and no data.
                                if (path.EndsWith("/") || path.EndsWith("\\"))
                                {
                                    Directory.CreateDirectory(path);
                                    continue;
                                }
                                // A second handle on the same archive, opened by file name, is
                                // used only to read attributes and time by entry name after the
                                // data has been copied.
                                zipFile = new ZipFile(strSource);
                                // Overwrites an existing file. An archive need not list the
                                // folders of its files, so the parent folder is made first.
                                Directory.CreateDirectory(Path.GetDirectoryName(path));
                                streamWriter = File.Create(path);
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Read returns how many bytes it filled, at most 2048, and 0
                                    // when the entry's data ends; for example, a 5000-byte entry
                                    // gives 2048, 2048, 904 and then 0.
                                    size = zipStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }

                                }

                                // The file is closed here so all data is written before the
                                // attributes and times below are set through its path.
                                if (streamWriter != null)
                                {
                                    streamWriter.Flush();
                                    streamWriter.Close();
                                    streamWriter.Dispose();
                                }
                                bResult = true;

                                // ExternalFileAttributes is cast straight to FileAttributes, so
                                // its bits are read as Windows attribute flags such as ReadOnly or
                                // Hidden.
                                FileAttributes fileAttributes =
                                       (FileAttributes)zipFile.GetEntry(theEntry.Name).ExternalFileAttributes;
                                File.SetAttributes(path, fileAttributes);
                                // The entry's stored DateTime becomes both the write time and the
                                // creation time, so extracted files show the archive's time rather
                                // than the time of extraction.
                                File.SetLastWriteTime(path, zipFile.GetEntry(theEntry.Name).DateTime);
                                File.SetCreationTime(path, zipFile.GetEntry(theEntry.Name).DateTime);
                                zipFile.Close();

                            }
                        }
                        catch
                        {
                            //什么都不做

                        }
                    }
                }
                catch
                {
                    //什么都不做
                }
                finally
                {
                    if (theEntry != null)
                    {
                        theEntry = null;
                    }
                    if (zipStream != null)
                    {
                        zipStream.Close();
                        zipStream.Dispose();
                    }
                    fs.Close();
                    fs.Dispose();

                    GC.Collect();
                    GC.Collect(1);
                }
            }
            // True once any file entry was written. False for a missing source, an archive holding
            // only folders, or a failure before the first file was written.
            return bResult;
        }

        /// <summary>
        /// Compares full paths case-insensitively after giving the root a trailing separator. With
        /// folder C:\out, the path C:\outside\a is rejected while C:\out\a passes; C:\out itself
        /// also fails the test.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
