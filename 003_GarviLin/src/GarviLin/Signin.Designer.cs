using System;
namespace GarviLin
{
    partial class Signin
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
            this.TBox_UserName = new System.Windows.Forms.TextBox();
            this.TBox_PassPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Link_CreatUer = new System.Windows.Forms.LinkLabel();
            this.Link_GetPassPort = new System.Windows.Forms.LinkLabel();
            this.But_Signin = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBox_UserName
            // 
            this.TBox_UserName.Location = new System.Drawing.Point(112, 24);
            this.TBox_UserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TBox_UserName.Name = "TBox_UserName";
            this.TBox_UserName.Size = new System.Drawing.Size(207, 23);
            this.TBox_UserName.TabIndex = 0;
            // 
            // TBox_PassPort
            // 
            this.TBox_PassPort.Location = new System.Drawing.Point(112, 85);
            this.TBox_PassPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TBox_PassPort.Name = "TBox_PassPort";
            this.TBox_PassPort.PasswordChar = '*';
            this.TBox_PassPort.Size = new System.Drawing.Size(207, 23);
            this.TBox_PassPort.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            // 
            // Link_CreatUer
            // 
            this.Link_CreatUer.AutoSize = true;
            this.Link_CreatUer.Location = new System.Drawing.Point(361, 27);
            this.Link_CreatUer.Name = "Link_CreatUer";
            this.Link_CreatUer.Size = new System.Drawing.Size(32, 17);
            this.Link_CreatUer.TabIndex = 3;
            this.Link_CreatUer.TabStop = true;
            // 
            // Link_GetPassPort
            // 
            this.Link_GetPassPort.AutoSize = true;
            this.Link_GetPassPort.Location = new System.Drawing.Point(350, 88);
            this.Link_GetPassPort.Name = "Link_GetPassPort";
            this.Link_GetPassPort.Size = new System.Drawing.Size(56, 17);
            this.Link_GetPassPort.TabIndex = 3;
            this.Link_GetPassPort.TabStop = true;
            // 
            // But_Signin
            // 
            this.But_Signin.Location = new System.Drawing.Point(340, 193);
            this.But_Signin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.But_Signin.Name = "But_Signin";
            this.But_Signin.Size = new System.Drawing.Size(80, 33);
            this.But_Signin.TabIndex = 4;
            this.But_Signin.UseVisualStyleBackColor = true;
            this.But_Signin.Click += new System.EventHandler(this.But_Signin_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.TBox_UserName);
            this.panel1.Controls.Add(this.TBox_PassPort);
            this.panel1.Controls.Add(this.Link_GetPassPort);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Link_CreatUer);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(2, 42);
            this.panel1.Size = new System.Drawing.Size(428, 144);
            this.panel1.TabIndex = 5;
            // 
            // Signin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 232);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.But_Signin);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Signin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TextBox TBox_UserName;
        private System.Windows.Forms.TextBox TBox_PassPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel Link_CreatUer;
        private System.Windows.Forms.LinkLabel Link_GetPassPort;
        private System.Windows.Forms.Button But_Signin;
        private System.Windows.Forms.Panel panel1;
    }
}
