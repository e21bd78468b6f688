using System;
using System.Reflection;
using System.Windows.Forms;

namespace CALNOREN.Tests
{
    /// <summary>Reaches the program's forms as a user does: private parts by name, clicks by OnClick.</summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The program's own start-up steps before the tray context is made.</summary>
        public static void StartProgram()
        {
            CMM.CheckUserFolder();
            CMM.InitIniFileUserOption();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }
    }
}
