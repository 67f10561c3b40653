namespace BraneTor
{
    partial class ClientDevicesManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_DownLoad = new System.Windows.Forms.Label();
            this.Pan_Deviceinfo = new System.Windows.Forms.Panel();
            this.TB_Cenel = new GarviLin.TitileButton();
            this.Tb_Install = new GarviLin.TitileButton();
            this.label2 = new System.Windows.Forms.Label();
            this.Lab_Pid = new System.Windows.Forms.Label();
            this.Lab_aaaaa = new System.Windows.Forms.Label();
            this.Lab_Install = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Panel_DownLoad = new System.Windows.Forms.Panel();
            this.progressBar = new GarviLin.ProcWithWord();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TB_Close = new GarviLin.TitileButton();
            this.Pan_Deviceinfo.SuspendLayout();
            this.Panel_DownLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_DownLoad
            // 
            this.Lab_DownLoad.AutoSize = true;
            this.Lab_DownLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Lab_DownLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(187)))), ((int)(((byte)(42)))));
            this.Lab_DownLoad.Location = new System.Drawing.Point(3, 2);
            this.Lab_DownLoad.Name = "Lab_DownLoad";
            this.Lab_DownLoad.Size = new System.Drawing.Size(56, 17);
            this.Lab_DownLoad.TabIndex = 2;
            this.Lab_DownLoad.Text = "下载进度";
            // 
            // Pan_Deviceinfo
            // 
            this.Pan_Deviceinfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Pan_Deviceinfo.Controls.Add(this.TB_Cenel);
            this.Pan_Deviceinfo.Controls.Add(this.Tb_Install);
            this.Pan_Deviceinfo.Controls.Add(this.label2);
            this.Pan_Deviceinfo.Controls.Add(this.Lab_Pid);
            this.Pan_Deviceinfo.Controls.Add(this.Lab_aaaaa);
            this.Pan_Deviceinfo.Location = new System.Drawing.Point(14, 28);
            this.Pan_Deviceinfo.Name = "Pan_Deviceinfo";
            this.Pan_Deviceinfo.Size = new System.Drawing.Size(504, 158);
            this.Pan_Deviceinfo.TabIndex = 4;
            // 
            // TB_Cenel
            // 
            this.TB_Cenel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_Cenel.Beselect = false;
            this.TB_Cenel.ButType = 0;
            this.TB_Cenel.DrawText = null;
            this.TB_Cenel.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Cenel.Location = new System.Drawing.Point(260, 108);
            this.TB_Cenel.Name = "TB_Cenel";
            this.TB_Cenel.SelectedState = 1;
            this.TB_Cenel.Size = new System.Drawing.Size(75, 18);
            this.TB_Cenel.State1 = 0;
            this.TB_Cenel.State2 = 1;
            this.TB_Cenel.State3 = 2;
            this.TB_Cenel.State4 = 3;
            this.TB_Cenel.TabIndex = 4;
            this.TB_Cenel.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_Cenel.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.TB_Cenel.Click += new System.EventHandler(this.But_Cenel_Click);
            // 
            // Tb_Install
            // 
            this.Tb_Install.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Install.Beselect = false;
            this.Tb_Install.ButType = 0;
            this.Tb_Install.DrawText = null;
            this.Tb_Install.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Install.Location = new System.Drawing.Point(136, 108);
            this.Tb_Install.Name = "Tb_Install";
            this.Tb_Install.SelectedState = 1;
            this.Tb_Install.Size = new System.Drawing.Size(75, 18);
            this.Tb_Install.State1 = 0;
            this.Tb_Install.State2 = 1;
            this.Tb_Install.State3 = 2;
            this.Tb_Install.State4 = 3;
            this.Tb_Install.TabIndex = 4;
            this.Tb_Install.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Install.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Install.Load += new System.EventHandler(this.Tb_Install_Load);
            this.Tb_Install.Click += new System.EventHandler(this.But_DownDevices_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.label2.Location = new System.Drawing.Point(76, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(317, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "计算机和手机通讯需要驱动程序，是否搜索驱动？";
            // 
            // Lab_Pid
            // 
            this.Lab_Pid.AutoSize = true;
            this.Lab_Pid.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Lab_Pid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(184)))), ((int)(((byte)(42)))));
            this.Lab_Pid.Location = new System.Drawing.Point(210, 15);
            this.Lab_Pid.Name = "Lab_Pid";
            this.Lab_Pid.Size = new System.Drawing.Size(59, 21);
            this.Lab_Pid.TabIndex = 0;
            this.Lab_Pid.Text = "sacs23";
            // 
            // Lab_aaaaa
            // 
            this.Lab_aaaaa.AutoSize = true;
            this.Lab_aaaaa.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Lab_aaaaa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.Lab_aaaaa.Location = new System.Drawing.Point(78, 15);
            this.Lab_aaaaa.Name = "Lab_aaaaa";
            this.Lab_aaaaa.Size = new System.Drawing.Size(126, 21);
            this.Lab_aaaaa.TabIndex = 0;
            this.Lab_aaaaa.Text = "您的手机型号为:";
            // 
            // Lab_Install
            // 
            this.Lab_Install.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Lab_Install.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_Install.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.Lab_Install.Location = new System.Drawing.Point(124, 65);
            this.Lab_Install.Name = "Lab_Install";
            this.Lab_Install.Size = new System.Drawing.Size(351, 20);
            this.Lab_Install.TabIndex = 2;
            this.Lab_Install.Text = "正在下载驱动可能需要几分钟";
            this.Lab_Install.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(184)))), ((int)(((byte)(42)))));
            this.label1.Location = new System.Drawing.Point(10, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "驱动";
            // 
            // Panel_DownLoad
            // 
            this.Panel_DownLoad.BackColor = System.Drawing.Color.Transparent;
            this.Panel_DownLoad.Controls.Add(this.progressBar);
            this.Panel_DownLoad.Controls.Add(this.Lab_DownLoad);
            this.Panel_DownLoad.Location = new System.Drawing.Point(55, 96);
            this.Panel_DownLoad.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Panel_DownLoad.Name = "Panel_DownLoad";
            this.Panel_DownLoad.Size = new System.Drawing.Size(430, 22);
            this.Panel_DownLoad.TabIndex = 6;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.BeginLinearGradient = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(196)))), ((int)(((byte)(89)))));
            this.progressBar.BitForImageStaly = null;
            this.progressBar.EndLinearGradient = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(149)))), ((int)(((byte)(42)))));
            this.progressBar.IndexColor = System.Drawing.Color.Red;
            this.progressBar.Location = new System.Drawing.Point(69, 0);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.NowIndex = 0;
            this.progressBar.Pt = GarviLin.PrcType.Linear;
            this.progressBar.ShowText = true;
            this.progressBar.ShowTextStaly = GarviLin.ShowTextStatly.Off;
            this.progressBar.Size = new System.Drawing.Size(351, 22);
            this.progressBar.Sum = 100;
            this.progressBar.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(139, 88);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // TB_Close
            // 
            this.TB_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_Close.Beselect = false;
            this.TB_Close.ButType = 0;
            this.TB_Close.DrawText = null;
            this.TB_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Close.Location = new System.Drawing.Point(494, 1);
            this.TB_Close.Name = "TB_Close";
            this.TB_Close.SelectedState = 1;
            this.TB_Close.Size = new System.Drawing.Size(38, 16);
            this.TB_Close.State1 = 0;
            this.TB_Close.State2 = 1;
            this.TB_Close.State3 = 2;
            this.TB_Close.State4 = 3;
            this.TB_Close.TabIndex = 4;
            this.TB_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.TB_Close.Click += new System.EventHandler(this.But_Cenel_Click);
            // 
            // ClientDevicesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Pan_Deviceinfo);
            this.Controls.Add(this.Panel_DownLoad);
            this.Controls.Add(this.TB_Close);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Lab_Install);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ClientDevicesManager";
            this.Size = new System.Drawing.Size(540, 310);
            this.Load += new System.EventHandler(this.ClientDevicesManager_Load);
            this.Pan_Deviceinfo.ResumeLayout(false);
            this.Pan_Deviceinfo.PerformLayout();
            this.Panel_DownLoad.ResumeLayout(false);
            this.Panel_DownLoad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label Lab_DownLoad;
        private System.Windows.Forms.Panel Pan_Deviceinfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Lab_aaaaa;
        private System.Windows.Forms.Label Lab_Install;
        private GarviLin.TitileButton TB_Cenel;
        private GarviLin.TitileButton Tb_Install;
        private System.Windows.Forms.Label label1;
        private GarviLin.TitileButton TB_Close;
        private System.Windows.Forms.Panel Panel_DownLoad;
        private GarviLin.ProcWithWord progressBar;
        private System.Windows.Forms.Label Lab_Pid;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
