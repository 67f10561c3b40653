namespace GarviLin
{
    partial class SoundItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Lab_Time = new System.Windows.Forms.Label();
            this.Lad_Singer = new System.Windows.Forms.Label();
            this.Cb_Check = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.播放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Tb_ChangeName = new System.Windows.Forms.TextBox();
            this.Tb_Play = new GarviLin.TitileButton();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab_Time
            // 
            this.Lab_Time.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Time.Location = new System.Drawing.Point(324, 5);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(56, 17);
            this.Lab_Time.TabIndex = 0;
            this.Lab_Time.Text = "00:03:32";
            this.Lab_Time.Click += new System.EventHandler(this.Lab_Time_Click);
            // 
            // Lad_Singer
            // 
            this.Lad_Singer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lad_Singer.AutoSize = true;
            this.Lad_Singer.BackColor = System.Drawing.Color.Transparent;
            this.Lad_Singer.Location = new System.Drawing.Point(526, 5);
            this.Lad_Singer.Name = "Lad_Singer";
            this.Lad_Singer.Size = new System.Drawing.Size(25, 17);
            this.Lad_Singer.TabIndex = 0;
            this.Lad_Singer.Text = "MJ";
            this.Lad_Singer.Click += new System.EventHandler(this.Lad_Singer_Click);
            // 
            // Cb_Check
            // 
            this.Cb_Check.AutoSize = true;
            this.Cb_Check.Location = new System.Drawing.Point(10, 6);
            this.Cb_Check.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cb_Check.Name = "Cb_Check";
            this.Cb_Check.Size = new System.Drawing.Size(15, 14);
            this.Cb_Check.TabIndex = 1;
            this.Cb_Check.UseVisualStyleBackColor = true;
            this.Cb_Check.Click += new System.EventHandler(this.Cb_Check_Click);
            this.Cb_Check.CheckedChanged += new System.EventHandler(this.Cb_Check_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.播放ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 播放ToolStripMenuItem
            // 
            this.播放ToolStripMenuItem.Name = "播放ToolStripMenuItem";
            this.播放ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.播放ToolStripMenuItem.Text = "播放";
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            // 
            // Tb_ChangeName
            // 
            this.Tb_ChangeName.Location = new System.Drawing.Point(60, 1);
            this.Tb_ChangeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Tb_ChangeName.MaxLength = 40;
            this.Tb_ChangeName.Name = "Tb_ChangeName";
            this.Tb_ChangeName.Size = new System.Drawing.Size(123, 23);
            this.Tb_ChangeName.TabIndex = 3;
            this.Tb_ChangeName.Visible = false;
            this.Tb_ChangeName.TextChanged += new System.EventHandler(this.Tb_ChangeName_TextChanged);
            this.Tb_ChangeName.Click += new System.EventHandler(this.Tb_ChangeName_Click);
            this.Tb_ChangeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ChangeName_KeyPress);
            // 
            // Tb_Play
            // 
            this.Tb_Play.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Play.Beselect = false;
            this.Tb_Play.ButType = 0;
            this.Tb_Play.DrawText = null;
            this.Tb_Play.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Play.Location = new System.Drawing.Point(43, 4);
            this.Tb_Play.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Tb_Play.Name = "Tb_Play";
            this.Tb_Play.SelectedState = 1;
            this.Tb_Play.Size = new System.Drawing.Size(14, 11);
            this.Tb_Play.State1 = 0;
            this.Tb_Play.State2 = 1;
            this.Tb_Play.State3 = 2;
            this.Tb_Play.State4 = 3;
            this.Tb_Play.TabIndex = 5;
            this.Tb_Play.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Play.Visible = false;
            // 
            // SoundItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Tb_Play);
            this.Controls.Add(this.Cb_Check);
            this.Controls.Add(this.Lad_Singer);
            this.Controls.Add(this.Lab_Time);
            this.Controls.Add(this.Tb_ChangeName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SoundItem";
            this.Size = new System.Drawing.Size(645, 26);
            this.Load += new System.EventHandler(this.SoftItem_Load);
            this.MouseLeave += new System.EventHandler(this.SoftItem_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SoftItem_Paint);
            this.MouseHover += new System.EventHandler(this.SoundItem_MouseHover);
            this.MouseEnter += new System.EventHandler(this.SoftItem_MouseEnter);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lab_Time;
        private System.Windows.Forms.Label Lad_Singer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 播放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        public System.Windows.Forms.CheckBox Cb_Check;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox Tb_ChangeName;
        public TitileButton Tb_Play;
    }
}
