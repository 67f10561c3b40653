// Stand-in for the VCustomScrollBar library: VScrollBarEx, a skinnable vertical scroll bar control. It draws the
// up/down arrows, the channel and the thumb from its images (SetDefaultImage gives plain drawn ones), and moves by
// arrow clicks, channel clicks, thumb drags and the mouse wheel, raising Scroll.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VCustomScrollBar
{
    public class VScrollBarEx : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private int smallChange = 1;
        private int largeChange = 10;

        private bool dragging;
        private int dragOffset;
        private string overPart;
        private string downPart;

        public VScrollBarEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Width = 15;
        }

        public event ScrollEventHandler Scroll;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; if (maximum < minimum) maximum = minimum; Value = this.value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; if (minimum > maximum) minimum = maximum; Value = this.value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(minimum, Math.Min(value, MaxValue)); Invalidate(); }
        }

        public Image V_ChannelImage_Normal { get; set; }
        public Image V_DownArrowImage_Down { get; set; }
        public Image V_DownArrowImage_Normal { get; set; }
        public Image V_DownArrowImage_Over { get; set; }
        public Image V_ThumbBottomImage_Down { get; set; }
        public Image V_ThumbBottomImage_Normal { get; set; }
        public Image V_ThumbBottomImage_Over { get; set; }
        public Image V_ThumbMiddleImage_Down { get; set; }
        public Image V_ThumbMiddleImage_Normal { get; set; }
        public Image V_ThumbMiddleImage_Over { get; set; }
        public Image V_ThumbTopImage_Down { get; set; }
        public Image V_ThumbTopImage_Normal { get; set; }
        public Image V_ThumbTopImage_Over { get; set; }
        public Image V_UpArrowImage_Down { get; set; }
        public Image V_UpArrowImage_Normal { get; set; }
        public Image V_UpArrowImage_Over { get; set; }

        /// <summary>
        /// Gives every part a plain drawn image: grey channel, darker arrows and thumb, darker still under the mouse.
        /// </summary>
        public void SetDefaultImage()
        {
            Color channel = Color.FromArgb(235, 235, 235), normal = Color.FromArgb(190, 190, 190), over = Color.FromArgb(160, 160, 160), down = Color.FromArgb(120, 120, 120);
            V_ChannelImage_Normal = Fill(channel, false, false);
            V_UpArrowImage_Normal = Fill(normal, true, true);
            V_UpArrowImage_Over = Fill(over, true, true);
            V_UpArrowImage_Down = Fill(down, true, true);
            V_DownArrowImage_Normal = Fill(normal, true, false);
            V_DownArrowImage_Over = Fill(over, true, false);
            V_DownArrowImage_Down = Fill(down, true, false);
            V_ThumbTopImage_Normal = V_ThumbMiddleImage_Normal = V_ThumbBottomImage_Normal = Fill(normal, false, false);
            V_ThumbTopImage_Over = V_ThumbMiddleImage_Over = V_ThumbBottomImage_Over = Fill(over, false, false);
            V_ThumbTopImage_Down = V_ThumbMiddleImage_Down = V_ThumbBottomImage_Down = Fill(down, false, false);
            Invalidate();
        }

        private static Image Fill(Color color, bool arrow, bool up)
        {
            Bitmap bmp = new Bitmap(15, 15);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                if (arrow)
                {
                    Point[] tri = up
                        ? new[] { new Point(3, 10), new Point(11, 10), new Point(7, 5) }
                        : new[] { new Point(3, 5), new Point(11, 5), new Point(7, 10) };
                    g.FillPolygon(Brushes.Black, tri);
                }
            }
            return bmp;
        }

        private int MaxValue
        {
            get { return Math.Max(minimum, maximum - Math.Max(largeChange, 1) + 1); }
        }

        private int ArrowHeight
        {
            get { return Math.Min(Width, Height / 3); }
        }

        private Rectangle UpRect
        {
            get { return new Rectangle(0, 0, Width, ArrowHeight); }
        }

        private Rectangle DownRect
        {
            get { return new Rectangle(0, Height - ArrowHeight, Width, ArrowHeight); }
        }

        private Rectangle ChannelRect
        {
            get { return new Rectangle(0, ArrowHeight, Width, Math.Max(0, Height - 2 * ArrowHeight)); }
        }

        private Rectangle ThumbRect
        {
            get
            {
                Rectangle ch = ChannelRect;
                int range = maximum - minimum + 1;
                int h = Math.Max(Math.Min(10, ch.Height), range > 0 ? ch.Height * Math.Max(largeChange, 1) / range : ch.Height);
                h = Math.Min(h, ch.Height);
                int span = MaxValue - minimum;
                int top = span > 0 ? ch.Top + (int)((long)(ch.Height - h) * (value - minimum) / span) : ch.Top;
                return new Rectangle(0, top, Width, h);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Draw(g, V_ChannelImage_Normal, ChannelRect, SystemColors.ControlLight);
            Draw(g, Pick("up", V_UpArrowImage_Normal, V_UpArrowImage_Over, V_UpArrowImage_Down), UpRect, SystemColors.ControlDark);
            Draw(g, Pick("down", V_DownArrowImage_Normal, V_DownArrowImage_Over, V_DownArrowImage_Down), DownRect, SystemColors.ControlDark);
            Rectangle t = ThumbRect;
            int cap = Math.Min(3, t.Height / 3);
            Draw(g, Pick("thumb", V_ThumbTopImage_Normal, V_ThumbTopImage_Over, V_ThumbTopImage_Down), new Rectangle(t.X, t.Y, t.Width, cap), SystemColors.ControlDarkDark);
            Draw(g, Pick("thumb", V_ThumbMiddleImage_Normal, V_ThumbMiddleImage_Over, V_ThumbMiddleImage_Down), new Rectangle(t.X, t.Y + cap, t.Width, t.Height - 2 * cap), SystemColors.ControlDarkDark);
            Draw(g, Pick("thumb", V_ThumbBottomImage_Normal, V_ThumbBottomImage_Over, V_ThumbBottomImage_Down), new Rectangle(t.X, t.Bottom - cap, t.Width, cap), SystemColors.ControlDarkDark);
        }

        private Image Pick(string part, Image normal, Image over, Image down)
        {
            if (downPart == part && down != null) return down;
            if (overPart == part && over != null) return over;
            return normal;
        }

        private static void Draw(Graphics g, Image img, Rectangle r, Color fallback)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (img != null)
            {
                g.DrawImage(img, r);
            }
            else
            {
                using (SolidBrush b = new SolidBrush(fallback))
                {
                    g.FillRectangle(b, r);
                }
            }
        }

        private string PartAt(Point p)
        {
            if (UpRect.Contains(p)) return "up";
            if (DownRect.Contains(p)) return "down";
            if (ThumbRect.Contains(p)) return "thumb";
            if (ChannelRect.Contains(p)) return p.Y < ThumbRect.Top ? "pageup" : "pagedown";
            return null;
        }

        private void MoveTo(int newValue, ScrollEventType type)
        {
            int old = value;
            Value = newValue;
            ScrollEventHandler handler = Scroll;
            if (handler != null)
            {
                handler(this, new ScrollEventArgs(type, old, value, ScrollOrientation.VerticalScroll));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            downPart = PartAt(e.Location);
            switch (downPart)
            {
                case "up": MoveTo(value - smallChange, ScrollEventType.SmallDecrement); break;
                case "down": MoveTo(value + smallChange, ScrollEventType.SmallIncrement); break;
                case "pageup": MoveTo(value - largeChange, ScrollEventType.LargeDecrement); break;
                case "pagedown": MoveTo(value + largeChange, ScrollEventType.LargeIncrement); break;
                case "thumb": dragging = true; dragOffset = e.Y - ThumbRect.Top; break;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Rectangle ch = ChannelRect;
                int free = ch.Height - ThumbRect.Height;
                int span = MaxValue - minimum;
                if (free > 0)
                {
                    int pos = Math.Max(0, Math.Min(free, e.Y - dragOffset - ch.Top));
                    MoveTo(minimum + (int)((long)span * pos / free), ScrollEventType.ThumbTrack);
                }
                return;
            }
            string part = PartAt(e.Location);
            if (part != overPart)
            {
                overPart = part;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                MoveTo(value, ScrollEventType.ThumbPosition);
            }
            downPart = null;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            overPart = null;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            MoveTo(value - e.Delta / 120 * smallChange * 3, e.Delta > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement);
        }
    }
}
