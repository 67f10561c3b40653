/*
 * Holds one task's settings and state in public fields: file and error type, operation type,
 * client and local paths, target resolution, the ListViewItem showing it, finished/failed/retry
 * flags, and download details such as url, picture, name, id, package name and install type.
 * DownLoadMode has no members besides its empty constructor.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using clsMCIPlay;
using AdbTools;
using GarviLin;


namespace TaskManager
{
    public class OperateInfo
    {
        public OperateInfo() { }
        public  FileType ft;
        public ErrorType et;
        public OperateType type;
        public string clientPath;
        public string localPath;
        public ProcWithWord pWord;
        public int XResolution;
        public int YResolution;
        public ListViewItem lvi;
        public bool isFinished;
        public bool isFailed;
        public bool isRetry;
        //文件下载地址
        public string url;
        //图片地址
        public string pic;
        //游戏名称
        public string name;
        /// <summary>
        /// A second FileType field, separate from ft.
        /// </summary>
        public FileType Class;
        //下载软件之后还装不装
        public bool GoOnWorking;
        /// <summary>
        /// 游戏id 
        /// </summary>
        public string sid;
        /// <summary>
        /// 取消下载
        /// </summary>
        public bool isDownLoadCancel;
        public string downType;
        public string apkName;
        /// <summary>
        /// 用于一键安装的软件类型
        /// </summary>
        public string softType;
    }

    public class DownLoadMode
    {
        public DownLoadMode() {}
    }
}
