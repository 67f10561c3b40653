/*
 * A 540x200 user control that paints a region of a shared image as its background. It shows a
 * title, a message label, a picture and two buttons that start hidden. The text to show lives in
 * messageForShow, and a WinForms timer started by both constructors copies it into Lab_Textinfor
 * whenever the two differ. A change made through MessageForShow therefore appears on the next
 * tick. Either button hides the control, and ShowDialog shows it with both buttons hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GarviLin;
using AdbTools;

namespace VideoConverter
{
    public class ShowDialogMessage : UserControl
    {
        public MyOpaqueLayer mo;

        private string messageForShow;
        public string MessageForShow
        {
            get { return messageForShow; }
            set { messageForShow = value; }
        }

        public ShowDialogMessage(string message)
        {
            InitializeComponent();
            Lab_Tittle.Text = StaticConstantWordage.VC_sdm_TitleMessage;
            this.TB_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
            this.TB_OK.DrawText = StaticConstantWordage.Com_Confirm;
            // Opaque stops the background from being erased, so OnPaint must draw all of it.
            // SupportsTransparentBackColor allows the Transparent BackColor set in
            // InitializeComponent.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.Opaque
                | ControlStyles.SupportsTransparentBackColor
                |ControlStyles.AllPaintingInWmPaint,
                true);
            // Creates the handle and child controls now, before the label text is assigned and the
            // timer starts.
            CreateControl();
            MessageForShow = message;
            Lab_Textinfor.Text = MessageForShow;
            // Interval is not set in InitializeComponent, so the timer ticks at the WinForms
            // default of 100 ms.
            Timer_FormChangeMessage.Enabled = true;
        }

        public string TitleMessage
        {
            set { Lab_Tittle.Text = value; }
        }

        /// <summary>
        /// Unlike the one-argument constructor, this one leaves the title and button texts at their
        /// designer values. It moves the message label to (200, 75) and gives both buttons
        /// AutoButtonImage at height 25.
        /// </summary>
        public ShowDialogMessage(string message,Bitmap image, bool showbutton)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.Opaque
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint,
                true);
            CreateControl();
            messageForShow = message;
            Lab_Textinfor.Text = messageForShow;
            Lab_Textinfor.Location = new Point(200,75);
            TB_Cancel.UpdateImage(StaticImageTools.AutoButtonImage,25);
            TB_OK.UpdateImage(StaticImageTools.AutoButtonImage,25);
            Timer_FormChangeMessage.Enabled = true;
        }

        private void ShowDialogMessage_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = ImagePath.bgImage;
            pictureBox1.Image = ImagePath.LoadingImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Copies the top-left 540x200 region of LittleForm to the same place at 1:1 scale,
            // matching the control's designed size.
            e.Graphics.DrawImage(StaticImageTools.LittleForm,
                new Rectangle(0, 0, 540, 200),
                new Rectangle(0, 0, 540, 200),
                GraphicsUnit.Pixel);
        }

        private void But_Cancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        public static bool Show(ShowDialogMessage sm, string message)
        {
            return false;
        }

        /// <summary>
        /// TB_OK and TB_Cancel both have their Click wired to this handler, so either one only
        /// hides the control.
        /// </summary>
        private void But_Ok_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void Timer_FormChangeMessage_Tick(object sender, EventArgs e)
        {
            // Comparing first avoids reassigning the AutoSize label's text, and the relayout that
            // follows, on every tick.
            if (!Lab_Textinfor.Text.Equals(messageForShow))
            {
                Lab_Textinfor.Text = messageForShow;
            }
        }

        public void ShowDialog()
        {
            // Shows the control in place within its parent; nothing here blocks until a button is
            // pressed.
            this.Show();
            this.TB_Cancel.Visible = false;
            this.TB_OK.Visible = false;
            // Passing true invalidates the child controls as well.
            this.Invalidate(true);//刷新图形
        }

        private void ShowDialogMessage_VisibleChanged(object sender, EventArgs e)
        {
        }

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
            this.components = new System.ComponentModel.Container();
            this.Lab_Textinfor = new System.Windows.Forms.Label();
            this.Timer_FormChangeMessage = new System.Windows.Forms.Timer(this.components);
            this.Lab_Tittle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TB_Cancel = new GarviLin.TitileButton();
            this.TB_OK = new GarviLin.TitileButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Textinfor
            // 
            this.Lab_Textinfor.AutoSize = true;
            this.Lab_Textinfor.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Textinfor.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.Lab_Tittle.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.Lab_Tittle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(186)))), ((int)(((byte)(44)))));
            this.Lab_Tittle.Location = new System.Drawing.Point(10, 6);
            this.Lab_Tittle.Name = "Lab_Tittle";
            this.Lab_Tittle.Size = new System.Drawing.Size(65, 19);
            this.Lab_Tittle.TabIndex = 0;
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
            this.TB_Cancel.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Cancel.ForeColor = System.Drawing.Color.White;
            this.TB_Cancel.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Cancel.IfOwnerDrawBackGround = false;
            this.TB_Cancel.Location = new System.Drawing.Point(424, 172);
            this.TB_Cancel.Name = "TB_Cancel";
            this.TB_Cancel.SelectedState = 1;
            this.TB_Cancel.Size = new System.Drawing.Size(88, 25);
            this.TB_Cancel.State1 = 0;
            this.TB_Cancel.State2 = 1;
            this.TB_Cancel.State3 = 2;
            this.TB_Cancel.State4 = 3;
            this.TB_Cancel.TabIndex = 2;
            this.TB_Cancel.TextCenter = true;
            this.TB_Cancel.Textpoint = new System.Drawing.Point(25, 5);
            this.TB_Cancel.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.TB_Cancel.Visible = false;
            this.TB_Cancel.Click += new System.EventHandler(this.But_Ok_Click);
            // 
            // TB_OK
            // 
            this.TB_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TB_OK.Beselect = false;
            this.TB_OK.ButType = 0;
            this.TB_OK.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_OK.ForeColor = System.Drawing.Color.White;
            this.TB_OK.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_OK.IfOwnerDrawBackGround = false;
            this.TB_OK.Location = new System.Drawing.Point(313, 172);
            this.TB_OK.Name = "TB_OK";
            this.TB_OK.SelectedState = 1;
            this.TB_OK.Size = new System.Drawing.Size(88, 25);
            this.TB_OK.State1 = 0;
            this.TB_OK.State2 = 1;
            this.TB_OK.State3 = 2;
            this.TB_OK.State4 = 3;
            this.TB_OK.TabIndex = 3;
            this.TB_OK.TextCenter = true;
            this.TB_OK.Textpoint = new System.Drawing.Point(25, 5);
            this.TB_OK.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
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

        /// <summary>
        /// Text written straight into Lab_Textinfor is replaced by messageForShow on the next timer
        /// tick if the two differ.
        /// </summary>
        public System.Windows.Forms.Label Lab_Textinfor;
        private System.Windows.Forms.Timer Timer_FormChangeMessage;
        public System.Windows.Forms.Label Lab_Tittle;
        private GarviLin.TitileButton TB_OK;
        private GarviLin.TitileButton TB_Cancel;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
