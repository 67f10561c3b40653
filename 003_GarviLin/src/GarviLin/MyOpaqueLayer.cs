using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 半透明遮罩层：盖在窗体上，显示窗体当前画面并罩上一层 alpha 的 BackColor，
    /// 弹出的对话框放在它的上面。
    /// </summary>
    public class MyOpaqueLayer : Control
    {
        private int alpha;
        private bool showLoadingImage;
        private Bitmap backImage;
        private Form of;

        /// <param name="alpha">遮罩的不透明度 0-255</param>
        /// <param name="showLoadingImage">是否在中间显示正在加载的图片</param>
        public MyOpaqueLayer(int alpha, bool showLoadingImage)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.alpha = alpha;
            this.showLoadingImage = showLoadingImage;
        }

        /// <summary>
        /// 被遮住的窗体
        /// </summary>
        public Form Of
        {
            get { return of; }
            set { of = value; }
        }

        /// <summary>
        /// 重新截取被遮住窗体（没有设 Of 时为父控件）的画面作为遮罩的底图
        /// </summary>
        /// <param name="b">为 false 时已有底图就不再截取</param>
        public void GetNewBackImage(bool b)
        {
            if (!b && backImage != null)
                return;
            Control target = of != null ? (Control)of : Parent;
            if (target == null || target.ClientSize.Width <= 0 || target.ClientSize.Height <= 0)
                return;
            bool visible = Visible;
            Visible = false;
            Bitmap bmp = new Bitmap(target.Width, target.Height);
            target.DrawToBitmap(bmp, new Rectangle(0, 0, target.Width, target.Height));
            Visible = visible;
            if (backImage != null)
                backImage.Dispose();
            backImage = bmp;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (backImage != null)
            {
                g.DrawImage(backImage, 0, 0);
            }
            using (SolidBrush sb = new SolidBrush(Color.FromArgb(alpha, BackColor)))
            {
                g.FillRectangle(sb, ClientRectangle);
            }
            if (showLoadingImage)
            {
                Bitmap img = StaticImageTools.LoadingImage;
                g.DrawImage(img, (Width - img.Width) / 2, (Height - img.Height) / 2, img.Width, img.Height);
            }
            base.OnPaint(e);
        }
    }
}
