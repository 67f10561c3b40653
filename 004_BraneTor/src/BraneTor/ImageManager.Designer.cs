namespace BraneTor
{
    partial class ImageManager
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
            this.TB_AddImage = new GarviLin.TitileButton();
            this.TB_Delete = new GarviLin.TitileButton();
            this.TB_DownLoadFile = new GarviLin.TitileButton();
            this.TB_Rest = new GarviLin.TitileButton();
            this.searchBox = new GarviLin.SearchBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ListV_Image = new AdvancedListView();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.vScrollBar_Items = new VCustomScrollBar.VScrollBarEx();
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
            this.Pan_Top.Controls.Add(this.TB_AddImage);
            this.Pan_Top.Controls.Add(this.TB_Delete);
            this.Pan_Top.Controls.Add(this.TB_DownLoadFile);
            this.Pan_Top.Controls.Add(this.TB_Rest);
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(930, 37);
            this.Pan_Top.TabIndex = 0;
            // 
            // TB_AddImage
            // 
            this.TB_AddImage.BackColor = System.Drawing.Color.Transparent;
            this.TB_AddImage.Beselect = false;
            this.TB_AddImage.ButType = 0;
            this.TB_AddImage.DrawText = "添加";
            this.TB_AddImage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_AddImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_AddImage.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_AddImage.Location = new System.Drawing.Point(14, 6);
            this.TB_AddImage.Name = "TB_AddImage";
            this.TB_AddImage.SelectedState = 1;
            this.TB_AddImage.Size = new System.Drawing.Size(69, 25);
            this.TB_AddImage.State1 = 0;
            this.TB_AddImage.State2 = 1;
            this.TB_AddImage.State3 = 2;
            this.TB_AddImage.State4 = 3;
            this.TB_AddImage.TabIndex = 0;
            this.TB_AddImage.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_AddImage.Click += new System.EventHandler(this.TB_AddImage_Click);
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
            // TB_DownLoadFile
            // 
            this.TB_DownLoadFile.BackColor = System.Drawing.Color.Transparent;
            this.TB_DownLoadFile.Beselect = false;
            this.TB_DownLoadFile.ButType = 0;
            this.TB_DownLoadFile.DrawText = "导出";
            this.TB_DownLoadFile.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_DownLoadFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_DownLoadFile.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_DownLoadFile.Location = new System.Drawing.Point(172, 6);
            this.TB_DownLoadFile.Name = "TB_DownLoadFile";
            this.TB_DownLoadFile.SelectedState = 1;
            this.TB_DownLoadFile.Size = new System.Drawing.Size(69, 25);
            this.TB_DownLoadFile.State1 = 0;
            this.TB_DownLoadFile.State2 = 1;
            this.TB_DownLoadFile.State3 = 2;
            this.TB_DownLoadFile.State4 = 3;
            this.TB_DownLoadFile.TabIndex = 2;
            this.TB_DownLoadFile.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_DownLoadFile.Click += new System.EventHandler(this.TB_DownLoadFile_Click);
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
            this.label1.Text = "图片管理";
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackColor = System.Drawing.Color.White;
            this.Pan_Content.Controls.Add(this.ListV_Image);
            this.Pan_Content.Controls.Add(this.vScrollBar_Items);
            // 
            // ListV_Image
            // 
            this.ListV_Image.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListV_Image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListV_Image.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ListV_Image.LargeImageList = this.ImageList;
            this.ListV_Image.Location = new System.Drawing.Point(0, 0);
            this.ListV_Image.Name = "ListV_Image";
            this.ListV_Image.ShowGroups = false;
            this.ListV_Image.TabIndex = 9;
            this.ListV_Image.UseCompatibleStateImageBehavior = false;
            this.ListV_Image.VBar = null;
            this.ListV_Image.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListV_Image_MouseDoubleClick);
            // 
            // ImageList
            // 
            this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ImageList.ImageSize = new System.Drawing.Size(90, 90);
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // vScrollBar_Items
            // 
            this.vScrollBar_Items.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar_Items.Maximum = 5000;
            this.vScrollBar_Items.Name = "vScrollBar_Items";
            this.vScrollBar_Items.Size = new System.Drawing.Size(15, 455);
            this.vScrollBar_Items.TabIndex = 8;
            this.vScrollBar_Items.Visible = false;
            this.Pan_Content.Location = new System.Drawing.Point(211, 37);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(718, 455);
            this.Pan_Content.TabIndex = 2;
            // 
            // ImageManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.Pan_Top);
            this.Controls.Add(this.Pan_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ImageManager";
            this.Text = "ImageManager";
            this.Load += new System.EventHandler(this.ImageManager_Load);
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
        private GarviLin.TitileButton TB_AddImage;
        private GarviLin.TitileButton TB_Delete;
        private GarviLin.TitileButton TB_DownLoadFile;
        private GarviLin.TitileButton TB_Rest;
        private GarviLin.SearchBox searchBox;
        private System.Windows.Forms.Label label1;
        private AdvancedListView ListV_Image;
        private System.Windows.Forms.ImageList ImageList;
        private VCustomScrollBar.VScrollBarEx vScrollBar_Items;
    }
}
