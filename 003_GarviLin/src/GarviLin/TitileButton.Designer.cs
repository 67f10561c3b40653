namespace GarviLin
{
    partial class TitileButton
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
            this.SuspendLayout();
            // 
            // TitileButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TitileButton";
            this.Size = new System.Drawing.Size(75, 25);
            this.ResumeLayout(false);
        }
    }
}
