using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AdbTools;
using USBClassLibrary;

namespace GarviLin
{
    [Serializable]
    public class ClientItem : UserControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Rb_ClientName = new System.Windows.Forms.RadioButton();
            this.Lab_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Rb_ClientName
            // 
            this.Rb_ClientName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rb_ClientName.AutoSize = true;
            this.Rb_ClientName.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.Rb_ClientName.Location = new System.Drawing.Point(2, 2);
            this.Rb_ClientName.Name = "Rb_ClientName";
            this.Rb_ClientName.Size = new System.Drawing.Size(60, 20);
            this.Rb_ClientName.TabIndex = 0;
            this.Rb_ClientName.TabStop = true;
            this.Rb_ClientName.Text = "Me600";
            this.Rb_ClientName.UseVisualStyleBackColor = true;
            this.Rb_ClientName.CheckedChanged += new System.EventHandler(this.Rb_ClientName_CheckedChanged);
            // 
            // Lab_Message
            // 
            this.Lab_Message.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Message.AutoSize = true;
            this.Lab_Message.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(187)))), ((int)(((byte)(42)))));
            this.Lab_Message.Location = new System.Drawing.Point(99, 4);
            this.Lab_Message.Name = "Lab_Message";
            this.Lab_Message.Size = new System.Drawing.Size(56, 17);
            this.Lab_Message.TabIndex = 1;
            this.Lab_Message.Visible = false;
            // 
            // ClientItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Lab_Message);
            this.Controls.Add(this.Rb_ClientName);
            this.Name = "ClientItem";
            this.Size = new System.Drawing.Size(157, 24);
            this.Load += new System.EventHandler(this.ClientItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton Rb_ClientName;
        private System.Windows.Forms.Label Lab_Message;

        private USBClassLibrary.USBClass.DeviceProperties dp;
        private AdbTools.AnDroidClient adc;
        private AdbTools.ClientType clientType;

        public ClientItem(USBClass.DeviceProperties _dp)
        {
            InitializeComponent();
            this.Lab_Message.Text = StaticConstantWordage.CI_Lab_Message;
            this.Rb_ClientName.Tag = this;
            dp = _dp;
            this.Rb_ClientName.Text = dp.DeviceProduct;
        }

        public RadioButton ClientRb
        {
            get { return this.Rb_ClientName; }
        }

        public USBClass.DeviceProperties Dp
        {
            get { return dp; }
            set { dp = value; }
        }

        public AnDroidClient Adc
        {
            get { return adc; }
            set { adc = value; }
        }

        public ClientType ClientType
        {
            get { return clientType; }
            set
            {
                clientType = value;
                switch (clientType)
                {
                    case ClientType.Client_Diaendar:
                        this.Lab_Message.ForeColor = Color.Black;
                        break;
                    case ClientType.Client_Undriver:
                        this.Lab_Message.ForeColor = Color.Red;
                        break;
                    case ClientType.Client_Connected:
                        this.Lab_Message.ForeColor = Color.FromArgb(109, 187, 42);
                        break;
                }
                this.Lab_Message.Text = clientType.ToString();
                this.Lab_Message.Visible = true;
            }
        }

        private void ClientItem_Load(object sender, EventArgs e)
        {
        }

        private void Rb_ClientName_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
