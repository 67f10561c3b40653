namespace ApkInstallHelper
{
    partial class InstallManager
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallManager));
            this.dgvYingyongliebiao = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Apkname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan_FormBar = new System.Windows.Forms.Panel();
            this.Pan_Log = new System.Windows.Forms.Panel();
            this.Lb_InstallInfo = new System.Windows.Forms.ListBox();
            this.Lab_Time = new System.Windows.Forms.Label();
            this.Lab_SumInstallItems = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Pb_InstallProgress = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.selectPhoneSimple1 = new GarviLin.SelectPhoneSimple();
            this.Tb_Ok = new GarviLin.TitileButton();
            this.Tb_Clear = new GarviLin.TitileButton();
            this.Tb_Dir = new GarviLin.TitileButton();
            this.Tb_AddFile = new GarviLin.TitileButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tb_min = new GarviLin.TitileButton();
            this.tb_close = new GarviLin.TitileButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wc_Loading = new GarviLin.WaitControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYingyongliebiao)).BeginInit();
            this.Pan_FormBar.SuspendLayout();
            this.Pan_Log.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvYingyongliebiao
            // 
            this.dgvYingyongliebiao.AllowUserToAddRows = false;
            this.dgvYingyongliebiao.AllowUserToDeleteRows = false;
            this.dgvYingyongliebiao.AllowUserToResizeColumns = false;
            this.dgvYingyongliebiao.AllowUserToResizeRows = false;
            this.dgvYingyongliebiao.BackgroundColor = System.Drawing.Color.White;
            this.dgvYingyongliebiao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvYingyongliebiao.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvYingyongliebiao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvYingyongliebiao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Apkname});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvYingyongliebiao.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvYingyongliebiao.GridColor = System.Drawing.Color.Silver;
            this.dgvYingyongliebiao.Location = new System.Drawing.Point(3, 3);
            this.dgvYingyongliebiao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvYingyongliebiao.Name = "dgvYingyongliebiao";
            this.dgvYingyongliebiao.RowTemplate.Height = 60;
            this.dgvYingyongliebiao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvYingyongliebiao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvYingyongliebiao.Size = new System.Drawing.Size(646, 176);
            this.dgvYingyongliebiao.TabIndex = 6;
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Apkname
            // 
            this.Apkname.Name = "Apkname";
            this.Apkname.Visible = false;
            // 
            // Pan_FormBar
            // 
            this.Pan_FormBar.BackColor = System.Drawing.Color.Transparent;
            this.Pan_FormBar.Controls.Add(this.dgvYingyongliebiao);
            this.Pan_FormBar.Location = new System.Drawing.Point(12, 36);
            this.Pan_FormBar.Name = "Pan_FormBar";
            this.Pan_FormBar.Size = new System.Drawing.Size(652, 185);
            this.Pan_FormBar.TabIndex = 33;
            // 
            // Pan_Log
            // 
            this.Pan_Log.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Log.Controls.Add(this.Lb_InstallInfo);
            this.Pan_Log.Controls.Add(this.Lab_Time);
            this.Pan_Log.Controls.Add(this.Lab_SumInstallItems);
            this.Pan_Log.Controls.Add(this.label3);
            this.Pan_Log.Controls.Add(this.label2);
            this.Pan_Log.Controls.Add(this.label1);
            this.Pan_Log.Controls.Add(this.Pb_InstallProgress);
            this.Pan_Log.Location = new System.Drawing.Point(313, 231);
            this.Pan_Log.Name = "Pan_Log";
            this.Pan_Log.Size = new System.Drawing.Size(354, 273);
            this.Pan_Log.TabIndex = 34;
            // 
            // Lb_InstallInfo
            // 
            this.Lb_InstallInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lb_InstallInfo.FormattingEnabled = true;
            this.Lb_InstallInfo.HorizontalScrollbar = true;
            this.Lb_InstallInfo.ItemHeight = 17;
            this.Lb_InstallInfo.Location = new System.Drawing.Point(11, 84);
            this.Lb_InstallInfo.Name = "Lb_InstallInfo";
            this.Lb_InstallInfo.Size = new System.Drawing.Size(333, 170);
            this.Lb_InstallInfo.TabIndex = 2;
            // 
            // Lab_Time
            // 
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.ForeColor = System.Drawing.Color.Red;
            this.Lab_Time.Location = new System.Drawing.Point(241, 52);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(56, 17);
            this.Lab_Time.TabIndex = 1;
            this.Lab_Time.Text = "00:00:00";
            // 
            // Lab_SumInstallItems
            // 
            this.Lab_SumInstallItems.AutoSize = true;
            this.Lab_SumInstallItems.ForeColor = System.Drawing.Color.Red;
            this.Lab_SumInstallItems.Location = new System.Drawing.Point(90, 52);
            this.Lab_SumInstallItems.Name = "Lab_SumInstallItems";
            this.Lab_SumInstallItems.Size = new System.Drawing.Size(15, 17);
            this.Lab_SumInstallItems.TabIndex = 1;
            this.Lab_SumInstallItems.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 1;
            // 
            // Pb_InstallProgress
            // 
            this.Pb_InstallProgress.Location = new System.Drawing.Point(73, 22);
            this.Pb_InstallProgress.Name = "Pb_InstallProgress";
            this.Pb_InstallProgress.Size = new System.Drawing.Size(244, 17);
            this.Pb_InstallProgress.TabIndex = 0;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.rtf|";
            // 
            // selectPhoneSimple1
            // 
            this.selectPhoneSimple1.BackColor = System.Drawing.Color.Transparent;
            this.selectPhoneSimple1.CheckOrRadio = true;
            this.selectPhoneSimple1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.selectPhoneSimple1.Location = new System.Drawing.Point(15, 37);
            this.selectPhoneSimple1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectPhoneSimple1.Name = "selectPhoneSimple1";
            this.selectPhoneSimple1.SelectedAndroidClient = null;
            this.selectPhoneSimple1.Size = new System.Drawing.Size(230, 175);
            this.selectPhoneSimple1.TabIndex = 35;
            // 
            // Tb_Ok
            // 
            this.Tb_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Ok.Beselect = false;
            this.Tb_Ok.ButType = 0;
            this.Tb_Ok.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tb_Ok.ForeColor = System.Drawing.Color.White;
            this.Tb_Ok.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Ok.IfOwnerDrawBackGround = false;
            this.Tb_Ok.Location = new System.Drawing.Point(692, 328);
            this.Tb_Ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Tb_Ok.Name = "Tb_Ok";
            this.Tb_Ok.SelectedState = 1;
            this.Tb_Ok.Size = new System.Drawing.Size(92, 25);
            this.Tb_Ok.State1 = 0;
            this.Tb_Ok.State2 = 1;
            this.Tb_Ok.State3 = 2;
            this.Tb_Ok.State4 = 3;
            this.Tb_Ok.TabIndex = 18;
            this.Tb_Ok.TextCenter = true;
            this.Tb_Ok.Textpoint = new System.Drawing.Point(25, 2);
            this.Tb_Ok.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Ok.Click += new System.EventHandler(this.btnQueding_Click);
            // 
            // Tb_Clear
            // 
            this.Tb_Clear.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Clear.Beselect = false;
            this.Tb_Clear.ButType = 0;
            this.Tb_Clear.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tb_Clear.ForeColor = System.Drawing.Color.White;
            this.Tb_Clear.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Clear.IfOwnerDrawBackGround = false;
            this.Tb_Clear.Location = new System.Drawing.Point(692, 147);
            this.Tb_Clear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Tb_Clear.Name = "Tb_Clear";
            this.Tb_Clear.SelectedState = 1;
            this.Tb_Clear.Size = new System.Drawing.Size(83, 27);
            this.Tb_Clear.State1 = 0;
            this.Tb_Clear.State2 = 1;
            this.Tb_Clear.State3 = 2;
            this.Tb_Clear.State4 = 3;
            this.Tb_Clear.TabIndex = 18;
            this.Tb_Clear.TextCenter = true;
            this.Tb_Clear.Textpoint = new System.Drawing.Point(8, 2);
            this.Tb_Clear.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Clear.Click += new System.EventHandler(this.Tb_Clear_Click);
            // 
            // Tb_Dir
            // 
            this.Tb_Dir.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Dir.Beselect = false;
            this.Tb_Dir.ButType = 0;
            this.Tb_Dir.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tb_Dir.ForeColor = System.Drawing.Color.White;
            this.Tb_Dir.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Dir.IfOwnerDrawBackGround = false;
            this.Tb_Dir.Location = new System.Drawing.Point(692, 95);
            this.Tb_Dir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Tb_Dir.Name = "Tb_Dir";
            this.Tb_Dir.SelectedState = 1;
            this.Tb_Dir.Size = new System.Drawing.Size(95, 25);
            this.Tb_Dir.State1 = 0;
            this.Tb_Dir.State2 = 1;
            this.Tb_Dir.State3 = 2;
            this.Tb_Dir.State4 = 3;
            this.Tb_Dir.TabIndex = 18;
            this.Tb_Dir.TextCenter = true;
            this.Tb_Dir.Textpoint = new System.Drawing.Point(3, 2);
            this.Tb_Dir.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Dir.Click += new System.EventHandler(this.btnTianjiawenjianjia_Click);
            // 
            // Tb_AddFile
            // 
            this.Tb_AddFile.BackColor = System.Drawing.Color.Transparent;
            this.Tb_AddFile.Beselect = false;
            this.Tb_AddFile.ButType = 0;
            this.Tb_AddFile.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tb_AddFile.ForeColor = System.Drawing.Color.White;
            this.Tb_AddFile.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_AddFile.IfOwnerDrawBackGround = false;
            this.Tb_AddFile.Location = new System.Drawing.Point(692, 42);
            this.Tb_AddFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Tb_AddFile.Name = "Tb_AddFile";
            this.Tb_AddFile.SelectedState = 1;
            this.Tb_AddFile.Size = new System.Drawing.Size(83, 26);
            this.Tb_AddFile.State1 = 0;
            this.Tb_AddFile.State2 = 1;
            this.Tb_AddFile.State3 = 2;
            this.Tb_AddFile.State4 = 3;
            this.Tb_AddFile.TabIndex = 18;
            this.Tb_AddFile.TextCenter = true;
            this.Tb_AddFile.Textpoint = new System.Drawing.Point(8, 2);
            this.Tb_AddFile.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_AddFile.Click += new System.EventHandler(this.btnTianjiawenjian_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tb_min
            // 
            this.tb_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tb_min.Beselect = false;
            this.tb_min.ButType = 0;
            this.tb_min.DrawText = null;
            this.tb_min.ForeColorBeSelect = System.Drawing.Color.White;
            this.tb_min.IfOwnerDrawBackGround = false;
            this.tb_min.Location = new System.Drawing.Point(727, 1);
            this.tb_min.Name = "tb_min";
            this.tb_min.SelectedState = 1;
            this.tb_min.Size = new System.Drawing.Size(33, 20);
            this.tb_min.State1 = 0;
            this.tb_min.State2 = 1;
            this.tb_min.State3 = 2;
            this.tb_min.State4 = 3;
            this.tb_min.TabIndex = 1;
            this.tb_min.TextCenter = true;
            this.tb_min.Textpoint = new System.Drawing.Point(0, 0);
            this.tb_min.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tb_min.Click += new System.EventHandler(this.tb_min_Click);
            // 
            // tb_close
            // 
            this.tb_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tb_close.Beselect = false;
            this.tb_close.ButType = 0;
            this.tb_close.DrawText = null;
            this.tb_close.ForeColorBeSelect = System.Drawing.Color.White;
            this.tb_close.IfOwnerDrawBackGround = false;
            this.tb_close.Location = new System.Drawing.Point(760, 1);
            this.tb_close.Name = "tb_close";
            this.tb_close.SelectedState = 1;
            this.tb_close.Size = new System.Drawing.Size(42, 26);
            this.tb_close.State1 = 0;
            this.tb_close.State2 = 1;
            this.tb_close.State3 = 2;
            this.tb_close.State4 = 3;
            this.tb_close.TabIndex = 0;
            this.tb_close.TextCenter = true;
            this.tb_close.Textpoint = new System.Drawing.Point(0, 0);
            this.tb_close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.tb_close.Click += new System.EventHandler(this.tb_close_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(23, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 20);
            this.label4.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(11, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 19);
            this.label5.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.selectPhoneSimple1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(12, 231);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 273);
            this.panel1.TabIndex = 37;
            // 
            // wc_Loading
            // 
            this.wc_Loading.Location = new System.Drawing.Point(727, 303);
            this.wc_Loading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wc_Loading.Name = "wc_Loading";
            this.wc_Loading.Size = new System.Drawing.Size(20, 17);
            this.wc_Loading.TabIndex = 38;
            this.wc_Loading.Text = "Downloading site, please wait...";
            this.wc_Loading.Visible = false;
            // 
            // InstallManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 540);
            this.Controls.Add(this.wc_Loading);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_min);
            this.Controls.Add(this.tb_close);
            this.Controls.Add(this.Pan_Log);
            this.Controls.Add(this.Pan_FormBar);
            this.Controls.Add(this.Tb_Ok);
            this.Controls.Add(this.Tb_Clear);
            this.Controls.Add(this.Tb_Dir);
            this.Controls.Add(this.Tb_AddFile);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TianjiaUserControl_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.InstallManager_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InstallManager_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InstallManager_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgvYingyongliebiao)).EndInit();
            this.Pan_FormBar.ResumeLayout(false);
            this.Pan_Log.ResumeLayout(false);
            this.Pan_Log.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Apkname;
        private GarviLin.TitileButton Tb_AddFile;
        private GarviLin.TitileButton Tb_Dir;
        private GarviLin.TitileButton Tb_Ok;
        private System.Windows.Forms.DataGridView dgvYingyongliebiao;
        private GarviLin.TitileButton Tb_Clear;
        private System.Windows.Forms.Panel Pan_FormBar;
        private System.Windows.Forms.Panel Pan_Log;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private GarviLin.SelectPhoneSimple selectPhoneSimple1;
        private System.Windows.Forms.Label Lab_SumInstallItems;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar Pb_InstallProgress;
        private System.Windows.Forms.ListBox Lb_InstallInfo;
        private System.Windows.Forms.Label Lab_Time;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private GarviLin.TitileButton tb_min;
        private GarviLin.TitileButton tb_close;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private GarviLin.WaitControl wc_Loading;
    }
}
