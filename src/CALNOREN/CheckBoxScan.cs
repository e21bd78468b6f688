using System.Drawing;

namespace CALNOREN
{
    /// <summary>
    /// The check box of a scan section: while the section is scanned and after, its box shows the
    /// section's state (working, danger: errors found, safety: none) instead of the tick.
    /// </summary>
    public class CheckBoxScan : CheckBoxAdv
    {
        private enum ScanState { Normal, Working, Danger, Safety }
        private ScanState m_State = ScanState.Normal;

        /// <summary>The section's caption without the count that a scan appends.</summary>
        public string OriginalText { get; set; }

        public void ShowWorkingImg() { SetState(ScanState.Working); }
        public void ShowDangerImg() { SetState(ScanState.Danger); }
        public void ShowSafetyImg() { SetState(ScanState.Safety); }
        public void ShowNormal() { SetState(ScanState.Normal); }

        private void SetState(ScanState state)
        {
            m_State = state;
            Invalidate();
        }

        protected override void DrawBox(Graphics g)
        {
            if (m_State == ScanState.Normal)
            {
                base.DrawBox(g);
                return;
            }
            Color color = m_State == ScanState.Working ? Color.FromArgb(255, 160, 0) : m_State == ScanState.Danger ? Color.Red : Color.FromArgb(44, 143, 13);
            using (Brush brush = new SolidBrush(color))
                g.FillEllipse(brush, BoxBounds);
            string strMark = m_State == ScanState.Working ? "…" : m_State == ScanState.Danger ? "!" : "✓";
            using (Font font = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Bold))
            {
                SizeF size = g.MeasureString(strMark, font);
                g.DrawString(strMark, font, Brushes.White, BoxBounds.X + (BOX_SIZE - size.Width) / 2, BoxBounds.Y + (BOX_SIZE - size.Height) / 2);
            }
        }
    }
}
