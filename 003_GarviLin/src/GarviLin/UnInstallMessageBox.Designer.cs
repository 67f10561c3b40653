using System;
namespace GarviLin
{
    partial class UnInstallMessageBox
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
            this.Pan_UninstallIng = new System.Windows.Forms.Panel();
            this.Lab_UiMessage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lab_PrcName = new System.Windows.Forms.Label();
            this.procWithWord1 = new GarviLin.ProcWithWord();
            this.Lab_Tittle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Tb_Close = new GarviLin.TitileButton();
            this.TB_Cancel = new GarviLin.TitileButton();
            this.TB_OK = new GarviLin.TitileButton();
            this.Pan_UninstallIng.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_UninstallIng
            // 
            this.Pan_UninstallIng.BackColor = System.Drawing.Color.Transparent;
            this.Pan_UninstallIng.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pan_UninstallIng.Controls.Add(this.Lab_UiMessage);
            this.Pan_UninstallIng.Controls.Add(this.panel2);
            this.Pan_UninstallIng.Location = new System.Drawing.Point(23, 41);
            this.Pan_UninstallIng.Name = "Pan_UninstallIng";
            this.Pan_UninstallIng.Size = new System.Drawing.Size(400, 128);
            this.Pan_UninstallIng.TabIndex = 6;
            // 
            // Lab_UiMessage
            // 
            this.Lab_UiMessage.AutoSize = true;
            this.Lab_UiMessage.BackColor = System.Drawing.Color.Transparent;
            this.Lab_UiMessage.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_UiMessage.ForeColor = System.Drawing.Color.DimGray;
            this.Lab_UiMessage.Location = new System.Drawing.Point(153, 31);
            this.Lab_UiMessage.Name = "Lab_UiMessage";
            this.Lab_UiMessage.Size = new System.Drawing.Size(74, 17);
            this.Lab_UiMessage.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.Lab_PrcName);
            this.panel2.Controls.Add(this.procWithWord1);
            this.panel2.Location = new System.Drawing.Point(3, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(393, 28);
            this.panel2.TabIndex = 0;
            // 
            // Lab_PrcName
            // 
            this.Lab_PrcName.AutoSize = true;
            this.Lab_PrcName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_PrcName.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_PrcName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(187)))), ((int)(((byte)(42)))));
            this.Lab_PrcName.Location = new System.Drawing.Point(4, 5);
            this.Lab_PrcName.Name = "Lab_PrcName";
            this.Lab_PrcName.Size = new System.Drawing.Size(56, 17);
            this.Lab_PrcName.TabIndex = 7;
            // 
            // procWithWord1
            // 
            this.procWithWord1.BackColor = System.Drawing.Color.White;
            this.procWithWord1.BeginLinearGradient = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(196)))), ((int)(((byte)(89)))));
            this.procWithWord1.BitForImageStaly = null;
            this.procWithWord1.EndLinearGradient = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(149)))), ((int)(((byte)(42)))));
            this.procWithWord1.IndexColor = System.Drawing.Color.Red;
            this.procWithWord1.Location = new System.Drawing.Point(71, 2);
            this.procWithWord1.Name = "procWithWord1";
            this.procWithWord1.NowIndex = 0;
            this.procWithWord1.Pt = GarviLin.PrcType.LinearGradien;
            this.procWithWord1.ShowText = true;
            this.procWithWord1.ShowTextStaly = GarviLin.ShowTextStatly.Sum;
            this.procWithWord1.Size = new System.Drawing.Size(317, 22);
            this.procWithWord1.Sum = 100;
            this.procWithWord1.TabIndex = 0;
            // 
            // Lab_Tittle
            // 
            this.Lab_Tittle.AutoSize = true;
            this.Lab_Tittle.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Tittle.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.Lab_Tittle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(184)))), ((int)(((byte)(46)))));
            this.Lab_Tittle.Location = new System.Drawing.Point(10, 6);
            this.Lab_Tittle.Name = "Lab_Tittle";
            this.Lab_Tittle.Size = new System.Drawing.Size(65, 19);
            this.Lab_Tittle.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(40, 71);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(29, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new System.Drawing.Point(410, 8);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 8;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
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
            this.TB_Cancel.Location = new System.Drawing.Point(230, 133);
            this.TB_Cancel.Name = "TB_Cancel";
            this.TB_Cancel.SelectedState = 1;
            this.TB_Cancel.Size = new System.Drawing.Size(88, 25);
            this.TB_Cancel.State1 = 0;
            this.TB_Cancel.State2 = 1;
            this.TB_Cancel.State3 = 2;
            this.TB_Cancel.State4 = 3;
            this.TB_Cancel.TabIndex = 4;
            this.TB_Cancel.TextCenter = true;
            this.TB_Cancel.Textpoint = new System.Drawing.Point(28, 4);
            this.TB_Cancel.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.TB_Cancel.Click += new System.EventHandler(this.TB_Cancel_Click);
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
            this.TB_OK.Location = new System.Drawing.Point(111, 133);
            this.TB_OK.Name = "TB_OK";
            this.TB_OK.SelectedState = 1;
            this.TB_OK.Size = new System.Drawing.Size(88, 25);
            this.TB_OK.State1 = 0;
            this.TB_OK.State2 = 1;
            this.TB_OK.State3 = 2;
            this.TB_OK.State4 = 3;
            this.TB_OK.TabIndex = 3;
            this.TB_OK.TextCenter = true;
            this.TB_OK.Textpoint = new System.Drawing.Point(28, 4);
            this.TB_OK.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.TB_OK.Click += new System.EventHandler(this.TB_OK_Click);
            // 
            // UnInstallMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 200);
            this.Controls.Add(this.Pan_UninstallIng);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.Lab_Tittle);
            this.Controls.Add(this.TB_Cancel);
            this.Controls.Add(this.TB_OK);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UnInstallMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.UnInstallMessageBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UnInstallMessageBox_Paint);
            this.Pan_UninstallIng.ResumeLayout(false);
            this.Pan_UninstallIng.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private TitileButton TB_Cancel;
        private TitileButton TB_OK;
        private System.Windows.Forms.Panel Pan_UninstallIng;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label Lab_UiMessage;
        public System.Windows.Forms.Label Lab_PrcName;
        public ProcWithWord procWithWord1;
        public System.Windows.Forms.Label Lab_Tittle;
        private TitileButton Tb_Close;
        private System.Windows.Forms.PictureBox pictureBox1;

    }
}
