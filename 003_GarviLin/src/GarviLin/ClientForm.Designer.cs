using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using AdbTools;
using USBClassLibrary;
using System.ComponentModel;

namespace GarviLin
{
    public class ClientForm : UserControl
    {
        #region 变量声明
        EventHandler eventForRbClick;
        GraphicsPath gp;
        GraphicsPath bord;
        ClientItem seletedItem = null;
        List<ClientItem> ciList = new List<ClientItem>();
        #endregion
        public ClientForm()
        {
            InitializeComponent();
            this.Lab_Message.Text = StaticConstantWordage.CF_Lab_Message;
            this.NewRegion();
            this.BordRegion();
            this.Region = new Region(this.gp);
        }
        #region 属性
        /// <summary>
        /// 单选按钮的选择事件
        /// </summary>
        public EventHandler EventForRbClick
        {
            get { return eventForRbClick; }
            set { eventForRbClick = value; }
        }
        #endregion
        #region 内部方法

        private void NewRegion()
        {
            gp = new GraphicsPath();
            Point[] ps = new Point[8];
            ps[0] = new Point(2, 0);
            ps[1] = new Point(0, 2);
            ps[2] = new Point(0, this.Height - 3);
            ps[3] = new Point(2, this.Height);
            ps[4] = new Point(this.Width - 3, this.Height);
            ps[5] = new Point(this.Width, this.Height - 3);
            ps[6] = new Point(this.Width, 2);
            ps[7] = new Point(this.Width - 3, 0);
            gp.AddPolygon(ps);
        }

        private void BordRegion()
        {
            bord = new GraphicsPath();
            Point[] ps = new Point[8];
            ps[0] = new Point(2, 0);
            ps[1] = new Point(0, 2);
            ps[2] = new Point(0, this.Height - 3);
            ps[3] = new Point(2, this.Height - 1);
            ps[4] = new Point(this.Width - 3, this.Height - 1);
            ps[5] = new Point(this.Width - 1, this.Height - 3);
            ps[6] = new Point(this.Width - 1, 2);
            ps[7] = new Point(this.Width - 3, 0);
            bord.AddPolygon(ps);
        }

        private void ClientForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawPath(new Pen(new SolidBrush(Color.FromArgb(127, 127, 127)), 1), bord);
        }

        private void DrawItems()
        {
            for (int i = 0; i < ciList.Count; i++)
            {
                ClientItem ci = ciList[i];
                ci.Size = new Size(this.Width, 24);
                ci.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ci.Location = new Point(0, 24 * i + 3);
                this.Controls.Add(ci);

            }
            this.Invalidate();
        }

        public void AddClient(USBClass.DeviceProperties _dp, ClientType _ct)
        {
            ClientItem ci = new ClientItem(_dp);
            ci.ClientRb.Click += eventForRbClick;
            ciList.Add(ci);
            ci.ClientType = _ct;
            this.DrawItems();
            if (ciList.Count > 0)
            {
                this.Lab_Message.Visible = false;
            }
        }

        public bool SelectClient(string sid)
        {
            foreach (ClientItem ci in ciList)
            {
                if (ci.Dp.DeviceSerialNumber.Equals(sid))
                {
                    ci.ClientRb.Checked = true;
                    ci.ClientType = ClientType.Client_Connected;
                    if (seletedItem != null&&!seletedItem.Equals(ci))
                    {
                        seletedItem.ClientRb.Checked = false;
                        if (USBClass.CheckIfDriverInstalled(seletedItem.Dp.HardID, seletedItem.Dp.DeviceSerialNumber))
                        {
                            seletedItem.ClientType = ClientType.Client_Diaendar;
                        }
                        else
                        {
                            seletedItem.ClientType = ClientType.Client_Undriver;
                        }
                    }
                    seletedItem = ci;
                    return true;
                }
            }
            return false;
        }
        public bool SelectClient(ClientItem item)
        {
            item.ClientRb.Checked = true;
            if (seletedItem != null && !seletedItem.Equals(item))
            {
                seletedItem.ClientRb.Checked = false;
                if (USBClass.CheckIfDriverInstalled(seletedItem.Dp.HardID, seletedItem.Dp.DeviceSerialNumber))
                {
                    seletedItem.ClientType = ClientType.Client_Diaendar;
                }
                else
                {
                    seletedItem.ClientType = ClientType.Client_Undriver;
                }
            }
            seletedItem = item;
            return true;
        }
        public void RemoveClient(string sid)
        {
            foreach (ClientItem ci in ciList)
            {
                this.Controls.Remove(ci);
            }
            foreach (ClientItem ci in ciList)
            {
                if (ci.Dp.DeviceSerialNumber.Equals(sid))
                {
                    ciList.Remove(ci);
                    break;
                }
            }
            this.DrawItems();
            if (ciList.Count == 0)
            {
                this.Lab_Message.Visible = true;
            }
        }

        private void ClientForm_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void ClientForm_MouseLeave(object sender, EventArgs e)
        {
           
        }

        private void ClientForm_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }
        public ClientItem SeletedItem
        {
            get
            {
                return this.seletedItem;
            }
            set
            {
                this.seletedItem = value;
            }
        }
        #endregion
        private void ClientForm_Load(object sender, EventArgs e)
        {
        }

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
            this.Lab_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Lab_Message
            // 
            this.Lab_Message.AutoSize = true;
            this.Lab_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(187)))), ((int)(((byte)(42)))));
            this.Lab_Message.Location = new System.Drawing.Point(20, 25);
            this.Lab_Message.Name = "Lab_Message";
            this.Lab_Message.Size = new System.Drawing.Size(154, 21);
            this.Lab_Message.TabIndex = 0;
            // 
            // ClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.Controls.Add(this.Lab_Message);
            this.Name = "ClientForm";
            this.Size = new System.Drawing.Size(200, 75);
            this.Load += new System.EventHandler(this.ClientForm_Load);
            this.MouseLeave += new System.EventHandler(this.ClientForm_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClientForm_Paint);
            this.Click += new System.EventHandler(this.ClientForm_Click);
            this.Leave += new System.EventHandler(this.ClientForm_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Lab_Message;
    }
}
