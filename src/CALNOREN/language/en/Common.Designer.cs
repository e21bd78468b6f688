using System.Resources;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace CALNOREN.language.en
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    public class Common
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Common()
        {
        }

        ///   返回此类使用的缓存的 ResourceManager 实例。
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("CALNOREN.language.en.Common", typeof(Common).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        ///   重写当前线程的 CurrentUICulture 属性，对
        ///   使用此强类型资源类的所有资源查找执行重写。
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

        ///   查找类似 Backup Successfully 的本地化字符串。
        public static string MsgBackupSuccess
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(136430), resourceCulture);
            }
        }

        ///   查找类似 Being Backup ... 的本地化字符串。
        public static string MsgBeingBackup
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(136466), resourceCulture);
            }
        }

        ///   查找类似 Clearing Invalid Registry, Please Wait... 的本地化字符串。
        public static string MsgBeingCleanReg
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(136498), resourceCulture);
            }
        }

        ///   查找类似 Clean Registry Successfully 的本地化字符串。
        public static string MsgCleanRegSuccess
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(136534), resourceCulture);
            }
        }

        ///   查找类似 Update.dat Missing! Please Change Update Url! 的本地化字符串。
        public static string MsgUpdate
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(136574), resourceCulture);
            }
        }
    }
}
