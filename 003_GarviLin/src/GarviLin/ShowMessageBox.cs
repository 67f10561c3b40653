/*
 * A borderless modal dialog with three choice buttons and a close button. Its result is read from
 * the Dr property, not from the form's own DialogResult. The constructor sets the texts, the Load
 * handler applies the images, and ShowDialog(bool) picks the message and whether Tb_Client is
 * visible before showing the form modally. Each choice button stores a value in dr and then closes
 * the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using AdbTools;
namespace GarviLin
{
    public class ShowMessageBox : Form
    {
        #region 控件
        private IContainer components = null;
        private Label Lab_Info;
        private Panel panel1;
        private PictureBox Pb_Ico;
        private TitileButton Tb_DownLoad;
        private TitileButton Tb_Cancel;
        public TitileButton Tb_Client;
        private Label label4;
        private TitileButton Tb_Close;
        #endregion

        #region 变量
        /// <summary>
        /// CreateParams reads this value's major version to decide whether to add an extra window
        /// style.
        /// </summary>
        private OperatingSystem os = Environment.OSVersion;
        #endregion
        /// <summary>
        /// Texts are assigned after InitializeComponent, because the controls are created there.
        /// ShowDialog(bool) may later replace the Lab_Info text.
        /// </summary>
        public ShowMessageBox()
        {
            InitializeComponent();
            Lab_Info.Text = StaticConstantWordage.SMB_Lab_Info;
            label4.Text = StaticConstantWordage.SMB_label4;
            Tb_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
            Tb_DownLoad.DrawText = StaticConstantWordage.SMB_Tb_DownLoad;
            Tb_Client.DrawText = StaticConstantWordage.SDM_Lab_Tittle;
            Text = StaticConstantWordage.SMB_label4;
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
            this.Lab_Info = new Label();
            this.panel1 = new Panel();
            this.Pb_Ico = new PictureBox();
            this.label4 = new Label();
            this.Tb_Close = new TitileButton();
            this.Tb_Cancel = new TitileButton();
            this.Tb_DownLoad = new TitileButton();
            this.Tb_Client = new TitileButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.Pb_Ico)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Info
            // 
            this.Lab_Info.AutoSize = true;
            this.Lab_Info.Location = new Point(73, 39);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new Size(344, 34);
            this.Lab_Info.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.Pb_Ico);
            this.panel1.Controls.Add(this.Lab_Info);
            this.panel1.Location = new Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(439, 107);
            this.panel1.TabIndex = 4;
            // 
            // Pb_Ico
            // 
            this.Pb_Ico.Location = new Point(26, 38);
            this.Pb_Ico.Name = "Pb_Ico";
            this.Pb_Ico.Size = new Size(48, 43);
            this.Pb_Ico.TabIndex = 4;
            this.Pb_Ico.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft YaHei", 10F);
            this.label4.ForeColor = Color.FromArgb(111, 186, 44);
            this.label4.Location = new Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 20);
            this.label4.TabIndex = 48;
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new Point(415, 7);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 49;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new Point(0, 0);
            this.Tb_Close.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_Close.Click += new EventHandler(this.Tb_Close_Click);
            // 
            // Tb_Cancel
            // 
            this.Tb_Cancel.BackColor = Color.Transparent;
            this.Tb_Cancel.Beselect = false;
            this.Tb_Cancel.ButType = 0;
            this.Tb_Cancel.ForeColor = Color.White;
            this.Tb_Cancel.ForeColorBeSelect = Color.White;
            this.Tb_Cancel.IfOwnerDrawBackGround = false;
            this.Tb_Cancel.Location = new Point(280, 148);
            this.Tb_Cancel.Margin = new Padding(3, 4, 3, 4);
            this.Tb_Cancel.Name = "Tb_Cancel";
            this.Tb_Cancel.SelectedState = 1;
            this.Tb_Cancel.Size = new Size(88, 25);
            this.Tb_Cancel.State1 = 0;
            this.Tb_Cancel.State2 = 1;
            this.Tb_Cancel.State3 = 2;
            this.Tb_Cancel.State4 = 3;
            this.Tb_Cancel.TabIndex = 5;
            this.Tb_Cancel.TextCenter = true;
            this.Tb_Cancel.Textpoint = new Point(30, 5);
            this.Tb_Cancel.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_Cancel.Click += new EventHandler(this.But_Cancel_Click);
            // 
            // Tb_DownLoad
            // 
            this.Tb_DownLoad.BackColor = Color.Transparent;
            this.Tb_DownLoad.Beselect = false;
            this.Tb_DownLoad.ButType = 0;
            this.Tb_DownLoad.ForeColor = Color.White;
            this.Tb_DownLoad.ForeColorBeSelect = Color.White;
            this.Tb_DownLoad.IfOwnerDrawBackGround = false;
            this.Tb_DownLoad.Location = new Point(180, 148);
            this.Tb_DownLoad.Margin = new Padding(3, 4, 3, 4);
            this.Tb_DownLoad.Name = "Tb_DownLoad";
            this.Tb_DownLoad.SelectedState = 1;
            this.Tb_DownLoad.Size = new Size(88, 25);
            this.Tb_DownLoad.State1 = 0;
            this.Tb_DownLoad.State2 = 1;
            this.Tb_DownLoad.State3 = 2;
            this.Tb_DownLoad.State4 = 3;
            this.Tb_DownLoad.TabIndex = 5;
            this.Tb_DownLoad.TextCenter = true;
            this.Tb_DownLoad.Textpoint = new Point(13, 5);
            this.Tb_DownLoad.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_DownLoad.Click += new EventHandler(this.But_Download_Click);
            // 
            // Tb_Client
            // 
            this.Tb_Client.BackColor = Color.Transparent;
            this.Tb_Client.Beselect = false;
            this.Tb_Client.ButType = 0;
            this.Tb_Client.ForeColor = Color.White;
            this.Tb_Client.ForeColorBeSelect = Color.White;
            this.Tb_Client.IfOwnerDrawBackGround = false;
            this.Tb_Client.Location = new Point(80, 148);
            this.Tb_Client.Margin = new Padding(3, 4, 3, 4);
            this.Tb_Client.Name = "Tb_Client";
            this.Tb_Client.SelectedState = 1;
            this.Tb_Client.Size = new Size(88, 25);
            this.Tb_Client.State1 = 0;
            this.Tb_Client.State2 = 1;
            this.Tb_Client.State3 = 2;
            this.Tb_Client.State4 = 3;
            this.Tb_Client.TabIndex = 5;
            this.Tb_Client.TextCenter = true;
            this.Tb_Client.Textpoint = new Point(18, 5);
            this.Tb_Client.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_Client.Click += new EventHandler(this.But_Client_Click);
            // 
            // ShowMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(236, 236, 236);
            this.ClientSize = new Size(440, 200);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Tb_Cancel);
            this.Controls.Add(this.Tb_DownLoad);
            this.Controls.Add(this.Tb_Client);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.ShowMessageBox_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.Pb_Ico)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 获取和设置对话框返回值
        /// <summary>
        /// Starts as DialogResult.None. Closing through Tb_Close leaves it as it was, which on a
        /// reused instance is the earlier result.
        /// </summary>
        private DialogResult dr;
        public DialogResult Dr
        {
            get
            {
                return dr;
            }
            set
            {
                dr = value;
            }
        }
        #endregion

        #region 加载 皮肤背景色
        private void ShowMessageBox_Load(object sender, EventArgs e)
        {
            Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            BackgroundImage = StaticImageTools.MsgForm;
            Tb_Cancel.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Client.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_DownLoad.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Pb_Ico.Image = StaticImageTools.LittleiconsWarning_32;
        }
        protected override CreateParams CreateParams
        {

            get
            {
                CreateParams cp = base.CreateParams;
                // The 0x02000000 bit is OR'd into the extended style only when the major version
                // is exactly 6. Any other version gets the base parameters unchanged.
                if (os.Version.Major == 6)
                {
                    cp.ExStyle |= 0x02000000;
                    return cp;
                }
                else
                {
                    return cp;
                }
            }
        }
        #endregion
        #region 按钮按下获得返回值
        /// <summary>
        /// Tb_Client maps to Yes, Tb_DownLoad to No and Tb_Cancel to Cancel. Close ends the modal
        /// loop, so ShowDialog returns.
        /// </summary>
        private void But_Client_Click(object sender, EventArgs e)
        {
            dr = DialogResult.Yes;
            Close();
        }

        private void But_Download_Click(object sender, EventArgs e)
        {
            dr = DialogResult.No;
            Close();
        }

        private void But_Cancel_Click(object sender, EventArgs e)
        {
            dr = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 重载对话框
        /// <summary>
        /// When findclient is true, Tb_Client is hidden and Yes cannot be chosen. When it is false,
        /// the button is shown again, which matters if one instance is shown more than once. The
        /// call blocks until the form closes.
        /// </summary>
        public void ShowDialog(bool findclient)
        {
            if (findclient == true)
            {
                Lab_Info.Text = StaticConstantWordage.SMB_Lab_Info_Findclient;
                Tb_Client.Hide();
            }
            else
            {
                Tb_Client.Show();
                Lab_Info.Text = StaticConstantWordage.SMB_Lab_Info;
            }
            ShowDialog();
        }
        #endregion

        private void Tb_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
