namespace GarviLin
{
    partial class SoftListControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_ListTitle = new System.Windows.Forms.Panel();
            this.Lab_Location = new System.Windows.Forms.Label();
            this.Lab_Edition = new System.Windows.Forms.Label();
            this.Lab_Size = new System.Windows.Forms.Label();
            this.Lab_SoftName = new System.Windows.Forms.Label();
            this.CheckAll = new System.Windows.Forms.CheckBox();
            this.Lab_SerachInfo = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listViewPr1 = new GarviLin.ListViewPr();
            this.Pan_Info = new System.Windows.Forms.Panel();
            this.Pic_Ico = new System.Windows.Forms.PictureBox();
            this.Panel_Items = new System.Windows.Forms.FlowLayoutPanel();
            this.Panel_ListTitle.SuspendLayout();
            this.Pan_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_ListTitle
            // 
            this.Panel_ListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Panel_ListTitle.Controls.Add(this.Lab_Location);
            this.Panel_ListTitle.Controls.Add(this.Lab_Edition);
            this.Panel_ListTitle.Controls.Add(this.Lab_Size);
            this.Panel_ListTitle.Controls.Add(this.Lab_SoftName);
            this.Panel_ListTitle.Controls.Add(this.CheckAll);
            this.Panel_ListTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_ListTitle.Location = new System.Drawing.Point(0, 0);
            this.Panel_ListTitle.Name = "Panel_ListTitle";
            this.Panel_ListTitle.Size = new System.Drawing.Size(770, 35);
            this.Panel_ListTitle.TabIndex = 0;
            this.Panel_ListTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_ListTitle_Paint);
            this.Panel_ListTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_ListTitle_MouseDown);
            // 
            // Lab_Location
            // 
            this.Lab_Location.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lab_Location.AutoSize = true;
            this.Lab_Location.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Location.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(166)))), ((int)(((byte)(0)))));
            this.Lab_Location.Location = new System.Drawing.Point(480, 9);
            this.Lab_Location.Name = "Lab_Location";
            this.Lab_Location.Size = new System.Drawing.Size(0, 17);
            this.Lab_Location.TabIndex = 2;
            // 
            // Lab_Edition
            // 
            this.Lab_Edition.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lab_Edition.AutoSize = true;
            this.Lab_Edition.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Edition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Edition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(166)))), ((int)(((byte)(0)))));
            this.Lab_Edition.Location = new System.Drawing.Point(350, 9);
            this.Lab_Edition.Name = "Lab_Edition";
            this.Lab_Edition.Size = new System.Drawing.Size(52, 17);
            this.Lab_Edition.TabIndex = 1;
            // 
            // Lab_Size
            // 
            this.Lab_Size.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lab_Size.AutoSize = true;
            this.Lab_Size.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Size.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(166)))), ((int)(((byte)(0)))));
            this.Lab_Size.Location = new System.Drawing.Point(231, 9);
            this.Lab_Size.Name = "Lab_Size";
            this.Lab_Size.Size = new System.Drawing.Size(52, 17);
            this.Lab_Size.TabIndex = 1;
            // 
            // Lab_SoftName
            // 
            this.Lab_SoftName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lab_SoftName.AutoSize = true;
            this.Lab_SoftName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_SoftName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_SoftName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(166)))), ((int)(((byte)(0)))));
            this.Lab_SoftName.Location = new System.Drawing.Point(85, 9);
            this.Lab_SoftName.Name = "Lab_SoftName";
            this.Lab_SoftName.Size = new System.Drawing.Size(56, 17);
            this.Lab_SoftName.TabIndex = 1;
            // 
            // CheckAll
            // 
            this.CheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.CheckAll.AutoSize = true;
            this.CheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CheckAll.Location = new System.Drawing.Point(10, 11);
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new System.Drawing.Size(15, 14);
            this.CheckAll.TabIndex = 0;
            this.CheckAll.UseVisualStyleBackColor = false;
            this.CheckAll.Click += new System.EventHandler(this.CheckAll_Click);
            // 
            // Lab_SerachInfo
            // 
            this.Lab_SerachInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.Lab_SerachInfo.AutoSize = true;
            this.Lab_SerachInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Lab_SerachInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.Lab_SerachInfo.Location = new System.Drawing.Point(281, 85);
            this.Lab_SerachInfo.Name = "Lab_SerachInfo";
            this.Lab_SerachInfo.Size = new System.Drawing.Size(106, 21);
            this.Lab_SerachInfo.TabIndex = 2;
            this.Lab_SerachInfo.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // listViewPr1
            // 
            this.listViewPr1.AllowDrop = true;
            this.listViewPr1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPr1.BackColor = System.Drawing.Color.White;
            this.listViewPr1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewPr1.CheckedImage = null;
            this.listViewPr1.ControlsVisbleFalseSet = true;
            this.listViewPr1.ConvertSet = false;
            this.listViewPr1.DeleteImageDown = null;
            this.listViewPr1.DeleteImageNormal = null;
            this.listViewPr1.DeleteImageOver = null;
            this.listViewPr1.DrawOwnerImageList = false;
            this.listViewPr1.EnableEdit = false;
            this.listViewPr1.ImagePicture = null;
            this.listViewPr1.IsOddEvenLineDraw = false;
            this.listViewPr1.Location = new System.Drawing.Point(0, 35);
            this.listViewPr1.MoveImageNormal = null;
            this.listViewPr1.MoveImageOver = null;
            this.listViewPr1.Name = "listViewPr1";
            this.listViewPr1.OwnerDraw = true;
            this.listViewPr1.Size = new System.Drawing.Size(770, 386);
            this.listViewPr1.TabIndex = 3;
            this.listViewPr1.UnCheckedImage = null;
            this.listViewPr1.UpdateImageNormal = null;
            this.listViewPr1.UpdateImageOver = null;
            this.listViewPr1.UseCompatibleStateImageBehavior = false;
            this.listViewPr1.MouseClickEvent += new GarviLin.ListViewPr.MouseClickHandle(this.listViewPr1_MouseClick);
            this.listViewPr1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewPr1_MouseUp);
            this.listViewPr1.SelectedIndexChanged += new System.EventHandler(this.listViewPr1_SelectedIndexChanged);
            // 
            // Pan_Info 软件权限
            // 
            this.Pan_Info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Pan_Info.Controls.Add(this.Panel_Items);
            this.Pan_Info.Controls.Add(this.Pic_Ico);
            this.Pan_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan_Info.Location = new System.Drawing.Point(0, 421);
            this.Pan_Info.Name = "Pan_Info";
            this.Pan_Info.Size = new System.Drawing.Size(770, 100);
            this.Pan_Info.TabIndex = 4;
            // 
            // Pic_Ico
            // 
            this.Pic_Ico.Location = new System.Drawing.Point(15, 10);
            this.Pic_Ico.Name = "Pic_Ico";
            this.Pic_Ico.Size = new System.Drawing.Size(45, 45);
            this.Pic_Ico.TabIndex = 0;
            this.Pic_Ico.TabStop = false;
            // 
            // Panel_Items
            // 
            this.Panel_Items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Items.AutoScroll = true;
            this.Panel_Items.Location = new System.Drawing.Point(70, 0);
            this.Panel_Items.Name = "Panel_Items";
            this.Panel_Items.Size = new System.Drawing.Size(700, 100);
            this.Panel_Items.TabIndex = 1;
            // 
            // SoftListControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Lab_SerachInfo);
            this.Controls.Add(this.Panel_ListTitle);
            this.Controls.Add(this.listViewPr1);
            this.Controls.Add(this.Pan_Info);
            this.Name = "SoftListControl";
            this.Size = new System.Drawing.Size(770, 521);
            this.Resize += new System.EventHandler(this.SoftListControl_Resize);
            this.Panel_ListTitle.ResumeLayout(false);
            this.Panel_ListTitle.PerformLayout();
            this.Pan_Info.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 原始图标
        /// </summary>
        public System.Drawing.Bitmap DefaultIco
        {
            get { return defaultIco; }
            set { defaultIco = value; }
        }

        /// <summary>
        /// 当选中应用时触发的事件
        /// </summary>
        public System.EventHandler TbClick
        {
            get { return tbClick; }
            set { tbClick = value; }
        }

        /// <summary>
        /// 移动应用事件
        /// </summary>
        public System.EventHandler TbMoveApp
        {
            get { return tbMoveApp; }
            set { tbMoveApp = value; }
        }

        /// <summary>
        /// 更新应用事件
        /// </summary>
        public System.EventHandler TbUpdateApp
        {
            get { return tbUpdateApp; }
            set { tbUpdateApp = value; }
        }

        /// <summary>
        /// 记录当前使用的外部存储设备路径
        /// </summary>
        public string Dirpath
        {
            get { return dirpath; }
            set { dirpath = value; }
        }
        public int SystemCount
        {
            get
            {
                return systemCount;
            }

            set
            {
                systemCount = value;
            }
        }

        public int OtherCount
        {
            get
            {
                return otherCount;
            }

            set
            {
                otherCount = value;
            }
        }

        public int UpdateCount
        {
            get
            {
                return updateCount;
            }

            set
            {
                updateCount = value;
            }
        }

        public int systemCount=-1;
        public int otherCount =-1;
        public int updateCount=-1;

        public string SoftListType = "";


        public System.Windows.Forms.ContextMenu contextMenu1 = new System.Windows.Forms.ContextMenu();

        private System.Windows.Forms.Panel Panel_ListTitle;
        private System.Windows.Forms.CheckBox CheckAll;
        public System.Windows.Forms.Label Lab_Edition;
        private System.Windows.Forms.Label Lab_SoftName;
        public System.Windows.Forms.Label Lab_Size;
        public System.Windows.Forms.Label Lab_SerachInfo;
        public ListViewPr listViewPr1;
        public System.Collections.Generic.List<SoftItem> SoftList = new System.Collections.Generic.List<SoftItem>();
        public System.Collections.Generic.List<SoftItem> SelectedItems = new System.Collections.Generic.List<SoftItem>();
        public System.Collections.Generic.List<SoftItem> SearchItems = new System.Collections.Generic.List<SoftItem>();
        public System.Windows.Forms.Label Lab_Location;
        public System.Windows.Forms.Panel Pan_Info;
        private System.Windows.Forms.PictureBox Pic_Ico;
        public System.Windows.Forms.FlowLayoutPanel Panel_Items;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Drawing.Bitmap defaultIco;


        private System.EventHandler tbClick;
        private System.EventHandler tbMoveApp;
        private System.EventHandler tbUpdateApp;
        private string dirpath;


        private bool selectedChange = false;
        private bool is_MouseWheel;
        private System.Threading.Thread ThreadGetPerssion;
    }
}
