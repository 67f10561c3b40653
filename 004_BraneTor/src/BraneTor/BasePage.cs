using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using GarviLin;
using AdbTools;
using USBClassLibrary;

namespace BraneTor
{
    /// <summary>
    /// 首页：选择并连接手机，显示已连接手机的信息
    /// </summary>
    public partial class BasePage : OpaqueForm
    {
        /// <summary>
        /// USB 变化可能同时触发多次查找，查找与连接一次只做一个
        /// </summary>
        private static object lockClient = new object();

        /// <summary>
        /// 正在连接另一部手机时，断开旧手机不清除新选中的手机
        /// </summary>
        private volatile bool connecting = false;

        private ClientDevicesManager cdm;
        private ShowDialogMessage sdm;

        public BasePage()
        {
            InitializeComponent();
            //遮罩层
            this.mop = new MyOpaqueLayer(100, false);
            this.mop.Location = new Point(0, 0);
            this.mop.Dock = DockStyle.Fill;
            this.mop.BackColor = Color.Black;
            this.mop.Of = this;
            this.Controls.Add(mop);
            this.mop.Hide();

            //连接提示
            sdm = new ShowDialogMessage("正在连接设备...", StaticImageTools.LoadingImage, false);
            sdm.BackColor = Color.Transparent;
            sdm.Anchor = AnchorStyles.None;
            sdm.Size = new Size(540, 200);
            sdm.mo = mop;
            sdm.Location = new Point((this.Width - sdm.Width) / 2, (this.Height - sdm.Height) / 2);
            this.Controls.Add(sdm);
            this.sdm.Hide();

            //驱动安装
            cdm = new ClientDevicesManager();
            cdm.Anchor = AnchorStyles.None;
            cdm.BackColor = Color.Transparent;
            cdm.mo = mop;
            cdm.Location = new Point((this.Width - cdm.Width) / 2, (this.Height - cdm.Height) / 2);
            this.Controls.Add(cdm);
            this.cdm.Hide();
            this.cdm.VisibleChanged += new EventHandler(cdm_VisibleChanged);

            this.selectPhone1.SelectPhoneEvent += new SelectPhone.SelectPhoneHandle(selectPhone1_SelectPhoneEvent);
            this.selectPhone1.refreshEvent += new EventHandler(selectPhone1_refreshEvent);
        }

        private void BasePage_Load(object sender, EventArgs e)
        {
            this.selectPhone1.SetDefaultImage();
            this.Panel_OffLine.BackgroundImage = StaticImageTools.USBBackgroundImage;
            this.pic_Phone.Image = StaticImageTools.PhoneNull_BackImage;
            this.TB_Recovery.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            this.TB_Recovery.DrawText = StaticConstantWordage.BP_TB_Recovery;
            this.TB_ChangePhone.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            this.Panel_OffLine.BringToFront();
            //sdm 和 cdm 在构造时已建好句柄（加入首页之前），Mono 不会把它们移到首页上：重新加入一次
            foreach (Control c in new Control[] { sdm, cdm })
            {
                this.Controls.Remove(c);
                this.Controls.Add(c);
            }

            //启动时已插着的手机
            Thread t = new Thread(new ThreadStart(GetClientFromUsb));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 查找 USB 上的手机并列到 SelectPhone 中；拔掉的手机移除，只有一部时自动连接。在后台线程运行。
        /// </summary>
        public void GetClientFromUsb()
        {
            lock (lockClient)
            {
                List<AnDroidClient> clients = AdbHelper.GetClient();

                foreach (SelectPhone.picDeviceInfo pdi in this.selectPhone1.PList.ToArray())
                {
                    if (!clients.Exists(delegate(AnDroidClient c) { return c.AdbId.Equals(pdi.sid); }))
                    {
                        this.selectPhone1.RemoveClient(pdi.sid);
                        if (AdbHelper.iffindClient && AdbHelper.selectedadc != null && AdbHelper.selectedadc.AdbId.Equals(pdi.sid))
                        {
                            //主窗体的 timer1 看到后回到首页并调用 LostClient
                            AdbHelper.iffindClient = false;
                        }
                    }
                }

                foreach (AnDroidClient adc in clients)
                {
                    if (this.selectPhone1.PList.Exists(delegate(SelectPhone.picDeviceInfo p) { return p.sid.Equals(adc.AdbId); }))
                    {
                        continue;
                    }
                    USBClass.DeviceProperties dp = new USBClass.DeviceProperties();
                    dp.DeviceSerialNumber = adc.AdbId;
                    dp.DeviceProduct = adc.Model;
                    dp.InstanceID = adc.AdbId;
                    dp.HardID = string.Empty;
                    dp.DiskName = string.Empty;
                    this.selectPhone1.AddClient(dp, USBClass.CheckIfDriverInstalled(dp.HardID, dp.DeviceSerialNumber) ? ClientType.Normal : ClientType.Offline);

                    //列表中显示手机型号
                    int index = this.selectPhone1.PList.FindIndex(delegate(SelectPhone.picDeviceInfo p) { return p.sid.Equals(adc.AdbId); });
                    if (index >= 0 && !string.IsNullOrEmpty(adc.Model))
                    {
                        SelectPhone.picDeviceInfo pdi = this.selectPhone1.PList[index];
                        pdi.devicename = adc.Model;
                        this.selectPhone1.PList[index] = pdi;
                        this.selectPhone1.RefreshPhoneList();
                    }
                }

                if (!AdbHelper.iffindClient && this.selectPhone1.PList.Count == 1)
                {
                    this.Invoke(new EventHandler(AutoConnect));
                }
            }
        }

        private void AutoConnect(object sender, EventArgs e)
        {
            this.selectPhone1.SetSelectPhoneBackground();
        }

        private void selectPhone1_refreshEvent(object sender, EventArgs e)
        {
            Thread t = new Thread(new ThreadStart(GetClientFromUsb));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 用户选择了手机（或只有一部手机时自动选择）
        /// </summary>
        private void selectPhone1_SelectPhoneEvent(SelectPhone.picDeviceInfo pdi)
        {
            if (pdi.ct == ClientType.Offline)
            {
                //没有驱动
                this.cdm.Show(pdi);
                return;
            }
            if (AdbHelper.iffindClient && AdbHelper.selectedadc != null && AdbHelper.selectedadc.AdbId.Equals(pdi.sid))
            {
                this.Pan_OnLine.BringToFront();
                return;
            }
            this.sdm.ShowDialog();
            Thread t = new Thread(new ParameterizedThreadStart(ConnectClient));
            t.IsBackground = true;
            t.Start(pdi);
        }

        /// <summary>
        /// 驱动安装窗口关闭：安装成功的手机改为正常并连接
        /// </summary>
        private void cdm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.cdm.Visible || !this.cdm.Success)
            {
                return;
            }
            this.cdm.Success = false;
            SelectPhone.picDeviceInfo pdi = this.cdm.UsbDeviceProperties;
            pdi.ct = ClientType.Normal;
            int index = this.selectPhone1.PList.FindIndex(delegate(SelectPhone.picDeviceInfo p) { return p.sid.Equals(pdi.sid); });
            if (index >= 0)
            {
                this.selectPhone1.PList[index] = pdi;
                this.selectPhone1.RefreshPhoneList();
            }
            selectPhone1_SelectPhoneEvent(pdi);
        }

