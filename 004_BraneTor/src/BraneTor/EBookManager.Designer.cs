using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using GarviLin;
using NewControls;
using TianjiaWindowsFormsControl;
using TaskManager;
using System.Xml;
using AdbTools;
namespace BraneTor
{
    public class EBookManager : OpaqueForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		Dictionary<string, EbookDic> EbookDiclist = new Dictionary<string, EbookDic>();
		
		
		
		EbookDic edir = new EbookDic();
		
		/// <summary>
		/// 与服务器交互状态
		/// </summary>
		public string GetEbook = "";
		StringFormat _stringFormat = null;

		List<ListViewItem> list_viewItemForSearch=new List<ListViewItem>();
		
		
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EBookManager));
            this.Pan_ImageShow = new System.Windows.Forms.Panel();
            this.TB_EbookLast = new GarviLin.TitileButton();
            this.TB_EbookAll = new GarviLin.TitileButton();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Pan_imageList = new System.Windows.Forms.Panel();
            this.ListV_Ebook = new AdvancedListView();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.vScrollBar_Items = new VCustomScrollBar.VScrollBarEx();
            this.SFD_SaveImage = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Pan_Top = new System.Windows.Forms.Panel();
            this.searchBox = new GarviLin.SearchBox();
            this.TB_Rest = new GarviLin.TitileButton();
            this.TB_DownLoadFile = new GarviLin.TitileButton();
            this.TB_Delete = new GarviLin.TitileButton();
            this.TB_AddEbook = new GarviLin.TitileButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Lab_SerachInfo = new System.Windows.Forms.Label();
            this.Pan_ImageShow.SuspendLayout();
            this.Pan_imageList.SuspendLayout();
            this.Pan_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_ImageShow
            // 
            this.Pan_ImageShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_ImageShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(176)))), ((int)(((byte)(212)))));
            this.Pan_ImageShow.Controls.Add(this.TB_EbookLast);
            this.Pan_ImageShow.Controls.Add(this.TB_EbookAll);
            this.Pan_ImageShow.Controls.Add(this.label1);
            this.Pan_ImageShow.Location = new System.Drawing.Point(1, 37);
            this.Pan_ImageShow.Name = "Pan_ImageShow";
            this.Pan_ImageShow.Size = new System.Drawing.Size(208, 455);
            this.Pan_ImageShow.TabIndex = 0;
            // 
            // TB_EbookLast
            // 
            this.TB_EbookLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_EbookLast.Beselect = false;
            this.TB_EbookLast.ButType = 0;
            this.TB_EbookLast.DrawText = "最近添加";
            this.TB_EbookLast.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_EbookLast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_EbookLast.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_EbookLast.Location = new System.Drawing.Point(15, 57);
            this.TB_EbookLast.Name = "TB_EbookLast";
            this.TB_EbookLast.SelectedState = 1;
            this.TB_EbookLast.Size = new System.Drawing.Size(176, 24);
            this.TB_EbookLast.State1 = 0;
            this.TB_EbookLast.State2 = 1;
            this.TB_EbookLast.State3 = 2;
            this.TB_EbookLast.State4 = 3;
            this.TB_EbookLast.TabIndex = 8;
            this.TB_EbookLast.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_EbookLast.Click += new System.EventHandler(this.TB_EbookLast_Click);
            // 
            // TB_EbookAll
            // 
            this.TB_EbookAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_EbookAll.Beselect = false;
            this.TB_EbookAll.ButType = 0;
            this.TB_EbookAll.DrawText = "全部";
            this.TB_EbookAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_EbookAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.TB_EbookAll.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_EbookAll.Location = new System.Drawing.Point(15, 29);
            this.TB_EbookAll.Name = "TB_EbookAll";
            this.TB_EbookAll.SelectedState = 1;
            this.TB_EbookAll.Size = new System.Drawing.Size(176, 24);
            this.TB_EbookAll.State1 = 0;
            this.TB_EbookAll.State2 = 1;
            this.TB_EbookAll.State3 = 2;
            this.TB_EbookAll.State4 = 3;
            this.TB_EbookAll.TabIndex = 7;
            this.TB_EbookAll.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_EbookAll.Click += new System.EventHandler(this.TB_EbookAll_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "电子书管理";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ImageFolder.png");
            // 
            // Pan_imageList
            // 
            this.Pan_imageList.AllowDrop = true;
            this.Pan_imageList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_imageList.BackColor = System.Drawing.Color.Transparent;
            this.Pan_imageList.Controls.Add(this.Lab_SerachInfo);
            this.Pan_imageList.Controls.Add(this.ListV_Ebook);
            this.Pan_imageList.Controls.Add(this.vScrollBar_Items);
            this.Pan_imageList.Location = new System.Drawing.Point(211, 37);
            this.Pan_imageList.Name = "Pan_imageList";
            this.Pan_imageList.Size = new System.Drawing.Size(718, 455);
            this.Pan_imageList.TabIndex = 0;
            // 
            // ListV_Ebook
            // 
            this.ListV_Ebook.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.ListV_Ebook.AllowDrop = true;
            this.ListV_Ebook.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListV_Ebook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListV_Ebook.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ListV_Ebook.FullRowSelect = true;
            this.ListV_Ebook.GridLines = true;
            this.ListV_Ebook.LabelEdit = true;
            this.ListV_Ebook.LargeImageList = this.ImageList;
            this.ListV_Ebook.Location = new System.Drawing.Point(0, 0);
            this.ListV_Ebook.Name = "ListV_Ebook";
            this.ListV_Ebook.OwnerDraw = true;
            this.ListV_Ebook.ShowGroups = false;
            this.ListV_Ebook.Size = new System.Drawing.Size(703, 455);
            this.ListV_Ebook.TabIndex = 9;
            this.ListV_Ebook.UseCompatibleStateImageBehavior = false;
            this.ListV_Ebook.VBar = null;
            this.ListV_Ebook.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ListV_Ebook_MouseWheel);
            this.ListV_Ebook.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListV_Ebook_MouseDoubleClick);
            this.ListV_Ebook.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListV_Ebook_DrawItem);
            this.ListV_Ebook.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ListV_Ebook_AfterLabelEdit);
            this.ListV_Ebook.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.ListV_Ebook_ItemMouseHover);
            this.ListV_Ebook.SelectedIndexChanged += new System.EventHandler(this.ListV_Ebook_SelectedIndexChanged);
            this.ListV_Ebook.MouseLeave += new System.EventHandler(this.ListV_Ebook_MouseLeave);
            // 
            // ImageList
            // 
            this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ImageList.ImageSize = new System.Drawing.Size(70, 90);
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // vScrollBar_Items
            // 
            this.vScrollBar_Items.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar_Items.Location = new System.Drawing.Point(703, 0);
            this.vScrollBar_Items.Maximum = 5000;
            this.vScrollBar_Items.Name = "vScrollBar_Items";
            this.vScrollBar_Items.Size = new System.Drawing.Size(15, 455);
            this.vScrollBar_Items.TabIndex = 8;
            this.vScrollBar_Items.V_ChannelImage_Normal = null;
            this.vScrollBar_Items.V_DownArrowImage_Down = null;
            this.vScrollBar_Items.V_DownArrowImage_Normal = null;
            this.vScrollBar_Items.V_DownArrowImage_Over = null;
            this.vScrollBar_Items.V_ThumbBottomImage_Down = null;
            this.vScrollBar_Items.V_ThumbBottomImage_Normal = null;
            this.vScrollBar_Items.V_ThumbBottomImage_Over = null;
            this.vScrollBar_Items.V_ThumbMiddleImage_Down = null;
            this.vScrollBar_Items.V_ThumbMiddleImage_Normal = null;
            this.vScrollBar_Items.V_ThumbMiddleImage_Over = null;
            this.vScrollBar_Items.V_ThumbTopImage_Down = null;
            this.vScrollBar_Items.V_ThumbTopImage_Normal = null;
            this.vScrollBar_Items.V_ThumbTopImage_Over = null;
            this.vScrollBar_Items.V_UpArrowImage_Down = null;
            this.vScrollBar_Items.V_UpArrowImage_Normal = null;
            this.vScrollBar_Items.V_UpArrowImage_Over = null;
            this.vScrollBar_Items.Visible = false;
            this.vScrollBar_Items.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Items_Scroll);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图片文件|*.png;*.jpg;*.bmp;*.gif";
            // 
            // Pan_Top
            // 
            this.Pan_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Top.BackColor = System.Drawing.Color.DarkGray;
            this.Pan_Top.Controls.Add(this.searchBox);
            this.Pan_Top.Controls.Add(this.TB_Rest);
            this.Pan_Top.Controls.Add(this.TB_DownLoadFile);
            this.Pan_Top.Controls.Add(this.TB_Delete);
            this.Pan_Top.Controls.Add(this.TB_AddEbook);
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(930, 37);
            this.Pan_Top.TabIndex = 7;
            this.Pan_Top.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_Top_Paint);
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
            // TB_Rest
            // 
            this.TB_Rest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.TB_Rest.TabIndex = 10;
            this.TB_Rest.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Rest.Click += new System.EventHandler(this.TB_Rest_Click);
            // 
            // TB_DownLoadFile
            // 
            this.TB_DownLoadFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.TB_DownLoadFile.TabIndex = 11;
            this.TB_DownLoadFile.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_DownLoadFile.Click += new System.EventHandler(this.TB_DownLoadFile_Click);
            // 
            // TB_Delete
            // 
            this.TB_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.TB_Delete.TabIndex = 9;
            this.TB_Delete.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Delete.Click += new System.EventHandler(this.TB_Delete_Click);
            // 
            // TB_AddEbook
            // 
            this.TB_AddEbook.BackColor = System.Drawing.Color.Transparent;
            this.TB_AddEbook.Beselect = false;
            this.TB_AddEbook.ButType = 0;
            this.TB_AddEbook.DrawText = "添加";
            this.TB_AddEbook.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_AddEbook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_AddEbook.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_AddEbook.Location = new System.Drawing.Point(14, 6);
            this.TB_AddEbook.Name = "TB_AddEbook";
            this.TB_AddEbook.SelectedState = 1;
            this.TB_AddEbook.Size = new System.Drawing.Size(69, 25);
            this.TB_AddEbook.State1 = 0;
            this.TB_AddEbook.State2 = 1;
            this.TB_AddEbook.State3 = 2;
            this.TB_AddEbook.State4 = 3;
            this.TB_AddEbook.TabIndex = 8;
            this.TB_AddEbook.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_AddEbook.Click += new System.EventHandler(this.TB_AddEbook_Click);
            // 
            // Lab_SerachInfo
            // 
            this.Lab_SerachInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lab_SerachInfo.AutoSize = true;
            this.Lab_SerachInfo.BackColor = System.Drawing.Color.White;
            this.Lab_SerachInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Lab_SerachInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.Lab_SerachInfo.Location = new System.Drawing.Point(239, 19);
            this.Lab_SerachInfo.Name = "Lab_SerachInfo";
            this.Lab_SerachInfo.Size = new System.Drawing.Size(202, 21);
            this.Lab_SerachInfo.TabIndex = 9;
            this.Lab_SerachInfo.Text = "没有与搜索条件匹配的文件";
            this.Lab_SerachInfo.Visible = false;
            // 
            // EBookManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_imageList);
            this.Controls.Add(this.Pan_Top);
            this.Controls.Add(this.Pan_ImageShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EBookManager";
            this.Text = "ImageManager";
            this.Load += new System.EventHandler(this.ImageManager_Load);
            this.Pan_ImageShow.ResumeLayout(false);
            this.Pan_ImageShow.PerformLayout();
            this.Pan_imageList.ResumeLayout(false);
            this.Pan_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		
		/// <summary>
		/// 电子书管理实例化
		/// </summary>
		public EBookManager()
        {
            InitializeComponent();
			//遮罩层
			this.mop = new MyOpaqueLayer(100,false);
			this.mop.Location=new Point(0,0);
			this.mop.Dock=DockStyle.Fill;
			this.mop.BackColor=Color.Black;
			this.mop.Of=this;
			this.Controls.Add(mop);
			this.mop.Hide();
			uim=new UnInstallMessageBox();
			this.uim.Location=new Point(this.Location.X+(this.Width-this.uim.Width)/2,this.Location.Y+(this.Height-this.uim.Height)/2);
			this.uim.Dt=DeleteType.Ebook;
			this.uim.VisibleChanged+=new EventHandler(uim_VisibleChanged);
			this.uim.FilePath=new List<DeleteItem>();
			
			
		
			sdm = new ShowDialogMessage("正在读取电子书信息...", StaticImageTools.LoadingImage, false);
			sdm.BackColor=Color.Transparent;
			sdm.Anchor=AnchorStyles.None;
			sdm.Size=new Size(540,200);
            sdm.TitleMessage = "电子书管理";
			sdm.mo=mop;

			
			sdm.Location=new Point(this.Location.X+(this.Width-this.sdm.Width)/2,this.Location.Y+(this.Height-this.sdm.Height)/2);
			
			this.Controls.Add(sdm);
			this.sdm.Hide();
			
			uim.Anchor=AnchorStyles.None;
			uim.StartPosition=FormStartPosition.CenterScreen;//uim 是 Form：以 ShowDialog 模态弹出，不加入 Controls
			uim.Size=new Size(440,200);
			uim.mo=mop;

		
			uim.Location=new Point(this.Location.X+(this.Width-this.uim.Width)/2,this.Location.Y+(this.Height-this.uim.Height)/2);
			
			
			this.uim.Hide();
			//图片上传
			
			this.tjuc = new TianjiaUserControl();
			this.tjuc.Anchor=AnchorStyles.None;
			this.tjuc.StartPosition=FormStartPosition.CenterScreen;//tjuc 也是 Form，模态弹出
			this.tjuc.Size=new Size(698,418);
			
			this.tjuc.Location=new Point(this.Location.X+(this.Width-this.tjuc.Width)/2,this.Location.Y+(this.Height-this.tjuc.Height)/2);
			
			this.tjuc.Setguanliqufen("6");
			this.tjuc.mo=this.mop;
		    this.tjuc.SetTitleName("添加电子书");
			this.tjuc.Hide();
			
			this._stringFormat = new StringFormat();
			this._stringFormat.Alignment = StringAlignment.Center;
			this._stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			this._stringFormat.Trimming = StringTrimming.EllipsisWord;
			
			
        }
        #region Control
		
		
		Panel Pan_ImageShow;
        Panel Pan_imageList;
		
        SaveFileDialog SFD_SaveImage;
        Timer timer1;
        OpenFileDialog openFileDialog1;
        ToolTip toolTip1;
        Panel Pan_Top;
        TitileButton TB_Rest;
        TitileButton TB_DownLoadFile;
        TitileButton TB_Delete;
        TitileButton TB_AddEbook;
        TitileButton TB_EbookLast;
        TitileButton TB_EbookAll;
        Label label1;
        SearchBox searchBox;
        FolderBrowserDialog folderBrowserDialog1;
        VCustomScrollBar.VScrollBarEx vScrollBar_Items;
        ImageList imageList1;
        AdvancedListView ListV_Ebook;
        ImageList ImageList;
        Label Lab_SerachInfo;
        #endregion
		
	   /// <summary>
	   /// 父窗体传递消息
	   /// </summary>
	   /// <param name="sender"></param>
	   /// <param name="e"></param>
		private void ImageManager_Load(object sender, EventArgs e)
		{
			this.Pan_ImageShow.BackgroundImage=StaticImageTools.BackgroundImage;
			this.Pan_Top.BackgroundImage=StaticImageTools.PanTopBackgroundImage;
			this.searchBox.BackgroundImage=StaticImageTools.SearchboxBackgroundImage;
			this.TB_AddEbook.UpdateImage(StaticImageTools.TopButton,25);
			this.TB_Delete.UpdateImage(StaticImageTools.TopButton,25);
			this.TB_DownLoadFile.UpdateImage(StaticImageTools.TopButton,25);
			this.TB_Rest.UpdateImage(StaticImageTools.redo_black,25);
		    
			this.TB_EbookAll.UpdateImage(StaticImageTools.TreeNodeSelected,24);
			this.TB_EbookAll.SelectedState=3;
            this.TB_EbookLast.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
			this.TB_EbookLast.SelectedState=3;
			

			this.tjuc.Tm=(this.Owner as MainForm).taskManagerEx1;
			
			
			this.ListV_Ebook.VBar=this.vScrollBar_Items;
		   
			
			this.searchBox.Ico=new Bitmap(Application.StartupPath+"/images/button/button_seach.png");
			this.searchBox.CancelIco=StaticImageTools.BoxCloseImage;
			this.searchBox.AddSeachButClick(new EventHandler(searchBox_Click));
			
			this.vScrollBar_Items.SetDefaultImage();
			
			this.EbookDiclist.Clear();
			
			this.TB_EbookAll.Beselect=true;
			this.GetEbook="GetEbook";
			threadToGetEbook=new System.Threading.Thread(new System.Threading.ThreadStart(GetEbookForList));
			threadToGetEbook.IsBackground=true;
			threadToGetEbook.Start();
			
		}
		
		UnInstallMessageBox uim;
		

		ShowDialogMessage sdm;
		TianjiaUserControl tjuc;//添加电子书ui
		
	    System.Threading.Thread threadToGetEbook;
	     /// <summary>
		 /// 线程实现电子书的列表查看
		 /// </summary>
		private void GetEbookForList()
		{
			if(!AdbHelper.iffindCard)
				AdbHelper.FindSdCard();
			
			try {
				
			
			 CreatDir();
			
			// Under Mono the handle can exist before its thread is known; Invoke waits for both.
			while (!this.IsHandleCreated || !this.InvokeRequired)
				System.Threading.Thread.Sleep(100);
			this.Invoke((MethodInvoker)delegate
			{
			this.ImageList.Images.Clear();
			this.ListV_Ebook.Items.Clear();
			this.ListV_Ebook.HideScrollBar();
			this.ListV_Ebook.Invalidate();
			this.list_viewItemForSearch.Clear();
			Pan_Top.Enabled=false;
			searchBox.Enabled=false;
			});
		

			if(this.edir.EbookList!=null)
				this.edir.EbookList.Clear();
			else
			    this.edir.EbookList=new List<Ebookitem>();
			
			
			string xml =GetEbook;
			
			AdbHelper.Connect(AdbHelper.hostName,ref xml,10000);
			if(xml=="电子书为空")
			{
			 this.TB_EbookAll.DrawText="全部";
			 this.TB_EbookLast.DrawText="最近添加";
			 searchBox.Enabled=true;
			 Pan_Top.Enabled=true;
			 return;
			}
			XmlDocument xdoc = new XmlDocument();
			try{
			xdoc.LoadXml(xml);
			}
			catch
			{
				this.sdm.Hide();
				this.mop.Hide();
				searchBox.Enabled=true;
				Pan_Top.Enabled=true;
				return;
			}
			XmlNode xnallcount=xdoc.SelectSingleNode("response/body/EbookCount/AllCount");
			XmlNode xnlastcount=xdoc.SelectSingleNode("response/body/EbookCount/LastCount");
			this.TB_EbookAll.DrawText="全部 ("+xnallcount.InnerText.ToString()+")";
			this.TB_EbookLast.DrawText="最近添加 ("+xnlastcount.InnerText.ToString()+")";
			
			XmlNodeList xnl=xdoc.SelectNodes("response/body/Ebook");
			
			foreach(XmlNode xn in xnl)
			{
				
				string name=xn.SelectSingleNode("name").InnerText.ToString();
				string ebookPath=xn.SelectSingleNode("ebookpath").InnerText.ToString();
				
				string imagepath=xn.SelectSingleNode("imagepath").InnerText.ToString();
				
				string size=xn.SelectSingleNode("length").InnerText.ToString();
				string time=xn.SelectSingleNode("uploadtime").InnerText.ToString().Substring(0,10).ToString();

				
				string type=xn.SelectSingleNode("type").InnerText.ToString();
				
				Ebookitem eb=new Ebookitem();
				eb.EbookSdPath=ebookPath;
				eb.ImageSdPath=imagepath;
				eb.EbookLocalPath=SettingTools.Configration.Savepath+"\\jalletoEbook\\"+AdbHelper.selectedadc.Id+"\\"+System.IO.Path.GetFileName(eb.EbookSdPath);
				if(eb.ImageSdPath!="")
		          eb.ImageLocalPath=SettingTools.Configration.Savepath+"\\jalletoEbookImage\\"+AdbHelper.selectedadc.Id+"\\"+System.IO.Path.GetFileName(eb.ImageSdPath);
				else eb.ImageLocalPath="";
				eb.Size=size;
				eb.Type=type;
				eb.WriteTime=time;
				
				
				
				Trace.WriteLine("进入电子书下载");
				if(!System.IO.File.Exists(eb.EbookLocalPath))
				   AdbHelper.PullFile(eb.EbookSdPath,eb.EbookLocalPath);
				if(!System.IO.File.Exists(eb.ImageLocalPath))
				  if(eb.ImageSdPath!="")
				    AdbHelper.PullFile(eb.ImageSdPath,eb.ImageLocalPath);
				Trace.WriteLine("完成电子书下载");
				try{
					if(eb.ImageLocalPath!="")
					   ImageList.Images.Add(new Bitmap(eb.ImageLocalPath.Replace(@"\","/")));
					else
						ImageList.Images.Add(new Bitmap(StaticImageTools.Ebookdefult));
					
					eb.Index=ImageList.Images.Count-1;
				}
				catch
				{
					continue;
				}
				
				edir.EbookList.Add(eb);
			
				ListViewItem lvi=new ListViewItem();
				lvi.Name=eb.EbookSdPath;
				lvi.Text=System.IO.Path.GetFileNameWithoutExtension(name);
				lvi.ImageIndex=eb.Index;
				
				lvi.Tag=eb.ImageSdPath;
				ListV_Ebook.Items.Add(lvi);
				list_viewItemForSearch.Add(lvi);
				NewControls.Win32.SCROLLINFO sc=this.ListV_Ebook.tvImageListScrollInfo;
				this.vScrollBar_Items.Value=sc.nPos+this.vScrollBar_Items.Minimum;
				System.Threading.Thread.Sleep(100);
			}
			
			   edir.EbookCount=edir.EbookList.Count;
			   this.searchBox.Enabled=true;
			   Pan_Top.Enabled=true;
			   this.sdm.Hide();
			   this.mop.Hide();
		
			   }
			   catch(Exception ex)
			   {
			   	if(ex is System.Threading.ThreadAbortException) return;
			   	Trace.WriteLine(ex.ToString());
			   	this.searchBox.Enabled=true;
			   	Pan_Top.Enabled=true;
			   	this.sdm.Hide();
			   	this.mop.Hide();
			   	
			   }
	   }
		
		/// <summary>
		/// 创建文件夹
		/// </summary>
		private void CreatDir()
		{
			if(this.EbookDiclist.Count==0)
			{
			 string dirpath=AdbHelper.SdCard.Path+"/jalletoEbook";
			 string dirpathImage=AdbHelper.SdCard.Path+"/jalletoEbookImage";	
			 this.edir.Dicpaht=dirpath;
			 this.edir.Name="jalletoEbook";
			 this.edir.EbookCount=1;
			 this.EbookDiclist.Add(this.edir.Dicpaht,this.edir);
			
			 this.edir.Dicpaht=dirpathImage;
			 this.edir.Name="jalletoEbook";
			 this.edir.EbookCount=1;
			 this.EbookDiclist.Add(this.edir.Dicpaht,this.edir);
			
			 string cmdd="CreatDir:"+dirpath;
			 AdbHelper.Connect(AdbHelper.hostName,ref cmdd,2000);
			
			 cmdd="CreatDir:"+dirpathImage;
			 AdbHelper.Connect(AdbHelper.hostName,ref cmdd,2000);
			}
		}
		
		/// <summary>
		/// 是否删除成功
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uim_VisibleChanged(object sender, EventArgs e)
		{
		  if(this.uim.Visible==false)
		  {
		  	if(uim.HaveDone)
		  	{
		  		//遍历出需删除的列表
		  		foreach (DeleteItem di in uim.FilePath)
		  		{
		  			//遍历listview
		  			foreach (ListViewItem item in this.ListV_Ebook.Items)
		  			{
		  				if(di.Filepath.Equals(item.Name))
		  				{
		  					//删除成功则删除图片
		  					if(di.Succses)
		  					    this.ListV_Ebook.Items.Remove(item);
		  				}
		  			}
		  			 
		  		}
		  		 this.TB_Rest_Click(new object(),new EventArgs());
		  	}
		  	this.uim.FilePath.Clear();
		  	this.uim.HaveDone=false;
		  }
		}
		/// <summary>
		///添加电子书事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_AddEbook_Click(object sender, EventArgs e)
		{
			this.tjuc.SaveDirPath=AdbHelper.SdCard.Path+"/jalletoEbook";
			if(this.tjuc.IsHandleCreated)//首次弹出时由 Load 建表头
				this.tjuc.SetdgvYingyongliebiaoHeader();
			this.tjuc.ShowDialog();
		}
		
		
	
		
		/// <summary>
		/// 搜索按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void searchBox_Click(object sender, EventArgs e)
		{
			Lab_SerachInfo.Hide();
				this.ListV_Ebook.Items.Clear();
				this.ListV_Ebook.HideScrollBar();
			
				foreach(ListViewItem item in list_viewItemForSearch)
				{
					string NewName=System.IO.Path.GetFileName(item.Name);
					if (NewName.ToLower().Contains(this.searchBox.GetText) || string.IsNullOrEmpty(this.searchBox.GetText))
					{
						this.ListV_Ebook.Items.Add(item);
					}
				}
				if (this.ListV_Ebook.Items.Count == 0)
				{
					Lab_SerachInfo.Show();
				}
		}
		int delindex;
		private void ListV_Ebook_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( this.ListV_Ebook.SelectedItems.Count>0 && this.ListV_Ebook.SelectedItems[0]!=null)
		    {
				this.delindex= this.ListV_Ebook.SelectedItems[0].Index;
		    }
				
				this.ListV_Ebook.Refresh();
				NewControls.Win32.SCROLLINFO sc=this.ListV_Ebook.tvImageListScrollInfo;
				this.vScrollBar_Items.Value=sc.nPos+this.vScrollBar_Items.Minimum;
			
		}
		
		/// <summary>
		/// 重命名某个电子书
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListV_Ebook_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			if(e.Label==null)
				return;
			//Mono 的多行标签编辑框把确认用的回车也放进 Label
			string label=e.Label.TrimEnd('\r','\n');
			  //判断文件名字是否合法!
            string destFileName=string.Empty;
            string oldFileName=string.Empty;
            if (e.Label.Contains(@"\") || e.Label.Contains(@"/") || e.Label.Contains(@":") || e.Label.Contains(@"*") || e.Label.Contains(@"?") || e.Label.Contains(@"""") || e.Label.Contains(@"<") || e.Label.Contains(@">") || e.Label.Contains(@"|"))
            {
            	e.CancelEdit = true;
            	MessageBox.Show("文件名不能包含下列任何字符:\n             \\ / : * ? \" < > |", "重命名");
            }
            else
            {
            	if(this.ListV_Ebook.Items.Count>0)
            	 {
            	    oldFileName=this.ListV_Ebook.Items[this.delindex].Name;
            	    destFileName=oldFileName.Substring(0,oldFileName.LastIndexOf(@"/")+1)+label+System.IO.Path.GetExtension(oldFileName);
                	}
            	if(oldFileName.Equals(destFileName))
            	  {
            		e.CancelEdit=true;
            		return;
            	  }
            	string str="RenameEbook:"+oldFileName+":"+destFileName;
				AdbHelper.Connect(AdbHelper.hostName,ref str,2000);
            	MessageBox.Show(str, "重命名");
            	if(!str.Equals("重命名成功"))
            		e.CancelEdit = true;
            	else
            	 {
            		Ebookitem renamed=this.edir[oldFileName];
            		if(renamed!=null)
            		{
            		renamed.EbookSdPath=destFileName;
            		renamed.Information="";
            		}
            		 this.ListV_Ebook.Items[this.delindex].Name=destFileName;
            		 this.ListV_Ebook.Items[this.delindex].Text=System.IO.Path.GetFileName(destFileName);
                     this.ListV_Ebook.Refresh();
                     //列表随后会写入原样的 Label，这里改写去掉回车的名字
                     if(label!=e.Label)
                     {
                         e.CancelEdit=true;
                         this.ListV_Ebook.Items[this.delindex].Text=label;
                     }
            	 }
            }
			
			
		}
		
		
		/// <summary>
		/// 重绘绘制
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListV_Ebook_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			try
            {
                if (e.Item.ImageIndex < 0) return;

                int itemWidth = 114;//尺寸
                int itemheigth = 112;

                int x = e.Item.Bounds.X;
                int y = e.Item.Bounds.Y;
                int imageheigth = ImageList.ImageSize.Height;
                int imagewidth = ImageList.ImageSize.Width;
                int imageX = x + (itemheigth - imagewidth) / 2;
                int imageY = y + (itemWidth - imageheigth) / 2;

                if (y != 0) 
                	imageY -= 8;

                 if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(90, 140, 11)), new Rectangle(imageX, imageY, imagewidth, imageheigth));
                    e.Graphics.DrawImage(this.ImageList.Images[e.Item.ImageIndex], new Rectangle(imageX + 4, imageY + 4, imagewidth - 8, imageheigth - 8), new Rectangle(0, 0, imagewidth, imageheigth), GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.DrawImageUnscaled(ImageList.Images[e.Item.ImageIndex], new Point(imageX, imageY));
                }

                Rectangle textRect = new Rectangle(imageX, imageY + imageheigth, imagewidth, this.Font.Height * 2);
                e.Graphics.DrawString(e.Item.Text, ListV_Ebook.Font, new SolidBrush(ListV_Ebook.ForeColor), textRect, this._stringFormat);
               }
            catch
            {
            }
		}
		
		/// <summary>
		/// 滑动滚动条控制电子书列表滚动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void vScrollBar_Items_Scroll(object sender, ScrollEventArgs e)
	    {
			
			     try {
					if(!this.is_ListVMouseWheel)
					{
						ListV_Ebook.ScrollV(this.vScrollBar_Items.Value);
						ListV_Ebook.Refresh();
						
					} 
				}
				catch(Exception)
				{
					
				}
	    }
		bool is_ListVMouseWheel = false;
		
		/// <summary>
		/// 鼠标滚轮控制电子书滚动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListV_Ebook_MouseWheel(object sender, MouseEventArgs e)
		{
				this.is_ListVMouseWheel = true;
				NewControls.Win32.SCROLLINFO sc=this.ListV_Ebook.tvImageListScrollInfo;
				this.vScrollBar_Items.Value=sc.nPos+this.vScrollBar_Items.Minimum;
				
				this.is_ListVMouseWheel = false;
		}
		
		private void ListV_Ebook_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			try {
				
                EbookDic ebooklist = EbookDiclist[ GetDirectoryName(e.Item.Name)];
                Ebookitem item = ebooklist[e.Item.Name];
                int toolTipLocationWidth = e.Item.Position.X + e.Item.Bounds.Width / 3 * 2;
                int toolTipLocationHeight = e.Item.Position.Y + e.Item.Bounds.Height / 3 * 2;
                if (string.IsNullOrEmpty(item.Information))
                {
                    item.Information = string.Empty;
                    item.Information += "文件路径:" + item.EbookSdPath + "\r\n";
                    item.Information += "文件大小:" +AdbHelper. GetSizeByString(item.Size) + "\r\n";
                    int index=item.Type.IndexOf('/');
                    item.Information += "文件类型:" + item.Type.Substring(index+1,item.Type.Length-index-1) + "\r\n";
                    item.Information += "修改时间:" + item.WriteTime;
                }
                
                Point p = this.Owner.PointToClient(Control.MousePosition);
                p.X += 20;
                p.Y += 20;
                toolTip1.Show(item.Information, this.Owner,p);
                 
			} catch (Exception)
			{
				
			}
		}
		private void ListV_Ebook_MouseLeave(object sender, EventArgs e)
        {
			try{
			  toolTip1.Hide(this.ListV_Ebook);
			}catch
			{
				
			}
		}
		
		private string GetDirectoryName(string filepath)
		{
			int i=0;
			for(int j=filepath.Length-1;j>=0;j--)
			{
		  	    if(filepath[j].Equals('/'))
				{
				 i=j;
				 break;
				}
			}
			return filepath.Substring(0,i);
		}
		
		
		
		
		private void ListV_Ebook_MouseDoubleClick(object sender, MouseEventArgs e)
		{
				if(e.Button !=System.Windows.Forms.MouseButtons.Left)
					return;
				ListViewItem vid= this.ListV_Ebook.GetItemAt(e.X,e.Y);
				if(vid!=null)
				{

				    EbookDic video = EbookDiclist[GetDirectoryName(vid.Name)];
                	Ebookitem item = video[vid.Name];
                	item.EbookLocalPath=SettingTools.Configration.Savepath+"\\jalletoEbook\\"+AdbHelper.selectedadc.Id+"\\"+System.IO.Path.GetFileName(item.EbookSdPath);
					if(!System.IO.File.Exists(item.EbookLocalPath))
					{
						(this.Owner as MainForm).taskManagerEx1.FileOpen(item.EbookLocalPath,vid.Name,FileType.ebook);
					}else
						{
						AdbHelper.OpenImageFileBySystem(item.EbookLocalPath);
						}
				}
		}
		
		/// <summary>
		/// 刷新按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_Rest_Click(object sender, EventArgs e)
		{
            try
            {
                if (this.threadToGetEbook != null && this.threadToGetEbook.IsAlive)
                    this.threadToGetEbook.Abort();
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(GetEbookLastForList));
                thread.IsBackground = true;
                thread.Start();
                this.threadToGetEbook = thread;
            }
            catch{}
   
		}
		
		/// <summary>
		/// 删除按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_Delete_Click(object sender, EventArgs e)
		{
			DeleteItem di;
			foreach (ListViewItem item in this.ListV_Ebook.SelectedItems)
			{
				di=new DeleteItem(item.Name);
				di.FileEbookpath=item.Tag.ToString();
				this.uim.FilePath.Add(di);
				
			}
			if(this.uim.FilePath.Count==0)
			{
				MessageBox.Show("请选择您要删除的电子书！","删除");
				return;
			}
			else
			  this.uim.ShowDialog();
		}
		
		/// <summary>
		/// 导出按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_DownLoadFile_Click(object sender, EventArgs e)
		{
			try{
				if(this.ListV_Ebook.SelectedItems !=null && this.ListV_Ebook.SelectedItems.Count >0)
				{
					if(this.folderBrowserDialog1.ShowDialog()!=DialogResult.OK)
						return;
					
					for(int index=0;index<this.ListV_Ebook.SelectedItems.Count;index++)
					{
						ListViewItem lvi=this.ListV_Ebook.SelectedItems[index] as ListViewItem;
						string dest=folderBrowserDialog1.SelectedPath+"\\"+System.IO.Path.GetFileName(lvi.Name);
						(this.Owner as MainForm).taskManagerEx1.FilePull(dest, lvi.Name,FileType.ebook);
					}

			    }
				else
				{
					System.Windows.Forms.MessageBox.Show("请选择一个电子书！","保存");
				}
			}
			catch{
				
			}
		}
		
		/// <summary>
		/// 全部按钮点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_EbookAll_Click(object sender, EventArgs e)
		{
			if(this.TB_EbookAll.Beselect)
				return;
		    this.TB_EbookAll.Beselect=true;
			this.TB_EbookLast.Beselect=false;
            Lab_SerachInfo.Hide();
			try{
				if(this.threadToGetEbook!=null && this.threadToGetEbook.IsAlive)
					this.threadToGetEbook.Abort();
				this.GetEbook="GetEbook";
				this.threadToGetEbook=new System.Threading.Thread(new System.Threading.ThreadStart(GetEbookForList));
				this.threadToGetEbook.IsBackground=true;
				this.threadToGetEbook.Start();
			}catch{}
		}
		private void NewThreadGetEbookAll()
		{
			
		}
		
		/// <summary>
		/// 最近更新按钮点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TB_EbookLast_Click(object sender, EventArgs e)
		{
			if(this.TB_EbookLast.Beselect)
				return;
		    this.TB_EbookAll.Beselect=false;
			this.TB_EbookLast.Beselect=true;
            Lab_SerachInfo.Hide();
			try{
				if(this.threadToGetEbook!=null && this.threadToGetEbook.IsAlive)
					this.threadToGetEbook.Abort();
				this.GetEbook="GetEbookLast";
				this.threadToGetEbook=new System.Threading.Thread(new System.Threading.ThreadStart(GetEbookForList));
				this.threadToGetEbook.IsBackground=true;
				this.threadToGetEbook.Start();
			}catch{}
		}
		
		/// <summary>
		/// 顶部栏重绘事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Pan_Top_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(StaticImageTools.FormLeftTop,new Rectangle(0,0,37,37),new Rectangle(0,0,37,37),GraphicsUnit.Pixel);
			e.Graphics.DrawImage(StaticImageTools.FormRightTop,new Rectangle(this.Pan_Top.Width-37,0,37,37),new Rectangle(0,0,37,37),GraphicsUnit.Pixel);
		}
		
		 /// <summary>
		 /// 最近更新的电子书线程get
		 /// </summary>
		private void GetEbookLastForList()
		{
			if(!AdbHelper.iffindCard)
				AdbHelper.FindSdCard();
			
			try{
				CreatDir();
			
				
			this.Invoke((MethodInvoker)delegate
			{
			this.ListV_Ebook.HideScrollBar();
			this.ListV_Ebook.Invalidate();
			this.list_viewItemForSearch.Clear();
			Pan_Top.Enabled=false;
            searchBox.Enabled=false;
			});
			string xml =GetEbook;
			AdbHelper.Connect(AdbHelper.hostName,ref xml,10000);
			if(xml=="电子书为空")
			{
			 this.TB_EbookAll.DrawText="全部";
			 this.TB_EbookLast.DrawText="最近添加";
			 searchBox.Enabled=true;
			 Pan_Top.Enabled=true;
			 return;
			}
			XmlDocument xdoc = new XmlDocument();
			try{
			xdoc.LoadXml(xml);
			}
			catch
			{
				this.sdm.Hide();
				this.mop.Hide();
				searchBox.Enabled=true;
				Pan_Top.Enabled=true;
				return;
			}
			XmlNode xnallcount=xdoc.SelectSingleNode("response/body/EbookCount/AllCount");
			XmlNode xnlastcount=xdoc.SelectSingleNode("response/body/EbookCount/LastCount");
			this.TB_EbookAll.DrawText="全部 ("+xnallcount.InnerText.ToString()+")";
			this.TB_EbookLast.DrawText="最近添加 ("+xnlastcount.InnerText.ToString()+")";
			
			XmlNodeList xnl=xdoc.SelectNodes("response/body/Ebook");
			
			foreach(XmlNode xn in xnl)
			{
				bool isNewFile=true;
				string name=xn.SelectSingleNode("name").InnerText.ToString();
				foreach (ListViewItem item in ListV_Ebook.Items)
				{
					if(name==System.IO.Path.GetFileName(item.Name))
					 isNewFile=false;
				}
				if(isNewFile)
				{
					string ebookPath=xn.SelectSingleNode("ebookpath").InnerText.ToString();
				
				    string imagepath=xn.SelectSingleNode("imagepath").InnerText.ToString();
				
				    string size=xn.SelectSingleNode("length").InnerText.ToString();
				    string time=xn.SelectSingleNode("uploadtime").InnerText.ToString().Substring(0,10).ToString();

				
				    string type=xn.SelectSingleNode("type").InnerText.ToString();
				
				    Ebookitem eb=new Ebookitem();
				    eb.EbookSdPath=ebookPath;
				    eb.ImageSdPath=imagepath;
				    eb.EbookLocalPath=SettingTools.Configration.Savepath+"\\jalletoEbook\\"+AdbHelper.selectedadc.Id+"\\"+System.IO.Path.GetFileName(eb.EbookSdPath);
				    if(eb.ImageSdPath!="")
				    eb.ImageLocalPath=SettingTools.Configration.Savepath+"\\jalletoEbookImage\\"+AdbHelper.selectedadc.Id+"\\"+System.IO.Path.GetFileName(eb.ImageSdPath);
				    else eb.ImageLocalPath="";
				    eb.Size=size;
				    eb.Type=type;
				    eb.WriteTime=time;
			
				
				
				
				    Trace.WriteLine("进入电子书下载");
				    if(!System.IO.File.Exists(eb.EbookLocalPath))
					AdbHelper.PullFile(eb.EbookSdPath,eb.EbookLocalPath);
				    if(!System.IO.File.Exists(eb.ImageLocalPath))
				    if(eb.ImageSdPath!="")
				      AdbHelper.PullFile(eb.ImageSdPath,eb.ImageLocalPath);
				    Trace.WriteLine("完成电子书下载");
				    try{
				    if(eb.ImageLocalPath!="")
					   ImageList.Images.Add(new Bitmap(eb.ImageLocalPath.Replace(@"\","/")));
				    else
						ImageList.Images.Add(new Bitmap(StaticImageTools.Ebookdefult));
				
				    eb.Index=ImageList.Images.Count-1;
				    }
				    catch
					{
						continue;
					}
				
				 edir.EbookList.Add(eb);
			
				 ListViewItem lvi=new ListViewItem();
				 lvi.Name=eb.EbookSdPath;
				 lvi.Text=System.IO.Path.GetFileNameWithoutExtension(name);
				 lvi.ImageIndex=eb.Index;
				
				 lvi.Tag=eb.ImageSdPath;
				 ListV_Ebook.Items.Add(lvi);
				 list_viewItemForSearch.Add(lvi);
				 NewControls.Win32.SCROLLINFO sc=this.ListV_Ebook.tvImageListScrollInfo;
				 this.vScrollBar_Items.Value=sc.nPos+this.vScrollBar_Items.Minimum;
				 System.Threading.Thread.Sleep(100);
				}
			}
			
			   edir.EbookCount=edir.EbookList.Count;
			   searchBox.Enabled=true;
			   Pan_Top.Enabled=true;
			   sdm.Hide();
			   mop.Hide();
		
			   }
			   catch(Exception ex)
			   {
			   	if(ex is System.Threading.ThreadAbortException) return;
			   	Trace.WriteLine(ex.ToString());
			   	searchBox.Enabled=true;
			   	Pan_Top.Enabled=true;
			   	sdm.Hide();
			   	mop.Hide();
			   	
			   }
	   }
    }
}
