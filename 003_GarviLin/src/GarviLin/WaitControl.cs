using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 等待动画：显示时一圈小点轮流变亮，右边有地方时画出 Text
    /// </summary>
    public class WaitControl : Control
    {
        private const int DotCount = 8;
        private readonly Timer timer = new Timer();
        private int step;

        public WaitControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            timer.Interval = 100;
            timer.Tick += delegate { step = (step + 1) % DotCount; Invalidate(); };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            timer.Enabled = Visible;
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int d = Math.Min(Width, Height);
            float r = d / 2f;
            float dot = Math.Max(2f, d / 6f);
            for (int i = 0; i < DotCount; i++)
            {
                double a = Math.PI * 2 * i / DotCount;
                float x = r + (float)Math.Cos(a) * (r - dot / 2) - dot / 2;
                float y = r + (float)Math.Sin(a) * (r - dot / 2) - dot / 2;
                int alpha = 255 - ((step - i + DotCount) % DotCount) * 220 / DotCount;
                using (SolidBrush sb = new SolidBrush(Color.FromArgb(alpha, ForeColor)))
                {
                    g.FillEllipse(sb, x, y, dot, dot);
                }
            }
            if (Width > d + 4 && !string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, new Rectangle(d + 4, 0, Width - d - 4, Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
