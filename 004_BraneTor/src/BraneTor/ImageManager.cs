using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarviLin;

namespace BraneTor
{
    /// <summary>
    /// 图片管理：左侧相册目录，右侧缩略图
    /// </summary>
    public partial class ImageManager : OpaqueForm
    {
        /// <summary>
        /// 手机上的相册目录 → 目录中的图片
        /// </summary>
        Dictionary<string, ImageDic> ImageDiclist = new Dictionary<string, ImageDic>();

        public ImageManager()
        {
            InitializeComponent();
        }

        private void ImageManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.TB_AddImage.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_DownLoadFile.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            this.ListV_Image.VBar = this.vScrollBar_Items;
            this.vScrollBar_Items.SetDefaultImage();
        }
    }
}
