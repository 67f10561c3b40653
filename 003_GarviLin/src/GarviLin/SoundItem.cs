/*
 * A single row in a sound list: it shows a track's file name, singer and length, paints its own
 * background and status icons, and lets the user rename the file through AdbHelper. The
 * constructor formats the values it is given, and setters that change the look call Invalidate or
 * Refresh so Paint redraws. The parent list, held in Slc, keeps state shared by all rows: the row
 * that currently shows the play button and the list of checked rows. A rename runs on a background
 * thread, and every control it touches is reached through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using AdbTools;
using System.Drawing.Imaging;
namespace GarviLin
{
    public partial class SoundItem : UserControl
    {
        /// <summary>
        /// Raised with this row as sender when the time label, the singer label or the rename box
        /// is clicked; it is left unset when no handler is attached.
        /// </summary>
        public EventHandler ClickEvent;
        #region 从外部传入
        private int index;//歌曲的索引
        private bool ifEnter;//鼠标进入识别
        private bool beselected = false;//被选中的识别
        private string path;//文件的路径
        private Bitmap bitalBum;//专辑封面的图标
        private string muSize;//音乐文件的大小
        private string type;//文件的类型
        private string album;//专辑的信息
        private int durNu;
        private string title;//_title 标题
        private bool ifMessage = false;//mytouch生成的铃音文件
        private bool ifRing = false;//手机中已经有铃音
        private bool ifAlarm = false;//手机中已经有闹钟设置
        private string singer;//歌手
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public bool Beselected
        {
            get { return beselected; }
            // Selected rows use white text to stand out against the green gradient that Paint
            // fills; other rows use black.
            set { beselected = value;
            if (beselected)
                ForeColor = Color.White;
            else
                ForeColor = Color.Black;
            Invalidate();
            }
        }

        public string Path
        {
            get { return path; }
            // Recomputes soundname from the new path, so the displayed name always follows the
            // path.
            set { path = value;
            GetFilename(path);
            Invalidate();
            }
        }

        public Bitmap BitAlbum
        {
            get { return bitalBum; }
            set { bitalBum = value; }
        }

        public string MuSize
        {
            get { return muSize; }
            set { muSize = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Album
        {
            get { return album; }
            set { album = value; }
        }

        public int DurNu
        {
            get { return durNu; }
            set { durNu = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public bool IfMessage
        {
            get { return ifMessage; }
            // Invalidate is needed because Paint draws the message icon straight from this flag.
            set { ifMessage = value;
            Invalidate();
            }
        }

        public bool IfRing
        {
            get { return ifRing; }
            set { ifRing = value;
            Invalidate();
            }
        }

        public bool IfAlarm
        {
            get { return ifAlarm; }
            set { ifAlarm = value; 
            }
        }

        public string Singer
        {
            get { return singer; }
            set { singer = value; }
        }
        #endregion
        #region 自身
        private Color bc = Color.White;
        private string information = string.Empty;
        private string soundname;

        public string Soundname
        {
            get { return soundname; }
            set { soundname = value; }
        }
        private SoundListControl slc;//指向父页面
        private Bitmap ico;//图标
        private bool playing = false;//是否正在播放

        private int itemIndex;

        public int ItemIndex
        {
            get { return itemIndex; }
            set { itemIndex = value; }
        }
        #endregion
        #region 构造函数

        /// <summary>
        /// Slc must be assigned before the mouse or checkbox handlers run, because they dereference
        /// slc without checking it.
        /// </summary>
        public SoundItem(string _title, string _path, string duration, string _singer, string _size, string _type, string _alBum)
        {
            InitializeComponent();
            title = _title;
            // Uses the argument rather than the field, so the call may come before path is
            // assigned.
            GetFilename(_path);
            path = _path;
            // A singer longer than 12 characters is shown as its first 12 characters plus "...",
            // while the full text stays in singer.
            if (_singer.Length > 12)//留出
            {
                singer = _singer;
                Lad_Singer.Text = _singer.Substring(0, 12) + "...";
            }
            else
            {
                singer = _singer;
                Lad_Singer.Text = _singer;
            }
            muSize = _size;
            type = _type;
            album = _alBum;

            #region 转换时间格式

            // duration arrives in milliseconds and int.Parse throws on text that is not a number.
            // Example: "212000" gives 212 s, so hour 0, minute 3, second 32, formatted as
            // "00:03:32".
            durNu = int.Parse(duration);
            durNu = durNu / 1000;//以秒为单位
            int hour = durNu / 3600;//时

            int length = (durNu % 3600) / 60;//分
            int second = (durNu % 60);//秒

            String hourStr = hour.ToString();
            // Pads single-digit parts with a leading zero; an hour count of 100 or more is written
            // with all its digits.
            if (hourStr.Length == 1)
                duration = "0" + hourStr + ":";
            else
                duration = hourStr + ":";

            String minStr = length.ToString();
            if (minStr.Length == 1)
                duration += "0" + minStr + ":";
            else
                duration += (minStr + ":");

            String secStr = second.ToString();
            if (secStr.Length == 1)
                duration += "0" + secStr;
            else
                duration += secStr;
            #endregion
            Lab_Time.Text = duration;

        }

        /// <summary>
        /// Keeps only the part after the last directory separator, which Paint shows and the rename
        /// code uses to find the directory prefix.
        /// </summary>
        private void GetFilename(String _path)
        {
            string filenamestr = System.IO.Path.GetFileName(_path);
            soundname = (filenamestr);
        }
        #endregion
        #region 从外界直接引用
        public SoundListControl Slc
        {
            get { return slc; }
            set { slc = value; }
        }

        public Color Bc
        {
            get { return bc; }
            set { bc = value; }
        }

        public Bitmap Ico
        {
            get { return ico; }
            set { ico = value; }
        }
        #endregion
        #region 窗体重绘的地方
        private void SoftItem_Paint(object sender, PaintEventArgs e)//每个控件都需要这个
        {
            Color backColor = Color.Empty;
            // Selected rows get a vertical green gradient; other rows change BackColor instead,
            // pale yellow while hovered and white otherwise.
            if (beselected)
            {
                LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                                                    Color.FromArgb(139, 196, 89),
                                                    Color.FromArgb(92, 149, 42), LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(brush, ClientRectangle);
                brush.Dispose();
            }
            else
            {
                if (ifEnter)
                {
                    backColor = Color.FromArgb(248, 244, 209);
                }
                else
                {
                    backColor = Color.FromArgb(255, 255, 255);
                }
                BackColor = backColor;
            }

            if (playing)
            {
                // The playing marker sits at x=50, just right of the hidden play button at x=43.
                e.Graphics.DrawImage(StaticImageTools.PlayingBar,//画的图
                new Rectangle(50, 4, 16, 16),
                new Rectangle(0, 0, 16, 16),
                GraphicsUnit.Pixel);
            }
            if (ifMessage)
            {
                // Each status icon image holds two stacked frames: the top frame is used on a
                // selected row and the frame below it on an unselected row.
                if (beselected)
                {
                    // Status icons are placed left of the time label, 18, 36 and 54 pixels in, for
                    // message, ring and alarm, so they move along with the right-anchored label.
                    e.Graphics.DrawImage(StaticImageTools.Sound_message,//画的图
                    new Rectangle(Lab_Time.Left - 18, 6, 14, 12),
                    new Rectangle(0, 0, 14, 12),
                    GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.DrawImage(StaticImageTools.Sound_message,//画的图
                    new Rectangle(Lab_Time.Left - 18, 6, 14, 12),
                    new Rectangle(0, 12, 14, 12),
                    GraphicsUnit.Pixel);
                }
            }
            if (ifRing)
            {
                if (beselected)
                {
                    e.Graphics.DrawImage(StaticImageTools.Sound_ring,//画的图
                    new Rectangle(Lab_Time.Left - 36, 5, 11, 15),
                    new Rectangle(0, 0, 11, 15),
                    GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.DrawImage(StaticImageTools.Sound_ring,//画的图
                    new Rectangle(Lab_Time.Left - 36, 5, 11, 15),
                    new Rectangle(0, 15, 11, 15),
                    GraphicsUnit.Pixel);
                }
            }
            if (ifAlarm)
            {
                if (beselected)
                {
                    e.Graphics.DrawImage(StaticImageTools.Sound_timer,//画的图
                    new Rectangle(Lab_Time.Left - 54, 5, 13, 15),
                    new Rectangle(0, 0, 13, 15),
                    GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.DrawImage(StaticImageTools.Sound_timer,//画的图
                    new Rectangle(Lab_Time.Left - 54, 5, 13, 15),
                    new Rectangle(0, 15, 13, 15),
                    GraphicsUnit.Pixel);
                }
            }
            Color BorderColor = Color.FromArgb(234, 234, 234);
            SolidBrush friendBrush = new SolidBrush(BorderColor);
            Pen friendPen = new Pen(friendBrush, 1);
            // Draws a light one-pixel separator along the bottom edge of the row.
            e.Graphics.DrawLine(friendPen, new Point(0, Height - 1), new Point(Width - 1, Height - 1));

            // The name is only drawn while the rename box is hidden, since the box sits over the
            // same area.
            if (Tb_ChangeName.Visible == false)
            {
                string Dtstr = string.Empty;
                // Names longer than 24 characters are cut to 24 characters plus "...".
                if (soundname.Length > 24)
                {
                    Dtstr = soundname.Substring(0, 24);
                    Dtstr += "...";
                }
                else
                {
                    Dtstr = soundname;
                }

                e.Graphics.DrawString(Dtstr, Font, new SolidBrush(ForeColor), new Point(70, 3));
            }

            friendBrush.Dispose();
            friendPen.Dispose();
        }

        #endregion


        #region 鼠标进入
        private void SoftItem_MouseEnter(object sender, EventArgs e)
        {
            ifEnter = true;
            // readtoplayitem is the row that currently shows its play button; hiding that row's
            // button first means only one row shows it at a time.
            if (slc.readtoplayitem != null)
            {
                slc.readtoplayitem.Tb_Play.Hide();
            }
            // A row that is already playing keeps its playing marker and gets no play button.
            if (playing == false)
            {
                Tb_Play.Show();
            }
            slc.readtoplayitem = this;
            Refresh();
        }

        private void SoftItem_MouseLeave(object sender, EventArgs e)
        {
            ifEnter = false;
            toolTip1.Hide(this);
            Refresh();
        }

        private void SoftItem_Load(object sender, EventArgs e)
        {
            ForeColor = Color.FromArgb(22, 22, 22);
            // Loads the play icon from the images folder under the application's start-up
            // directory.
            Tb_Play.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play16x16.png"), 16);
            // Tag points back to this row, so code holding only the button can reach its item.
            Tb_Play.Tag = this;
            // Attached here rather than in the designer code, so leaving the rename box commits
            // the rename the same way Enter does.
            Tb_ChangeName.LostFocus += new EventHandler(Tb_ChangeName_LostFocus);
        }

        void Tb_ChangeName_LostFocus(object sender, EventArgs e)
        {
            // Disabling the box below can move focus away, and the Enter path also disables it;
            // the flag lets only one rename thread start for each edit.
            if (beginChangeName)
                return;
            beginChangeName = true;


            Tb_ChangeName.Enabled = false;
            Thread t = new Thread(new ThreadStart(NewThreadChangeName));
            t.IsBackground = true;
            t.Start();
        }
        #endregion

        public bool Playing
        {
            get { return playing; }
            set { playing = value;
            // Only a row that starts playing hides its play button; setting Playing to false does
            // not show the button again.
            if (playing == true)
                Tb_Play.Hide();
            Refresh();
            }
        }


        private void SoundItem_MouseHover(object sender, EventArgs e)
        {
            // Rebuilt on every hover, so the tooltip shows the current album, type, size and path.
            information = string.Empty;
            information += ("专辑: " + album + "\r\n");
            information += ("类型: " + Type + "\r\n");
            information += ("大小: " + MuSize + "\r\n");
            information += ("路径: " + path);
            // The x position is the mouse position in the parent's coordinates plus 10.
            toolTip1.Show(information, this, Parent.PointToClient(Control.MousePosition).X + 10, 10);
        }

        private bool beginChangeName = false;
        private void Tb_ChangeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys for path separators, colon, wildcards, angle brackets and space are swallowed,
            // so they never reach the box.
            if (e.KeyChar.Equals('\\') || e.KeyChar.Equals('/') || e.KeyChar.Equals(':')
                || e.KeyChar.Equals('*') || e.KeyChar.Equals('?')
                || e.KeyChar.Equals('<') || e.KeyChar.Equals('>') || e.KeyChar.Equals(' '))
            {
                e.Handled = true;
                return;
            }
            // Enter commits the rename the same way losing focus does, guarded by the same flag.
            if (e.KeyChar.Equals('\r'))
            {
                if (beginChangeName)
                    return;
                beginChangeName = true;

                Tb_ChangeName.Enabled = false;
                Thread t = new Thread(new ThreadStart(NewThreadChangeName));
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>
        /// Runs on a background thread, so reading and writing the rename box and the row's fields
        /// happen inside Invoke on the UI thread.
        /// </summary>
        private void NewThreadChangeName()
        {
            string oldString = string.Empty;
            string newString = string.Empty;
            oldString = path;
            string newName = string.Empty;
            Invoke(new MethodInvoker(delegate { newName = Tb_ChangeName.Text; }));
            // Replaces the file name part of the path. Example: path "/x/a.mp3" with soundname
            // "a.mp3" and newName "b.mp3" gives "/x/b.mp3".
            newString = path.Substring(0, path.Length - soundname.Length) + newName;

            // An unchanged name, or one with ':', '/' or '\\' in it, cancels the edit without
            // sending anything; ':' would add another separator to the command built below.
            if (oldString.Equals(newString) || newName.IndexOfAny(new char[] { ':', '/', '\\' }) >= 0)
            {
                Invoke(new MethodInvoker(delegate
                {
                    Tb_ChangeName.Enabled = true;
                    Tb_ChangeName.Hide();
                }));
                beginChangeName = false;
                return;
            }
            // The command has the form Rename:old:new, with colons between its fields.
            string commandStr = "Rename:" + oldString + ":" + newString;
            // commandStr is passed by ref and read back afterwards as the reply, which is shown to
            // the user and then checked for success.
            AdbHelper.Connect(AdbHelper.hostName, ref commandStr, 2000);
            MessageBox.Show(commandStr, "重命名");
            Invoke(new MethodInvoker(delegate
            {
                Tb_ChangeName.Visible = false;
                // path and soundname are only updated when the reply equals the success text; any
                // other reply leaves the row as it was.
                if (commandStr.Equals("重命名成功"))
                {
                    path = newString;
                    soundname = newName;
                }
                Tb_ChangeName.Enabled = true;
                Tb_ChangeName.Hide();
                Refresh();
            }));
            // Cleared only after the work is done, so a further Enter or focus loss during the
            // rename starts no second thread.
            beginChangeName = false;
        }

        private void Tb_ChangeName_TextChanged(object sender, EventArgs e)
        {

        }

        private void Cb_Check_Click(object sender, EventArgs e)
        {
            // Only the unchecking case is handled here, since checking is handled in
            // CheckedChanged.
            if (Cb_Check.Checked == false)
            {
                slc.Checkedlist.Remove(this);
                // With exactly one row still checked, that row becomes the list's single selected
                // item again.
                if (slc.Checkedlist.Count == 1)
                {
                    slc.SelectedItem = slc.Checkedlist[0];
                }
                Beselected = false;
            }
        }

        private void Cb_Check_CheckedChanged(object sender, EventArgs e)
        {

            // A newly checked row is marked selected and added to the shared list; once more than
            // one row is checked, the single SelectedItem is cleared.
            if (Cb_Check.Checked == true)
            {
                Beselected = true;
                slc.Checkedlist.Add(this);
                if (slc.Checkedlist.Count > 1)
                {
                    slc.SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// The time label, the singer label and the rename box all forward their clicks through
        /// ClickEvent, so a click on them behaves like a click on the row.
        /// </summary>
        private void Lab_Time_Click(object sender, EventArgs e)
        {
            if (ClickEvent != null)
            {
                ClickEvent(this, e);
            }
        }

        private void Lad_Singer_Click(object sender, EventArgs e)
        {
            if (ClickEvent != null)
            {
                ClickEvent(this, e);
            }
        }

        private void Tb_ChangeName_Click(object sender, EventArgs e)
        {
            if (ClickEvent != null)
            {
                ClickEvent(this, e);
            }
        }
    }
}
