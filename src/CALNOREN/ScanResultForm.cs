using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace CALNOREN
{
    /// <summary>
    /// ³ÌÐò½á¹ûÎÄÕÂÀà
    /// </summary>
    public partial class ScanResultForm : BaseForm
    {
        /// <summary>
        /// ³ÌÐò½á¹ûÎÄÕÂ
        /// </summary>
        /// <param name="scanResultView">Õû»úÉ¨Ãè½á¹ûÊÓÍ¼</param>
        public ScanResultForm
        (
            DataView scanResultView
        )
        {
            InitializeComponent();

            m_ScanResultView = scanResultView;

            this.Opacity = 0;

            // Ìí¼ÓÍÏ×§¿Ø¼þ
            DragControl.SetDrag(this);
            // The title label is made draggable as well, so the form can be moved by its header.
            DragControl.SetDrag(label1);

            // ×¢²áÊÂ¼þ
            this.Shown += new EventHandler(ScanResultForm_Shown);

            // Ìí¼Óµ½Á¬½Ó´óÐ¡Îª7Ïî
            m_arrScanResultItem = new ScanResultItem[]{
                scanResultItem1, scanResultItem2, 
                scanResultItem3, scanResultItem4, 
                scanResultItem5, scanResultItem6,
                scanResultItem7
            };
        }

        /// <summary>
        /// ÏÔÊ¾Ê±ÊÂ¼þ
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void ScanResultForm_Shown
        (
            object sender,
            EventArgs e
        )
        {
            // ÉèÖÃ¹ö¶¯Ìõ×î´óÖµ
            vScrollBar1.Maximum = m_ScanResultView.Count - 7;

            // ÉèÖÃ¹ö¶¯Ìõ×îÐ¡Öµ
            vScrollBar1.Minimum = 0;

            // Both steps are one row, so a click on the arrow or the track moves the page by a
            // single entry.
            vScrollBar1.LargeChange = 1;
            vScrollBar1.SmallChange = 1;

            // ¹ö¶¯Ìõ¸Ä±äÊÂ¼þ
            vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);

            // ¹ö¶¯Ìõ½øÈëÊÂ¼þ
            vScrollBar1.MouseEnter += new EventHandler(vScrollBar1_MouseEnter);

            // ¹ö¶¯Ìõ³ö¿ªÊÂ¼þ
            vScrollBar1.MouseLeave += new EventHandler(vScrollBar1_MouseLeave);

            // Ö§³Ö¹ö¶¯ÂÖµÄÊÂ¼þ
            panDetail.MouseWheel += new MouseEventHandler(panDetail_MouseWheel);

            // ÕâÊÇÒ»¸ö¹²ÓÃµÄÊÂ¼þ
            foreach(ScanResultItem item in m_arrScanResultItem)
            {
                // Ë«»÷ÊÂ¼þ
                item.DoubleClick += new EventHandler(scanResultItem1_DoubleClick);

                // Ñ¡ÔñÐÔ¸Ä±äÊÂ¼þ
                item.CheckedChange += new ScanResultItem.CheckedChangeDelegate(scanResultItem1_CheckedChange);

                // ·â×°¿Ø¼þ½øÈëÊÂ¼þ,ÓÃÓÚ¿ØÖÆÐ£×¼°ü×°¿Ø¼þµÄÌõÄ¿ÊÇ·ñ±»Ñ¡ÖÐ
                item.MouseEnter += new EventHandler(scanResultItem1_MouseEnter);
            }
        }

        /// <summary>
        /// ·â×°¿Ø¼þË«»÷ÊÂ¼þ,ÓÃÓÚ¶¨Î»RegedtEdit±à¼­Æ÷ÖÐ×¢²á±íµÄÏî
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_DoubleClick
        (
            object sender,
            EventArgs e
        )
        {
            ScanResultItem item = sender as ScanResultItem;
            string key = item.KeyText;
            string valueName = item.ValueText;

            // ×¢²á±í¶¨Î»
            RegScanner.RegEditGo.GoTo(key, valueName);
        }

        /// <summary>
        /// ·â×°¿Ø¼þÑ¡ÔñÐÔ¸Ä±äÊÂ¼þ,·â×°¿Ø¼þ±»Ñ¡ÖÐºó½«¿ªÆô¡°È«²¿¼ÓÎÞÓÃ³öÀ´¡±°´Å¥
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="bCheck">ÆäÖµÊÇ·ñ±»Ñ¡ÖÐ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_CheckedChange
        (
            ScanResultItem sender,
            bool bCheck
        )
        {
            // Ñ¡ÖÐµÄ×¢²á±íÏî¼ûÕûÐÐÑ¡ÖÐ¼ÇÂ¼
            sender.GetDataRowView.Row["Selected"] = bCheck;
            // EndEdit commits the change to the row, so filters and later scans of the table see
            // the new value.
            sender.GetDataRowView.EndEdit();

            // Unticking may leave nothing ticked, so the Clean state is recomputed from the table,
            // and select-all can no longer be fully checked. Ticking always leaves at least one
            // row ticked, so Clean is simply enabled.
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
        /// ·â×°¿Ø¼þ½øÈëÊÂ¼þ,ÓÃÓÚ¿ØÖÆÐ£×¼°ü×°¿Ø¼þµÄÌõÄ¿ÊÇ·ñ±»Ñ¡ÖÐ
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void scanResultItem1_MouseEnter
        (
            object sender,
            EventArgs e
        )
        {
            // ÉèÖÃ¹ö¶¯ÌõÊÇ·ñ¿É¼û
            m_VScrollBarEnabled = true;
        }

        /// <summary>
        /// ¹ö¶¯Ìõ³ö¿ªÊÂ¼þ,Éè¶¨Ð£×¼°ü×°¿Ø¼þ±»Ñ¡ÖÐ¿É¼û
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_MouseLeave
        (
            object sender,
            EventArgs e
        )
        {
            // ÉèÖÃ¹ö¶¯Ìõ²»¸øÐ£×¼°ü×°¿Ø¼þ±»Ñ¡ÖÐµÄÌõÄ¿Ê¹Óà
            m_VScrollBarEnabled = false;
        }

        /// <summary>
        /// Ö§³Ö¹ö¶¯ÂÖµÄÊÂ¼þ,
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void panDetail_MouseWheel
        (
            object sender,
            MouseEventArgs e
        )
        {
            // The wheel only scrolls while the pointer is over an item or the bar, and only when
            // the bar is shown.
            if (!m_VScrollBarEnabled || !vScrollBar1.Visible)
            {
                return;
            }

            // Divide the movement by 120 to position the cursor an index for following calculation¡£
            int iScrollCount = -e.Delta / 120;
            // A wheel notch reports a Delta of 120, so one notch moves one row. The sign is
            // flipped so that wheeling down (Delta -120) gives +1 and moves to later rows.
            int iNewValue = vScrollBar1.Value + iScrollCount;
            // The value is clamped to Minimum and Maximum before it is assigned, so a fast wheel
            // spin cannot push it out of range.
            iNewValue = iNewValue > vScrollBar1.Maximum ? vScrollBar1.Maximum : iNewValue;
            iNewValue = iNewValue < vScrollBar1.Minimum ? vScrollBar1.Minimum : iNewValue;

            vScrollBar1.Value = iNewValue;
        }

        /// <summary>
        /// ¹ö¶¯Ìõ½øÈëÊÂ¼þ
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_MouseEnter
        (
            object sender,
            EventArgs e
        )
        {
            // ÉèÖÃ¹ö¶¯Ìõ¿É¼û
            m_VScrollBarEnabled = true;
        }

        /// <summary>
        /// ¹ö¶¯Ìõ¸Ä±äÊÂ¼þ,´¥·¢¼ÆÊ±Æ÷Ò»´ÎÊÂ¼þ
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void vScrollBar1_ValueChanged
        (
            object sender,
            EventArgs e
        )
        {
            // Scrolling only starts the timer. The seven slots are refilled on the next tick, not
            // on every value change.
            Application.DoEvents();
            timer1.Start();
        }

        /// <summary>
        /// ¸ú¹ö¶¯Ìõ¸Ä±äÊÂ¼þÅäºÏ,ÒÔ±ÜÃâ¹ö¶¯Ê±¸¡Ôì,¶¨Ê±Ò»¶Îºä¶Ñ²Ù×÷
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void timer1_Tick
        (
            object sender,
            EventArgs e
        )
        {
            // The timer is stopped first, so each change repaints once rather than on every
            // interval.
            timer1.Stop();

            // The bar value is used directly as the index of the first row shown.
            int iRowIndex = vScrollBar1.Value;
            Application.DoEvents();

            ShowData(iRowIndex);

            // ±¾¶«Î÷±ØÐë¼Ó,·ñÔòÁ¢¿Ì»æÖÆ
            this.Refresh();
        }

        /// <summary>
        /// ½«½á¹ûÏÔÊ¾³öÀ´
        /// </summary>
        /// <param name="iRowIndex">´Ó×Ô¼ºÍ·¿ªÊ¼µÄÐÐË÷ÒýÖµ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void ShowData
        (
            int iRowIndex
        )
        {
            // ÉÏÑ­»·µÄÖÕÖ¹ÐÐ£¨³¬½ç£©
            if (iRowIndex >= m_ScanResultView.Count)
            {
                // A start index past the end of the view hides all seven slots.
                SetScanItemVisible(0);

                return;
            }

            // Ò»
            scanResultItem1.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem1.Visible = true;

            // ¶þ
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                // From here on, a slot with no row left hides itself and every slot after it. For
                // example, 9 rows shown from index 7 fill slots 0 and 1 and hide slots 2 to 6.
                SetScanItemVisible(1);

                return;
            }

            scanResultItem2.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem2.Visible = true;

            // Èý
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(2);

                return;
            }

            scanResultItem3.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem3.Visible = true;

            // ËÄ
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(3);

                return;
            }

            scanResultItem4.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem4.Visible = true;

            // Îå
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(4);

                return;
            }

            scanResultItem5.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem5.Visible = true;

            // Áù
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(5);

                return;
            }

            scanResultItem6.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem6.Visible = true;

            // Æß
            iRowIndex ++;

            if (iRowIndex >= m_ScanResultView.Count)
            {
                SetScanItemVisible(6);

                return;
            }

            scanResultItem7.SetText(m_ScanResultView[iRowIndex]);
            scanResultItem7.Visible = true;
        }

        /// <summary>
        /// °ÑÃ»ÓÐÊý¾ÝµÄµ¥Ôª¿Ø¼þÒþ²Ø£¬²¢Çå¿ÕÕâÐ©¿Ø¼þÊý¾Ý£¬¼ÓÈë»Øµ÷±äÁ¿±í
        /// </summary>
        /// <param name="iStartIndex"></param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetScanItemVisible
        (
            int iStartIndex
        )
        {
            // Hides slots from iStartIndex through the end of the seven-item array. An index of 7
            // or more hides nothing.
            for (int i = iStartIndex; i < m_arrScanResultItem.Length; i++)
            {
                m_arrScanResultItem[i].Visible = false;
            }
        }

        /// <summary>
        /// ÖÆ×÷×ó²à¶¯Ì¬Á´½ÓÁÐ±í
        /// </summary>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        protected override void OnLoad
        (
            EventArgs e
        )
        {
            // The list is filled before base.OnLoad, so Load subscribers already see the
            // categories.
            AddSection();
            base.OnLoad(e);
        }

        // ×ó²à¶¯Ì¬Á´½ÓÁÐ±í
        /// <summary>
        /// Ìí¼ÓÒ»²¿·ÖÊý¾Ýµ½ÁÐ±íÓÒ²à
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void AddSection()
        {
            // Õû×¢²á±í×¢²áÏî

            ListViewItemAdv item = new ListViewItemAdv();
            item.ForeColor = Color.Red;
            item.ImageKey = "spyScan.ico";
            // "GroupDownloadkey" marks the all-results entry. The selection handler matches this
            // exact string to clear the filter.
            item.OriginalText = "GroupDownloadkey";
            item.Text = Language.GetStringScanUC("ListViewItem" + item.OriginalText);
            // The total is read before any category filter is applied, so this first entry counts
            // every row in the view as passed in.
            item.Text += " : " + m_ScanResultView.Count.ToString();
            this.lstScanItem.Items.Add(item);
            // The entry is selected before the SelectedIndexChanged handler is attached at the end
            // of AddSection, so this selection does not re-run filtering.
            item.Selected = true;

            // One list entry is added per section type returned, in that order.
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
                // The filter is set here only to count the rows of each category. It is cleared
                // after the loop so the view shows all results again.
                m_ScanResultView.RowFilter = "SectionName='" + strSectionName + "'";
                if (m_ScanResultView.Count > 0)
                {
                    item.ImageKey = "spyScanSafe.ico";
                    item.ForeColor = Color.Red;
                    item.Text += " : " + m_ScanResultView.Count.ToString();
                }
                this.lstScanItem.Items.Add(item);
            }

            // »Ö¸´»ù±¾ÊÓÍ¼£¬È«²¿½á¹û¸ø³öÀ´
            m_ScanResultView.RowFilter = null;

            // Èç¹ûÕûÂÛÎÄÄ³ÏîÊÇÑ¡ÖÐµÄ£¬É¨Ãèµ½µÄ·ÖÀà½á¹ûÖÐ¶¼Ó¦¸ÃÊÇÒÑÑ¡ÖÐµÄ£¬Èç¹ûÓÐÊ£Óà£¬ÔòÁ¢¿Ì±»È¡Ïû
            SetupCleanButtonState();

            // ÏÈÏÔÊ¾ÊÓÍ¼µÄÇ°Æß¸ö½á¹û
            ShowData(0);

            // ±¾¶«Î÷±ØÐë¼Óµ½ÕâÀïÐÂ¿ÉÏÔÊ¾ÆÁÄ»
            this.Refresh();

            // ×ó²à¹ö¶¯ÏîÑ¡ÔñÊÂ¼þ
            this.lstScanItem.SelectedIndexChanged += new EventHandler(lstScanItem_SelectedIndexChanged);
        }

        /// <summary>
        /// °´ÕÕµ±Ç°ÊÓÍ¼½á¹ûÊ¹Çå³ýÓÃµÄÆ½Ãæ°´Å¥Êµ±
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetupCleanButtonState()
        {
            bool bChecked = false;

            // This walks Table.Rows, not the view, so ticked rows hidden by the current category
            // filter still keep Clean enabled.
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
        /// ÖØÐÂÉèÖÃÄý½á°´Å¥ÊôÐÔĞëÒªÊ±
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void SetupSelectAllButtonState()
        {
            int iTotalChecked = 0;

            DataRowView dr;
            foreach (DataRowView dataRowView in m_ScanResultView)
            {
                dr = dataRowView;
                if (Convert.ToBoolean(dr.Row["Selected"]))
                {
                    iTotalChecked ++;
                }
            }

            // The select-all box shows checked only when every row in the current view is ticked.
            // An empty view would count as all ticked (0 < 0 is false), but the caller skips this
            // when Count is below 1.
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
        /// ÖØÐÂÉèÖÃÄý½á°´Å¥ÊôÐÔĞëÒªÊ±
        /// </summary>
        /// <param name="bChecked">°´Å¥ÊôÐÔ</param>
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
        /// ×ó²à¹ö¶¯ÏîÑ¡ÔñÊÂ¼þ
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void lstScanItem_SelectedIndexChanged
        (
            object sender,
            EventArgs e
        )
        {
            // FocusedItem can be null when the selection changes, and then there is nothing to
            // filter on.
            if (lstScanItem.FocusedItem == null)
            {
                return;
            }

            string strRowFilter = 
                (lstScanItem.FocusedItem as ListViewItemAdv).OriginalText;

            // The all-results entry clears the filter. Every other entry filters on its section
            // name.
            if (strRowFilter.Equals("GroupDownloadkey"))
            {
                m_ScanResultView.RowFilter = string.Empty;
            }
            else
            {
                m_ScanResultView.RowFilter = "SectionName='" + strRowFilter + "'";
            }

            // È¡Ïû¹ö¶¯ÊÂ¼þ
            vScrollBar1.ValueChanged -= vScrollBar1_ValueChanged;

            // ÍÏ×§°´Å¥
            if (m_ScanResultView.Count < 8)
            {
                // With seven rows or fewer, everything fits on one page, so the bar is pinned to
                // 0. The ValueChanged handler is detached above, so these writes do not start the
                // timer.
                vScrollBar1.Maximum = 0;
                vScrollBar1.Value = 0;
            }
            else
            {
                // The maximum is the first row of the last full page of seven. For example, 20
                // rows give a maximum of 13, and that page shows rows 13 to 19.
                vScrollBar1.Maximum = m_ScanResultView.Count - 7;
                vScrollBar1.Value = 0;
            }

            // ÄÚÈÝÎÞ½á¹û
            if (m_ScanResultView.Count < 1)
            {
                // ¼ÓÎÞÓÃ°´Å¥
                btnClean.Enabled = false;

                // È«²¿Ñ¡ÔñÖ¸Ê¾
                chkSelectAll.Enabled = false;
            }
            else
            {
                // È«²¿Ñ¡ÔñÖ¸Ê¾
                chkSelectAll.Enabled = true;

                // ÖØÐÂÉèÖÃÄý½á°´Å¥ÊôÐÔĞëÒªÊ±
                SetupSelectAllButtonState();
            }

            // °´ÕÕµ±Ç°ÊÓÍ¼½á¹ûÊ¹Çå³ýÓÃµÄÆ½Ãæ°´Å¥Êµ±
            SetupCleanButtonState();

            // ²É¼¯½á¹û²¢²ÅÆÔÀ¼
            ShowData(0);

            // ±¾¶«Î÷±ØÐë¼Ó,·ñÔòÁ¢¿ÌË¢ÐÂ,²¢²»ÆÕ¼°
            this.Refresh();

            // »Ö¸´¹ö¶¯ÊÂ¼þ
            vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
        }

        /// <summary>
        /// ¼ÓÎÞÓÃ°´Å¥
        /// </summary>
        /// <param name="sender">·¢ËÍÊÂ¼þÕßÊµÏÖ</param>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿ÚÊµÏÖ</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void btnClean_Click
        (
            object sender,
            EventArgs e
        )
        {
            // ÓÐÐ§×¢²á
            if (CMM.RegisterUser)
            {
                // Setting DialogResult closes the modal form and reports OK to the caller. For an
                // unregistered user, the form stays open behind the register dialog.
                this.DialogResult = DialogResult.OK;
            }
            // ÓÃ»§Î´×¢²á,Î´×¢²áÔòÅ×³ö×¢²á´°¿Ú
            else
            {
                new RegisterForm().ShowDialog();
            }
        }

        /// <summary>
        /// È«²¿Ñ¡Ôñ£¬È«²¿È¡ÏûÑ¡Ôñ¿Ø¼þ
        /// </summary>
        /// <param name="e">ÊÂ¼þ²ÎÊýÀà½Ó¿Ú</param>
        [System.Reflection.Obfuscation(Exclude=true)]
        private void chkSelectAll_CheckedChange
        (
            EventArgs e
        )
        {
            bool bChecked = chkSelectAll.Checked;

            // Ñ¡ÖÐµÄ×¢²á±íÏî¼ûÕûÐÐÑ¡ÖÐ¼ÇÂ¼
            foreach (DataRowView dr in m_ScanResultView)
            {
                // Only rows visible under the current filter are changed. Other categories keep
                // their ticks.
                dr.Row["Selected"] = bChecked;
                dr.EndEdit();
            }

            // ¸æËË¸±¿â,Ñ¡°Ñ°ÑËüÇå³ýµôÊÇ¸³Óè¿Í»§¡°È«²¿¼ÓÎÞÓÃ³öÀ´¡±ÒåÎñ
            foreach (ScanResultItem item in m_arrScanResultItem)
            {
                // The seven visible slots are updated too, since they hold their own Checked
                // state.
                item.Checked = bChecked;
            }

            if (bChecked)
            {
                btnClean.Enabled = true;
            }
            else
            {
                bool bEnableBtnClean = false;

                // Clearing the ticks touches only rows in the filtered view. Ticked rows in other
                // categories must still enable Clean, so the whole table is searched.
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

        // ×ó²à¶¯Ì¬Á´½ÓÁÐ±í
        /// <summary>
        /// ×ó²à¶¯Ì¬Á´½ÓÁÐ±íÏîÄ¿Àà
        /// </summary>
        private class ListViewItemAdv : ListViewItem
        {
            // ÏîÄ¿Âß¼­
            /// <summary>
            /// ÏîÄ¿Ìí¼ÓÊÂ¼þÎÄ×ÖÊôÐÔ
            /// </summary>
            public string OriginalText
            {
                get{ return m_OriginalText;}
                set{ m_OriginalText = value;}
            }
            // ÏîÄ¿±äÁ¿
            /// <summary>
            /// ÏîÄ¿Ìí¼ÓÊÂ¼þÎÄ×ÖÊôÐÔ
            /// </summary>
            private string m_OriginalText;
        }

        // ×ó²à¶¯Ì¬Á´½ÓÁÐ±í
        /// <summary>
        /// ·ÖÀà¹ö¶¯ÁÐ±í±äÁ¿ÊôÐÔ
        /// </summary>
        private DataView m_ScanResultView;

        /// <summary>
        /// ½á¹ûÏÔÊ¾µ¥Ôª¿Ø¼þÊý×éÊÓÍ¼
        /// </summary>
        private ScanResultItem[] m_arrScanResultItem;

        // ÊÂ¼þ±äÁ¿
        // ×÷ÓÃ:ÓÃÓÚ¿ØÖÆ×¢²á±íÏî±»Ñ¡ÖÐÊôÐÔ¿É¼ûÉè¶¨
        /// <summary>
        /// ¹ö¶¯Ìõ¿É¼ûÊôÐÔ¿É¼ûÉè¶¨
        /// </summary>
        private bool m_VScrollBarEnabled;
    }
}
