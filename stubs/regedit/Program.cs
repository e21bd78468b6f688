// Stand-in for Windows' registry editor (regedit), a host program this machine lacks. It works on
// the registry the program sees (Mono's) and takes the command lines the program builds:
//   regedit /e <file> [key ...]   export the keys (all root keys when none) in the version 5 format
//   regedit /a <file> [key ...]   the same in the ANSI REGEDIT4 format
//   regedit /s <file>             import a registry file silently
//   regedit                       "open" at the key left under the applet's LastKey: it is printed
// A leading argument "REGEDIT" (the program passes its own command line as arguments) is skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;

internal static class Program
{
    private const string APPLET = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit";

    private static readonly Dictionary<string, RegistryKey> Roots = new Dictionary<string, RegistryKey>(StringComparer.OrdinalIgnoreCase)
    {
        { "HKEY_CLASSES_ROOT", Registry.ClassesRoot }, { "HKEY_CURRENT_USER", Registry.CurrentUser },
        { "HKEY_LOCAL_MACHINE", Registry.LocalMachine }, { "HKEY_USERS", Registry.Users },
        { "HKEY_CURRENT_CONFIG", Registry.CurrentConfig },
    };

    /// <summary>This system's ANSI code page (UTF-8 under Mono), written without a byte order mark.</summary>
    private static readonly Encoding Ansi = Encoding.Default.CodePage == 65001 ? new UTF8Encoding(false) : Encoding.Default;

