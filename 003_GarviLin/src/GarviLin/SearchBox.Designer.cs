namespace GarviLin
{
    partial class SearchBox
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Lab_search = new System.Windows.Forms.Label();
            this.Tb_Click = new GarviLin.TitileButton();
            this.AT_Text = new GarviLin.AplhaTextBox();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Lab_search
            // 
            this.Lab_search.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_search.ForeColor = System.Drawing.Color.Silver;
            this.Lab_search.Location = new System.Drawing.Point(2, 5);
            this.Lab_search.Name = "Lab_search";
            this.Lab_search.Size = new System.Drawing.Size(34, 22);
            this.Lab_search.TabIndex = 4;
            this.Lab_search.Click += new System.EventHandler(this.Lab_search_Click);
            // 
            // Tb_Click
            // 
            this.Tb_Click.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_Click.Beselect = false;
            this.Tb_Click.ButType = 0;
            this.Tb_Click.DrawText = null;
            this.Tb_Click.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Click.IfOwnerDrawBackGround = false;
            this.Tb_Click.Location = new System.Drawing.Point(225, 3);
            this.Tb_Click.Name = "Tb_Click";
            this.Tb_Click.SelectedState = 1;
            this.Tb_Click.Size = new System.Drawing.Size(22, 22);
            this.Tb_Click.State1 = ((byte)(0));
            this.Tb_Click.State2 = ((byte)(0));
            this.Tb_Click.State3 = ((byte)(0));
            this.Tb_Click.State4 = ((byte)(0));
            this.Tb_Click.TabIndex = 2;
            this.Tb_Click.TextCenter = true;
            this.Tb_Click.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Click.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Click.Click += new System.EventHandler(this.Tb_Click_Click);
            // 
            // AT_Text
            // 
            this.AT_Text.BackColor = System.Drawing.Color.White;
            this.AT_Text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AT_Text.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AT_Text.ForeColor = System.Drawing.Color.Black;
            this.AT_Text.Location = new System.Drawing.Point(2, 5);
            this.AT_Text.MaxLength = 40;
            this.AT_Text.Multiline = false;
            this.AT_Text.Name = "AT_Text";
            this.AT_Text.Size = new System.Drawing.Size(246, 25);
            this.AT_Text.TabIndex = 3;
            this.AT_Text.Text = "";
            this.AT_Text.Visible = false;
            this.AT_Text.Enter += new System.EventHandler(this.AT_Text_Enter);
            this.AT_Text.Leave += new System.EventHandler(this.AT_Text_Leave);
            this.AT_Text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AT_Text_KeyPress);
            this.AT_Text.TextChanged += new System.EventHandler(this.AT_Text_TextChanged);
            // 
            // SearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.Tb_Click);
            this.Controls.Add(this.Lab_search);
            this.Controls.Add(this.AT_Text);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "SearchBox";
            this.Size = new System.Drawing.Size(248, 27);
            this.Load += new System.EventHandler(this.SearchBox_Load);
            this.Click += new System.EventHandler(this.SearchBox_Click);
            this.Leave += new System.EventHandler(this.SearchBox_Leave);
            this.ResumeLayout(false);

        }

        #endregion

        private AplhaTextBox AT_Text;
        private TitileButton Tb_Click;
        private System.Windows.Forms.Label Lab_search;
        private System.Windows.Forms.Timer timer1;
    }
}
