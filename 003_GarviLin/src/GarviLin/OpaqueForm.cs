using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// 主窗体各页面的基类：带一层遮罩 mop，弹出对话框时盖住页面
    /// </summary>
    public partial class OpaqueForm : Form
    {
        public MyOpaqueLayer mop;

        public OpaqueForm()
        {
            InitializeComponent();
        }
    }
}
