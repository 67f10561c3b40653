namespace GarviLin
{
    partial class ReFileNameForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReFileNameForm));
            this.But_CreatDir = new System.Windows.Forms.Button();
            this.TB_DirName = new System.Windows.Forms.TextBox();
            this.But_CloseForm = new System.Windows.Forms.Button();
            this.Lab_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Lab_oldpath = new System.Windows.Forms.Label();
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
            this.TB_DirName.Location = new System.Drawing.Point(102, 79);
            this.TB_DirName.MaxLength = 40;
            this.TB_DirName.Name = "TB_DirName";
            this.TB_DirName.Size = new System.Drawing.Size(168, 21);
            this.TB_DirName.TabIndex = 1;
            // 
            // But_CloseForm
            // 
            this.But_CloseForm.Location = new System.Drawing.Point(205, 127);
            this.But_CloseForm.Name = "But_CloseForm";
            this.But_CloseForm.Size = new System.Drawing.Size(75, 23);
            this.But_CloseForm.TabIndex = 0;
            this.But_CloseForm.Text = "关闭";
            this.But_CloseForm.UseVisualStyleBackColor = true;
            this.But_CloseForm.Click += new System.EventHandler(this.But_CloseForm_Click);
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Title.Location = new System.Drawing.Point(28, 79);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(68, 17);
            this.Lab_Title.TabIndex = 2;
            this.Lab_Title.Text = "文件新名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(28, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "文件路径";
            // 
            // Lab_oldpath
            // 
            this.Lab_oldpath.AutoSize = true;
            this.Lab_oldpath.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_oldpath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_oldpath.Location = new System.Drawing.Point(99, 44);
            this.Lab_oldpath.Name = "Lab_oldpath";
            this.Lab_oldpath.Size = new System.Drawing.Size(32, 17);
            this.Lab_oldpath.TabIndex = 3;
            this.Lab_oldpath.Text = "........";
            // 
            // ReFileNameForm
            // 
            this.AcceptButton = this.But_CreatDir;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(355, 162);
            this.Controls.Add(this.Lab_oldpath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.TB_DirName);
            this.Controls.Add(this.But_CloseForm);
            this.Controls.Add(this.But_CreatDir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReFileNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button But_CreatDir;
        private System.Windows.Forms.TextBox TB_DirName;
        private System.Windows.Forms.Button But_CloseForm;
        private System.Windows.Forms.Label Lab_Title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Lab_oldpath;
    }
}
