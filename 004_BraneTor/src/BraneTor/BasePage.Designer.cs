namespace BraneTor
{
    partial class BasePage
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
            this.Panel_OffLine = new System.Windows.Forms.Panel();
            this.selectPhone1 = new GarviLin.SelectPhone();
            this.Lab_Info = new System.Windows.Forms.Label();
            this.Pan_OnLine = new System.Windows.Forms.Panel();
            this.pic_Phone = new System.Windows.Forms.PictureBox();
            this.pic_Link = new System.Windows.Forms.PictureBox();
            this.Lab_Model = new System.Windows.Forms.Label();
            this.Lab_Brand = new System.Windows.Forms.Label();
            this.Lab_System = new System.Windows.Forms.Label();
            this.Lab_PhoneMemory = new System.Windows.Forms.Label();
            this.Lab_SdMemory = new System.Windows.Forms.Label();
            this.TB_ChangePhone = new GarviLin.TitileButton();
            this.TB_Recovery = new GarviLin.TitileButton();
            this.Panel_OffLine.SuspendLayout();
            this.Pan_OnLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Link)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_OffLine
            // 
            this.Panel_OffLine.BackColor = System.Drawing.Color.White;
            this.Panel_OffLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel_OffLine.Controls.Add(this.Lab_Info);
            this.Panel_OffLine.Controls.Add(this.selectPhone1);
            this.Panel_OffLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_OffLine.Location = new System.Drawing.Point(0, 0);
            this.Panel_OffLine.Name = "Panel_OffLine";
            this.Panel_OffLine.Size = new System.Drawing.Size(930, 494);
            this.Panel_OffLine.TabIndex = 0;
            // 
            // selectPhone1
            // 
            this.selectPhone1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.selectPhone1.BackColor = System.Drawing.Color.Transparent;
            this.selectPhone1.Location = new System.Drawing.Point(189, 22);
            this.selectPhone1.Name = "selectPhone1";
            this.selectPhone1.Size = new System.Drawing.Size(552, 450);
            this.selectPhone1.TabIndex = 0;
            // 
            // Lab_Info
            // 
            this.Lab_Info.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lab_Info.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(47)))), ((int)(((byte)(0)))));
            this.Lab_Info.Location = new System.Drawing.Point(225, 4);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(480, 18);
            this.Lab_Info.TabIndex = 1;
            this.Lab_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pan_OnLine
            // 
            this.Pan_OnLine.BackColor = System.Drawing.Color.White;
            this.Pan_OnLine.Controls.Add(this.pic_Phone);
            this.Pan_OnLine.Controls.Add(this.pic_Link);
            this.Pan_OnLine.Controls.Add(this.Lab_Model);
            this.Pan_OnLine.Controls.Add(this.Lab_Brand);
            this.Pan_OnLine.Controls.Add(this.Lab_System);
            this.Pan_OnLine.Controls.Add(this.Lab_PhoneMemory);
            this.Pan_OnLine.Controls.Add(this.Lab_SdMemory);
            this.Pan_OnLine.Controls.Add(this.TB_ChangePhone);
            this.Pan_OnLine.Controls.Add(this.TB_Recovery);
            this.Pan_OnLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_OnLine.Location = new System.Drawing.Point(0, 0);
            this.Pan_OnLine.Name = "Pan_OnLine";
            this.Pan_OnLine.Size = new System.Drawing.Size(930, 494);
            this.Pan_OnLine.TabIndex = 1;
            // 
            // pic_Phone
            // 
            this.pic_Phone.Location = new System.Drawing.Point(90, 60);
            this.pic_Phone.Name = "pic_Phone";
            this.pic_Phone.Size = new System.Drawing.Size(220, 380);
            this.pic_Phone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_Phone.TabIndex = 0;
            this.pic_Phone.TabStop = false;
            // 
            // pic_Link
            // 
            this.pic_Link.Location = new System.Drawing.Point(360, 70);
            this.pic_Link.Name = "pic_Link";
            this.pic_Link.Size = new System.Drawing.Size(48, 48);
            this.pic_Link.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Link.TabIndex = 1;
            this.pic_Link.TabStop = false;
            // 
            // Lab_Model
            // 
            this.Lab_Model.AutoSize = true;
            this.Lab_Model.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Model.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Lab_Model.Location = new System.Drawing.Point(420, 78);
            this.Lab_Model.Name = "Lab_Model";
            this.Lab_Model.TabIndex = 2;
            // 
            // Lab_Brand
            // 
            this.Lab_Brand.AutoSize = true;
            this.Lab_Brand.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Lab_Brand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.Lab_Brand.Location = new System.Drawing.Point(362, 140);
            this.Lab_Brand.Name = "Lab_Brand";
            this.Lab_Brand.TabIndex = 3;
            // 
            // Lab_System
            // 
            this.Lab_System.AutoSize = true;
            this.Lab_System.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Lab_System.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.Lab_System.Location = new System.Drawing.Point(362, 172);
            this.Lab_System.Name = "Lab_System";
            this.Lab_System.TabIndex = 4;
            // 
            // Lab_PhoneMemory
            // 
            this.Lab_PhoneMemory.AutoSize = true;
            this.Lab_PhoneMemory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Lab_PhoneMemory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.Lab_PhoneMemory.Location = new System.Drawing.Point(362, 220);
            this.Lab_PhoneMemory.Name = "Lab_PhoneMemory";
            this.Lab_PhoneMemory.TabIndex = 5;
            // 
            // Lab_SdMemory
            // 
            this.Lab_SdMemory.AutoSize = true;
            this.Lab_SdMemory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Lab_SdMemory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.Lab_SdMemory.Location = new System.Drawing.Point(362, 252);
            this.Lab_SdMemory.Name = "Lab_SdMemory";
            this.Lab_SdMemory.TabIndex = 6;
            // 
            // TB_ChangePhone
            // 
            this.TB_ChangePhone.BackColor = System.Drawing.Color.Transparent;
            this.TB_ChangePhone.Beselect = false;
            this.TB_ChangePhone.ButType = 0;
            this.TB_ChangePhone.DrawText = "切换手机";
            this.TB_ChangePhone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_ChangePhone.ForeColor = System.Drawing.Color.White;
            this.TB_ChangePhone.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_ChangePhone.Location = new System.Drawing.Point(362, 310);
            this.TB_ChangePhone.Name = "TB_ChangePhone";
            this.TB_ChangePhone.SelectedState = 1;
            this.TB_ChangePhone.Size = new System.Drawing.Size(90, 25);
            this.TB_ChangePhone.State1 = 0;
            this.TB_ChangePhone.State2 = 1;
            this.TB_ChangePhone.State3 = 2;
            this.TB_ChangePhone.State4 = 3;
            this.TB_ChangePhone.TabIndex = 7;
            this.TB_ChangePhone.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_ChangePhone.Click += new System.EventHandler(this.TB_ChangePhone_Click);
            // 
            // TB_Recovery
            // 
            this.TB_Recovery.BackColor = System.Drawing.Color.Transparent;
            this.TB_Recovery.Beselect = false;
            this.TB_Recovery.ButType = 0;
            this.TB_Recovery.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Recovery.ForeColor = System.Drawing.Color.White;
            this.TB_Recovery.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Recovery.Location = new System.Drawing.Point(462, 310);
            this.TB_Recovery.Name = "TB_Recovery";
            this.TB_Recovery.SelectedState = 1;
            this.TB_Recovery.Size = new System.Drawing.Size(90, 25);
            this.TB_Recovery.State1 = 0;
            this.TB_Recovery.State2 = 1;
            this.TB_Recovery.State3 = 2;
            this.TB_Recovery.State4 = 3;
            this.TB_Recovery.TabIndex = 8;
            this.TB_Recovery.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Recovery.Click += new System.EventHandler(this.TB_Recovery_Click);
            // 
            // BasePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_OnLine);
            this.Controls.Add(this.Panel_OffLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BasePage";
            this.Text = "BasePage";
            this.Load += new System.EventHandler(this.BasePage_Load);
            this.Panel_OffLine.ResumeLayout(false);
            this.Pan_OnLine.ResumeLayout(false);
            this.Pan_OnLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Link)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel Panel_OffLine;
        private GarviLin.SelectPhone selectPhone1;
        private System.Windows.Forms.Label Lab_Info;
        private System.Windows.Forms.Panel Pan_OnLine;
        private System.Windows.Forms.PictureBox pic_Phone;
        private System.Windows.Forms.PictureBox pic_Link;
        private System.Windows.Forms.Label Lab_Model;
        private System.Windows.Forms.Label Lab_Brand;
        private System.Windows.Forms.Label Lab_System;
        private System.Windows.Forms.Label Lab_PhoneMemory;
        private System.Windows.Forms.Label Lab_SdMemory;
        private GarviLin.TitileButton TB_ChangePhone;
        private GarviLin.TitileButton TB_Recovery;
    }
}
