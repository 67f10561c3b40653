namespace GarviLin
{
    partial class NewDirForm
    {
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
            this.But_CreatDir = new System.Windows.Forms.Button();
            this.TB_DirName = new System.Windows.Forms.TextBox();
            this.But_CloseForm = new System.Windows.Forms.Button();
            this.Lab_Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // But_CreatDir
            // 
            this.But_CreatDir.Location = new System.Drawing.Point(64, 127);
            this.But_CreatDir.Name = "But_CreatDir";
            this.But_CreatDir.Size = new System.Drawing.Size(75, 23);
            this.But_CreatDir.TabIndex = 0;
            this.But_CreatDir.Text = "确定";
            this.But_CreatDir.UseVisualStyleBackColor = true;
            this.But_CreatDir.Click += new System.EventHandler(this.But_CreatDir_Click);
            // 
            // TB_DirName
            // 
            this.TB_DirName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_DirName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.TB_DirName.Location = new System.Drawing.Point(126, 59);
            this.TB_DirName.MaxLength = 40;
            this.TB_DirName.Name = "TB_DirName";
            this.TB_DirName.Size = new System.Drawing.Size(168, 21);
            this.TB_DirName.TabIndex = 1;
            this.TB_DirName.Text = "新建文件夹";
            // 
            // But_CloseForm
            // 
            this.But_CloseForm.Location = new System.Drawing.Point(205, 127);
            this.But_CloseForm.Name = "But_CloseForm";
            this.But_CloseForm.Size = new System.Drawing.Size(75, 23);
            this.But_CloseForm.TabIndex = 0;
            this.But_CloseForm.Text = "取消";
            this.But_CloseForm.UseVisualStyleBackColor = true;
            this.But_CloseForm.Click += new System.EventHandler(this.But_CloseForm_Click);
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Title.Location = new System.Drawing.Point(52, 63);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(68, 17);
            this.Lab_Title.TabIndex = 2;
            this.Lab_Title.Text = "文件夹名称";
            // 
            // NewDirForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 162);
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.TB_DirName);
            this.Controls.Add(this.But_CloseForm);
            this.Controls.Add(this.But_CreatDir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewDirForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.NewDirForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button But_CreatDir;
        private System.Windows.Forms.TextBox TB_DirName;
        private System.Windows.Forms.Button But_CloseForm;
        private System.Windows.Forms.Label Lab_Title;
    }
}
