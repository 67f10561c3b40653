/*
 * Builds a borderless 540x200 form with a stretched background image. It places a
 * ShowDialogMessage on top, carrying the upload-video text and the loading image and titled with
 * the VC title text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using AdbTools;

namespace VideoConverter
{
    public class messageFrom : Form
    {
        public messageFrom()
        {
            this.BackgroundImage = ImagePath.bgImage;
            InitializeComponent();
            ShowDialogMessage sdm = new ShowDialogMessage(StaticConstantWordage.VC_Is_upload_video, ImagePath.LoadingImage, false);
            sdm.Anchor = AnchorStyles.None;
            sdm.BackColor = Color.Transparent;
            sdm.Size = new Size(540, 200);
            sdm.TitleMessage = StaticConstantWordage.VC_sdm_TitleMessage;
            // Both sizes are 540x200 here, so each centering term is (540 - 540) / 2 = 0. The
            // child therefore takes the form's Location at this moment.
            sdm.Location = new Point(Location.X + (this.Width - sdm.Width) / 2, Location.Y + (this.Height - sdm.Height) / 2);
            this.Controls.Add(sdm);
            sdm.BringToFront();
            this.Refresh();
        }

        private System.ComponentModel.IContainer components;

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
            this.SuspendLayout();
            // 
            // messageFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(540, 200);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "messageFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "messageFrom";
            this.ResumeLayout(false);

        }
    }
}
