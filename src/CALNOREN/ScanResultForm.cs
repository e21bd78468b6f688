/*
 * Shows a DataView of scan results in a window: a left list has one entry for all rows plus one
 * per scanner section with its row count, and the right panel reuses seven fixed ScanResultItem
 * controls that are refilled from the view as the scrollbar moves. Choosing a list entry sets the
 * view's RowFilter, resets the scrollbar and redraws from row 0. The "Selected" column of each row
 * is the shared state: item checkboxes and the select-all box write to it, and the Clean button is
 * enabled while any row in the underlying table has Selected true. Scrolling is deferred: a value
 * change starts timer1, and its tick redraws from the scrollbar's current value. Clean sets
 * DialogResult.OK when CMM.RegisterUser is true and otherwise opens a RegisterForm.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace CALNOREN
{
    /// <summary>
    /// 程序结果文章类
    /// </summary>
    public partial class ScanResultForm : BaseForm
    {
        /// <summary>
        /// 程序结果文章
        /// </summary>
        /// <param name="scanResultView">整机扫描结果视图</param>
        public ScanResultForm
        (
            DataView scanResultView
        )
        {
            // The designer controls must exist before label1 is passed to DragControl and before
            // the seven items are gathered into the array below.
            InitializeComponent();

            // The field holds the caller's DataView reference, so every RowFilter change and every
            // Selected edit made by this form acts on that view and its table.
            m_ScanResultView = scanResultView;

            // The form starts fully transparent; this class never raises Opacity again.
            this.Opacity = 0;

            // 添加拖拽控件
            DragControl.SetDrag(this);
            DragControl.SetDrag(label1);

            // 注册事件
            this.Shown += new EventHandler(ScanResultForm_Shown);

            // 添加到连接大小为7项
            m_arrScanResultItem = new ScanResultItem[]{
                scanResultItem1, scanResultItem2, 
                scanResultItem3, scanResultItem4, 
                scanResultItem5, scanResultItem6,
                scanResultItem7
            };
        }

        /// <summary>
        /// 显示时事件
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void ScanResultForm_Shown
        (
            object sender,
            EventArgs e
        )
        {
            // 设置滚动条最大值
            vScrollBar1.Maximum = m_ScanResultView.Count - 7;

            // 设置滚动条最小值
            vScrollBar1.Minimum = 0;

            // One step moves the visible window by one row, and Value is the index of the row
            // shown in scanResultItem1; with 20 rows Maximum is 13, and Value 13 shows rows 13 to
            // 19.
            vScrollBar1.LargeChange = 1;
            vScrollBar1.SmallChange = 1;

            // 滚动条改变事件
            vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);

            // 滚动条进入事件
            vScrollBar1.MouseEnter += new EventHandler(vScrollBar1_MouseEnter);

            // 滚动条出开事件
            vScrollBar1.MouseLeave += new EventHandler(vScrollBar1_MouseLeave);

            // 支持滚动轮的事件
            panDetail.MouseWheel += new MouseEventHandler(panDetail_MouseWheel);

            // 这是一个共用的事件
            foreach(ScanResultItem item in m_arrScanResultItem)
            {
                // 双击事件
                item.DoubleClick += new EventHandler(scanResultItem1_DoubleClick);

                // 选择性改变事件
                item.CheckedChange += new ScanResultItem.CheckedChangeDelegate(scanResultItem1_CheckedChange);

                // 封装控件进入事件,用于控制校准包装控件的条目是否被选中
                item.MouseEnter += new EventHandler(scanResultItem1_MouseEnter);
            }
        }

        /// <summary>
        /// 封装控件双击事件,用于定位RegedtEdit编辑器中注册表的项
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_DoubleClick
        (
            object sender,
            EventArgs e
        )
        {
            // All seven items share this handler, so the clicked one comes from sender; its
            // KeyText and ValueText are the ones set for the row it currently shows.
            ScanResultItem item = sender as ScanResultItem;
            string key = item.KeyText;
            string valueName = item.ValueText;

            // 注册表定位
            RegScanner.RegEditGo.GoTo(key, valueName);
        }

        /// <summary>
        /// 封装控件选择性改变事件,封装控件被选中后将开启“全部加无用出来”按钮
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="bCheck">其值是否被选中</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_CheckedChange
        (
            ScanResultItem sender,
            bool bCheck
        )
        {
            // 选中的注册表项见整行选中记录
            sender.GetDataRowView.Row["Selected"] = bCheck;
            // Commits the edit on the row view so the change is not left pending.
            sender.GetDataRowView.EndEdit();

            // Unchecking may leave no selected row anywhere in the table, so Clean is recomputed
            // from all rows and select-all is cleared without firing its handler; checking needs
            // no scan because this row alone is enough to enable Clean.
            if (!bCheck)
            {
                SetupCleanButtonState();
                SetupSelectAllButtonStateOnlyChecked(false);
            }
            else
            {
                btnClean.Enabled = true;
            }
        }

        /// <summary>
        /// 封装控件进入事件,用于控制校准包装控件的条目是否被选中
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_MouseEnter
        (
            object sender,
            EventArgs e
        )
        {
            // 设置滚动条是否可见
            m_VScrollBarEnabled = true;
        }

        /// <summary>
        /// 滚动条出开事件,设定校准包装控件被选中可见
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_MouseLeave
        (
            object sender,
            EventArgs e
        )
        {
            // 设置滚动条不给校准包装控件被选中的条目使余
            m_VScrollBarEnabled = false;
        }

        /// <summary>
        /// 支持滚动轮的事件,
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void panDetail_MouseWheel
        (
            object sender,
            MouseEventArgs e
        )
        {
            // The flag turns true when the mouse enters the scrollbar or any item and false only
            // when it leaves the scrollbar, so the wheel works over the items as well as over the
            // bar.
            if (!m_VScrollBarEnabled || !vScrollBar1.Visible)
            {
                return;
            }

            // Divide the movement by 120 to position the cursor an index for following calculation.
            int iScrollCount = -e.Delta / 120;
            // One notch down gives Delta -120, so the step is 1 and Value 5 becomes 6; one notch
            // up gives -1. Integer division truncates, so a partial delta of 60 moves nothing.
            int iNewValue = vScrollBar1.Value + iScrollCount;
            // The result is clamped to the scrollbar range: Value 12 with Maximum 13 and three
            // notches down gives 15, which is cut back to 13.
            iNewValue = iNewValue > vScrollBar1.Maximum ? vScrollBar1.Maximum : iNewValue;
            iNewValue = iNewValue < vScrollBar1.Minimum ? vScrollBar1.Minimum : iNewValue;

            // Nothing is redrawn here; the redraw is left to the ValueChanged handler, which
            // starts timer1.
            vScrollBar1.Value = iNewValue;
        }

        /// <summary>
        /// 滚动条进入事件
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_MouseEnter
        (
            object sender,
            EventArgs e
        )
        {
            // 设置滚动条可见
            m_VScrollBarEnabled = true;
        }

        /// <summary>
        /// 滚动条改变事件,触发计时器一次事件
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_ValueChanged
        (
            object sender,
            EventArgs e
        )
        {
            // Starting an already running Windows Forms timer does not restart it, so several
            // value changes inside one interval (100 ms by default, as the designer sets none) end
            // in a single redraw.
            Application.DoEvents();
            timer1.Start();
        }

        /// <summary>
        /// 跟滚动条改变事件配合,以避免滚动时浮造,定时一段轰堆操作
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void timer1_Tick
        (
            object sender,
            EventArgs e
        )
        {
            // Stopping first makes each burst of scrolling produce one tick; the next ValueChanged
            // starts the timer again.
            timer1.Stop();

            // The value is read at tick time, so the redraw uses the latest position, not the one
            // that started the timer.
            int iRowIndex = vScrollBar1.Value;
            Application.DoEvents();

            ShowData(iRowIndex);

            // 本东西必须加,否则立刻绘制
            this.Refresh();
        }

        /// <summary>
        /// 将结果显示出来
        /// </summary>
        /// <param name="iRowIndex">从自己头开始的行索引值</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void ShowData
        (
            int iRowIndex
        )
        {
            // 上循环的终止行（超界）
            if (iRowIndex >= m_ScanResultView.Count)
            {
                // No row exists at the starting index, so all seven items are hidden.
                SetScanItemVisible(0);

                return;
            }

            // 一
            scanResultItem1.SetText(m_ScanResultView[iRowIndex]);
            // Made visible again because an earlier call with fewer rows may have hidden it.
            scanResultItem1.Visible = true;

            // 二
            iRowIndex ++;

            // Each later item checks the next index; the first index past the end hides that item
            // and all after it. With 10 rows and start 6, items one to four show rows 6 to 9, then
            // index 10 hides items five to seven.
            if (iRowIndex >= m_ScanResultView.Count)
            {
                // The argument is the zero-based array position of the item that has no row.
                SetScanItemVisible(1);

                return;
            }

            scanResultItem2.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem2.Visible = true;

            // 三
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(2);

                return;
            }

            scanResultItem3.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem3.Visible = true;

            // 四
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(3);

                return;
            }

            scanResultItem4.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem4.Visible = true;

            // 五
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(4);

                return;
            }

            scanResultItem5.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem5.Visible = true;

            // 六
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(5);

                return;
            }

            scanResultItem6.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem6.Visible = true;

            // 七
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(6);

                return;
            }

            // Reaching this item means all seven are filled and none needs hiding.
            scanResultItem7.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem7.Visible = true;
        }

        /// <summary>
        /// 把没有数据的单元控件隐藏，并清空这些控件数据，加入回调变量表
        /// </summary>
        /// <param name="iStartIndex"></param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetScanItemVisible
        (
            int iStartIndex
        )
        {
            // Hides items from iStartIndex to the last one; a start of 7 or more hides nothing.
            // Only Visible changes, so hidden items keep their previous text and row.
            for (int i = iStartIndex; i < m_arrScanResultItem.Length; i++)
            {
                m_arrScanResultItem[i].Visible = false;
            }
        }

        /// <summary>
        /// 制作左侧动态链接列表
        /// </summary>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        protected override void OnLoad
        (
            EventArgs e
        )
        {
            // The list and the first seven rows are built before base.OnLoad runs.
            AddSection();
            base.OnLoad(e);
        }

        // 左侧动态链接列表
        /// <summary>
        /// 添加一部分数据到列表右侧
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void AddSection()
        {
            // 整注册表注册项

            ListViewItemAdv item = new ListViewItemAdv();
            item.ForeColor = Color.Red;
            item.ImageKey = "spyScan.ico";
            // OriginalText keeps the untranslated key that lstScanItem_SelectedIndexChanged
            // matches later, while Text holds the localized label and the count.
            item.OriginalText = "GroupDownloadkey";
            item.Text = Language.GetStringScanUC("ListViewItem" + item.OriginalText);
            // This count is taken from the view as passed in, before this method sets any
            // RowFilter.
            item.Text += " : " + m_ScanResultView.Count.ToString();
            this.lstScanItem.Items.Add(item);
            // Marks the all-rows entry as current; the SelectedIndexChanged handler is attached
            // only at the end of this method, so this does not trigger any filtering.
            item.Selected = true;

            // Adds one list entry for each section type returned by CMM.GetScannerSectionType, in
            // that order.
            RegScanner.Scanner.ScannerSectionType[] arrScannerSectionType = CMM.GetScannerSectionType;

            string strSectionName = null;
            foreach (RegScanner.Scanner.ScannerSectionType sectionName in arrScannerSectionType)
            {
                strSectionName = sectionName.ToString();
                item = new ListViewItemAdv();
                item.Text = Language.GetStringScanUC("ListViewItem" + strSectionName);
                item.ForeColor = Color.Green;
                item.ImageKey = "spyScanNone.ico";
                item.OriginalText = strSectionName;
                // The filter is applied only to count this section's rows; it is cleared again
                // once every entry has been added.
                m_ScanResultView.RowFilter = "SectionName='" + strSectionName + "'";
                // Sections with rows get the red style, the other image and their count; empty
                // sections stay green with no count.
                if (m_ScanResultView.Count > 0)
                {
                    item.ImageKey = "spyScanSafe.ico";
                    item.ForeColor = Color.Red;
                    item.Text += " : " + m_ScanResultView.Count.ToString();
                }
                this.lstScanItem.Items.Add(item);
            }

            // 恢复基本视图，全部结果给出来
            m_ScanResultView.RowFilter = null;

            // 如果整论文某项是选中的，扫描到的分类结果中都应该是已选中的，如果有剩余，则立刻被取消
            SetupCleanButtonState();

            // 先显示视图的前七个结果
            ShowData(0);

            // 本东西必须加到这里新可显示屏幕
            this.Refresh();

            // 左侧滚动项选择事件
            this.lstScanItem.SelectedIndexChanged += new EventHandler(lstScanItem_SelectedIndexChanged);
        }

        /// <summary>
        /// 按照当前视图结果使清除用的平面按钮实
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetupCleanButtonState()
        {
            bool bChecked = false;

            // Scans the underlying table, not the filtered view, so a selected row in a hidden
            // section still enables Clean; if section A is shown with nothing selected but a row
            // in section B is selected, Clean stays enabled.
            foreach (DataRow row in m_ScanResultView.Table.Rows)
            {
                if (Convert.ToBoolean(row["Selected"]))
                {
                    bChecked = true;
                    break;
                }
            }

            btnClean.Enabled = bChecked;
        }

        /// <summary>
        /// 重新设置凝结按钮属性须要时
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetupSelectAllButtonState()
        {
            int iTotalChecked = 0;

            DataRowView dr;
            // Counts selected rows only among the rows the current filter lets through.
            foreach (DataRowView dataRowView in m_ScanResultView)
            {
                dr = dataRowView;
                if (Convert.ToBoolean(dr.Row["Selected"]))
                {
                    iTotalChecked ++;
                }
            }

            // Select-all is checked only when every visible row is selected; an empty view would
            // count as all selected, which is why lstScanItem_SelectedIndexChanged calls this only
            // when the view has rows.
            if (iTotalChecked < m_ScanResultView.Count)
            {
                SetupSelectAllButtonStateOnlyChecked(false);
            }
            else
            {
                SetupSelectAllButtonStateOnlyChecked(true);
            }
        }

        /// <summary>
        /// 重新设置凝结按钮属性须要时
        /// </summary>
        /// <param name="bChecked">按钮属性</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetupSelectAllButtonStateOnlyChecked
        (
            bool bChecked
        )
        {
            // The handler is detached while Checked is set, so that syncing the box to the rows
            // does not fire chkSelectAll_CheckedChange. That handler would otherwise rewrite
            // Selected on every row in the view. It is attached again straight after.
            chkSelectAll.CheckedChange -= new CheckBoxAdv.CheckedChangeDelegate(chkSelectAll_CheckedChange);
            chkSelectAll.Checked = bChecked;
            chkSelectAll.CheckedChange += new CheckBoxAdv.CheckedChangeDelegate(chkSelectAll_CheckedChange);
        }

        /// <summary>
        /// 左侧滚动项选择事件
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void lstScanItem_SelectedIndexChanged
        (
            object sender,
            EventArgs e
        )
        {
            // Without a focused entry there is no key to filter by, so the view and scrollbar are
            // left as they are.
            if (lstScanItem.FocusedItem == null)
            {
                return;
            }

            string strRowFilter = 
                (lstScanItem.FocusedItem as ListViewItemAdv).OriginalText;

            // This literal is the OriginalText given to the first entry by AddSection; matching it
            // clears the filter so all rows show.
            if (strRowFilter.Equals("GroupDownloadkey"))
            {
                m_ScanResultView.RowFilter = string.Empty;
            }
            else
            {
                m_ScanResultView.RowFilter = "SectionName='" + strRowFilter + "'";
            }

            // 取消滚动事件
            vScrollBar1.ValueChanged -= vScrollBar1_ValueChanged;

            // 拖拽按钮
            if (m_ScanResultView.Count < 8)
            {
                // With seven rows Count - 7 is already 0, and with fewer it would be negative, so
                // Maximum is pinned at 0. ValueChanged is detached at this point, so resetting
                // Value does not start timer1; the redraw is done directly with ShowData(0) before
                // the handler is attached again.
                vScrollBar1.Maximum = 0;
                vScrollBar1.Value = 0;
            }
            else
            {
                // For 20 rows Maximum becomes 13, matching the seven-item window of ShowData.
                vScrollBar1.Maximum = m_ScanResultView.Count - 7;
                vScrollBar1.Value = 0;
            }

            // 内容无结果
            if (m_ScanResultView.Count < 1)
            {
                // 加无用按钮
                btnClean.Enabled = false;

                // 全部选择指示
                chkSelectAll.Enabled = false;
            }
            else
            {
                // 全部选择指示
                chkSelectAll.Enabled = true;

                // 重新设置凝结按钮属性须要时
                SetupSelectAllButtonState();
            }

            // 按照当前视图结果使清除用的平面按钮实
            SetupCleanButtonState();

            // 采集结果并才圃兰
            ShowData(0);

            // 本东西必须加,否则立刻刷新,并不普及
            this.Refresh();

            // 恢复滚动事件
            vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
        }

        /// <summary>
        /// 加无用按钮
        /// </summary>
        /// <param name="sender">发送事件者实现</param>
        /// <param name="e">事件参数类接口实现</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void btnClean_Click
        (
            object sender,
            EventArgs e
        )
        {
            // 有效注册
            if (CMM.RegisterUser)
            {
                // The form itself does no cleaning here; setting DialogResult closes a form opened
                // with ShowDialog and hands OK back to the caller.
                this.DialogResult = DialogResult.OK;
            }
            // 用户未注册,未注册则抛出注册窗口
            else
            {
                // After the registration dialog closes this form stays open, and Clean must be
                // pressed again.
                new RegisterForm().ShowDialog();
            }
        }

        /// <summary>
        /// 全部选择，全部取消选择控件
        /// </summary>
        /// <param name="e">事件参数类接口</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void chkSelectAll_CheckedChange
        (
            EventArgs e
        )
        {
            // Checked already holds the new state, and only rows passing the current filter are
            // changed; rows in other sections keep their value.
            bool bChecked = chkSelectAll.Checked;

            // 选中的注册表项见整行选中记录
            foreach (DataRowView dr in m_ScanResultView)
            {
                dr.Row["Selected"] = bChecked;
                dr.EndEdit();
            }

            // 告怂副库,选把把它清除掉是赋予客户“全部加无用出来”义务
            foreach (ScanResultItem item in m_arrScanResultItem)
            {
                // All seven items take the new state, hidden ones included.
                item.Checked = bChecked;
            }

            if (bChecked)
            {
                btnClean.Enabled = true;
            }
            else
            {
                // After unchecking, rows outside the current filter may still be selected, so the
                // whole table is scanned in the same way as SetupCleanButtonState.
                bool bEnableBtnClean = false;

                foreach(DataRow row in m_ScanResultView.Table.Rows)
                {
                    if (Convert.ToBoolean(row["Selected"]))
                    {
                        bEnableBtnClean = true;
                        break;
                    }
                }

                btnClean.Enabled = bEnableBtnClean;
            }
        }

        // 左侧动态链接列表
        /// <summary>
        /// 左侧动态链接列表项目类
        /// </summary>
        private class ListViewItemAdv : ListViewItem
        {
            // 项目逻辑
            /// <summary>
            /// 项目添加事件文字属性
            /// </summary>
            public string OriginalText
            {
                get{ return m_OriginalText;}
                set{ m_OriginalText = value;}
            }
            // 项目变量
            /// <summary>
            /// 项目添加事件文字属性
            /// </summary>
            private string m_OriginalText;
        }

        // 左侧动态链接列表
        /// <summary>
        /// 分类滚动列表变量属性
        /// </summary>
        private DataView m_ScanResultView;

        /// <summary>
        /// 结果显示单元控件数组视图
        /// </summary>
        private ScanResultItem[] m_arrScanResultItem;

        // 事件变量
        // 作用:用于控制注册表项被选中属性可见设定
        /// <summary>
        /// 滚动条可见属性可见设定
        /// </summary>
        private bool m_VScrollBarEnabled;
    }
}
