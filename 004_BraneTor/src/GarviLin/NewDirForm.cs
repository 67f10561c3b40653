using System;
using System.Windows.Forms;

namespace GarviLin
{
    public partial class NewDirForm : Form
    {
        private char[] bitd = new char[]{'\\','/',':','*','?','<','>','|',' '};
        private bool ifclose=false;
        public NewDirForm(string _rootPath)
        {
            InitializeComponent();
            rootPath = _rootPath;
        }
        private void But_CreatDir_Click(object sender, EventArgs e)
        {
            string dirname = TB_DirName.Text;
            // Any listed character, space included, rejects the name; an empty name passes.
            if (dirname.IndexOfAny(bitd)>-1)
            {
                MessageBox.Show("文件夹名称其中不能包含“\\/*:?<>| 或空格”等字符","异常");
                return;
            }
            // For root "/sdcard" and name "abc", this sends "CreatDir:/sdcard/abc".
            string data = "CreatDir:"+rootPath+"/"+TB_DirName.Text;
            // data goes in by ref, and whatever it holds after the call is shown as the device's
            // reply.
            AdbTools.AdbHelper.Connect(AdbTools.AdbHelper.hostName, ref data, 2000);
            MessageBox.Show(data);
            Close();
        }
        /// <summary>
        /// 获取 属性
        /// </summary>
        public bool Ifclose
        {
            get { return ifclose; }
            set { ifclose = value; }
        }
        private string rootPath;
        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value; }
        }

        private void But_CloseForm_Click(object sender, EventArgs e)
        {
            // Only cancelling sets this; creating leaves it false.
            ifclose = true;
            Close();
        }

        private void NewDirForm_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = StaticImageTools.NewFolderBackgroundImage;
        }
    }
}
