/*
 * Shows a grouped, checkable ListView of system tweak items, reads each item's current state and
 * applies or reverts the checked ones through reflection on SysOptimizate. Each item's Tag names a
 * method: the state query is "get" plus the Tag, and the action is the Tag itself, called with a
 * bool. The constructor starts a one-shot timer, and its tick runs StartLoad, which builds the
 * groups and items and then queries their states on the UI thread. The Optimize and Restore
 * buttons run DoOptimizate on a worker thread that passes every control update back through
 * Invoke. The static m_NeedOptimizeNum holds the pending-item count, shown in labTotalItems, and
 * UpdateOptimizeState tells subscribers whether any item still needs work.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CALNOREN
{
    /// <summary>
    /// OptimizUC 的摘要说明。
    /// </summary>
    public class OptimizUC : CALNOREN.UserControlTab
    {
        /// <summary>
        /// Container that owns tmrStart, so disposing it in Dispose also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CALNOREN.PanelEx panelEx1;
        private CALNOREN.ButtonAdv btnOptimize;
        private CALNOREN.ButtonAdvB btnRestore;
        private CALNOREN.ListViewAdv lvOptimizationList;
        private System.Windows.Forms.ColumnHeader colOptiItem;
        private System.Windows.Forms.ColumnHeader colOptiState;
        /// <summary>
        /// One-shot timer with a 500 ms interval that delays loading until after construction; its
        /// tick handler unhooks and stops it.
        /// </summary>
        private System.Windows.Forms.Timer tmrStart;
        private CALNOREN.CheckBoxAdv chkSelectAll;
        private CALNOREN.LineAdv lineAdv2;
        private CALNOREN.LineAdv lineAdv1;
        private CALNOREN.Label labTotalItems;
        private CALNOREN.Label labItems;
        private CALNOREN.Label labLastOptimizeTime;
        private CALNOREN.Label labLastOpt;
        private CALNOREN.Label labNeedRepair;
        private System.Windows.Forms.Label labDesc;
        private CALNOREN.Label labSysStatus;


        #region UpdateOptimizeStateEvent
        /// <summary>
        /// 通知主窗体的更新优化状态的回调函数
        /// </summary>
        /// <param name="bolNeedOptimize">是否需要优化标志</param>
        public delegate void UpdateOptimizeStateDelegate(bool bolNeedOptimize);
        /// <summary>
        /// 通知主窗体的更新优化状态的事件
        /// </summary>
        public event UpdateOptimizeStateDelegate UpdateOptimizeState;
        #endregion

        /// <summary>
        /// 优化项数
        /// </summary>
        private static int m_NeedOptimizeNum;
        /// <summary>
        /// 最后优化时间
        /// </summary>
        public string m_LastOptimizeTime = "";
        /// <summary>
        /// 执行优化的工作线程
        /// </summary>
        private System.Threading.Thread m_OptimizeThread;
        /// <summary>
        /// 操作系统版本
        /// </summary>
        private string strSysVersion = System.Environment.OSVersion.Version.ToString().Substring(0, 3);

        /// <summary>
        /// 需要优化的项数
        /// </summary>
        public int NeedOptimizeNum
        {
            // The backing field is static, so every instance of this control reads and changes the
            // same count.
            get { return m_NeedOptimizeNum; }
        }
        #region 构造函数
        /// <summary>
        /// 类构造函数
        /// </summary>
        public OptimizUC()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            //设置控件语言
            InitControlLan();

			// The tick fires from the message loop, so StartLoad runs only after the constructor
			// has returned and the control exists.
			tmrStart.Start();
        }
        #endregion

        #region 资源清理
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 设置多语言
        /// <summary>
        /// Sets Text from the language pack, keyed by each control's Name; for example labLastOpt
        /// gets GetLan("labLastOpt"). Only direct children of panelEx1 and of this control are
        /// visited, and only the listed types are changed, so other controls keep their designer
        /// text.
        /// </summary>
        private void InitControlLan()
        {
            foreach (Control myControl in this.panelEx1.Controls)
            {
                if ((myControl is System.Windows.Forms.Label) || (myControl is CALNOREN.Label) || (myControl is CheckBoxAdv) || (myControl is ButtonAdvB) || (myControl is CheckBoxScan))
                {
                    myControl.Text = this.GetLan(myControl.Name);
                }
            }


            foreach (Control myControl in this.Controls)
            {
                if ((myControl is System.Windows.Forms.Label) || (myControl is CALNOREN.Label) || (myControl is CheckBoxAdv) || (myControl is ButtonAdvB) || (myControl is CheckBoxScan))
                {
                    myControl.Text = this.GetLan(myControl.Name);
                }
            }
        }
        #endregion

	    #region 启动优化
		private void tmrStart_Tick(object sender, System.EventArgs e)
		{
			// Unhooking the handler and stopping the timer makes the load run once, even if the
			// timer is started again.
			this.tmrStart.Tick-=new EventHandler(tmrStart_Tick);
			this.tmrStart.Stop();

			// StartLoad runs here on the UI thread, so all list and label updates it makes are on
			// the owning thread.
			this.StartLoad();
		}
	    #endregion

        #region 加载优化项
        /// <summary>
        /// 加载优化项
        /// </summary>
        private void StartLoad()
        {
            //从注册表中读取上次优化时间
            m_LastOptimizeTime = CMM.ReadOptionUser("SystemOptimize", "LastSysOptimizeTime");
            // An empty string from the option read means no earlier run was recorded, so the
            // localized "Never" is shown instead of a time.
            if (m_LastOptimizeTime.Length == 0)
            {
                labLastOptimizeTime.Text = GetLan("Never");
            }
            else
            {
                labLastOptimizeTime.Text = m_LastOptimizeTime;
            }

            //初始化优化项的分组
            this.lvOptimizationList.Groups.Add("group0", this.GetLan("fileCleanOption"));
            // The keys "group0", "group1", "group2" and "group5" are looked up by LoadItems
            // through Groups[key], so a key renamed here must also be renamed there.
            this.lvOptimizationList.Groups.Add("group1", this.GetLan("systemPerformance"));
            this.lvOptimizationList.Groups.Add("group2", this.GetLan("systemSetting"));
            this.lvOptimizationList.Groups.Add("group5", this.GetLan("exitClean"));

            //加载优化项
            this.LoadItems();

            //获取优化项状态
            this.LoadItemStateThread();
        }

        /// <summary>
        /// Adds every item in a fixed order, with its Tag set to the base name of a SysOptimizate
        /// method. BeginUpdate and EndUpdate make the list redraw once rather than once per item.
        /// </summary>
        private void LoadItems()
        {
            this.lvOptimizationList.BeginUpdate();

            ListViewItem lvItem = null;

            // 临时文件
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("collectSystemTemp"), this.lvOptimizationList.Groups["group0"]);
            // Example: Tag "CleanTemp" makes LoadItemStateThread call getCleanTemp() and
            // DoOptimizate call CleanTemp(bool).
            lvItem.Tag = "CleanTemp";
            this.lvOptimizationList.Items.Add(lvItem);

            // 系统预读文件
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("cleanPrefetch"), this.lvOptimizationList.Groups["group0"]);
            lvItem.Tag = "CleanPrefetch";
            this.lvOptimizationList.Items.Add(lvItem);

            // 回收站文件
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("emptyRecycleBin"), this.lvOptimizationList.Groups["group0"]);
            lvItem.Tag = "CleanRecycle";
            this.lvOptimizationList.Items.Add(lvItem);

            // 缩略图缓存
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("clanThumbnail"), this.lvOptimizationList.Groups["group0"]);
            lvItem.Tag = "CleanExporerPicture";
            this.lvOptimizationList.Items.Add(lvItem);

            // 无效快捷方式
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("collectNotUsedShortcut"), this.lvOptimizationList.Groups["group0"]);
            lvItem.Tag = "CleanUselessShortcut";
            this.lvOptimizationList.Items.Add(lvItem);

            // 开始-程序菜单-最近运行
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("cleanStartMenuRecentProgram"), this.lvOptimizationList.Groups["group0"]);
            lvItem.Tag = "CleanStartMenuRecent";
            this.lvOptimizationList.Items.Add(lvItem);

            // ClearTypeFont
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("clearTypeFont"), this.lvOptimizationList.Groups["group2"]);
            lvItem.Tag = "ClearTypeFont";
            this.lvOptimizationList.Items.Add(lvItem);

            // 关闭Win7家长控制
            if (strSysVersion != "5.1")
            {
                // Added only when the first three characters of the OS version string are not
                // "5.1"; for version "6.1.7601" strSysVersion is "6.1", so the item appears.
                lvItem = new System.Windows.Forms.ListViewItem( GetLan("disableFamilyParent"), this.lvOptimizationList.Groups["group1"]);
                lvItem.Tag = "DisableFamilyParent";
                this.lvOptimizationList.Items.Add(lvItem);
            }

            // 开机启动项
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("boostStartProgram"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimStartProgram";
            this.lvOptimizationList.Items.Add(lvItem);

            // Win7启动时间
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("timeWaitReadyStartMenu"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWin7StartWait";
            this.lvOptimizationList.Items.Add(lvItem);

            // Win7关机时间
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("timeWaitForAppExit"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWin7ExitWait";
            this.lvOptimizationList.Items.Add(lvItem);

            // 优化系统响应时间
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("optimWin7RespTime"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWin7Resp";
            this.lvOptimizationList.Items.Add(lvItem);

            // 显示桌面
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("showTaskbar"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimShowTask";
            this.lvOptimizationList.Items.Add(lvItem);

            // 固定硬盘关闭延迟
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("fixDiskShutdownDelay"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWin7DiskOff";
            this.lvOptimizationList.Items.Add(lvItem);

            // 桌面响应
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("optimizeDeskTopResponse"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWin7DeskResp";
            this.lvOptimizationList.Items.Add(lvItem);

            #region W7 Xp 公用项
            // 开机等待项
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("waitSystemLoadComplete"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimBootWait";
            this.lvOptimizationList.Items.Add(lvItem);

            // 开机等待项
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("waitForNetworkInitialize"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimBootNetWaitTime";
            this.lvOptimizationList.Items.Add(lvItem);

            // 登录不等待
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("logonNotWait"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimLogonNoWaitNet";
            this.lvOptimizationList.Items.Add(lvItem);

            // 停止服务响应时间
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("abortServiceRealyTime"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimAppHangTime";
            this.lvOptimizationList.Items.Add(lvItem);


            // 停止服务响应时间
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("stopServiceRealyTime"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimWaitToKillServiseTime";
            this.lvOptimizationList.Items.Add(lvItem);

            // 关机后停止系统
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("endTaskAfterShutdown"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimKillProcessAfterShutdown";
            this.lvOptimizationList.Items.Add(lvItem);

            // 开始菜单MFU
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("mostFrequentlyProgram"), this.lvOptimizationList.Groups["group2"]);
            lvItem.Tag = "OptimStartMenuMFU";
            this.lvOptimizationList.Items.Add(lvItem);

            // 开始菜单MRU
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("recentlyUsedProgram"), this.lvOptimizationList.Groups["group2"]);
            lvItem.Tag = "OptimStartMenuMRU";
            this.lvOptimizationList.Items.Add(lvItem);

            // 从菜单中清除程序
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("cleanStartMenuProgram"), this.lvOptimizationList.Groups["group2"]);
            lvItem.Tag = "OptimDisRecentPrograms";
            this.lvOptimizationList.Items.Add(lvItem);

            // 加速访问网上邻居
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("boostVisitNetworkNei"), this.lvOptimizationList.Groups["group1"]);
            lvItem.Tag = "OptimDisDirectoryWeb";
            this.lvOptimizationList.Items.Add(lvItem);

            // 优化SMB网络速度
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("optimizeSMBNetSpeed"), this.lvOptimizationList.Groups["group2"]);
            lvItem.Tag = "OptimNetSMBSlow";
            this.lvOptimizationList.Items.Add(lvItem);

            // 退出时弹窗时清理系统
            lvItem = new System.Windows.Forms.ListViewItem( GetLan("popWindow"), this.lvOptimizationList.Groups["group5"]);
            lvItem.Tag = "OptimCalnorenExitClean";
            this.lvOptimizationList.Items.Add(lvItem);
            #endregion

            // Ends the batch begun by BeginUpdate, which triggers a single repaint.
            this.lvOptimizationList.EndUpdate();
        }

        /// <summary>
        /// 获取优化项状态的工作线程
        /// </summary>
        private void LoadItemStateThread()
        {
            // Reset first because this method rebuilds the count from scratch by querying every
            // item.
            m_NeedOptimizeNum = 0;
            // 声明对象
            SysOptimizate cls = new SysOptimizate();
            // 枚举该对象的类型
            Type t = cls.GetType();
            // 声明该类型的成员方法
            System.Reflection.MethodInfo md = null;
            // 要调用的成语方法名
            string strMdName = null;

            // 返回的方法执行结果
            bool bolReturn;

            // 创建该类型的实例
            object objCls = Activator.CreateInstance(t);
            if (objCls == null)
            {
                return;
            }

            // cls is only used to obtain the Type; the calls below target the separate instance
            // objCls.
            bool bolNeedOptimize = false; //是否需要优化的标志

            // 枚举每一个优化项
            foreach (ListViewItem lvItem in this.lvOptimizationList.Items)
            {
                // This runs on the UI thread from the timer tick, so DoEvents keeps the window
                // responsive between queries that may take time.
                System.Windows.Forms.Application.DoEvents();

                // 获取要参考的优化方法
                strMdName = "get" + lvItem.Tag.ToString();

                // 获取方法
                md = t.GetMethod(strMdName);
                // An item with no matching "get" method gets no status sub-item, keeps its default
                // check state and is not counted.
                if (md != null)
                {
                    // 调用方法
                    bolReturn = (bool)md.Invoke(objCls, new object[]{});

                    // True means the tweak is already in place, so the item is left unchecked and
                    // shown as optimized. False means it is pending, so it is checked, counted and
                    // highlighted.
                    if (bolReturn == true)
                    {
                        // 改项优化过
                        lvItem.Checked = false;
                        // Without this, sub-items use the item's own style and the per-cell
                        // ForeColor below would be ignored.
                        lvItem.UseItemStyleForSubItems = false;
                        lvItem.SubItems.Add(GetLan("optimized"));
                    }
                    else
                    {
                        m_NeedOptimizeNum += 1;
                        lvItem.Checked = true;
                        bolNeedOptimize = true;

                        lvItem.SubItems.Add(GetLan("unOptimized"));
                        lvItem.UseItemStyleForSubItems = false;
                        // SubItems[1] is the status cell just added; UpDateListView uses this
                        // orange-red for restored and failed items too.
                        lvItem.SubItems[1].ForeColor = Color.FromArgb(234, 81, 21);
                    }
                }
            }

            // 更新优化项数
            this.labTotalItems.Text = m_NeedOptimizeNum.ToString();

            // 通知主窗体更新优化图标状态
            if (UpdateOptimizeState != null)
            {
                // Passes true when at least one queried item reported false.
                UpdateOptimizeState(bolNeedOptimize);
            }
        }
        #endregion

        #region 执行优化
        /// <summary>
        /// 执行优化的工作线程
        /// </summary>
        /// <param name="objOptimize">优化标识：true,优化；false，恢复</param>
        private void DoOptimizate(object objOptimize)
        {
            // Runs on the worker thread. objOptimize is the boxed bool from the buttons: true
            // applies the checked items and false reverts them. Any exception that escapes is
            // swallowed by the outer catch, and finally always re-enables the buttons and calls
            // Work(WorkState.Finished).
            try
            {
                // Controls belong to the UI thread: this worker hands each update over.
                this.Invoke(new MethodInvoker(delegate { Work(WorkState.Running); }));
                //是否优化
                bool bolOptimize = (bool)objOptimize;
                // 声明对象
                SysOptimizate cls = new SysOptimizate();
                // 枚举该对象的类型
                Type t = cls.GetType();
                // 声明该类型的成员方法
                System.Reflection.MethodInfo md = null;
                // 要调用的成语方法名
                string strMdName = null;

                // 返回的方法执行结果
                bool bolReturn;

                // 创建该类型的实例
                object objCls = Activator.CreateInstance(t);

                // 开始循环更新优化项
                this.Invoke(new MethodInvoker(this.lvOptimizationList.BeginUpdate));

                // 枚举每一个优化项
                foreach (ListViewItem lvItem in this.lvOptimizationList.Items)
                {
                    // Only checked items are processed; unchecked items keep their current status
                    // text.
                    if (lvItem.Checked)
                    {
                        // 获取要参考的优化方法
                        strMdName = lvItem.Tag.ToString();

                        // 获取方法
                        md = t.GetMethod(strMdName);

                        // 调用方法; an item whose method throws counts as failed, and the others
                        // still run
                        try
                        {
                            // Unlike the state query, the action method is named by the Tag alone
                            // and takes the direction flag; its bool result means success.
                            bolReturn = (bool)md.Invoke(objCls, new object[] { bolOptimize });
                        }
                        catch (System.Reflection.TargetInvocationException)
                        {
                            // Reflection wraps an exception thrown inside the invoked method in
                            // TargetInvocationException, so this catches failures of the tweak
                            // itself.
                            bolReturn = false;
                        }

                        // Invoke blocks until the UI thread has run the delegate, so the captured
                        // bolReturn and lvItem are read before the next iteration changes them.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            // Example: applying an item that shows "unOptimized" succeeds, its
                            // text differs from "optimized", and SetOptNum(false) lowers the count
                            // from 5 to 4; repeating the apply on that item then leaves it at 4.
                            if (bolReturn == true && lvItem.SubItems[1].Text != GetLan(bolOptimize ? "optimized" : "unOptimized"))
                            {
                                // A successful apply lowers the pending count and a successful undo
                                // raises it; failed calls, and items already in that state, leave
                                // the count unchanged.
                                this.SetOptNum(!bolOptimize);
                            }

                            // 更新列表显示
                            this.UpDateListView(this.lvOptimizationList, lvItem, bolReturn, bolOptimize);
                        }));
                    }
                }
                
                // Runs once after the loop to close the BeginUpdate batch and report the final
                // state.
                this.Invoke(new MethodInvoker(delegate
                {
                    // 更新完成
                    this.lvOptimizationList.EndUpdate();


                    // 通知主窗体更新优化图标状态
                    if (UpdateOptimizeState != null)
                    {
                        // 如果为优化，说明优化完成，那么优化图标状态程序非优化状态
                        if (bolOptimize == true)
                        {
                            // The time is formatted with the current culture and kept only in the
                            // field and the label.
                            this.m_LastOptimizeTime = System.DateTime.Now.ToString();
                            this.labLastOptimizeTime.Text = this.m_LastOptimizeTime;
                            // After an apply, subscribers are told nothing is pending, without
                            // consulting m_NeedOptimizeNum.
                            UpdateOptimizeState(false);
                        }
                        else
                        {
                            // After an undo, the restored items are pending again.
                            UpdateOptimizeState(m_NeedOptimizeNum > 0);
                        }
                    }
                }));
            }
            catch { 
                
            }
            finally
            {
                // Runs after both a normal finish and a swallowed exception, so the buttons
                // disabled by the click handlers are always re-enabled.
                this.Invoke(new MethodInvoker(delegate
                {
                    //重新启用按钮
                    this.btnOptimize.Enabled = this.btnRestore.Enabled = true;

                    //取消控件锁定
                    Work(WorkState.Finished);
                }));
            }
        }
        #endregion

        #region 更新优化状态
        /// <summary>
        /// 更新优化状态
        /// </summary>
        /// <param name="lv">要更新的listview控件</param>
        /// <param name="lvItem">要更新的lvItem</param>
        /// <param name="bSuccess">优化或者恢复操作是否成功</param>
        ///<param name="bOptimize">优化标志</param>
        private void UpDateListView(ListView lv, ListViewItem lvItem, bool bSuccess, bool bOptimize)
        {
            // On success, the status shows the state the operation aimed for; on failure it shows
            // "fail". Both branches scroll the item into view. lv.Items[lvItem.Index] refers to
            // the same item that was passed in.
            if (bSuccess)
            {
                // 如果优化或恢复操作成功
                if (bOptimize == true)
                {
                    // 优化操作
                    lv.Items[lvItem.Index].SubItems[1].Text = GetLan("optimized");
                    // This is the list's default foreground color from InitializeComponent, so an
                    // optimized status looks like normal text.
                    lv.Items[lvItem.Index].SubItems[1].ForeColor = Color.FromArgb(54, 67, 72);
                }
                else
                {
                    // 恢复操作
                    lv.Items[lvItem.Index].SubItems[1].Text = GetLan("unOptimized");
                    lv.Items[lvItem.Index].SubItems[1].ForeColor = Color.FromArgb(234, 81, 21);
                }

                // 滚动到指定item
                lv.Items[lvItem.Index].EnsureVisible();
            }
            else
            {
                // 优化或者恢复失败
                lv.Items[lvItem.Index].SubItems[1].Text = GetLan("fail");
                lv.Items[lvItem.Index].SubItems[1].ForeColor = Color.FromArgb(234, 81, 21);
                // 滚动到指定item
                lv.Items[lvItem.Index].EnsureVisible();
            }
        }
        #endregion

        #region 获取语言包
        /// <summary>
        /// 获取语言包
        /// </summary>
        /// <param name="lanTag">语言包对应的xml节点名称</param>
        /// <returns>对应于输入key的字符串</returns>
        private string GetLan(string lanTag)
        {
            string strRet;
            // Delegates to Language.GetStringOptimizUC; lanTag is both the pack key and, in
            // InitControlLan, a control's Name.
            strRet = Language.GetStringOptimizUC(lanTag);
            return strRet;
        }
        #endregion

        #region 设计器自动生成资源
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvOptimizationList = new CALNOREN.ListViewAdv();
            this.colOptiItem = new System.Windows.Forms.ColumnHeader();
            this.colOptiState = new System.Windows.Forms.ColumnHeader();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.btnRestore = new CALNOREN.ButtonAdvB();
            this.chkSelectAll = new CALNOREN.CheckBoxAdv();
            this.btnOptimize = new CALNOREN.ButtonAdv();
            this.panelEx1 = new CALNOREN.PanelEx();
            this.labSysStatus = new CALNOREN.Label();
            this.labDesc = new System.Windows.Forms.Label();
            this.labNeedRepair = new CALNOREN.Label();
            this.labLastOptimizeTime = new CALNOREN.Label();
            this.labLastOpt = new CALNOREN.Label();
            this.labTotalItems = new CALNOREN.Label();
            this.labItems = new CALNOREN.Label();
            this.lineAdv2 = new CALNOREN.LineAdv();
            this.lineAdv1 = new CALNOREN.LineAdv();
            ((System.ComponentModel.ISupportInitialize)(this.btnOptimize)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lvOptimizationList
            // 
            this.lvOptimizationList.BackColor = System.Drawing.Color.White;
            this.lvOptimizationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvOptimizationList.CheckBoxes = true;
            this.lvOptimizationList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOptiItem,
            this.colOptiState});
            this.lvOptimizationList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvOptimizationList.ForeColor = System.Drawing.Color.FromArgb(54, 67, 72);
            this.lvOptimizationList.FullRowSelect = true;
            this.lvOptimizationList.Location = new System.Drawing.Point(306, 120);
            this.lvOptimizationList.Name = "lvOptimizationList";
            this.lvOptimizationList.ShowItemToolTips = true;
            this.lvOptimizationList.Size = new System.Drawing.Size(522, 278);
            this.lvOptimizationList.TabIndex = 5;
            this.lvOptimizationList.UseCompatibleStateImageBehavior = false;
            this.lvOptimizationList.View = System.Windows.Forms.View.Details;
            // 
            // colOptiItem
            // 
            this.colOptiItem.Text = "优化项";
            this.colOptiItem.Width = 372;
            // 
            // colOptiState
            // 
            this.colOptiState.Text = "优化状态";
            this.colOptiState.Width = 132;
            // 
            // tmrStart
            // 
            this.tmrStart.Interval = 500;
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.btnRestore.ColorBorderMouseDown = System.Drawing.Color.FromArgb(253, 223, 215);
            this.btnRestore.ColorBorderMouseEnter = System.Drawing.Color.FromArgb(246, 82, 17);
            this.btnRestore.ColorBorderMouseLeave = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnRestore.ColorFillMouseDown = System.Drawing.Color.FromArgb(253, 223, 215);
            this.btnRestore.ColorFillMouseEnter = System.Drawing.Color.FromArgb(249, 234, 228);
            this.btnRestore.ColorFillMouseLeave = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnRestore.ColorForeMouseDown = System.Drawing.Color.FromArgb(246, 55, 17);
            this.btnRestore.ColorForeMouseEnter = System.Drawing.Color.FromArgb(246, 82, 17);
            this.btnRestore.ColorForeMouseLeave = System.Drawing.Color.FromArgb(246, 82, 17);
            this.btnRestore.EnabledMouseUp = true;
            this.btnRestore.ForeColor = System.Drawing.Color.FromArgb(246, 82, 17);
            this.btnRestore.Location = new System.Drawing.Point(734, 411);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(90, 24);
            this.btnRestore.TabIndex = 6;
            this.btnRestore.Text = "优化恢复";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Checked = false;
            this.chkSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSelectAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkSelectAll.ForeColor = System.Drawing.Color.FromArgb(4, 126, 203);
            this.chkSelectAll.Location = new System.Drawing.Point(309, 409);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(73, 18);
            this.chkSelectAll.TabIndex = 6;
            this.chkSelectAll.Text = "全部选择";
            this.chkSelectAll.CheckedChange += new CALNOREN.CheckBoxAdv.CheckedChangeDelegate(this.chkSelectAll_CheckedChange);
            // 
            // btnOptimize
            // 
            this.btnOptimize.BackColor = System.Drawing.Color.Transparent;
            this.btnOptimize.Checked = false;
            this.btnOptimize.EnabledMouseUp = true;
            this.btnOptimize.Image = global::CALNOREN.Properties.Resources.optimizenow13;
            this.btnOptimize.Location = new System.Drawing.Point(346, 40);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Object1 = null;
            this.btnOptimize.Object2 = null;
            this.btnOptimize.Size = new System.Drawing.Size(442, 60);
            this.btnOptimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOptimize.TabIndex = 4;
            this.btnOptimize.TabStop = false;
            this.btnOptimize.Text = "立即优化";
            this.btnOptimize.UButtonType = CALNOREN.ButtonAdv.ButtonType.Normal;
            this.btnOptimize.UMouseDownImg = global::CALNOREN.Properties.Resources.optimizenow13;
            this.btnOptimize.UMouseEnterImg = global::CALNOREN.Properties.Resources.optimizenow2;
            this.btnOptimize.UMouseLeaveImg = global::CALNOREN.Properties.Resources.optimizenow13;
            this.btnOptimize.UMouseUpImg = global::CALNOREN.Properties.Resources.optimizenow2;
            this.btnOptimize.UTextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOptimize.UTextForeColor = System.Drawing.Color.FromArgb(54, 67, 72);
            this.btnOptimize.Click += new System.EventHandler(this.btnOptimize_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelEx1.BorderColor = System.Drawing.Color.FromArgb(175, 175, 175);
            this.panelEx1.Controls.Add(this.labSysStatus);
            this.panelEx1.Controls.Add(this.labDesc);
            this.panelEx1.Controls.Add(this.labNeedRepair);
            this.panelEx1.Controls.Add(this.labLastOptimizeTime);
            this.panelEx1.Controls.Add(this.labLastOpt);
            this.panelEx1.Controls.Add(this.labTotalItems);
            this.panelEx1.Controls.Add(this.labItems);
            this.panelEx1.Controls.Add(this.lineAdv2);
            this.panelEx1.Controls.Add(this.lineAdv1);
            this.panelEx1.Location = new System.Drawing.Point(25, 40);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.ShowHeader = false;
            this.panelEx1.Size = new System.Drawing.Size(225, 360);
            this.panelEx1.TabIndex = 3;
            this.panelEx1.TrimColor = System.Drawing.Color.FromArgb(246, 246, 246);
            // 
            // labSysStatus
            // 
            this.labSysStatus.AutoSize = true;
            this.labSysStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.labSysStatus.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.labSysStatus.Location = new System.Drawing.Point(15, 28);
            this.labSysStatus.Name = "labSysStatus";
            this.labSysStatus.Size = new System.Drawing.Size(194, 19);
            this.labSysStatus.TabIndex = 16;
            this.labSysStatus.Text = "系统优化状态：";
            this.labSysStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labDesc
            // 
            this.labDesc.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.labDesc.Location = new System.Drawing.Point(25, 243);
            this.labDesc.Name = "labDesc";
            this.labDesc.Size = new System.Drawing.Size(177, 101);
            this.labDesc.TabIndex = 15;
            this.labDesc.Text = "    系统优化是指通过优化各项系统设置，改善系统性能，达到提升系统运行速度或释放被占用空间的目的。";
            this.labDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNeedRepair
            // 
            this.labNeedRepair.AutoSize = true;
            this.labNeedRepair.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labNeedRepair.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.labNeedRepair.Location = new System.Drawing.Point(17, 94);
            this.labNeedRepair.Name = "labNeedRepair";
            this.labNeedRepair.Size = new System.Drawing.Size(192, 19);
            this.labNeedRepair.TabIndex = 14;
            this.labNeedRepair.Text = "需要优化的项目数为：";
            this.labNeedRepair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labLastOptimizeTime
            // 
            this.labLastOptimizeTime.AutoSize = true;
            this.labLastOptimizeTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labLastOptimizeTime.ForeColor = System.Drawing.Color.LimeGreen;
            this.labLastOptimizeTime.Location = new System.Drawing.Point(15, 186);
            this.labLastOptimizeTime.Name = "labLastOptimizeTime";
            this.labLastOptimizeTime.Size = new System.Drawing.Size(194, 19);
            this.labLastOptimizeTime.TabIndex = 12;
            this.labLastOptimizeTime.Text = "2013年12月06日 15:06:39";
            this.labLastOptimizeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labLastOpt
            // 
            this.labLastOpt.AutoSize = true;
            this.labLastOpt.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.labLastOpt.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.labLastOpt.Location = new System.Drawing.Point(19, 157);
            this.labLastOpt.Name = "labLastOpt";
            this.labLastOpt.Size = new System.Drawing.Size(148, 19);
            this.labLastOpt.TabIndex = 12;
            this.labLastOpt.Text = "最后一次优化时间:";
            // 
            // labTotalItems
            // 
            this.labTotalItems.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold);
            this.labTotalItems.ForeColor = System.Drawing.Color.Red;
            this.labTotalItems.Location = new System.Drawing.Point(5, 54);
            this.labTotalItems.Name = "labTotalItems";
            this.labTotalItems.Size = new System.Drawing.Size(143, 32);
            this.labTotalItems.TabIndex = 11;
            this.labTotalItems.Text = "10";
            this.labTotalItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labItems
            // 
            this.labItems.AutoSize = true;
            this.labItems.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labItems.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.labItems.Location = new System.Drawing.Point(152, 65);
            this.labItems.Name = "labItems";
            this.labItems.Size = new System.Drawing.Size(49, 19);
            this.labItems.TabIndex = 10;
            this.labItems.Text = " 项";
            // 
            // lineAdv2
            // 
            this.lineAdv2.LineColor = System.Drawing.Color.Gray;
            this.lineAdv2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv2.Location = new System.Drawing.Point(15, 225);
            this.lineAdv2.Name = "lineAdv2";
            this.lineAdv2.Size = new System.Drawing.Size(194, 10);
            this.lineAdv2.TabIndex = 7;
            this.lineAdv2.TabStop = false;
            // 
            // lineAdv1
            // 
            this.lineAdv1.LineColor = System.Drawing.Color.Gray;
            this.lineAdv1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lineAdv1.Location = new System.Drawing.Point(15, 124);
            this.lineAdv1.Name = "lineAdv1";
            this.lineAdv1.Size = new System.Drawing.Size(194, 10);
            this.lineAdv1.TabIndex = 6;
            this.lineAdv1.TabStop = false;
            // 
            // OptimizUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.lvOptimizationList);
            this.Controls.Add(this.btnOptimize);
            this.Controls.Add(this.panelEx1);
            this.Name = "OptimizUC";
            this.Size = new System.Drawing.Size(846, 445);
            ((System.ComponentModel.ISupportInitialize)(this.btnOptimize)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineAdv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 执行优化按钮
        /// <summary>
        /// The run starts only when CMM.RegisterUser is true; otherwise a modal RegisterForm is
        /// shown and nothing is changed. Both buttons are disabled before the thread starts, so no
        /// second run can begin until DoOptimizate's finally re-enables them.
        /// </summary>
        private void btnOptimize_Click(object sender, EventArgs e)
        {
            // 判断该用户是否验证合法
            if (CMM.RegisterUser)
            {
                //锁定按钮
                btnOptimize.Enabled = btnRestore.Enabled = false;

                //启动优化工作线程
                m_OptimizeThread = new System.Threading.Thread(new
                    System.Threading.ParameterizedThreadStart(DoOptimizate));
                // Boxed true selects the apply direction in DoOptimizate.
                m_OptimizeThread.Start((object)true);
            }
            else
            {
                // 弹出激活窗口
                new RegisterForm("pleaseActiveSoftWindow").ShowDialog();
            }
        }
        #endregion

        #region 恢复优化项
        /// <summary>
        /// Unlike Optimize, Restore starts the worker without checking registration.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            //锁定按钮
            btnOptimize.Enabled = btnRestore.Enabled = false;

            //锁定按钮
            btnOptimize.Enabled = btnRestore.Enabled = false;

            //启动优化工作线程
            m_OptimizeThread = new System.Threading.Thread(new
                     System.Threading.ParameterizedThreadStart(DoOptimizate));
            // Boxed false selects the revert direction, so each successful item is shown as
            // unOptimized again.
            m_OptimizeThread.Start((object)false);
        }
        #endregion

        #region 选择或取消选择所有优化项
        /// <summary>
        /// Sets every item's Checked to match the checkbox, which replaces the selection made by
        /// LoadItemStateThread, where only pending items were checked.
        /// </summary>
        private void chkSelectAll_CheckedChange(EventArgs e)
        {
            // 如果选择
            if (this.chkSelectAll.Checked)
            {
                foreach (ListViewItem lvItem in this.lvOptimizationList.Items)
                {
                    lvItem.Checked = true;
                }
            }
            else
            {
                foreach (ListViewItem lvItem in this.lvOptimizationList.Items)
                {
                    lvItem.Checked = false;
                }
            }
        }
        #endregion

        #region 优化项数量的增加与减少
        ///<summary>
        ///优化项数量是增加还是减少，如果isPlus为true,则增加；false,则减少;
        ///</summary>
        private void SetOptNum(bool isPlus)
        {
            //如果是恢复，则未优化项数增加
            if (isPlus)
            {
                // Called with true after a successful revert, which adds one pending item.
                m_NeedOptimizeNum++;
            }//如果是优化，则未优化项数减少
            else
            {
                // Keeps the count from going below zero: at 0, another successful apply leaves it
                // at 0.
                if (m_NeedOptimizeNum != 0)
                {
                    m_NeedOptimizeNum--;
                }
            }
            //更新优化项数显示
            if (m_NeedOptimizeNum != 0)
            {
                // Refreshes the label so it matches the shared count after each change.
                this.labTotalItems.Text = m_NeedOptimizeNum.ToString();
            }
            else
            {
                this.labTotalItems.Text = "0";
            }
        }
        #endregion
    }
}
