using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NewControls;

namespace BraneTor
{
    /// <summary>
    /// 自带竖直滚动条被隐藏、由外部 VScrollBarEx 控制滚动的列表
    /// </summary>
    public class AdvancedListView : ListView
    {
        /// <summary>
        /// 与列表同步的外部滚动条
        /// </summary>
        public VCustomScrollBar.VScrollBarEx VBar { get; set; }

        /// <summary>
        /// 列表自身竖直滚动条的当前状态
        /// </summary>
        public Win32.SCROLLINFO tvImageListScrollInfo
        {
            get { return Win32.TvImageListScrollInfo(this.Handle); }
        }

        /// <summary>
        /// 隐藏列表自身的滚动条，内容超出时改由 VBar 显示
        /// </summary>
        public void HideScrollBar()
        {
            Win32.ShowScrollBar(this.Handle, (int)Win32.ScrollBarDirection.SB_BOTH, false);
            if (VBar != null)
            {
                Win32.SCROLLINFO sc = tvImageListScrollInfo;
                VBar.Minimum = sc.nMin;
                VBar.Maximum = sc.nMax;
                VBar.Visible = sc.nMax > 0 && sc.nMax >= sc.nPage && sc.nPage > 0;
            }
        }

        /// <summary>
        /// 滚动到竖直位置 value
        /// </summary>
        public void ScrollV(int value)
        {
            Win32.SCROLLINFO sc = tvImageListScrollInfo;
            Win32.SendMessage(new HandleRef(this, this.Handle), (uint)Win32.ListViewMessages.LVM_SCROLL, IntPtr.Zero, (IntPtr)(value - sc.nPos));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.IsHandleCreated)
            {
                HideScrollBar();
            }
        }
    }
}
