/*
 * Shows a borderless panel of tile buttons for helper programs and lets the user select, launch or
 * make a desktop shortcut for one of them. A single click selects a tile: it clears the highlight
 * on the previous tile, highlights the new one, enables the shortcut button and writes a log entry
 * through httpTools when that is set. A double click starts the helper program directly. The
 * selected tile is kept in selectTitle, which Tb_SendToDock_Click reads to choose the shortcut's
 * target program, link name and icon.
 */
using AdbTools;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GarviLin
{
    public class ToolsForm : OpaqueForm
    {
        public ToolsForm()
        {
            // Every control field is created inside InitializeComponent, so all the text and image
            // assignments below must come after this call or they would dereference null fields.
            this.InitializeComponent();
            this.groupBox1.Text = StaticConstantWordage.TF_groupBox1;
            this.groupBox2.Text = StaticConstantWordage.TF_groupBox2;
            this.Tb_SendToDock.DrawText = StaticConstantWordage.TF_Tb_SendToDock;
            this.Tb_Tran.DrawText = StaticConstantWordage.TF_Tb_Tran;
            this.Tb_WifiCinema.DrawText = StaticConstantWordage.TF_Tb_WifiCinema;
            this.Tb_Message.DrawText = StaticConstantWordage.TF_Tb_Message;
            this.Tb_VideoConverter.DrawText = StaticConstantWordage.TF_Tb_VideoConverter;
            this.Tb_ApkInstall.DrawText = StaticConstantWordage.TF_Tb_ApkInstall;
            this.Tb_FileManager.DrawText = StaticConstantWordage.TF_Tb_FileManager;
            // The 92 passed with each tile image matches the 92 by 92 size those tiles get in
            // InitializeComponent.
            this.Tb_FileManager.UpdateImage(StaticImageTools.FileManager, 92);
            this.Tb_VideoConverter.UpdateImage(StaticImageTools.VideoConverter, 92);
            this.Tb_Message.UpdateImage(StaticImageTools.Message, 92);
            this.Tb_WifiCinema.UpdateImage(StaticImageTools.WifiCinema, 92);
            this.Tb_PowerSaveing.UpdateImage(StaticImageTools.PowerSaveing, 92);
            this.Tb_Speed.UpdateImage(StaticImageTools.Speed, 92);
            this.Tb_SendToDock.UpdateImage(StaticImageTools.TopButton, 29);
            this.Tb_ApkInstall.UpdateImage(StaticImageTools.ApkInstall, 92);
            this.Tb_Tran.UpdateImage(StaticImageTools.SymnianTran, 92);
            // The shortcut button stays disabled until a tile click selects something, so it
            // cannot be used before selectTitle holds a tile.
            this.Tb_SendToDock.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, where disposing is true,
            // and never from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Tb_Tran = new TitileButton();
            this.Tb_WifiCinema = new TitileButton();
            this.Tb_Message = new TitileButton();
            this.Tb_VideoConverter = new TitileButton();
            this.Tb_ApkInstall = new TitileButton();
            this.Tb_FileManager = new TitileButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Tb_Speed = new TitileButton();
            this.Tb_PowerSaveing = new TitileButton();
            this.Pan_Top = new PanelEx();
            this.Tb_SendToDock = new TitileButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Pan_Top.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.groupBox1.Controls.Add(this.Tb_Tran);
            this.groupBox1.Controls.Add(this.Tb_WifiCinema);
            this.groupBox1.Controls.Add(this.Tb_Message);
            this.groupBox1.Controls.Add(this.Tb_VideoConverter);
            this.groupBox1.Controls.Add(this.Tb_ApkInstall);
            this.groupBox1.Controls.Add(this.Tb_FileManager);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.groupBox1.Location = new System.Drawing.Point(11, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(959, 230);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // Tb_Tran
            // 
            this.Tb_Tran.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Tran.Beselect = false;
            this.Tb_Tran.ButType = 0;
            this.Tb_Tran.DrawText = null;
            this.Tb_Tran.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_Tran.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_Tran.IfOwnerDrawBackGround = false;
            this.Tb_Tran.Location = new System.Drawing.Point(424, 74);
            this.Tb_Tran.Name = "Tb_Tran";
            this.Tb_Tran.SelectedState = 2;
            this.Tb_Tran.Size = new System.Drawing.Size(92, 92);
            this.Tb_Tran.State1 = 0;
            this.Tb_Tran.State2 = 1;
            this.Tb_Tran.State3 = 2;
            this.Tb_Tran.State4 = 3;
            this.Tb_Tran.TabIndex = 5;
            this.Tb_Tran.TextCenter = false;
            this.Tb_Tran.Textpoint = new System.Drawing.Point(18, 65);
            this.Tb_Tran.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Tran.Visible = false;
            this.Tb_Tran.DoubleClick += new System.EventHandler(this.TB_Tran_DoubleClick);
            this.Tb_Tran.Click += new System.EventHandler(this.TB_Tran_Click);
            // 
            // Tb_WifiCinema
            // 
            this.Tb_WifiCinema.BackColor = System.Drawing.Color.Transparent;
            this.Tb_WifiCinema.Beselect = false;
            this.Tb_WifiCinema.ButType = 0;
            this.Tb_WifiCinema.DrawText = null;
            this.Tb_WifiCinema.Enabled = false;
            this.Tb_WifiCinema.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_WifiCinema.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_WifiCinema.IfOwnerDrawBackGround = false;
            this.Tb_WifiCinema.Location = new System.Drawing.Point(668, 74);
            this.Tb_WifiCinema.Name = "Tb_WifiCinema";
            this.Tb_WifiCinema.SelectedState = 2;
            this.Tb_WifiCinema.Size = new System.Drawing.Size(92, 92);
            this.Tb_WifiCinema.State1 = 0;
            this.Tb_WifiCinema.State2 = 1;
            this.Tb_WifiCinema.State3 = 2;
            this.Tb_WifiCinema.State4 = 3;
            this.Tb_WifiCinema.TabIndex = 2;
            this.Tb_WifiCinema.TextCenter = false;
            this.Tb_WifiCinema.Textpoint = new System.Drawing.Point(18, 65);
            this.Tb_WifiCinema.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_WifiCinema.Visible = false;
            // 
            // Tb_Message
            // 
            this.Tb_Message.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Message.Beselect = false;
            this.Tb_Message.ButType = 0;
            this.Tb_Message.DrawText = null;
            this.Tb_Message.Enabled = false;
            this.Tb_Message.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_Message.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_Message.IfOwnerDrawBackGround = false;
            this.Tb_Message.Location = new System.Drawing.Point(546, 74);
            this.Tb_Message.Name = "Tb_Message";
            this.Tb_Message.SelectedState = 2;
            this.Tb_Message.Size = new System.Drawing.Size(92, 92);
            this.Tb_Message.State1 = 0;
            this.Tb_Message.State2 = 1;
            this.Tb_Message.State3 = 2;
            this.Tb_Message.State4 = 3;
            this.Tb_Message.TabIndex = 4;
            this.Tb_Message.TextCenter = false;
            this.Tb_Message.Textpoint = new System.Drawing.Point(18, 65);
            this.Tb_Message.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Message.Visible = false;
            // 
            // Tb_VideoConverter
            // 
            this.Tb_VideoConverter.BackColor = System.Drawing.Color.Transparent;
            this.Tb_VideoConverter.Beselect = false;
            this.Tb_VideoConverter.ButType = 0;
            this.Tb_VideoConverter.DrawText = null;
            this.Tb_VideoConverter.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_VideoConverter.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_VideoConverter.IfOwnerDrawBackGround = false;
            this.Tb_VideoConverter.Location = new System.Drawing.Point(302, 74);
            this.Tb_VideoConverter.Name = "Tb_VideoConverter";
            this.Tb_VideoConverter.SelectedState = 2;
            this.Tb_VideoConverter.Size = new System.Drawing.Size(92, 92);
            this.Tb_VideoConverter.State1 = 0;
            this.Tb_VideoConverter.State2 = 1;
            this.Tb_VideoConverter.State3 = 2;
            this.Tb_VideoConverter.State4 = 3;
            this.Tb_VideoConverter.TabIndex = 3;
            this.Tb_VideoConverter.TextCenter = false;
            this.Tb_VideoConverter.Textpoint = new System.Drawing.Point(13, 65);
            this.Tb_VideoConverter.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_VideoConverter.DoubleClick += new System.EventHandler(this.Tb_VideoConverter_DoubleClick);
            this.Tb_VideoConverter.Click += new System.EventHandler(this.Tb_VideoConverter_Click);
            // 
            // Tb_ApkInstall
            // 
            this.Tb_ApkInstall.BackColor = System.Drawing.Color.Transparent;
            this.Tb_ApkInstall.Beselect = false;
            this.Tb_ApkInstall.ButType = 0;
            this.Tb_ApkInstall.DrawText = null;
            this.Tb_ApkInstall.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_ApkInstall.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_ApkInstall.IfOwnerDrawBackGround = false;
            this.Tb_ApkInstall.Location = new System.Drawing.Point(180, 74);
            this.Tb_ApkInstall.Name = "Tb_ApkInstall";
            this.Tb_ApkInstall.SelectedState = 2;
            this.Tb_ApkInstall.Size = new System.Drawing.Size(92, 92);
            this.Tb_ApkInstall.State1 = 0;
            this.Tb_ApkInstall.State2 = 1;
            this.Tb_ApkInstall.State3 = 2;
            this.Tb_ApkInstall.State4 = 3;
            this.Tb_ApkInstall.TabIndex = 2;
            this.Tb_ApkInstall.TextCenter = false;
            this.Tb_ApkInstall.Textpoint = new System.Drawing.Point(18, 65);
            this.Tb_ApkInstall.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_ApkInstall.DoubleClick += new System.EventHandler(this.Tb_ApkInstall_DoubleClick);
            this.Tb_ApkInstall.Click += new System.EventHandler(this.Tb_ApkInstall_Click);
            // 
            // Tb_FileManager
            // 
            this.Tb_FileManager.BackColor = System.Drawing.Color.Transparent;
            this.Tb_FileManager.Beselect = false;
            this.Tb_FileManager.ButType = 0;
            this.Tb_FileManager.DrawText = null;
            this.Tb_FileManager.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.Tb_FileManager.ForeColorBeSelect = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Tb_FileManager.IfOwnerDrawBackGround = false;
            this.Tb_FileManager.Location = new System.Drawing.Point(58, 74);
            this.Tb_FileManager.Name = "Tb_FileManager";
            this.Tb_FileManager.SelectedState = 2;
            this.Tb_FileManager.Size = new System.Drawing.Size(92, 92);
            this.Tb_FileManager.State1 = 0;
            this.Tb_FileManager.State2 = 1;
            this.Tb_FileManager.State3 = 2;
            this.Tb_FileManager.State4 = 3;
            this.Tb_FileManager.TabIndex = 1;
            this.Tb_FileManager.TextCenter = false;
            this.Tb_FileManager.Textpoint = new System.Drawing.Point(18, 65);
            this.Tb_FileManager.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_FileManager.DoubleClick += new System.EventHandler(this.Tb_FileManager_DoubleClick);
            this.Tb_FileManager.Click += new System.EventHandler(this.Tb_FileManager_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.groupBox2.Controls.Add(this.Tb_Speed);
            this.groupBox2.Controls.Add(this.Tb_PowerSaveing);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.groupBox2.Location = new System.Drawing.Point(11, 245);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(959, 209);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // Tb_Speed
            // 
            this.Tb_Speed.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Speed.Beselect = false;
            this.Tb_Speed.ButType = 0;
            this.Tb_Speed.DrawText = null;
            this.Tb_Speed.Enabled = false;
            this.Tb_Speed.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Speed.IfOwnerDrawBackGround = false;
            this.Tb_Speed.Location = new System.Drawing.Point(179, 67);
            this.Tb_Speed.Name = "Tb_Speed";
            this.Tb_Speed.SelectedState = 2;
            this.Tb_Speed.Size = new System.Drawing.Size(92, 92);
            this.Tb_Speed.State1 = 0;
            this.Tb_Speed.State2 = 1;
            this.Tb_Speed.State3 = 2;
            this.Tb_Speed.State4 = 3;
            this.Tb_Speed.TabIndex = 1;
            this.Tb_Speed.TextCenter = true;
            this.Tb_Speed.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Speed.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            // 
            // Tb_PowerSaveing
            // 
            this.Tb_PowerSaveing.BackColor = System.Drawing.Color.Transparent;
            this.Tb_PowerSaveing.Beselect = false;
            this.Tb_PowerSaveing.ButType = 0;
            this.Tb_PowerSaveing.DrawText = null;
            this.Tb_PowerSaveing.Enabled = false;
            this.Tb_PowerSaveing.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_PowerSaveing.IfOwnerDrawBackGround = false;
            this.Tb_PowerSaveing.Location = new System.Drawing.Point(49, 67);
            this.Tb_PowerSaveing.Name = "Tb_PowerSaveing";
            this.Tb_PowerSaveing.SelectedState = 2;
            this.Tb_PowerSaveing.Size = new System.Drawing.Size(92, 92);
            this.Tb_PowerSaveing.State1 = 0;
            this.Tb_PowerSaveing.State2 = 1;
            this.Tb_PowerSaveing.State3 = 2;
            this.Tb_PowerSaveing.State4 = 3;
            this.Tb_PowerSaveing.TabIndex = 0;
            this.Tb_PowerSaveing.TextCenter = true;
            this.Tb_PowerSaveing.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_PowerSaveing.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            // 
            // Pan_Top
            // 
            this.Pan_Top.BackColor = System.Drawing.Color.DarkGray;
            this.Pan_Top.Controls.Add(this.Tb_SendToDock);
            this.Pan_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pan_Top.Location = new System.Drawing.Point(0, 0);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(980, 39);
            this.Pan_Top.TabIndex = 8;
            this.Pan_Top.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan_Top_Paint);
            // 
            // Tb_SendToDock
            // 
            this.Tb_SendToDock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Tb_SendToDock.Beselect = false;
            this.Tb_SendToDock.ButType = 0;
            this.Tb_SendToDock.DrawText = null;
            this.Tb_SendToDock.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tb_SendToDock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.Tb_SendToDock.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_SendToDock.IfOwnerDrawBackGround = false;
            this.Tb_SendToDock.Location = new System.Drawing.Point(14, 6);
            this.Tb_SendToDock.Name = "Tb_SendToDock";
            this.Tb_SendToDock.SelectedState = 1;
            this.Tb_SendToDock.Size = new System.Drawing.Size(61, 25);
            this.Tb_SendToDock.State1 = 0;
            this.Tb_SendToDock.State2 = 1;
            this.Tb_SendToDock.State3 = 2;
            this.Tb_SendToDock.State4 = 3;
            this.Tb_SendToDock.TabIndex = 12;
            this.Tb_SendToDock.TextCenter = true;
            this.Tb_SendToDock.Textpoint = new System.Drawing.Point(5, 5);
            this.Tb_SendToDock.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_SendToDock.Click += new System.EventHandler(this.Tb_SendToDock_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 521);
            this.panel1.TabIndex = 9;
            // 
            // ToolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(980, 560);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Pan_Top);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ToolsForm";
            this.Text = "ToolsForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.Pan_Top.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void Pan_Top_Paint(object sender, PaintEventArgs e)
        {
            ImageAttributes imageAttributes = new ImageAttributes();
            // TileFlipXY mirrors pixels at the image edges, so stretching the image does not blend
            // transparent pixels into the border of the bar.
            imageAttributes.SetWrapMode(WrapMode.TileFlipXY);
            // The whole source image is stretched over the panel's current bounds, for example 980
            // by 39 at the designer size, so the bar follows resizes.
            e.Graphics.DrawImage(StaticImageTools.FormTop, new Rectangle(0, 0, this.Pan_Top.Width, this.Pan_Top.Height), 0, 0, StaticImageTools.FormTop.Width, StaticImageTools.FormTop.Height, GraphicsUnit.Pixel, imageAttributes);
            // A new ImageAttributes is created on every paint, so it is released here to avoid
            // leaking a GDI+ object per repaint.
            imageAttributes.Dispose();
        }

        private void Tb_SendToDock_Click(object sender, EventArgs e)
        {
            string text = string.Empty;
            string text2 = string.Empty;
            // With no tile selected the handler returns without creating a shortcut.
            if (this.selectTitle != null)
            {
                // Tiles are matched by control Name, so renaming a tile in the designer breaks
                // this mapping from tile to executable and link name.
                if (this.selectTitle.Name == "Tb_FileManager")
                {
                    text = Application.StartupPath + "\\FtpFileManager.exe";
                    text2 = StaticConstantWordage.TF_linkname_FM;
                }
                else if (this.selectTitle.Name == "Tb_ApkInstall")
                {
                    text = Application.StartupPath + "\\ApkInstallHelper.exe";
                    text2 = StaticConstantWordage.TF_linkname_MI;
                }
                else if (this.selectTitle.Name == "Tb_VideoConverter")
                {
                    text = Application.StartupPath + "\\VideoConverter.exe";
                    text2 = StaticConstantWordage.TF_linkname_VC;
                }
                else if (this.selectTitle.Name == "Tb_Tran")
                {
                    text = Application.StartupPath + "\\SymbianTransfer.exe";
                    text2 = StaticConstantWordage.TF_linkname_KT;
                }
            }
            else
            {
                return;
            }
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            // The link name is appended to the desktop folder with no separator inserted between
            // them.
            IWshRuntimeLibrary.IWshShortcut iwshShortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + text2);
            iwshShortcut.TargetPath = text;
            // The working directory is this process's current directory at click time, not the
            // folder that holds the target executable.
            iwshShortcut.WorkingDirectory = Environment.CurrentDirectory;
            // In Windows Script Host, a style of 1 opens the program in a normal window.
            iwshShortcut.WindowStyle = 1;
            iwshShortcut.Description = "";
            // The suffix ", 0" selects the first icon embedded in the target executable.
            iwshShortcut.IconLocation = text + ", 0";
            if (this.selectTitle.Name == "Tb_ApkInstall")
            {
                // For the APK installer, the executable's embedded icon is replaced by a separate
                // .ico file under the startup folder.
                iwshShortcut.IconLocation = Application.StartupPath + "\\images\\Common\\batchinstall.ico";
            }
            iwshShortcut.Save();
        }

        private void Tb_FileManager_Click(object sender, EventArgs e)
        {
            // Each click handler repeats the same steps: enable the shortcut button, clear the old
            // highlight, store and highlight the new tile, then log.
            this.Tb_SendToDock.Enabled = true;
            if (this.selectTitle != null)
            {
                this.selectTitle.Beselect = false;
            }
            this.selectTitle = this.Tb_FileManager;
            this.selectTitle.Beselect = true;
            // Logging is skipped whenever the owner has not assigned httpTools.
            if (this.httpTools != null)
            {
                this.httpTools.AddLog(KeyClass.Launch_FileManager.ToString());
            }
        }

        private void Tb_ApkInstall_Click(object sender, EventArgs e)
        {
            this.Tb_SendToDock.Enabled = true;
            if (this.selectTitle != null)
            {
                this.selectTitle.Beselect = false;
            }
            this.selectTitle = this.Tb_ApkInstall;
            this.selectTitle.Beselect = true;
            if (this.httpTools != null)
            {
                this.httpTools.AddLog(KeyClass.Launch_MobileInstall.ToString());
            }
        }

        private void Tb_VideoConverter_Click(object sender, EventArgs e)
        {
            this.Tb_SendToDock.Enabled = true;
            if (this.selectTitle != null)
            {
                this.selectTitle.Beselect = false;
            }
            this.selectTitle = this.Tb_VideoConverter;
            this.selectTitle.Beselect = true;
            if (this.httpTools != null)
            {
                this.httpTools.AddLog(KeyClass.Launch_VideoConverter.ToString());
            }
        }

        private void Tb_FileManager_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the other tiles, the file manager is opened through AdbHelper instead of
            // Process.Start.
            AdbHelper.OpenFtpFileManager();
        }

        private void Tb_ApkInstall_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the program, such as a missing executable, is swallowed, so
                // the user sees no error.
                Process.Start(Application.StartupPath + "\\ApkInstallHelper.exe");
            }
            catch (Exception) { }
        }

        private void Tb_VideoConverter_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + "\\VideoConverter.exe");
            }
            catch (Exception) { }
        }

        private void TB_Tran_Click(object sender, EventArgs e)
        {
            this.Tb_SendToDock.Enabled = true;
            if (this.selectTitle != null)
            {
                this.selectTitle.Beselect = false;
            }
            this.selectTitle = this.Tb_Tran;
            this.selectTitle.Beselect = true;
            if (this.httpTools != null)
            {
                this.httpTools.AddLog(KeyClass.Launch_FileManager.ToString());
            }
        }

        private void TB_Tran_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + "\\SymbianTransfer.exe");
            }
            catch (Exception) { }
        }

        private IContainer components;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private PanelEx Pan_Top;

        private TitileButton Tb_SendToDock;

        private Panel panel1;

        private TitileButton Tb_WifiCinema;

        private TitileButton Tb_Message;

        private TitileButton Tb_VideoConverter;

        private TitileButton Tb_ApkInstall;

        private TitileButton Tb_FileManager;

        private TitileButton Tb_Speed;

        private TitileButton Tb_PowerSaveing;

        private TitileButton Tb_Tran;

        /// <summary>
        /// Public field for the owner to assign; when it stays null, tile clicks still select but
        /// log nothing.
        /// </summary>
        public HttpTools httpTools;

        /// <summary>
        /// The single selected tile, null until the first tile click; the click handlers write it
        /// and the shortcut handler reads it.
        /// </summary>
        private TitileButton selectTitle;
    }
}
