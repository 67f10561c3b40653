using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin
{ 
    /// <summary>
    /// 显示对话框窗口
    /// </summary>
    public class ShowDialogMessage : System.Windows.Forms.UserControl
    {
        public MyOpaqueLayer mo;

        private string messageForShow;

        public Label Lab_Textinfor;
        private System.Windows.Forms.Timer Timer_FormChangeMessage;
        public Label Lab_Tittle;
        private TitileButton TB_OK;
        private TitileButton TB_Cancel;
        private PictureBox pictureBox1;

        private System.ComponentModel.IContainer components = null;
          
        /// <summary>
        ///  显示对话框 这里只实现定位并且显示中央信息，ok番control
        /// </summary>
        /// <param name="message">信息体</param>
        public ShowDialogMessage(String message)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | 
                          ControlStyles.Opaque | 
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint, true);
            this.CreateControl();
            this.MessageForShow = message;
            this.Lab_Textinfor.Text = this.MessageForShow; 
            this.Timer_FormChangeMessage.Enabled = true;
        }

        public string MessageForShow
        {
            get { return messageForShow; }
            set { messageForShow = value; }
        }

        public string TitleMessage
        {
            set { this.Lab_Tittle.Text = value; }
        }
 
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT 透明样式
                return cp;
            }
        }
          
        /// <summary>
        ///  显示对话框 这里只实现定位并且显示中央信息，ok番control
        /// </summary>
        /// <param name="message">信息体</param>
        /// <param name="image">日志图片</param>
        /// <param name="showbutton">决定是否显示控制button</param>
        public ShowDialogMessage(String message, Bitmap image,bool showbutton)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.Opaque |
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint, true);
            this.CreateControl();
            this.messageForShow = message;
            this.Lab_Textinfor.Text = messageForShow;
            this.Lab_Textinfor.Location = new Point(200, 75);
            this.TB_Cancel.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            this.TB_OK.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            this.Timer_FormChangeMessage.Enabled = true;
        }

        private void ShowDialogMessage_Load(object sender, EventArgs e)
        {
            this.pictureBox1.Image = StaticImageTools.LoadingImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Bitmap src = new Bitmap(Application.StartupPath + @"/images/Box/little.png");
            e.Graphics.DrawImage(src, new Rectangle(0, 0, 540, 200),
                                      new Rectangle(0, 0, 540, 200),
                                      GraphicsUnit.Pixel);   
        }

        private void But_Cancel_Click(object sender, EventArgs e)
        {
            this.Hide(); 
        }

        public static bool Show(ShowDialogMessage sm, String message)
        {
            return false;
        }
        
       
        private void But_Ok_Click(object sender, EventArgs e)
        {
            this.Hide();
        }


        /// <summary>
        /// 时时更新窗口状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_FormChangeMessage_Tick(object sender, EventArgs e)
        {
            if (!this.Lab_Textinfor.Text.Equals(this.messageForShow))
            {
                this.Lab_Textinfor.Text = this.messageForShow; 
            }
        } 

        public new  void ShowDialog()
        {
            this.mo.GetNewBackImage(true);
            this.mo.BringToFront();
            this.mo.Show();
            this.BringToFront();
            base.Show();

            this.TB_Cancel.Visible = false;
            this.TB_OK.Visible = false;
            this.Invalidate(true); 
        }

        private void ShowDialogMessage_VisibleChanged(object sender, EventArgs e)
        {
             
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowDialogMessage));
            this.Lab_Textinfor = new System.Windows.Forms.Label();
            this.Timer_FormChangeMessage = new System.Windows.Forms.Timer(this.components);
            this.Lab_Tittle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TB_Cancel = new TitileButton();
            this.TB_OK = new TitileButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Textinfor
            // 
            this.Lab_Textinfor.AutoSize = true;
            this.Lab_Textinfor.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Textinfor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Textinfor.ForeColor = System.Drawing.Color.DimGray;
            this.Lab_Textinfor.Location = new System.Drawing.Point(141, 49);
            this.Lab_Textinfor.Name = "Lab_Textinfor";
            this.Lab_Textinfor.Size = new System.Drawing.Size(56, 17);
            this.Lab_Textinfor.TabIndex = 1;
            this.Lab_Textinfor.Text = "qweqwe";
            // 
            // Timer_FormChangeMessage
            // 
            this.Timer_FormChangeMessage.Tick += new System.EventHandler(this.Timer_FormChangeMessage_Tick);
            // 
            // Lab_Tittle
            // 
            this.Lab_Tittle.AutoSize = true;
            this.Lab_Tittle.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Tittle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Lab_Tittle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(186)))), ((int)(((byte)(44)))));
            this.Lab_Tittle.Location = new System.Drawing.Point(10, 6);
            this.Lab_Tittle.Name = "Lab_Tittle";
            this.Lab_Tittle.Size = new System.Drawing.Size(65, 19);
            this.Lab_Tittle.TabIndex = 0;
            this.Lab_Tittle.Text = "连接设备";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(24, 102);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(492, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // TB_Cancel
            // 
            this.TB_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_Cancel.Beselect = false;
            this.TB_Cancel.ButType = 0;
            this.TB_Cancel.DrawText = "取消";
            this.TB_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Cancel.ForeColor = System.Drawing.Color.White;
            this.TB_Cancel.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Cancel.Location = new System.Drawing.Point(424, 172);
            this.TB_Cancel.Name = "TB_Cancel";
            this.TB_Cancel.SelectedState = 1;
            this.TB_Cancel.Size = new System.Drawing.Size(88, 25);
            this.TB_Cancel.State1 = 0;
            this.TB_Cancel.State2 = 1;
            this.TB_Cancel.State3 = 2;
            this.TB_Cancel.State4 = 3;
            this.TB_Cancel.TabIndex = 2;
            this.TB_Cancel.Textpoint = new System.Drawing.Point(25, 5);
            this.TB_Cancel.Visible = false;
            this.TB_Cancel.Click += new System.EventHandler(this.But_Ok_Click);
            // 
            // TB_OK
            // 
            this.TB_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_OK.Beselect = false;
            this.TB_OK.ButType = 0;
            this.TB_OK.DrawText = "确定";
            this.TB_OK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_OK.ForeColor = System.Drawing.Color.White;
            this.TB_OK.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_OK.Location = new System.Drawing.Point(313, 172);
            this.TB_OK.Name = "TB_OK";
            this.TB_OK.SelectedState = 1;
            this.TB_OK.Size = new System.Drawing.Size(88, 25);
            this.TB_OK.State1 = 0;
            this.TB_OK.State2 = 1;
            this.TB_OK.State3 = 2;
            this.TB_OK.State4 = 3;
            this.TB_OK.TabIndex = 3;
            this.TB_OK.Textpoint = new System.Drawing.Point(25, 5);
            this.TB_OK.Visible = false;
            this.TB_OK.Click += new System.EventHandler(this.But_Ok_Click);
            // 
            // ShowDialogMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.TB_Cancel);
            this.Controls.Add(this.TB_OK);
            this.Controls.Add(this.Lab_Tittle);
            this.Controls.Add(this.Lab_Textinfor);
            this.Name = "ShowDialogMessage";
            this.Size = new System.Drawing.Size(540, 200);
            this.Load += new System.EventHandler(this.ShowDialogMessage_Load);
            this.VisibleChanged += new System.EventHandler(this.ShowDialogMessage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
