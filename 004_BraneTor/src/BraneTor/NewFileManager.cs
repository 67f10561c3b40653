using System;
using System.Windows.Forms;
using GarviLin;

namespace BraneTor
{
    /// <summary>
    /// 文件管理：左侧手机目录树，右侧文件列表
    /// </summary>
    public partial class NewFileManager : OpaqueForm
    {
        public NewFileManager()
        {
            InitializeComponent();
        }

        private void NewFileManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.TB_Import.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_NewDir.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rename.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
        }
    }
}
