namespace GarviLin
{
    partial class Setting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Gb_Save = new System.Windows.Forms.GroupBox();
            this.Lab_Savepath = new System.Windows.Forms.Label();
            this.Tb_Savepath = new System.Windows.Forms.TextBox();
            this.Lab_AudioSaveDir = new System.Windows.Forms.Label();
            this.Tb_AudioSaveDir = new System.Windows.Forms.TextBox();
            this.Lab_VedioSaveDir = new System.Windows.Forms.Label();
            this.Tb_VedioSaveDir = new System.Windows.Forms.TextBox();
            this.Lab_WallPaperSaveDir = new System.Windows.Forms.Label();
            this.Tb_WallPaperSaveDir = new System.Windows.Forms.TextBox();
            this.Lab_EBookSaveDir = new System.Windows.Forms.Label();
            this.Tb_EBookSaveDir = new System.Windows.Forms.TextBox();
            this.But_Browse = new System.Windows.Forms.Button();
            this.Gb_Close = new System.Windows.Forms.GroupBox();
            this.Rb_Ask = new System.Windows.Forms.RadioButton();
            this.Rb_Hide = new System.Windows.Forms.RadioButton();
            this.Rb_Close = new System.Windows.Forms.RadioButton();
            this.Cb_Rinstall = new System.Windows.Forms.CheckBox();
            this.Gb_Proxy = new System.Windows.Forms.GroupBox();
            this.Cb_SetProxy = new System.Windows.Forms.CheckBox();
            this.Lab_ProxyServer = new System.Windows.Forms.Label();
            this.Tb_ProxyServer = new System.Windows.Forms.TextBox();
            this.Lab_ProxyPort = new System.Windows.Forms.Label();
            this.Tb_ProxyPort = new System.Windows.Forms.TextBox();
            this.Lab_ProxyUser = new System.Windows.Forms.Label();
            this.Tb_ProxyUser = new System.Windows.Forms.TextBox();
            this.Lab_ProxyPassPort = new System.Windows.Forms.Label();
            this.Tb_ProxyPassPort = new System.Windows.Forms.TextBox();
            this.But_OK = new System.Windows.Forms.Button();
            this.But_Cancel = new System.Windows.Forms.Button();
            this.Gb_Save.SuspendLayout();
            this.Gb_Close.SuspendLayout();
            this.Gb_Proxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // Gb_Save
            // 
            this.Gb_Save.Location = new System.Drawing.Point(12, 12);
            this.Gb_Save.Size = new System.Drawing.Size(400, 160);
            this.Gb_Save.Text = "文件保存";
            this.Gb_Save.Name = "Gb_Save";
            this.Gb_Save.TabIndex = 0;
            // 
            // Lab_Savepath
            // 
            this.Lab_Savepath.AutoSize = true;
            this.Lab_Savepath.Location = new System.Drawing.Point(10, 27);
            this.Lab_Savepath.Text = "电脑上的保存目录:";
            this.Lab_Savepath.Name = "Lab_Savepath";
            this.Lab_Savepath.TabIndex = 1;
            this.Gb_Save.Controls.Add(this.Lab_Savepath);
            // 
            // Tb_Savepath
            // 
            this.Tb_Savepath.Location = new System.Drawing.Point(130, 24);
            this.Tb_Savepath.Size = new System.Drawing.Size(190, 21);
            this.Tb_Savepath.Name = "Tb_Savepath";
            this.Tb_Savepath.TabIndex = 2;
            this.Gb_Save.Controls.Add(this.Tb_Savepath);
            // 
            // Lab_AudioSaveDir
            // 
            this.Lab_AudioSaveDir.AutoSize = true;
            this.Lab_AudioSaveDir.Location = new System.Drawing.Point(10, 53);
            this.Lab_AudioSaveDir.Text = "手机上的音乐目录:";
            this.Lab_AudioSaveDir.Name = "Lab_AudioSaveDir";
            this.Lab_AudioSaveDir.TabIndex = 3;
            this.Gb_Save.Controls.Add(this.Lab_AudioSaveDir);
            // 
            // Tb_AudioSaveDir
            // 
            this.Tb_AudioSaveDir.Location = new System.Drawing.Point(130, 50);
            this.Tb_AudioSaveDir.Size = new System.Drawing.Size(260, 21);
            this.Tb_AudioSaveDir.Name = "Tb_AudioSaveDir";
            this.Tb_AudioSaveDir.TabIndex = 4;
            this.Gb_Save.Controls.Add(this.Tb_AudioSaveDir);
            // 
            // Lab_VedioSaveDir
            // 
            this.Lab_VedioSaveDir.AutoSize = true;
            this.Lab_VedioSaveDir.Location = new System.Drawing.Point(10, 79);
            this.Lab_VedioSaveDir.Text = "手机上的视频目录:";
            this.Lab_VedioSaveDir.Name = "Lab_VedioSaveDir";
            this.Lab_VedioSaveDir.TabIndex = 5;
            this.Gb_Save.Controls.Add(this.Lab_VedioSaveDir);
            // 
            // Tb_VedioSaveDir
            // 
            this.Tb_VedioSaveDir.Location = new System.Drawing.Point(130, 76);
            this.Tb_VedioSaveDir.Size = new System.Drawing.Size(260, 21);
            this.Tb_VedioSaveDir.Name = "Tb_VedioSaveDir";
            this.Tb_VedioSaveDir.TabIndex = 6;
            this.Gb_Save.Controls.Add(this.Tb_VedioSaveDir);
            // 
            // Lab_WallPaperSaveDir
            // 
            this.Lab_WallPaperSaveDir.AutoSize = true;
            this.Lab_WallPaperSaveDir.Location = new System.Drawing.Point(10, 105);
            this.Lab_WallPaperSaveDir.Text = "手机上的壁纸目录:";
            this.Lab_WallPaperSaveDir.Name = "Lab_WallPaperSaveDir";
            this.Lab_WallPaperSaveDir.TabIndex = 7;
            this.Gb_Save.Controls.Add(this.Lab_WallPaperSaveDir);
            // 
            // Tb_WallPaperSaveDir
            // 
            this.Tb_WallPaperSaveDir.Location = new System.Drawing.Point(130, 102);
            this.Tb_WallPaperSaveDir.Size = new System.Drawing.Size(260, 21);
            this.Tb_WallPaperSaveDir.Name = "Tb_WallPaperSaveDir";
            this.Tb_WallPaperSaveDir.TabIndex = 8;
            this.Gb_Save.Controls.Add(this.Tb_WallPaperSaveDir);
            // 
            // Lab_EBookSaveDir
            // 
            this.Lab_EBookSaveDir.AutoSize = true;
            this.Lab_EBookSaveDir.Location = new System.Drawing.Point(10, 131);
            this.Lab_EBookSaveDir.Text = "手机上的电子书目录:";
            this.Lab_EBookSaveDir.Name = "Lab_EBookSaveDir";
            this.Lab_EBookSaveDir.TabIndex = 9;
            this.Gb_Save.Controls.Add(this.Lab_EBookSaveDir);
            // 
            // Tb_EBookSaveDir
            // 
            this.Tb_EBookSaveDir.Location = new System.Drawing.Point(130, 128);
            this.Tb_EBookSaveDir.Size = new System.Drawing.Size(260, 21);
            this.Tb_EBookSaveDir.Name = "Tb_EBookSaveDir";
            this.Tb_EBookSaveDir.TabIndex = 10;
            this.Gb_Save.Controls.Add(this.Tb_EBookSaveDir);
            // 
            // But_Browse
            // 
            this.But_Browse.Location = new System.Drawing.Point(325, 23);
            this.But_Browse.Size = new System.Drawing.Size(65, 23);
            this.But_Browse.Text = "浏览...";
            this.But_Browse.Click += new System.EventHandler(this.But_Browse_Click);
            this.But_Browse.Name = "But_Browse";
            this.But_Browse.TabIndex = 11;
            this.Gb_Save.Controls.Add(this.But_Browse);
            // 
            // Gb_Close
            // 
            this.Gb_Close.Location = new System.Drawing.Point(12, 178);
            this.Gb_Close.Size = new System.Drawing.Size(400, 50);
            this.Gb_Close.Text = "关闭主面板时";
            this.Gb_Close.Name = "Gb_Close";
            this.Gb_Close.TabIndex = 12;
            // 
            // Rb_Ask
            // 
            this.Rb_Ask.AutoSize = true;
            this.Rb_Ask.Location = new System.Drawing.Point(10, 20);
            this.Rb_Ask.Text = "每次询问";
            this.Rb_Ask.Name = "Rb_Ask";
            this.Rb_Ask.TabIndex = 13;
            this.Gb_Close.Controls.Add(this.Rb_Ask);
            // 
            // Rb_Hide
            // 
            this.Rb_Hide.AutoSize = true;
            this.Rb_Hide.Location = new System.Drawing.Point(110, 20);
            this.Rb_Hide.Text = "最小化到系统托盘";
            this.Rb_Hide.Name = "Rb_Hide";
            this.Rb_Hide.TabIndex = 14;
            this.Gb_Close.Controls.Add(this.Rb_Hide);
            // 
            // Rb_Close
            // 
            this.Rb_Close.AutoSize = true;
            this.Rb_Close.Location = new System.Drawing.Point(260, 20);
            this.Rb_Close.Text = "退出程序";
            this.Rb_Close.Name = "Rb_Close";
            this.Rb_Close.TabIndex = 15;
            this.Gb_Close.Controls.Add(this.Rb_Close);
            // 
            // Cb_Rinstall
            // 
            this.Cb_Rinstall.AutoSize = true;
            this.Cb_Rinstall.Location = new System.Drawing.Point(22, 236);
            this.Cb_Rinstall.Text = "安装软件时覆盖手机上已有的版本";
            this.Cb_Rinstall.Name = "Cb_Rinstall";
            this.Cb_Rinstall.TabIndex = 16;
            // 
            // Gb_Proxy
            // 
            this.Gb_Proxy.Location = new System.Drawing.Point(12, 262);
            this.Gb_Proxy.Size = new System.Drawing.Size(400, 100);
            this.Gb_Proxy.Text = "代理服务器";
            this.Gb_Proxy.Name = "Gb_Proxy";
            this.Gb_Proxy.TabIndex = 17;
            // 
            // Cb_SetProxy
            // 
            this.Cb_SetProxy.AutoSize = true;
            this.Cb_SetProxy.Location = new System.Drawing.Point(10, 20);
            this.Cb_SetProxy.Text = "使用代理服务器";
            this.Cb_SetProxy.CheckedChanged += new System.EventHandler(this.Cb_SetProxy_CheckedChanged);
            this.Cb_SetProxy.Name = "Cb_SetProxy";
            this.Cb_SetProxy.TabIndex = 18;
            this.Gb_Proxy.Controls.Add(this.Cb_SetProxy);
            // 
            // Lab_ProxyServer
            // 
            this.Lab_ProxyServer.AutoSize = true;
            this.Lab_ProxyServer.Location = new System.Drawing.Point(10, 49);
            this.Lab_ProxyServer.Text = "地址:";
            this.Lab_ProxyServer.Name = "Lab_ProxyServer";
            this.Lab_ProxyServer.TabIndex = 19;
            this.Gb_Proxy.Controls.Add(this.Lab_ProxyServer);
            // 
            // Tb_ProxyServer
            // 
            this.Tb_ProxyServer.Location = new System.Drawing.Point(65, 46);
            this.Tb_ProxyServer.Size = new System.Drawing.Size(125, 21);
            this.Tb_ProxyServer.Name = "Tb_ProxyServer";
            this.Tb_ProxyServer.TabIndex = 20;
            this.Gb_Proxy.Controls.Add(this.Tb_ProxyServer);
            // 
            // Lab_ProxyPort
            // 
            this.Lab_ProxyPort.AutoSize = true;
            this.Lab_ProxyPort.Location = new System.Drawing.Point(210, 49);
            this.Lab_ProxyPort.Text = "端口:";
            this.Lab_ProxyPort.Name = "Lab_ProxyPort";
            this.Lab_ProxyPort.TabIndex = 21;
            this.Gb_Proxy.Controls.Add(this.Lab_ProxyPort);
            // 
            // Tb_ProxyPort
            // 
            this.Tb_ProxyPort.Location = new System.Drawing.Point(265, 46);
            this.Tb_ProxyPort.Size = new System.Drawing.Size(125, 21);
            this.Tb_ProxyPort.Name = "Tb_ProxyPort";
            this.Tb_ProxyPort.TabIndex = 22;
            this.Gb_Proxy.Controls.Add(this.Tb_ProxyPort);
            // 
            // Lab_ProxyUser
            // 
            this.Lab_ProxyUser.AutoSize = true;
            this.Lab_ProxyUser.Location = new System.Drawing.Point(10, 75);
            this.Lab_ProxyUser.Text = "用户名:";
            this.Lab_ProxyUser.Name = "Lab_ProxyUser";
            this.Lab_ProxyUser.TabIndex = 23;
            this.Gb_Proxy.Controls.Add(this.Lab_ProxyUser);
            // 
            // Tb_ProxyUser
            // 
            this.Tb_ProxyUser.Location = new System.Drawing.Point(65, 72);
            this.Tb_ProxyUser.Size = new System.Drawing.Size(125, 21);
            this.Tb_ProxyUser.Name = "Tb_ProxyUser";
            this.Tb_ProxyUser.TabIndex = 24;
            this.Gb_Proxy.Controls.Add(this.Tb_ProxyUser);
            // 
            // Lab_ProxyPassPort
            // 
            this.Lab_ProxyPassPort.AutoSize = true;
            this.Lab_ProxyPassPort.Location = new System.Drawing.Point(210, 75);
            this.Lab_ProxyPassPort.Text = "密码:";
            this.Lab_ProxyPassPort.Name = "Lab_ProxyPassPort";
            this.Lab_ProxyPassPort.TabIndex = 25;
            this.Gb_Proxy.Controls.Add(this.Lab_ProxyPassPort);
            // 
            // Tb_ProxyPassPort
            // 
            this.Tb_ProxyPassPort.Location = new System.Drawing.Point(265, 72);
            this.Tb_ProxyPassPort.Size = new System.Drawing.Size(125, 21);
            this.Tb_ProxyPassPort.UseSystemPasswordChar = true;
            this.Tb_ProxyPassPort.Name = "Tb_ProxyPassPort";
            this.Tb_ProxyPassPort.TabIndex = 26;
            this.Gb_Proxy.Controls.Add(this.Tb_ProxyPassPort);
            // 
            // But_OK
            // 
            this.But_OK.Location = new System.Drawing.Point(256, 372);
            this.But_OK.Size = new System.Drawing.Size(75, 25);
            this.But_OK.Text = "确定";
            this.But_OK.Click += new System.EventHandler(this.But_OK_Click);
            this.But_OK.Name = "But_OK";
            this.But_OK.TabIndex = 27;
            // 
            // But_Cancel
            // 
            this.But_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.But_Cancel.Location = new System.Drawing.Point(337, 372);
            this.But_Cancel.Size = new System.Drawing.Size(75, 25);
            this.But_Cancel.Text = "取消";
            this.But_Cancel.Name = "But_Cancel";
            this.But_Cancel.TabIndex = 28;
            // 
            // Setting
            // 
            this.AcceptButton = this.But_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.But_Cancel;
            this.ClientSize = new System.Drawing.Size(424, 409);
            this.Controls.Add(this.Gb_Save);
            this.Controls.Add(this.Gb_Close);
            this.Controls.Add(this.Cb_Rinstall);
            this.Controls.Add(this.Gb_Proxy);
            this.Controls.Add(this.But_OK);
            this.Controls.Add(this.But_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.Gb_Save.ResumeLayout(false);
            this.Gb_Save.PerformLayout();
            this.Gb_Close.ResumeLayout(false);
            this.Gb_Close.PerformLayout();
            this.Gb_Proxy.ResumeLayout(false);
            this.Gb_Proxy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox Gb_Save;
        private System.Windows.Forms.Label Lab_Savepath;
        private System.Windows.Forms.TextBox Tb_Savepath;
        private System.Windows.Forms.Label Lab_AudioSaveDir;
        private System.Windows.Forms.TextBox Tb_AudioSaveDir;
        private System.Windows.Forms.Label Lab_VedioSaveDir;
        private System.Windows.Forms.TextBox Tb_VedioSaveDir;
        private System.Windows.Forms.Label Lab_WallPaperSaveDir;
        private System.Windows.Forms.TextBox Tb_WallPaperSaveDir;
        private System.Windows.Forms.Label Lab_EBookSaveDir;
        private System.Windows.Forms.TextBox Tb_EBookSaveDir;
        private System.Windows.Forms.Button But_Browse;
        private System.Windows.Forms.GroupBox Gb_Close;
        private System.Windows.Forms.RadioButton Rb_Ask;
        private System.Windows.Forms.RadioButton Rb_Hide;
        private System.Windows.Forms.RadioButton Rb_Close;
        private System.Windows.Forms.CheckBox Cb_Rinstall;
        private System.Windows.Forms.GroupBox Gb_Proxy;
        private System.Windows.Forms.CheckBox Cb_SetProxy;
        private System.Windows.Forms.Label Lab_ProxyServer;
        private System.Windows.Forms.TextBox Tb_ProxyServer;
        private System.Windows.Forms.Label Lab_ProxyPort;
        private System.Windows.Forms.TextBox Tb_ProxyPort;
        private System.Windows.Forms.Label Lab_ProxyUser;
        private System.Windows.Forms.TextBox Tb_ProxyUser;
        private System.Windows.Forms.Label Lab_ProxyPassPort;
        private System.Windows.Forms.TextBox Tb_ProxyPassPort;
        private System.Windows.Forms.Button But_OK;
        private System.Windows.Forms.Button But_Cancel;
    }
}
