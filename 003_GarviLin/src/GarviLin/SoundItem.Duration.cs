namespace GarviLin
{
    public partial class SoundItem
    {
        /// <summary>
        /// 时长的文字（hh:mm:ss），构造时算出
        /// </summary>
        public string Duration
        {
            get { return Lab_Time.Text; }
        }
    }
}
