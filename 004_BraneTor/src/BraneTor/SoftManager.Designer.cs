namespace BraneTor
{
    partial class SoftManager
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
            this.Pan_Top = new System.Windows.Forms.Panel();
            this.Pan_Left = new System.Windows.Forms.Panel();
            this.Pan_Content = new System.Windows.Forms.Panel();
            this.TB_Install = new GarviLin.TitileButton();
            this.TB_UnInstall = new GarviLin.TitileButton();
            this.TB_Export = new GarviLin.TitileButton();
            this.TB_Rest = new GarviLin.TitileButton();
            this.TB_User = new GarviLin.TitileButton();
            this.TB_System = new GarviLin.TitileButton();
            this.TB_Update = new GarviLin.TitileButton();
            this.TB_Move = new GarviLin.TitileButton();
            this.searchBox = new GarviLin.SearchBox();
            this.label1 = new System.Windows.Forms.Label();
            this.softListControl1 = new GarviLin.SoftListControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Pan_Top.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            this.Pan_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Top
            // 
            this.Pan_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Top.BackColor = System.Drawing.Color.DarkGray;
            this.Pan_Top.Controls.Add(this.searchBox);
            this.Pan_Top.Controls.Add(this.TB_Install);
            this.Pan_Top.Controls.Add(this.TB_UnInstall);
            this.Pan_Top.Controls.Add(this.TB_Export);
            this.Pan_Top.Controls.Add(this.TB_Rest);
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(930, 37);
            this.Pan_Top.TabIndex = 0;
            // 
            // TB_Install
            // 
            this.TB_Install.BackColor = System.Drawing.Color.Transparent;
            this.TB_Install.Beselect = false;
            this.TB_Install.ButType = 0;
            this.TB_Install.DrawText = "安装";
            this.TB_Install.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Install.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Install.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Install.Location = new System.Drawing.Point(14, 6);
            this.TB_Install.Name = "TB_Install";
            this.TB_Install.SelectedState = 1;
            this.TB_Install.Size = new System.Drawing.Size(69, 25);
            this.TB_Install.State1 = 0;
            this.TB_Install.State2 = 1;
            this.TB_Install.State3 = 2;
            this.TB_Install.State4 = 3;
            this.TB_Install.TabIndex = 0;
            this.TB_Install.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Install.Click += new System.EventHandler(this.TB_Install_Click);
            // 
            // TB_UnInstall
            // 
            this.TB_UnInstall.BackColor = System.Drawing.Color.Transparent;
            this.TB_UnInstall.Beselect = false;
            this.TB_UnInstall.ButType = 0;
            this.TB_UnInstall.DrawText = "卸载";
            this.TB_UnInstall.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_UnInstall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_UnInstall.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_UnInstall.Location = new System.Drawing.Point(93, 6);
            this.TB_UnInstall.Name = "TB_UnInstall";
            this.TB_UnInstall.SelectedState = 1;
            this.TB_UnInstall.Size = new System.Drawing.Size(69, 25);
            this.TB_UnInstall.State1 = 0;
            this.TB_UnInstall.State2 = 1;
            this.TB_UnInstall.State3 = 2;
            this.TB_UnInstall.State4 = 3;
            this.TB_UnInstall.TabIndex = 1;
            this.TB_UnInstall.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_UnInstall.Click += new System.EventHandler(this.TB_UnInstall_Click);
            // 
            // TB_Export
            // 
            this.TB_Export.BackColor = System.Drawing.Color.Transparent;
            this.TB_Export.Beselect = false;
            this.TB_Export.ButType = 0;
            this.TB_Export.DrawText = "导出";
            this.TB_Export.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Export.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Export.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Export.Location = new System.Drawing.Point(172, 6);
            this.TB_Export.Name = "TB_Export";
            this.TB_Export.SelectedState = 1;
            this.TB_Export.Size = new System.Drawing.Size(69, 25);
            this.TB_Export.State1 = 0;
            this.TB_Export.State2 = 1;
            this.TB_Export.State3 = 2;
            this.TB_Export.State4 = 3;
            this.TB_Export.TabIndex = 2;
            this.TB_Export.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Export.Click += new System.EventHandler(this.TB_Export_Click);
            // 
            // TB_Rest
            // 
            this.TB_Rest.BackColor = System.Drawing.Color.Transparent;
            this.TB_Rest.Beselect = false;
            this.TB_Rest.ButType = 0;
            this.TB_Rest.DrawText = "";
            this.TB_Rest.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Rest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Rest.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Rest.Location = new System.Drawing.Point(251, 6);
            this.TB_Rest.Name = "TB_Rest";
            this.TB_Rest.SelectedState = 1;
            this.TB_Rest.Size = new System.Drawing.Size(69, 25);
            this.TB_Rest.State1 = 0;
            this.TB_Rest.State2 = 1;
            this.TB_Rest.State3 = 2;
            this.TB_Rest.State4 = 3;
            this.TB_Rest.TabIndex = 3;
            this.TB_Rest.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Rest.Click += new System.EventHandler(this.TB_Rest_Click);
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.Color.Transparent;
            this.searchBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.searchBox.Ico = null;
            this.searchBox.Location = new System.Drawing.Point(732, 6);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(187, 27);
            this.searchBox.TabIndex = 12;
            // 
            // Pan_Left
            // 
            this.Pan_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(176)))), ((int)(((byte)(212)))));
            this.Pan_Left.Controls.Add(this.TB_User);
            this.Pan_Left.Controls.Add(this.TB_System);
            this.Pan_Left.Controls.Add(this.TB_Update);
            this.Pan_Left.Controls.Add(this.TB_Move);
            this.Pan_Left.Controls.Add(this.label1);
            this.Pan_Left.Location = new System.Drawing.Point(1, 37);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Size = new System.Drawing.Size(208, 455);
            this.Pan_Left.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "软件管理";
            // 
            // TB_User
            // 
            this.TB_User.BackColor = System.Drawing.Color.Transparent;
            this.TB_User.Beselect = false;
            this.TB_User.ButType = 0;
            this.TB_User.DrawText = "用户软件";
            this.TB_User.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_User.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_User.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_User.Location = new System.Drawing.Point(15, 29);
            this.TB_User.Name = "TB_User";
            this.TB_User.SelectedState = 1;
            this.TB_User.Size = new System.Drawing.Size(176, 24);
            this.TB_User.State1 = 0;
            this.TB_User.State2 = 1;
            this.TB_User.State3 = 2;
            this.TB_User.State4 = 3;
            this.TB_User.TabIndex = 4;
            this.TB_User.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_User.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // TB_System
            // 
            this.TB_System.BackColor = System.Drawing.Color.Transparent;
            this.TB_System.Beselect = false;
            this.TB_System.ButType = 0;
            this.TB_System.DrawText = "系统软件";
            this.TB_System.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_System.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_System.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_System.Location = new System.Drawing.Point(15, 57);
            this.TB_System.Name = "TB_System";
            this.TB_System.SelectedState = 1;
            this.TB_System.Size = new System.Drawing.Size(176, 24);
            this.TB_System.State1 = 0;
            this.TB_System.State2 = 1;
            this.TB_System.State3 = 2;
            this.TB_System.State4 = 3;
            this.TB_System.TabIndex = 5;
            this.TB_System.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_System.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // TB_Update
            // 
            this.TB_Update.BackColor = System.Drawing.Color.Transparent;
            this.TB_Update.Beselect = false;
            this.TB_Update.ButType = 0;
            this.TB_Update.DrawText = "可更新软件";
            this.TB_Update.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Update.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_Update.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Update.Location = new System.Drawing.Point(15, 85);
            this.TB_Update.Name = "TB_Update";
            this.TB_Update.SelectedState = 1;
            this.TB_Update.Size = new System.Drawing.Size(176, 24);
            this.TB_Update.State1 = 0;
            this.TB_Update.State2 = 1;
            this.TB_Update.State3 = 2;
            this.TB_Update.State4 = 3;
            this.TB_Update.TabIndex = 6;
            this.TB_Update.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Update.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // TB_Move
            // 
            this.TB_Move.BackColor = System.Drawing.Color.Transparent;
            this.TB_Move.Beselect = false;
            this.TB_Move.ButType = 0;
            this.TB_Move.DrawText = "可移动软件";
            this.TB_Move.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Move.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_Move.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Move.Location = new System.Drawing.Point(15, 113);
            this.TB_Move.Name = "TB_Move";
            this.TB_Move.SelectedState = 1;
            this.TB_Move.Size = new System.Drawing.Size(176, 24);
            this.TB_Move.State1 = 0;
            this.TB_Move.State2 = 1;
            this.TB_Move.State3 = 2;
            this.TB_Move.State4 = 3;
            this.TB_Move.TabIndex = 7;
            this.TB_Move.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Move.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackColor = System.Drawing.Color.White;
            this.Pan_Content.Controls.Add(this.softListControl1);
            // 
            // softListControl1
            // 
            this.softListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softListControl1.Location = new System.Drawing.Point(0, 0);
            this.softListControl1.Name = "softListControl1";
            this.softListControl1.TabIndex = 0;
            this.Pan_Content.Location = new System.Drawing.Point(211, 37);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(718, 455);
            this.Pan_Content.TabIndex = 2;
            // 
            // SoftManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.Pan_Top);
            this.Controls.Add(this.Pan_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SoftManager";
            this.Text = "SoftManager";
            this.Load += new System.EventHandler(this.SoftManager_Load);
            this.Pan_Top.ResumeLayout(false);
            this.Pan_Left.ResumeLayout(false);
            this.Pan_Left.PerformLayout();
            this.Pan_Content.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel Pan_Top;
        private System.Windows.Forms.Panel Pan_Left;
        private System.Windows.Forms.Panel Pan_Content;
        private GarviLin.TitileButton TB_Install;
        private GarviLin.TitileButton TB_UnInstall;
        private GarviLin.TitileButton TB_Export;
        private GarviLin.TitileButton TB_Rest;
        private GarviLin.TitileButton TB_User;
        private GarviLin.TitileButton TB_System;
        private GarviLin.TitileButton TB_Update;
        private GarviLin.TitileButton TB_Move;
        private GarviLin.SearchBox searchBox;
        private System.Windows.Forms.Label label1;
        private GarviLin.SoftListControl softListControl1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
