/*
 * Draws a Button with a vertical two-colour gradient and a one-pixel border polygon with
 * diagonally cut corners, using colours picked from one of three mouse states. The mouse handlers
 * set buttontype and call Refresh, so Paint redraws in the new state. Resize clears the cached
 * corner points, so the next Paint rebuilds them from the new Width and Height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GarviLin
{
    public partial class JalletoButton : Button
    {
        
        /// <summary>
        /// Cached outline corners, shared by NewBard and Paint; null means they must be rebuilt
        /// from the current size.
        /// </summary>
        private Point[] RegionPoint;
        public JalletoButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clips the control's Region to the eight-point outline, so nothing outside the polygon is
        /// painted or takes mouse input; it fills the cache only when it is null, using the full
        /// Width and Height as edges.
        /// </summary>
        private void NewBard()
        {
            if (RegionPoint == null)
            {
                RegionPoint = new Point[8];
                RegionPoint[0] = new Point(2, 0);
                RegionPoint[1] = new Point(0, 2);
                RegionPoint[2] = new Point(0, (this.Height - 3));
                RegionPoint[3] = new Point(2, (this.Height));
                RegionPoint[4] = new Point((this.Width - 3), (this.Height));
                RegionPoint[5] = new Point((this.Width), (this.Height - 3));
                RegionPoint[6] = new Point((this.Width), (2));
                RegionPoint[7] = new Point((this.Width - 2), (0));

            }

            GraphicsPath oPAth = new GraphicsPath();
            oPAth.AddPolygon(RegionPoint);
            this.Region = new Region(oPAth);
        }
        int buttontype = 0;//0  常态   1  鼠标进入   其他  鼠标按下 
        private void JalletoButton_Paint(object sender, PaintEventArgs e)
        {
         
            Color cs ;
            Color ce ;
            Color cb;
            // Any value other than 0 or 1 falls to the default case; MouseDown uses 3 for the
            // pressed look.
            switch (buttontype)
            {
                case 0:
                    cs = Color.FromArgb(247,249,251);
                    ce =Color.FromArgb(217, 224, 228);
                    cb =Color.FromArgb(131, 151, 180);
                    break;
                case 1:
                    cs = Color.FromArgb(217, 224, 228);
                    ce =Color.FromArgb(247,249,251);
                    cb = Color.FromArgb(25, 175, 246);
                    break;
                default:
                    cs = Color.FromArgb(209, 223, 233);
                    ce = Color.FromArgb(167, 180, 187);
                    cb = Color.FromArgb(148, 160, 173);
                    break;
            }



            // The gradient runs top to bottom from cs to ce; the hover state swaps the two normal
            // colours, so its shading is reversed.
            LinearGradientBrush lb = new LinearGradientBrush(this.ClientRectangle, cs, ce, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(lb, this.ClientRectangle);
            // The right and bottom corners sit one pixel inside Width and Height, because a pen
            // line drawn at Width or Height would fall outside the client area; at the designer
            // size 75x24 the corners are (2,0),(0,2),(0,21),(2,23),(72,23),(74,21),(74,2),(72,0).
            if (RegionPoint == null)
            {
                RegionPoint = new Point[8];
                RegionPoint[0] = new Point(2, 0);
                RegionPoint[1] = new Point(0, 2);
                RegionPoint[2] = new Point(0, (this.Height - 3));
                RegionPoint[3] = new Point(2, (this.Height - 1));
                RegionPoint[4] = new Point((this.Width - 3), (this.Height - 1));
                RegionPoint[5] = new Point((this.Width - 1), (this.Height - 3));
                RegionPoint[6] = new Point((this.Width - 1), (2));
                RegionPoint[7] = new Point((this.Width - 3), (0));

            }

            SolidBrush sb = new SolidBrush(cb);
            Pen pn = new Pen(sb, 1);
            e.Graphics.DrawPolygon(pn, RegionPoint);
        }

        private void JalletoButton_Resize(object sender, EventArgs e)
        {
            // Clearing the cache makes Paint recompute the corners for the new size, and Refresh
            // repaints at once.
            RegionPoint = null;
            this.Refresh();
        }

        private void JalletoButton_MouseEnter(object sender, EventArgs e)
        {
            buttontype = 1;
            this.Refresh();
        }

        private void JalletoButton_MouseDown(object sender, MouseEventArgs e)
        {
            buttontype = 3;
            this.Refresh();
        }

        private void JalletoButton_MouseLeave(object sender, EventArgs e)
        {

            buttontype = 0;
            this.Refresh();
        }

        private void JalletoButton_MouseUp(object sender, MouseEventArgs e)
        {

            // Returns to the normal state even if the pointer is still over the button, so the
            // hover colours come back only after a new MouseEnter.
            buttontype = 0; ;
            this.Refresh();
        }
    }
}