    private static int Main(string[] args)
    {
        List<string> rest = args.SkipWhile(a => a.Equals("regedit", StringComparison.OrdinalIgnoreCase)).ToList();
        try
        {
            if (rest.Count == 0)
            {
                Console.WriteLine(Registry.GetValue(APPLET, "LastKey", @"Computer\"));
                return 0;
            }
            string option = rest[0].ToLowerInvariant();
            if ((option == "/e" || option == "/a") && rest.Count >= 2)
            {
                List<string> keys = rest.Skip(2).ToList();
                Export(rest[1], keys.Count > 0 ? keys : Roots.Keys.ToList(), option == "/a");
                return 0;
            }
            if (option == "/s" && rest.Count >= 2)
                return Import(Locate(rest[1])) ? 0 : 1;
            Console.Error.WriteLine("usage: regedit [/e|/a <file> [key ...]] [/s <file>]");
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("regedit: " + e.Message);
        }
        return 1;
    }

    /// <summary>The root key of a path such as HKEY_USERS\x\y; sub is the rest ("" for the root).</summary>
    private static RegistryKey Root(string path, out string sub)
    {
        int cut = path.IndexOf('\\');
        RegistryKey root;
        if (!Roots.TryGetValue(cut < 0 ? path : path.Substring(0, cut), out root))
            throw new ArgumentException("no such root key: " + path);
        sub = cut < 0 ? "" : path.Substring(cut + 1).Trim('\\');
        return root;
    }

    private static void Export(string file, List<string> keys, bool ansi)
    {
        using (var writer = new StreamWriter(file, false, ansi ? Ansi : Encoding.Unicode))
        {
            writer.Write((ansi ? "REGEDIT4" : "Windows Registry Editor Version 5.00") + "\r\n\r\n");
            foreach (string path in keys)
            {
                string sub;
                RegistryKey root = Root(path.TrimEnd('\\'), out sub);
                RegistryKey key = sub == "" ? root : root.OpenSubKey(sub);
                if (key == null)
                    throw new ArgumentException("no such key: " + path);
                ExportKey(writer, key, path.TrimEnd('\\'), ansi);
            }
        }
    }

    private static void ExportKey(TextWriter writer, RegistryKey key, string path, bool ansi)
    {
        writer.Write("[" + path + "]\r\n");
        foreach (string name in key.GetValueNames())
            writer.Write((name == "" ? "@" : Quote(name)) + "=" + Data(key, name, ansi) + "\r\n");
        writer.Write("\r\n");
        foreach (string subName in key.GetSubKeyNames())
            using (RegistryKey sub = key.OpenSubKey(subName))
                if (sub != null)
                    ExportKey(writer, sub, path + "\\" + subName, ansi);
    }

    private static string Quote(string text)
    {
        return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    private static string Data(RegistryKey key, string name, bool ansi)
    {
        object value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
        Encoding text = ansi ? Ansi : Encoding.Unicode;
        switch (key.GetValueKind(name))
        {
            case RegistryValueKind.String:
                string s = (string)value;
                return s.IndexOfAny(new[] { '\r', '\n', '\0' }) < 0 ? Quote(s) : Hex("hex(1):", text.GetBytes(s + "\0"));
            case RegistryValueKind.DWord:
                return "dword:" + ((int)value).ToString("x8");
            case RegistryValueKind.QWord:
                return Hex("hex(b):", BitConverter.GetBytes((long)value));
            case RegistryValueKind.ExpandString:
                return Hex("hex(2):", text.GetBytes((string)value + "\0"));
            case RegistryValueKind.MultiString:
                return Hex("hex(7):", text.GetBytes(string.Concat(((string[])value).Select(v => v + "\0")) + "\0"));
            default:
                // Binary, None and any other kind all come out as plain "hex:", where the real
                // regedit writes "hex(n):" to keep a kind other than binary.
                return Hex("hex:", value as byte[] ?? new byte[0]);
        }
    }

    private static string Hex(string prefix, byte[] bytes)
    {
        return prefix + string.Join(",", bytes.Select(b => b.ToString("x2")));
    }

    /// <summary>
    /// Mono's Process.Start splits the program's command line as a POSIX shell does and drops the
    /// backslashes of its Windows paths (…\RegBackupAll\1.reg arrives as …RegBackupAll1.reg).
    /// A file not found is looked for again, putting back each separator that was dropped.
    /// </summary>
    private static string Locate(string path)
    {
        if (File.Exists(path) || !path.StartsWith("/"))
            return path;
        string dir = "/", rest = path.TrimStart('/');
        while (rest.Length > 0)
        {
            string next = Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName)
                .Where(n => rest.StartsWith(n)).OrderByDescending(n => n.Length).FirstOrDefault() : null;
            if (next == null)
                return path;
            dir = Path.Combine(dir, next);
            rest = rest.Substring(next.Length).TrimStart('/');
        }
        return dir;
    }

    private static bool Import(string file)
    {
        string[] lines;
        using (var reader = new StreamReader(file, Encoding.Default, true))
            lines = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        bool ansi = lines[0].Trim() == "REGEDIT4";
        if (!ansi && lines[0].Trim() != "Windows Registry Editor Version 5.00")
            throw new InvalidDataException(file + " is not a registry file");
        Encoding text = ansi ? Ansi : Encoding.Unicode;
        RegistryKey key = null;
        for (int i = 1; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            while (line.EndsWith("\\") && line.Contains("=hex") && i + 1 < lines.Length)
                line = line.Substring(0, line.Length - 1) + lines[++i].Trim();
            if (line.Length == 0 || line.StartsWith(";"))
                continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                if (key != null && !Roots.ContainsValue(key))
                    key.Close();
                string path = line.Substring(1, line.Length - 2);
                key = null;
                string sub;
                RegistryKey root = Root(path.TrimStart('-'), out sub);
                if (path.StartsWith("-"))
                    root.DeleteSubKeyTree(sub, false);
                else
                    key = sub == "" ? root : root.CreateSubKey(sub);
                continue;
            }
            if (key == null)
                continue;
            int end = 0;
            string name = line.StartsWith("@") ? "" : Unquote(line, out end);
            int equals = line.IndexOf('=', line.StartsWith("@") ? 0 : end);
            SetValue(key, name, line.Substring(equals + 1).Trim(), text);
        }
        if (key != null && !Roots.ContainsValue(key))
            key.Close();
        return true;
    }

    /// <summary>Reads the quoted string at the start of the text; end is the index after it.</summary>
    private static string Unquote(string text, out int end)
    {
        var result = new StringBuilder();
        for (end = 1; end < text.Length && text[end] != '"'; end++)
        {
            if (text[end] == '\\' && end + 1 < text.Length)
                end++;
            result.Append(text[end]);
        }
        end++;
        return result.ToString();
    }

    private static void SetValue(RegistryKey key, string name, string data, Encoding text)
    {
        int end;
        if (data == "-")
            key.DeleteValue(name, false);
        else if (data.StartsWith("\""))
            key.SetValue(name, Unquote(data, out end), RegistryValueKind.String);
        else if (data.StartsWith("dword:"))
            key.SetValue(name, unchecked((int)uint.Parse(data.Substring(6), NumberStyles.HexNumber)), RegistryValueKind.DWord);
        else
        {
            int colon = data.IndexOf(':');
            string kind = data.Substring(0, colon);
            byte[] bytes = data.Substring(colon + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(b => byte.Parse(b.Trim(), NumberStyles.HexNumber)).ToArray();
            string s = text.GetString(bytes).TrimEnd('\0');
            if (kind == "hex(1)")
                key.SetValue(name, s, RegistryValueKind.String);
            else if (kind == "hex(2)")
                key.SetValue(name, s, RegistryValueKind.ExpandString);
            else if (kind == "hex(7)")
                key.SetValue(name, s.Length == 0 ? new string[0] : s.Split('\0'), RegistryValueKind.MultiString);
            else if (kind == "hex(b)")
                key.SetValue(name, BitConverter.ToInt64(bytes, 0), RegistryValueKind.QWord);
            else if (kind == "hex(4)")
                key.SetValue(name, BitConverter.ToInt32(bytes, 0), RegistryValueKind.DWord);
            else
                key.SetValue(name, bytes, RegistryValueKind.Binary);
        }
    }
}
