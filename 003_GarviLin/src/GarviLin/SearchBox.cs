/*
 * A search box control. A placeholder label sits over a hidden text box, and a button's image
 * switches between Ico and CancelIco depending on whether text is present. Clicking the control
 * shows and focuses the text box. Every keypress or text change restarts a 300 ms timer, and its
 * tick invokes the handler stored by AddSeachButClick, so the search runs after typing pauses.
 * AddSeachButClick, Ico and CancelIco need to be set before the user types, because the tick and
 * the text-change code use them directly.
 */
using AdbTools;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarviLin
{
    public partial class SearchBox : UserControl
    {
        //首先一段显示区域代码  
        private Point[] RegionPoint = null;

        public SearchBox()
        {
            InitializeComponent();
            this.Lab_search.Text = StaticConstantWordage.SB_Lab_search;
            NewBard();
        }
        /// <summary>
        /// Builds an eight-point polygon that trims one or two pixels off each corner and uses it
        /// as the control's Region. The points are computed once, from the size at construction: at
        /// 248x27 they include (0,25), (1,27) and (246,27). Later resizes reuse the cached points.
        /// </summary>
        private void NewBard()
        {
            if (RegionPoint == null)
            {
                RegionPoint = new Point[8];
                RegionPoint[0] = new Point(1, 0);
                RegionPoint[1] = new Point(0, 1);
                RegionPoint[2] = new Point(0, Height - 2);
                RegionPoint[3] = new Point(1, Height);
                RegionPoint[4] = new Point(Width - 2, Height);
                RegionPoint[5] = new Point(Width, Height - 2);
                RegionPoint[6] = new Point(Width, 1);
                RegionPoint[7] = new Point(Width - 2, 0);
            }
            System.Drawing.Drawing2D.GraphicsPath RegionGpath = new System.Drawing.Drawing2D.GraphicsPath();
            RegionGpath.AddPolygon(RegionPoint);
            this.Region = new Region(RegionGpath);
        }

        /// <summary>  
        /// 获取关键字  
        /// </summary>  
        public string GetText
        {
            get
            {
                // Lowercases on read, so callers get a case-folded keyword, while the setter
                // stores text unchanged.
                return AT_Text.Text.ToLower();
            }
            set
            {
                AT_Text.Text = value;
            }
        }

        private Bitmap ico;
        private Rectangle br;
        public Bitmap Ico
        {
            get { return ico; }
            set
            {
                ico = value;
                if (ico != null)
                {
                    Tb_Click.UpdateImage(ico, ico.Height);
                }
            }
        }

        private Bitmap cancelIco;

        public Bitmap CancelIco
        {
            get { return cancelIco; }
            set { cancelIco = value; }
        }
        EventHandler ClickHandler;
        /// <summary>
        /// Also subscribes the handler to the button's Click, after Tb_Click_Click, so a button
        /// click clears the text first and then searches. The clear restarts the timer, so a second
        /// search follows 300 ms later. Only the last registered handler is invoked by the timer.
        /// </summary>
        public void AddSeachButClick(EventHandler _ClickHandler)
        {
            ClickHandler = _ClickHandler;
            Tb_Click.Click += ClickHandler;
        }

        private void SearchBox_Click(object sender, EventArgs e)
        {
            if (!AT_Text.Visible)
            {
                AT_Text.Visible = true;
                AT_Text.Focus();
            }
        }

        #region 隐藏光标

        /// <summary>
        /// 隐藏指定控件的光标（仅对TextBox、RichTextBox等文本框类控件有效）
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public extern static bool HideCaret(IntPtr hWnd);

        #endregion 隐藏光标

        private void SearchBox_Load(object sender, EventArgs e)
        {
        }

        private void Tb_Click_Click(object sender, EventArgs e)
        {
            Tb_Click.UpdateImage(ico, ico.Height);
            AT_Text.Text = string.Empty;
            AT_Text.Focus();
        }

        private void AT_Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turning the timer off and on restarts its countdown, so each keystroke pushes the
            // tick 300 ms further out.
            timer1.Enabled = false;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The sender passed on is the timer, not the button.
            ClickHandler.Invoke(sender, new EventArgs());
            timer1.Enabled = false;
        }

        private void AT_Text_Enter(object sender, EventArgs e)
        {
            Lab_search.Visible = false;
        }

        private void AT_Text_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AT_Text.Text))
            {
                Lab_search.Visible = true;
            }
        }

        private void Lab_search_Click(object sender, EventArgs e)
        {
            AT_Text.Select();
            AT_Text.Focus();
        }

        private void AT_Text_TextChanged(object sender, EventArgs e)
        {
            // A non-empty box shows CancelIco, which the button's click handler then uses to clear
            // the text.
            if (!AT_Text.Text.Equals(string.Empty))
            {
                Tb_Click.UpdateImage(CancelIco, CancelIco.Height);
            }
            else
            {
                Tb_Click.UpdateImage(ico, ico.Height);
            }

            timer1.Enabled = false;
            timer1.Enabled = true;
        }

        private void SearchBox_Leave(object sender, EventArgs e)
        {
            // Hides the text box caret when focus leaves the whole control.
            HideCaret(AT_Text.Handle);
        }

        private void Tb_Click_Load(object sender, EventArgs e)
        {
        }
    }
}
