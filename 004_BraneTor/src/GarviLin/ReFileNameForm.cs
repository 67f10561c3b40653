using System;
using System.Windows.Forms;
using AdbTools;
using System.IO;
namespace GarviLin
{
    public partial class ReFileNameForm : Form
    {
        private string oldpath;

        public string Oldpath
        {
            get { return oldpath; }
            set { oldpath = value; }
        }
        private char[] bitd = new char[] { '\\', '/', ':', '*', '?', '<', '>', '|', ' ' };
        private string nowpath;
        private bool ifclose = false;
        public ReFileNameForm(string _oldpath)
        {
            InitializeComponent();
            oldpath = _oldpath;
            this.Lab_oldpath.Text = Path.GetFileName(oldpath);
            this.But_CreatDir.Focus();
        }
        public string Nowpath
        {
            get { return nowpath; }
            set { nowpath = value; }
        }

        private void But_CreatDir_Click(object sender, EventArgs e)
        {
            string dirname = this.TB_DirName.Text;
            if (dirname.IndexOfAny(bitd) > -1)
            {
                MessageBox.Show("文件夹名称其中不能包含“\\/*:?<>| 或空格”等字符","异常");
                return;
            }
            // GetDirectoryName turns '/' into '\' on Windows, so the next line restores device
            // separators. For example, "/sdcard/a.txt" renamed to "b.txt" gives "\sdcard/b.txt",
            // then "/sdcard/b.txt".
            nowpath = Path.GetDirectoryName(oldpath) + "/" + this.TB_DirName.Text;
            nowpath = nowpath.Replace('\\', '/');
            string responstr = "Rename:" + oldpath + ":" + nowpath;
            AdbHelper.Connect(AdbTools.AdbHelper.hostName, ref responstr, 2000);
            this.Close();
            
        }
        public bool Ifclose
        {
            get { return ifclose; }
            set { ifclose = value; }
        }
        private void But_CloseForm_Click(object sender, EventArgs e)
        {
            // Ifclose stays false when the rename is sent, so the caller can tell a cancel from a
            // confirmed rename.
            ifclose = true;
            this.Close();
        }
    }
}
