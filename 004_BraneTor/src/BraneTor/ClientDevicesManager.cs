/*
 * Shows a driver-install dialog for a selected phone, downloads the matching driver on a
 * background thread and installs it. Show stores the device, calls NewDevice to build a fresh
 * DownloadThread wired to the progress and completion callbacks, and raises the overlay mo, so mo
 * must be assigned before Show is called. The install button starts NewThreadDownLoadDriver, which
 * looks up the driver, builds drivepath and driveDir, and either reuses a file already on disk or
 * starts the download. DownloadCompleteCallback writes the bytes, unzips when needed and installs;
 * InstalledCallback stores the result in success and closes the dialog when installation worked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarviLin;
using WebDownload;
using System.IO;
using static GarviLin.SelectPhone;
using System.Threading;
namespace BraneTor
{
    public partial class ClientDevicesManager : UserControl
    {
        private string drivepath = string.Empty;
        private string driveDir = string.Empty;
        public ClientDevicesManager()
        {
            InitializeComponent();
            // With Opaque and AllPaintingInWmPaint the background is not erased first, so
            // OnPaint's full-size image is the only background that gets drawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            this.CreateControl();
            TB_Close.UpdateImage(StaticImageTools.BoxCloseImage,22);
            Tb_Install.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Install.ForeColor = Color.White;
            Tb_Install.DrawText = "确定";
            Tb_Install.Textpoint = new Point(30,4);
            TB_Cenel.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            TB_Cenel.ForeColor = Color.White;
            TB_Cenel.DrawText = "取消";
            TB_Cenel.Textpoint = new Point(30,4);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT 

                return cp;
            }
        }

        /// <summary>
        /// Set by Show; InstanceID is sent to the driver lookup and names the driver folder, while
        /// sid and devicename are shown in labels.
        /// </summary>
        private GarviLin.SelectPhone.picDeviceInfo usbDeviceProperties;

        //usb设备信息
        public GarviLin.SelectPhone.picDeviceInfo UsbDeviceProperties
        {
            get
            {
                return usbDeviceProperties;
            }
            set
            {
                usbDeviceProperties = value;
            }
        }
        //加载窗体设置信息
        private void ClientDevicesManager_Load(object sender, EventArgs e)
        {
            // Appends to the label's current text, giving the prefix followed by "sid-devicename";
            // Show resets the prefix first.
            this.Lab_aaaaa.Text = this.Lab_aaaaa.Text + " " + usbDeviceProperties.sid + "-" + usbDeviceProperties.devicename;
        }

        private bool ifShowLinkHelpMessage = false;

        /// <summary>
        /// The two sizes match the two background images that OnPaint crops, 670x390 and 540x200.
        /// </summary>
        public bool IfShowLinkHelpMessage
        {
            get { return ifShowLinkHelpMessage; }
            set
            {
                ifShowLinkHelpMessage = value;
                if (ifShowLinkHelpMessage)
                {
                    this.Size = new Size(670, 390);
                }
                else 
                {
                    this.Size = new Size(540, 200);
                }
            }
        }

        //绘制背景
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制长宽高合适的区域背景图片
            if (ifShowLinkHelpMessage)
            {
                // Source and destination rectangles are equal, so the image is drawn 1:1 from the
                // top-left corner and cropped to the control size.
                e.Graphics.DrawImage(new Bitmap(Application.StartupPath + "/images/Box/big_.png"), new Rectangle(0, 0, 670, 390), new Rectangle(0, 0, 670, 390), GraphicsUnit.Pixel);

            }
            else
            {
                e.Graphics.DrawImage(new Bitmap(Application.StartupPath + "/images/Box/little.png"), new Rectangle(0, 0, 540, 200), new Rectangle(0, 0, 540, 200), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The signature matches DownloadProgressHandler so the method can re-invoke itself through
        /// Invoke.
        /// </summary>
        private void DownloadProgressCallback(int bytesSoFar, int totalBytes)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // Called on the download thread: the bar is set on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DownloadProgressHandler(DownloadProgressCallback), bytesSoFar, totalBytes);
                return;
            }
            // A total of -1 means the size is unknown, so the bar is hidden. Example: 512 of 2048
            // bytes sets Sum to 2048 and NowIndex to 512, a quarter-full bar.
            if (totalBytes != -1)
            {
                progressBar.Sum=totalBytes;
                progressBar.NowIndex = bytesSoFar;
            }
            else
            {
                progressBar.Visible = false;
            }
        }

        /// <summary>
        /// Reached two ways: from dl when a download ends, and directly from
        /// NewThreadDownLoadDriver with (null, true) when the driver file already exists, in which
        /// case nothing is written and installation uses the file on disk.
        /// </summary>
        private void DownloadCompleteCallback(byte[] dataDownloaded, bool isOk)
        {
            if (dataDownloaded != null)
            {
                if (isOk)
                {
                    // FileMode.Create replaces any earlier file at drivepath.
                    BinaryWriter writer = new BinaryWriter(new FileStream(drivepath, FileMode.Create));
                    writer.Write(dataDownloaded);
                    writer.Flush();
                    writer.Close();
                }
            }
            else if (!isOk)
            {
                this.Invoke((MethodInvoker)delegate { Lab_Install.Text = "下载失败！"; });
                return;
            }

            // This runs on the download thread (or the lookup thread): labels change on the UI thread.
            this.Invoke((MethodInvoker)delegate { Lab_Install.Text = "正在安装驱动，可能需要几分钟，请耐心等候..."; });
         
            // The bar is forced to full even when no download took place.
            this.progressBar.NowIndex = this.progressBar.Sum;
            this.Invoke(new EventHandler(CompleteCallback));

            DriverInstaller driverInstaller = new DriverInstaller();
            // A zip is extracted into driveDir, a folder named after the zip; any other file
            // already sits in driveDir, the InstanceID folder, so Install gets that folder
            // directly.
            if (Path.GetExtension(drivepath).ToLower().Equals(".zip"))
            {
                string ps=string.Empty;
                if (AdbTools.ZipClass.UnZipFile(drivepath, driveDir, out ps))
                {
                    installed = driverInstaller.Install(driveDir);

                }
                else
                {
                    // installed is not assigned here; InstalledCallback still runs and reports
                    // from its current value.
                    this.Invoke((MethodInvoker)delegate { Lab_Install.Text = "解压失败,请检查您是否有管理员权限"; });
                }
            }
            else
            {
                installed = driverInstaller.Install(driveDir);
            }
            this.Invoke(new EventHandler(InstalledCallback));
        }

        private void CompleteCallback(Object o, EventArgs e)
        {
            Lab_Install.Visible = true;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. On success it calls But_Cenel_Click, which hides
        /// the dialog and overlay; on failure the dialog stays open with the message.
        /// </summary>
        private void InstalledCallback(Object o, EventArgs e)
        {
            if (installed)
            {
                Lab_Install.Text = "安装结束";
                success = true;
                
                But_Cenel_Click(this, new EventArgs());
            }
            else
            {
                Lab_Install.Text = "安装失败";
                success = false;
            }
            
        }

        /// <summary>
        /// The worker is a background thread, so it does not keep the process alive; the UI
        /// switches from device info to the download view right away.
        /// </summary>
        private void But_DownDevices_Click(object sender, EventArgs e)
        {
            Lab_Install.Text = "正在下载驱动可能需要几分钟";
            ThreadDownLoadDriver = new Thread(NewThreadDownLoadDriver);
            ThreadDownLoadDriver.IsBackground = true;
            ThreadDownLoadDriver.Start();
            Pan_Deviceinfo.Visible = false;
            this.Tb_Install.Visible = false;
            this.TB_Cenel.Visible = false;
            progressBar.NowIndex = 0;
            progressBar.Visible = true;
            Lab_DownLoad.Visible = true;
            Lab_Install.ForeColor = Color.FromArgb(135,135,135);
        }
        private Thread ThreadDownLoadDriver = null;
        private void NewThreadDownLoadDriver()
        {
           
            try
            {
                // The lookup returns the string "false" when no driver exists for this InstanceID;
                // otherwise its file name part becomes the saved file's name.
                string download = dl.GetDriverZip(System.Configuration.ConfigurationManager.AppSettings["DriverUrl"], usbDeviceProperties.InstanceID);
                if (download.Equals("false"))
                {
                    linkedUrl = false;
                    this.Invoke(new EventHandler(LinkUrl));
                    return;
                }
                // Example: InstanceID "ABC" and a result ending in "drv.zip" give drivepath
                // Savepath\Driver\ABC\drv.zip and driveDir Savepath\Driver\ABC\drv.
                drivepath = GarviLin.SettingTools.Configration.Savepath+"\\Driver\\" + usbDeviceProperties.InstanceID + "\\" + Path.GetFileName(download);//驱动保存路径
                if (Path.GetExtension(drivepath).ToLower().Equals(".zip"))
                {
                    //保存解压路径
                    driveDir = GarviLin.SettingTools.Configration.Savepath + "\\Driver\\" + usbDeviceProperties.InstanceID + "\\" + Path.GetFileNameWithoutExtension(download) + "";
                }
                else
                {

                    driveDir = GarviLin.SettingTools.Configration.Savepath + "\\Driver\\" + usbDeviceProperties.InstanceID + "";
                }
               
                // The folder must exist before dl is given the save path to write into.
                Directory.CreateDirectory(Path.GetDirectoryName(drivepath));
                dl.SetSavePath(drivepath);
                linkedUrl = true;

            }
            catch (System.Exception)
            {
                linkedUrl = false;
            }
            // Still checked after an exception; drivepath is empty after NewDevice unless set
            // above, so File.Exists is false then.
            if (File.Exists(drivepath))
            {
                DownloadCompleteCallback(null, true);
            }
            else
            {
                this.Invoke(new EventHandler(LinkUrl));
                if(linkedUrl)
                {
                    // Clears the stop flag that But_Cenel_Click sets to true, before starting the
                    // download.
                    dl.SetDownloadCloseFlg(false);
                    dl.Download();//下载驱动
                }
            }
            
        }
        /// <summary>
        /// Picks one of two layouts by linkedUrl: the download panel, or the warning icon with a
        /// red message and the download panel hidden.
        /// </summary>
        private void LinkUrl(Object o, EventArgs e)
        {
            if (linkedUrl)
            {
                pictureBox1.Hide();
                Lab_Install.Location = new Point(124, 65);
                Lab_Install.TextAlign = ContentAlignment.MiddleCenter;
                Lab_Install.Text = "正在下载驱动可能需要几分钟";
                this.Panel_DownLoad.Show();
            }
            else
            {
                pictureBox1.Show();
                
                Lab_Install.Location = new Point(173, 93);
                Lab_Install.TextAlign = ContentAlignment.MiddleLeft;
                Lab_Install.Text = "暂时没有对应此型号的手机驱动！";
                this.Lab_Install.ForeColor = System.Drawing.Color.FromArgb(191, 47, 0);
                this.Panel_DownLoad.Hide();
            }
        }

        public bool Success
        {
            get
            {
                return success;
            }
            set
            {
                success = value;
            }
        }

        bool linkedUrl = false;
        bool success = false;//是否成功
        /// <summary>
        /// Called by the cancel button and by InstalledCallback after a successful install. It
        /// restores the device-info view for the next Show, aborts the worker if one was started,
        /// tells dl to stop, and hides the overlay and the dialog.
        /// </summary>
        private void But_Cenel_Click(object sender, EventArgs e)
        {
            this.Lab_Pid.Visible = true;
            this.label2.Visible = true;
            Pan_Deviceinfo.Visible = true;
            if (this.ThreadDownLoadDriver != null)
            {
                ThreadDownLoadDriver.Abort();
            }
            if (dl != null)
            {
                dl.SetDownloadCloseFlg(true);
            }
            mo.Hide();
            this.Hide();
        }

        public GarviLin.MyOpaqueLayer mo;
        /// <summary>
        /// Overloads Control.Show; it prepares a fresh downloader through NewDevice before the
        /// dialog and overlay appear, and needs mo to be non-null.
        /// </summary>
        public void Show(GarviLin.SelectPhone.picDeviceInfo pdi)
        {
            this.Tb_Install.Visible = true;
            this.TB_Cenel.Visible = true;
            Lab_aaaaa.Text = "您的手机型号为:";
            usbDeviceProperties = pdi;
            NewDevice();

            mo.GetNewBackImage(true);
            this.mo.Show();
            this.mo.BringToFront();
            base.Show();
            this.BringToFront();
            this.Lab_Pid.Text = pdi.devicename;
            this.Invalidate(true);
        }

        private void Tb_Install_Load(object sender, EventArgs e)
        {
            this.pictureBox1.Image = StaticImageTools.LittleiconsWarning_32;
        }

       

        bool installed = false;//是否安装
        

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each Show gets its own DownloadThread, and the two handlers are attached once to that
        /// new instance.
        /// </summary>
        private void NewDevice()
        {
            this.dl = new DownloadThread();
            // A new phone: the previous phone's driver file is not this one's.
            this.drivepath = string.Empty;
            this.dl.CompleteCallback += new DownloadCompleteHandler(this.DownloadCompleteCallback);
            this.dl.ProgressCallback += new DownloadProgressHandler(this.DownloadProgressCallback);
        }

        private WebDownload.DownloadThread dl;
    }
}
