/*
 * Saves a list of bad registry entries to an XML backup, then deletes them, and can write such a
 * backup back into the registry. Each entry becomes a Key element carrying its base key name and
 * subkey path, holding either the entry's one Value element or the key's values and nested Key
 * elements. Deletion starts only after the file is saved, so an exception while saving leaves the
 * registry untouched. Restoring recreates keys with CreateSubKey and rewrites each value with its
 * saved kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace RegScanner
{
    /// <summary>Reads a registry backup file.</summary>
    internal class xmlReader
    {
        public XmlDocument Read(string strFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(strFile);
            return doc;
        }
    }

    /// <summary>
    /// Backs up registry entries to an XML file before deleting them, and puts such a backup
    /// back. An entry is a value when its key holds a value of that name, else the whole key.
    /// </summary>
    internal class xmlRegistry
    {
        /// <summary>
        /// Returns false when any entry's key cannot be opened or any deletion throws; the other
        /// entries are still backed up and deleted.
        /// </summary>
        public bool DeleteAndCreatXml(List<BadRegistryKey> lstBadRegistryKey, string strFile)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Registry");
            doc.AppendChild(root);
            // A value is deleted through its opened key, a key through its base key.
            List<Tuple<RegistryKey, string, string>> lstDelete = new List<Tuple<RegistryKey, string, string>>();
            // Each key is opened once: Mono reads a key's whole file each time it is opened.
            Dictionary<string, RegistryKey> dicOpened = new Dictionary<string, RegistryKey>();
            bool bResult = true;
            foreach (BadRegistryKey badKey in lstBadRegistryKey)
            {
                for (int i = 0; i < badKey.Count; i++)
                {
                    // An unknown base name gives null, and the entry is then counted as a failure.
                    RegistryKey baseKey = GetBaseKey(badKey.BaseKeyList[i]);
                    string strPath = badKey.BaseKeyList[i] + "\\" + badKey.SubKeyList[i];
                    RegistryKey regKey;
                    if (!dicOpened.TryGetValue(strPath, out regKey))
                        dicOpened[strPath] = regKey = baseKey == null ? null : baseKey.OpenSubKey(badKey.SubKeyList[i], true);
                    if (regKey == null)
                    {
                        bResult = false;
                        continue;
                    }
                    string strValueName = badKey.ValueNameList[i];
                    // If the named value is absent, the whole key is taken instead. An empty name
                    // means the default value, so a key that has a default value loses only that
                    // value.
                    bool bValue = regKey.GetValue(strValueName) != null;
                    XmlElement entry = doc.CreateElement("Key");
                    entry.SetAttribute("Base", badKey.BaseKeyList[i]);
                    entry.SetAttribute("Path", badKey.SubKeyList[i]);
                    root.AppendChild(entry);
                    if (bValue)
                        WriteValue(entry, regKey, strValueName);
                    else
                        WriteKey(entry, regKey);
                    // A value is removed through the writable key opened above; a key is removed
                    // with its subtree from its base key.
                    lstDelete.Add(bValue ? Tuple.Create(regKey, "", strValueName) : Tuple.Create(baseKey, badKey.SubKeyList[i], (string)null));
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            doc.Save(strFile);

            foreach (Tuple<RegistryKey, string, string> item in lstDelete)
            {
                try
                {
                    // A null third item marks a key to delete; a value is deleted with false, so a
                    // value already gone does not throw.
                    if (item.Item3 == null)
                        item.Item1.DeleteSubKeyTree(item.Item2);
                    else
                        item.Item1.DeleteValue(item.Item3, false);
                }
                catch
                {
                    bResult = false;
                }
            }
            // Opened keys are closed only after all deletions, since value deletions go through
            // them.
            foreach (RegistryKey regKey in dicOpened.Values)
            {
                if (regKey != null)
                    regKey.Close();
            }
            return bResult;
        }

        /// <summary>
        /// Any failure, such as a missing file, an unknown Base name giving a null base key, or a
        /// bad Kind, ends the restore with false; entries written before it stay in the registry.
        /// </summary>
        public bool loadAsXml(xmlReader reader, string strFile)
        {
            try
            {
                foreach (XmlElement entry in reader.Read(strFile).DocumentElement.ChildNodes)
                {
                    using (RegistryKey regKey = GetBaseKey(entry.GetAttribute("Base")).CreateSubKey(entry.GetAttribute("Path")))
                        ReadKey(entry, regKey);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static RegistryKey GetBaseKey(string strName)
        {
            // The match ignores case, so hkey_current_user also works; other names give null.
            switch (strName.ToUpperInvariant())
            {
                case "HKEY_CLASSES_ROOT": return Registry.ClassesRoot;
                case "HKEY_CURRENT_USER": return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
                case "HKEY_USERS": return Registry.Users;
                case "HKEY_CURRENT_CONFIG": return Registry.CurrentConfig;
            }
            return null;
        }

        /// <summary>
        /// Writes the key's values first, then one nested Key element per subkey, named only by
        /// Path, read through subkeys opened read-only.
        /// </summary>
        private static void WriteKey(XmlElement element, RegistryKey regKey)
        {
            foreach (string strValueName in regKey.GetValueNames())
            {
                WriteValue(element, regKey, strValueName);
            }
            foreach (string strSubKeyName in regKey.GetSubKeyNames())
            {
                XmlElement subElement = element.OwnerDocument.CreateElement("Key");
                subElement.SetAttribute("Path", strSubKeyName);
                element.AppendChild(subElement);
                using (RegistryKey subKey = regKey.OpenSubKey(strSubKeyName))
                    WriteKey(subElement, subKey);
            }
        }

        private static void WriteValue(XmlElement element, RegistryKey regKey, string strValueName)
        {
            RegistryValueKind kind = regKey.GetValueKind(strValueName);
            // Environment variables are kept unexpanded, so an expandable string is saved as
            // written and restored as the same text.
            object objValue = regKey.GetValue(strValueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            XmlElement valueElement = element.OwnerDocument.CreateElement("Value");
            valueElement.SetAttribute("Name", strValueName);
            valueElement.SetAttribute("Kind", kind.ToString());
            // Binary data is saved as Base64 and multi-strings joined by newlines; DWord and QWord
            // values are saved as their number text, and ReadKey undoes each of these by the saved
            // Kind.
            if (objValue is byte[])
                valueElement.InnerText = Convert.ToBase64String((byte[])objValue);
            else if (objValue is string[])
                valueElement.InnerText = string.Join("\n", (string[])objValue);
            else
                valueElement.InnerText = Convert.ToString(objValue);
            element.AppendChild(valueElement);
        }

        private static void ReadKey(XmlElement element, RegistryKey regKey)
        {
            foreach (XmlElement child in element.ChildNodes)
            {
                // Child elements are either nested Key elements or Value elements with Name and
                // Kind.
                if (child.Name == "Key")
                {
                    using (RegistryKey subKey = regKey.CreateSubKey(child.GetAttribute("Path")))
                        ReadKey(child, subKey);
                    continue;
                }
                RegistryValueKind kind = (RegistryValueKind)Enum.Parse(typeof(RegistryValueKind), child.GetAttribute("Kind"));
                string strData = child.InnerText;
                object objValue = strData;
                // Kinds not listed, such as String and ExpandString, keep the saved text as it is.
                switch (kind)
                {
                    case RegistryValueKind.Binary: objValue = Convert.FromBase64String(strData); break;
                    // An empty text restores an empty multi-string rather than one with a single
                    // empty entry.
                    case RegistryValueKind.MultiString: objValue = strData.Length == 0 ? new string[0] : strData.Split('\n'); break;
                    case RegistryValueKind.DWord: objValue = int.Parse(strData); break;
                    case RegistryValueKind.QWord: objValue = long.Parse(strData); break;
                }
                regKey.SetValue(child.GetAttribute("Name"), objValue, kind);
            }
        }
    }
}
