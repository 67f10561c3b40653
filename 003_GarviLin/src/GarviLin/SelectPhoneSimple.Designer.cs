namespace GarviLin
{
    partial class SelectPhoneSimple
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
            this.Pan_List = new System.Windows.Forms.FlowLayoutPanel();
            this.Lab_NoPhone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Pan_List
            // 
            this.Pan_List.AutoScroll = true;
            this.Pan_List.BackColor = System.Drawing.Color.Transparent;
            this.Pan_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_List.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_List.Location = new System.Drawing.Point(0, 0);
            this.Pan_List.Name = "Pan_List";
            this.Pan_List.Size = new System.Drawing.Size(230, 175);
            this.Pan_List.TabIndex = 0;
            this.Pan_List.WrapContents = false;
            // 
            // Lab_NoPhone
            // 
            this.Lab_NoPhone.AutoSize = true;
            this.Lab_NoPhone.BackColor = System.Drawing.Color.Transparent;
            this.Lab_NoPhone.Location = new System.Drawing.Point(3, 3);
            this.Lab_NoPhone.Name = "Lab_NoPhone";
            this.Lab_NoPhone.TabIndex = 1;
            this.Lab_NoPhone.Text = "正在查找手机...";
            // 
            // SelectPhoneSimple
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Pan_List);
            this.Pan_List.Controls.Add(this.Lab_NoPhone);
            this.Name = "SelectPhoneSimple";
            this.Size = new System.Drawing.Size(230, 175);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel Pan_List;
        private System.Windows.Forms.Label Lab_NoPhone;
    }
}
