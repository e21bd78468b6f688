namespace CALNOREN.language.en
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    public class MainForm
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal MainForm()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string btnHelp
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133940), resourceCulture);
            }
        }

        public static string btnRegister
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133958), resourceCulture);
            }
        }

        public static string btnSetting
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133984), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("CALNOREN.language.en.MainForm", typeof(MainForm).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        public static string tabBackup
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134008), resourceCulture);
            }
        }

        public static string tabOerview
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134030), resourceCulture);
            }
        }

        public static string tabOptimiz
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134054), resourceCulture);
            }
        }

        public static string tabScan
        {
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134078), resourceCulture);
            }
        }
    }
}
