using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// One row of the scan details: a check box, the problem as title, the registry key and the
    /// value name, for the result row it was given.
    /// </summary>
    public class ScanResultItem : UserControl
    {
        public delegate void CheckedChangeDelegate(ScanResultItem sender, bool bChecked);
        public event CheckedChangeDelegate CheckedChange;

        private readonly CheckBoxAdv chkSelect = new CheckBoxAdv();
        private readonly System.Windows.Forms.Label labTitle = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labKey = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label labValue = new System.Windows.Forms.Label();
        private DataRowView m_DataRowView;
        private bool m_Loading;

        public ScanResultItem()
        {
            chkSelect.Bounds = new Rectangle(10, 18, 16, 18);
            labTitle.Bounds = new Rectangle(32, 4, 440, 16);
            labKey.Bounds = new Rectangle(32, 20, 440, 16);
            labValue.Bounds = new Rectangle(32, 36, 440, 16);
            labTitle.Font = new Font(this.Font, FontStyle.Bold);
            labKey.ForeColor = labValue.ForeColor = Color.FromArgb(114, 114, 114);
            labKey.AutoEllipsis = labValue.AutoEllipsis = true;
            chkSelect.CheckedChange += delegate
            {
                if (!m_Loading && CheckedChange != null)
                    CheckedChange(this, chkSelect.Checked);
            };
            foreach (Control control in new Control[] { labTitle, labKey, labValue })
            {
                control.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
                control.MouseEnter += delegate { OnMouseEnter(EventArgs.Empty); };
            }
            this.Controls.AddRange(new Control[] { chkSelect, labTitle, labKey, labValue });
        }

        public bool Checked
        {
            get { return chkSelect.Checked; }
            set { chkSelect.Checked = value; }
        }

        public string TitleText
        {
            get { return labTitle.Text; }
            set { labTitle.Text = value; }
        }

        public string KeyText
        {
            get { return labKey.Text; }
            set { labKey.Text = value; }
        }

        public string ValueText
        {
            get { return labValue.Text; }
            set { labValue.Text = value; }
        }

        public DataRowView GetDataRowView
        {
            get { return m_DataRowView; }
        }

        /// <summary>Shows a row of the scan results table.</summary>
        public void SetText(DataRowView dataRowView)
        {
            m_Loading = true;
            m_DataRowView = dataRowView;
            this.Checked = Convert.ToBoolean(dataRowView["Selected"]);
            this.TitleText = dataRowView["Problem"].ToString();
            this.KeyText = dataRowView["RegPath"].ToString();
            this.ValueText = dataRowView["FileName"].ToString();
            m_Loading = false;
        }
    }
}
