/*
 * Holds a registry path, a subkey name, a value name, a value and its kind together.
 */
using Microsoft.Win32;

namespace CALNOREN
{
    public class RegistryClass
    {
        public string _RegPath;
        public string _SubKeyName;
        public string _ValueName;
        public string _Value;
        public RegistryValueKind _ValueType;
    }
}
