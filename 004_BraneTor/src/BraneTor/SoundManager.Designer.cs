namespace BraneTor
{
    partial class SoundManager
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
            this.TB_Add = new GarviLin.TitileButton();
            this.TB_Delete = new GarviLin.TitileButton();
            this.TB_Export = new GarviLin.TitileButton();
            this.TB_Rest = new GarviLin.TitileButton();
            this.TB_Music = new GarviLin.TitileButton();
            this.TB_Video = new GarviLin.TitileButton();
            this.searchBox = new GarviLin.SearchBox();
            this.label1 = new System.Windows.Forms.Label();
            this.soundListControl1 = new GarviLin.SoundListControl();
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
            this.Pan_Top.Controls.Add(this.TB_Add);
            this.Pan_Top.Controls.Add(this.TB_Delete);
            this.Pan_Top.Controls.Add(this.TB_Export);
            this.Pan_Top.Controls.Add(this.TB_Rest);
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(930, 37);
            this.Pan_Top.TabIndex = 0;
            // 
            // TB_Add
            // 
            this.TB_Add.BackColor = System.Drawing.Color.Transparent;
            this.TB_Add.Beselect = false;
            this.TB_Add.ButType = 0;
            this.TB_Add.DrawText = "添加";
            this.TB_Add.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Add.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Add.Location = new System.Drawing.Point(14, 6);
            this.TB_Add.Name = "TB_Add";
            this.TB_Add.SelectedState = 1;
            this.TB_Add.Size = new System.Drawing.Size(69, 25);
            this.TB_Add.State1 = 0;
            this.TB_Add.State2 = 1;
            this.TB_Add.State3 = 2;
            this.TB_Add.State4 = 3;
            this.TB_Add.TabIndex = 0;
            this.TB_Add.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Add.Click += new System.EventHandler(this.TB_Add_Click);
            // 
            // TB_Delete
            // 
            this.TB_Delete.BackColor = System.Drawing.Color.Transparent;
            this.TB_Delete.Beselect = false;
            this.TB_Delete.ButType = 0;
            this.TB_Delete.DrawText = "删除";
            this.TB_Delete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Delete.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Delete.Location = new System.Drawing.Point(93, 6);
            this.TB_Delete.Name = "TB_Delete";
            this.TB_Delete.SelectedState = 1;
            this.TB_Delete.Size = new System.Drawing.Size(69, 25);
            this.TB_Delete.State1 = 0;
            this.TB_Delete.State2 = 1;
            this.TB_Delete.State3 = 2;
            this.TB_Delete.State4 = 3;
            this.TB_Delete.TabIndex = 1;
            this.TB_Delete.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Delete.Click += new System.EventHandler(this.TB_Delete_Click);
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
            this.Pan_Left.Controls.Add(this.TB_Music);
            this.Pan_Left.Controls.Add(this.TB_Video);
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
            this.label1.Text = "音乐视频";
            // 
            // TB_Music
            // 
            this.TB_Music.BackColor = System.Drawing.Color.Transparent;
            this.TB_Music.Beselect = false;
            this.TB_Music.ButType = 0;
            this.TB_Music.DrawText = "音乐";
            this.TB_Music.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Music.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_Music.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Music.Location = new System.Drawing.Point(15, 29);
            this.TB_Music.Name = "TB_Music";
            this.TB_Music.SelectedState = 1;
            this.TB_Music.Size = new System.Drawing.Size(176, 24);
            this.TB_Music.State1 = 0;
            this.TB_Music.State2 = 1;
            this.TB_Music.State3 = 2;
            this.TB_Music.State4 = 3;
            this.TB_Music.TabIndex = 4;
            this.TB_Music.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Music.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // TB_Video
            // 
            this.TB_Video.BackColor = System.Drawing.Color.Transparent;
            this.TB_Video.Beselect = false;
            this.TB_Video.ButType = 0;
            this.TB_Video.DrawText = "视频";
            this.TB_Video.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Video.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_Video.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Video.Location = new System.Drawing.Point(15, 57);
            this.TB_Video.Name = "TB_Video";
            this.TB_Video.SelectedState = 1;
            this.TB_Video.Size = new System.Drawing.Size(176, 24);
            this.TB_Video.State1 = 0;
            this.TB_Video.State2 = 1;
            this.TB_Video.State3 = 2;
            this.TB_Video.State4 = 3;
            this.TB_Video.TabIndex = 5;
            this.TB_Video.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Video.Click += new System.EventHandler(this.TB_Nav_Click);
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackColor = System.Drawing.Color.White;
            this.Pan_Content.Controls.Add(this.soundListControl1);
            // 
            // soundListControl1
            // 
            this.soundListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soundListControl1.Location = new System.Drawing.Point(0, 0);
            this.soundListControl1.Name = "soundListControl1";
            this.soundListControl1.TabIndex = 0;
            this.Pan_Content.Location = new System.Drawing.Point(211, 37);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(718, 455);
            this.Pan_Content.TabIndex = 2;
            // 
            // SoundManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.Pan_Top);
            this.Controls.Add(this.Pan_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SoundManager";
            this.Text = "SoundManager";
            this.Load += new System.EventHandler(this.SoundManager_Load);
            this.VisibleChanged += new System.EventHandler(this.SoundManager_VisibleChanged);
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
        private GarviLin.TitileButton TB_Add;
        private GarviLin.TitileButton TB_Delete;
        private GarviLin.TitileButton TB_Export;
        private GarviLin.TitileButton TB_Rest;
        private GarviLin.TitileButton TB_Music;
        private GarviLin.TitileButton TB_Video;
        private GarviLin.SearchBox searchBox;
        private System.Windows.Forms.Label label1;
        private GarviLin.SoundListControl soundListControl1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
