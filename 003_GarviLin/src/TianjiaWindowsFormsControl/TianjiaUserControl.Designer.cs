using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using GarviLin;
using AdbTools;

namespace TianjiaWindowsFormsControl
{
    /// <summary>
    /// 添加文件界面
    /// </summary>
    public partial class TianjiaUserControl : Form
    {
        #region//文件加载线程的同步变量

        private static Mutex muxAdd = new Mutex();

        #endregion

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

        #region 由 Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbbeizhu = new System.Windows.Forms.Label();
            this.txtguanliqufen = new System.Windows.Forms.TextBox();
            this.lbtitle = new System.Windows.Forms.Label();
            this.chquanxuan = new System.Windows.Forms.CheckBox();
            this.lbshifouzhuanma = new System.Windows.Forms.Label();
            this.ckshifouzhuanma = new System.Windows.Forms.CheckBox();
            this.dgvYingyongliebiao = new System.Windows.Forms.DataGridView();
            this.lbzhuanmageshi = new System.Windows.Forms.Label();
            this.lbfenbianlv = new System.Windows.Forms.Label();
            this.lbchenghao = new System.Windows.Forms.Label();
            this.txtchang = new System.Windows.Forms.TextBox();
            this.txtkuan = new System.Windows.Forms.TextBox();
            this.cmbzhuanmageshi = new System.Windows.Forms.ComboBox();
            this.cmbfenbianlv = new System.Windows.Forms.ComboBox();
            this.lbwrn = new System.Windows.Forms.Label();
            this.Tb_Close = new GarviLin.TitileButton();
            this.Tb_Canel = new GarviLin.TitileButton();
            this.Tb_Ok = new GarviLin.TitileButton();
            this.Tb_Dir = new GarviLin.TitileButton();
            this.Tb_AddFile = new GarviLin.TitileButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYingyongliebiao)).BeginInit();
            this.SuspendLayout();
            // 
            // lbbeizhu
            // 
            this.lbbeizhu.AutoSize = true;
            this.lbbeizhu.BackColor = System.Drawing.Color.Transparent;
            this.lbbeizhu.ForeColor = System.Drawing.Color.FromArgb(111, 186, 44);
            this.lbbeizhu.Location = new System.Drawing.Point(25, 398);
            this.lbbeizhu.Name = "lbbeizhu";
            this.lbbeizhu.Size = new System.Drawing.Size(0, 12);
            this.lbbeizhu.TabIndex = 3;
            // 
            // txtguanliqufen
            // 
            this.txtguanliqufen.Location = new System.Drawing.Point(98, 15);
            this.txtguanliqufen.Name = "txtguanliqufen";
            this.txtguanliqufen.Size = new System.Drawing.Size(100, 21);
            this.txtguanliqufen.TabIndex = 9;
            this.txtguanliqufen.Visible = false;
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.lbtitle.ForeColor = System.Drawing.Color.FromArgb(111, 186, 44);
            this.lbtitle.Location = new System.Drawing.Point(15, 10);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(50, 20);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "label1";
            // 
            // chquanxuan
            // 
            this.chquanxuan.AutoSize = true;
            this.chquanxuan.BackColor = System.Drawing.Color.Transparent;
            this.chquanxuan.Location = new System.Drawing.Point(39, 56);
            this.chquanxuan.Name = "chquanxuan";
            this.chquanxuan.Size = new System.Drawing.Size(15, 14);
            this.chquanxuan.TabIndex = 9;
            this.chquanxuan.UseVisualStyleBackColor = false;
            this.chquanxuan.CheckedChanged += new System.EventHandler(this.chquanxuan_CheckedChanged);
            // 
            // lbshifouzhuanma
            // 
            this.lbshifouzhuanma.AutoSize = true;
            this.lbshifouzhuanma.BackColor = System.Drawing.Color.Transparent;
            this.lbshifouzhuanma.Location = new System.Drawing.Point(587, 147);
            this.lbshifouzhuanma.Name = "lbshifouzhuanma";
            this.lbshifouzhuanma.Size = new System.Drawing.Size(53, 12);
            this.lbshifouzhuanma.TabIndex = 44;
            // 
            // ckshifouzhuanma
            // 
            this.ckshifouzhuanma.AutoSize = true;
            this.ckshifouzhuanma.BackColor = System.Drawing.Color.Transparent;
            this.ckshifouzhuanma.Location = new System.Drawing.Point(642, 146);
            this.ckshifouzhuanma.Name = "ckshifouzhuanma";
            this.ckshifouzhuanma.Size = new System.Drawing.Size(15, 14);
            this.ckshifouzhuanma.TabIndex = 43;
            this.ckshifouzhuanma.UseVisualStyleBackColor = false;
            this.ckshifouzhuanma.CheckedChanged += new System.EventHandler(this.ckshifouzhuanma_CheckedChanged);
            // 
            // dgvYingyongliebiao
            // 
            this.dgvYingyongliebiao.AllowUserToResizeColumns = false;
            this.dgvYingyongliebiao.BackgroundColor = System.Drawing.Color.White;
            this.dgvYingyongliebiao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvYingyongliebiao.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvYingyongliebiao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvYingyongliebiao.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvYingyongliebiao.Location = new System.Drawing.Point(19, 46);
            this.dgvYingyongliebiao.Name = "dgvYingyongliebiao";
            this.dgvYingyongliebiao.RowTemplate.Height = 23;
            this.dgvYingyongliebiao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvYingyongliebiao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvYingyongliebiao.Size = new System.Drawing.Size(522, 346);
            this.dgvYingyongliebiao.TabIndex = 6;
            this.dgvYingyongliebiao.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvYingyongliebiao_CellValueChanged);
            this.dgvYingyongliebiao.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvYingyongliebiao_CurrentCellDirtyStateChanged);
            // 
            // lbzhuanmageshi
            // 
            this.lbzhuanmageshi.AutoSize = true;
            this.lbzhuanmageshi.BackColor = System.Drawing.Color.Transparent;
            this.lbzhuanmageshi.Location = new System.Drawing.Point(557, 169);
            this.lbzhuanmageshi.Name = "lbzhuanmageshi";
            this.lbzhuanmageshi.Size = new System.Drawing.Size(47, 12);
            this.lbzhuanmageshi.TabIndex = 36;
            // 
            // lbfenbianlv
            // 
            this.lbfenbianlv.AutoSize = true;
            this.lbfenbianlv.BackColor = System.Drawing.Color.Transparent;
            this.lbfenbianlv.Location = new System.Drawing.Point(557, 195);
            this.lbfenbianlv.Name = "lbfenbianlv";
            this.lbfenbianlv.Size = new System.Drawing.Size(47, 12);
            this.lbfenbianlv.TabIndex = 37;
            // 
            // lbchenghao
            // 
            this.lbchenghao.BackColor = System.Drawing.Color.Transparent;
            this.lbchenghao.Location = new System.Drawing.Point(629, 226);
            this.lbchenghao.Name = "lbchenghao";
            this.lbchenghao.Size = new System.Drawing.Size(12, 12);
            this.lbchenghao.TabIndex = 38;
            this.lbchenghao.Text = "×";
            // 
            // txtchang
            // 
            this.txtchang.Location = new System.Drawing.Point(648, 222);
            this.txtchang.MaxLength = 4;
            this.txtchang.Name = "txtchang";
            this.txtchang.Size = new System.Drawing.Size(39, 21);
            this.txtchang.TabIndex = 39;
            this.txtchang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtchang_KeyUp);
            this.txtchang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtchang_KeyPress);
            // 
            // txtkuan
            // 
            this.txtkuan.Location = new System.Drawing.Point(588, 222);
            this.txtkuan.MaxLength = 4;
            this.txtkuan.Name = "txtkuan";
            this.txtkuan.Size = new System.Drawing.Size(39, 21);
            this.txtkuan.TabIndex = 40;
            this.txtkuan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtkuan_KeyUp);
            this.txtkuan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtkuan_KeyPress);
            // 
            // cmbzhuanmageshi
            // 
            this.cmbzhuanmageshi.FormattingEnabled = true;
            this.cmbzhuanmageshi.Location = new System.Drawing.Point(603, 165);
            this.cmbzhuanmageshi.Name = "cmbzhuanmageshi";
            this.cmbzhuanmageshi.Size = new System.Drawing.Size(85, 20);
            this.cmbzhuanmageshi.TabIndex = 41;
            // 
            // cmbfenbianlv
            // 
            this.cmbfenbianlv.FormattingEnabled = true;
            this.cmbfenbianlv.Location = new System.Drawing.Point(603, 191);
            this.cmbfenbianlv.Name = "cmbfenbianlv";
            this.cmbfenbianlv.Size = new System.Drawing.Size(85, 20);
            this.cmbfenbianlv.TabIndex = 42;
            this.cmbfenbianlv.SelectedValueChanged += new System.EventHandler(this.cmbfenbianlv_SelectedValueChanged);
            // 
            // lbwrn
            // 
            this.lbwrn.AutoSize = true;
            this.lbwrn.BackColor = System.Drawing.Color.Transparent;
            this.lbwrn.ForeColor = System.Drawing.Color.Brown;
            this.lbwrn.Location = new System.Drawing.Point(553, 264);
            this.lbwrn.Name = "lbwrn";
            this.lbwrn.Size = new System.Drawing.Size(137, 12);
            this.lbwrn.TabIndex = 46;
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = GarviLin.ButtonType.NoTogglingButton;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new System.Drawing.Point(672, 8);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 45;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Close.Paint += new System.Windows.Forms.PaintEventHandler(this.Tb_Close_Paint);
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
            // 
            // Tb_Canel
            // 
            this.Tb_Canel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Canel.Beselect = false;
            this.Tb_Canel.ButType = GarviLin.ButtonType.NoTogglingButton;
            this.Tb_Canel.ForeColor = System.Drawing.Color.White;
            this.Tb_Canel.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Canel.IfOwnerDrawBackGround = false;
            this.Tb_Canel.Location = new System.Drawing.Point(575, 362);
            this.Tb_Canel.Name = "Tb_Canel";
            this.Tb_Canel.SelectedState = 1;
            this.Tb_Canel.Size = new System.Drawing.Size(94, 25);
            this.Tb_Canel.State1 = 0;
            this.Tb_Canel.State2 = 1;
            this.Tb_Canel.State3 = 2;
            this.Tb_Canel.State4 = 3;
            this.Tb_Canel.TabIndex = 18;
            this.Tb_Canel.TextCenter = true;
            this.Tb_Canel.Textpoint = new System.Drawing.Point(28, 6);
            this.Tb_Canel.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Canel.Click += new System.EventHandler(this.btnQuxiao_Click);
            // 
            // Tb_Ok
            // 
            this.Tb_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Ok.Beselect = false;
            this.Tb_Ok.ButType = GarviLin.ButtonType.NoTogglingButton;
            this.Tb_Ok.ForeColor = System.Drawing.Color.White;
            this.Tb_Ok.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Ok.IfOwnerDrawBackGround = false;
            this.Tb_Ok.Location = new System.Drawing.Point(575, 331);
            this.Tb_Ok.Name = "Tb_Ok";
            this.Tb_Ok.SelectedState = 1;
            this.Tb_Ok.Size = new System.Drawing.Size(94, 25);
            this.Tb_Ok.State1 = 0;
            this.Tb_Ok.State2 = 1;
            this.Tb_Ok.State3 = 2;
            this.Tb_Ok.State4 = 3;
            this.Tb_Ok.TabIndex = 18;
            this.Tb_Ok.TextCenter = true;
            this.Tb_Ok.Textpoint = new System.Drawing.Point(28, 6);
            this.Tb_Ok.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Ok.Click += new System.EventHandler(this.btnQueding_Click);
            // 
            // Tb_Dir
            // 
            this.Tb_Dir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Dir.Beselect = false;
            this.Tb_Dir.ButType = GarviLin.ButtonType.NoTogglingButton;
            this.Tb_Dir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_Dir.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Dir.IfOwnerDrawBackGround = false;
            this.Tb_Dir.Location = new System.Drawing.Point(575, 80);
            this.Tb_Dir.Name = "Tb_Dir";
            this.Tb_Dir.SelectedState = 1;
            this.Tb_Dir.Size = new System.Drawing.Size(94, 25);
            this.Tb_Dir.State1 = 0;
            this.Tb_Dir.State2 = 1;
            this.Tb_Dir.State3 = 2;
            this.Tb_Dir.State4 = 3;
            this.Tb_Dir.TabIndex = 18;
            this.Tb_Dir.TextCenter = true;
            this.Tb_Dir.Textpoint = new System.Drawing.Point(12, 6);
            this.Tb_Dir.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Dir.Click += new System.EventHandler(this.btnTianjiawenjianjia_Click);
            // 
            // Tb_AddFile
            // 
            this.Tb_AddFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_AddFile.Beselect = false;
            this.Tb_AddFile.ButType = GarviLin.ButtonType.NoTogglingButton;
            this.Tb_AddFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_AddFile.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_AddFile.IfOwnerDrawBackGround = false;
            this.Tb_AddFile.Location = new System.Drawing.Point(575, 49);
            this.Tb_AddFile.Name = "Tb_AddFile";
            this.Tb_AddFile.SelectedState = 1;
            this.Tb_AddFile.Size = new System.Drawing.Size(94, 25);
            this.Tb_AddFile.State1 = 0;
            this.Tb_AddFile.State2 = 1;
            this.Tb_AddFile.State3 = 2;
            this.Tb_AddFile.State4 = 3;
            this.Tb_AddFile.TabIndex = 18;
            this.Tb_AddFile.TextCenter = true;
            this.Tb_AddFile.Textpoint = new System.Drawing.Point(17, 6);
            this.Tb_AddFile.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_AddFile.Click += new System.EventHandler(this.btnTianjiawenjian_Click);
            // 
            // TianjiaUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(698, 418);
            this.Controls.Add(this.lbwrn);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.lbshifouzhuanma);
            this.Controls.Add(this.ckshifouzhuanma);
            this.Controls.Add(this.cmbfenbianlv);
            this.Controls.Add(this.cmbzhuanmageshi);
            this.Controls.Add(this.txtkuan);
            this.Controls.Add(this.txtchang);
            this.Controls.Add(this.lbchenghao);
            this.Controls.Add(this.lbfenbianlv);
            this.Controls.Add(this.lbzhuanmageshi);
            this.Controls.Add(this.Tb_Canel);
            this.Controls.Add(this.Tb_Ok);
            this.Controls.Add(this.Tb_Dir);
            this.Controls.Add(this.Tb_AddFile);
            this.Controls.Add(this.txtguanliqufen);
            this.Controls.Add(this.lbtitle);
            this.Controls.Add(this.chquanxuan);
            this.Controls.Add(this.dgvYingyongliebiao);
            this.Controls.Add(this.lbbeizhu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TianjiaUserControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.TianjiaUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvYingyongliebiao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public TianjiaUserControl()
        {
            InitializeComponent();
            lbshifouzhuanma.Text = AdbTools.StaticConstantWordage.TU_lbshifouzhuanma;
            lbzhuanmageshi.Text = AdbTools.StaticConstantWordage.TU_lbzhuanmageshi;
            lbfenbianlv.Text = AdbTools.StaticConstantWordage.TU_lbfenbianlv;
            lbwrn.Text = AdbTools.StaticConstantWordage.TU_lbwrn;
            Tb_Canel.DrawText = AdbTools.StaticConstantWordage.Com_Cancel;
            Tb_Ok.DrawText = AdbTools.StaticConstantWordage.Com_Confirm;
            Tb_Dir.DrawText = AdbTools.StaticConstantWordage.TU_Tb_Dir;
            Tb_AddFile.DrawText = AdbTools.StaticConstantWordage.TU_Tb_AddFile;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawImage(StaticImageTools.BigForm, new Rectangle(0, 0, 698, 418), new Rectangle(0, 0, 670, 390), GraphicsUnit.Pixel);
        }

        private void TianjiaUserControl_Load(object sender, EventArgs e)
        {
            #region//初始化界面变量数据 tianjia
            //软件管理的基本信息
            if (dtRuanjianguanli.Columns.Count == 0)
            {
                dtRuanjianguanli.Columns.Add("Ruanjianxuanze", typeof(bool));//存储软件选择信息 bool
                dtRuanjianguanli.Columns.Add("Yingyongming", typeof(string));//存储软件名称信息 
                dtRuanjianguanli.Columns.Add("Banben", typeof(string));//存储软件版本信息
                dtRuanjianguanli.Columns.Add("Daxiao", typeof(string));//存储软件大小信息
                dtRuanjianguanli.Columns.Add("Yingyongmingpath", typeof(string));//存储软件名称所路径信息
            }
            //音乐管理的基本信息
            if (dtYinyueguanli.Columns.Count == 0)
            {
                dtYinyueguanli.Columns.Add("yinyuexuanze", typeof(bool));//存储音乐选择信息 bool
                dtYinyueguanli.Columns.Add("Yinyueming", typeof(string));//存储音乐名称信息 
                dtYinyueguanli.Columns.Add("Geshou", typeof(string));//存储音乐歌手信息
                dtYinyueguanli.Columns.Add("Daxiao", typeof(string));//存储音乐大小信息
                dtYinyueguanli.Columns.Add("Geshi", typeof(string));//存储音乐格式信息
                dtYinyueguanli.Columns.Add("Bofangshichang", typeof(string));//存储音乐播放时长信息
                dtYinyueguanli.Columns.Add("Yinyuemingpath", typeof(string));//存储音乐路径路径信息
            }
            //视频管理的基本信息
            if (dtShipinguanli.Columns.Count == 0)
            {
                dtShipinguanli.Columns.Add("Shipinxuanze", typeof(bool));//存储视频选择信息 bool
                dtShipinguanli.Columns.Add("Wenjianmingcheng", typeof(string));//存储视频名称信息 
                dtShipinguanli.Columns.Add("Shijian", typeof(string));//存储视频时间信息
                dtShipinguanli.Columns.Add("Daxiao", typeof(string));//存储视频大小信息
                dtShipinguanli.Columns.Add("Geshi", typeof(string));//存储视频格式信息
                dtShipinguanli.Columns.Add("Wenjianmingchengpath", typeof(string));//存储视频路径路径信息
            }
            //图片管理的基本信息
            if (dtTupianguanli.Columns.Count == 0)
            {
                dtTupianguanli.Columns.Add("Tupianxuanze", typeof(bool));//存储图片选择信息 bool
                dtTupianguanli.Columns.Add("Tupianmingcheng", typeof(string));//存储图片名称信息 
                dtTupianguanli.Columns.Add("Tupiandaxiao", typeof(string));//存储图片大小信息
                dtTupianguanli.Columns.Add("Tupiangeshi", typeof(string));//存储图片格式信息
                dtTupianguanli.Columns.Add("Tupianmingchengpath", typeof(string));//存储图片路径路径信息
            }
            //电子书管理的基本信息
            if (dtEbook.Columns.Count == 0)
            {
                dtEbook.Columns.Add("Ebookxuanze", typeof(bool));//存储电子书选择信息 bool
                dtEbook.Columns.Add("Shujiming", typeof(string));//存储电子书名称信息 
                dtEbook.Columns.Add("Daxiao", typeof(string));//存储电子书大小信息
                dtEbook.Columns.Add("Geshi", typeof(string));//存储电子书格式信息
                dtEbook.Columns.Add("Ebookpath", typeof(string));//存储电子书路径路径信息
            }
            //全部文件管理的基本信息
            if (dtWenjianguanli.Columns.Count == 0)
            {
                dtWenjianguanli.Columns.Add("Wenjianxuanze", typeof(bool));//存储文件选择信息 bool
                dtWenjianguanli.Columns.Add("Wenjianming", typeof(string));//存储文件名称信息 
                dtWenjianguanli.Columns.Add("Wenjiandaxiao", typeof(string));//存储文件大小信息
                dtWenjianguanli.Columns.Add("Wenjiangeshi", typeof(string));//存储文件格式信息
                dtWenjianguanli.Columns.Add("Xiugaishijian", typeof(string));//存储文件修改时间信息
                dtWenjianguanli.Columns.Add("Wenjianmingpath", typeof(string));//存储文件路径路径信息
            }

            #endregion

            SetdgvYingyongliebiaoHeader();
            Tb_AddFile.UpdateImage(StaticImageTools.AutoButtonImagewhite, 25);
            Tb_Dir.UpdateImage(StaticImageTools.AutoButtonImagewhite, 25);
            Tb_Ok.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Canel.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Ok.Enabled = false;

            SetFenbianlv();//调用辅助方法SetFenbianlv()从而给“获取分辨率控件”提供数据
            SetZhuanmageshi();//调用辅助方法SetZhuanmageshi()从而给“获取转码格式控件”提供数据

            cmbfenbianlv.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbzhuanmageshi.DropDownStyle = ComboBoxStyle.DropDownList; //设置转码视频为只读状态，转码格式目前只支持MP4
        }

        #region//控件声明
        private System.Windows.Forms.Label lbbeizhu;

        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.TextBox txtguanliqufen;
        private System.Windows.Forms.CheckBox chquanxuan;

        private TitileButton Tb_AddFile;
        private TitileButton Tb_Dir;
        private TitileButton Tb_Ok;
        private TitileButton Tb_Canel;



        private System.Windows.Forms.Label lbshifouzhuanma;
        private System.Windows.Forms.CheckBox ckshifouzhuanma;
        public GarviLin.MyOpaqueLayer mo;
        private System.Windows.Forms.DataGridView dgvYingyongliebiao;
        private System.Windows.Forms.Label lbzhuanmageshi;
        private System.Windows.Forms.Label lbfenbianlv;
        private System.Windows.Forms.Label lbchenghao;
        private System.Windows.Forms.TextBox txtchang;
        private System.Windows.Forms.TextBox txtkuan;
        private System.Windows.Forms.ComboBox cmbzhuanmageshi;
        private System.Windows.Forms.ComboBox cmbfenbianlv;
        private TitileButton Tb_Close;
        private System.Windows.Forms.Label lbwrn;

        #endregion

    }
}
