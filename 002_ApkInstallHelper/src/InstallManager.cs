/*
 * Lists Android .apk files in a grid and installs the checked ones on one or more selected phones.
 * Adding files puts placeholder rows in the grid at once; a background thread then reads each
 * file's package name, version, size and icon, and writes the grid cells through Invoke. Pressing
 * OK starts one background thread per selected phone. Each thread walks the shared selectedRow
 * list, uninstalls and installs every file, and reports progress and its own completion back to
 * the UI thread through Invoke. Tb_Ok's text is the run/idle switch, and dtBegion is the start
 * time shared by the timer and the progress text. The borderless window also clips itself to a
 * chamfered outline, draws its own border, and can be dragged by its client area.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using GarviLin;
using ApkInstallHelper.Properties;

#endregion

namespace ApkInstallHelper
{
    public partial class InstallManager : Form
    {
        /// <summary>
        /// Wraps saveDirPath, which starts as an empty string; no method of this form reads it.
        /// </summary>
        public string SaveDirPath
        {
            get { return saveDirPath; }
            set { saveDirPath = value; }
        }

        /// <summary>
        /// 设置窗体的起始位置
        /// </summary>
        public void SetRest(int _x, int _y)
        {
            // Stores the coordinates only; no method of this form reads x or y.
            x = _x;
            y = _y;
        }

        // 任务管理器
        private TaskManager.TaskManagerEx tm = null;

        /// <summary>
        /// The form only stores the task manager set from outside and never uses it itself.
        /// </summary>
        public TaskManager.TaskManagerEx Tm
        {
            get { return tm; }
            set { tm = value; }
        }

        // 模型布局层
        public MyOpaqueLayer mo = null;
        ///  <summary>
        /// 存储文件的路径  
        /// </summary>
        private string saveDirPath = "";
        // 激活标志
        private bool ActivationSoftWare = false;
        // 操作系统对象
        private OperatingSystem os = Environment.OSVersion;
        // ico图标
        private Icon btpic = new Icon(AppDomain.CurrentDomain.BaseDirectory + "\\images\\MainForm\\stray.ico");
        // 选中的需要安装的App
        private List<DataGridViewRow> selectedRow = new List<DataGridViewRow> ();
        // 开始安装
        private List<Thread> BeginInstall = new List<Thread>();

        /// <summary>
        /// 软件管理使用的数据表
        /// </summary>
        private static DataTable dtRuanjianguanli = new DataTable();
        /// <summary>
        /// OpenFileDialog filter in "description|pattern" form, so the dialog lists only *.apk
        /// files.
        /// </summary>
        private static String wenjianRuanjianHouzhui = "Soft |*.apk";//添加应用窗口的文件后缀名过滤条件
        private string rtf = string.Empty;
        // 复制线程
        private Thread ThreadCopy = null;
        private int x;
        private int y;
        /// <summary>
        /// InitializeComponent must run first because it creates the controls whose designer texts
        /// are then replaced with the localized strings. NewBard uses the form's current size,
        /// which the designer has just set to 804x540, to build the window outline.
        /// </summary>
        public InstallManager()
        {
            InitializeComponent ();
            Column1.HeaderText = StaticConstantWordage.AI_Column1;
            Column2.HeaderText = StaticConstantWordage.AI_Column2;
            Column3.HeaderText = StaticConstantWordage.SMU_Name;
            Column4.HeaderText = StaticConstantWordage.TU_S_Ver;
            Column5.HeaderText = StaticConstantWordage.SC_columnHeader3;
            Column6.HeaderText = StaticConstantWordage.RFN_label1;
            Apkname.HeaderText = StaticConstantWordage.AI_Apkname;
            label3.Text = StaticConstantWordage.AI_label3;
            label2.Text = StaticConstantWordage.AI_label2;
            label1.Text = StaticConstantWordage.AI_label1;
            // btnQueding_Click compares Tb_Ok.DrawText with this exact string to decide between
            // start and stop, so the idle text must always be AI_Tb_Ok.
            Tb_Ok.DrawText = StaticConstantWordage.AI_Tb_Ok;
            Tb_Clear.DrawText = StaticConstantWordage.AI_Tb_Clear;
            Tb_Dir.DrawText = StaticConstantWordage.TU_Tb_Dir;
            Tb_AddFile.DrawText = StaticConstantWordage.TU_Tb_AddFile;
            label4.Text = StaticConstantWordage.AI_label4;
            label5.Text = StaticConstantWordage.AI_label5;
            Text = StaticConstantWordage.AI_label4;
            NewBard(this);
        }
        /// <summary>
        /// Start time of the current install run, set by BeginToWork. timer1_Tick and
        /// InvokeProgressBar subtract it from the current time to show elapsed time.
        /// </summary>
        DateTime dtBegion;
        #region 属性
        protected override CreateParams CreateParams
        {
            get
            {
                // WIN7操作系统下启用复合绘制,避免窗体移动时子控件闪烁
                CreateParams CP = base.CreateParams;
                // Major version 6 covers the Windows releases this check targets. Any other major
                // version leaves the extended style unchanged.
                if (os.Version.Major == 6)
                {
                    // 0x02000000 is WS_EX_COMPOSITED, which makes Windows double-buffer the
                    // painting of the form and all its child controls.
                    CP.ExStyle |= 0x02000000;
                }
                return CP;
            }
        }
        #endregion 

        #region  添加应用
        /// <summary>
        /// 加载事件
        /// </summary>
        private void TianjiaUserControl_Load(object sender, EventArgs e)
        {
            // bool.Parse throws if the ActivationSoftWare app setting is missing or is not
            // "true"/"false". The rest of the Load handler then does not run.
            ActivationSoftWare = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["ActivationSoftWare"]);
            // Takes the closest 20x20 image from the .ico file. Every newly added row shows this
            // image until the file's real icon has been read.
            btpic = new Icon(btpic, 20, 20);
            //---------------------------------样式
            //各列头名称及宽度
            dgvYingyongliebiao.Columns[0].ReadOnly = false;
            // Column 0 (the checkbox) was made editable on the line before, overriding the
            // designer, so rows can be ticked. BeginToWork locks it during a run and
            // EndWork/InvokeEndWork unlock it again.
            dgvYingyongliebiao.Columns[1].ReadOnly = true;
            dgvYingyongliebiao.Columns[2].ReadOnly = true;
            dgvYingyongliebiao.Columns[3].ReadOnly = true;
            dgvYingyongliebiao.Columns[4].ReadOnly = true;
            dgvYingyongliebiao.Columns[5].ReadOnly = true;
            dgvYingyongliebiao.Columns[0].Width = 50;
            dgvYingyongliebiao.Columns[1].Width = 100;
            dgvYingyongliebiao.Columns[2].Width = 150;
            dgvYingyongliebiao.Columns[3].Width = 80;
            dgvYingyongliebiao.Columns[4].Width = 80;
            // The path column takes the width left over: the other visible columns add up to
            // 50+100+150+80+80 = 460, so with the grid at 646 pixels it gets 186.
            dgvYingyongliebiao.Columns[5].Width = dgvYingyongliebiao.Width -460;
            //关闭默认列头排序
            for (int i = 0; i < dgvYingyongliebiao.Columns.Count; i++)
            {
                dgvYingyongliebiao.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //不显示行头
            dgvYingyongliebiao.RowHeadersVisible = false;
            //各列表头和行的高度
            dgvYingyongliebiao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvYingyongliebiao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //表格样式
            dgvYingyongliebiao.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvYingyongliebiao.EnableHeadersVisualStyles = false;
            dgvYingyongliebiao.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvYingyongliebiao.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single;
            dgvYingyongliebiao.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(229, 229, 229);
            // A fixed header height takes effect only when the header size mode is not AutoSize.
            // The mode set just above is DisableResizing, so the value 30 is kept.
            dgvYingyongliebiao.ColumnHeadersHeight = 30;
            dgvYingyongliebiao.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dgvYingyongliebiao.ColumnHeadersDefaultCellStyle.Alignment =
               DataGridViewContentAlignment.MiddleCenter;
            dgvYingyongliebiao.DefaultCellStyle.BackColor = Color.White;
            dgvYingyongliebiao.DefaultCellStyle.SelectionBackColor = Color.FromArgb(248, 244, 209);
            dgvYingyongliebiao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvYingyongliebiao.RowTemplate.Height = 60;
            Tb_AddFile.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Dir.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Ok.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Clear.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Pan_FormBar.BackgroundImage = new Bitmap(Application.StartupPath + "/images/BasePage/bg_frame.png");
            Pan_FormBar.BackgroundImageLayout = ImageLayout.Stretch;
            // Pan_Log reuses the same Bitmap object as Pan_FormBar, while panel1 loads its own
            // copy of the same file.
            Pan_Log.BackgroundImage = Pan_FormBar.BackgroundImage;
            Pan_Log.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.BackColor = Color.Transparent;
            panel1.BackgroundImage = new Bitmap(Application.StartupPath + "/images/BasePage/bg_frame.png");
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            tb_close.UpdateImage(new Bitmap(Application.StartupPath +"/images/VideoConverter/close.png"), 26);
            tb_min.UpdateImage(new Bitmap(Application.StartupPath +"/images/VideoConverter/minsize.png"), 20);
            // The phone selector fills its client list on a background thread, so the form appears
            // without waiting for it. IsBackground keeps this thread from holding the process open
            // after the form closes.
            Thread getClientThread = new Thread(selectPhoneSimple1.GetClient);
            getClientThread.IsBackground = true;
            getClientThread.Start();
        }
        /// <summary>
        /// 添加安装的应用
        /// </summary>
        private void btnTianjiawenjian_Click(object sender, EventArgs e)
        {
            try
            {
               // 创建打开文件窗口
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = wenjianRuanjianHouzhui;
                // With Multiselect, one dialog can add many rows in a single call to
                // AddNewRowForApkItem.
                openFileDialog.Multiselect = true;
                // Cancelling returns before the grid is touched.
                if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                //向表格中添加行
                AddNewRowForApkItem(openFileDialog.FileNames);
                dgvYingyongliebiao.RowTemplate.Height = 60;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加新安装包的方法
        /// </summary>
        /// <param name="filenames">新安装包文件名</param>
        private void AddNewRowForApkItem(String[] filenames)
        {
            // Only one info-reading thread runs at a time. If a new batch is added while one is
            // running, that thread is aborted, and the rows it had not reached keep their
            // placeholder values.
            if (ThreadCopy != null && ThreadCopy.IsAlive)
            {
                ThreadCopy.Abort();
            }
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            for (int i = 0; i < filenames.Length; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                foreach (DataGridViewColumn item in dgvYingyongliebiao.Columns)
                {
                    // Cloning each column's CellTemplate gives the row exactly one cell of the
                    // right kind per column (checkbox, image, text), so the indexes 0 to 5 used
                    // below line up with the columns.
                    row.Cells.Add(item.CellTemplate.Clone() as DataGridViewCell);
                }
                row.Cells[0].ReadOnly = false;
                // New files start checked, so by default they are part of the next install run.
                row.Cells[0].Value = true;
                row.Cells[1].Value = btpic.ToBitmap();
                row.Cells[2].Value = "";
                row.Cells[3].Value = "";
                row.Cells[4].Value = "0KB";
                // Column 5 holds the full file path. NewThreadCopyInfo reads it to inspect the
                // file, and installApkWork reads it to install the file.
                row.Cells[5].Value = filenames[i];
                dgvYingyongliebiao.Rows.Add(row);
                rows.Add(row);
            }
            // The thread receives only the rows of this batch, so rows added earlier are not read
            // again.
            ThreadCopy = new Thread(NewThreadCopyInfo);
            ThreadCopy.IsBackground = true;
            ThreadCopy.Start(rows);
        }
        /// <summary>
        /// 线程获取信息
        /// </summary>
        /// <param name="o"></param>
        private void NewThreadCopyInfo(Object o)
        {
            // Runs on a worker thread. Grid cells are written only inside Invoke, and row.Index is
            // read inside the delegate, so it is the row's position at the moment the UI thread
            // applies the values.
            List<DataGridViewRow> rows = o as List<DataGridViewRow>;
            String apkName = string.Empty;
            String packageName = string.Empty;
            String versionName = string.Empty;
            String versionCode = string.Empty;
            String TheFileSize = "0";
            for (int i = 0; i < rows.Count; i++)
            {
                try
                {
                    DataGridViewRow row = rows[i];
                    string soft = row.Cells[5].Value.ToString();
                    // Fills the four ref strings with the package name, version name, version code
                    // and app name read from the .apk file.
                    APKHelper.GetAPKInfor(soft, ref packageName, ref versionName, ref versionCode, ref apkName);
                    // The package name kept in Tag is what installApkWork uninstalls before it
                    // installs this file.
                    row.Tag = packageName;//app的包名

                    TheFileSize = new FileInfo(soft).Length.ToString();
                    // Invoke is synchronous: the worker waits until the UI thread has written
                    // cells 2 to 5, so the captured local values cannot change before they are
                    // used.
                    this.Invoke((MethodInvoker)delegate
                    {
                        dgvYingyongliebiao[2, row.Index].Value = versionName;
                        dgvYingyongliebiao[3, row.Index].Value = versionCode;
                        dgvYingyongliebiao[4, row.Index].Value = AdbHelper.GetSizeByString(TheFileSize);
                        dgvYingyongliebiao[5, row.Index].Value = soft;
                    });
                    Bitmap pic = APKHelper.GetIco(soft);
                    // The icon is scaled to 20x20, the same size as the placeholder, so every row
                    // shows the same icon size.
                    pic = new Bitmap(pic, 20, 20);
                    this.Invoke((MethodInvoker)delegate
                    {
                        // The cell's ValueType is set to Bitmap before the image is assigned, so
                        // the cell treats the value as an image.
                        dgvYingyongliebiao[1, row.Index].ValueType = typeof(Bitmap);
                        dgvYingyongliebiao[1, row.Index].Value = pic;
                    });
                }
                catch { }
            }
        }

        /// <summary>
        /// 添加文件夹中的应用安装包
        /// </summary>
        private void btnTianjiawenjianjia_Click(object sender, EventArgs e)
        {
            //创建选择文件夹窗口
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.ShowNewFolderButton = false;
            string[] slist = null;
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                // Directory.GetFiles without a SearchOption looks only in the chosen folder
                // itself, not in its subfolders.
                slist = Directory.GetFiles(fileDialog.SelectedPath, "*.apk");
            }
            else
            {
                return;
            }
            // A folder with no matches shows a message and adds no rows.
            if (slist.Length == 0)
            {
                MessageBox.Show(StaticConstantWordage.AI_NotHaveAPK);
                return;
            }
            AddNewRowForApkItem(slist);
            dgvYingyongliebiao.RowTemplate.Height = 60;
        }
        /// <summary>
        /// State for dragging the borderless window: moveFlag is true while the left button is held
        /// after a press, and MouseX/MouseY are the client coordinates of that press.
        /// </summary>
        bool moveFlag = false;
        int MouseX, MouseY;
        /// <summary>
        /// 确认选中的需设备安装的应用安装包
        /// </summary>
        private void btnQueding_Click(object sender, EventArgs e)
        {
            // While the button shows AI_Tb_Ok a click starts a run. BeginToWork switches the text
            // to AI_Over, so the next click stops the run instead.
            if (Tb_Ok.DrawText.Equals(StaticConstantWordage.AI_Tb_Ok))
            {//Ok
                if (selectPhoneSimple1.SelectedAndroidClient != null && selectPhoneSimple1.SelectedAndroidClient.Count > 0)
                {
                    selectedRow.Clear();
                    foreach (DataGridViewRow row in dgvYingyongliebiao.Rows)
                    {
                        // EditedFormattedValue also counts a checkbox that has been clicked but is
                        // still in edit mode, which Value would not yet reflect.
                        if ((bool)row.Cells[0].EditedFormattedValue)
                        {
                            selectedRow.Add(row);
                        }
                    }
                    // The checked rows decide the run size: for example, 3 checked rows and 2
                    // phones give 6 installs in BeginToWork.
                    if (selectedRow.Count > 0)
                    {
                        BeginToWork();
                    }
                    else
                    {
                        MessageBox.Show(StaticConstantWordage.AI_SelectAPK);
                    }
                }
                else
                {
                    MessageBox.Show(StaticConstantWordage.AI_SelectClient);
                }
            }
            else
            {//停止

                EndWork();
            }
        }
        /// <summary>
        /// Puts the form back in its idle state and aborts every install thread that is still
        /// alive. The list itself is kept here and is cleared by BeginToWork at the next start.
        /// </summary>
        private void EndWork()
        {
            wc_Loading.Hide();
            dgvYingyongliebiao.Columns[0].ReadOnly = false;
            Tb_Ok.DrawText = StaticConstantWordage.AI_Tb_Ok;
            selectPhoneSimple1.Enabled = true;
            Tb_AddFile.Enabled = true;
            Tb_Dir.Enabled = true;
            Tb_Clear.Enabled = true;
            if (BeginInstall != null)
            {
                foreach (var item in BeginInstall)
                {
                    if (item.IsAlive)
                    {
                        item.Abort();
                    }
                }
            }
            timer1.Enabled = false;
        }
        /// <summary>
        /// 安装完成后的处理
        /// </summary>
        private void InvokeEndWork(object o, EventArgs e)
        {
            // Runs on the UI thread, called through Invoke with the finishing worker thread as
            // sender. The UI returns to idle only when the last thread is removed: with 2 phones,
            // the first thread to finish leaves a count of 1, and the second brings it to 0.
            Thread thread = o as Thread;
            // Every access to BeginInstall in this form happens on the UI thread, either directly
            // or through Invoke, so the list needs no lock.
            if (BeginInstall.Contains(thread))
            {
                thread.Abort();
                BeginInstall.Remove(thread);
            }
            if (BeginInstall.Count == 0)
            {
                timer1.Enabled = false;
                wc_Loading.Hide();
                dgvYingyongliebiao.Columns[0].ReadOnly = false;
                Tb_Ok.DrawText = StaticConstantWordage.AI_Tb_Ok;
                Tb_Clear.Enabled = true;
                selectPhoneSimple1.Enabled = true;
                Tb_AddFile.Enabled = true;
                Tb_Dir.Enabled = true;
                Tb_Clear.Enabled = true;
            }

        }
        /// <summary>
        /// Expects selectedRow to be filled and at least one phone selected, as btnQueding_Click
        /// checks. It locks the inputs, sets up the progress display and starts one worker thread
        /// per phone.
        /// </summary>
        private void BeginToWork()
        {
            if (selectPhoneSimple1.SelectedAndroidClient != null)
            {
                wc_Loading.Show();
                dgvYingyongliebiao.Columns[0].ReadOnly = true;
                Tb_Ok.DrawText = StaticConstantWordage.AI_Over;
                Tb_Clear.Enabled = false;
                Pan_Log.Show();
                //计算安装的总数量
                int items = selectedRow.Count * selectPhoneSimple1.SelectedAndroidClient.Count;
                Lab_SumInstallItems.Text = items.ToString();
                Pb_InstallProgress.Maximum = items;
                Pb_InstallProgress.Value = 0;
                dtBegion = DateTime.Now;
                timer1.Enabled = true;
                Lb_InstallInfo.Items.Clear();

                selectPhoneSimple1.Enabled = false;
                Tb_AddFile.Enabled = false;
                Tb_Dir.Enabled = false;
                BeginInstall.Clear();


                foreach (AnDroidClient item in selectPhoneSimple1.SelectedAndroidClient)
                {
                    item.SetInstallLocation("0");//首选自动、内部存储
                    // One log line is added per phone, in the order of SelectedAndroidClient.
                    // InvokeProgressBar relies on this order to find the line of a phone by its
                    // index in that list.
                    Lb_InstallInfo.Items.Add(item.Index + " " + item.Brand + " " + item.Model);
                    Thread th = new Thread(installApkWork);
                    th.IsBackground = true;
                    th.Start(item);
                    // A thread added after Start is still in the list in time. Its completion can
                    // only be handled through Invoke after this method returns and the UI thread
                    // processes messages again.
                    BeginInstall.Add(th);
                }
            }
        }
        /// <summary>
        ///  安装的线程方法
        /// </summary>
        /// <param name="obj"></param>
        private void installApkWork(Object obj)
        {
            // Per-phone worker. Its counters live in an ApkInstallClassItem stored in client.Tag,
            // which InvokeProgressBar reads. selectedRow is shared by all workers and does not
            // change during a run, because Tb_Clear is disabled and the OK button only stops the
            // run.
            AnDroidClient client = obj as AnDroidClient;
            ApkInstallClassItem TagObj = new ApkInstallClassItem();
            TagObj.sum = selectedRow.Count;
            TagObj.sucess = 0;
            TagObj.fail = 0;
            client.Tag = TagObj;
            for (int i = 0; i < selectedRow.Count; i++)
            {
                DataGridViewRow r = selectedRow[i];
                // row.Tag holds the package name that NewThreadCopyInfo sets. When it is known, the
                // package is removed from the phone before the file is installed.
                if (r.Tag != null)
                    client.Uninstall(r.Tag.ToString());
                string install = client.install(r.Cells[5].Value.ToString(), true);
                if (install.Equals(StaticConstantWordage.Com_InstallSuccess))
                {
                    TagObj.sucess += 1;
                }
                else if (install.Equals(StaticConstantWordage.ADC_NoEquipment))
                {
                    // When the phone is reported missing, the loop stops. The remaining files for
                    // this phone are neither counted nor reported, and the thread goes straight to
                    // InvokeEndWork.
                    break;
                }
                else
                {
                    TagObj.fail += 1;
                }
                // This method normally runs on a worker, so the Invoke branch is the one taken.
                // Invoke waits until the UI thread has updated the display for this file.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(InvokeProgressBar), client, new EventArgs());
                }
                else
                {
                    InvokeProgressBar(client, new EventArgs());
                }
            }
            if (this.InvokeRequired)
            {
                // The current thread is passed as sender so that InvokeEndWork can find it in
                // BeginInstall and remove it.
                this.Invoke(new EventHandler(InvokeEndWork), Thread.CurrentThread, new EventArgs());
            }
            else
            {
                InvokeEndWork(Thread.CurrentThread, new EventArgs());
            }
        }
        /// <summary>
        /// 进度条更新委托方法
        /// </summary>
        /// <param name="sender">安装App的设备</param>
        private void InvokeProgressBar(object sender, EventArgs e)
        {
            if (selectPhoneSimple1.SelectedAndroidClient != null)
            {
                AnDroidClient client = sender as AnDroidClient;
                ApkInstallClassItem apkClass = client.Tag as ApkInstallClassItem;
                // Files still left for this phone. For example, with sum 5, 2 successes and 1
                // failure, 2 remain and are shown after AI_info_Free. At 0, the elapsed time is
                // appended instead.
                int free = apkClass.sum - apkClass.sucess - apkClass.fail;
                string txt = client.Index + " " + client.Brand + " " + client.Model+StaticConstantWordage.AI_info_Success + apkClass.sucess.ToString() +
                        "/" + apkClass.sum + StaticConstantWordage.AI_info_fail + apkClass.fail;
                int Num = 0;
                // Finds this phone's index in the selected list, which is also its line in
                // Lb_InstallInfo as written by BeginToWork. If the phone appears more than once,
                // the last match wins.
                for (int i = 0; i < selectPhoneSimple1.SelectedAndroidClient.Count; i++)
                {
                    if (selectPhoneSimple1.SelectedAndroidClient[i].Equals(client))
                    {
                        Num = i;
                    }
                }
                if (free == 0)
                {
                    DateTime dtEnd = DateTime.Now;
                    TimeSpan ts = dtEnd - dtBegion;
                    // "T" formats a TimeSpan in the constant [d.]hh:mm:ss[.fffffff] form, and
                    // Duration() makes it positive. For 1 min 23.4567 s the text is
                    // "00:01:23.4567000", which Substring(0, 8) cuts to "00:01:23".
                    txt += StaticConstantWordage.AI_info_OK + string.Format("{0:T}", ts.Duration()).Substring(0, 8);
                    if (selectPhoneSimple1.SelectedAndroidClient != null && selectPhoneSimple1.SelectedAndroidClient.Count == 1)
                    {//只有安装到一个手机上的时候，才展示安装的耗时时间
                        Lab_Time.Text = string.Format("{0:T}", ts.Duration()).Substring(0, 8);
                    }
                }
                else
                {
                    txt += StaticConstantWordage.AI_info_Free + free;
                }
                Lb_InstallInfo.Items[Num] = txt;
                // The bar moves by one per reported file, so it reaches rows × phones when every
                // file on every phone is counted.
                Pb_InstallProgress.Value += 1;
            }
        }
        #endregion
        #region 通用方法
        /// <summary>清除
        /// 
        /// </summary>
        private void Tb_Clear_Click(object sender, EventArgs e)
        {
            // The button is disabled during a run, so the list the workers read is never cleared
            // while they use it.
            selectedRow.Clear();
            dgvYingyongliebiao.Rows.Clear();
        }
        /// <summary>
        /// 安装计时
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms while a run is active and shows the time elapsed since dtBegion,
            // in the same hh:mm:ss form as InvokeProgressBar.
            DateTime dtEnd = DateTime.Now;
            TimeSpan ts = dtEnd - dtBegion;
            Lab_Time.Text = string.Format("{0:T}", ts.Duration()).Substring(0, 8);
        }
        /// <summary>
        /// 关闭系统
        /// </summary>
        private void tb_close_Click(object sender, EventArgs e)
        {
            // AI_Over means a run is active. The message box has only an OK button, so closing
            // always goes on, after EndWork has aborted the install threads.
            if (Tb_Ok.DrawText == StaticConstantWordage.AI_Over)
            {
                MessageBox.Show(StaticConstantWordage.AI_MS_IsClose, StaticConstantWordage.Com_tishi);
                EndWork();
            }


            Close();
        }
        /// <summary>
        /// 最小化
        /// </summary>
        private void tb_min_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
       
        /// <summary>
        /// Builds an outline with a 3-pixel diagonal cut at each corner and sets it as the window
        /// region. Pixels outside it are neither drawn nor receive the mouse. The size is taken at
        /// call time and the outline is not rebuilt later.
        /// </summary>
        private void NewBard(Control c)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(0, 3, 3, 0);
            gp.AddLine(0, 3, 0, c.Height - 3);
            gp.AddLine(0, c.Height - 4, 3, c.Height - 1);
            gp.AddLine(3, c.Height, (c.Width - 3), c.Height);
            gp.AddLine(c.Width - 3, c.Height, c.Width, (c.Height - 3));
            gp.AddLine(c.Width, (c.Height - 3), c.Width, 2);
            gp.AddLine(c.Width, 3, (c.Width - 3), 0);
            gp.AddLine((c.Width - 3), 0, 3, 0);
            gp.CloseFigure();
            c.Region = new Region(gp);
        }
        /// <summary>
        /// Draws a ControlDark border along the same chamfered edges as NewBard. The right and
        /// bottom lines are moved in by one pixel so that they fall inside the clipped region.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphicsPath TopPath = new GraphicsPath();
            Control c = this;
            Pen p = new Pen(SystemColors.ControlDark);
            e.Graphics.DrawLine(p, 0, 3, 3, 0);
            e.Graphics.DrawLine(p, 0, 3, 0, c.Height - 3);
            e.Graphics.DrawLine(p, 0, c.Height - 4, 3, c.Height - 1);
            e.Graphics.DrawLine(p, 3, c.Height - 1, (c.Width - 3), c.Height - 1);
            e.Graphics.DrawLine(p, (c.Width - 3), c.Height - 1, c.Width, (c.Height - 4));
            e.Graphics.DrawLine(p, c.Width - 1, (c.Height - 4), (c.Width - 1), 2);
            e.Graphics.DrawLine(p, c.Width, 3, (c.Width - 3), 1);
            e.Graphics.DrawLine(p, (c.Width - 3), 0, 3, 0);

        }
        private void InstallManager_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when the window is in its normal state. The press point is kept
            // in client coordinates.
            if (moveFlag == false && WindowState == FormWindowState.Normal)
            {
                moveFlag = true;
                MouseX = e.X;
                MouseY = e.Y;
            }
        }

        private void InstallManager_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveFlag && e.Button == MouseButtons.Left)
            {
                // When the window's top is at or above the screen's top edge and the mouse moves
                // up, the drag ends, so the window is not pulled past the top of the screen.
                if (this.Top <= 0 && e.Y < MouseY)
                {
                    moveFlag = false;
                    this.Refresh();
                }
                else
                {
                    // The form moves by the cursor's offset from the press point. For example, a
                    // press at (100, 10) followed by the mouse at (130, 5) moves the window 30
                    // pixels right and 5 up.
                    this.SetBounds(this.Left + e.X - MouseX, this.Top + e.Y - MouseY, this.Width, this.Height);
                }
            }
        }

        private void InstallManager_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the drag, so later mouse moves no longer move the window.
            if (moveFlag == true)
            {
                moveFlag = false;
            }
        }
        #endregion
    }
}
