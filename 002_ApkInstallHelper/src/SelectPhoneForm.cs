/*
 * A borderless, topmost dialog lets the user pick a single Android device. At load the selector
 * switches to single choice and fills its device list with GetClient, then the close button image
 * and background are applied. OK copies the first selected client into Selectedadc, which the
 * caller reads once the dialog has closed. The close button only closes, leaving Selectedadc
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AdbTools;
using GarviLin;

namespace ApkInstallHelper
{
    public class SelectPhoneForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button But_Ok;
        private SelectPhoneSimple selectPhoneSimple1;
        private TitileButton Tb_Close;
        private Label label1;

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
            this.But_Ok = new System.Windows.Forms.Button();
            this.selectPhoneSimple1 = new GarviLin.SelectPhoneSimple();
            this.Tb_Close = new GarviLin.TitileButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // But_Ok
            // 
            this.But_Ok.Location = new System.Drawing.Point(152, 200);
            this.But_Ok.Name = "But_Ok";
            this.But_Ok.Size = new System.Drawing.Size(75, 23);
            this.But_Ok.TabIndex = 1;
            this.But_Ok.UseVisualStyleBackColor = true;
            this.But_Ok.Click += new System.EventHandler(this.But_Ok_Click);
            // 
            // selectPhoneSimple1
            // 
            this.selectPhoneSimple1.BackColor = System.Drawing.Color.Transparent;
            this.selectPhoneSimple1.CheckOrRadio = true;
            this.selectPhoneSimple1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.selectPhoneSimple1.Location = new System.Drawing.Point(5, 28);
            this.selectPhoneSimple1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectPhoneSimple1.Name = "selectPhoneSimple1";
            this.selectPhoneSimple1.SelectedAndroidClient = null;
            this.selectPhoneSimple1.Size = new System.Drawing.Size(230, 175);
            this.selectPhoneSimple1.TabIndex = 2;
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new System.Drawing.Point(214, 7);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 51;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 52;
            // 
            // SelectPhoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.But_Ok);
            this.Controls.Add(this.selectPhoneSimple1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPhoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectPhoneForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public SelectPhoneForm()
        {
            InitializeComponent();
            But_Ok.Text = StaticConstantWordage.Com_Confirm;
            this.label1.Text = this.Text = StaticConstantWordage.AI_Title;
        }

        private void SelectPhoneForm_Load(object sender, EventArgs e)
        {
            // This runs after InitializeComponent, so it overrides the designer's true and single
            // selection is what takes effect.
            this.selectPhoneSimple1.CheckOrRadio = false;
            this.selectPhoneSimple1.GetClient();
            this.Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            this.BackgroundImage = StaticImageTools.MinForm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }
        /// <summary>
        /// Stays null unless OK finds a selection or a caller assigns the property.
        /// </summary>
        AnDroidClient selectedadc;
        public AnDroidClient Selectedadc
        {
            get { return selectedadc; }
            set
            {
                selectedadc = value;
            }
        }

        private void But_Canle_Click(object sender, EventArgs e)
        {
            selectedadc = null;
            this.Close();
        }

        private void But_Ok_Click(object sender, EventArgs e)
        {
            // Only the first selected entry is kept, and with nothing selected selectedadc keeps
            // its earlier value.
            if (this.selectPhoneSimple1.SelectedAndroidClient.Count > 0)
            {
                selectedadc = this.selectPhoneSimple1.SelectedAndroidClient[0];
            }
            this.Close();
        }

        private void Tb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
