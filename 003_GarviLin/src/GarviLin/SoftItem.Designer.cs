namespace GarviLin
{
    partial class SoftItem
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
            this.components = new System.ComponentModel.Container();
            this.ItemCheck = new System.Windows.Forms.CheckBox();
            this.Lab_Name = new System.Windows.Forms.Label();
            this.Lab_Size = new System.Windows.Forms.Label();
            this.Lab_Ver = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Pan_Uninstll = new System.Windows.Forms.Panel();
            this.TB_Delete = new TitileButton();
            this.Pan_Uninstll.SuspendLayout();
            this.SuspendLayout();
            // 
            // ItemCheck
            // 
            this.ItemCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ItemCheck.AutoSize = true;
            this.ItemCheck.Location = new System.Drawing.Point(10, 8);
            this.ItemCheck.Name = "ItemCheck";
            this.ItemCheck.Size = new System.Drawing.Size(15, 14);
            this.ItemCheck.TabIndex = 1;
            this.ItemCheck.UseVisualStyleBackColor = true;
            this.ItemCheck.Click += new System.EventHandler(this.ItemCheck_Click);
            this.ItemCheck.CheckedChanged += new System.EventHandler(this.ItemCheck_CheckedChanged_1);
            // 
            // Lab_Name
            // 
            this.Lab_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_Name.Location = new System.Drawing.Point(84, 7);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(52, 17);
            this.Lab_Name.TabIndex = 3;
            this.Lab_Name.Text = "QQ流氓";
            this.Lab_Name.Click += new System.EventHandler(this.Lab_Name_Click);
            // 
            // Lab_Size
            // 
            this.Lab_Size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Size.AutoSize = true;
            this.Lab_Size.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_Size.Location = new System.Drawing.Point(217, 7);
            this.Lab_Size.Name = "Lab_Size";
            this.Lab_Size.Size = new System.Drawing.Size(37, 17);
            this.Lab_Size.TabIndex = 3;
            this.Lab_Size.Text = "23kb";
            this.Lab_Size.MouseLeave += new System.EventHandler(this.Lab_Size_MouseLeave);
            this.Lab_Size.Click += new System.EventHandler(this.Lab_Name_Click);
            this.Lab_Size.MouseEnter += new System.EventHandler(this.Lab_Size_MouseEnter);
            // 
            // Lab_Ver
            // 
            this.Lab_Ver.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Ver.AutoSize = true;
            this.Lab_Ver.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Lab_Ver.Location = new System.Drawing.Point(338, 7);
            this.Lab_Ver.Name = "Lab_Ver";
            this.Lab_Ver.Size = new System.Drawing.Size(46, 17);
            this.Lab_Ver.TabIndex = 3;
            this.Lab_Ver.Text = "1.1121";
            this.Lab_Ver.MouseLeave += new System.EventHandler(this.Lab_Ver_MouseLeave);
            this.Lab_Ver.Click += new System.EventHandler(this.Lab_Name_Click);
            this.Lab_Ver.MouseEnter += new System.EventHandler(this.Lab_Ver_MouseEnter);
            // 
            // Pan_Uninstll
            // 
            this.Pan_Uninstll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pan_Uninstll.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.Pan_Uninstll.Controls.Add(this.TB_Delete);
            this.Pan_Uninstll.Location = new System.Drawing.Point(410, 0);
            this.Pan_Uninstll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Pan_Uninstll.Name = "Pan_Uninstll";
            this.Pan_Uninstll.Size = new System.Drawing.Size(99, 30);
            this.Pan_Uninstll.TabIndex = 6;
            this.Pan_Uninstll.Visible = false;
            // 
            // TB_Delete
            // 
            this.TB_Delete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TB_Delete.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.TB_Delete.Beselect = false;
            this.TB_Delete.ButType = 0;
            this.TB_Delete.DrawText = null;
            this.TB_Delete.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Delete.Location = new System.Drawing.Point(6, 4);
            this.TB_Delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB_Delete.Name = "TB_Delete";
            this.TB_Delete.SelectedState = 1;
            this.TB_Delete.Size = new System.Drawing.Size(63, 17);
            this.TB_Delete.State1 = 0;
            this.TB_Delete.State2 = 1;
            this.TB_Delete.State3 = 2;
            this.TB_Delete.State4 = 3;
            this.TB_Delete.TabIndex = 6;
            this.TB_Delete.Textpoint = new System.Drawing.Point(0, 0);
            this.TB_Delete.Click += new System.EventHandler(this.But_UnInstall_Click);
            // 
            // SoftItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pan_Uninstll);
            this.Controls.Add(this.Lab_Ver);
            this.Controls.Add(this.Lab_Size);
            this.Controls.Add(this.Lab_Name);
            this.Controls.Add(this.ItemCheck);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SoftItem";
            base.Size = new System.Drawing.Size(513, 30);
            this.Load += new System.EventHandler(this.SoftItem_Load);
            this.MouseLeave += new System.EventHandler(this.SoftItem_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SoftItem_Paint);
            this.Click += new System.EventHandler(this.SoftItem_Click);
            this.MouseEnter += new System.EventHandler(this.SoftItem_MouseEnter);
            this.Pan_Uninstll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.CheckBox ItemCheck;
        private System.Windows.Forms.Panel Pan_Uninstll;
        public System.Windows.Forms.Label Lab_Name;
        public System.Windows.Forms.Label Lab_Size;
        public System.Windows.Forms.Label Lab_Ver;
        public TitileButton TB_Delete;
    }
}
