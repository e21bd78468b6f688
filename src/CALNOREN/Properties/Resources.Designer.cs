using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CALNOREN.Properties
{
    /// <summary>The program's images and icon (blank placeholders at their controls' sizes).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CALNOREN.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Icon calnoren
        {
            get { return (Icon)ResourceManager.GetObject("calnoren", resourceCulture); }
        }

        internal static Bitmap _lock
        {
            get { return (Bitmap)ResourceManager.GetObject("_lock", resourceCulture); }
        }

        internal static Bitmap backup_bt1
        {
            get { return (Bitmap)ResourceManager.GetObject("backup_bt1", resourceCulture); }
        }

        internal static Bitmap backup_bt2
        {
            get { return (Bitmap)ResourceManager.GetObject("backup_bt2", resourceCulture); }
        }

        internal static Bitmap backup_bt3
        {
            get { return (Bitmap)ResourceManager.GetObject("backup_bt3", resourceCulture); }
        }

        internal static Bitmap blue_backup
        {
            get { return (Bitmap)ResourceManager.GetObject("blue_backup", resourceCulture); }
        }

        internal static Bitmap bottom
        {
            get { return (Bitmap)ResourceManager.GetObject("bottom", resourceCulture); }
        }

        internal static Bitmap del1
        {
            get { return (Bitmap)ResourceManager.GetObject("del1", resourceCulture); }
        }

        internal static Bitmap del2
        {
            get { return (Bitmap)ResourceManager.GetObject("del2", resourceCulture); }
        }

        internal static Bitmap del3
        {
            get { return (Bitmap)ResourceManager.GetObject("del3", resourceCulture); }
        }

        internal static Bitmap imeem
        {
            get { return (Bitmap)ResourceManager.GetObject("imeem", resourceCulture); }
        }

        internal static Bitmap level
        {
            get { return (Bitmap)ResourceManager.GetObject("level", resourceCulture); }
        }

        internal static Bitmap lock3
        {
            get { return (Bitmap)ResourceManager.GetObject("lock3", resourceCulture); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static Bitmap logo_intel_software_partner
        {
            get { return (Bitmap)ResourceManager.GetObject("logo_intel_software_partner", resourceCulture); }
        }

        internal static Bitmap logo_microsoft_certified
        {
            get { return (Bitmap)ResourceManager.GetObject("logo_microsoft_certified", resourceCulture); }
        }

        internal static Bitmap navigate_up
        {
            get { return (Bitmap)ResourceManager.GetObject("navigate_up", resourceCulture); }
        }

        internal static Bitmap optimiz_bt1
        {
            get { return (Bitmap)ResourceManager.GetObject("optimiz_bt1", resourceCulture); }
        }

        internal static Bitmap optimiz_bt2
        {
            get { return (Bitmap)ResourceManager.GetObject("optimiz_bt2", resourceCulture); }
        }

        internal static Bitmap optimiz_bt3
        {
            get { return (Bitmap)ResourceManager.GetObject("optimiz_bt3", resourceCulture); }
        }

        internal static Bitmap optimizenow13
        {
            get { return (Bitmap)ResourceManager.GetObject("optimizenow13", resourceCulture); }
        }

        internal static Bitmap optimizenow2
        {
            get { return (Bitmap)ResourceManager.GetObject("optimizenow2", resourceCulture); }
        }

        internal static Bitmap overview_bt1
        {
            get { return (Bitmap)ResourceManager.GetObject("overview_bt1", resourceCulture); }
        }

        internal static Bitmap overview_bt2
        {
            get { return (Bitmap)ResourceManager.GetObject("overview_bt2", resourceCulture); }
        }

        internal static Bitmap overview_bt3
        {
            get { return (Bitmap)ResourceManager.GetObject("overview_bt3", resourceCulture); }
        }

        internal static Bitmap registry
        {
            get { return (Bitmap)ResourceManager.GetObject("registry", resourceCulture); }
        }

        internal static Bitmap registrybackup13
        {
            get { return (Bitmap)ResourceManager.GetObject("registrybackup13", resourceCulture); }
        }

        internal static Bitmap registrybackup2
        {
            get { return (Bitmap)ResourceManager.GetObject("registrybackup2", resourceCulture); }
        }

        internal static Bitmap repairall13
        {
            get { return (Bitmap)ResourceManager.GetObject("repairall13", resourceCulture); }
        }

        internal static Bitmap repairall2
        {
            get { return (Bitmap)ResourceManager.GetObject("repairall2", resourceCulture); }
        }

        internal static Bitmap right
        {
            get { return (Bitmap)ResourceManager.GetObject("right", resourceCulture); }
        }

        internal static Bitmap scan1
        {
            get { return (Bitmap)ResourceManager.GetObject("scan1", resourceCulture); }
        }

        internal static Bitmap scan_bt1
        {
            get { return (Bitmap)ResourceManager.GetObject("scan_bt1", resourceCulture); }
        }

        internal static Bitmap scan_bt2
        {
            get { return (Bitmap)ResourceManager.GetObject("scan_bt2", resourceCulture); }
        }

        internal static Bitmap scan_bt3
        {
            get { return (Bitmap)ResourceManager.GetObject("scan_bt3", resourceCulture); }
        }

        internal static Bitmap startscan13
        {
            get { return (Bitmap)ResourceManager.GetObject("startscan13", resourceCulture); }
        }

        internal static Bitmap startscan2
        {
            get { return (Bitmap)ResourceManager.GetObject("startscan2", resourceCulture); }
        }
    }
}
