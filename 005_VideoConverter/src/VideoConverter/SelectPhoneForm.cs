/*
 * Lets the user pick an Android client, then prepares it off the UI thread. The Load handler fills
 * selectPhoneSimple1. OK takes the first selected client, shows the loading picture and message,
 * and starts a worker thread. That thread copies the client into static AdbHelper fields, runs
 * InstallJalletoPc and ForwardPort, and closes the form through BeginInvoke. Callers read the
 * choice from Selectedadc once the form has closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AdbTools;
using GarviLin;
using System.Threading;

namespace VideoConverter
{
    public class SelectPhoneForm : Form
    {
        public SelectPhoneForm()
        {
            InitializeComponent();
            But_Ok.Text = StaticConstantWordage.Com_Confirm;
            Lab_Message.Text = StaticConstantWordage.FFM_Lab_Message;
            this.label1.Text = StaticConstantWordage.AI_Title;
            this.Text = StaticConstantWordage.AI_Title;
        }

        private void SelectPhoneForm_Load(object sender, EventArgs e)
        {
            selectPhoneSimple1.CheckOrRadio = false;
            selectPhoneSimple1.GetClient();
            Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage,16);
            this.BackgroundImage = StaticImageTools.MinForm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Written on the UI thread by the button handlers and read by the worker thread in
        /// ConnetPhone.
        /// </summary>
        private AnDroidClient selectedadc;

        public AnDroidClient Selectedadc
        {
            get { return selectedadc; }
            set { selectedadc = value; }
        }

        private void But_Canle_Click(object sender, EventArgs e)
        {
            selectedadc = null;
            this.Close();
        }

        private void But_Ok_Click(object sender, EventArgs e)
        {
            // A null selection does nothing and leaves the form open. An empty list closes the
            // form without changing selectedadc.
            if (selectPhoneSimple1.SelectedAndroidClient != null)
            {
                if (selectPhoneSimple1.SelectedAndroidClient.Count > 0)
                {
                    // Only the first entry is used, even if more are selected.
                    selectedadc = selectPhoneSimple1.SelectedAndroidClient[0];
                    Pb_Loading.Show();
                    Lab_Message.Show();
                    this.Refresh();
                    // The install and port forwarding run on this thread so the loading indicator
                    // stays drawn. IsBackground keeps the thread from holding the process open on
                    // exit.
                    Thread thread = new Thread(ConnetPhone);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                    this.Close();
            }
        }
        private void ConnetPhone()
        {
            // Guards against a null client, which the OK handler itself never passes.
            if (selectedadc == null)
                return;
            AdbHelper.selectedadc = selectedadc;
            AdbHelper.iffindClient = true;
            AdbHelper.InstallJalletoPc();
            // 端口转发到本机，手机端服务经 127.0.0.1 访问
            AdbHelper.hostName = "127.0.0.1";
            AdbHelper.ForwardPort();
            try
            {
                // Close must run on the UI thread, so it is queued with BeginInvoke. The catches
                // cover a form that was already disposed or has no window handle.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        private void Tb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPhoneForm));
            this.But_Ok = new System.Windows.Forms.Button();
            this.selectPhoneSimple1 = new GarviLin.SelectPhoneSimple();
            this.Pb_Loading = new System.Windows.Forms.PictureBox();
            this.Lab_Message = new System.Windows.Forms.Label();
            this.Tb_Close = new GarviLin.TitileButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Loading)).BeginInit();
            this.SuspendLayout();
            // 
            // But_Ok
            // 
            this.But_Ok.Location = new System.Drawing.Point(245, 213);
            this.But_Ok.Name = "But_Ok";
            this.But_Ok.Size = new System.Drawing.Size(61, 23);
            this.But_Ok.TabIndex = 1;
            this.But_Ok.UseVisualStyleBackColor = true;
            this.But_Ok.Click += new System.EventHandler(this.But_Ok_Click);
            // 
            // selectPhoneSimple1
            // 
            this.selectPhoneSimple1.BackColor = System.Drawing.Color.Transparent;
            this.selectPhoneSimple1.CheckOrRadio = false;
            this.selectPhoneSimple1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.selectPhoneSimple1.Location = new System.Drawing.Point(10, 34);
            this.selectPhoneSimple1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectPhoneSimple1.Name = "selectPhoneSimple1";
            this.selectPhoneSimple1.SelectedAndroidClient = null;
            this.selectPhoneSimple1.Size = new System.Drawing.Size(230, 175);
            this.selectPhoneSimple1.TabIndex = 2;
            // 
            // Pb_Loading
            // 
            this.Pb_Loading.BackColor = System.Drawing.Color.Transparent;
            this.Pb_Loading.ErrorImage = null;
            this.Pb_Loading.Image = ((System.Drawing.Image)(resources.GetObject("Pb_Loading.Image")));
            this.Pb_Loading.Location = new System.Drawing.Point(6, 217);
            this.Pb_Loading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pb_Loading.Name = "Pb_Loading";
            this.Pb_Loading.Size = new System.Drawing.Size(120, 18);
            this.Pb_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Pb_Loading.TabIndex = 34;
            this.Pb_Loading.TabStop = false;
            this.Pb_Loading.Visible = false;
            // 
            // Lab_Message
            // 
            this.Lab_Message.AutoSize = true;
            this.Lab_Message.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Lab_Message.ForeColor = System.Drawing.Color.DarkRed;
            this.Lab_Message.Location = new System.Drawing.Point(139, 217);
            this.Lab_Message.Name = "Lab_Message";
            this.Lab_Message.Size = new System.Drawing.Size(92, 17);
            this.Lab_Message.TabIndex = 33;
            this.Lab_Message.Visible = false;
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = System.Drawing.Color.Transparent;
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = 0;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = System.Drawing.Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new System.Drawing.Point(294, 7);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new System.Drawing.Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 52;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new System.Drawing.Point(0, 0);
            this.Tb_Close.UnableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.Tb_Close.Click += new System.EventHandler(this.Tb_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(7, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 53;
            // 
            // SelectPhoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 240);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.Pb_Loading);
            this.Controls.Add(this.Lab_Message);
            this.Controls.Add(this.selectPhoneSimple1);
            this.Controls.Add(this.But_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPhoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectPhoneForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Pb_Loading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button But_Ok;
        private GarviLin.SelectPhoneSimple selectPhoneSimple1;
        private System.Windows.Forms.PictureBox Pb_Loading;
        private System.Windows.Forms.Label Lab_Message;
        private GarviLin.TitileButton Tb_Close;
        private System.Windows.Forms.Label label1;
    }
}
