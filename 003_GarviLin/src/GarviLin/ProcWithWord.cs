using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 进度条的画法：Linear 单色(BeginLinearGradient)，LinearGradien 渐变
    /// </summary>
    public enum PrcType
    {
        Linear,
        LinearGradien
    }

    /// <summary>
    /// 进度文字：Off 不显示，Prc 百分比，Sum 当前数/总数
    /// </summary>
    public enum ShowTextStatly
    {
        Off,
        Prc,
        Sum
    }

    /// <summary>
    /// 带文字的进度条。NowIndex 每次改变触发 TaskProgress，到达 Sum 时触发 TaskComplete。
    /// </summary>
    public class ProcWithWord : Control
    {
        private Color beginLinearGradient = Color.FromArgb(139, 196, 89);
        private Color endLinearGradient = Color.FromArgb(92, 149, 42);
        private Color indexColor = Color.Red;
        private Bitmap bitForImageStaly;
        private int nowIndex;
        private int sum = 100;
        private PrcType pt = PrcType.LinearGradien;
        private bool showText = true;
        private ShowTextStatly showTextStaly = ShowTextStatly.Prc;

        /// <summary>
        /// 进度条所在的任务行
        /// </summary>
        public ListViewItem item;

        public event EventHandler TaskComplete;
        public event EventHandler TaskProgress;

        public ProcWithWord()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region 属性
        public Color BeginLinearGradient
        {
            get { return beginLinearGradient; }
            set { beginLinearGradient = value; Invalidate(); }
        }

        public Color EndLinearGradient
        {
            get { return endLinearGradient; }
            set { endLinearGradient = value; Invalidate(); }
        }

        /// <summary>
        /// 进度文字的颜色
        /// </summary>
        public Color IndexColor
        {
            get { return indexColor; }
            set { indexColor = value; Invalidate(); }
        }

        /// <summary>
        /// 不为空时已完成部分用这张图拉伸画出
        /// </summary>
        public Bitmap BitForImageStaly
        {
            get { return bitForImageStaly; }
            set { bitForImageStaly = value; Invalidate(); }
        }

        public int NowIndex
        {
            get { return nowIndex; }
            set
            {
                int old = nowIndex;
                nowIndex = value;
                MethodInvoker changed = delegate
                {
                    Invalidate();
                    if (old != value && TaskProgress != null)
                    {
                        TaskProgress(this, EventArgs.Empty);
                    }
                    if (sum > 0 && old < sum && value >= sum && TaskComplete != null)
                    {
                        TaskComplete(this, EventArgs.Empty);
                    }
                };
                // 其他线程（如下载线程）设置时，重绘和事件在控件的界面线程上执行
                if (InvokeRequired && IsHandleCreated)
                    Invoke(changed);
                else
                    changed();
            }
        }

        public int Sum
        {
            get { return sum; }
            set { sum = value; Invalidate(); }
        }

        public PrcType Pt
        {
            get { return pt; }
            set { pt = value; Invalidate(); }
        }

        public bool ShowText
        {
            get { return showText; }
            set { showText = value; Invalidate(); }
        }

        public ShowTextStatly ShowTextStaly
        {
            get { return showTextStaly; }
            set { showTextStaly = value; Invalidate(); }
        }
        #endregion

        /// <summary>
        /// TaskProgress 的订阅数
        /// </summary>
        public int TaskProgressSum()
        {
            EventHandler h = TaskProgress;
            return h == null ? 0 : h.GetInvocationList().Length;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = ClientRectangle;
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, rc);
            }
            int w = 0;
            if (sum > 0)
            {
                w = (int)((long)rc.Width * Math.Max(0, Math.Min(nowIndex, sum)) / sum);
            }
            if (w > 0 && rc.Height > 0)
            {
                Rectangle done = new Rectangle(rc.X, rc.Y, w, rc.Height);
                if (bitForImageStaly != null)
                {
                    g.DrawImage(bitForImageStaly, done);
                }
                else if (pt == PrcType.LinearGradien)
                {
                    using (LinearGradientBrush lgb = new LinearGradientBrush(rc, beginLinearGradient, endLinearGradient, LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(lgb, done);
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(beginLinearGradient))
                    {
                        g.FillRectangle(sb, done);
                    }
                }
            }
            if (showText && showTextStaly != ShowTextStatly.Off)
            {
                string text;
                if (showTextStaly == ShowTextStatly.Sum)
                    text = nowIndex + "/" + sum;
                else
                    text = (sum > 0 ? (int)((long)nowIndex * 100 / sum) : 0) + "%";
                TextRenderer.DrawText(g, text, Font, rc, indexColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            base.OnPaint(e);
        }
    }
}
