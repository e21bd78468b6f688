using System;
using System.IO;
using Microsoft.Win32;

namespace CALNOREN.Tests
{
    /// <summary>Seeds the test host's private Mono registry and removes what it seeded.</summary>
    internal static class Reg
    {
        public const string Missing = "/nonexistent/calnoren-test/missing";

        public static RegistryKey Key(RegistryKey root, string path)
        {
            return root.CreateSubKey(path);
        }

        public static void Set(RegistryKey root, string path, string name, object value)
        {
            // Flushed at once: Mono writes a changed key some seconds later, which would undo a
            // change that another process (the regedit stand-in) makes meanwhile.
            using (RegistryKey key = root.CreateSubKey(path))
            {
                key.SetValue(name, value);
                key.Flush();
            }
        }

        public static void Remove(RegistryKey root, string path)
        {
            try { root.DeleteSubKeyTree(path); } catch (ArgumentException) { }
        }

        public static bool Exists(RegistryKey root, string path)
        {
            using (RegistryKey key = root.OpenSubKey(path))
                return key != null;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calnoren-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
