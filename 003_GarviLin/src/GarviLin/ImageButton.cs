using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 用四张图画出 普通/经过/按下/不可用 的按钮（SelectPhone 的刷新和翻页按钮）
    /// </summary>
    public class ImageButton : Button, ISupportInitialize
    {
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private Image disabledImage;
        private bool hover;
        private bool down;

        public ImageButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Invalidate(); }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; Invalidate(); }
        }

        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; Invalidate(); }
        }

        public Image DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = normalImage;
            if (!Enabled && disabledImage != null)
                img = disabledImage;
            else if (down && downImage != null)
                img = downImage;
            else if (hover && hoverImage != null)
                img = hoverImage;
            OnPaintBackground(e);
            if (img != null)
            {
                e.Graphics.DrawImage(img, ClientRectangle);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            down = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                down = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            down = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }
}
