/*
 * Main window that hosts its work pages as non-top-level forms inside FormPanel and switches
 * between them from the title buttons through ChangeWorkForm, which keeps ft, nowForm and nowTb in
 * agreement. A 500 ms timer watches AdbHelper.iffindClient. On each change it either enables the
 * device pages or returns to the base page and rebuilds the other pages with AddForm. Every window
 * message passes through USBPort, whose change event runs bp.GetClientFromUsb on a background
 * thread. Install links clicked in the web page are cancelled and handed to a worker thread, which
 * fetches an XML description and queues download, push or install tasks into taskManagerEx1
 * through Invoke. The rest draws the borderless chrome and handles dragging, maximize and restore,
 * the tray icon, the memory pop-up and closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TaskManager;
using GarviLin;
using USBClassLibrary;
using AdbTools;

namespace BraneTor
{
    /// <summary>
    /// Borderless main form; ft, nowForm and nowTb together record the visible work page and are
    /// meant to change together, which the page click handlers and ChangeWorkForm do in that order.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Win32 class style bit for a drop shadow; CreateParams ORs it into the creation style.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;

        /// <summary>
        /// Win32 index of the window class style, for use with GetClassLong and SetClassLong.
        /// </summary>
        private const int GCL_STYLE = (-26);
        /// <summary>
        /// SystemParametersInfo action that switches font smoothing on or off for the whole system;
        /// the constructor uses it only on OS major versions other than 6.
        /// </summary>
        private const int SPI_SETFONTSMOOTHING = 0x004B;
        private const int SPI_SETFONTSMOOTHINGTYPE = 0x200B;
        /// <summary>
        /// Smoothing type value passed as the pvParam of SPI_SETFONTSMOOTHINGTYPE to select
        /// ClearType.
        /// </summary>
        private const int ClearType = 2;


        /// <summary>
        /// Win32 import that writes a value into the window class data at nIndex, such as
        /// GCL_STYLE.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(
          IntPtr hwnd, // handle to window
          int nIndex, // offset of value to set
          int dwNewLong // new value
          );

        /// <summary>
        /// Win32 import that reads the window class data at nIndex and returns the current value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(
              IntPtr hwnd, // handle to window
              int nIndex // offset of value to set
              );

        /// <summary>
        /// Win32 import that changes a system parameter; with fuWinIni 0 the change is neither
        /// written to the user profile nor broadcast to other windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern int SystemParametersInfo(int uAction,
        bool uParam, int lpvParam, int fuWinIni);

        /// <summary>
        /// Container for the designer components (timer, tooltip, menus, tray icon) so that Dispose
        /// can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components on an explicit dispose, then lets the base form release
        /// its controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On a finalizer call (disposing false) managed objects are left alone; the null check
            // covers a container that was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Pan_ShowMemory = new System.Windows.Forms.Panel();
            this.Pan_Sdcard = new System.Windows.Forms.Panel();
            this.Pan_Phone = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Pan_memory = new System.Windows.Forms.Panel();
            this.Lab_Mu = new System.Windows.Forms.Label();
            this.Lab_Vio = new System.Windows.Forms.Label();
            this.Lab_Other = new System.Windows.Forms.Label();
            this.Lab_Free = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Lab_Sum = new System.Windows.Forms.Label();
            this.Lab_Tittle = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.TB_EbookManager = new GarviLin.TitileButton();
            this.taskManagerEx1 = new TaskManager.TaskManagerEx();
            this.Tb_WebDownLoad = new GarviLin.TitileButton();
            this.Tb_ClientSelect = new GarviLin.TitileButton();
            this.Tb_Close = new GarviLin.TitileButton();
            this.Tb_Normal = new GarviLin.TitileButton();
            this.TB_BasePage = new GarviLin.TitileButton();
            this.TB_SoundManager = new GarviLin.TitileButton();
            this.TB_ImageManager = new GarviLin.TitileButton();
            this.TB_FileManager = new GarviLin.TitileButton();
            this.Tb_SoftManager = new GarviLin.TitileButton();
            this.Tb_Min = new GarviLin.TitileButton();
            this.pic_Logo = new System.Windows.Forms.PictureBox();
            this.Cms_Mune = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.意见反馈ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tb_Menu = new GarviLin.TitileButton();
            this.Pan_ShowMemory.SuspendLayout();
            this.Pan_memory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).BeginInit();
            this.Cms_Mune.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormPanel
            // 
            this.FormPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FormPanel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);

            this.FormPanel.Location = new System.Drawing.Point(4, 90);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(931, 504);
            this.FormPanel.TabIndex = 1;
            this.FormPanel.Text = "CustomScrollBar Enabled";
            this.FormPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPanel_Paint);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Pan_ShowMemory
            // 
            this.Pan_ShowMemory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_ShowMemory.BackColor = System.Drawing.Color.Transparent;
            this.Pan_ShowMemory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pan_ShowMemory.Controls.Add(this.Pan_Sdcard);
            this.Pan_ShowMemory.Controls.Add(this.Pan_Phone);
            this.Pan_ShowMemory.Location = new System.Drawing.Point(6, 585);
            this.Pan_ShowMemory.Name = "Pan_ShowMemory";
            this.Pan_ShowMemory.Size = new System.Drawing.Size(210, 35);
            this.Pan_ShowMemory.TabIndex = 7;
            this.Pan_ShowMemory.Visible = false;
            // 
            // Pan_Sdcard
            // 
            this.Pan_Sdcard.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Pan_Sdcard.Location = new System.Drawing.Point(105, 0);
            this.Pan_Sdcard.Name = "Pan_Sdcard";
            this.Pan_Sdcard.Size = new System.Drawing.Size(105, 35);
            this.Pan_Sdcard.TabIndex = 0;
            this.Pan_Sdcard.MouseLeave += new System.EventHandler(this.Pan_Phone_MouseLeave);
            this.Pan_Sdcard.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_Sdcard_Paint);
            this.Pan_Sdcard.MouseHover += new System.EventHandler(this.Pan_Memorry_MouseHover);
            // 
            // Pan_Phone
            // 
            this.Pan_Phone.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Pan_Phone.Location = new System.Drawing.Point(0, 0);
            this.Pan_Phone.Name = "Pan_Phone";
            this.Pan_Phone.Size = new System.Drawing.Size(105, 35);
            this.Pan_Phone.TabIndex = 0;
            this.Pan_Phone.MouseLeave += new System.EventHandler(this.Pan_Phone_MouseLeave);
            this.Pan_Phone.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_Phone_Paint);
            this.Pan_Phone.MouseHover += new System.EventHandler(this.Pan_Phone_MouseHover);
            // 
            // Pan_memory
            // 
            this.Pan_memory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_memory.BackColor = System.Drawing.Color.Transparent;
            this.Pan_memory.Controls.Add(this.Lab_Mu);
            this.Pan_memory.Controls.Add(this.Lab_Vio);
            this.Pan_memory.Controls.Add(this.Lab_Other);
            this.Pan_memory.Controls.Add(this.Lab_Free);
            this.Pan_memory.Controls.Add(this.label6);
            this.Pan_memory.Controls.Add(this.label5);
            this.Pan_memory.Controls.Add(this.label4);
            this.Pan_memory.Controls.Add(this.label3);
            this.Pan_memory.Controls.Add(this.Lab_Sum);
            this.Pan_memory.Controls.Add(this.Lab_Tittle);
            this.Pan_memory.Controls.Add(this.pictureBox4);
            this.Pan_memory.Controls.Add(this.pictureBox3);
            this.Pan_memory.Controls.Add(this.pictureBox2);
            this.Pan_memory.Controls.Add(this.pictureBox1);
            this.Pan_memory.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Pan_memory.Location = new System.Drawing.Point(7, 388);
            this.Pan_memory.Name = "Pan_memory";
            this.Pan_memory.Size = new System.Drawing.Size(208, 197);
            this.Pan_memory.TabIndex = 8;
            this.Pan_memory.Visible = false;
            this.Pan_memory.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_memory_Paint);
            // 
            // Lab_Mu
            // 
            this.Lab_Mu.AutoSize = true;
            this.Lab_Mu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Mu.ForeColor = System.Drawing.Color.White;
            this.Lab_Mu.Location = new System.Drawing.Point(102, 67);
            this.Lab_Mu.Name = "Lab_Mu";
            this.Lab_Mu.Size = new System.Drawing.Size(35, 17);
            this.Lab_Mu.TabIndex = 2;
            this.Lab_Mu.Text = "空闲:";
            // 
            // Lab_Vio
            // 
            this.Lab_Vio.AutoSize = true;
            this.Lab_Vio.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Vio.ForeColor = System.Drawing.Color.White;
            this.Lab_Vio.Location = new System.Drawing.Point(102, 96);
            this.Lab_Vio.Name = "Lab_Vio";
            this.Lab_Vio.Size = new System.Drawing.Size(35, 17);
            this.Lab_Vio.TabIndex = 2;
            this.Lab_Vio.Text = "空闲:";
            // 
            // Lab_Other
            // 
            this.Lab_Other.AutoSize = true;
            this.Lab_Other.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Other.ForeColor = System.Drawing.Color.White;
            this.Lab_Other.Location = new System.Drawing.Point(102, 128);
            this.Lab_Other.Name = "Lab_Other";
            this.Lab_Other.Size = new System.Drawing.Size(35, 17);
            this.Lab_Other.TabIndex = 2;
            this.Lab_Other.Text = "空闲:";
            // 
            // Lab_Free
            // 
            this.Lab_Free.AutoSize = true;
            this.Lab_Free.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Free.ForeColor = System.Drawing.Color.White;
            this.Lab_Free.Location = new System.Drawing.Point(102, 163);
            this.Lab_Free.Name = "Lab_Free";
            this.Lab_Free.Size = new System.Drawing.Size(35, 17);
            this.Lab_Free.TabIndex = 2;
            this.Lab_Free.Text = "空闲:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(70, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "空闲:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(71, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "其他:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(70, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "视频:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(70, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "音乐:";
            // 
            // Lab_Sum
            // 
            this.Lab_Sum.AutoSize = true;
            this.Lab_Sum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_Sum.ForeColor = System.Drawing.Color.White;
            this.Lab_Sum.Location = new System.Drawing.Point(117, 25);
            this.Lab_Sum.Name = "Lab_Sum";
            this.Lab_Sum.Size = new System.Drawing.Size(27, 20);
            this.Lab_Sum.TabIndex = 1;
            this.Lab_Sum.Text = "5G";
            // 
            // Lab_Tittle
            // 
            this.Lab_Tittle.AutoSize = true;
            this.Lab_Tittle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_Tittle.ForeColor = System.Drawing.Color.White;
            this.Lab_Tittle.Location = new System.Drawing.Point(11, 26);
            this.Lab_Tittle.Name = "Lab_Tittle";
            this.Lab_Tittle.Size = new System.Drawing.Size(96, 20);
            this.Lab_Tittle.TabIndex = 1;
            this.Lab_Tittle.Text = "手机内存总计:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(52, 161);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(13, 13);
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(52, 129);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(13, 13);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(52, 97);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(13, 13);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(52, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.openToolStripMenuItem.Text = "打开";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.Open_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.exitToolStripMenuItem.Text = "退出";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "宝软网手机助手";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.DbClick);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // TB_EbookManager
            // 
            this.TB_EbookManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.TB_EbookManager.BackColor = System.Drawing.Color.Transparent;
            this.TB_EbookManager.Beselect = false;
            this.TB_EbookManager.ButType = 0;
            this.TB_EbookManager.DrawText = null;
            this.TB_EbookManager.Enabled = false;
            this.TB_EbookManager.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_EbookManager.Location = new System.Drawing.Point(689, 26);
            this.TB_EbookManager.Name = "TB_EbookManager";
            this.TB_EbookManager.SelectedState = 1;
            this.TB_EbookManager.Size = new System.Drawing.Size(64, 64);
            this.TB_EbookManager.State1 = 0;
            this.TB_EbookManager.State2 = 1;
            this.TB_EbookManager.State3 = 2;
            this.TB_EbookManager.State4 = 3;
            this.TB_EbookManager.TabIndex = 12;
            this.TB_EbookManager.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_EbookManager.Click += new System.EventHandler(this.TB_EbookManager_Click);
            // 
            // taskManagerEx1
            // 
            this.taskManagerEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.taskManagerEx1.BackColor = System.Drawing.Color.Transparent;
            this.taskManagerEx1.Location = new System.Drawing.Point(729, 595);
            this.taskManagerEx1.Name = "taskManagerEx1";
            this.taskManagerEx1.Size = new System.Drawing.Size(191, 31);
            this.taskManagerEx1.TabIndex = 0;
            this.taskManagerEx1.TMBackGroundImage = null;
            this.taskManagerEx1.TMButtonImage_Down = null;
            this.taskManagerEx1.TMButtonImage_Normal = null;
            this.taskManagerEx1.TMButtonImage_Over = null;
            this.taskManagerEx1.TMProgressImage = null;
            // 
            // Tb_WebDownLoad
            // 
            this.Tb_WebDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_WebDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.Tb_WebDownLoad.Beselect = false;
            this.Tb_WebDownLoad.ButType = 0;
            this.Tb_WebDownLoad.DrawText = null;
            this.Tb_WebDownLoad.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_WebDownLoad.Location = new System.Drawing.Point(363, 26);
            this.Tb_WebDownLoad.Name = "Tb_WebDownLoad";
            this.Tb_WebDownLoad.SelectedState = 1;
            this.Tb_WebDownLoad.Size = new System.Drawing.Size(64, 64);
            this.Tb_WebDownLoad.State1 = 0;
            this.Tb_WebDownLoad.State2 = 1;
            this.Tb_WebDownLoad.State3 = 2;
            this.Tb_WebDownLoad.State4 = 3;
            this.Tb_WebDownLoad.TabIndex = 11;
            this.Tb_WebDownLoad.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_WebDownLoad.Click += new System.EventHandler(this.Tb_WebDownLoad_Click);
            // 
            // Tb_ClientSelect
            // 
            this.Tb_ClientSelect.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_ClientSelect.Beselect = false;
            this.Tb_ClientSelect.ButType = 0;
            this.Tb_ClientSelect.DrawText = "请连接设备";
            this.Tb_ClientSelect.ForeColor = System.Drawing.Color.Gray;
            this.Tb_ClientSelect.ForeColorBeSelect = System.Drawing.Color.DarkGoldenrod;
            this.Tb_ClientSelect.Location = new System.Drawing.Point(2, 1);
            this.Tb_ClientSelect.Name = "Tb_ClientSelect";
            this.Tb_ClientSelect.SelectedState = 0;
            this.Tb_ClientSelect.Size = new System.Drawing.Size(92, 24);
            this.Tb_ClientSelect.State1 = 0;
            this.Tb_ClientSelect.State2 = 0;
            this.Tb_ClientSelect.State3 = 0;
            this.Tb_ClientSelect.State4 = 0;
            this.Tb_ClientSelect.TabIndex = 9;
            this.Tb_ClientSelect.Textpoint = new System.Drawing.Point(10, 3);
            this.Tb_ClientSelect.MouseLeave += new System.EventHandler(this.Tb_ClientSelect_MouseLeave);
            this.Tb_ClientSelect.Click += new System.EventHandler(this.Tb_ClientSelect_Click);
            this.Tb_ClientSelect.MouseHover += new System.EventHandler(this.Tb_ClientSelect_MouseHover);
            // 
            // Tb_Close
            // 
            this.Tb_Close.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.Location = new System.Drawing.Point(879, 1);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(41, 26);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 6;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
            // 
            // Tb_Normal
            // 
            this.Tb_Normal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_Normal.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Normal.Beselect = false;
            this.Tb_Normal.ButType = 0;
            this.Tb_Normal.DrawText = null;
            this.Tb_Normal.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Normal.Location = new System.Drawing.Point(855, 1);
            this.Tb_Normal.Name = "Tb_Normal";
            this.Tb_Normal.SelectedState = 1;
            this.Tb_Normal.Size = new System.Drawing.Size(28, 19);
            this.Tb_Normal.State1 = 0;
            this.Tb_Normal.State2 = 1;
            this.Tb_Normal.State3 = 2;
            this.Tb_Normal.State4 = 3;
            this.Tb_Normal.TabIndex = 6;
            this.Tb_Normal.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Normal.Click += new System.EventHandler(this.Tb_Normal_Click);
            // 
            // TB_BasePage
            // 
            this.TB_BasePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.TB_BasePage.BackColor = System.Drawing.Color.Transparent;
            this.TB_BasePage.Beselect = false;
            this.TB_BasePage.ButType = 0;
            this.TB_BasePage.DrawText = null;
            this.TB_BasePage.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_BasePage.Location = new System.Drawing.Point(281, 26);
            this.TB_BasePage.Name = "TB_BasePage";
            this.TB_BasePage.SelectedState = 1;
            this.TB_BasePage.Size = new System.Drawing.Size(64, 64);
            this.TB_BasePage.State1 = 0;
            this.TB_BasePage.State2 = 1;
            this.TB_BasePage.State3 = 2;
            this.TB_BasePage.State4 = 3;
            this.TB_BasePage.TabIndex = 0;
            this.TB_BasePage.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_BasePage.Click += new System.EventHandler(this.but_BasePage_Click);
            // 
            // TB_SoundManager
            // 
            this.TB_SoundManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.TB_SoundManager.BackColor = System.Drawing.Color.Transparent;
            this.TB_SoundManager.Beselect = false;
            this.TB_SoundManager.ButType = 0;
            this.TB_SoundManager.DrawText = null;
            this.TB_SoundManager.Enabled = false;
            this.TB_SoundManager.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_SoundManager.Location = new System.Drawing.Point(609, 26);
            this.TB_SoundManager.Name = "TB_SoundManager";
            this.TB_SoundManager.SelectedState = 1;
            this.TB_SoundManager.Size = new System.Drawing.Size(64, 64);
            this.TB_SoundManager.State1 = 0;
            this.TB_SoundManager.State2 = 1;
            this.TB_SoundManager.State3 = 2;
            this.TB_SoundManager.State4 = 3;
            this.TB_SoundManager.TabIndex = 1;
            this.TB_SoundManager.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_SoundManager.Click += new System.EventHandler(this.TB_SoundManager_Click);
            // 
            // TB_ImageManager
            // 
            this.TB_ImageManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.TB_ImageManager.BackColor = System.Drawing.Color.Transparent;
            this.TB_ImageManager.Beselect = false;
            this.TB_ImageManager.ButType = 0;
            this.TB_ImageManager.DrawText = null;
            this.TB_ImageManager.Enabled = false;
            this.TB_ImageManager.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_ImageManager.Location = new System.Drawing.Point(527, 26);
            this.TB_ImageManager.Name = "TB_ImageManager";
            this.TB_ImageManager.SelectedState = 1;
            this.TB_ImageManager.Size = new System.Drawing.Size(64, 64);
            this.TB_ImageManager.State1 = 0;
            this.TB_ImageManager.State2 = 1;
            this.TB_ImageManager.State3 = 2;
            this.TB_ImageManager.State4 = 3;
            this.TB_ImageManager.TabIndex = 1;
            this.TB_ImageManager.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_ImageManager.Click += new System.EventHandler(this.TB_ImageManager_Click);
            // 
            // TB_FileManager
            // 
            this.TB_FileManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.TB_FileManager.BackColor = System.Drawing.Color.Transparent;
            this.TB_FileManager.Beselect = false;
            this.TB_FileManager.ButType = 0;
            this.TB_FileManager.DrawText = null;
            this.TB_FileManager.Enabled = false;
            this.TB_FileManager.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_FileManager.Location = new System.Drawing.Point(769, 26);
            this.TB_FileManager.Name = "TB_FileManager";
            this.TB_FileManager.SelectedState = 1;
            this.TB_FileManager.Size = new System.Drawing.Size(64, 64);
            this.TB_FileManager.State1 = 0;
            this.TB_FileManager.State2 = 1;
            this.TB_FileManager.State3 = 2;
            this.TB_FileManager.State4 = 3;
            this.TB_FileManager.TabIndex = 1;
            this.TB_FileManager.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_FileManager.Click += new System.EventHandler(this.TB_FileManager_Click);
            // 
            // Tb_SoftManager
            // 
            this.Tb_SoftManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_SoftManager.BackColor = System.Drawing.Color.Transparent;
            this.Tb_SoftManager.Beselect = false;
            this.Tb_SoftManager.ButType = 0;
            this.Tb_SoftManager.DrawText = null;
            this.Tb_SoftManager.Enabled = false;
            this.Tb_SoftManager.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_SoftManager.Location = new System.Drawing.Point(445, 26);
            this.Tb_SoftManager.Name = "Tb_SoftManager";
            this.Tb_SoftManager.SelectedState = 1;
            this.Tb_SoftManager.Size = new System.Drawing.Size(64, 64);
            this.Tb_SoftManager.State1 = 0;
            this.Tb_SoftManager.State2 = 1;
            this.Tb_SoftManager.State3 = 2;
            this.Tb_SoftManager.State4 = 3;
            this.Tb_SoftManager.TabIndex = 1;
            this.Tb_SoftManager.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_SoftManager.Click += new System.EventHandler(this.but_SoftManager_Click);
            this.Tb_SoftManager.MouseHover += new System.EventHandler(this.Tb_SoftManager_MouseHover);
            // 
            // Tb_Min
            // 
            this.Tb_Min.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_Min.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Min.Beselect = false;
            this.Tb_Min.ButType = 0;
            this.Tb_Min.DrawText = null;
            this.Tb_Min.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Min.Location = new System.Drawing.Point(824, 1);
            this.Tb_Min.Name = "Tb_Min";
            this.Tb_Min.SelectedState = 1;
            this.Tb_Min.Size = new System.Drawing.Size(31, 19);
            this.Tb_Min.State1 = 0;
            this.Tb_Min.State2 = 1;
            this.Tb_Min.State3 = 2;
            this.Tb_Min.State4 = 3;
            this.Tb_Min.TabIndex = 6;
            this.Tb_Min.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Min.Click += new System.EventHandler(this.Tb_Min_Click);
            // 
            // pic_Logo
            // 
            this.pic_Logo.BackColor = System.Drawing.Color.Transparent;
            this.pic_Logo.Location = new System.Drawing.Point(41, 30);
            this.pic_Logo.Name = "pic_Logo";
            this.pic_Logo.Size = new System.Drawing.Size(166, 49);
            this.pic_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Logo.TabIndex = 10;
            this.pic_Logo.TabStop = false;
            this.pic_Logo.MouseLeave += new System.EventHandler(this.pic_Logo_MouseLeave);
            this.pic_Logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Logo_MouseDown);
            this.pic_Logo.MouseEnter += new System.EventHandler(this.pic_Logo_MouseEnter);
            // 
            // Cms_Mune
            // 
            this.Cms_Mune.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cms_Mune.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置ToolStripMenuItem,
            this.意见反馈ToolStripMenuItem1,
            this.关于ToolStripMenuItem});
            this.Cms_Mune.Name = "contextMenuStrip1";
            this.Cms_Mune.ShowImageMargin = false;
            this.Cms_Mune.ShowItemToolTips = false;
            this.Cms_Mune.Size = new System.Drawing.Size(100, 70);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem_Click);
            // 
            // 意见反馈ToolStripMenuItem1
            // 
            this.意见反馈ToolStripMenuItem1.Name = "意见反馈ToolStripMenuItem1";
            this.意见反馈ToolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
            this.意见反馈ToolStripMenuItem1.Text = "意见反馈";
            this.意见反馈ToolStripMenuItem1.Click += new System.EventHandler(this.意见反馈ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // Tb_Menu
            // 
            this.Tb_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Top)));
            this.Tb_Menu.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Menu.Beselect = false;
            this.Tb_Menu.ButType = 0;
            this.Tb_Menu.DrawText = null;
            this.Tb_Menu.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Menu.Location = new System.Drawing.Point(794, -2);
            this.Tb_Menu.Name = "Tb_Menu";
            this.Tb_Menu.SelectedState = 1;
            this.Tb_Menu.Size = new System.Drawing.Size(28, 19);
            this.Tb_Menu.State1 = 0;
            this.Tb_Menu.State2 = 1;
            this.Tb_Menu.State3 = 2;
            this.Tb_Menu.State4 = 3;
            this.Tb_Menu.TabIndex = 6;
            this.Tb_Menu.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Menu.Click += new System.EventHandler(this.Tb_Menu_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(940, 630);
            this.Controls.Add(this.TB_EbookManager);
            this.Controls.Add(this.taskManagerEx1);
            this.Controls.Add(this.Tb_WebDownLoad);
            this.Controls.Add(this.pic_Logo);
            this.Controls.Add(this.Tb_ClientSelect);
            this.Controls.Add(this.Pan_memory);
            this.Controls.Add(this.Pan_ShowMemory);
            this.Controls.Add(this.TB_BasePage);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.TB_SoundManager);
            this.Controls.Add(this.Tb_Normal);
            this.Controls.Add(this.TB_ImageManager);
            this.Controls.Add(this.TB_FileManager);
            this.Controls.Add(this.Tb_SoftManager);
            this.Controls.Add(this.Tb_Menu);
            this.Controls.Add(this.Tb_Min);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "宝软网手机助手";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.DoubleClick += new System.EventHandler(this.MainForm_DoubleClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.Pan_ShowMemory.ResumeLayout(false);
            this.Pan_memory.ResumeLayout(false);
            this.Pan_memory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).EndInit();
            this.Cms_Mune.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Host for the child work pages; each is added with TopLevel false, and ChangeWorkForm
        /// brings the chosen one to the front.
        /// </summary>
        private System.Windows.Forms.Panel FormPanel;
        private TitileButton TB_BasePage;
        private TitileButton Tb_SoftManager;
        private TitileButton Tb_Min;
        private TitileButton Tb_Normal;
        private TitileButton Tb_Close;
        private TitileButton TB_FileManager;
        /// <summary>
        /// Ticks every 500 ms once MainForm_Load enables it; timer1_Tick acts only when the client
        /// flag changes.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private TitileButton TB_ImageManager;
        private TitileButton TB_SoundManager;
        /// <summary>
        /// Strip with the phone and card free-space panels; hidden on the base page and shown on
        /// other pages only while the client flag is set.
        /// </summary>
        private System.Windows.Forms.Panel Pan_ShowMemory;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Detail pop-up filled by the two hover handlers and hidden again by the shared MouseLeave
        /// handler.
        /// </summary>
        private System.Windows.Forms.Panel Pan_memory;
        private System.Windows.Forms.Panel Pan_Phone;
        private System.Windows.Forms.Panel Pan_Sdcard;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label Lab_Sum;
        private System.Windows.Forms.Label Lab_Tittle;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label Lab_Mu;
        private System.Windows.Forms.Label Lab_Vio;
        private System.Windows.Forms.Label Lab_Other;
        private System.Windows.Forms.Label Lab_Free;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private TitileButton Tb_ClientSelect;
        /// <summary>
        /// Public task manager control; the AddTask methods below queue downloads, pushes and
        /// installs into it.
        /// </summary>
        public TaskManagerEx taskManagerEx1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        /// <summary>
        /// Tray icon; a left click toggles the window through ChangeWindowState, and its menu
        /// offers open and exit.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.PictureBox pic_Logo;
        private TitileButton Tb_WebDownLoad;
        private TitileButton TB_EbookManager;
        private System.Windows.Forms.ContextMenuStrip Cms_Mune;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 意见反馈ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private TitileButton Tb_Menu;


        /// <summary>
        /// Page currently selected; the click handlers compare against it to skip switching to the
        /// page already shown, and set it before calling ChangeWorkForm, which does not touch it.
        /// </summary>
        public FormType ft = FormType.BasePage;

        /// <summary>
        /// Child page now visible in FormPanel; null until AddForm sets it to the base page.
        /// </summary>
        private OpaqueForm nowForm = null;

        /// <summary>
        /// Static and initialized here so that WndProc, which receives messages from handle
        /// creation onward and so before MainForm_Load, already has an instance; MainForm_Load
        /// replaces it with a new one and subscribes to that one.
        /// </summary>
        public static USBClass USBPort = new USBClass();

        public static AdbTools.User user;

        private BasePage bp;
        private SoftManager sm;
        private NewFileManager fm;
        private ImageManager im;
        private SoundManager sum;
        private EBookManager ebook;
        public WebPage wb;
        /// <summary>
        /// Title button of the current page; ChangeWorkForm deselects it when switching away.
        /// </summary>
        private TitileButton nowTb = null;
        /// <summary>
        /// Always returns null.
        /// </summary>
        public ClientForm ClientList
        {
            get { return null; }
        }

        #region LCD启用抗锯齿

        /// <summary>
        /// Passed as uParam to SystemParametersInfo to switch font smoothing on.
        /// </summary>
        private bool SmoothingOn = true;
        /// <summary>
        /// False marshals as zero, the uParam value that SPI_SETFONTSMOOTHINGTYPE expects; the type
        /// itself goes in pvParam.
        /// </summary>
        private bool SmoothingOff = false;
        #endregion

        /// <summary>
        /// Octagonal outline with 5-pixel cut corners, built only on OS major versions other than
        /// 6; it stays null otherwise, and the paint, maximize and restore code test it before use.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath graForXp = null;
        //移动所需
        private bool moveFlag = false;     //标记窗体移动状态
        /// <summary>
        /// Cursor position in client coordinates recorded at mouse down; each drag step measures
        /// its offset from this point.
        /// </summary>
        private int MouseX = 0;            //鼠标的X坐标
        private int MouseY = 0;     //鼠标的Y坐标

        bool is_show = false;
        bool is_normal_click = false;

        bool m_show = false;

        bool show = false;



        /// <summary>
        /// Builds the designer controls, loads the button images from the images folder under the
        /// startup path, creates and hosts the base page before the other pages, and on OS major
        /// versions other than 6 clips the window to graForXp and sets the system font smoothing.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            #region 内存
            // Border image for the memory pop-up; a horizontally mirrored copy is kept for the
            // card view, and Pan_memory_Paint picks one by memorry_ShowSdcard.
            bit_panmemorry = new Bitmap(Application.StartupPath + "/images/Memorry/memoryBorder.png");
            // Cloned before flipping because RotateFlip changes a bitmap in place, and the
            // original must stay unflipped for the phone view.
            bit_panmemorry_Rf = bit_panmemorry.Clone() as Bitmap;
            bit_panmemorry_Rf.RotateFlip(RotateFlipType.RotateNoneFlipX);
            #endregion


            #region 初始化控件图片
            this.Tb_Menu.UpdateImage(new Bitmap(Application.StartupPath + "/images/windowsbar/menu.png"), 22);

            // Each page button gets its image and SelectedState 2; new Bitmap throws if an image
            // file is missing, which stops construction of the form.
            this.TB_BasePage.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/home.png"), 63);
            this.TB_BasePage.SelectedState = 2;
            this.Tb_WebDownLoad.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/download.png"), 63);
            this.Tb_WebDownLoad.SelectedState = 2;
            this.Tb_SoftManager.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/soft.png"), 63);
            this.Tb_SoftManager.SelectedState = 2;
            this.TB_FileManager.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/file.png"), 63);
            this.TB_FileManager.SelectedState = 2;
            this.TB_ImageManager.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/image.png"), 63);
            this.TB_ImageManager.SelectedState = 2;
            this.TB_SoundManager.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/movie.png"), 63);
            this.TB_SoundManager.SelectedState = 2;
            this.TB_EbookManager.UpdateImage(new Bitmap(Application.StartupPath + "/images/menu/ebook.png"), 63);
            this.TB_EbookManager.SelectedState = 2;

            this.Tb_Min.UpdateImage(new Bitmap(Application.StartupPath + "/images/windowsbar/min.png"), 19);
            // The restore button starts with the normal-state image; MainForm_Resize and
            // Tb_Normal_Click swap it to match WindowState.
            this.Tb_Normal.UpdateImage(StaticImageTools.MainForm_Tbnomal, 19);
            this.Tb_Close.UpdateImage(new Bitmap(Application.StartupPath + "/images/windowsbar/close.png"), 26);
            this.Tb_ClientSelect.UpdateImage(new Bitmap(Application.StartupPath + "/images/BasePage/ClientSelectBar.png"), 20);
            #endregion
            // The base page must exist before AddForm runs, because AddForm makes it the current
            // page and timer1_Tick later keeps it while rebuilding the others.
            bp = new BasePage();
            bp.Owner = this;
            // A form must have TopLevel false before it can be added to another control's Controls
            // collection.
            bp.TopLevel = false;
            bp.Show();
            this.FormPanel.Controls.Add(bp);


            AddForm();
            // On OS major versions other than 6 the window is clipped to an octagon. Example at
            // the designer size of 940 by 630: corners at (5,0), (0,5), (0,624), (5,629),
            // (934,629), (939,624), (939,5) and (934,0).
            if (Program.os.Version.Major != 6)
            {
                graForXp = new System.Drawing.Drawing2D.GraphicsPath();

                graForXp.AddLine(5, 0, 0, 5);
                graForXp.AddLine(0, 5, 0, this.Height - 6);
                graForXp.AddLine(0, this.Height - 6, 5, this.Height - 1);
                graForXp.AddLine(5, this.Height - 1, this.Width - 6, this.Height - 1);
                graForXp.AddLine(this.Width - 6, this.Height - 1, this.Width - 1, this.Height - 6);
                graForXp.AddLine(this.Width - 1, this.Height - 6, this.Width - 1, 5);
                graForXp.AddLine(this.Width - 1, 5, this.Width - 6, 0);
                graForXp.AddLine(this.Width - 6, 0, 5, 0);

                // The region is taken from the path at the current size; it is swapped only in the
                // maximize and restore handlers, not on other size changes.
                this.Region = new System.Drawing.Region(graForXp);

                this.BackgroundImage = StaticImageTools.MainForm_BKNormalForXp;

                #region XPLCD字体平滑
                // Turns smoothing on and selects ClearType for the whole system, not only for this
                // window.
                SystemParametersInfo(SPI_SETFONTSMOOTHING, SmoothingOn, 0, 0); //打开平滑选项
                SystemParametersInfo(SPI_SETFONTSMOOTHINGTYPE, SmoothingOff, ClearType, 0);//打开平滑选项为清晰
                #endregion
            }
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the form paint itself in
            // WM_PAINT into a back buffer without a separate erase step; UpdateStyles applies the
            // change to the existing handle.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

            this.UpdateStyles(); 
        }

        /// <summary>   
        /// 改变窗体阴影效果，可作用在非FormBorderStyle.None的无边框窗体
        /// </summary>   
        protected override CreateParams CreateParams
        {
            // The drop shadow bit is added to the parameters used when the window handle is
            // created, so it takes effect only at handle creation.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | CS_DROPSHADOW;
                return cp;
            }
        }

        

        /// <summary>
        /// Assigns the images, places the task manager's pop-up above its control, starts USB
        /// monitoring and then starts the client poll timer.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            #region 加载资源
            this.pictureBox1.Image = StaticImageTools.Memorry_music_green;
            this.pictureBox2.Image = StaticImageTools.Memorry_video_blue;
            this.pictureBox3.Image = StaticImageTools.Memorry_other_yellow;
            this.pictureBox4.Image = StaticImageTools.Memorry_free_glay;
            this.Pan_ShowMemory.BackgroundImage = StaticImageTools.Pan_ShowMemoryImage;
            this.Pan_memory.BackgroundImage = StaticImageTools.BackgroundImage;
            this.pic_Logo.BackgroundImage = StaticImageTools.Pic_LogoImage;

            #endregion

            #region 加载任务管理器
            // The pop-up is placed in screen coordinates so that its right edge lines up with the
            // control's right edge and its bottom with the control's top. Example: control at
            // screen (1000,700) and 191 wide, pop-up 300 by 200, gives an offset of -(300-191) and
            // -200, so the location is (891,500).
            System.Drawing.Point taskloc = this.taskManagerEx1.Parent.PointToScreen(this.taskManagerEx1.Location);
            taskloc.Offset(-(taskManagerEx1.TP.Width - taskManagerEx1.Width), -taskManagerEx1.TP.Height);
            this.taskManagerEx1.TP.Show();
            this.taskManagerEx1.TP.Location = taskloc;
            taskManagerEx1.TMProgressImage = StaticImageTools.TaskmanagerProgress;
            taskManagerEx1.TMBackGroundImage = StaticImageTools.TaskmanagerTaskBk;
            taskManagerEx1.TMButtonImage_Down = StaticImageTools.TaskmanagerTMButtonImage_Down;
            taskManagerEx1.TMButtonImage_Normal = StaticImageTools.TaskmanagerTMButtonImage_Normal;
            taskManagerEx1.TMButtonImage_Over = StaticImageTools.TaskmanagerTMButtonImage_Over;
            // Tasks are saved under the configured save path; DownloadFile also builds its
            // Download folder from the same setting.
            taskManagerEx1.SetSavePath(SettingTools.Configration.Savepath);
            #endregion

            this.Icon = StaticImageTools.MainForm_stray;
            this.notifyIcon1.Icon = StaticImageTools.MainForm_stray;
            // The base page starts selected, in step with the initial ft and with the nowTb set by
            // AddForm.
            this.TB_BasePage.Beselect = true;

            //注册USB监听
            USBPort = new USBClass();
            // Each change event is handed to USBPort_USBDeviceChanged, which starts a background
            // thread.
            USBPort.USBDeviceChanged += new USBClassLibrary.USBClass.USBDeviceEventHandler(USBPort_USBDeviceChanged);

            // The poll starts only after all pages exist, because timer1_Tick may remove and
            // rebuild them.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// 添加Form
        /// </summary>
        private void AddForm()
        {
            #region sm
            // Creates every work page except the base page, with this form as owner and TopLevel
            // false so that FormPanel can host it. Only the web page is shown here; the others are
            // first shown by ChangeWorkForm. timer1_Tick calls this again to replace the pages
            // with fresh instances.
            sm = new SoftManager();
            sm.Owner = this;
            sm.TopLevel = false;
            this.FormPanel.Controls.Add(sm);
            #endregion
            #region fm
            fm = new NewFileManager();
            fm.Owner = this;
            fm.TopLevel = false;
            this.FormPanel.Controls.Add(fm);
            #endregion

            #region im
            im = new ImageManager();
            im.Owner = this;
            im.TopLevel = false;
            this.FormPanel.Controls.Add(im);
            #endregion

            #region sum
            sum = new SoundManager();
            sum.Owner = this;
            sum.TopLevel = false;
            this.FormPanel.Controls.Add(sum);
            #endregion

            #region ebook
            ebook = new EBookManager();
            ebook.Owner = this;
            ebook.TopLevel = false;
            #endregion

            #region wb
            wb = new WebPage();
            wb.Owner = this;
            wb.TopLevel = false;
            // Routes the web page's navigation events to webBrowser1_Navigating, which intercepts
            // install links.
            wb.Wbneh = webBrowser1_Navigating;
            wb.Show();
            wb.SendToBack();
            this.FormPanel.Controls.Add(wb);
            #endregion

            this.FormPanel.Controls.Add(ebook);

            // Resets the current page to the base page, so ft should be BasePage whenever this
            // runs; at start it is, and timer1_Tick switches to the base page before calling this.
            this.nowForm = bp;
            this.nowTb = this.TB_BasePage;

        }

        /// <summary>
        /// 给控件做圆角处理
        /// </summary>
        /// <param name="c"></param>
        private void NewBard(Control c)
        {
            // Clips a control to a rounded outline: four arcs of about 40 pixels joined by
            // straight edges. Example: for a 200 by 100 control the top-left arc fills the box
            // (0,0)-(40,40), and the bottom edge runs from x 20 to x 180 at y 100.
            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();

            myPath.AddArc(0, 0, 40, 40, 180, 90);
            myPath.AddLine(0, 20, 0, c.Height - 42);
            myPath.AddArc(0, c.Height - 40, 39, 39, 180, -90);
            myPath.AddLine(20, c.Height, c.Width - 20, c.Height);
            myPath.AddArc(c.Width - 41, c.Height - 41, 40, 40, 90, -90);
            myPath.AddLine(c.Width, c.Height - 21, c.Width, 19);
            myPath.AddArc(c.Width - 41, 0, 40, 40, 0, -90);
            myPath.AddLine(c.Width - 40, 0, 19, 0);
            myPath.CloseFigure();
            c.Region = new System.Drawing.Region(myPath);
        }

        /// <summary>
        /// 设置FormPanel的圆角显示
        /// </summary>
        private void NewBardFormPanel()
        {
            // Adds a 30-pixel arc at the top-left, a line down the left edge and a second 30-pixel
            // arc, then clips FormPanel to the filled path.
            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();

            myPath.AddArc(0, 0, 30, 30, 180, 90);
            myPath.AddLine(0, 15, 0, FormPanel.Height - 15);
            myPath.AddArc(0, 15, 30, 30, 180, -90);
            FormPanel.Region = new System.Drawing.Region(myPath);
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only in normal state. Any mouse button records the start point, but
            // MainForm_MouseMove moves the form only while the left button is held.
            if (!moveFlag && WindowState == FormWindowState.Normal)
            {
                moveFlag = true;
                MouseX = e.X;
                MouseY = e.Y;
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the form, so after each move the cursor sits at MouseX,
            // MouseY again and the difference is the distance still to move. Example: pressed at
            // (100,50), now at (112,47), so the form moves 12 right and 3 up.
            if (moveFlag && e.Button == MouseButtons.Left)
                this.SetBounds(this.Left + e.X - MouseX, this.Top + e.Y - MouseY, this.Width, this.Height);
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so a later left-button move does not move the window without a fresh
            // start point.
            if (moveFlag)
                moveFlag = false;
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            // Source and destination are both the client rectangle, so each background image is
            // drawn at 1:1 from its top-left corner without scaling.
            if (this.WindowState == FormWindowState.Normal)
            {
                if (Program.os.Version.Major != 6 && graForXp != null)
                {
                    // With the octagon region, the outline is also drawn in black over the
                    // background to mark the clipped border.
                    e.Graphics.DrawImage(StaticImageTools.MainForm_BKNormalForXp, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
                    e.Graphics.DrawPath(new System.Drawing.Pen(System.Drawing.Color.Black, 1f), graForXp);
                }
                else
                {
                    e.Graphics.DrawImage(StaticImageTools.MainForm_BKNormal, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
                }
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                // Maximized uses its own background; a minimized form matches neither branch and
                // paints nothing.
                e.Graphics.DrawImage(StaticImageTools.MainForm_BKMax, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
            }
        }

        private void MainForm_DoubleClick(object sender, EventArgs e)
        {
            // A double click on the client area toggles between maximized and normal, as
            // Tb_Normal_Click does but without swapping the button image.
            if (this.WindowState == FormWindowState.Normal)
            {
                // Limiting MaximumSize to the primary screen's working area keeps the maximized
                // window off the taskbar.
                this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

                // With the octagon region in use, the region is widened to a plain rectangle of
                // the working-area size, so the maximized window is not clipped to the small
                // outline.
                if (Program.os.Version.Major != 6 && graForXp != null)
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.Region = new System.Drawing.Region(new System.Drawing.Rectangle(0, 0, MaximumSize.Width, MaximumSize.Height));
                }

                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (Program.os.Version.Major != 6 && graForXp != null)
                {
                    // Restoring puts the octagon back, since the path was built for the normal
                    // size.
                    this.Region = new System.Drawing.Region(graForXp);
                }

                this.WindowState = FormWindowState.Normal;
            }

            // The current page gets the same WindowState, and both forms repaint with their
            // children.
            this.nowForm.WindowState = WindowState;

            this.nowForm.Invalidate(true);
            this.Invalidate(true);
        }

        private void but_SoftManager_Click(object sender, EventArgs e)
        {
            // Switches only when the software page is not already current; the other page buttons
            // follow the same pattern.
            if (this.ft != FormType.SoftManager)
            {
                ft = FormType.SoftManager;

                ChangeWorkForm(ft);
            }
        }

        /// <summary>
        /// Deselects and hides the current page, brings the requested page to the front, updates
        /// nowTb and nowForm, then shows and selects it. ft is left alone, so callers set it first.
        /// The download page also loads the SoftStoreUrl app setting when it has no page yet, so a
        /// later visit keeps the page that was open.
        /// </summary>
        public void ChangeWorkForm(FormType fs)
        {
            // ButType is reset to 0 and the button repainted so that the old page's button no
            // longer draws as selected.
            this.nowTb.Beselect = false;
            this.nowTb.ButType = 0;
            this.nowTb.Invalidate();
            // For a FormType with no case below, nowForm and nowTb are left unchanged, and the
            // same page is shown and selected again.
            this.nowForm.Hide();
            switch (fs)
            {
                case FormType.BasePage:
                    this.bp.BringToFront();
                    this.nowTb = this.TB_BasePage;
                    this.nowForm = bp;

                    break;
                case FormType.SoftManager:
                    this.sm.BringToFront();
                    this.nowTb = this.Tb_SoftManager;
                    this.nowForm = sm;
                    break;
                case FormType.FileManager:
                    this.fm.BringToFront();
                    this.nowTb = this.TB_FileManager;
                    this.nowForm = fm;
                    break;
                case FormType.ImageManager:
                    this.im.BringToFront();
                    this.nowTb = this.TB_ImageManager;
                    this.nowForm = im;
                    break;
                case FormType.SoundManager:
                    this.sum.BringToFront();
                    this.nowTb = this.TB_SoundManager;
                    this.nowForm = sum;
                    break;
                case FormType.EBookManager:
                    this.ebook.BringToFront();
                    this.nowTb = this.TB_EbookManager;
                    this.nowForm = ebook;
                    break;
                case FormType.DownLoad:
                    wb.Show();
                    wb.BringToFront();
                    // Url is null before any navigation; both null and about:blank count as not
                    // loaded yet.
                    if (this.wb.webBrowser1.Url == null || this.wb.webBrowser1.Url.AbsoluteUri.Equals("about:blank"))
                    {
                        wb.BeginNavigateWebPage(System.Configuration.ConfigurationManager.AppSettings["SoftStoreUrl"]);
                    }
                    this.nowForm = wb;
                    this.nowTb = this.Tb_WebDownLoad;
                    this.nowTb.Beselect = true;
                    break;
            }
            // Show comes after BringToFront; for pages that AddForm did not show, this is their
            // first Show.
            this.nowForm.Show();
            // The page takes the main form's state so that it matches a maximized or normal main
            // window.
            this.nowForm.WindowState = this.WindowState;
            this.nowTb.Beselect = true;
            this.nowTb.Invalidate(true);
            // The memory strip is hidden on the base page. On the other pages it is shown only
            // while the client flag is set; otherwise its visibility is left as it was.
            if (this.nowTb.Equals(this.TB_BasePage))
            {
                this.Pan_ShowMemory.Hide();
            }
            else
            {
                if (AdbHelper.iffindClient)
                {
                    this.Pan_ShowMemory.Show();
                }
            }
        }

        private void but_BasePage_Click(object sender, EventArgs e)
        {
            // Same pattern as the software button: skip if already current, set ft, then switch.
            if (this.ft != FormType.BasePage)
            {
                ft = FormType.BasePage;

                ChangeWorkForm(ft);
            }
        }

        private void Tb_Min_Click(object sender, EventArgs e)
        {
            // Minimizing raises Resize, which refreshes the title buttons.
            this.WindowState = FormWindowState.Minimized;

        }

        private void Tb_Normal_Click(object sender, EventArgs e)
        {
            // Maximize and restore button: the same toggle as MainForm_DoubleClick, plus swapping
            // its own image to show the state the window is now in.
            if (WindowState == FormWindowState.Normal)
            {
                this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

                this.Tb_Normal.UpdateImage(StaticImageTools.MainForm_TbMax, 19);

                if (Program.os.Version.Major != 6 && graForXp != null)
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.Region = new System.Drawing.Region(new System.Drawing.Rectangle(0, 0, MaximumSize.Width, MaximumSize.Height));
                }

                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Tb_Normal.UpdateImage(StaticImageTools.MainForm_Tbnomal, 19);

                if (Program.os.Version.Major != 6 && graForXp != null)
                {
                    this.Region = new System.Drawing.Region(graForXp);
                }

                this.WindowState = FormWindowState.Normal;
            }

            // While the download page is current, its state is not synced or refreshed here;
            // ChangeWorkForm still sets its WindowState the next time it is selected.
            if (!ft.Equals(FormType.DownLoad))
            {
                this.nowForm.WindowState = WindowState;
                this.nowForm.Refresh();
            }

            this.Invalidate(true);
        }

        private void Tb_Close_Click(object sender, EventArgs e)
        {
            // Chooses between exiting and hiding to the tray. Unfinished tasks need confirmation
            // first. Then a CloseToClose of 0 asks through CloseDialog every time, and any other
            // value is taken as the stored choice. Exceptions anywhere in the sequence are
            // swallowed, and the window stays as it was.
            try
            {
                if (taskManagerEx1.GetUnfinishedTaskCount() > 0)
                {
                    // Only OK goes on; any other answer returns with the window open.
                    if (MessageBox.Show("任务管理器中还有未完成任务,是否确定关闭?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {

                    }
                    else
                    {
                        return;
                    }
                }

                // Zero means no stored choice, so the dialog asks.
                if (SettingTools.Configration.CloseToClose == 0)
                {
                    CloseDialog cd = new CloseDialog();
                    cd.Icon = this.Icon;
                    cd.ShowDialog();


                    // Exit closes everything, the tray choice hides the form behind the tray icon,
                    // and any other result, such as closing the dialog, cancels.
                    if (cd.Ct == CloseType.CT_Exit)
                    {
                        CloseForm();
                    }
                    else if (cd.Ct == CloseType.CT_MinToStatusBar)
                    {
                        this.Hide();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A stored choice other than exit hides the form to the tray.
                    if (SettingTools.Configration.CloseToClose == CloseType.CT_Exit)
                    {
                        CloseForm();
                    }
                    else
                    {
                        this.Hide();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void CloseForm()
        {

            #region 隐藏窗体

            // The window and tray icon disappear first, then the two AdbHelper calls run, and the
            // process ends last.
            this.Hide();
            this.notifyIcon1.Dispose();
            AdbTools.AdbHelper.CancelNotification();
            AdbTools.AdbHelper.KillServer();

            #endregion

            #region 结束进程
            // Processes are looked up by the product name. Only the first match is killed and its
            // handle released, and Application.Exit then ends the message loops if the process is
            // still running.
            Process[] process = Process.GetProcessesByName(Application.ProductName);

            if (process.Length > 0)
            {
                process[0].Kill();
                process[0].Close();
            }
            #endregion

            Application.Exit();
        }

        private void TB_FileManager_Click(object sender, EventArgs e)
        {
            // Same pattern as the other page buttons.
            if (ft != FormType.FileManager)
            {
                ft = FormType.FileManager;

                ChangeWorkForm(ft);
            }
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms but returns unless the software button's Enabled differs from the
            // client flag, so the body runs once for each change of the flag. Example: at start
            // both are false (the designer disables the button), so nothing happens until the flag
            // becomes true.
            if (this.Tb_SoftManager.Enabled == AdbTools.AdbHelper.iffindClient)
            {
                return;
            }
            // The flag became true, so the five device pages are enabled.
            if (AdbTools.AdbHelper.iffindClient)
            {
                this.Tb_SoftManager.Enabled = true;
                this.TB_FileManager.Enabled = true;
                this.TB_ImageManager.Enabled = true;
                this.TB_SoundManager.Enabled = true;
                this.TB_EbookManager.Enabled = true;

            }
            else
            {
                // The flag became false. The form returns to the base page first, because AddForm
                // below resets nowForm and nowTb to the base page and ft has to agree with them.
                this.but_BasePage_Click(new object(), new EventArgs());

                // The base page is told that the client is gone before the other pages are
                // replaced.
                bp.LostClient();

                // The six pages are removed from FormPanel and replaced with fresh instances by
                // AddForm; the base page stays hosted.
                this.FormPanel.Controls.Remove(sm);
                this.FormPanel.Controls.Remove(fm);
                this.FormPanel.Controls.Remove(sum);
                this.FormPanel.Controls.Remove(im);
                this.FormPanel.Controls.Remove(wb);
                this.FormPanel.Controls.Remove(ebook);

                AddForm();

                this.Tb_SoftManager.Enabled = false;
                this.TB_FileManager.Enabled = false;
                this.TB_ImageManager.Enabled = false;
                this.TB_SoundManager.Enabled = false;
                this.TB_EbookManager.Enabled = false;

                // The download button stays enabled but is deselected along with the disabled
                // ones.
                this.Tb_SoftManager.Beselect = false;
                this.TB_FileManager.Beselect = false;
                this.TB_ImageManager.Beselect = false;
                this.TB_SoundManager.Beselect = false;
                this.TB_EbookManager.Beselect = false;
                this.Tb_WebDownLoad.Beselect = false;

            }
            // Repaints the form and all children so the enabled and selected looks update.
            this.Invalidate(true);
        }

        private void TB_ImageManager_Click(object sender, EventArgs e)
        {
            if (ft != FormType.ImageManager)
            {
                ft = FormType.ImageManager;

                ChangeWorkForm(ft);
            }
        }

        private void TB_EBook_Click(object sender, EventArgs e)
        {
            // Same switch as TB_EbookManager_Click.
            if (ft != FormType.EBookManager)
            {
                ft = FormType.EBookManager;

                ChangeWorkForm(ft);
            }
        }


        //退出程序
        private void Exit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which disposes the tray icon and calls
            // AdbHelper.CloseServer; afterwards the first process named BraneTor is killed.
            this.Close();
            Process[] process = Process.GetProcessesByName("BraneTor");

            if (process.Length > 0)
            {
                process[0].Kill();
                process[0].Close();
            }
        }

        //打开程序
        private void Open_Click(object sender, EventArgs e)
        {


            // Restores and shows the window from the tray menu and brings it to the front.
            this.WindowState = FormWindowState.Normal;
            this.Show();
            this.BringToFront();
        }

        private void DbClick(object sender, EventArgs e)
        {
        }

        private void ChangeWindowState()
        {
            // Toggles between hidden-and-minimized and shown-and-normal; called on a left click of
            // the tray icon, and any exception is swallowed.
            try
            {
                if (this.Visible)
                {
                    this.Hide();
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
                }
            }
            catch { }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Keeps the restore button image in step with WindowState, whichever way the state
            // changed, including from the system.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.Tb_Normal.UpdateImage(StaticImageTools.MainForm_TbMax, 19);
            }
            else
            {
                this.Tb_Normal.UpdateImage(StaticImageTools.MainForm_Tbnomal, 19);
            }

            // Refresh repaints at once instead of waiting for the next paint message.
            this.Tb_Min.Refresh();
            this.Tb_Close.Refresh();
            this.Tb_Normal.Refresh();
            this.TB_FileManager.Refresh();
            this.TB_ImageManager.Refresh();
            this.Tb_SoftManager.Refresh();
            this.TB_BasePage.Refresh();
            this.TB_SoundManager.Refresh();
            this.TB_EbookManager.Refresh();
            // nowForm is null until AddForm runs, so the guard covers any Resize raised before
            // then; otherwise the current page follows the state.
            if (this.nowForm != null)
            {
                this.nowForm.WindowState = this.WindowState;
                this.nowForm.Invalidate(true);
            }
        }

        private void TB_SoundManager_Click(object sender, EventArgs e)
        {
            // Same pattern as the other page buttons.
            if (ft != FormType.SoundManager)
            {
                ft = FormType.SoundManager;

                ChangeWorkForm(ft);
            }
        }

        private void TB_EbookManager_Click(object sender, EventArgs e)
        {
            // Same pattern as the other page buttons; this is the handler the designer wires to
            // the e-book button.
            if (ft != FormType.EBookManager)
            {
                ft = FormType.EBookManager;

                ChangeWorkForm(ft);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on any close, for example from Exit_Click; disposing the tray icon removes it
            // from the notification area.
            notifyIcon1.Dispose();
            AdbTools.AdbHelper.CloseServer();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the HomeUrl app setting through the shell; a missing setting or a failed
                // launch is ignored.
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["HomeUrl"]);
            }
            catch
            { }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Every window message is first offered to USBPort so it can raise USBDeviceChanged,
            // and then normal processing continues.
            USBPort.ProcessWindowsMessage(ref m);
            base.WndProc(ref m);
        }

        private void USBPort_USBDeviceChanged(object sender, EventArgs e)
        {
            // Each change runs bp.GetClientFromUsb on its own background thread, so the message
            // loop is not held up; IsBackground lets the process exit without waiting, and several
            // quick changes start several threads.
            Thread t = new Thread(new ThreadStart(bp.GetClientFromUsb));
            t.IsBackground = true;
            t.Start();
        }

        private void webBrowser1_FileDownload(object sender, EventArgs e)
        {

        }

        private void Pan_ForWork_Paint(object sender, PaintEventArgs e)
        {


        }

        private void FormPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Tb_SoftManager_MouseHover(object sender, EventArgs e)
        {

        }

        #region 内存信息
        Bitmap bit_panmemorry;
        Bitmap bit_panmemorry_Rf;
        /// <summary>
        /// Draws the border chosen by memorry_ShowSdcard at 1:1 from its top-left, using the form's
        /// client rectangle for both source and destination; the panel clips whatever lies outside
        /// its own bounds.
        /// </summary>
        private void Pan_memory_Paint(object sender, PaintEventArgs e)
        {
            if (memorry_ShowSdcard)
            {
                e.Graphics.DrawImage(bit_panmemorry_Rf, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
            }
            else
            {
                e.Graphics.DrawImage(bit_panmemorry, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// True while the pop-up shows the card view; set by the two hover handlers and read by
        /// Pan_memory_Paint.
        /// </summary>
        bool memorry_ShowSdcard = false;
        private void Pan_Memorry_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the card strip fills the pop-up from the card fields of
            // AdbHelper.ClientPrememorry, marks the card view and raises the pop-up above sibling
            // controls.
            this.Lab_Tittle.Text = "存储卡内存总量:";
            this.Lab_Sum.Text = AdbHelper.ClientPrememorry.strsdsum;
            // Lab_Sum sits at x 117 in the card view and at x 103 in the phone view.
            this.Lab_Sum.Location = new Point(117, 28);
            this.Lab_Vio.Text = AdbHelper.ClientPrememorry.strsdmov;
            this.Lab_Other.Text = AdbHelper.ClientPrememorry.strsdother;
            this.Lab_Mu.Text = AdbHelper.ClientPrememorry.strsdmu;
            this.Lab_Free.Text = AdbHelper.ClientPrememorry.strsdfree;

            memorry_ShowSdcard = true;
            this.Pan_memory.Show();
            Pan_memory.BringToFront();
            // Invalidate is needed so that a pop-up already visible repaints with the border for
            // the newly chosen view.
            this.Pan_memory.Invalidate();
        }

        private void Pan_Phone_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the phone strip fills the pop-up from the phone fields and selects the
            // unmirrored border.
            this.Lab_Tittle.Text = "手机内存总量:";
            this.Lab_Sum.Text = AdbHelper.ClientPrememorry.strmsum;
            this.Lab_Sum.Location = new Point(103, 28);
            this.Lab_Vio.Text = AdbHelper.ClientPrememorry.strmmov;
            this.Lab_Other.Text = AdbHelper.ClientPrememorry.strmother;
            this.Lab_Mu.Text = AdbHelper.ClientPrememorry.strmmu;
            this.Lab_Free.Text = AdbHelper.ClientPrememorry.strmfree;

            memorry_ShowSdcard = false;
            this.Pan_memory.Show();
            Pan_memory.BringToFront();
            this.Pan_memory.Invalidate();
        }

        private void Pan_Phone_MouseLeave(object sender, EventArgs e)
        {
            // Shared MouseLeave for both strips; it hides the pop-up.
            this.Pan_memory.Hide();
        }


        private void Pan_Phone_Paint(object sender, PaintEventArgs e)
        {
            // The free-space value is read at paint time, so the strip shows a new value only when
            // it is repainted.
            SolidBrush sb = new SolidBrush(Color.Gray);
            e.Graphics.DrawString("手机内存", Pan_Phone.Font, sb, new PointF(27, 1));
            e.Graphics.DrawString("可用", Pan_Phone.Font, sb, new PointF(15, 19));
            // The value is drawn in green next to the gray caption.
            e.Graphics.DrawString(AdbHelper.ClientPrememorry.strmfree, Pan_Phone.Font, new SolidBrush(Color.FromArgb(109, 187, 42)), new PointF(38, 19));
            sb.Dispose();
        }

        private void Pan_Sdcard_Paint(object sender, PaintEventArgs e)
        {
            // Same layout as the phone strip, with the card's free value and the text starting at
            // x 9 and x 32.
            SolidBrush sb = new SolidBrush(Color.Gray);
            e.Graphics.DrawString("存储卡", Pan_Sdcard.Font, sb, new PointF(27, 1));
            e.Graphics.DrawString("可用", Pan_Sdcard.Font, sb, new PointF(9, 19));
            e.Graphics.DrawString(AdbHelper.ClientPrememorry.strsdfree, Pan_Sdcard.Font, new SolidBrush(Color.FromArgb(109, 187, 42)), new PointF(32, 19));
            sb.Dispose();
        }

        #endregion

        #region 选择客户端

        private void Tb_ClientSelect_MouseHover(object sender, EventArgs e)
        {
            // Hover marks the button as selected, and Tb_ClientSelect_MouseLeave clears it again.
            this.Tb_ClientSelect.Beselect = true;
        }

        private void Tb_ClientSelect_Click(object sender, EventArgs e)
        {
            // Switches to the base page and then raises its offline panel inside that page.
            this.but_BasePage_Click(sender, e);
            this.bp.Panel_OffLine.BringToFront();
        }

        #endregion

        private void pic_Logo_MouseEnter(object sender, EventArgs e)
        {
            // A hand cursor over the logo, reset to the arrow when the mouse leaves.
            this.Cursor = Cursors.Hand;
        }

        private void pic_Logo_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the HomeUrl app setting; any failure is ignored.
                Process.Start(System.Configuration.ConfigurationManager.AppSettings["HomeUrl"]);
            }
            catch { }
        }

        private void pic_Logo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click toggles; a right click opens contextMenuStrip1 through the icon's
            // ContextMenuStrip.
            if (e.Button == MouseButtons.Left)
            {
                ChangeWindowState();
            }
        }

        #region 网络下载
        private void Tb_WebDownLoad_Click(object sender, EventArgs e)
        {
            // Same pattern as the other page buttons.
            if (ft != FormType.DownLoad)
            {
                ft = FormType.DownLoad;

                ChangeWorkForm(ft);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally.
            GarviLin.Setting sf = new GarviLin.Setting();
            sf.ShowDialog();
        }

        private void webBrowser1_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // Navigation is cancelled by default; only URLs without the install marker are let
            // through.
            e.Cancel = true;

            if (!e.Url.AbsoluteUri.Contains("/helper/install"))
            {
                e.Cancel = false;
                return;
            }

            // Without the client flag, the user is asked. Yes jumps to the base page's offline
            // panel, Cancel stops, and any other answer downloads to this computer only, with
            // GoOnWorking false. In every install case the page itself does not navigate.
            if (!AdbTools.AdbHelper.iffindClient)
            {
                ShowMessageBox smb = new ShowMessageBox();
                smb.ShowDialog();

                if (smb.Dr.Equals(DialogResult.Yes))
                {
                    Tb_ClientSelect_Click(sender, new EventArgs());
                }
                else if (smb.Dr.Equals(DialogResult.Cancel))
                {
                    return;
                }
                else
                {

                    // The event args go to a background thread that only reads e.Url, so the
                    // blocking web request in DownloadFile stays off the UI thread.
                    Thread th = new Thread(new ParameterizedThreadStart(NewThreadGetUrlJustDownload));
                    th.IsBackground = true;
                    th.Start(e);


                }
            }
            else
            {
                // With the client flag set, tasks are queued with GoOnWorking true.
                Thread th = new Thread(new ParameterizedThreadStart(NewThreadGetUrl));
                th.IsBackground = true;
                th.Start(e);
            }
        }

        private void NewThreadGetUrlJustDownload(object o)
        {
            WebBrowserNavigatingEventArgs e = o as WebBrowserNavigatingEventArgs;
            // Worker entry for a download without further work on the device.
            DownloadFile(e, false);

        }

        private void NewThreadGetUrl(object o)
        {
            WebBrowserNavigatingEventArgs e = o as WebBrowserNavigatingEventArgs;

            // Worker entry for a download that continues onto the device.
            DownloadFile(e, true);

        }

        private void DownloadFile(WebBrowserNavigatingEventArgs e, bool GoOnWorking)
        {
            // Runs on a worker thread. It finds the path segment after "id", fetches the same URL
            // expecting an XML description, and queues tasks through Invoke because taskManagerEx1
            // belongs to the UI thread. Example: path /helper/install/id/42 splits into "",
            // helper, install, id and 42, so str_id is 42.
            string[] sz = e.Url.AbsolutePath.Split(new char[] { '/' });
            string str_id = string.Empty;
            for (int i = 0; i < sz.Length; i++)
            {
                if (sz[i].Equals("id"))
                {
                    str_id = sz[i + 1];
                    break;
                }
            }
            // No id segment means nothing to download.
            if (str_id != string.Empty)
            {

            }
            else
            {
                return;
            }
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(SettingTools.Configration.Savepath + "\\Download"))
            {
                Directory.CreateDirectory(SettingTools.Configration.Savepath + "\\Download");
            }


            // WebRequest returns the text false on any failure; LoadXml rejects it, and the method
            // returns without queuing anything.
            string wr = WebRequest(e.Url.AbsoluteUri);
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the response are not fetched.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(wr);
            }
            catch
            {
                return;
            }
            // Reads class, name, type, download URL list, picture and size from the main element.
            string softclass = doc.SelectSingleNode("main/class").InnerText;
            string linkname = doc.SelectSingleNode("main/name").InnerText;
            string type = doc.SelectSingleNode("main/type").InnerText;
            string urlDown_url = doc.SelectSingleNode("main/down_url").InnerText;
            string pic = doc.SelectSingleNode("main/pic").InnerText;
            long size = long.Parse(doc.SelectSingleNode("main/size").InnerText);

            // Name and type become part of a file name. Any character that is invalid in file
            // names, path separators included, ends the method here.
            if (!IsFileNamePart(linkname) || !IsFileNamePart(type))
            {
                return;
            }

            switch (softclass)
            {
                case "soft":
                case "game":
                    {
                        // down_url may list several URLs separated by ';', and each gets its own
                        // task with the same local path. Example: name Chess, id 42 and type apk
                        // give <Savepath>\Download\Chess-42.apk.
                        string[] operCount = urlDown_url.Split(';');

                        foreach (string str in operCount)
                        {
                            OperateInfo oi = new OperateInfo();
                            oi.GoOnWorking = GoOnWorking;
                            oi.localPath = SettingTools.Configration.Savepath + "\\Download\\" +
                                linkname + "-" + str_id + "." + type;
                            oi.type = OperateType.Operate_DownLoad;

                            oi.clientPath = string.Empty;
                            oi.ft = FileType.FT_download;
                            oi.name = linkname;
                            oi.url = str;
                            // When the client flag is set and the selected client's net type is
                            // Wifi, the task gets a device path in the card's download folder and
                            // the Wifi install class. Otherwise it gets the plain install class
                            // with an empty device path.
                            if (AdbHelper.iffindClient)
                            {
                                if (AdbHelper.selectedadc.ClientNetType == NetType.Wifi)
                                {
                                    oi.clientPath = AdbHelper.SdCard.Path + "/download/" + Path.GetFileName(oi.localPath);
                                    oi.Class = FileType.FT_InstallSoftwareWifi;
                                }
                                else
                                {
                                    oi.Class = FileType.FT_InstallSoftware;
                                }
                            }
                            else
                            {
                                oi.Class = FileType.FT_InstallSoftware;
                            }
                            // Invoke blocks this worker until AddTaskDownload has run on the UI
                            // thread.
                            this.Invoke(new EventHandler(AddTaskDownload), new object[] { oi, new EventArgs() });

                        }
                        break;
                    }
                case "wallpaper":
                    {
                        // Wallpapers reuse a local copy when one exists, otherwise they are
                        // downloaded with the wallpaper class.
                        string[] operCount = urlDown_url.Split(';');
                        foreach (string str in operCount)
                        {
                            OperateInfo oi = new OperateInfo();
                            oi.localPath = SettingTools.Configration.Savepath + "\\Download\\" +
                                linkname + "-" + str_id + "." + type;
                            // The device path uses the configured wallpaper folder and leaves out
                            // the id, unlike the local path; with GoOnWorking false it stays
                            // unset.
                            if (GoOnWorking)
                                oi.clientPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.WallPaperSaveDir + "/" + linkname + "." + type;
                            // An existing local file is pushed instead of downloaded, and break
                            // stops the loop after that single push.
                            if (System.IO.File.Exists(oi.localPath))
                            {
                                this.Invoke(new EventHandler(AddTaskPush), new object[] { new string[] { oi.localPath, oi.clientPath }, new EventArgs() });
                                break;
                            }
                            else
                            {
                                oi.type = OperateType.Operate_DownLoad;
                                oi.name = linkname;
                                oi.ft = FileType.FT_download;
                                oi.url = str;
                                oi.Class = FileType.FT_wallpaper;
                                oi.GoOnWorking = GoOnWorking;
                                this.Invoke(new EventHandler(AddTaskDownload), new object[] { oi, new EventArgs() });
                            }
                        }
                        break;
                    }
                case "ebook":
                    {
                        // E-books take the whole down_url as a single URL and name the local file
                        // without the id.
                        OperateInfo oi = new OperateInfo();
                        oi.localPath = SettingTools.Configration.Savepath + "\\Download\\" +
                                linkname + "." + type;
                        if (GoOnWorking)
                            oi.clientPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.EBookSaveDir + "/" + linkname + ".zip";

                        // Looks for a .zip with the same base name; if it exists, it is pushed as
                        // an e-book instead of being downloaded.
                        string locapath = Path.GetFileNameWithoutExtension(oi.localPath) + ".zip";
                        if (System.IO.File.Exists(locapath))
                        {
                            this.Invoke(new EventHandler(AddTaskEbook), new object[] { new string[] { locapath, oi.clientPath }, new EventArgs() });
                            break;
                        }
                        oi.type = OperateType.Operate_DownLoad;
                        oi.ft = FileType.FT_download;
                        oi.url = urlDown_url;
                        oi.Class = FileType.FT_EBook;
                        oi.name = linkname;
                        // Only e-book tasks carry the pic value.
                        oi.pic = pic;
                        oi.GoOnWorking = GoOnWorking;
                        this.Invoke(new EventHandler(AddTaskDownload), new object[] { oi, new EventArgs() });
                        break;
                    }
                case "audio":
                    {
                        // Same flow as wallpapers, with the audio folder and audio class.
                        string[] operCount = urlDown_url.Split(';');
                        foreach (string str in operCount)
                        {
                            OperateInfo oi = new OperateInfo();
                            oi.localPath = SettingTools.Configration.Savepath + "\\Download\\" +
                                linkname + "-" + str_id + "." + type;
                            if (GoOnWorking)
                                oi.clientPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.AudioSaveDir + "/" + linkname + "." + type;
                            if (System.IO.File.Exists(oi.localPath))
                            {
                                this.Invoke(new EventHandler(AddTaskPush), new object[] { new string[] { oi.localPath, oi.clientPath }, new EventArgs() });
                                break;
                            }
                            else
                            {
                                oi.type = OperateType.Operate_DownLoad;
                                oi.name = linkname;
                                oi.ft = FileType.FT_download;
                                oi.url = str;
                                oi.Class = FileType.FT_audio;
                                oi.GoOnWorking = GoOnWorking;
                                this.Invoke(new EventHandler(AddTaskDownload), new object[] { oi, new EventArgs() });
                            }

                        }
                        break;
                    }
                case "video":
                    {
                        // Same flow as wallpapers, with the video folder and video class.
                        string[] operCount = urlDown_url.Split(';');
                        foreach (string str in operCount)
                        {
                            OperateInfo oi = new OperateInfo();
                            oi.localPath = SettingTools.Configration.Savepath + "\\Download\\" +
                                linkname + "-" + str_id + "." + type;
                            if (GoOnWorking)
                                oi.clientPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.VedioSaveDir + "/" + linkname + "." + type;
                            if (System.IO.File.Exists(oi.localPath))
                            {
                                this.Invoke(new EventHandler(AddTaskPush), new object[] { new string[] { oi.localPath, oi.clientPath }, new EventArgs() });
                                break;
                            }
                            else
                            {
                                oi.type = OperateType.Operate_DownLoad;
                                oi.name = linkname;
                                oi.ft = FileType.FT_download;
                                oi.url = str;
                                oi.Class = FileType.FT_video;
                                oi.GoOnWorking = GoOnWorking;
                                this.Invoke(new EventHandler(AddTaskDownload), new object[] { oi, new EventArgs() });
                            }

                        }
                        break;
                    }
                // Any other class is ignored.
                default:
                    return;
            }
        }


        private static bool IsFileNamePart(string part)
        {
            // True when no character from Path.GetInvalidFileNameChars occurs in part; an empty
            // string passes.
            return part.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        public void AddTaskDownload(object o, EventArgs e)
        {
            // Runs on the UI thread through Invoke from DownloadFile; the cast gives null for any
            // other object type.
            OperateInfo oi = o as OperateInfo;
            taskManagerEx1.FileDownload(oi);
        }


        public void AddTaskEbook(object o, EventArgs e)
        {
            // Expects a two-element array holding the local path, then the device path.
            string[] oi = o as string[];
            taskManagerEx1.FilePushEbook(oi[0], oi[1], FileType.FT_EBook);
        }

        public void AddTaskInstall(object o, EventArgs e)
        {
            // Takes the path from o.ToString(). With the client flag set and a Wifi client, the
            // file is pushed to the card's download folder as a Wifi install; otherwise it is
            // installed directly.
            string path = o.ToString();
            if (AdbHelper.iffindClient && AdbHelper.selectedadc.ClientNetType == NetType.Wifi)
            {
                taskManagerEx1.FilePush(path, AdbHelper.SdCard.Path + "/download/" + Path.GetFileName(path), FileType.FT_InstallSoftwareWifi);
            }
            else
            {
                taskManagerEx1.FileInstall(path);
            }
        }

        public void AddTaskPush(object o, EventArgs e)
        {
            // Expects local path then device path, and pushes with the plain file type.
            string[] path = o as string[];
            taskManagerEx1.FilePush(path[0], path[1], FileType.FT_file);
        }

        public string WebRequest(string requestUrl)
        {
            try
            {
                // Synchronous GET with a fixed user agent. It reads the whole body as text, and
                // StreamReader decodes it as UTF-8 unless a byte order mark says otherwise. Any
                // exception, HTTP error statuses from GetResponse included, returns the literal
                // text false.
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                StreamReader stream_receive_encode = new StreamReader(webResponse.GetResponseStream());

                string result = stream_receive_encode.ReadToEnd();
                stream_receive_encode.Close();

                return result;
            }
            catch
            {
                return "false";
            }
        }



        #endregion

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Shows the about dialog and then the settings dialog, each modally in turn.
            AboutSoftWare asf = new AboutSoftWare();
            asf.ShowDialog();

            GarviLin.Setting sf = new GarviLin.Setting();
            sf.ShowDialog();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            // Shows a fixed message box.
            MessageBox.Show("列表");
        }

        private void Tb_ClientSelect_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hover selection set by Tb_ClientSelect_MouseHover.
            this.Tb_ClientSelect.Beselect = false;
        }

        private void toolStripSplitButton1_Click(object sender, EventArgs e)
        {
        }

        private void 会员中心ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 注销ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu is hidden before the modal about dialog opens.
            Cms_Mune.Hide();

            AboutSoftWare asf = new AboutSoftWare();
            asf.Icon = this.Icon;
            asf.ShowDialog();
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu is hidden before the modal settings dialog opens.
            this.Cms_Mune.Hide();

            GarviLin.Setting sf = new GarviLin.Setting();
            sf.Icon = this.Icon;
            sf.ShowDialog();
        }

        private void 意见反馈ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The inner catch ignores a missing ReplyUrl or a failed launch, and the finally hides
            // the menu in every case.
            try
            {
                try
                {
                    Process.Start(System.Configuration.ConfigurationManager.AppSettings["ReplyUrl"]);
                }
                catch
                { }
            }
            finally
            {
                this.Cms_Mune.Hide();
            }
        }

        private void Tb_Menu_Click(object sender, EventArgs e)
        {
            // Opens the menu 5 pixels below the menu button, aligned with its left edge.
            Cms_Mune.Show(Tb_Menu, 0, Tb_Menu.Height + 5);
        }
    }
}
