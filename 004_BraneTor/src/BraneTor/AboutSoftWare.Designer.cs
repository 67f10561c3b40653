namespace BraneTor
{
    partial class AboutSoftWare
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Lab_Name = new System.Windows.Forms.Label();
            this.Lab_Version = new System.Windows.Forms.Label();
            this.But_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Name.Location = new System.Drawing.Point(24, 24);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Text = "宝软网手机助手";
            // 
            // Lab_Version
            // 
            this.Lab_Version.AutoSize = true;
            this.Lab_Version.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Version.Location = new System.Drawing.Point(26, 60);
            this.Lab_Version.Name = "Lab_Version";
            // 
            // But_OK
            // 
            this.But_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.But_OK.Location = new System.Drawing.Point(200, 100);
            this.But_OK.Name = "But_OK";
            this.But_OK.Size = new System.Drawing.Size(75, 25);
            this.But_OK.Text = "确定";
            this.But_OK.Click += new System.EventHandler(this.But_OK_Click);
            // 
            // AboutSoftWare
            // 
            this.AcceptButton = this.But_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.Lab_Name);
            this.Controls.Add(this.Lab_Version);
            this.Controls.Add(this.But_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutSoftWare";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lab_Name;
        private System.Windows.Forms.Label Lab_Version;
        private System.Windows.Forms.Button But_OK;
    }
}
