using System;
using System.Windows.Forms;
using GarviLin;

namespace BraneTor
{
    /// <summary>
    /// 音乐视频管理：左侧音乐/视频，右侧列表与播放器
    /// </summary>
    public partial class SoundManager : OpaqueForm
    {
        public SoundManager()
        {
            InitializeComponent();
        }

        private void SoundManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.TB_Add.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            this.TB_Music.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
            this.TB_Music.SelectedState = 3;
            this.TB_Video.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
            this.TB_Video.SelectedState = 3;
            this.TB_Music.Beselect = true;
        }
    }
}