        /// <summary>
        /// 连接手机：选中、端口转发、安装或更新并启动手机端、查找存储卡、读取内存。在后台线程运行。
        /// </summary>
        private void ConnectClient(object o)
        {
            SelectPhone.picDeviceInfo pdi = (SelectPhone.picDeviceInfo)o;
            bool connected = false;
            lock (lockClient)
            {
                try
                {
                    connecting = true;
                    AdbHelper.ChangeSelectedAnDroidClient(pdi.sid);
                    AdbHelper.ClientDiskName = pdi.DiskName;
                    AdbHelper.hostName = IPAddress.Loopback.ToString();
                    AdbHelper.ForwardPort();

                    AdbHelper.GetCurrentClientVersion();
                    if (!AdbHelper.FindApk("com.jalleto") || !AdbHelper.IsLastVersion())
                    {
                        AdbHelper.InstallJalletoPc();
                        AdbHelper.StartElnozoPC();
                    }

                    AdbHelper.FindSdCard();
                    connected = AdbHelper.GETmemory();
                }
                catch
                {
                    connected = false;
                }
                if (connected)
                {
                    AdbHelper.iffindClient = true;
                }
                connecting = false;
            }
            this.Invoke(new EventHandler(ConnectFinished), new object[] { connected, EventArgs.Empty });
        }

        private void ConnectFinished(object sender, EventArgs e)
        {
            this.sdm.Hide();
            this.mop.Hide();
            if (!(bool)sender)
            {
                this.Lab_Info.Text = "连接失败，请重新选择手机";
                this.Panel_OffLine.BringToFront();
                return;
            }
            AnDroidClient adc = AdbHelper.selectedadc;
            this.Lab_Model.Text = "名称: " + adc.Model;
            this.Lab_Brand.Text = "品牌: " + adc.Brand;
            this.Lab_System.Text = "系统: " + adc.System;
            this.pic_Link.Image = adc.ClientNetType == NetType.Wifi ? StaticImageTools.BasePageWifi : StaticImageTools.BasePageUSB;
            this.Lab_PhoneMemory.Text = "手机内存: 可用 " + AdbHelper.ClientPrememorry.strmfree + " / 共 " + AdbHelper.ClientPrememorry.strmsum;
            this.Lab_SdMemory.Text = AdbHelper.iffindCard ? "存储卡: 可用 " + AdbHelper.ClientPrememorry.strsdfree + " / 共 " + AdbHelper.ClientPrememorry.strsdsum : "存储卡: 无";
            this.Lab_Info.Text = string.Empty;
            this.Pan_OnLine.BringToFront();
        }

        /// <summary>
        /// 手机断开后（主窗体在界面线程调用）：清除已连接手机，回到选择手机
        /// </summary>
        public void LostClient()
        {
            if (!connecting)
            {
                AdbHelper.iffindCard = false;
                AdbHelper.SdCard = null;
                AdbHelper.selectedadc = null;
            }
            this.cdm.Hide();
            this.sdm.Hide();
            this.mop.Hide();
            this.Lab_Model.Text = string.Empty;
            this.Lab_Brand.Text = string.Empty;
            this.Lab_System.Text = string.Empty;
            this.Lab_PhoneMemory.Text = string.Empty;
            this.Lab_SdMemory.Text = string.Empty;
            this.Lab_Info.Text = "手机未连接";
            this.Panel_OffLine.BringToFront();
        }

        private void TB_ChangePhone_Click(object sender, EventArgs e)
        {
            this.Panel_OffLine.BringToFront();
        }

        /// <summary>
        /// 恢复备份的联系人、短信和软件
        /// </summary>
        private void TB_Recovery_Click(object sender, EventArgs e)
        {
            Recovery rc = new Recovery();
            rc.mo = this.mop;
            rc.Icon = this.Owner.Icon;
            rc.ShowDialog();
        }
    }
}
