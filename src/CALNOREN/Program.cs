/*
 * Starts the tray application, exiting early when no argument is given, when the process lacks
 * administrator rights, or when a pending update is handed to Updater.exe. Otherwise it prepares
 * the user folder and option file, requests privileges, and builds TaskTrayApplicationContext with
 * the arguments. It then runs the message loop on that context. Unhandled exceptions from worker
 * threads and from the UI thread are both passed to BugReportor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CALNOREN
{
    static class Program
    {
        /// <summary>The program's version number, sent with bug reports.</summary>
        internal const int iCurrentVersion = 1;

        [STAThread]
        static void Main(string[] arrgs)
        {
            // At least one argument is required; TaskTrayApplicationContext reads the first one to
            // decide whether to start minimized.
            if (arrgs.Length < 1)
            {
                return;
            } 
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!CMM.GetIsUserAnAdmin)
            {//如果进程没有管理员权限就直接退出
                return;
            }
            // These run before CheckExistNeedToUpdate, which reads a user option.
            CMM.CheckUserFolder();
            CMM.InitIniFileUserOption();                            //初始化用户配置文件

            // True means Updater.exe was launched, so this process exits before any tray icon or
            // form is created.
            if (CheckExistNeedToUpdate())
            {
                return;
            }

            //创建资源并创建应用程序上下文
            Privilege.Open();//获取系统的某些权限
            TaskTrayApplicationContext tcaApplication = new TaskTrayApplicationContext(arrgs);
            //安装异常处理事件
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;//非UI异常
            Application.ThreadException += Application_ThreadException;             //UI异常
            //在该上下文里运行应用程序
            Application.Run(tcaApplication);
        }

        #region 没有捕获异常处理
        /// <summary>
        /// 非UI异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception error = (Exception)e.ExceptionObject;
            // Sent before returning: the runtime ends the process when this handler returns.
            StartError(error.ToString());
        }

        /// <summary>
        /// UI线程抛出异常之后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handling this event keeps the application running after a UI-thread exception; the
            // report is built on another thread so the UI thread returns to its message loop at
            // once.
            AppearError(e.Exception.ToString());
        }

        /// <summary>
        /// 接受到了未捕获异常信息
        /// </summary>
        /// <param name="strData"></param>
        private static void AppearError(string strData)
        {
            Thread thread = new Thread(StartError);
            // A background thread does not keep the process alive, so a report still in progress
            // ends if the application exits.
            thread.IsBackground = true;
            thread.Start(strData);
        }

        /// <summary>
        /// 启动异常处理线程
        /// </summary>
        /// <param name="objData"></param>
        private static void StartError(object objData)
        {
            BugReportor record = new BugReportor();
            record.HandBug(objData.ToString());
        }
        #endregion

        /// <summary>
        /// 检查是否有需要进行的操作
        /// </summary>
        private static bool CheckExistNeedToUpdate()
        {
            bool bResult = false;
            string strStateUpdate = CMM.ReadOptionUser("StartUpdate", "UpdateState");
            // The "Yes" flag is written by clsAppUpdater_Finished in TaskTrayApplicationContext;
            // when it is set but Updater.exe is absent, startup continues normally.
            if (strStateUpdate.Equals("Yes"))
            {
                string strLocalDirectory = CMM.GetAppPath + "Updater.exe";
                if (File.Exists(strLocalDirectory))
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = strLocalDirectory;
                    // Updater.exe is started without a shell or window, and this method does not
                    // wait for it to exit.
                    myProcess.StartInfo.Arguments = @"updatenow";
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    myProcess.Start();
                    bResult = true;
                }
            }
            return bResult;
        }
    }
}
