/*
 * A row control showing a name cut to nine characters, with the full text in a tooltip, an
 * optional warning icon, and detail text wrapped every thirteen characters. The link toggles the
 * control between a collapsed 30-pixel height and a height that fits the wrapped lines. The limits
 * are static, so all instances share them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdbTools;
namespace GarviLin
{
    public class Ucquanxian : UserControl
    {
        #region 控件
        private IContainer components = null;
        private PictureBox picJingao;
        private Label lbquanxianName;
        private Label hdqianxianName;
        private Label lbXiangxineirong;
        #endregion

        #region 变量
        //限制长度
        private static int maxLength = 9;
        //提示框
        ToolTip tooltip = new ToolTip();
        public LinkLabel linkXiangqing;
        //自动换行的长度
        private static int wordCount = 13;
        //换行行高
        private static int lineHeigth = 12;
        #endregion
        public Ucquanxian()
        {
            InitializeComponent();
            linkXiangqing.Text = StaticConstantWordage.UX_linkXiangqing;
        }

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
            this.picJingao = new PictureBox();
            this.lbquanxianName = new Label();
            this.hdqianxianName = new Label();
            this.linkXiangqing = new LinkLabel();
            this.lbXiangxineirong = new Label();
            ((ISupportInitialize)(this.picJingao)).BeginInit();
            this.SuspendLayout();
            // 
            // picJingao
            // 
            this.picJingao.Location = new Point(8, 10);
            this.picJingao.Name = "picJingao";
            this.picJingao.Size = new Size(16, 16);
            this.picJingao.TabIndex = 0;
            this.picJingao.TabStop = false;
            // 
            // lbquanxianName
            // 
            this.lbquanxianName.AutoSize = true;
            this.lbquanxianName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbquanxianName.ForeColor = Color.FromArgb(229, 166, 0);
            this.lbquanxianName.Location = new Point(29, 10);
            this.lbquanxianName.Name = "lbquanxianName";
            this.lbquanxianName.Size = new Size(43, 17);
            this.lbquanxianName.TabIndex = 1;
            this.lbquanxianName.Text = "label1";
            this.lbquanxianName.MouseLeave += new EventHandler(this.lbquanxianName_MouseLeave);
            this.lbquanxianName.MouseEnter += new EventHandler(this.lbquanxianName_MouseEnter);
            // 
            // hdqianxianName
            // 
            this.hdqianxianName.AutoSize = true;
            this.hdqianxianName.ForeColor = Color.Transparent;
            this.hdqianxianName.Location = new Point(89, 10);
            this.hdqianxianName.Name = "hdqianxianName";
            this.hdqianxianName.Size = new Size(41, 12);
            this.hdqianxianName.TabIndex = 2;
            this.hdqianxianName.Text = "label2";
            this.hdqianxianName.Visible = false;
            // 
            // linkXiangqing
            // 
            this.linkXiangqing.ActiveLinkColor = SystemColors.ActiveCaption;
            this.linkXiangqing.AutoSize = true;
            this.linkXiangqing.LinkColor = Color.FromArgb(111, 184, 6);
            this.linkXiangqing.Location = new Point(159, 10);
            this.linkXiangqing.Name = "linkXiangqing";
            this.linkXiangqing.Size = new Size(29, 12);
            this.linkXiangqing.TabIndex = 3;
            this.linkXiangqing.TabStop = true;
            this.linkXiangqing.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkXiangqing_LinkClicked);
            // 
            // lbXiangxineirong
            // 
            this.lbXiangxineirong.AutoSize = true;
            this.lbXiangxineirong.ForeColor = Color.Gray;
            this.lbXiangxineirong.Location = new Point(31, 31);
            this.lbXiangxineirong.Name = "lbXiangxineirong";
            this.lbXiangxineirong.Size = new Size(41, 12);
            this.lbXiangxineirong.TabIndex = 4;
            this.lbXiangxineirong.Text = "label3";
            // 
            // Ucquanxian
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lbXiangxineirong);
            this.Controls.Add(this.linkXiangqing);
            this.Controls.Add(this.hdqianxianName);
            this.Controls.Add(this.lbquanxianName);
            this.Controls.Add(this.picJingao);
            this.Name = "Ucquanxian";
            this.Size = new Size(200, 30);
            ((ISupportInitialize)(this.picJingao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Winform显示


        public void linkXiangqing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's own text holds the toggle state; the expand wording means the control is
            // collapsed.
            if (linkXiangqing.Text == StaticConstantWordage.UX_linkXiangqing)
            {
                SetLinkLabe(StaticConstantWordage.UX_linkPackup);
                // Lines are counted from the displayed text, which includes the inserted "\r\n"
                // pairs. A 30-character input shows 34 characters: 34 / 13 = 2 remainder 8, so 3
                // lines and a height of 35 + 12 * 3 = 71.
                int iLine = lbXiangxineirong.Text.Length % wordCount;
                int iLength = lbXiangxineirong.Text.Length / wordCount;
                if (iLine != 0)
                {
                    iLength++;
                }
                this.Height = 35 + lineHeigth * (iLength);
            }
            else
            {
                SetLinkLabe(StaticConstantWordage.UX_linkXiangqing);
                this.Height = 30;
            }
        }

        public void SetHdqianxianName(string hdquanxian)
        {
            hdqianxianName.Text = hdquanxian;
        }

        /// <summary>
        /// A 12-character name keeps its first 9 characters plus "...". The full text for the
        /// tooltip comes from SetHdqianxianName.
        /// </summary>
        public void Setlabel(string labelName)
        {
            if (labelName.Length > maxLength)
            {
                lbquanxianName.Text = labelName.Substring(0, maxLength) + "...";
            }
            else
            {
                lbquanxianName.Text = labelName;
            }
        }
        public void SetLinkLabe(string message)
        {
            linkXiangqing.Text = message;
        }
        public void SetTextBox(string str)
        {
            
            // A 30-character string gives 30 / 13 = 2 remainder 4, so 3 chunks of 13, 13 and 4
            // characters. Every chunk except the last ends with "\r\n". An empty string gives zero
            // chunks and an empty label.
            int iLine = 0;
            int iLength = 0;
            string wordtwo = "";
            iLine = str.Length  % wordCount;
            iLength = str.Length / wordCount;
            if (iLine!=0)
            {
                iLength++;
            }
            
            for (int i = 0; i < iLength; i++)
            {
                if (i == iLength - 1)
                {
                    wordtwo += str.Substring(i * wordCount, str.Length - i * wordCount);
                }
                else
                {
                    wordtwo = wordtwo + str.Substring(i * wordCount, wordCount) + "\r\n";
                }
            }
            lbXiangxineirong.Text = wordtwo;
        }

        /// <summary>
        /// Passing false hides the icon and turns the name gray; passing true does not restore the
        /// colour.
        /// </summary>
        public void SetWrnStatus(bool statusBool, Bitmap bmpwarning)
        {
            if (statusBool)
            {
                picJingao.Visible = true;
                picJingao.Image = bmpwarning;
            }
            else
            {
                picJingao.Visible = false;
                lbquanxianName.ForeColor = Color.Gray;
            }
        }
        #endregion

        /// <summary>
        /// 进入名词标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbquanxianName_MouseEnter(object sender, EventArgs e)
        {
            // Shows the hidden label's full name, anchored to the truncated label.
            tooltip.Show(hdqianxianName.Text, lbquanxianName);
        }

        private void lbquanxianName_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(lbquanxianName);
        }
    }
}
