/*
 * A fixed-size sign-in dialog whose labels, button and title take their text from
 * AdbTools.StaticConstantWordage. Pressing the sign-in button copies the user-name box into
 * Username and closes the form.
 */
using System;
using System.Windows.Forms;

namespace GarviLin
{
    public partial class Signin : Form
    {
        public Signin()
        {
            InitializeComponent();
            this.label1.Text = AdbTools.StaticConstantWordage.SG_label1;
            this.label2.Text = AdbTools.StaticConstantWordage.SG_label2;
            this.Link_CreatUer.Text = AdbTools.StaticConstantWordage.SG_Link_CreatUer;
            this.Link_GetPassPort.Text = AdbTools.StaticConstantWordage.SG_Link_GetPassPort;
            this.But_Signin.Text = AdbTools.StaticConstantWordage.MF_Login;
            this.Text = AdbTools.StaticConstantWordage.MF_Login;
        }

        /// <summary>
        /// Only the user-name text is kept, and Username holds it after Close. If the form closes
        /// another way, Username keeps its previous value.
        /// </summary>
        void But_Signin_Click(object sender, EventArgs e)
        {
            username = this.TBox_UserName.Text;
            this.Close();
        }
        private string username;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
    }

}
