/*
 * Runs the application from the notification area rather than from a main window. The constructor
 * builds the tray menu and icon, starts TaskPlanCenter and routes its pop-up messages to balloon
 * tips. It also creates MainForm, shows or minimizes it according to the first argument, and opens
 * RegisterForm when the user is unregistered and the last check reported errors. Menu clicks are
 * dispatched by each item's string Tag, and a left click on the icon shows the main form. The
 * update-finished handler stores the flag that Program reads on the next start and can launch the
 * updater and shut down.
 */
using CALNOREN.Properties;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CALNOREN
{
    public class TaskTrayApplicationContext : ApplicationContext
    {
        #region 全局变量

        /// <summary>
        /// 主窗体
        /// </summary>
        private MainForm m_MainForm;

        /// <summary>
        /// 通知栏图标
        /// </summary>
        private NotifyIcon notifyIcon = new NotifyIcon();

        #endregion

        #region 构造

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TaskTrayApplicationContext(string[] arrgs)
        {
            //加载右键菜单
            ContextMenuStrip cmsNotify = new ContextMenuStrip();
            // The handler identifies items by their Tag, not by their localized text.
            cmsNotify.ItemClicked += cmsNotify_ItemClicked;
            AddMenuItem(cmsNotify);

            //初始化通知栏图标
            this.notifyIcon.Icon = Resources.calnoren;
            this.notifyIcon.MouseClick += notifyIcon_MouseClick;
            this.notifyIcon.ContextMenuStrip = cmsNotify;
            this.notifyIcon.Visible = true;
            this.notifyIcon.Text = "ProductName";

            TaskPlanCenter.InitCenter();
            TaskPlanCenter.GetTaskPlanCenter.ShowNotifyPop += GetTaskPlanCenter_ShowNotifyPop;

            //在创建主窗体之前加载任务中心

            //初始化主窗体
            m_MainForm = new MainForm(arrgs);
            //判断程序是否需要启动隐藏到系统图标托盘里
            if ((arrgs.Length > 0) && arrgs[0].Equals("xauto", StringComparison.CurrentCultureIgnoreCase))
            {//如果参数有 xauto 则表示以是开机强制启动最小化到托盘
                // Only a first argument equal to "xauto", ignoring case, starts minimized; any
                // other argument shows the form normally.
                OpenForm(false);
            }
            else
            {
                OpenForm(true);
            }

            #region 检查是否已经注册
            //检查是否注册
            Validator validator = new Validator();
            validator.ReadUserType();
            int nErrorNum = CMM.GetLastCheckErrorsNum();
            // Both conditions must hold, so an unregistered user with an error count of 0 gets no
            // form; Show is modeless, letting the constructor return and Application.Run start.
            if (!CMM.RegisterUser && nErrorNum != 0)
            {
                RegisterForm form = new RegisterForm(nErrorNum, 0);
                form.Show();
            }
            #endregion
        }

        #endregion

        #region 事件处理
        void GetTaskPlanCenter_ShowNotifyPop(string strPopInfo)
        {
            // The 1 ms timeout is only a request; Windows applies its own minimum and system
            // settings to how long the balloon stays.
            notifyIcon.ShowBalloonTip(1, "How Are You Info", strPopInfo, ToolTipIcon.Info);
        }

        /// <summary>
        /// 资源更新器完成事件处理
        /// </summary>
        /// <param name="bSuccess"></param>
        void clsAppUpdater_Finished(bool bSuccess)
        {
            // The body runs only when called from a thread other than the main form's; BeginInvoke
            // queues it so the MessageBox and option writes run on the UI thread.
            if (m_MainForm.InvokeRequired)
            {
                m_MainForm.BeginInvoke(new MethodInvoker(() =>
                {
                    // The flag is written before the question, so answering No still leaves
                    // UpdateState at "Yes" and Program.CheckExistNeedToUpdate launches Updater.exe
                    // on the next start.
                    CMM.WriteOptionUser("StartUpdate", "UpdateState", "Yes");
                    CMM.WriteOptionUser("StartUpdate", "SubUpdate", "HowAreYou");
                    if (MessageBox.Show(Language.GetStringCommon("RunUpdateNow"),
                        "How Are You", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {//不升级,把更新信息写入用户配置文件
                        return;
                    }

                    //立即重新启动来更新套件
                    try
                    {
                        Process myProcess = new Process();
                        myProcess.StartInfo.FileName = CMM.GetAppPath + @"HawAutoUpdater.exe";
                        myProcess.StartInfo.Arguments = @"updateapp";
                        myProcess.Start();    //启动Updater程序之后关闭自身

                        // The updater is started first and the application closed after; if
                        // starting it throws, CloseApplication is skipped and the message is shown
                        // instead.
                        CloseApplication();
                    }
                    catch (Exception ex)
                    {
                        SM.ShowStop(ex.Message);
                    }
                }));
            }
        }

        /// <summary>
        /// 通知栏菜单单击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmsNotify_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items without a Tag, such as the separator, are ignored, and a tag matching no
            // branch does nothing.
            if (e.ClickedItem.Tag == null)
            {
                return;
            }
            string strTag = e.ClickedItem.Tag.ToString();
            if (strTag.Equals("open"))
            {
                OpenForm(true);
            }
            else if (strTag.Equals("vote"))
            {
                CMM.RunWithIE("HowAreYouVote");
            }
            else if (strTag.Equals("exit"))
            {
                // Hiding the icon before Application.Exit removes it from the tray at once instead
                // of leaving a stale icon behind.
                this.notifyIcon.Visible = false;
                Application.Exit();
            }
        }

        /// <summary>
        /// 通知栏图标鼠标按下事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OpenForm(true);
            }
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 打开或隐藏主窗体
        /// </summary>
        /// <param name="bShowMainForm"></param>
        private void OpenForm(bool bShowMainForm)
        {
            // ShowInTaskbar is set in both cases; with false the form is only set to minimized and
            // Show is not called here.
            m_MainForm.ShowInTaskbar = true;
            if (bShowMainForm)
            {
                m_MainForm.WindowState = FormWindowState.Normal;
                m_MainForm.Show();
            }
            else
            {
                m_MainForm.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// 加载右键菜单
        /// </summary>
        /// <param name="cmsNotify"></param>
        private void AddMenuItem(ContextMenuStrip cmsNotify)
        {
            // Resulting order is open, vote, separator, exit; these tag strings must match the
            // ones tested in cmsNotify_ItemClicked.
            CreateMenuItem(cmsNotify, "MenuNotifyOpen", "open");
            CreateMenuItem(cmsNotify, "MenuNotifyVote", "vote");
            CreateSeparator(cmsNotify);
            CreateMenuItem(cmsNotify, "ExitApp", "exit");
        }

        /// <summary>
        /// 创建菜单
        /// </summary>
        /// <param name="cmsNotify"></param>
        /// <param name="strText"></param>
        /// <param name="strTag"></param>
        private void CreateMenuItem(ContextMenuStrip cmsNotify, string strText, string strTag)
        {
            // strText is a language key, and the displayed text is whatever
            // Language.GetStringCommon returns for it.
            ToolStripMenuItem tsItem = new ToolStripMenuItem(Language.GetStringCommon(strText));
            tsItem.Tag = strTag;
            cmsNotify.Items.Add(tsItem);
        }

        /// <summary>
        /// 创建菜单分割线
        /// </summary>
        /// <param name="cmsNotify"></param>
        private void CreateSeparator(ContextMenuStrip cmsNotify)
        {
            ToolStripSeparator tsSeparator = new ToolStripSeparator();
            cmsNotify.Items.Add(tsSeparator);
        }


        /// <summary>
        /// 关闭所有程序
        /// </summary>
        private void CloseApplication()
        {
            // The icon is disposed before Exit so it leaves the tray, then helper processes are
            // ended by name.
            notifyIcon.Dispose();
            KillExtraApp("HAResource");
            KillExtraApp("Updater");
            Application.Exit();
        }


        /// <summary>
        /// 杀死不需要的多余进程
        /// </summary>
        /// <param name="strProcessName"></param>
        public static void KillExtraApp(string strProcessName)
        {
            // ProcessName has no .exe extension and is compared in full, so "Updater" does not
            // match the HawAutoUpdater process started for the update.
            Process[] myProcesses = Process.GetProcesses();
            foreach (Process myProcess in myProcesses)
            {
                try
                {
                    if (myProcess.ProcessName.Equals(strProcessName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The loop stops at the first match, so at most one process per name is
                        // killed per call; processes whose name read or kill throws are skipped by
                        // the empty catch.
                        myProcess.Kill();
                        break;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
