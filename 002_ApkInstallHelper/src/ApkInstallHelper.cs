/*
 * A borderless WinForms window that shows an Apk's package, name, versions, size and permissions,
 * then installs it on a connected Android device over adb. The constructor and later WM_COPYDATA
 * messages hand in a file path to SetApkPackage, which settles the path and loads the permission
 * catalogue. SetAPKInfor then reads the Apk and passes its raw info text to GetPermission, which
 * lays out the permission panel through DrawPreItem, sharing the running offset h. The install
 * button runs install on a background thread, which reports back to the UI thread through
 * InsatllEnd; that method shows the result and closes the form. Static helpers also write or
 * remove an Explorer open-with entry and fetch shell icons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using System.Text;
using AdbTools;
using System.Xml;
using GarviLin;


namespace ApkInstallHelper
{
    public partial class ApkInstallHelper : Form
    {
        #region ApkInstallHelper
        #region 全局变量
        /// <summary>
        /// 选择安装手机
        /// </summary>
        AdbTools.AnDroidClient selectAdc = null;
        /// <summary>
        /// Apk 文件路径
        /// </summary>
        string filepath;
        /// <summary>
        /// Set from filepath each time SetAPKInfor runs; only its Length is read there.
        /// </summary>
        FileInfo f;
        /// <summary>
        /// Its width also sets the x offset of every permission name label, so names line up
        /// whether or not an icon is drawn.
        /// </summary>
        Bitmap woringIco = StaticImageTools.LittleiconsWarning_32;
        /// <summary>
        /// 临时安装 Apk 文件路径
        /// </summary>
        string newpath;
        /// <summary>
        /// Package name of the current Apk, read in SetAPKInfor
        /// </summary>
        string apkPackage = string.Empty;
        /// <summary>
        /// Holds only the normal-level permissions of the current Apk; they are drawn after the
        /// dangerous ones, which GetPermission draws as it finds them.
        /// </summary>
        List<Permission> PermissionList = new List<Permission>();
        /// <summary>
        /// Permission catalogue keyed by lower-cased permission name, filled from permInfo.xml;
        /// lookups in GetPermission lower-case the Apk's names to match.
        /// </summary>
        Dictionary<string, Permission> PerMissionDictionary = new Dictionary<string, Permission>();
        /// <summary>
        /// Running y position in Pan_Permission for the next item; reset to 10 when a new list is
        /// parsed and advanced by DrawPreItem.
        /// </summary>
        int h = 10;
        const int WM_COPYDATA = 0x004A; //　WM_COPYDATA
        /// <summary>
        /// Set to 3 by UninstallSoft.
        /// </summary>
        int FormState = 0;
        /// <summary>
        /// Written on the install thread and read by InsatllEnd on the UI thread, which runs only
        /// after the write through Invoke.
        /// </summary>
        string InstallMessage = string.Empty;
        /// <summary>
        /// Combo box index plus one, so 1 for the first (ROM) entry and 2 for the SD entry; sent to
        /// the device as a string.
        /// </summary>
        int InstallType = 0;
        /// <summary>
        /// title栏拖动
        /// </summary>
        private bool moveFlag = false;
        /// <summary>
        /// Cursor position in client coordinates when a drag starts, used as the offset for each
        /// move.
        /// </summary>
        private int MouseX = 0, MouseY = 0;
        #endregion
        #region 外部调用
        /// <summary>
        /// Layout used to read a WM_COPYDATA payload; lpData is marshalled as an ANSI string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        /// <summary>
        /// Flag values passed to SHGetFileInfo; SHGFI_USEFILEATTRIBUTES lets the shell answer from
        /// the path alone.
        /// </summary>
        public enum SHGFI { SHGFI_ICON = 0x100, SHGFI_LARGEICON = 0x0, SHGFI_USEFILEATTRIBUTES = 0x000000010 }
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        /// <summary>
        /// Matches the shell's SHFILEINFO layout: 260 and 80 character fixed buffers for the
        /// display and type names.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }
        [DllImport("User32.dll")]	//取得有这样标题的窗口句柄
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll")]	//将窗口显示成我们需要的状态
        public static extern bool ShowWindow(IntPtr lpClassName, int nCmdShow);
        #endregion
        public ApkInstallHelper(string _fielpath)
        {
            // The combo box entries go in ROM first, SD second; install and the visibility toggle
            // both depend on that index order.
            InitializeComponent();
            But_Install.Text = StaticConstantWordage.AI_But_Install;
            But_Close.Text = StaticConstantWordage.MF_Close;
            But_StarHelper.Text = StaticConstantWordage.AI_But_StarHelper;
            label2.Text = StaticConstantWordage.MF_APK_Name;
            Lab_Softname.Text = "";
            CBB_InstallDir.Items.AddRange(new object[] { StaticConstantWordage.AI_InstallToROM, StaticConstantWordage.AI_InstallToSD });
            ATB_InstallDir.Text = StaticConstantWordage.AI_AndroidVer;
            Lb_SoftInfo.Text = "";
            this.Text = AdbTools.StaticConstantWordage.MF_APK_Name;
            // Only resolves the path and loads the catalogue here; the Apk is parsed later in
            // Form1_Load.
            SetApkPackage(_fielpath);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            #region 设置APK默认属性
            // Any failure reading the Apk is swallowed, leaving the labels and panel empty.
            if (filepath != null)
            {
                try
                {
                    SetAPKInfor();
                }
                catch
                {
                }

            }
            #endregion
            #region 更改Close按钮背景
            Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            #endregion
            #region 背景加载
            this.BackgroundImage = StaticImageTools.MinForm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            #endregion
            // Setting the index raises SelectedIndexChanged, which hides ATB_InstallDir for the
            // ROM entry.
            CBB_InstallDir.SelectedIndex = 0;

        }
        private void SetApkPackage(string _fielpath)
        {
            // A path that is not found as given is round-tripped through the system ANSI code page,
            // without the trailing space the sender appends, and checked once more before giving up.
            if (!File.Exists(_fielpath))
            {
                byte[] bytes = Encoding.Default.GetBytes(_fielpath);
                // The ANSI round-trip replaces characters the code page cannot hold, so the
                // retried path can differ from the one received.
                filepath = Encoding.Default.GetString(bytes).TrimEnd();
                if (!File.Exists(filepath))
                {
                    MessageBox.Show(filepath + StaticConstantWordage.AI_FileNotOpen);
                    // Exit only queues shutdown; execution continues and the catalogue below is
                    // still loaded.
                    Application.Exit();
                }
            }
            else
            {
                filepath = _fielpath;
            }
            try
            {
                //防止文件名过长
                string shortname = Path.GetFileName(filepath);
                if (shortname.Length > 15)
                {
                    shortname = shortname.Substring(0, 15) + "...";
                }
                XmlDocument xmldoc = new XmlDocument();
                // permInfo.xml next to the executable is stored Base64-encoded and decoded before
                // parsing; a missing file or bad XML leaves the dictionary empty.
                xmldoc.LoadXml(AdbHelper.Base64Decode(File.ReadAllText(Application.StartupPath + @"\permInfo.xml")));
                XmlNodeList nodelist = xmldoc.SelectNodes("response/Permission");
                PerMissionDictionary.Clear();
                foreach (XmlNode node in nodelist)
                {
                    Permission p = new Permission();
                    string name = node.SelectSingleNode("name").InnerText.ToLower();
                    string pstring = node.SelectSingleNode("perstring").InnerText;
                    string gstring = node.SelectSingleNode("grostring").InnerText;
                    // A level of 0 maps to normal; any other number maps to dangerous.
                    int level = int.Parse(node.SelectSingleNode("level").InnerText);
                    p.Name = name;
                    p.PermissionInfo = pstring;
                    p.Grostring = gstring;
                    if (level == 0) p.Level = WoringType.normal;
                    else p.Level = WoringType.dangerous;
                    // A repeated name makes Add throw; the empty catch then stops the loop with
                    // only the earlier entries loaded.
                    PerMissionDictionary.Add(p.Name, p);
                }

            }
            catch
            {
            }
        }
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // A path sent by another window is accepted only while But_Install is enabled, so
                // a running install is never replaced.
                case WM_COPYDATA:
                    Activate();
                    if (But_Install.Enabled == true)
                    {
                        COPYDATASTRUCT mystr = new COPYDATASTRUCT();
                        Type mytype = mystr.GetType();
                        // Copies the struct from lParam, turning lpData into a managed string.
                        mystr = (COPYDATASTRUCT)m.GetLParam(mytype);
                        SetApkPackage(mystr.lpData.ToString());
                        try
                        {
                            SetAPKInfor();
                        }
                        catch
                        {
                        }
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// 设置apk信息
        /// </summary>
        private void SetAPKInfor()
        {
            f = new FileInfo(filepath);
            string fileVersion, Pkge, softName, sdkversion;
            long len = f.Length;
            string Lenlong = AdbTools.AdbHelper.GetSizeByString(len.ToString());
            Pkge = "";
            softName = "";
            sdkversion = "";
            fileVersion = "1";
            // Returns the raw info text that GetPermission parses, and fills the four ref values;
            // fileVersion keeps "1" unless the helper sets it.
            string info = AdbTools.APKHelper.GetAPKInfor(filepath, ref Pkge, ref softName, ref sdkversion, ref fileVersion);
            Lab_Pak.Text = Pkge;
            // Kept for install, which uninstalls this package before a second attempt.
            apkPackage = Pkge;
            // Dangerous permissions are drawn inside this call, and the loop below appends the
            // normal ones under them.
            GetPermission(info);
            pictureBox1.Image = AdbTools.APKHelper.GetIco(filepath);
            Lab_Softname.Text = softName;
            Lb_SoftInfo.Text = StaticConstantWordage.AI_Lb_SoftInfo_Ver + sdkversion + StaticConstantWordage.AI_Lb_SoftInfo_Sys + fileVersion + StaticConstantWordage.AI_Lb_SoftInfo_Size + Lenlong;
            foreach (Permission p in PermissionList)
            {
                DrawPreItem(p);
            }
        }
        /// <summary>
        /// 获取软件权限列表
        /// </summary>
        private void GetPermission(string info)
        {
            try
            {
                string key = "uses-permission:'";
                // Finds the first and last permission entries; the text is cut to span from the
                // first one to just before the closing quote of the last.
                int index = info.IndexOf(key, 0, info.Length);
                int lastIndex = info.LastIndexOf(key);
                // With no permission entries it returns before clearing, so the list and panel
                // keep their earlier contents.
                if (index < 0) return;
                lastIndex = info.IndexOf(@"'", lastIndex + key.Length, info.Length - lastIndex - key.Length);
                info = info.Substring(0, lastIndex);
                info = info.Substring(index, info.Length - index);
                // One entry per line; e.g. "uses-permission:'android.permission.INTERNET'\r"
                // becomes "android.permission.internet" after the prefix and the last two
                // characters are removed.
                string[] list = info.Split('\n');

                PermissionList.Clear();
                Pan_Permission.Controls.Clear();
                h = 10;
                foreach (string s in list)
                {
                    string permision = "";
                    if (s.Contains("\r"))
                    {
                        // Removes the closing quote and the carriage return; the last entry has no
                        // quote because the text was cut before it.
                        permision = s.Substring(key.Length, s.Length - key.Length - 2);
                    }
                    else
                        permision = s.Substring(key.Length, s.Length - key.Length);
                    permision = permision.ToLower();
                    // Names not in the catalogue are skipped without display; any exception ends
                    // the scan, keeping what was already collected or drawn.
                    if (PerMissionDictionary.ContainsKey(permision))
                    {
                        Permission p = PerMissionDictionary[permision];
                        if (p.Level == WoringType.normal)
                        {
                            PermissionList.Add(p);
                        }
                        else
                            DrawPreItem(p);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 画权限项
        /// </summary>
        private void DrawPreItem(Permission p)
        {
            // Only dangerous items get the warning icon, placed at the current row top.
            if (p.Level == WoringType.dangerous)
            {
                PictureBox pic = new PictureBox();
                pic.Image = woringIco;
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                pic.Location = new Point(5, h);
                Pan_Permission.Controls.Add(pic);
            }

            Label p_f_name = new Label();
            p_f_name.Text = p.PermissionInfo;
            // The name sits 8 pixels below the row top, right of the icon column.
            p_f_name.Location = new Point(5 + woringIco.Width + 10, h + 8);
            p_f_name.Font = new Font(this.Font, FontStyle.Bold);
            Graphics g = this.CreateGraphics();
            // Fixed height of 17 makes p_f_name.Height 17 below; with h = 10 the description
            // starts at y = 10 + 15 + 17 = 42.
            p_f_name.Size = new Size(200, 17);
            Pan_Permission.Controls.Add(p_f_name);

            Label p_f_value = new Label();

            p_f_value.Text = p.Grostring;
            p_f_value.Location = new Point(20, h + 15 + p_f_name.Height);
            string aftertext = string.Empty;
            string tempstr = string.Empty;
            // Usable width is the panel width minus the label's x of 20 and a 35 pixel margin.
            int Width = Pan_Permission.Width - p_f_value.Location.X - 35;
            // Greedy wrap: characters are added one at a time and measured; once the chunk is
            // wider than Width it is closed with a line break, including the character that
            // overflowed.
            for (int i = 0; i < p_f_value.Text.Length; i++)
            {
                tempstr += p_f_value.Text[i];
                SizeF s1 = g.MeasureString(tempstr, this.Font);
                if (s1.ToSize().Width > Width)
                {
                    tempstr += "\r\n";
                    aftertext += tempstr;
                    tempstr = string.Empty;
                }
                else if (i == p_f_value.Text.Length - 1)
                {
                    aftertext += tempstr;
                    break;
                }
            }
            p_f_value.Text = aftertext;
            // Sized to the wrapped text so the height can advance h.
            p_f_value.Size = g.MeasureString(p_f_value.Text, this.Font).ToSize();
            Pan_Permission.Controls.Add(p_f_value);
            // Next item starts 5 pixels below this description.
            h = p_f_value.Location.Y + p_f_value.Height + 5;
        }
        /// <summary>
        /// 建立 APK 文件类 / 和打开方式注册表
        /// </summary>
        /// <param name="p_Filename">程序文件名</param>
        public static void SaveReg(string p_Filename, string p_FileTypeName)
        {
            // Writes under HKEY_CLASSES_ROOT, which needs write access; only the type key creation
            // reports a failure, by message box.
            RegistryKey regist = Registry.ClassesRoot.OpenSubKey("", true);
            //如果已经存在此TYPE了，则先删除掉旧注册表
            RegistryKey keyExec = regist.OpenSubKey(p_FileTypeName);
            if (keyExec != null)
                regist.DeleteSubKey(p_FileTypeName, true);

            //TYPE
            try
            {
                regist.CreateSubKey(p_FileTypeName);

            }
            catch
            {
                MessageBox.Show(StaticConstantWordage.AI_MS_Admin);
                return;
            }
            keyExec = regist.OpenSubKey(p_FileTypeName, true);
            // The default value "Exec" links the file type to the Exec class created below.
            keyExec.SetValue("", "Exec");

            //KEY
            keyExec = regist.OpenSubKey("Exec", true);
            if (keyExec != null)
                regist.DeleteSubKeyTree("Exec");

            regist.CreateSubKey("Exec");
            keyExec = regist.OpenSubKey("Exec", true);
            keyExec.CreateSubKey("shell");

            keyExec = keyExec.OpenSubKey("shell", true);
            keyExec.CreateSubKey("open");

            keyExec = keyExec.OpenSubKey("open", true);
            keyExec.CreateSubKey("command");

            keyExec = keyExec.OpenSubKey("command", true);
            // For p_Filename C:\a\b.exe the command becomes "C:\a\b.exe" "%1", passing the opened
            // file as the sole argument.
            string cmd = "\"" + p_Filename + "\" \"%1\"";
            keyExec.SetValue("", cmd);
        }
        /// <summary>
        /// 删除 APK 文件类 / 和打开方式注册表
        /// </summary>
        public static void DelReg(string p_FileTypeName)
        {
            RegistryKey regist = Registry.ClassesRoot.OpenSubKey("", true);
            //如果已经存在此TYPE了，则先删除掉旧注册表
            RegistryKey keyExec = regist.OpenSubKey(p_FileTypeName);
            if (keyExec != null)
                regist.DeleteSubKey(p_FileTypeName, true);
            // Exec is removed only when the type key existed.
            if (keyExec != null)
                regist.DeleteSubKeyTree("Exec");
        }
        /// <summary>
        /// 退出程序
        /// </summary>
        private void But_Close_Click(object sender, EventArgs e)
        {
            Program.ht.GetEvent("ApkInstallClose");
            Close();//退出程序
        }
        /// <summary>
        /// 获取Ico
        /// </summary>
        public static Icon GetFileIcon(string p_Path)
        {
            SHFILEINFO _SHFILEINFO = new SHFILEINFO();
            // SHGetFileInfo returns zero on failure, which maps to a null icon.
            if (SHGetFileInfo(p_Path, 0, ref _SHFILEINFO, (uint)Marshal.SizeOf(_SHFILEINFO), (uint)(SHGFI.SHGFI_ICON |
            SHGFI.SHGFI_USEFILEATTRIBUTES)).Equals(IntPtr.Zero))
                return null;
            else
            {
                Icon icon = System.Drawing.Icon.FromHandle(_SHFILEINFO.hIcon);
                return icon;
            }
        }
        /// <summary>
        /// Create a new Image that contains the 文件夹 icon
        /// </summary>
        public static Icon GetDirectoryIcon()
        {
            SHFILEINFO _SHFILEINFO = new SHFILEINFO();
            // Passes an empty path with the large icon flag; a zero result gives null.
            if (SHGetFileInfo("", 0, ref _SHFILEINFO, (uint)Marshal.SizeOf(_SHFILEINFO), (uint)(SHGFI.SHGFI_ICON |
            SHGFI.SHGFI_LARGEICON)).Equals(IntPtr.Zero)) return null;
            Icon icon = System.Drawing.Icon.FromHandle(_SHFILEINFO.hIcon);
            return icon;
        }

        #region 安装过程
        /// <summary>
        /// 开始安装
        /// </summary>
        private void But_Install_Click(object sender, EventArgs e)
        {
            List<AdbTools.AnDroidClient> Clients = AdbTools.AdbHelper.GetClient();
            // A single connected device is used directly; otherwise the user picks one, and
            // closing the dialog without a pick leaves selectAdc unchanged.
            if (Clients.Count == 1)
            {
                selectAdc = Clients[0];
            }
            else
            {
                SelectPhoneForm f = new SelectPhoneForm();
                f.ShowDialog();
                if(f.Selectedadc!=null)
                selectAdc = f.Selectedadc;
            }
            if (selectAdc != null)
            {
                if (selectAdc.Model != null && selectAdc.Model != "")
                {
                    Lb_model.Text = AdbTools.StaticConstantWordage.AI_Lb_model + selectAdc.Model;
                }
                // The controls stay disabled until InsatllEnd runs; disabling But_Install also
                // makes DefWndProc ignore new paths meanwhile.
                But_Close.Enabled = false;
                But_Install.Enabled = false;
                But_StarHelper.Enabled = false;
                CBB_InstallDir.Enabled = false;
                pictureBox3.Show();
                InstallType = CBB_InstallDir.SelectedIndex + 1;
                // Background thread so the install does not block the UI and does not keep the
                // process alive on exit.
                Thread ath = new Thread(new ThreadStart(this.install));
                ath.IsBackground = true;
                ath.Start();
            }

        }
        /// <summary>
        /// Runs on the worker thread; all UI changes go through InsatllEnd, marshalled with Invoke.
        /// </summary>
        public void install()
        {
            if (selectAdc != null)
            {
                // Sends 1 for the ROM entry or 2 for the SD entry.
                selectAdc.SetInstallLocation(InstallType.ToString());
                InstallMessage = selectAdc.install(filepath, true);
                if (InstallMessage.Equals(StaticConstantWordage.Com_InstallSuccess))
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EventHandler(this.InsatllEnd));
                    }
                    else this.InsatllEnd(new Object(), new EventArgs());
                    if (Program.ht != null)
                        Program.ht.AddLog(KeyClass.APK_Install.ToString());
                }
                else
                {
                    // On a failed first attempt the package read from the Apk is removed and the
                    // install is tried once more.
                    selectAdc.Uninstall(apkPackage);
                    InstallMessage = selectAdc.install(filepath, true);
                    // InsatllEnd runs whether or not the second attempt succeeded; only a success
                    // is logged.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EventHandler(this.InsatllEnd));
                    }
                    else this.InsatllEnd(new Object(), new EventArgs());
                    if (InstallMessage.Equals(StaticConstantWordage.Com_InstallSuccess) && Program.ht != null)
                        Program.ht.AddLog(KeyClass.APK_Install.ToString());
                }
            }
        }
        /// <summary>
        /// 安装完成
        /// </summary>
        private void InsatllEnd(Object o, EventArgs e)
        {
            Lab_Insatllendinfo.Show();
            // Both branches show the message; only success raises the SApkInstall event.
            if (InstallMessage.Equals(StaticConstantWordage.Com_InstallSuccess))
            {
                Program.ht.GetEvent("SApkInstall");
                Lab_Insatllendinfo.Text = InstallMessage;
            }
            else
            {
                Lab_Insatllendinfo.Text = InstallMessage;
            }
            pictureBox3.Hide();
            // Modal box holds the form until dismissed; then the controls are restored and the
            // form closes.
            MessageBox.Show(InstallMessage, StaticConstantWordage.AI_MT_Result);
            Lab_Insatllendinfo.Visible = false;
            selectAdc = null;
            But_Close.Enabled = true;
            But_Install.Enabled = true;
            But_StarHelper.Enabled = true;
            this.Close();
        }
        #endregion

        #region 卸载模块
        /// <summary>
        /// 卸载软件
        /// </summary>
        private void UninstallSoft()
        {
            // Uninstalls by the package label text from SetAPKInfor and reports the returned
            // ErrorType name on failure.
            AdbTools.AdbHelper.FindClient();
            AdbTools.ErrorType et = AdbTools.AdbHelper.Uninstall(Lab_Pak.Text);
            if (et != ErrorType.Ok)
            {
                MessageBox.Show(et.ToString());
            }
            else
            {
                MessageBox.Show(Lab_Softname.Text + AdbTools.StaticConstantWordage.AI_MT_Uninstall);
            }
            FormState = 3;
        }
        #endregion
        private void ApkInstallHelper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // newpath is never assigned in the shown code, so this runs only if set elsewhere.
            if (newpath != null) File.Delete(newpath);
        }

        private void But_StarHelper_Click(object sender, EventArgs e)
        {
            // Looks up a top-level window by the BP_label4 title; if one exists it is shown (1 is
            // SW_SHOWNORMAL) instead of starting BraneTor.exe again.
            IntPtr p = FindWindow(null, AdbTools.StaticConstantWordage.BP_label4);
            if (p != IntPtr.Zero)
            {
                ShowWindow(p, 1);
            }
            else
            {
                Program.ht.GetEvent("AIStartHelper");
                System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "BraneTor.exe");
            }
        }
        #region 关闭、最小化
        /// <summary>
        /// 关闭
        /// </summary>
        private void Tb_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// title栏拖动
        /// </summary>
        private void ApkInstallHelper_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only in the normal window state and only once until MouseUp clears the
            // flag.
            if (moveFlag == false && this.WindowState == FormWindowState.Normal)
            {
                moveFlag = true;
                MouseX = e.X;
                MouseY = e.Y;
            }
        }

        private void ApkInstallHelper_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveFlag == true && e.Button == MouseButtons.Left)
            {
                // Dragging upward while the top edge is at or above the screen top ends the drag,
                // keeping the title area on screen.
                if (this.Top <= 0 && e.Y < MouseY)
                {
                    moveFlag = false;
                    Refresh();
                    return;
                }
                // Moves the form by the cursor's shift from where it was pressed, keeping the grab
                // point under the cursor.
                this.SetBounds(this.Left + e.X - MouseX, this.Top + e.Y - MouseY, this.Width, this.Height);
            }
        }
        private void ApkInstallHelper_MouseUp(object sender, MouseEventArgs e)
        {
            if (moveFlag == true)
            {
                moveFlag = false;
            }
        }
        /// <summary>
        /// 应用程序权限选择索引改变时
        /// </summary>
        private void CBB_InstallDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the ROM entry, which hides the ATB_InstallDir note; the SD entry shows
            // it.
            if (CBB_InstallDir.SelectedIndex == 0)
            {
                ATB_InstallDir.Hide();
                return;
            }
            ATB_InstallDir.Show();
        }
        #endregion
    }
}
