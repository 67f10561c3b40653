using System.Collections.Generic;

namespace GarviLin
{
    public partial class SoundListControl
    {
        /// <summary>
        /// SoundItem 行里勾选的歌曲
        /// </summary>
        public List<SoundItem> Checkedlist = new List<SoundItem>();
        /// <summary>
        /// 只勾选一首时就是那一首，否则为 null
        /// </summary>
        public SoundItem SelectedItem;
        /// <summary>
        /// 鼠标经过、显示着播放按钮的那一行
        /// </summary>
        public SoundItem readtoplayitem;
    }
}
