using System;
using System.Windows.Forms;

namespace BraneTor
{
    /// <summary>
    /// 关于本软件
    /// </summary>
    public partial class AboutSoftWare : Form
    {
        public AboutSoftWare()
        {
            InitializeComponent();
            this.Lab_Version.Text = "版本: " + Application.ProductVersion;
        }

        private void But_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
