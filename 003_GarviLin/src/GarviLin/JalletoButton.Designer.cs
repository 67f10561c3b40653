namespace GarviLin
{
    partial class JalletoButton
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JalletoButton
            // 
            this.Size = new System.Drawing.Size(75, 24);
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.JalletoButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.JalletoButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JalletoButton_MouseDown);
            this.Resize += new System.EventHandler(this.JalletoButton_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.JalletoButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.JalletoButton_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
