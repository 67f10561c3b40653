namespace GarviLin
{
    partial class SoundListControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stops playback before the designer components are released, so the player does not keep
        /// running after the control goes away. This runs even when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (cm != null)
            {
                cm.StopT();
            }
            // Only managed components are disposed here, and only on an explicit Dispose call. The
            // base class handles the window handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_ListTitle = new System.Windows.Forms.Panel();
            this.Lab_LastWriteTime = new System.Windows.Forms.Label();
            this.Lab_type = new System.Windows.Forms.Label();
            this.Lab_name = new System.Windows.Forms.Label();
            this.CheckAll = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Timer_Play = new System.Windows.Forms.Timer(this.components);
            this.Panel_ItemBox = new PanelEx();
            this.Pan_Player = new System.Windows.Forms.Panel();
            this.lb_playfileSdpath = new System.Windows.Forms.Label();
            this.Pan_PressPor = new System.Windows.Forms.Panel();
            this.Tb_PressBar = new TitileButton();
            this.Lab_Singer = new System.Windows.Forms.Label();
            this.Lab_SoundName = new System.Windows.Forms.Label();
            this.Tb_PlayerClose = new TitileButton();
            this.Pan_SoundBar = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.Lab_AllPo = new System.Windows.Forms.Label();
            this.Lab_NowPosition = new System.Windows.Forms.Label();
            this.Lab_PreDownLoad = new System.Windows.Forms.Label();
            this.Tb_NextSong = new TitileButton();
            this.Tb_Stop = new TitileButton();
            this.Tb_PreSong = new TitileButton();
            this.Pb_Loading = new System.Windows.Forms.PictureBox();
            this.Pb_LoadingStr = new System.Windows.Forms.Label();
            this.Panel_List = new PanelEx();
            this.waitControl1 = new WaitControl();
            this.Lab_SerachInfo = new System.Windows.Forms.Label();
            this.listViewPr1 = new ListViewPr();
            this.Panel_ListTitle.SuspendLayout();
            this.Panel_ItemBox.SuspendLayout();
            this.Pan_Player.SuspendLayout();
            this.Pan_PressPor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Loading)).BeginInit();
            this.Panel_List.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_ListTitle
            // 
            this.Panel_ListTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_ListTitle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.Panel_ListTitle.Controls.Add(this.Lab_LastWriteTime);
            this.Panel_ListTitle.Controls.Add(this.Lab_type);
            this.Panel_ListTitle.Controls.Add(this.Lab_name);
            this.Panel_ListTitle.Controls.Add(this.CheckAll);
            this.Panel_ListTitle.Location = new System.Drawing.Point(0, 0);
            this.Panel_ListTitle.Name = "Panel_ListTitle";
            this.Panel_ListTitle.Size = new System.Drawing.Size(770, 35);
            this.Panel_ListTitle.TabIndex = 0;
            this.Panel_ListTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_ListTitle_Paint);
            this.Panel_ListTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_ListTitle_MouseDown);
            // 
            // Lab_LastWriteTime
            // 
            this.Lab_LastWriteTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lab_LastWriteTime.AutoSize = true;
            this.Lab_LastWriteTime.BackColor = System.Drawing.Color.Transparent;
            this.Lab_LastWriteTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_LastWriteTime.ForeColor = System.Drawing.Color.FromArgb(229, 166, 0);
            this.Lab_LastWriteTime.Location = new System.Drawing.Point(654, 11);
            this.Lab_LastWriteTime.Name = "Lab_LastWriteTime";
            this.Lab_LastWriteTime.Size = new System.Drawing.Size(0, 17);
            this.Lab_LastWriteTime.TabIndex = 1;
            // 
            // Lab_type
            // 
            this.Lab_type.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lab_type.AutoSize = true;
            this.Lab_type.BackColor = System.Drawing.Color.Transparent;
            this.Lab_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_type.ForeColor = System.Drawing.Color.FromArgb(229, 166, 0);
            this.Lab_type.Location = new System.Drawing.Point(456, 11);
            this.Lab_type.Name = "Lab_type";
            this.Lab_type.Size = new System.Drawing.Size(0, 17);
            this.Lab_type.TabIndex = 1;
            // 
            // Lab_name
            // 
            this.Lab_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_name.AutoSize = true;
            this.Lab_name.BackColor = System.Drawing.Color.Transparent;
            this.Lab_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_name.ForeColor = System.Drawing.Color.FromArgb(229, 166, 0);
            this.Lab_name.Location = new System.Drawing.Point(93, 11);
            this.Lab_name.Name = "Lab_name";
            this.Lab_name.Size = new System.Drawing.Size(0, 17);
            this.Lab_name.TabIndex = 1;
            // 
            // CheckAll
            // 
            this.CheckAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckAll.AutoSize = true;
            this.CheckAll.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.CheckAll.Location = new System.Drawing.Point(9, 11);
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new System.Drawing.Size(15, 14);
            this.CheckAll.TabIndex = 0;
            this.CheckAll.UseVisualStyleBackColor = false;
            this.CheckAll.Click += new System.EventHandler(this.CheckAll_Click);
            // 
            // Timer_Play
            // 
            this.Timer_Play.Interval = 500;
            this.Timer_Play.Tick += new System.EventHandler(this.Timer_Play_Tick);
            // 
            // Panel_ItemBox
            // 
            this.Panel_ItemBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_ItemBox.AutoScroll = true;
            this.Panel_ItemBox.Controls.Add(this.Pan_Player);
            this.Panel_ItemBox.Controls.Add(this.Panel_List);
            this.Panel_ItemBox.Location = new System.Drawing.Point(0, 35);
            this.Panel_ItemBox.Name = "Panel_ItemBox";
            this.Panel_ItemBox.Size = new System.Drawing.Size(770, 486);
            this.Panel_ItemBox.TabIndex = 2;
            // 
            // Pan_Player
            // 
            this.Pan_Player.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Pan_Player.Controls.Add(this.lb_playfileSdpath);
            this.Pan_Player.Controls.Add(this.Pan_PressPor);
            this.Pan_Player.Controls.Add(this.Lab_Singer);
            this.Pan_Player.Controls.Add(this.Lab_SoundName);
            this.Pan_Player.Controls.Add(this.Tb_PlayerClose);
            this.Pan_Player.Controls.Add(this.Pan_SoundBar);
            this.Pan_Player.Controls.Add(this.label5);
            this.Pan_Player.Controls.Add(this.Lab_AllPo);
            this.Pan_Player.Controls.Add(this.Lab_NowPosition);
            this.Pan_Player.Controls.Add(this.Lab_PreDownLoad);
            this.Pan_Player.Controls.Add(this.Tb_NextSong);
            this.Pan_Player.Controls.Add(this.Tb_Stop);
            this.Pan_Player.Controls.Add(this.Tb_PreSong);
            this.Pan_Player.Controls.Add(this.Pb_Loading);
            this.Pan_Player.Controls.Add(this.Pb_LoadingStr);
            this.Pan_Player.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan_Player.ForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.Pan_Player.Location = new System.Drawing.Point(0, 428);
            this.Pan_Player.Name = "Pan_Player";
            this.Pan_Player.Size = new System.Drawing.Size(770, 58);
            this.Pan_Player.TabIndex = 6;
            // 
            // lb_playfileSdpath
            // 
            this.lb_playfileSdpath.AutoSize = true;
            this.lb_playfileSdpath.Location = new System.Drawing.Point(63, 35);
            this.lb_playfileSdpath.Name = "lb_playfileSdpath";
            this.lb_playfileSdpath.Size = new System.Drawing.Size(0, 12);
            this.lb_playfileSdpath.TabIndex = 12;
            this.lb_playfileSdpath.Visible = false;
            // 
            // Pan_PressPor
            // 
            this.Pan_PressPor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pan_PressPor.BackColor = System.Drawing.Color.Transparent;
            this.Pan_PressPor.Controls.Add(this.Tb_PressBar);
            this.Pan_PressPor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pan_PressPor.ForeColor = System.Drawing.Color.FromArgb(253, 161, 84);
            this.Pan_PressPor.Location = new System.Drawing.Point(147, 27);
            this.Pan_PressPor.Name = "Pan_PressPor";
            this.Pan_PressPor.Size = new System.Drawing.Size(369, 19);
            this.Pan_PressPor.TabIndex = 3;
            this.Pan_PressPor.Visible = false;
            this.Pan_PressPor.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_PressPor_Paint);
            this.Pan_PressPor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pan_PressPor_MouseUp);
            // 
            // Tb_PressBar
            // 
            this.Tb_PressBar.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_PressBar.Beselect = false;
            this.Tb_PressBar.ButType = 0;
            this.Tb_PressBar.DrawText = null;
            this.Tb_PressBar.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_PressBar.IfOwnerDrawBackGround = false;
            this.Tb_PressBar.Location = new System.Drawing.Point(10, 4);
            this.Tb_PressBar.Name = "Tb_PressBar";
            this.Tb_PressBar.SelectedState = 1;
            this.Tb_PressBar.Size = new System.Drawing.Size(10, 10);
            this.Tb_PressBar.State1 = 0;
            this.Tb_PressBar.State2 = 1;
            this.Tb_PressBar.State3 = 2;
            this.Tb_PressBar.State4 = 3;
            this.Tb_PressBar.TabIndex = 2;
            this.Tb_PressBar.TextCenter = true;
            this.Tb_PressBar.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_PressBar.UnableForeColor = System.Drawing.Color.FromArgb(137, 137, 137);
            this.Tb_PressBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Tb_PressBar_MouseMove);
            this.Tb_PressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tb_PressBar_MouseDown);
            this.Tb_PressBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Tb_PressBar_MouseUp);
            this.Tb_PressBar.Move += new System.EventHandler(this.Tb_PressBar_Move);
            // 
            // Lab_Singer
            // 
            this.Lab_Singer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_Singer.AutoSize = true;
            this.Lab_Singer.ForeColor = System.Drawing.Color.FromArgb(89, 88, 94);
            this.Lab_Singer.Location = new System.Drawing.Point(418, 9);
            this.Lab_Singer.Name = "Lab_Singer";
            this.Lab_Singer.Size = new System.Drawing.Size(17, 12);
            this.Lab_Singer.TabIndex = 10;
            this.Lab_Singer.Text = "MJ";
            // 
            // Lab_SoundName
            // 
            this.Lab_SoundName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_SoundName.AutoSize = true;
            this.Lab_SoundName.ForeColor = System.Drawing.Color.FromArgb(89, 88, 94);
            this.Lab_SoundName.Location = new System.Drawing.Point(184, 8);
            this.Lab_SoundName.Name = "Lab_SoundName";
            this.Lab_SoundName.Size = new System.Drawing.Size(65, 12);
            this.Lab_SoundName.TabIndex = 10;
            this.Lab_SoundName.Text = "Bill jeaon";
            // 
            // Tb_PlayerClose
            // 
            this.Tb_PlayerClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Tb_PlayerClose.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_PlayerClose.Beselect = false;
            this.Tb_PlayerClose.ButType = 0;
            this.Tb_PlayerClose.DrawText = null;
            this.Tb_PlayerClose.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_PlayerClose.IfOwnerDrawBackGround = false;
            this.Tb_PlayerClose.Location = new System.Drawing.Point(745, 5);
            this.Tb_PlayerClose.Name = "Tb_PlayerClose";
            this.Tb_PlayerClose.SelectedState = 1;
            this.Tb_PlayerClose.Size = new System.Drawing.Size(16, 16);
            this.Tb_PlayerClose.State1 = 0;
            this.Tb_PlayerClose.State2 = 1;
            this.Tb_PlayerClose.State3 = 2;
            this.Tb_PlayerClose.State4 = 3;
            this.Tb_PlayerClose.TabIndex = 9;
            this.Tb_PlayerClose.TextCenter = true;
            this.Tb_PlayerClose.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_PlayerClose.UnableForeColor = System.Drawing.Color.FromArgb(137, 137, 137);
            this.Tb_PlayerClose.Click += new System.EventHandler(this.Tb_PlayerClose_Click);
            // 
            // Pan_SoundBar
            // 
            this.Pan_SoundBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pan_SoundBar.Location = new System.Drawing.Point(547, 30);
            this.Pan_SoundBar.Name = "Pan_SoundBar";
            this.Pan_SoundBar.Size = new System.Drawing.Size(45, 13);
            this.Pan_SoundBar.TabIndex = 8;
            this.Pan_SoundBar.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_SoundBar_Paint);
            this.Pan_SoundBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pan_SoundBar_MouseDown);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.label5.Location = new System.Drawing.Point(668, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "/";
            // 
            // Lab_AllPo
            // 
            this.Lab_AllPo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_AllPo.AutoSize = true;
            this.Lab_AllPo.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.Lab_AllPo.Location = new System.Drawing.Point(683, 30);
            this.Lab_AllPo.Name = "Lab_AllPo";
            this.Lab_AllPo.Size = new System.Drawing.Size(53, 12);
            this.Lab_AllPo.TabIndex = 6;
            this.Lab_AllPo.Text = "00:00:00";
            // 
            // Lab_NowPosition
            // 
            this.Lab_NowPosition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_NowPosition.AutoSize = true;
            this.Lab_NowPosition.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.Lab_NowPosition.Location = new System.Drawing.Point(614, 30);
            this.Lab_NowPosition.Name = "Lab_NowPosition";
            this.Lab_NowPosition.Size = new System.Drawing.Size(53, 12);
            this.Lab_NowPosition.TabIndex = 6;
            this.Lab_NowPosition.Text = "00:00:00";
            // 
            // Lab_PreDownLoad
            // 
            this.Lab_PreDownLoad.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_PreDownLoad.AutoSize = true;
            this.Lab_PreDownLoad.ForeColor = System.Drawing.Color.Black;
            this.Lab_PreDownLoad.Location = new System.Drawing.Point(516, 20);
            this.Lab_PreDownLoad.Name = "Lab_PreDownLoad";
            this.Lab_PreDownLoad.Size = new System.Drawing.Size(0, 12);
            this.Lab_PreDownLoad.TabIndex = 5;
            // 
            // Tb_NextSong
            // 
            this.Tb_NextSong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Tb_NextSong.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_NextSong.Beselect = false;
            this.Tb_NextSong.ButType = 0;
            this.Tb_NextSong.DrawText = null;
            this.Tb_NextSong.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_NextSong.IfOwnerDrawBackGround = false;
            this.Tb_NextSong.Location = new System.Drawing.Point(89, 15);
            this.Tb_NextSong.Name = "Tb_NextSong";
            this.Tb_NextSong.SelectedState = 2;
            this.Tb_NextSong.Size = new System.Drawing.Size(35, 35);
            this.Tb_NextSong.State1 = 0;
            this.Tb_NextSong.State2 = 1;
            this.Tb_NextSong.State3 = 2;
            this.Tb_NextSong.State4 = 0;
            this.Tb_NextSong.TabIndex = 2;
            this.Tb_NextSong.TextCenter = true;
            this.Tb_NextSong.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_NextSong.UnableForeColor = System.Drawing.Color.FromArgb(137, 137, 137);
            this.Tb_NextSong.Click += new System.EventHandler(this.Tb_NextSong_Click);
            // 
            // Tb_Stop
            // 
            this.Tb_Stop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Tb_Stop.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_Stop.Beselect = false;
            this.Tb_Stop.ButType = 0;
            this.Tb_Stop.DrawText = null;
            this.Tb_Stop.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Stop.IfOwnerDrawBackGround = false;
            this.Tb_Stop.Location = new System.Drawing.Point(45, 10);
            this.Tb_Stop.Name = "Tb_Stop";
            this.Tb_Stop.SelectedState = 2;
            this.Tb_Stop.Size = new System.Drawing.Size(44, 44);
            this.Tb_Stop.State1 = 0;
            this.Tb_Stop.State2 = 1;
            this.Tb_Stop.State3 = 2;
            this.Tb_Stop.State4 = 0;
            this.Tb_Stop.TabIndex = 2;
            this.Tb_Stop.TextCenter = true;
            this.Tb_Stop.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Stop.UnableForeColor = System.Drawing.Color.FromArgb(137, 137, 137);
            this.Tb_Stop.Click += new System.EventHandler(this.Tb_Stop_Click);
            // 
            // Tb_PreSong
            // 
            this.Tb_PreSong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Tb_PreSong.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Tb_PreSong.Beselect = false;
            this.Tb_PreSong.ButType = 0;
            this.Tb_PreSong.DrawText = null;
            this.Tb_PreSong.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_PreSong.IfOwnerDrawBackGround = false;
            this.Tb_PreSong.Location = new System.Drawing.Point(10, 15);
            this.Tb_PreSong.Name = "Tb_PreSong";
            this.Tb_PreSong.SelectedState = 2;
            this.Tb_PreSong.Size = new System.Drawing.Size(35, 35);
            this.Tb_PreSong.State1 = 0;
            this.Tb_PreSong.State2 = 1;
            this.Tb_PreSong.State3 = 2;
            this.Tb_PreSong.State4 = 0;
            this.Tb_PreSong.TabIndex = 2;
            this.Tb_PreSong.TextCenter = true;
            this.Tb_PreSong.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_PreSong.UnableForeColor = System.Drawing.Color.FromArgb(137, 137, 137);
            this.Tb_PreSong.Click += new System.EventHandler(this.Tb_PreSong_Click);
            // 
            // Pb_Loading
            // 
            this.Pb_Loading.Location = new System.Drawing.Point(280, 24);
            this.Pb_Loading.Name = "Pb_Loading";
            this.Pb_Loading.Size = new System.Drawing.Size(109, 27);
            this.Pb_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Pb_Loading.TabIndex = 11;
            this.Pb_Loading.TabStop = false;
            // 
            // Pb_LoadingStr
            // 
            this.Pb_LoadingStr.AutoSize = true;
            this.Pb_LoadingStr.ForeColor = System.Drawing.Color.FromArgb(89, 88, 94);
            this.Pb_LoadingStr.Location = new System.Drawing.Point(283, 31);
            this.Pb_LoadingStr.Name = "Pb_LoadingStr";
            this.Pb_LoadingStr.Size = new System.Drawing.Size(41, 12);
            this.Pb_LoadingStr.TabIndex = 3;
            this.Pb_LoadingStr.Text = "label1";
            // 
            // Panel_List
            // 
            this.Panel_List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_List.AutoScroll = true;
            this.Panel_List.Controls.Add(this.waitControl1);
            this.Panel_List.Controls.Add(this.Lab_SerachInfo);
            this.Panel_List.Controls.Add(this.listViewPr1);
            this.Panel_List.Location = new System.Drawing.Point(0, 0);
            this.Panel_List.Name = "Panel_List";
            this.Panel_List.Size = new System.Drawing.Size(770, 486);
            this.Panel_List.TabIndex = 2;
            this.Panel_List.Resize += new System.EventHandler(this.Panel_List_Resize);
            // 
            // waitControl1
            // 
            this.waitControl1.Location = new System.Drawing.Point(280, 55);
            this.waitControl1.Name = "waitControl1";
            this.waitControl1.Size = new System.Drawing.Size(150, 20);
            this.waitControl1.TabIndex = 6;
            this.waitControl1.Text = "正在获取手机信息";
            // 
            // Lab_SerachInfo
            // 
            this.Lab_SerachInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lab_SerachInfo.AutoSize = true;
            this.Lab_SerachInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Lab_SerachInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.Lab_SerachInfo.Location = new System.Drawing.Point(281, 51);
            this.Lab_SerachInfo.Name = "Lab_SerachInfo";
            this.Lab_SerachInfo.Size = new System.Drawing.Size(0, 21);
            this.Lab_SerachInfo.TabIndex = 3;
            this.Lab_SerachInfo.Visible = false;
            // 
            // listViewPr1
            // 
            this.listViewPr1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewPr1.CheckedImage = null;
            this.listViewPr1.ControlsVisbleFalseSet = true;
            this.listViewPr1.ConvertSet = false;
            this.listViewPr1.DeleteImageDown = null;
            this.listViewPr1.DeleteImageNormal = null;
            this.listViewPr1.DeleteImageOver = null;
            this.listViewPr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPr1.DrawOwnerImageList = false;
            this.listViewPr1.EnableEdit = true;
            this.listViewPr1.ImagePicture = null;
            this.listViewPr1.IsOddEvenLineDraw = false;
            this.listViewPr1.Location = new System.Drawing.Point(0, 0);
            this.listViewPr1.MoveImageNormal = null;
            this.listViewPr1.MoveImageOver = null;
            this.listViewPr1.Name = "listViewPr1";
            this.listViewPr1.OwnerDraw = true;
            this.listViewPr1.Size = new System.Drawing.Size(770, 486);
            this.listViewPr1.TabIndex = 5;
            this.listViewPr1.UnCheckedImage = null;
            this.listViewPr1.UpdateImageNormal = null;
            this.listViewPr1.UpdateImageOver = null;
            this.listViewPr1.UseCompatibleStateImageBehavior = false;
            this.listViewPr1.MouseLeave += new System.EventHandler(this.listViewPr1_MouseLeave);
            // 
            // SoundListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Panel_ItemBox);
            this.Controls.Add(this.Panel_ListTitle);
            this.Name = "SoundListControl";
            this.Size = new System.Drawing.Size(770, 521);
            this.Panel_ListTitle.ResumeLayout(false);
            this.Panel_ListTitle.PerformLayout();
            this.Panel_ItemBox.ResumeLayout(false);
            this.Pan_Player.ResumeLayout(false);
            this.Pan_Player.PerformLayout();
            this.Pan_PressPor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Loading)).EndInit();
            this.Panel_List.ResumeLayout(false);
            this.Panel_List.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fields below are created in InitializeComponent. CheckAll, Lab_SerachInfo and
        /// listViewPr1 are public, so code outside this class can reach them directly.
        /// </summary>
        private System.Windows.Forms.Panel Panel_ListTitle;
        public System.Windows.Forms.CheckBox CheckAll;
        private System.Windows.Forms.Label Lab_type;
        private System.Windows.Forms.Label Lab_name;
        private System.Windows.Forms.Label Lab_LastWriteTime;
        public System.Windows.Forms.Label Lab_SerachInfo;
        private PanelEx Panel_List;
        private PanelEx Panel_ItemBox;
        public ListViewPr listViewPr1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel Pan_Player;
        private System.Windows.Forms.PictureBox Pb_Loading;
        private System.Windows.Forms.Panel Pan_PressPor;
        private TitileButton Tb_PressBar;
        private System.Windows.Forms.Label Lab_Singer;
        private System.Windows.Forms.Label Lab_SoundName;
        private TitileButton Tb_PlayerClose;
        private System.Windows.Forms.Panel Pan_SoundBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label Lab_AllPo;
        private System.Windows.Forms.Label Lab_NowPosition;
        private System.Windows.Forms.Label Lab_PreDownLoad;
        private TitileButton Tb_NextSong;
        private TitileButton Tb_Stop;
        private TitileButton Tb_PreSong;
        private System.Windows.Forms.Timer Timer_Play;
        private System.Windows.Forms.Label lb_playfileSdpath;
        private WaitControl waitControl1;
        private System.Windows.Forms.Label Pb_LoadingStr;
    }
}
