/*
 * Groups scan-option check boxes in one panel and reports whether any is ticked. The designer
 * wires every CheckBoxScan child to one shared handler, which raises SelectItem with true if at
 * least one is checked. SelectAll, SelectedItemCount and ResetItem walk the same Controls
 * collection, so hidden or disabled boxes are included.
 */
using System;
using System.Windows.Forms;

namespace CALNOREN
{
    public partial class ScanItem : UserControl
    {
        public delegate void SelectItemDelegate(bool bSelected);
        public event SelectItemDelegate SelectItem;

        public ScanItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops at the first checked box, so one ticked box gives true and none gives false.
        /// </summary>
        private void chkActivexComObjects_CheckedChange(EventArgs e)
        {
            bool bSelected = false;
            foreach (Control control in this.Controls)
            {
                if (control is CheckBoxScan && ((CheckBoxScan)control).Checked)
                {
                    bSelected = true;
                    break;
                }
            }

            // With no subscriber, the result is dropped.
            if (SelectItem != null)
            {
                SelectItem(bSelected);
            }

        }

        public void SelectAll(bool bSelected)
        {
            foreach (Control control in this.Controls)
            {
                if (control is CheckBoxScan)
                {
                    ((CheckBoxScan)control).Checked = bSelected;
                }
            }
        }

        public int SelectedItemCount
        {
            get
            {
                int nCount = 0;
                foreach (Control control in this.Controls)
                {
                    if (control is CheckBoxScan && (control as CheckBoxScan).Checked)
                    {
                        nCount++;
                    }
                }
                return nCount;
            }
        }

        /// <summary>
        /// Restores each box's display and OriginalText label but leaves its Checked state
        /// unchanged.
        /// </summary>
        public void ResetItem()
        {
            foreach (Control control in this.Controls)
            {
                if (control is CheckBoxScan)
                {
                    CheckBoxScan chkScan = control as CheckBoxScan;
                    chkScan.ShowNormal();
                    chkScan.Text = chkScan.OriginalText;
                }
            }
        }
    }
}
