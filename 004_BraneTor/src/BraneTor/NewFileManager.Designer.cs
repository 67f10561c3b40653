namespace BraneTor
{
    partial class NewFileManager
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
            this.components = new System.ComponentModel.Container();
            this.Pan_Top = new System.Windows.Forms.Panel();
            this.Pan_Left = new System.Windows.Forms.Panel();
            this.Pan_Content = new System.Windows.Forms.Panel();
            this.TB_Import = new GarviLin.TitileButton();
            this.TB_Export = new GarviLin.TitileButton();
            this.TB_NewDir = new GarviLin.TitileButton();
            this.TB_Rename = new GarviLin.TitileButton();
            this.TB_Delete = new GarviLin.TitileButton();
            this.TB_Rest = new GarviLin.TitileButton();
            this.label1 = new System.Windows.Forms.Label();
            this.treeView1 = new NewControls.TreeViewWithPaint();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Pan_Top.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            this.Pan_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Top
            // 
            this.Pan_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Top.BackColor = System.Drawing.Color.DarkGray;
            this.Pan_Top.Controls.Add(this.TB_Import);
            this.Pan_Top.Controls.Add(this.TB_Export);
            this.Pan_Top.Controls.Add(this.TB_NewDir);
            this.Pan_Top.Controls.Add(this.TB_Rename);
            this.Pan_Top.Controls.Add(this.TB_Delete);
            this.Pan_Top.Controls.Add(this.TB_Rest);
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(930, 37);
            this.Pan_Top.TabIndex = 0;
            // 
            // TB_Import
            // 
            this.TB_Import.BackColor = System.Drawing.Color.Transparent;
            this.TB_Import.Beselect = false;
            this.TB_Import.ButType = 0;
            this.TB_Import.DrawText = "导入";
            this.TB_Import.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Import.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Import.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Import.Location = new System.Drawing.Point(14, 6);
            this.TB_Import.Name = "TB_Import";
            this.TB_Import.SelectedState = 1;
            this.TB_Import.Size = new System.Drawing.Size(69, 25);
            this.TB_Import.State1 = 0;
            this.TB_Import.State2 = 1;
            this.TB_Import.State3 = 2;
            this.TB_Import.State4 = 3;
            this.TB_Import.TabIndex = 0;
            this.TB_Import.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Import.Click += new System.EventHandler(this.TB_Import_Click);
            // 
            // TB_Export
            // 
            this.TB_Export.BackColor = System.Drawing.Color.Transparent;
            this.TB_Export.Beselect = false;
            this.TB_Export.ButType = 0;
            this.TB_Export.DrawText = "导出";
            this.TB_Export.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Export.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Export.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Export.Location = new System.Drawing.Point(93, 6);
            this.TB_Export.Name = "TB_Export";
            this.TB_Export.SelectedState = 1;
            this.TB_Export.Size = new System.Drawing.Size(69, 25);
            this.TB_Export.State1 = 0;
            this.TB_Export.State2 = 1;
            this.TB_Export.State3 = 2;
            this.TB_Export.State4 = 3;
            this.TB_Export.TabIndex = 1;
            this.TB_Export.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Export.Click += new System.EventHandler(this.TB_Export_Click);
            // 
            // TB_NewDir
            // 
            this.TB_NewDir.BackColor = System.Drawing.Color.Transparent;
            this.TB_NewDir.Beselect = false;
            this.TB_NewDir.ButType = 0;
            this.TB_NewDir.DrawText = "新建";
            this.TB_NewDir.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_NewDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_NewDir.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_NewDir.Location = new System.Drawing.Point(172, 6);
            this.TB_NewDir.Name = "TB_NewDir";
            this.TB_NewDir.SelectedState = 1;
            this.TB_NewDir.Size = new System.Drawing.Size(69, 25);
            this.TB_NewDir.State1 = 0;
            this.TB_NewDir.State2 = 1;
            this.TB_NewDir.State3 = 2;
            this.TB_NewDir.State4 = 3;
            this.TB_NewDir.TabIndex = 2;
            this.TB_NewDir.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_NewDir.Click += new System.EventHandler(this.TB_NewDir_Click);
            // 
            // TB_Rename
            // 
            this.TB_Rename.BackColor = System.Drawing.Color.Transparent;
            this.TB_Rename.Beselect = false;
            this.TB_Rename.ButType = 0;
            this.TB_Rename.DrawText = "重命名";
            this.TB_Rename.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Rename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Rename.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Rename.Location = new System.Drawing.Point(251, 6);
            this.TB_Rename.Name = "TB_Rename";
            this.TB_Rename.SelectedState = 1;
            this.TB_Rename.Size = new System.Drawing.Size(69, 25);
            this.TB_Rename.State1 = 0;
            this.TB_Rename.State2 = 1;
            this.TB_Rename.State3 = 2;
            this.TB_Rename.State4 = 3;
            this.TB_Rename.TabIndex = 3;
            this.TB_Rename.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Rename.Click += new System.EventHandler(this.TB_Rename_Click);
            // 
            // TB_Delete
            // 
            this.TB_Delete.BackColor = System.Drawing.Color.Transparent;
            this.TB_Delete.Beselect = false;
            this.TB_Delete.ButType = 0;
            this.TB_Delete.DrawText = "删除";
            this.TB_Delete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Delete.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Delete.Location = new System.Drawing.Point(330, 6);
            this.TB_Delete.Name = "TB_Delete";
            this.TB_Delete.SelectedState = 1;
            this.TB_Delete.Size = new System.Drawing.Size(69, 25);
            this.TB_Delete.State1 = 0;
            this.TB_Delete.State2 = 1;
            this.TB_Delete.State3 = 2;
            this.TB_Delete.State4 = 3;
            this.TB_Delete.TabIndex = 4;
            this.TB_Delete.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Delete.Click += new System.EventHandler(this.TB_Delete_Click);
            // 
            // TB_Rest
            // 
            this.TB_Rest.BackColor = System.Drawing.Color.Transparent;
            this.TB_Rest.Beselect = false;
            this.TB_Rest.ButType = 0;
            this.TB_Rest.DrawText = "";
            this.TB_Rest.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Rest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(220)))));
            this.TB_Rest.ForeColorBeSelect = System.Drawing.Color.White;
            this.TB_Rest.Location = new System.Drawing.Point(409, 6);
            this.TB_Rest.Name = "TB_Rest";
            this.TB_Rest.SelectedState = 1;
            this.TB_Rest.Size = new System.Drawing.Size(69, 25);
            this.TB_Rest.State1 = 0;
            this.TB_Rest.State2 = 1;
            this.TB_Rest.State3 = 2;
            this.TB_Rest.State4 = 3;
            this.TB_Rest.TabIndex = 5;
            this.TB_Rest.Textpoint = new System.Drawing.Point(20, 5);
            this.TB_Rest.Click += new System.EventHandler(this.TB_Rest_Click);
            // 
            // Pan_Left
            // 
            this.Pan_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(176)))), ((int)(((byte)(212)))));
            this.Pan_Left.Controls.Add(this.treeView1);
            this.Pan_Left.Controls.Add(this.label1);
            this.Pan_Left.Location = new System.Drawing.Point(1, 37);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Size = new System.Drawing.Size(208, 455);
            this.Pan_Left.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(133)))), ((int)(((byte)(131)))));
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "文件管理";
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackColor = System.Drawing.Color.White;
            this.Pan_Content.Controls.Add(this.listView1);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 380;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "大小";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "修改时间";
            this.columnHeader3.Width = 180;
            this.Pan_Content.Location = new System.Drawing.Point(211, 37);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(718, 455);
            this.Pan_Content.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.treeView1.Location = new System.Drawing.Point(0, 29);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(208, 426);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // NewFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(930, 494);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.Pan_Top);
            this.Controls.Add(this.Pan_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewFileManager";
            this.Text = "NewFileManager";
            this.Load += new System.EventHandler(this.NewFileManager_Load);
            this.Pan_Top.ResumeLayout(false);
            this.Pan_Left.ResumeLayout(false);
            this.Pan_Left.PerformLayout();
            this.Pan_Content.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel Pan_Top;
        private System.Windows.Forms.Panel Pan_Left;
        private System.Windows.Forms.Panel Pan_Content;
        private GarviLin.TitileButton TB_Import;
        private GarviLin.TitileButton TB_Export;
        private GarviLin.TitileButton TB_NewDir;
        private GarviLin.TitileButton TB_Rename;
        private GarviLin.TitileButton TB_Delete;
        private GarviLin.TitileButton TB_Rest;
        private System.Windows.Forms.Label label1;
        private NewControls.TreeViewWithPaint treeView1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
