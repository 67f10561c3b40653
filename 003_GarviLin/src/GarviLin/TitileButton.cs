using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 图片按钮。UpdateImage 给出一张竖排的状态图（每个状态高 height），
    /// State1..4 分别是 普通/鼠标经过/按下/不可用 时画的状态序号，Beselect 为真时画 SelectedState。
    /// </summary>
    public partial class TitileButton : UserControl
    {
        private Bitmap image;
        private int stateHeight;
        private int stateCount;
        private bool hover;
        private bool down;

        private bool beselect;
        private ButtonType butType = ButtonType.Normal;
        private string drawText;
        private Color foreColorBeSelect = Color.White;
        private Color unableForeColor = Color.FromArgb(137, 137, 137);
        private bool ifOwnerDrawBackGround;
        private int selectedState = 1;
        private int state1 = 0;
        private int state2 = 1;
        private int state3 = 2;
        private int state4 = 3;
        private bool textCenter;
        private Point textpoint = new Point(0, 0);

        public TitileButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
        }

        #region 属性
        public bool Beselect
        {
            get { return beselect; }
            set { beselect = value; Invalidate(); }
        }

        public ButtonType ButType
        {
            get { return butType; }
            set { butType = value; }
        }

        public string DrawText
        {
            get { return drawText; }
            set { drawText = value; Invalidate(); }
        }

        public Color ForeColorBeSelect
        {
            get { return foreColorBeSelect; }
            set { foreColorBeSelect = value; Invalidate(); }
        }

        public Color UnableForeColor
        {
            get { return unableForeColor; }
            set { unableForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// 为真时按钮先用 BackColor 画自己的底色
        /// </summary>
        public bool IfOwnerDrawBackGround
        {
            get { return ifOwnerDrawBackGround; }
            set { ifOwnerDrawBackGround = value; Invalidate(); }
        }

        public int SelectedState
        {
            get { return selectedState; }
            set { selectedState = value; Invalidate(); }
        }

        public int State1
        {
            get { return state1; }
            set { state1 = value; Invalidate(); }
        }

        public int State2
        {
            get { return state2; }
            set { state2 = value; Invalidate(); }
        }

        public int State3
        {
            get { return state3; }
            set { state3 = value; Invalidate(); }
        }

        public int State4
        {
            get { return state4; }
            set { state4 = value; Invalidate(); }
        }

        public bool TextCenter
        {
            get { return textCenter; }
            set { textCenter = value; Invalidate(); }
        }

        public Point Textpoint
        {
            get { return textpoint; }
            set { textpoint = value; Invalidate(); }
        }
        #endregion

        /// <summary>
        /// 换图：image 是竖排的状态图，每个状态高 height 像素
        /// </summary>
        public void UpdateImage(Bitmap image, int height)
        {
            this.image = image;
            this.stateHeight = Math.Min(height, image.Height);
            this.stateCount = Math.Max(1, image.Height / this.stateHeight);
            Invalidate();
        }

        private int NowState()
        {
            int state;
            if (!Enabled)
                state = state4;
            else if (beselect)
                state = selectedState;
            else if (down)
                state = state3;
            else if (hover)
                state = state2;
            else
                state = state1;
            return Math.Max(0, Math.Min(state, stateCount - 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (ifOwnerDrawBackGround)
            {
                using (SolidBrush sb = new SolidBrush(BackColor))
                {
                    g.FillRectangle(sb, ClientRectangle);
                }
            }
            if (image != null)
            {
                Rectangle src = new Rectangle(0, NowState() * stateHeight, image.Width, stateHeight);
                g.DrawImage(image, ClientRectangle, src, GraphicsUnit.Pixel);
            }
            if (!string.IsNullOrEmpty(drawText))
            {
                Color c = !Enabled ? unableForeColor : (beselect ? foreColorBeSelect : ForeColor);
                if (textCenter)
                {
                    TextRenderer.DrawText(g, drawText, Font, ClientRectangle, c,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
                else
                {
                    TextRenderer.DrawText(g, drawText, Font, textpoint, c);
                }
            }
            base.OnPaint(e);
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

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
