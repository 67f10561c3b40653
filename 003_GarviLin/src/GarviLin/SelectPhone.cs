/*
 * Shows connected phones as a carousel of up to three clickable slots and reports the one the user
 * picks. Callers, possibly on worker threads, add and remove entries in PList through AddClient,
 * RemoveClient, ClearClient and RemoveEmulatorClient. Adding or removing an entry ends in
 * DrawItems, which is marshalled onto the UI thread with Invoke when needed and lays out the slots
 * for zero, one, two or three-plus devices. With more than three devices the arrow buttons rotate
 * the static FirstIndex, and ShowSelectedSlot re-applies the highlight. Clicking a slot, or
 * calling SetSelectPhoneBackground, copies the slot's Tag into SelectPdi and raises
 * SelectPhoneEvent, while the refresh button empties the list and raises refreshEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Text;
using AdbTools;

namespace GarviLin
{
    public class SelectPhone : UserControl
    {
        /// <summary>
        /// Shared by every instance and used only as the monitor object of lock statements in the
        /// two AddClient overloads and RemoveClient; the Mutex's own wait and release calls are not
        /// used. ClearClient, RemoveEmulatorClient, the arrow handlers and DrawItems access PList
        /// without taking it.
        /// </summary>
        private static Mutex muxaddclient = new Mutex();
        /// <summary>
        /// Index in PList of the entry shown in the first slot when three or more devices are
        /// listed. Because it is static, every SelectPhone instance shares it and it survives list
        /// changes. DrawItems and the arrow handlers reduce it modulo PList.Count before using it.
        /// </summary>
        private static int FirstIndex = 0;

        private IContainer components;
        private Panel bk_panel;
        private Label lab_select;
        private ImageButton btn_next;
        private ImageButton btn_pre;
        private PictureBox pb_3;
        private PictureBox pb_2;
        private PictureBox pb_1;
        public ImageButton TB_FindClient;
        private Label lab2_name;
        private Label lab1_name;
        private Label lab3_status;
        private Label lab2_status;
        private Label lab1_status;
        private Label lab3_name;
        private ToolTip toolTip1;

        /// <summary>
        /// Loaded by SetDefaultImage. bk_image backs the selected slot, and normal_image and
        /// select_image are the phone pictures for unselected and selected slots.
        /// </summary>
        private Image bk_image;
        private Image normal_image;
        private Image select_image;
        private Image no_discover;

        /// <summary>
        /// Design-time X positions of the three slots (32, 165 and 296 in InitializeComponent).
        /// DrawItems reads them as anchors, and they stay 0 until SelectPhone_Load has run.
        /// </summary>
        private int x1;
        private int x2;
        private int x3;

        /// <summary>
        /// Value type describing one listed device. Because it is a struct, the copies held in
        /// PList, in each slot's Tag and in SelectPdi are separate, so changing one leaves the
        /// others as they were.
        /// </summary>
        public struct picDeviceInfo
        {

            /// <summary>
            /// The string argument is ignored: every string field starts empty, ct starts as
            /// Offline and selected as false. The parameterless new picDeviceInfo() used by
            /// AddClient leaves the strings null instead.
            /// </summary>
            public picDeviceInfo(string str)
            {
                this.devicename = string.Empty;
                this.ct = ClientType.Offline;
                this.sid = string.Empty;
                this.selected = false;
                this.InstanceID = string.Empty;
                this.HardID = string.Empty;
                this.DiskName = string.Empty;
            }

            /// <summary>
            /// Text for the slot's name label and tooltip; both AddClient overloads fill it with
            /// the serial or sid.
            /// </summary>
            public string devicename;

            /// <summary>
            /// Shown in the slot's status label through ToString.
            /// </summary>
            public ClientType ct;

            /// <summary>
            /// Key used to match entries in AddClient and RemoveClient, and to decide which slot is
            /// highlighted.
            /// </summary>
            public string sid;

            /// <summary>
            /// Set to true only on SelectPdi by the selection handlers; entries in PList keep
            /// false.
            /// </summary>
            public bool selected;

            /// <summary>
            /// AddClient(DeviceProperties) treats an existing entry with an empty InstanceID as
            /// replaceable and one with a non-empty InstanceID as already present. Entries added by
            /// AddClient(string) get an empty one.
            /// </summary>
            public string InstanceID;

            public string HardID;

            public string DiskName;
        }

        /// <summary>
        /// Devices in display order; the slots show consecutive entries starting at FirstIndex.
        /// </summary>
        public List<picDeviceInfo> PList = new List<picDeviceInfo>();
        /// <summary>
        /// Copy of the last chosen slot's entry. While its selected flag is false, DrawItems gives
        /// every slot the normal picture and ShowSelectedSlot leaves the slots untouched.
        /// </summary>
        private picDeviceInfo SelectPdi = new picDeviceInfo(string.Empty);

        public SelectPhone()
        {
            // The texts are set after InitializeComponent because that is where the labels are
            // created.
            InitializeComponent();
            lab_select.Text = StaticConstantWordage.SP_lab_select;
            TB_FindClient.Text = StaticConstantWordage.SP_TB_FindClient;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The three 130x205 picture slots, with name labels above and
        /// status labels below, sit inside bk_panel, while the arrows and refresh button sit on the
        /// control. The MouseDown, Click and Load handlers of this class are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPhone));
            this.bk_panel = new System.Windows.Forms.Panel();
            this.lab3_status = new System.Windows.Forms.Label();
            this.lab2_status = new System.Windows.Forms.Label();
            this.lab1_status = new System.Windows.Forms.Label();
            this.lab3_name = new System.Windows.Forms.Label();
            this.lab2_name = new System.Windows.Forms.Label();
            this.lab1_name = new System.Windows.Forms.Label();
            this.pb_3 = new System.Windows.Forms.PictureBox();
            this.pb_2 = new System.Windows.Forms.PictureBox();
            this.pb_1 = new System.Windows.Forms.PictureBox();
            this.lab_select = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TB_FindClient = new ImageButton();
            this.btn_pre = new ImageButton();
            this.btn_next = new ImageButton();
            this.bk_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_FindClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_pre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_next)).BeginInit();
            this.SuspendLayout();
            // 
            // bk_panel
            // 
            this.bk_panel.BackColor = System.Drawing.Color.Transparent;
            this.bk_panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bk_panel.BackgroundImage")));
            this.bk_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bk_panel.Controls.Add(this.lab3_status);
            this.bk_panel.Controls.Add(this.lab2_status);
            this.bk_panel.Controls.Add(this.lab1_status);
            this.bk_panel.Controls.Add(this.lab3_name);
            this.bk_panel.Controls.Add(this.lab2_name);
            this.bk_panel.Controls.Add(this.lab1_name);
            this.bk_panel.Controls.Add(this.pb_3);
            this.bk_panel.Controls.Add(this.pb_2);
            this.bk_panel.Controls.Add(this.pb_1);
            this.bk_panel.Location = new System.Drawing.Point(36, 94);
            this.bk_panel.Name = "bk_panel";
            this.bk_panel.Size = new System.Drawing.Size(458, 260);
            this.bk_panel.TabIndex = 0;
            // 
            // lab3_status
            // 
            this.lab3_status.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lab3_status.ForeColor = System.Drawing.Color.FromArgb(165, 165, 165);
            this.lab3_status.Location = new System.Drawing.Point(301, 240);
            this.lab3_status.Name = "lab3_status";
            this.lab3_status.Size = new System.Drawing.Size(120, 22);
            this.lab3_status.TabIndex = 8;
            this.lab3_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_status
            // 
            this.lab2_status.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lab2_status.ForeColor = System.Drawing.Color.FromArgb(165, 165, 165);
            this.lab2_status.Location = new System.Drawing.Point(168, 240);
            this.lab2_status.Name = "lab2_status";
            this.lab2_status.Size = new System.Drawing.Size(120, 22);
            this.lab2_status.TabIndex = 7;
            this.lab2_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab1_status
            // 
            this.lab1_status.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lab1_status.ForeColor = System.Drawing.Color.FromArgb(165, 165, 165);
            this.lab1_status.Location = new System.Drawing.Point(39, 240);
            this.lab1_status.Name = "lab1_status";
            this.lab1_status.Size = new System.Drawing.Size(120, 22);
            this.lab1_status.TabIndex = 6;
            this.lab1_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab3_name
            // 
            this.lab3_name.AutoEllipsis = true;
            this.lab3_name.BackColor = System.Drawing.Color.Transparent;
            this.lab3_name.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab3_name.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lab3_name.Location = new System.Drawing.Point(305, 14);
            this.lab3_name.Name = "lab3_name";
            this.lab3_name.Size = new System.Drawing.Size(120, 22);
            this.lab3_name.TabIndex = 5;
            this.lab3_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_name
            // 
            this.lab2_name.AutoEllipsis = true;
            this.lab2_name.BackColor = System.Drawing.Color.Transparent;
            this.lab2_name.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab2_name.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lab2_name.Location = new System.Drawing.Point(169, 14);
            this.lab2_name.Name = "lab2_name";
            this.lab2_name.Size = new System.Drawing.Size(120, 22);
            this.lab2_name.TabIndex = 4;
            this.lab2_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab1_name
            // 
            this.lab1_name.AutoEllipsis = true;
            this.lab1_name.BackColor = System.Drawing.Color.Transparent;
            this.lab1_name.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab1_name.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lab1_name.Location = new System.Drawing.Point(34, 16);
            this.lab1_name.Name = "lab1_name";
            this.lab1_name.Size = new System.Drawing.Size(120, 22);
            this.lab1_name.TabIndex = 3;
            this.lab1_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_3
            // 
            this.pb_3.Location = new System.Drawing.Point(296, 40);
            this.pb_3.Name = "pb_3";
            this.pb_3.Size = new System.Drawing.Size(130, 205);
            this.pb_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_3.TabIndex = 2;
            this.pb_3.TabStop = false;
            this.pb_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_3_MouseDown);
            // 
            // pb_2
            // 
            this.pb_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pb_2.Location = new System.Drawing.Point(165, 40);
            this.pb_2.Name = "pb_2";
            this.pb_2.Size = new System.Drawing.Size(130, 205);
            this.pb_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_2.TabIndex = 1;
            this.pb_2.TabStop = false;
            this.pb_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_2_MouseDown);
            // 
            // pb_1
            // 
            this.pb_1.Location = new System.Drawing.Point(32, 40);
            this.pb_1.Name = "pb_1";
            this.pb_1.Size = new System.Drawing.Size(130, 205);
            this.pb_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_1.TabIndex = 0;
            this.pb_1.TabStop = false;
            this.pb_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_1_MouseDown);
            // 
            // lab_select
            // 
            this.lab_select.AutoSize = true;
            this.lab_select.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.lab_select.ForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lab_select.Location = new System.Drawing.Point(33, 69);
            this.lab_select.Name = "lab_select";
            this.lab_select.Size = new System.Drawing.Size(116, 17);
            this.lab_select.TabIndex = 2;
            // 
            // TB_FindClient
            // 
            this.TB_FindClient.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TB_FindClient.DisabledImage = null;
            this.TB_FindClient.DownImage = null;
            this.TB_FindClient.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.TB_FindClient.HoverImage = null;
            this.TB_FindClient.Location = new System.Drawing.Point(403, 63);
            this.TB_FindClient.Name = "TB_FindClient";
            this.TB_FindClient.NormalImage = null;
            this.TB_FindClient.Size = new System.Drawing.Size(91, 30);
            this.TB_FindClient.TabIndex = 5;
            this.TB_FindClient.TabStop = false;
            this.TB_FindClient.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_pre
            // 
            this.btn_pre.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_pre.DisabledImage = null;
            this.btn_pre.DownImage = null;
            this.btn_pre.HoverImage = null;
            this.btn_pre.Location = new System.Drawing.Point(37, 208);
            this.btn_pre.Name = "btn_pre";
            this.btn_pre.NormalImage = null;
            this.btn_pre.Size = new System.Drawing.Size(28, 44);
            this.btn_pre.TabIndex = 4;
            this.btn_pre.TabStop = false;
            this.btn_pre.Click += new System.EventHandler(this.btn_pre_Click);
            // 
            // btn_next
            // 
            this.btn_next.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_next.DisabledImage = null;
            this.btn_next.DownImage = null;
            this.btn_next.HoverImage = null;
            this.btn_next.Location = new System.Drawing.Point(465, 206);
            this.btn_next.Name = "btn_next";
            this.btn_next.NormalImage = null;
            this.btn_next.Size = new System.Drawing.Size(28, 44);
            this.btn_next.TabIndex = 3;
            this.btn_next.TabStop = false;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // SelectPhone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TB_FindClient);
            this.Controls.Add(this.btn_pre);
            this.Controls.Add(this.btn_next);
            this.Controls.Add(this.lab_select);
            this.Controls.Add(this.bk_panel);
            this.Name = "SelectPhone";
            this.Size = new System.Drawing.Size(552, 450);
            this.Load += new System.EventHandler(this.SelectPhone_Load);
            this.bk_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_FindClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_pre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_next)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Loads every image from the images/SelectPhone folder under the application's startup
        /// path and pre-marks slot 2 as selected, with the highlight background and green name. It
        /// is the only method that assigns bk_image, normal_image and select_image, so slots drawn
        /// before it runs get null pictures. Image.FromFile throws if a file is missing.
        /// </summary>
        public void SetDefaultImage()
        {
            string dir = System.Windows.Forms.Application.StartupPath + "/images/SelectPhone/";
            this.bk_panel.BackgroundImage = Image.FromFile(dir + "bk_no_discover.png");
            this.pb_1.Image = Image.FromFile(dir + "phone_normal.png");
            this.pb_2.Image = Image.FromFile(dir + "phone_normal.png");
            this.pb_2.BackgroundImage = Image.FromFile(dir + "bk_select.png");
            this.lab2_name.ForeColor = Color.FromArgb(135, 172, 31);
            this.pb_3.Image = Image.FromFile(dir + "phone_normal.png");
            this.TB_FindClient.NormalImage = Image.FromFile(dir + "refresh_normal.png");
            this.TB_FindClient.HoverImage = Image.FromFile(dir + "refresh_over.png");
            this.TB_FindClient.DownImage = Image.FromFile(dir + "refresh_down.png");
            this.btn_pre.NormalImage = Image.FromFile(dir + "pre_normal.png");
            this.btn_pre.HoverImage = Image.FromFile(dir + "pre_over.png");
            this.btn_pre.DownImage = Image.FromFile(dir + "pre_down.png");
            this.btn_next.NormalImage = Image.FromFile(dir + "next_normal.png");
            this.btn_next.HoverImage = Image.FromFile(dir + "next_over.png");
            this.btn_next.DownImage = Image.FromFile(dir + "next_down.png");

            bk_image = Image.FromFile(dir + "bk_select.png");
            normal_image = Image.FromFile(dir + "phone_normal.png");
            select_image = Image.FromFile(dir + "phone_select.png");
            no_discover = Image.FromFile(dir + "bk_no_discover.png");

        }

        /// <summary>
        /// Adds a device described by USB properties. If an entry with the same serial already has
        /// a non-empty InstanceID, nothing happens. If that entry's InstanceID is empty, as with
        /// entries from AddClient(string), it is dropped and replaced by this fuller record.
        /// </summary>
        public void AddClient(USBClassLibrary.USBClass.DeviceProperties dp, ClientType _ct)
        {
            lock (muxaddclient)
            {
                foreach (picDeviceInfo i in PList)
                {
                    if (i.sid.Equals(dp.DeviceSerialNumber))
                    {
                        if (!string.IsNullOrEmpty(i.InstanceID))
                        {
                            return;
                        }
                        else
                        {
                            // Removing inside the foreach works only because the loop exits right
                            // after; letting the enumeration continue would make the enumerator
                            // throw.
                            PList.Remove(i);
                            break;
                        }
                    }
                }
                // The parameterless constructor leaves devicename null, so the check below always
                // fills it with the serial number.
                picDeviceInfo pdi = new picDeviceInfo();
                pdi.sid = dp.DeviceSerialNumber;
                if (pdi.devicename == null || pdi.devicename.Equals(""))
                {
                    pdi.devicename = dp.DeviceSerialNumber;
                }
                pdi.ct = _ct;
                pdi.InstanceID = dp.InstanceID;
                pdi.HardID = dp.HardID;
                pdi.DiskName = dp.DiskName;
                PList.Add(pdi);
                // DrawItems touches controls, so a call from a worker thread is marshalled with
                // Invoke. Invoke waits for the UI thread to finish drawing while the lock is still
                // held.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(DrawItems));
                }
                else
                {
                    DrawItems(new object(), new EventArgs());
                }
                // The arrows are shown only once the list outgrows the three slots. RemoveClient
                // and RemoveEmulatorClient hide them again at three or fewer.
                if (PList.Count > 3)
                {
                    btn_pre.Show();
                    btn_next.Show();
                }
            }
        }

        /// <summary>
        /// Adds a device known only by its sid. With an empty list any sid is added. Otherwise the
        /// loop returns on the first entry unless the sid contains "emulator", and it also returns
        /// on any entry with the same sid. So with a non-empty list only new emulator sids get past
        /// it.
        /// </summary>
        public void AddClient(string sid)
        {
            lock (muxaddclient)
            {
                foreach (picDeviceInfo i in PList)
                {
                    if (i.sid.Equals(sid) || !sid.Contains("emulator"))
                    {
                        return;
                    }
                }

                // With exactly one entry nothing is appended. If that entry's sid equals this
                // fixed literal it takes the new sid, and either way the method returns without
                // redrawing. A new entry is appended only when the list holds zero or at least two
                // entries.
                if (PList.Count == 1)
                {
                    picDeviceInfo pdi = PList[0];
                    if (pdi.sid.Equals("0123456789ABCDEF"))
                    {
                        pdi.sid = sid;
                    }
                    // The entry is a struct copy, so it must be written back for the sid change to
                    // stick.
                    PList[0] = pdi;
                    return;
                }
                picDeviceInfo _pdi = new picDeviceInfo();
                _pdi.sid = sid;
                _pdi.devicename = sid;
                _pdi.ct = ClientType.Normal;
                _pdi.InstanceID = string.Empty;
                PList.Add(_pdi);
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(DrawItems));
                }
                else
                {
                    DrawItems(new object(), new EventArgs());
                }
                if (PList.Count > 3)
                {
                    btn_pre.Show();
                    btn_next.Show();
                }
            }
        }

        /// <summary>
        /// Removes the entry with the given sid and clears SelectPdi's selected flag if that entry
        /// was the chosen device. Only the list change happens under the lock. The redraw and the
        /// arrow hiding run after the lock is released, and they run even when no entry matched.
        /// </summary>
        public void RemoveClient(string sid)
        {
            lock (muxaddclient)
            {
                foreach (picDeviceInfo i in PList)
                {
                    if (i.sid.Equals(sid))
                    {
                        if (sid.Equals(SelectPdi.sid))
                        {
                            SelectPdi.selected = false;
                        }
                        PList.Remove(i);
                        break;
                    }
                }
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(DrawItems));
            }
            else
            {
                DrawItems(new object(), new EventArgs());
            }
            if (PList.Count <= 3)
            {
                btn_pre.Hide();
                btn_next.Hide();
            }

        }

        /// <summary>
        /// Empties the list and redraws directly, without the InvokeRequired check the other
        /// mutators use, so it must be called on the UI thread. FirstIndex keeps its value.
        /// </summary>
        public void ClearClient()
        {
            PList.Clear();
            DrawItems(new object(), new EventArgs());
        }


        /// <summary>
        /// Drops every entry whose sid contains "emulator", walking backwards so that RemoveAt does
        /// not shift entries still to be checked. Example: in [A, E1, E2], where E1 and E2 contain
        /// it, index 2 and then index 1 are removed, leaving [A].
        /// </summary>
        public void RemoveEmulatorClient()
        {
            for (int i = PList.Count - 1; i >= 0; i--)
            {
                if (PList[i].sid.Contains("emulator"))
                {
                    PList.RemoveAt(i);
                }
            }
            // Any exception from the redraw or the arrow hiding is discarded, for instance Invoke
            // failing when the control has no window handle.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(DrawItems));
                }
                else
                {
                    DrawItems(new object(), new EventArgs());
                }
                if (PList.Count <= 3)
                {
                    btn_pre.Hide();
                    btn_next.Hide();
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Runs when the control loads. It applies the button images and the empty-list background
        /// from StaticImageTools, hides the arrows, slots and labels until DrawItems shows them,
        /// and records the slot positions in x1..x3.
        /// </summary>
        private void SelectPhone_Load(object sender, EventArgs e)
        {
            this.bk_panel.BackgroundImage = StaticImageTools.SelectPhoneNoDiscover;
            TB_FindClient.DownImage = StaticImageTools.SelectPhoneRefreshdown;
            TB_FindClient.HoverImage = StaticImageTools.SelectPhoneRefreshover;
            TB_FindClient.NormalImage = StaticImageTools.SelectPhonRefreshenormal;

            btn_pre.DownImage = StaticImageTools.SelectPhonePredown;
            btn_pre.HoverImage = StaticImageTools.SelectPhonePreover;
            btn_pre.NormalImage = StaticImageTools.SelectPhonePrenormal;

            btn_next.DownImage = StaticImageTools.SelectPhoneNextdown;
            btn_next.HoverImage = StaticImageTools.SelectPhoneNextover;
            btn_next.NormalImage = StaticImageTools.SelectPhoneNextnormal;
        
            btn_pre.Hide();
            btn_next.Hide();

            this.pb_1.Hide();
            this.pb_2.Hide();
            this.pb_3.Hide();

            this.lab2_name.Hide();
            this.lab1_name.Hide();

            this.lab3_status.Hide();
            this.lab2_status.Hide();
            this.lab1_status.Hide();

            this.lab3_name.Hide();

            x1 = this.pb_1.Location.X;
            x2 = this.pb_2.Location.X;
            x3 = this.pb_3.Location.X;
        }

        /// <summary>
        /// Lays out the slots for the current list; it has the EventHandler shape so that it can be
        /// passed to Invoke. Any exception is swallowed. The panel background is switched only in
        /// the one-device and empty cases, so the two- and three-slot layouts keep whatever
        /// background is current.
        /// </summary>
        private void DrawItems(object o, EventArgs e)
        {
            try
            {
                if (PList == null)
                {
                    return;
                }

                // One device: slot 1 is moved to the middle position x2 (165), and slots 2 and 3
                // are hidden.
                if (PList.Count == 1)
                {
                   
                    this.lab1_name.Location = new Point(x2, this.lab1_name.Location.Y);
                    this.pb_1.Location = new Point(x2, this.pb_1.Location.Y);
                    this.lab1_status.Location = new Point(x2, this.lab1_status.Location.Y);
                    this.lab1_name.Text = PList[0].devicename;
                    this.lab1_status.Text = PList[0].ct.ToString();
                    this.pb_1.Tag = PList[0];
                    this.toolTip1.SetToolTip(this.lab1_name, this.lab1_name.Text);
                    if (SelectPdi.selected)
                    {
                        if (PList[0].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_1.Image = select_image;
                        }
                        else
                        {
                            this.pb_1.Image = normal_image;
                        }
                    }
                    else
                    {
                        this.pb_1.Image = normal_image;
                    }
                    this.pb_1.Show();
                    this.lab1_name.Show();
                    this.pb_1.Refresh();
                    this.lab1_name.Refresh();
                    this.pb_2.Hide();
                    this.lab2_name.Hide();
                    this.lab2_status.Hide();
                    this.pb_3.Hide();
                    this.lab3_name.Hide();
                    this.lab3_status.Hide();
                    this.bk_panel.BackgroundImage = StaticImageTools.SelectPhoneBackgroundImage;
                }
                else if (PList.Count == 2)
                {

                    // Two devices: slots 1 and 2 are shifted 60 px right of their usual places (x1
                    // + 60 = 92 and x2 + 60 = 225) so the pair sits nearer the centre, and slot 3
                    // is hidden.
                    this.lab1_name.Location = new Point(x1 + 60, this.lab1_name.Location.Y);
                    this.pb_1.Location = new Point(x1 + 60, this.pb_1.Location.Y);
                    this.lab1_status.Location = new Point(x1 + 60, this.lab1_status.Location.Y);
                    this.lab1_name.Text = PList[0].devicename;
                    this.lab1_status.Text = PList[0].ct.ToString();
                    this.pb_1.Tag = PList[0];

                    this.lab2_name.Location = new Point(x2 + 60, this.lab2_name.Location.Y);
                    this.pb_2.Location = new Point(x2 + 60, this.pb_2.Location.Y);
                    this.lab2_status.Location = new Point(x2 + 60, this.lab2_status.Location.Y);
                    this.lab2_name.Text = PList[1].devicename;
                    this.lab2_status.Text = PList[1].ct.ToString();
                    this.pb_2.Tag = PList[1];

                    this.toolTip1.SetToolTip(this.lab1_name, this.lab1_name.Text);
                    this.toolTip1.SetToolTip(this.lab2_name, this.lab2_name.Text);
                    if (SelectPdi.selected)
                    {
                        if (PList[0].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_1.Image = select_image;
                        }
                        else
                        {
                            this.pb_1.Image = normal_image;
                        }
                        if (PList[1].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_2.Image = select_image;
                        }
                        else
                        {
                            this.pb_2.Image = normal_image;
                        }
                    }
                    else
                    {
                        this.pb_1.Image = normal_image;
                        this.pb_2.Image = normal_image;
                    }
                    this.pb_1.Show();
                    this.lab1_name.Show();
                    this.pb_1.Refresh();
                    this.lab1_name.Refresh();
                    this.pb_2.Show();
                    this.lab2_name.Show();
                    this.pb_2.Refresh();
                    this.lab2_name.Refresh();
                    this.pb_3.Hide();
                    this.lab3_name.Hide();
                    this.lab3_status.Hide();
                }
                else if (PList.Count >= 3)
                {

                    // Three or more devices: the slots return to x1..x3 and show the entries at
                    // FirstIndex, FirstIndex+1 and FirstIndex+2, wrapping modulo the count.
                    this.lab1_name.Location = new Point(x1, this.lab1_name.Location.Y);
                    this.pb_1.Location = new Point(x1, this.pb_1.Location.Y);
                    this.lab1_status.Location = new Point(x1, this.lab1_status.Location.Y);

                    // Keeps FirstIndex in range after removals. Example: with 5 devices and
                    // FirstIndex 4 the slots show entries 4, 0 and 1. If the list then shrinks to
                    // 3, FirstIndex becomes 1 and the slots show 1, 2 and 0.
                    FirstIndex %= PList.Count;
                    this.lab1_name.Text = PList[FirstIndex].devicename;
                    this.lab1_status.Text = PList[FirstIndex].ct.ToString();
                    this.pb_1.Tag = PList[FirstIndex];

                    this.lab2_name.Location = new Point(x2, this.lab2_name.Location.Y);
                    this.pb_2.Location = new Point(x2, this.pb_2.Location.Y);
                    this.lab2_status.Location = new Point(x2, this.lab2_status.Location.Y);

                    int index = (FirstIndex + 1) % PList.Count;
                    this.lab2_name.Text = PList[index].devicename;
                    this.lab2_status.Text = PList[index].ct.ToString();
                    this.pb_2.Tag = PList[index];

                    this.lab3_name.Location = new Point(x3, this.lab3_name.Location.Y);
                    this.pb_3.Location = new Point(x3, this.pb_3.Location.Y);
                    this.lab3_status.Location = new Point(x3, this.lab3_status.Location.Y);

                    int index1 = (FirstIndex + 2) % PList.Count;
                    this.lab3_name.Text = PList[index1].devicename;
                    this.lab3_status.Text = PList[index1].ct.ToString();
                    this.pb_3.Tag = PList[index1];

                    this.toolTip1.SetToolTip(this.lab1_name, this.lab1_name.Text);
                    this.toolTip1.SetToolTip(this.lab2_name, this.lab2_name.Text);
                    this.toolTip1.SetToolTip(this.lab3_name, this.lab3_name.Text);

                    // Only the pictures are switched here; the highlight background and green name
                    // colour come from ShowSelectedSlot and the click handlers.
                    if (SelectPdi.selected)
                    {
                        if (PList[FirstIndex].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_1.Image = select_image;
                        }
                        else
                        {
                            this.pb_1.Image = normal_image;
                        }
                        if (PList[index].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_2.Image = select_image;
                        }
                        else
                        {
                            this.pb_2.Image = normal_image;
                        }
                        if (PList[index1].sid.Equals(SelectPdi.sid))
                        {
                            this.pb_3.Image = select_image;
                        }
                        else
                        {
                            this.pb_3.Image = normal_image;
                        }
                    }
                    else
                    {
                        this.pb_1.Image = normal_image;
                        this.pb_2.Image = normal_image;
                        this.pb_3.Image = normal_image;
                    }

                    this.pb_1.Show();
                    this.lab1_name.Show();
                    this.pb_1.Refresh();
                    this.lab1_name.Refresh();
                    this.pb_2.Show();
                    this.lab2_name.Show();
                    this.pb_2.Refresh();
                    this.lab2_name.Refresh();
                    this.pb_3.Show();
                    this.lab3_name.Show();
                    this.pb_3.Refresh();
                    this.lab3_name.Refresh();
                }
                else if (PList.Count == 0)
                {
                    this.pb_1.Hide();
                    this.lab1_name.Hide();
                    this.lab1_status.Hide();
                    this.pb_2.Hide();
                    this.lab2_name.Hide();
                    this.lab2_status.Hide();
                    this.pb_3.Hide();
                    this.lab3_name.Hide();
                    this.lab3_status.Hide();
                    this.bk_panel.BackgroundImage = StaticImageTools.SelectPhoneNoDiscover;
                }
                this.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rotates the carousel one entry forward and does nothing with three or fewer devices,
        /// since they all fit. Example: with 4 devices and FirstIndex 3, it becomes 4 % 4 = 0 and
        /// the slots show 0, 1 and 2. Only texts and Tags change; ShowSelectedSlot then moves the
        /// highlight to wherever the chosen device now sits.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            try
            {
                if (PList.Count <= 3)
                {
                    return;
                }
                FirstIndex++;
                FirstIndex %= PList.Count;
                if (FirstIndex < 0 || FirstIndex >= PList.Count)
                {
                    return;
                }
                this.lab1_name.Text = PList[FirstIndex].devicename;
                this.lab1_status.Text = PList[FirstIndex].ct.ToString();
                this.pb_1.Tag = PList[FirstIndex];

                int index = (FirstIndex + 1) % PList.Count;
                if (index < 0 || index >= PList.Count)
                {
                    return;
                }
                this.lab2_name.Text = PList[index].devicename;
                this.lab2_status.Text = PList[index].ct.ToString();
                this.pb_2.Tag = PList[index];

                index = (FirstIndex + 2) % PList.Count;
                if (index < 0 || index >= PList.Count)
                {
                    return;
                }
                this.lab3_name.Text = PList[index].devicename;
                this.lab3_status.Text = PList[index].ct.ToString();
                this.pb_3.Tag = PList[index];
                ShowSelectedSlot();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rotates one entry backwards, wrapping below zero by adding the count. Example: with 5
        /// devices and FirstIndex 0, it goes to -1, then 4, and the slots show 4, 0 and 1.
        /// </summary>
        private void btn_pre_Click(object sender, EventArgs e)
        {
            try
            {
                if (PList.Count <= 3)
                {
                    return;
                }
                else
                {
                    if ((--FirstIndex) < 0)
                    {
                        FirstIndex += PList.Count;
                    }
                }
                FirstIndex %= PList.Count;
                if (FirstIndex < 0 || FirstIndex >= PList.Count)
                {
                    return;
                }
                this.lab1_name.Text = PList[FirstIndex].devicename;
                this.lab1_status.Text = PList[FirstIndex].ct.ToString();
                this.pb_1.Tag = PList[FirstIndex];

                int index = (FirstIndex + 1) % PList.Count;
                if (index < 0 || index >= PList.Count)
                {
                    return;
                }
                this.lab2_name.Text = PList[index].devicename;
                this.lab2_status.Text = PList[index].ct.ToString();
                this.pb_2.Tag = PList[index];

                index = (FirstIndex + 2) % PList.Count;
                if (index < 0 || index >= PList.Count)
                {
                    return;
                }
                this.lab3_name.Text = PList[index].devicename;
                this.lab3_status.Text = PList[index].ct.ToString();
                this.pb_3.Tag = PList[index];
                ShowSelectedSlot();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-applies the selection look after the slots' Tags change. The slot whose Tag has
        /// SelectPdi's sid gets the selected picture, highlight background and green name, and the
        /// others are reset. With no selection the slots are left untouched.
        /// </summary>
        private void ShowSelectedSlot()
        {
            if (!SelectPdi.selected)
            {
                return;
            }
            PictureBox[] boxes = { this.pb_1, this.pb_2, this.pb_3 };
            Label[] names = { this.lab1_name, this.lab2_name, this.lab3_name };
            for (int k = 0; k < boxes.Length; k++)
            {
                // Tag is null on a slot that has never been filled; otherwise the cast unboxes a
                // copy of the stored entry.
                bool sel = boxes[k].Tag != null
                    && ((picDeviceInfo)boxes[k].Tag).sid == SelectPdi.sid;
                boxes[k].Image = sel ? select_image : normal_image;
                boxes[k].BackgroundImage = sel ? bk_image : null;
                boxes[k].BackgroundImageLayout = ImageLayout.None;
                names[k].ForeColor = sel ? Color.FromArgb(135, 172, 31) : Color.FromArgb(90, 90, 90);
            }
        }

        /// <summary>
        /// Raised by the refresh button after PList is emptied, so subscribers start from an empty
        /// list. Nothing is redrawn here, and the slots keep their old content until DrawItems
        /// runs.
        /// </summary>
        public event EventHandler refreshEvent;
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            PList.Clear();
            if (refreshEvent != null)
            {
                refreshEvent(sender, e);
            }
        }

        /// <summary>
        /// Public way to redraw from any thread; a call from another thread is moved onto the UI
        /// thread with Invoke.
        /// </summary>
        public void RefreshPhoneList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(DrawItems));
                return;
            }
            DrawItems(new object(), new EventArgs());
        }

        /// <summary>
        /// Receives the chosen slot's Tag value, whose selected flag is the one stored in PList
        /// (false), not the true set on SelectPdi.
        /// </summary>
        public delegate void SelectPhoneHandle(picDeviceInfo pdi);
        public event SelectPhoneHandle SelectPhoneEvent;

        /// <summary>
        /// Chooses slot 1: highlights it, resets the other two, records its entry in SelectPdi and
        /// raises SelectPhoneEvent. AutoConnectbool is cleared, which tells this choice apart from
        /// SetSelectPhoneBackground, which sets it true. The slot stays disabled while subscribers
        /// run. A slot becomes visible only after DrawItems has set its Tag.
        /// </summary>
        private void pb_1_MouseDown(object sender, MouseEventArgs e)
        {
            pb_1.Enabled = false;
            this.AutoConnectbool = false;
            this.pb_1.BackgroundImage = bk_image;
            this.pb_2.BackgroundImage = null;
            this.pb_3.BackgroundImage = null;
            this.pb_2.Image = normal_image;
            this.pb_1.Image = select_image;
            this.pb_3.Image = normal_image;
            this.lab1_name.ForeColor = Color.FromArgb(135, 172, 31);
            this.lab2_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.lab3_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.pb_1.BackgroundImageLayout = ImageLayout.None;
            // Unboxing copies the struct, so setting selected next changes only SelectPdi, not the
            // Tag or PList.
            SelectPdi = (picDeviceInfo)(pb_1.Tag);
            SelectPdi.selected = true;
            this.Refresh();
            if (SelectPhoneEvent != null)
            {
                SelectPhoneEvent((picDeviceInfo)(pb_1.Tag));
            }

            pb_1.Enabled = true;
        }

        /// <summary>
        /// Same steps as pb_1_MouseDown, applied to the middle slot.
        /// </summary>
        private void pb_2_MouseDown(object sender, MouseEventArgs e)
        {

            pb_2.Enabled = false;
            this.AutoConnectbool = false;
            this.pb_2.BackgroundImage = bk_image;
            this.pb_1.BackgroundImage = null;
            this.pb_3.BackgroundImage = null;
            this.pb_1.Image = normal_image;
            this.pb_2.Image = select_image;
            this.pb_3.Image = normal_image;
            this.lab2_name.ForeColor = Color.FromArgb(135, 172, 31);
            this.lab1_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.lab3_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.pb_2.BackgroundImageLayout = ImageLayout.None;
            SelectPdi = (picDeviceInfo)(pb_2.Tag);
            SelectPdi.selected = true;

            this.Refresh();
            if (SelectPhoneEvent != null)
            {
                SelectPhoneEvent((picDeviceInfo)(pb_2.Tag));
            }
            pb_2.Enabled = true;
        }

        /// <summary>
        /// Same steps as pb_1_MouseDown, applied to the right slot.
        /// </summary>
        private void pb_3_MouseDown(object sender, MouseEventArgs e)
        {
            pb_3.Enabled = false;
            this.AutoConnectbool = false;
            this.pb_3.BackgroundImage = bk_image;
            this.pb_1.BackgroundImage = null;
            this.pb_2.BackgroundImage = null;
            this.pb_1.Image = normal_image;
            this.pb_3.Image = select_image;
            this.pb_2.Image = normal_image;
            this.lab3_name.ForeColor = Color.FromArgb(135, 172, 31);
            this.lab2_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.lab1_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.pb_3.BackgroundImageLayout = ImageLayout.None;
            SelectPdi = (picDeviceInfo)(pb_3.Tag);
            SelectPdi.selected = true;

            this.Refresh();
            if (SelectPhoneEvent != null)
            {
                SelectPhoneEvent((picDeviceInfo)(pb_3.Tag));
            }
            pb_3.Enabled = true;
        }

        /// <summary>
        /// True after SetSelectPhoneBackground has chosen slot 1, and false after any click on a
        /// slot.
        /// </summary>
        public bool AutoConnectbool;

        /// <summary>
        /// Chooses slot 1 without a click. The highlight is drawn even when slot 1 has no Tag, but
        /// SelectPdi and SelectPhoneEvent are updated only when a Tag is present.
        /// </summary>
        public void SetSelectPhoneBackground()
        {
            AutoConnectbool = true;
            this.pb_1.BackgroundImage = bk_image;
            this.pb_2.BackgroundImage = null;
            this.pb_3.BackgroundImage = null;
            this.pb_2.Image = normal_image;
            this.pb_1.Image = select_image;
            this.pb_3.Image = normal_image;
            this.lab1_name.ForeColor = Color.FromArgb(135, 172, 31);
            this.lab2_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.lab3_name.ForeColor = Color.FromArgb(90, 90, 90);
            this.pb_1.BackgroundImageLayout = ImageLayout.None;
            if (pb_1.Tag != null)
            {
                SelectPdi = (picDeviceInfo)(pb_1.Tag);
                SelectPdi.selected = true;
                if (SelectPhoneEvent != null)
                {
                    SelectPhoneEvent((picDeviceInfo)(pb_1.Tag));
                }
            }
            this.Refresh();
        }
    }
}
