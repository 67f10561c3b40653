namespace VideoConverter
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Lab_Title = new System.Windows.Forms.Label();
            this.tb_min = new GarviLin.TitileButton();
            this.tb_close = new GarviLin.TitileButton();
            this.bt_add = new GarviLin.TitileButton();
            this.tbt_delete = new GarviLin.TitileButton();
            this.tbt_ascend = new GarviLin.TitileButton();
            this.tbt_dsc = new GarviLin.TitileButton();
            this.bt_android = new GarviLin.TitileButton();
            this.bt_iphone = new GarviLin.TitileButton();
            this.bt_ipad = new GarviLin.TitileButton();
            this.bt_StartTran = new GarviLin.TitileButton();
            this.bt_StopTran = new GarviLin.TitileButton();
            this.bt_Send = new GarviLin.TitileButton();
            this.pb_st1 = new System.Windows.Forms.PictureBox();
            this.Lab_Step1 = new System.Windows.Forms.Label();
            this.pb_st2 = new System.Windows.Forms.PictureBox();
            this.Lab_Step2 = new System.Windows.Forms.Label();
            this.dgv_Files = new System.Windows.Forms.DataGridView();
            this.Col_State = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Progress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pb_Device = new System.Windows.Forms.PictureBox();
            this.Lab_Size = new System.Windows.Forms.Label();
            this.bw_Convert = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pb_st1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_st2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Device)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Title.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.Lab_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.Lab_Title.Location = new System.Drawing.Point(12, 7);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Text = "视频转换";
            // 
            // tb_min
            // 
            this.tb_min.BackColor = System.Drawing.Color.Transparent;
            this.tb_min.Beselect = false;
            this.tb_min.ButType = 0;
            this.tb_min.DrawText = null;
            this.tb_min.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tb_min.ForeColor = System.Drawing.Color.White;
            this.tb_min.ForeColorBeSelect = System.Drawing.Color.White;
            this.tb_min.IfOwnerDrawBackGround = false;
            this.tb_min.Location = new System.Drawing.Point(672, 4);
            this.tb_min.Name = "tb_min";
            this.tb_min.SelectedState = 1;
            this.tb_min.Size = new System.Drawing.Size(20, 20);
            this.tb_min.State1 = 0;
            this.tb_min.State2 = 1;
            this.tb_min.State3 = 2;
            this.tb_min.State4 = 3;
            this.tb_min.TabIndex = 0;
            this.tb_min.TextCenter = true;
            this.tb_min.Textpoint = new System.Drawing.Point(0, 0);
            this.tb_min.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tb_min.Click += new System.EventHandler(this.tb_min_Click);
            // 
            // tb_close
            // 
            this.tb_close.BackColor = System.Drawing.Color.Transparent;
            this.tb_close.Beselect = false;
            this.tb_close.ButType = 0;
            this.tb_close.DrawText = null;
            this.tb_close.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tb_close.ForeColor = System.Drawing.Color.White;
            this.tb_close.ForeColorBeSelect = System.Drawing.Color.White;
            this.tb_close.IfOwnerDrawBackGround = false;
            this.tb_close.Location = new System.Drawing.Point(692, 1);
            this.tb_close.Name = "tb_close";
            this.tb_close.SelectedState = 1;
            this.tb_close.Size = new System.Drawing.Size(26, 26);
            this.tb_close.State1 = 0;
            this.tb_close.State2 = 1;
            this.tb_close.State3 = 2;
            this.tb_close.State4 = 3;
            this.tb_close.TabIndex = 1;
            this.tb_close.TextCenter = true;
            this.tb_close.Textpoint = new System.Drawing.Point(0, 0);
            this.tb_close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tb_close.Click += new System.EventHandler(this.tb_close_Click);
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.Transparent;
            this.bt_add.Beselect = false;
            this.bt_add.ButType = 0;
            this.bt_add.DrawText = "添加";
            this.bt_add.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_add.ForeColor = System.Drawing.Color.White;
            this.bt_add.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_add.IfOwnerDrawBackGround = false;
            this.bt_add.Location = new System.Drawing.Point(12, 70);
            this.bt_add.Name = "bt_add";
            this.bt_add.SelectedState = 1;
            this.bt_add.Size = new System.Drawing.Size(80, 32);
            this.bt_add.State1 = 0;
            this.bt_add.State2 = 1;
            this.bt_add.State3 = 2;
            this.bt_add.State4 = 3;
            this.bt_add.TabIndex = 2;
            this.bt_add.TextCenter = true;
            this.bt_add.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_add.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // tbt_delete
            // 
            this.tbt_delete.BackColor = System.Drawing.Color.Transparent;
            this.tbt_delete.Beselect = false;
            this.tbt_delete.ButType = 0;
            this.tbt_delete.DrawText = "删除";
            this.tbt_delete.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tbt_delete.ForeColor = System.Drawing.Color.White;
            this.tbt_delete.ForeColorBeSelect = System.Drawing.Color.White;
            this.tbt_delete.IfOwnerDrawBackGround = false;
            this.tbt_delete.Location = new System.Drawing.Point(174, 70);
            this.tbt_delete.Name = "tbt_delete";
            this.tbt_delete.SelectedState = 1;
            this.tbt_delete.Size = new System.Drawing.Size(80, 32);
            this.tbt_delete.State1 = 0;
            this.tbt_delete.State2 = 1;
            this.tbt_delete.State3 = 2;
            this.tbt_delete.State4 = 3;
            this.tbt_delete.TabIndex = 3;
            this.tbt_delete.TextCenter = true;
            this.tbt_delete.Textpoint = new System.Drawing.Point(0, 0);
            this.tbt_delete.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tbt_delete.Click += new System.EventHandler(this.tbt_delete_Click);
            // 
            // tbt_ascend
            // 
            this.tbt_ascend.BackColor = System.Drawing.Color.Transparent;
            this.tbt_ascend.Beselect = false;
            this.tbt_ascend.ButType = 0;
            this.tbt_ascend.DrawText = null;
            this.tbt_ascend.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tbt_ascend.ForeColor = System.Drawing.Color.White;
            this.tbt_ascend.ForeColorBeSelect = System.Drawing.Color.White;
            this.tbt_ascend.IfOwnerDrawBackGround = false;
            this.tbt_ascend.Location = new System.Drawing.Point(98, 70);
            this.tbt_ascend.Name = "tbt_ascend";
            this.tbt_ascend.SelectedState = 1;
            this.tbt_ascend.Size = new System.Drawing.Size(32, 32);
            this.tbt_ascend.State1 = 0;
            this.tbt_ascend.State2 = 1;
            this.tbt_ascend.State3 = 2;
            this.tbt_ascend.State4 = 3;
            this.tbt_ascend.TabIndex = 4;
            this.tbt_ascend.TextCenter = true;
            this.tbt_ascend.Textpoint = new System.Drawing.Point(0, 0);
            this.tbt_ascend.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tbt_ascend.Click += new System.EventHandler(this.tbt_ascend_Click);
            // 
            // tbt_dsc
            // 
            this.tbt_dsc.BackColor = System.Drawing.Color.Transparent;
            this.tbt_dsc.Beselect = false;
            this.tbt_dsc.ButType = 0;
            this.tbt_dsc.DrawText = null;
            this.tbt_dsc.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tbt_dsc.ForeColor = System.Drawing.Color.White;
            this.tbt_dsc.ForeColorBeSelect = System.Drawing.Color.White;
            this.tbt_dsc.IfOwnerDrawBackGround = false;
            this.tbt_dsc.Location = new System.Drawing.Point(136, 70);
            this.tbt_dsc.Name = "tbt_dsc";
            this.tbt_dsc.SelectedState = 1;
            this.tbt_dsc.Size = new System.Drawing.Size(32, 32);
            this.tbt_dsc.State1 = 0;
            this.tbt_dsc.State2 = 1;
            this.tbt_dsc.State3 = 2;
            this.tbt_dsc.State4 = 3;
            this.tbt_dsc.TabIndex = 5;
            this.tbt_dsc.TextCenter = true;
            this.tbt_dsc.Textpoint = new System.Drawing.Point(0, 0);
            this.tbt_dsc.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tbt_dsc.Click += new System.EventHandler(this.tbt_dsc_Click);
            // 
            // bt_android
            // 
            this.bt_android.BackColor = System.Drawing.Color.Transparent;
            this.bt_android.Beselect = false;
            this.bt_android.ButType = 0;
            this.bt_android.DrawText = "Android";
            this.bt_android.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_android.ForeColor = System.Drawing.Color.White;
            this.bt_android.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_android.IfOwnerDrawBackGround = false;
            this.bt_android.Location = new System.Drawing.Point(490, 240);
            this.bt_android.Name = "bt_android";
            this.bt_android.SelectedState = 1;
            this.bt_android.Size = new System.Drawing.Size(70, 30);
            this.bt_android.State1 = 0;
            this.bt_android.State2 = 1;
            this.bt_android.State3 = 2;
            this.bt_android.State4 = 3;
            this.bt_android.TabIndex = 6;
            this.bt_android.TextCenter = true;
            this.bt_android.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_android.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_android.Click += new System.EventHandler(this.bt_android_Click);
            // 
            // bt_iphone
            // 
            this.bt_iphone.BackColor = System.Drawing.Color.Transparent;
            this.bt_iphone.Beselect = false;
            this.bt_iphone.ButType = 0;
            this.bt_iphone.DrawText = "iPhone";
            this.bt_iphone.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_iphone.ForeColor = System.Drawing.Color.White;
            this.bt_iphone.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_iphone.IfOwnerDrawBackGround = false;
            this.bt_iphone.Location = new System.Drawing.Point(564, 240);
            this.bt_iphone.Name = "bt_iphone";
            this.bt_iphone.SelectedState = 1;
            this.bt_iphone.Size = new System.Drawing.Size(70, 30);
            this.bt_iphone.State1 = 0;
            this.bt_iphone.State2 = 1;
            this.bt_iphone.State3 = 2;
            this.bt_iphone.State4 = 3;
            this.bt_iphone.TabIndex = 7;
            this.bt_iphone.TextCenter = true;
            this.bt_iphone.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_iphone.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_iphone.Click += new System.EventHandler(this.bt_iphone_Click);
            // 
            // bt_ipad
            // 
            this.bt_ipad.BackColor = System.Drawing.Color.Transparent;
            this.bt_ipad.Beselect = false;
            this.bt_ipad.ButType = 0;
            this.bt_ipad.DrawText = "iPad";
            this.bt_ipad.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_ipad.ForeColor = System.Drawing.Color.White;
            this.bt_ipad.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_ipad.IfOwnerDrawBackGround = false;
            this.bt_ipad.Location = new System.Drawing.Point(638, 240);
            this.bt_ipad.Name = "bt_ipad";
            this.bt_ipad.SelectedState = 1;
            this.bt_ipad.Size = new System.Drawing.Size(70, 30);
            this.bt_ipad.State1 = 0;
            this.bt_ipad.State2 = 1;
            this.bt_ipad.State3 = 2;
            this.bt_ipad.State4 = 3;
            this.bt_ipad.TabIndex = 8;
            this.bt_ipad.TextCenter = true;
            this.bt_ipad.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_ipad.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_ipad.Click += new System.EventHandler(this.bt_ipad_Click);
            // 
            // bt_StartTran
            // 
            this.bt_StartTran.BackColor = System.Drawing.Color.Transparent;
            this.bt_StartTran.Beselect = false;
            this.bt_StartTran.ButType = 0;
            this.bt_StartTran.DrawText = "开始转换";
            this.bt_StartTran.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_StartTran.ForeColor = System.Drawing.Color.White;
            this.bt_StartTran.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_StartTran.IfOwnerDrawBackGround = false;
            this.bt_StartTran.Location = new System.Drawing.Point(490, 330);
            this.bt_StartTran.Name = "bt_StartTran";
            this.bt_StartTran.SelectedState = 1;
            this.bt_StartTran.Size = new System.Drawing.Size(90, 30);
            this.bt_StartTran.State1 = 0;
            this.bt_StartTran.State2 = 1;
            this.bt_StartTran.State3 = 2;
            this.bt_StartTran.State4 = 3;
            this.bt_StartTran.TabIndex = 9;
            this.bt_StartTran.TextCenter = true;
            this.bt_StartTran.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_StartTran.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_StartTran.Click += new System.EventHandler(this.bt_StartTran_Click);
            // 
            // bt_StopTran
            // 
            this.bt_StopTran.BackColor = System.Drawing.Color.Transparent;
            this.bt_StopTran.Beselect = false;
            this.bt_StopTran.ButType = 0;
            this.bt_StopTran.DrawText = "停止转换";
            this.bt_StopTran.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_StopTran.ForeColor = System.Drawing.Color.White;
            this.bt_StopTran.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_StopTran.IfOwnerDrawBackGround = false;
            this.bt_StopTran.Location = new System.Drawing.Point(590, 330);
            this.bt_StopTran.Name = "bt_StopTran";
            this.bt_StopTran.SelectedState = 1;
            this.bt_StopTran.Size = new System.Drawing.Size(90, 30);
            this.bt_StopTran.State1 = 0;
            this.bt_StopTran.State2 = 1;
            this.bt_StopTran.State3 = 2;
            this.bt_StopTran.State4 = 3;
            this.bt_StopTran.TabIndex = 10;
            this.bt_StopTran.TextCenter = true;
            this.bt_StopTran.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_StopTran.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_StopTran.Click += new System.EventHandler(this.bt_StopTran_Click);
            // 
            // bt_Send
            // 
            this.bt_Send.BackColor = System.Drawing.Color.Transparent;
            this.bt_Send.Beselect = false;
            this.bt_Send.ButType = 0;
            this.bt_Send.DrawText = "发送到手机";
            this.bt_Send.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.bt_Send.ForeColor = System.Drawing.Color.White;
            this.bt_Send.ForeColorBeSelect = System.Drawing.Color.White;
            this.bt_Send.IfOwnerDrawBackGround = false;
            this.bt_Send.Location = new System.Drawing.Point(490, 380);
            this.bt_Send.Name = "bt_Send";
            this.bt_Send.SelectedState = 1;
            this.bt_Send.Size = new System.Drawing.Size(90, 25);
            this.bt_Send.State1 = 0;
            this.bt_Send.State2 = 1;
            this.bt_Send.State3 = 2;
            this.bt_Send.State4 = 3;
            this.bt_Send.TabIndex = 11;
            this.bt_Send.TextCenter = true;
            this.bt_Send.Textpoint = new System.Drawing.Point(0, 0);
            this.bt_Send.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.bt_Send.Click += new System.EventHandler(this.bt_Send_Click);
            // 
            // pb_st1
            // 
            this.pb_st1.BackColor = System.Drawing.Color.Transparent;
            this.pb_st1.Location = new System.Drawing.Point(12, 38);
            this.pb_st1.Name = "pb_st1";
            this.pb_st1.Size = new System.Drawing.Size(26, 26);
            this.pb_st1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_st1.TabStop = false;
            // 
            // Lab_Step1
            // 
            this.Lab_Step1.AutoSize = true;
            this.Lab_Step1.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Step1.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.Lab_Step1.Location = new System.Drawing.Point(42, 41);
            this.Lab_Step1.Name = "Lab_Step1";
            this.Lab_Step1.Text = "添加要转换的视频";
            // 
            // pb_st2
            // 
            this.pb_st2.BackColor = System.Drawing.Color.Transparent;
            this.pb_st2.Location = new System.Drawing.Point(490, 38);
            this.pb_st2.Name = "pb_st2";
            this.pb_st2.Size = new System.Drawing.Size(26, 26);
            this.pb_st2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_st2.TabStop = false;
            // 
            // Lab_Step2
            // 
            this.Lab_Step2.AutoSize = true;
            this.Lab_Step2.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Step2.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.Lab_Step2.Location = new System.Drawing.Point(520, 41);
            this.Lab_Step2.Name = "Lab_Step2";
            this.Lab_Step2.Text = "选择转换后的设备";
            // 
            // dgv_Files
            // 
            this.dgv_Files.AllowUserToAddRows = false;
            this.dgv_Files.AllowUserToDeleteRows = false;
            this.dgv_Files.AllowUserToResizeRows = false;
            this.dgv_Files.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Files.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Files.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_State,
            this.Col_Name,
            this.Col_Progress,
            this.Col_Path});
            this.dgv_Files.Location = new System.Drawing.Point(12, 110);
            this.dgv_Files.Name = "dgv_Files";
            this.dgv_Files.ReadOnly = true;
            this.dgv_Files.RowHeadersVisible = false;
            this.dgv_Files.RowTemplate.Height = 30;
            this.dgv_Files.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Files.Size = new System.Drawing.Size(460, 305);
            this.dgv_Files.TabIndex = 20;
            // 
            // Col_State
            // 
            this.Col_State.HeaderText = "状态";
            this.Col_State.Name = "Col_State";
            this.Col_State.Width = 40;
            // 
            // Col_Name
            // 
            this.Col_Name.HeaderText = "文件名";
            this.Col_Name.Name = "Col_Name";
            this.Col_Name.Width = 150;
            // 
            // Col_Progress
            // 
            this.Col_Progress.HeaderText = "进度";
            this.Col_Progress.Name = "Col_Progress";
            this.Col_Progress.Width = 90;
            // 
            // Col_Path
            // 
            this.Col_Path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Path.HeaderText = "路径";
            this.Col_Path.Name = "Col_Path";
            // 
            // pb_Device
            // 
            this.pb_Device.BackColor = System.Drawing.Color.Transparent;
            this.pb_Device.Location = new System.Drawing.Point(490, 70);
            this.pb_Device.Name = "pb_Device";
            this.pb_Device.Size = new System.Drawing.Size(218, 160);
            this.pb_Device.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Device.TabStop = false;
            // 
            // Lab_Size
            // 
            this.Lab_Size.AutoSize = true;
            this.Lab_Size.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Size.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Lab_Size.Location = new System.Drawing.Point(490, 285);
            this.Lab_Size.Name = "Lab_Size";
            // 
            // bw_Convert
            // 
            this.bw_Convert.WorkerReportsProgress = true;
            this.bw_Convert.WorkerSupportsCancellation = true;
            this.bw_Convert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Convert_DoWork);
            this.bw_Convert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_Convert_ProgressChanged);
            this.bw_Convert.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Convert_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(720, 430);
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.tb_min);
            this.Controls.Add(this.tb_close);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.tbt_delete);
            this.Controls.Add(this.tbt_ascend);
            this.Controls.Add(this.tbt_dsc);
            this.Controls.Add(this.bt_android);
            this.Controls.Add(this.bt_iphone);
            this.Controls.Add(this.bt_ipad);
            this.Controls.Add(this.bt_StartTran);
            this.Controls.Add(this.bt_StopTran);
            this.Controls.Add(this.bt_Send);
            this.Controls.Add(this.pb_st1);
            this.Controls.Add(this.Lab_Step1);
            this.Controls.Add(this.pb_st2);
            this.Controls.Add(this.Lab_Step2);
            this.Controls.Add(this.dgv_Files);
            this.Controls.Add(this.pb_Device);
            this.Controls.Add(this.Lab_Size);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频转换";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pb_st1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_st2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Device)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lab_Title;
        private GarviLin.TitileButton tb_min;
        private GarviLin.TitileButton tb_close;
        private GarviLin.TitileButton bt_add;
        private GarviLin.TitileButton tbt_delete;
        private GarviLin.TitileButton tbt_ascend;
        private GarviLin.TitileButton tbt_dsc;
        private GarviLin.TitileButton bt_android;
        private GarviLin.TitileButton bt_iphone;
        private GarviLin.TitileButton bt_ipad;
        private GarviLin.TitileButton bt_StartTran;
        private GarviLin.TitileButton bt_StopTran;
        private GarviLin.TitileButton bt_Send;
        private System.Windows.Forms.PictureBox pb_st1;
        private System.Windows.Forms.Label Lab_Step1;
        private System.Windows.Forms.PictureBox pb_st2;
        private System.Windows.Forms.Label Lab_Step2;
        private System.Windows.Forms.DataGridView dgv_Files;
        private System.Windows.Forms.DataGridViewImageColumn Col_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Progress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Path;
        private System.Windows.Forms.PictureBox pb_Device;
        private System.Windows.Forms.Label Lab_Size;
        private System.ComponentModel.BackgroundWorker bw_Convert;
    }
}
