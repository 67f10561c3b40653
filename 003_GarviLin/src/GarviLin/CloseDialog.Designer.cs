using System;
using System.Drawing;
using System.Windows.Forms;
using AdbTools;

namespace GarviLin
{
    public class CloseDialog : Form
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Cb_Reme = new System.Windows.Forms.CheckBox();
            this.Rb_Hiden = new System.Windows.Forms.RadioButton();
            this.Rb_Close = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.Pb_Logo = new System.Windows.Forms.PictureBox();
            this.Bu_Cancel = new GarviLin.TitileButton();
            this.Bu_OK = new GarviLin.TitileButton();
            this.Tb_Close = new GarviLin.TitileButton();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // Cb_Reme
            // 
            this.Cb_Reme.AutoSize = true;
            this.Cb_Reme.BackColor = System.Drawing.Color.Transparent;
            this.Cb_Reme.Location = new System.Drawing.Point(72, 134);
            this.Cb_Reme.Name = "Cb_Reme";
            this.Cb_Reme.Size = new System.Drawing.Size(72, 16);
            this.Cb_Reme.TabIndex = 0;
            this.Cb_Reme.UseVisualStyleBackColor = false;
            // 
            // Rb_Hiden
            // 
            this.Rb_Hiden.AutoSize = true;
            this.Rb_Hiden.BackColor = System.Drawing.Color.Transparent;
            this.Rb_Hiden.Checked = true;
            this.Rb_Hiden.Location = new System.Drawing.Point(139, 62);
            this.Rb_Hiden.Name = "Rb_Hiden";
            this.Rb_Hiden.Size = new System.Drawing.Size(191, 16);
            this.Rb_Hiden.TabIndex = 1;
            this.Rb_Hiden.TabStop = true;
            this.Rb_Hiden.UseVisualStyleBackColor = false;
            this.Rb_Hiden.CheckedChanged += new System.EventHandler(this.Rb_Hiden_CheckedChanged);
            // 
            // Rb_Close
            // 
            this.Rb_Close.AutoSize = true;
            this.Rb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Rb_Close.Location = new System.Drawing.Point(140, 84);
            this.Rb_Close.Name = "Rb_Close";
            this.Rb_Close.Size = new System.Drawing.Size(71, 16);
            this.Rb_Close.TabIndex = 2;
            this.Rb_Close.UseVisualStyleBackColor = false;
            this.Rb_Close.CheckedChanged += new System.EventHandler(this.Rb_Close_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(7, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 19);
            this.label5.TabIndex = 49;
            // 
            // Pb_Logo
            // 
            this.Pb_Logo.BackColor = System.Drawing.Color.Transparent;
            this.Pb_Logo.Location = new System.Drawing.Point(83, 62);
            this.Pb_Logo.Name = "Pb_Logo";
            this.Pb_Logo.Size = new System.Drawing.Size(32, 32);
            this.Pb_Logo.TabIndex = 51;
            this.Pb_Logo.TabStop = false;
            // 
            // Bu_Cancel
            // 
            this.Bu_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Bu_Cancel.Beselect = false;
            this.Bu_Cancel.ButType = 0;
            this.Bu_Cancel.ForeColor = System.Drawing.Color.Black;
            this.Bu_Cancel.ForeColorBeSelect = System.Drawing.Color.White;
            this.Bu_Cancel.IfOwnerDrawBackGround = false;
            this.Bu_Cancel.Location = new System.Drawing.Point(272, 134);
            this.Bu_Cancel.Name = "Bu_Cancel";
            this.Bu_Cancel.SelectedState = 1;
            this.Bu_Cancel.Size = new System.Drawing.Size(94, 25);
            this.Bu_Cancel.State1 = 0;
            this.Bu_Cancel.State2 = 1;
            this.Bu_Cancel.State3 = 2;
            this.Bu_Cancel.State4 = 3;
            this.Bu_Cancel.TabIndex = 52;
            this.Bu_Cancel.TextCenter = true;
            this.Bu_Cancel.Textpoint = new System.Drawing.Point(28, 6);
            this.Bu_Cancel.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Bu_Cancel.Click += new System.EventHandler(this.Bu_Cancel_Click);
            // 
            // Bu_OK
            // 
            this.Bu_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Bu_OK.Beselect = false;
            this.Bu_OK.ButType = 0;
            this.Bu_OK.ForeColor = System.Drawing.Color.White;
            this.Bu_OK.ForeColorBeSelect = System.Drawing.Color.White;
            this.Bu_OK.IfOwnerDrawBackGround = false;
            this.Bu_OK.Location = new System.Drawing.Point(159, 134);
            this.Bu_OK.Name = "Bu_OK";
            this.Bu_OK.SelectedState = 1;
            this.Bu_OK.Size = new System.Drawing.Size(94, 25);
            this.Bu_OK.State1 = 0;
            this.Bu_OK.State2 = 1;
            this.Bu_OK.State3 = 2;
            this.Bu_OK.State4 = 3;
            this.Bu_OK.TabIndex = 50;
            this.Bu_OK.TextCenter = true;
            this.Bu_OK.Textpoint = new System.Drawing.Point(28, 6);
            this.Bu_OK.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Bu_OK.Click += new System.EventHandler(this.Bu_OK_Click);
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new System.Drawing.Point(412, 7);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 48;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
            // 
            // CloseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 200);
            this.Controls.Add(this.Bu_Cancel);
            this.Controls.Add(this.Pb_Logo);
            this.Controls.Add(this.Bu_OK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.Rb_Close);
            this.Controls.Add(this.Rb_Hiden);
            this.Controls.Add(this.Cb_Reme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloseDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CloseDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CloseDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox Cb_Reme;
        private System.Windows.Forms.RadioButton Rb_Hiden;
        private System.Windows.Forms.RadioButton Rb_Close;
        private TitileButton Tb_Close;
        private System.Windows.Forms.Label label5;
        private TitileButton Bu_OK;
        private System.Windows.Forms.PictureBox Pb_Logo;
        private TitileButton Bu_Cancel;

        private CloseType ct = CloseType.Hide;
        private OperatingSystem os = Environment.OSVersion;
        private bool Cancel = true;

        public CloseDialog()
        {
            InitializeComponent();
            this.Cb_Reme.Text = StaticConstantWordage.CD_Cb_Reme;
            this.Rb_Hiden.Text = StaticConstantWordage.CD_Rb_Hiden;
            this.Rb_Close.Text = StaticConstantWordage.CD_Rb_Close;
            this.label5.Text = StaticConstantWordage.CD_label5;
            this.Bu_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
            this.Bu_OK.DrawText = StaticConstantWordage.Com_Confirm;
            this.Text = StaticConstantWordage.MF_Close;
        }

        public CloseType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        private void CloseDialog_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = StaticImageTools.MsgForm;
            this.Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            this.Pb_Logo.Image = StaticImageTools.LittleiconsWarning_32;
            this.Bu_OK.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            this.Bu_Cancel.UpdateImage(StaticImageTools.AutoButtonImagewhite, 25);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (os.Version.Major == 6)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        private void Rb_Hiden_CheckedChanged(object sender, EventArgs e)
        {
            this.Bu_OK.Enabled = true;
            if (this.Rb_Hiden.Checked)
            {
                ct = CloseType.Hide;
                return;
            }
            ct = CloseType.Close;
        }

        private void Rb_Close_CheckedChanged(object sender, EventArgs e)
        {
            this.Bu_OK.Enabled = true;
            if (this.Rb_Hiden.Checked)
            {
                ct = CloseType.Hide;
                return;
            }
            ct = CloseType.Close;
        }

        private void CloseDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Cancel)
            {
                ct = CloseType.None;
                return;
            }
            if (this.Cb_Reme.Checked)
            {
                SettingTools.Configration.CloseToClose = ct;
                SettingTools.Configration.SaveSetting();
                return;
            }
            if (ct == CloseType.Hide)
            {
                SettingTools.Configration.CloseToClose = ct = CloseType.HideOnce;
                return;
            }
            if (ct == CloseType.Close)
            {
                SettingTools.Configration.CloseToClose = ct = CloseType.CloseOnce;
            }
        }

        private void Bu_OK_Click(object sender, EventArgs e)
        {
            Cancel = false;
            this.Close();
        }

        private void Tb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Bu_Cancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            this.Close();
        }
    }
}
