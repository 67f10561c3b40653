/*
 * Renders one row of a software list: name, size and version labels, a checkbox, an optional icon
 * and an uninstall panel that starts hidden. The constructor fills the labels and uses AdbHelper
 * to format the size. SoftItem_Paint draws the background from two flags: ifEnter, which the
 * mouse-enter and mouse-leave handlers toggle before invalidating, and BeSelect. GetIco loads the
 * icon on a background thread and queues a repaint back on the UI thread. Clicks on any of the
 * three labels raise ClickEvent, and checkbox clicks keep the owning SoftListControl's
 * SelectedItems in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using AdbTools;
using AlphaUtils;

namespace GarviLin
{
    public partial class SoftItem : UserControl
    {
        private bool ifEnter = false;
        private bool systemSoft = false;
        /// <summary>
        /// Handlers live in the private delegate q, and add and remove are synchronized so
        /// concurrent subscriptions cannot interleave. The event is raised only by Lab_Name_Click,
        /// which InitializeComponent wires to the name, size and version labels.
        /// </summary>
        public event ClickHandle ClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { q += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { q -= value; }
        }
        private string softname = null;
        public string Softname
        {
            get { return softname; }
            set { softname = value; }
        }
        public bool SystemSoft
        {
            get { return systemSoft; }
            set { systemSoft = value; }
        }
        private bool haveClickEventHandler = false;
        public bool HaveClickEventHandler
        {
            get { return haveClickEventHandler; }
            set { haveClickEventHandler = value; }
        }
        private string apkClientPath = null;
        public string ApkClientPath
        {
            get { return apkClientPath; }
            set { apkClientPath = value; }
        }
        /// <summary>
        /// Owning list whose SelectedItems ItemCheck_Click updates, so it must be set before the
        /// checkbox can be clicked.
        /// </summary>
        private SoftListControl slc = null;
        public SoftListControl Slc
        {
            get { return slc; }
            set { slc = value; }
        }
        private string apkName = null;
        public string ApkName
        {
            get { return apkName; }
            set { apkName = value; }
        }
        private bool beSelect = false;
        public bool BeSelect
        {
            get { return beSelect; }
            set { beSelect = value; }
        }

        private DataTable perssion = null;
        public DataTable Perssion
        {
            get { return perssion; }
            set { perssion = value; }
        }
        /// <summary>
        /// 权限信息
        /// </summary>
        Dictionary<string, string> perssionDic = new Dictionary<string, string>();
        public Dictionary<string, string> PerssionDic
        {
            get { return perssionDic; }
            set { perssionDic = value; }
        }

        /// <summary>
        /// _softname must not be null because its Length is read. Names longer than 12 characters
        /// are cut for the label while softname keeps the full text, so a 15-character name shows
        /// only its first 12. An empty size leaves Lab_Size with the text set in
        /// InitializeComponent.
        /// </summary>
        public SoftItem(string _softname, string size, string ver, string _apkName, bool _systemsoft)
        {
            InitializeComponent();
            softname = _softname;
            if (softname.Length > 12)
            {
                Lab_Name.Text = softname.Substring(0, 12);
            }
            else
            {
                Lab_Name.Text = softname;
            }
            if (size != string.Empty)
            {
                size = AdbTools.AdbHelper.GetSizeByString(size);
                // A formatted result of exactly "0KB" is displayed as "1KB" instead.
                if (size.Equals("0KB"))
                {
                    size = "1KB";
                }
                Lab_Size.Text = size;
            }
            Lab_Ver.Text = ver;
            systemSoft = _systemsoft;
            // InitializeComponent already starts the panel hidden, and system items keep it hidden
            // here.
            if (systemSoft)
            {
                 Pan_Uninstll.Visible = false;
            }
           apkName = _apkName;
           // Lets a handler of the delete button get back to the row it belongs to through the
           // sender's Tag.
           TB_Delete.Tag = this;
           // Double buffering prevents flicker, because every hover change calls Invalidate and
           // the whole row is repainted.
           this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
           this.UpdateStyles();
 
        }
      

        private void SoftItem_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.Empty;
            // Unselected rows only change BackColor: light yellow while hovered, white otherwise.
            // Selected rows paint a vertical green gradient over the whole client area instead.
            if (!beSelect)
            {
                if (ifEnter)
                {
                    c = Color.FromArgb(248, 244, 209);
                }
                else
                {
                    c = Color.FromArgb(255, 255, 255);
                }
                this.BackColor = c;
            }
            else
            {
                System.Drawing.Drawing2D.LinearGradientBrush linearBrush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, Color.FromArgb(139, 196, 89), Color.FromArgb(92, 149, 42), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(linearBrush, this.ClientRectangle);
            }
            
            Color c2 = Color.FromArgb(234, 234, 234);
            SolidBrush s = new SolidBrush(c2);
            Pen p = new Pen(s,1);
            // Draws a one-pixel separator along the bottom row of pixels, from x 0 to Width-1.
            e.Graphics.DrawLine(p, new Point(0, this.Height - 1), new Point(this.Width-1, this.Height - 1));
            if (ico != null)
            {
                // At the designer height of 30 the icon is scaled to 20x20 at (40,5), leaving 5
                // pixels above and below. Any other height gets a 40x40 icon at (40,10).
                if (this.Height == 30)
                {
                    e.Graphics.DrawImage(ico, new Rectangle(40, 5, 20, 20), new Rectangle(0, 0, ico.Width, ico.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.DrawImage(ico, new Rectangle(40, 10, 40, 40), new Rectangle(0, 0, ico.Width, ico.Height), GraphicsUnit.Pixel);
                }
            }
            s.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// The enter and leave handlers on the control and its labels all share ifEnter. Invalidate
        /// schedules SoftItem_Paint to redraw with the new state.
        /// </summary>
        private void SoftItem_MouseEnter(object sender, EventArgs e)
        {
            ifEnter = true;
            this.Invalidate();
        }

        private void SoftItem_MouseLeave(object sender, EventArgs e)
        {
            ifEnter = false;
            this.Invalidate();
        }

        private void SoftItem_Load(object sender, EventArgs e)
        {
            this.ForeColor = Color.FromArgb(22, 22, 22);
            TB_Delete.UpdateImage(StaticImageTools.DeleteButton, 25);
        }

        public bool Checked
        {
            get { return ItemCheck.Checked; }
            set { ItemCheck.Checked = value; }
        }

        private string icodirname = null;
        /// <summary>
        /// Stores the directory in a field that the worker thread reads, then returns at once, so
        /// the icon appears only after the thread finishes. IsBackground lets the process exit
        /// without waiting for it.
        /// </summary>
        public void GetIco(string dirname)
        {
            icodirname = dirname;
            Thread th = new Thread(new ThreadStart(NewthreadGetIco));
            th.IsBackground = true;
            th.Start();
        }
        private void NewthreadGetIco()
        {
            // Any failure while loading the icon is swallowed. It leaves ico unchanged and
            // triggers no repaint.
            try
            {
                
                ico = new Bitmap(AdbHelper.GetIconForApk(apkName, icodirname));
            }
            catch
            {
                return;
            }
            // The worker thread must not touch the control directly, so Refresh is queued on the
            // UI thread with BeginInvoke. Without a window handle BeginInvoke would throw, so the
            // repaint is skipped and the icon shows on the next normal paint.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(this.Refresh));
            }
        }

        private Bitmap ico = null;
        public Bitmap Ico
        {
            get { return ico; }
            set { ico = value; }
        }

        private void But_UnInstall_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Runs synchronously on the calling thread and reports only whether AdbHelper returned
        /// ErrorType.NoError. The error detail itself is discarded.
        /// </summary>
        public bool UnInstall()
        {
           ErrorType e = AdbHelper.Uninstall(apkName);
           if (e != ErrorType.NoError)
           {
               return false;
           }
            return true;
        }


        private void UnInsTallSoftSecces(object sender, EventArgs e)
        {
            
        }

        private void UnInsTallSoftFailed(object sender, EventArgs e)
        {
            TB_Delete.Enabled = true;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ItemCheck_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void Lab_Name_MouseEnter(object sender, EventArgs e)
        {
            ifEnter = true;
            this.Invalidate();
            // Shows the full softname in a tooltip 50 pixels right of and 20 pixels below the
            // label, because Lab_Name may hold only the first 12 characters.
            toolTip1.Show(softname, Lab_Name,50, 20);
        }

        private void Lab_Name_MouseLeave(object sender, EventArgs e)
        {
           
        }

        private void Lab_Size_MouseEnter(object sender, EventArgs e)
        {
            ifEnter = true;
            this.Invalidate();
        }

        private void Lab_Size_MouseLeave(object sender, EventArgs e)
        {
            ifEnter = false;
            this.Invalidate();
        }

        private void Lab_Ver_MouseEnter(object sender, EventArgs e)
        {
            ifEnter = true;
            this.Invalidate();
        }

        private void Lab_Ver_MouseLeave(object sender, EventArgs e)
        {
            ifEnter = false;
            this.Invalidate();
        }

        private void SoftItem_Click(object sender, EventArgs e)
        {

        }
        public void ShowUninstallButton()
        {
            Pan_Uninstll.Visible = true;
        }
        public void HideUninstallButton()
        {
            Pan_Uninstll.Visible = false;
        }

        /// <summary>
        /// Shared click handler for the three labels. It forwards to ClickEvent subscribers with a
        /// synthetic single left click at (0,0) and delta 1, passing the row itself as sender.
        /// </summary>
        private void Lab_Name_Click(object sender, EventArgs e)
        {
            if (q != null)
            {
                q(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 1));
            }
        }

        private void ItemCheck_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked already holds the new state.
            // Setting the Checked property in code does not raise Click, so SelectedItems is not
            // updated that way.
            if (ItemCheck.Checked)
            {
                slc.SelectedItems.Add(this);
            }
            else
            {
                slc.SelectedItems.Remove(this);
            }
        }

        private void ItemCheck_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Invocation list behind ClickEvent. It is null while nobody subscribes, which is why
        /// Lab_Name_Click checks it first.
        /// </summary>
        private ClickHandle q = null;
        public delegate void ClickHandle(object sender, MouseEventArgs e);

    }
}
