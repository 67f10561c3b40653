using System;
using System.Windows.Forms;
using GarviLin;

namespace BraneTor
{
    /// <summary>
    /// 软件管理：左侧按类型切换，右侧为软件列表
    /// </summary>
    public partial class SoftManager : OpaqueForm
    {
        public SoftManager()
        {
            InitializeComponent();
        }

        private void SoftManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.TB_Install.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_UnInstall.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            foreach (TitileButton tb in new TitileButton[] { TB_User, TB_System, TB_Update, TB_Move })
            {
                tb.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
                tb.SelectedState = 3;
            }
            TB_Nav_Click(TB_User, EventArgs.Empty);
        }

        /// <summary>
        /// 左侧导航：用户软件、系统软件、可更新、可移动
        /// </summary>
        private void TB_Nav_Click(object sender, EventArgs e)
        {
            foreach (TitileButton tb in new TitileButton[] { TB_User, TB_System, TB_Update, TB_Move })
            {
                tb.Beselect = tb == sender;
                tb.Invalidate();
            }
            if (sender == TB_User)
                this.softListControl1.SetSoftListType("User");
            else if (sender == TB_System)
                this.softListControl1.SetSoftListType("System");
            else if (sender == TB_Update)
                this.softListControl1.SetSoftListType("Update");
            else
                this.softListControl1.SetSoftListType("Move");
        }
    }
}
