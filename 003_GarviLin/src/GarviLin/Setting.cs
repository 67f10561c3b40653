using System;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 设置窗体：编辑 SettingTools.Configration，确定后保存到 SetConfig.xml
    /// </summary>
    public partial class Setting : Form
    {
        public Setting()
        {
            InitializeComponent();
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            SettingTools st = SettingTools.Configration;
            Tb_Savepath.Text = st.Savepath;
            Tb_AudioSaveDir.Text = st.AudioSaveDir;
            Tb_VedioSaveDir.Text = st.VedioSaveDir;
            Tb_WallPaperSaveDir.Text = st.WallPaperSaveDir;
            Tb_EBookSaveDir.Text = st.EBookSaveDir;
            Rb_Ask.Checked = st.CloseToClose == CloseType.Nothing;
            Rb_Hide.Checked = st.CloseToClose == CloseType.Hide;
            Rb_Close.Checked = st.CloseToClose == CloseType.Close;
            Cb_Rinstall.Checked = st.Rinstall;
            Cb_SetProxy.Checked = st.SetProxy;
            Tb_ProxyServer.Text = st.ProxyServer;
            Tb_ProxyPort.Text = st.ProxyPort;
            Tb_ProxyUser.Text = st.ProxyUser;
            Tb_ProxyPassPort.Text = st.ProxyPassPort;
            Cb_SetProxy_CheckedChanged(null, EventArgs.Empty);
        }

        private void Cb_SetProxy_CheckedChanged(object sender, EventArgs e)
        {
            Tb_ProxyServer.Enabled = Tb_ProxyPort.Enabled = Tb_ProxyUser.Enabled = Tb_ProxyPassPort.Enabled = Cb_SetProxy.Checked;
        }

        private void But_Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = Tb_Savepath.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    Tb_Savepath.Text = fbd.SelectedPath;
                }
            }
        }

        private void But_OK_Click(object sender, EventArgs e)
        {
            SettingTools st = SettingTools.Configration;
            st.Savepath = Tb_Savepath.Text;
            st.AudioSaveDir = Tb_AudioSaveDir.Text;
            st.VedioSaveDir = Tb_VedioSaveDir.Text;
            st.WallPaperSaveDir = Tb_WallPaperSaveDir.Text;
            st.EBookSaveDir = Tb_EBookSaveDir.Text;
            if (Rb_Hide.Checked)
                st.CloseToClose = CloseType.Hide;
            else if (Rb_Close.Checked)
                st.CloseToClose = CloseType.Close;
            else
                st.CloseToClose = CloseType.Nothing;
            st.Rinstall = Cb_Rinstall.Checked;
            st.SetProxy = Cb_SetProxy.Checked;
            st.ProxyServer = Tb_ProxyServer.Text;
            st.ProxyPort = Tb_ProxyPort.Text;
            st.ProxyUser = Tb_ProxyUser.Text;
            st.ProxyPassPort = Tb_ProxyPassPort.Text;
            st.SaveSetting();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
