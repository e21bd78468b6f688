namespace CALNOREN.language.en
{
    using System.Runtime.CompilerServices;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        public static string btnHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133940), resourceCulture);
            }
        }

        public static string btnRegister
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133958), resourceCulture);
            }
        }

        public static string btnSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(133984), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134008), resourceCulture);
            }
        }

        public static string tabOerview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134030), resourceCulture);
            }
        }

        public static string tabOptimiz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134054), resourceCulture);
            }
        }

        public static string tabScan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(EncryptedStrings.Get(134078), resourceCulture);
            }
        }
    }
}
