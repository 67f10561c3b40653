/*
 * A WinForms user control that lists Android app entries (SoftItem) in an owner-drawn ListViewPr,
 * with one checkbox per row, a "check all" box, a search filter, per-row delete, update and move
 * buttons, and a bottom panel that shows the clicked app's icon and permissions. SoftList holds
 * every entry. AddSoftItem reads an APK file, asks the device about it through AdbHelper.Connect,
 * adds a row through AddItemToListview on the UI thread, and then appends the entry to SoftList.
 * SearchSoft rebuilds the rows from SoftList and keeps any matches in SearchItems. Row clicks map
 * a row index back to SearchItems or SoftList, so rows must be added in the same order as those
 * lists. SetSoftListType should run before rows are added, because AddItemToListview reads the
 * list type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using System.Xml;
using System.Data;

using StaticConstantWordage =AdbTools.StaticConstantWordage;
using APKHelper = AdbTools.APKHelper;
using AdbHelper = AdbTools.AdbHelper;
using StaticImageTools = GarviLin.StaticImageTools;
using SettingTools = GarviLin.SettingTools;

namespace GarviLin
{
    public partial class SoftListControl : UserControl
    {
        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first, because every statement below uses the labels and
        /// the list view that it creates.
        /// </summary>
        public SoftListControl()
        {
            InitializeComponent();

            #region 初始化语言

            // The header captions come from the shared StaticConstantWordage texts, not from the
            // designer.
            Lab_Location.Text = StaticConstantWordage.SM_Lab_Location;
            Lab_Edition.Text = StaticConstantWordage.SM_Lab_Edition;
            Lab_Size.Text = StaticConstantWordage.SM_Lab_Size;
            Lab_SoftName.Text = StaticConstantWordage.SM_Lab_SoftName;

            // SearchSoft shows this label when a search or an empty SoftList leaves no rows.
            Lab_SerachInfo.Text = StaticConstantWordage.Com_NotFindFile;

            #endregion



            #region 初始化listviewpr1
            // Details view is needed for the nine columns added below to lay out each row.
            listViewPr1.View = View.Details;
            //设置标题不能被更改
            listViewPr1.LabelEdit = false;
            //设置标题能被滑动移动
            listViewPr1.AllowColumnReorder = true;
            // 设置为复选框
            listViewPr1.CheckBoxes = true;
            //设置为可以一次选择整行
            listViewPr1.FullRowSelect = true;
            // 设置单选
            listViewPr1.MultiSelect = false;
            // 设置滚动条
            listViewPr1.Scrollable = true;

            // With HideSelection off, the selected row stays highlighted after focus moves to
            // another control.
            listViewPr1.HideSelection = false;

            // ListViewPr paints the rows itself, using the sizes, positions and colours set below.
            listViewPr1.OwnerDraw = true;

            //此处为定义表格的标题属性为无标题
            listViewPr1.HeaderStyle = ColumnHeaderStyle.None;

            //设置表格的线为隐藏
            listViewPr1.GridLines = false;

            //设置表格的标题能被按扭为不可按。
            listViewPr1.Sorting = SortOrder.None;

            //隐藏标题 初始化节点菜单
            listViewPr1.Columns.Add("Item Column", 20, HorizontalAlignment.Left);
            // The nine columns match the nine cells that AddItemToListview builds: the item text
            // plus eight subitems. Adding or removing a cell there means changing these columns
            // too.
            listViewPr1.Columns.Add("Column 2", 60, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 3", 100, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 4", 100, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 5", 80, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 6", 110, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 7", 80, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 8", 80, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 9", 80, HorizontalAlignment.Left);
            listViewPr1.SetCkStartPos(new Point(7, 15));
            listViewPr1.SetBtStartPos(new Point(0, 10));
            // The 45-pixel row height and picture size match the icons, which AddItemToListview,
            // NewThreadGetSoftico and AddSoftItem each scale to 45x45.
            listViewPr1.SetItemHeight(45);
            listViewPr1.SetPicHeight(45);
            listViewPr1.SetPicWidth(45);
            listViewPr1.SetAddHeight(0);
            listViewPr1.SetPicStartPos(new Point(15, 0));
            listViewPr1.SetChangeWidthColumnIndex(6, 100);
            listViewPr1.SetSelectedItemForeColor(Color.Black);
            listViewPr1.SetTitleStringPos(new Point(0, 10));
            listViewPr1.SetBackgroundColorPaint(true);
            listViewPr1.SetBackgroundColors(Color.FromArgb(255, 251, 202), Color.FromArgb(255, 251, 202), Color.FromArgb(255, 253, 224));
            // These images draw each row's checkbox as checked or unchecked.
            listViewPr1.CheckedImage = StaticImageTools.checkbox_down;
            listViewPr1.UnCheckedImage = StaticImageTools.checkbox_normal;
            // The designer also attaches listViewPr1_MouseClick, which is empty, so this handler
            // does all the row-click work.
            listViewPr1.MouseClickEvent += new ListViewPr.MouseClickHandle(listViewPr1_MouseClickEvent);
            //注册事件
            listViewPr1.DeleteEvent += new EventHandler(listViewPr1_DeleteEvent);
            //更新事件响应
            listViewPr1.UpdateEvent += new EventHandler(listViewPr1_UpdateEvent);
            //移动事件响应
            listViewPr1.MoveEvent += new EventHandler(listViewPr1_MoveEvent);

            listViewPr1.ForeColor = Color.FromArgb(89, 88, 94);
            listViewPr1.SetDrawGridline(true);//绘制分割线(虚线)
            listViewPr1.SetGridLineColor(Color.FromArgb(196, 228, 250));
            // Alternate rows get the even-line colour set on the next line.
            listViewPr1.IsOddEvenLineDraw = true;//绘制双行隔行底色
            listViewPr1.SetEvenLineColor(Color.FromArgb(242, 249, 252), Color.FromArgb(242, 249, 252));


            #endregion
            // Combined with UserPaint and AllPaintingInWmPaint, double buffering cuts flicker
            // while the control repaints. UpdateStyles applies the new styles at once.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        #endregion 构造函数

        #region 公共方法
        /// <summary>
        /// The type string sets which row buttons ListViewPr shows and which images it uses.
        /// AddItemToListview also reads it to blank the location cell and drop the checkbox on
        /// System rows. An unknown type makes CheckAll visible but leaves the button flags as they
        /// were.
        /// </summary>
        public void SetSoftListType(string type)
        {
            listViewPr1.SoftListType = type;
            this.CheckAll.Visible = true;
            if (type == "System")
            {
                this.CheckAll.Visible = false;
                listViewPr1.ShowDeleteImage = false;
                listViewPr1.ShowUpdateImage = false;
                listViewPr1.ShowMoveImage = false;
            }
            else if (type == "User")
            {
                // User lists show delete and move buttons. The delete button uses the same
                // soft_normal/soft_over images that Update lists use for their update button.
                listViewPr1.ShowUpdateImage = false;
                listViewPr1.ShowDeleteImage = true;
                listViewPr1.DeleteImageNormal = StaticImageTools.soft_normal;
                listViewPr1.DeleteImageOver = StaticImageTools.soft_over;
                listViewPr1.ShowMoveImage = true;
                listViewPr1.MoveImageNormal = StaticImageTools.move_normal;
                listViewPr1.MoveImageOver = StaticImageTools.move_over;
            }
            else if (type == "Update")
            {
                listViewPr1.ShowDeleteImage = false;
                listViewPr1.ShowUpdateImage = true;
                listViewPr1.ShowMoveImage = false;
                listViewPr1.UpdateImageOver = StaticImageTools.soft_over;
                listViewPr1.UpdateImageNormal = StaticImageTools.soft_normal;
            }
            else if (type == "Move")
            {
                listViewPr1.ShowDeleteImage = false;
                listViewPr1.ShowUpdateImage = false;
                listViewPr1.ShowMoveImage = true;
                listViewPr1.MoveImageNormal = StaticImageTools.move_normal;
                listViewPr1.MoveImageOver = StaticImageTools.move_over;
            }
        }
        #region 获取所有选中应用
        /// <summary>
        /// The header box sets every row checkbox to its state. When checked, SelectedItems becomes
        /// a new copy of the whole SoftList, including entries hidden by a search. Entries added to
        /// SoftList later do not appear in that copy.
        /// </summary>
        private void CheckAll_Click(object sender, EventArgs e)
        {
            listViewPr1.checkedAllCheckBoxs(CheckAll.Checked);
            if (CheckAll.Checked == true)
            {
                SelectedItems = new List<SoftItem>(SoftList);
            }
            else
            {
                SelectedItems.Clear();
            }
        }
        #endregion
        #region
        /// <summary>
        /// Repaints the header box and pushes its state to the rows again. When it is checked, this
        /// clears the list view's own SelectedItems collection, which is separate from this
        /// control's SelectedItems list.
        /// </summary>
        public void CheckAllRefresh()
        {
            CheckAll.Refresh();
            listViewPr1.checkedAllCheckBoxs(CheckAll.Checked);
            if (CheckAll.Checked == true)
            {
                listViewPr1.SelectedItems.Clear();
            }
        }
        #endregion

        #region
        /// <summary>
        /// softname must not be null, because Equals is called on it. An empty keyword restores
        /// every SoftList row and leaves SearchItems empty, so clicks then map to SoftList. Any
        /// other keyword is matched case-insensitively as a substring of the display name or the
        /// package name. For example, "Map" matches an entry named "Photo Map".
        /// </summary>
        public void SearchSoft(string softname)
        {
            Lab_SerachInfo.Hide();
            listViewPr1.ItemClear();
            SearchItems.Clear();
            if (softname.Equals(string.Empty))
            {
                foreach (SoftItem apk in SoftList)
                {
                    AddItemToListview(apk);
                }
                if (SoftList.Count == 0)
                {
                    Lab_SerachInfo.Show();
                    Lab_SerachInfo.BringToFront();
                }
            }
            else
            {
                // SearchItems is filled in the same order as the rows are added, so row i
                // corresponds to SearchItems[i].
                string keyword = softname.ToLower();
                foreach (SoftItem softitem in SoftList)
                {
                    if (softitem.Softname.ToLower().Contains(keyword) || softitem.ApkName.ToLower().Contains(keyword))
                    {
                        SearchItems.Add(softitem);
                        AddItemToListview(softitem);
                    }
                }
                if (listViewPr1.Items.Count == 0)
                {
                    Lab_SerachInfo.Show();
                    Lab_SerachInfo.BringToFront();
                }

            }

        }
        #endregion

        #region
        /// <summary>
        /// Can be called from any thread. Invoke blocks the caller until the UI thread has added
        /// the row. Only a row is added here; SoftList is not changed.
        /// </summary>
        public void SetSoftwareInfo(SoftItem si)
        {
            if (this.InvokeRequired)
            {

                this.Invoke(new AddListItemHandler(AddItemToListview), si);
            }
            else
            { AddItemToListview(si); }

        }

        public delegate void AddListItemHandler(SoftItem si);// 声明委托类型                        
        #endregion

        #region
        /// <summary>
        /// Being static, this one mutex serializes adds across every SoftListControl instance. A
        /// Mutex must be released by the thread that acquired it, so both exits of
        /// AddItemToListview release it on that same thread.
        /// </summary>
        private static Mutex muxAdd = new Mutex();
        /// <summary>
        /// Builds a nine-cell row, attaches a ListViewPr.RowTag, and appends an icon to
        /// LargeImageList just before adding the row. Each row's image therefore sits at the same
        /// position as the row, as long as both collections grow in step.
        /// </summary>
        public void AddItemToListview(SoftItem si)
        {

            muxAdd.WaitOne();//等待获取互斥锁
            try
            {

                ListViewItem lvi = new ListViewItem("", 0);
                lvi.Checked = true;
                lvi.SubItems.Add("");
                lvi.SubItems.Add(si.Softname);
                lvi.SubItems.Add(si.ApkName);
                // The raw size string, such as a byte count from AddSoftItem, is turned into
                // display text by AdbHelper.GetSizeByString.
                lvi.SubItems.Add(AdbHelper.GetSizeByString(si.Size));
                lvi.SubItems.Add(si.Version);
                // System lists keep the location cell blank, which keeps the cell count at nine.
                if (listViewPr1.SoftListType == "System")
                {
                    lvi.SubItems.Add("");
                }
                else
                {
                    lvi.SubItems.Add(si.Location);
                }
                lvi.SubItems.Add("");
                lvi.SubItems.Add(si.UpdateStatus);

                listViewPr1.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                // This is a static field, so setting it affects every ListViewPr, not only
                // listViewPr1.
                ListViewPr.tDrawOwnerCheckedImage = true;
                ListViewPr.RowTag rt = new ListViewPr.RowTag();
                // RowTag.Checkbox decides whether a checkbox is drawn. CheckBoxState, which starts
                // false, is what listViewPr1_MouseClickEvent reads later.
                if (listViewPr1.SoftListType == "System")
                {
                    rt.Checkbox = false;
                }
                else
                {
                    rt.Checkbox = true;
                }
                rt.CheckBoxState = false;
                lvi.Tag = rt;
                // Icons are cached per device and per package version. For example, package
                // com.example.app at version 2.1 maps to ICO\<device id>\2.1\com.example.app.ico
                // under the save path, so a new version fetches a fresh icon.
                string apkiconfilepath = SettingTools.Configration.Savepath + "/ICO/" + AdbTools.AdbHelper.selectedadc.Id + "/" + si.Version + "/" + si.ApkName + ".ico";
                // On a cache miss, DefaultIco holds the row's image slot while a background thread
                // fetches the real icon.
                if (!File.Exists(apkiconfilepath))
                {
                    #region 启动线程获取新的图标


                    Thread thr1 = new Thread(new ParameterizedThreadStart(NewThreadGetSoftico));
                    thr1.IsBackground = true;//设置成后台线程 

                    // Index is taken before Items.Add, so it equals the new row's position and the
                    // image slot added on the next line. NewThreadGetSoftico replaces that slot by
                    // this index.
                    si.Index = listViewPr1.Items.Count;
                    listViewPr1.LargeImageList.Images.Add(DefaultIco);
                    listViewPr1.Items.Add(lvi);

                    // The thread starts only after both the placeholder image and the row exist,
                    // so the slot it replaces is already there.
                    thr1.Start(si);




                    #endregion
                }
                else
                {
                    #region 获取本地的图标

                    // On a cache hit, the icon file is loaded and scaled to the 45x45 size the
                    // list draws.
                    Bitmap bmp = new Bitmap(apkiconfilepath);
                    si.Ico = new Bitmap(bmp, 45, 45);
                    listViewPr1.LargeImageList.Images.Add(si.Ico);
                    listViewPr1.Items.Add(lvi);
                    #endregion
                }


                muxAdd.ReleaseMutex();

            }
            catch
            {
                // Releasing here as well keeps the mutex from staying held if building the row
                // throws. The exception is not rethrown, so the caller gets no error.
                muxAdd.ReleaseMutex();
            }

        }
        /// <summary>
        /// Runs on a background thread. If no device was found, it returns at once and the
        /// placeholder icon stays.
        /// </summary>
        private void NewThreadGetSoftico(object o)
        {
            //连接不到手机
            if (!AdbTools.AdbHelper.iffindClient)
            {
                return;
            }

            SoftItem si = o as SoftItem;
            // This is the per-device, per-version folder, without a file name. GetIconForApk
            // returns the path that is actually loaded.
            string apkiconfilepath = SettingTools.Configration.Savepath + "/ICO/" + AdbTools.AdbHelper.selectedadc.Id + "/" + si.Version;
            apkiconfilepath = AdbHelper.GetIconForApk(si.ApkName, apkiconfilepath);

            try
            {
                // Any failure from here on, such as a missing or unreadable file, is caught and
                // leaves the default icon in place.
                Bitmap bmp = new Bitmap(apkiconfilepath);
                si.Ico = new Bitmap(bmp, 45, 45);
                // Replaces the default icon by position, on the list's UI thread, so si.Index must
                // equal the image slot added for this row in AddItemToListview.
                MethodInvoker set = delegate
                {
                    listViewPr1.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                    listViewPr1.LargeImageList.Images[si.Index] = si.Ico;
                };
                // Invoke needs a window handle. Without one, the update runs directly on this
                // background thread.
                if (listViewPr1.InvokeRequired && listViewPr1.IsHandleCreated)
                    listViewPr1.Invoke(set);
                else
                    set();

            }
            catch { }
        }



        #endregion

        #region 添加软件
        /// <summary>
        /// 添加安装包文件到列表中
        /// </summary>
        /// <param name="apkpath">安装包文件路径</param>
        public void AddSoftItem(String apkpath)
        {
            // Does nothing if the file does not exist. Otherwise it reads the APK's package name,
            // display name and version, queries the device, and adds one entry unless the same
            // package and version are already listed.
            if (File.Exists(apkpath))
            {
                FileInfo fileinfo = new FileInfo(apkpath);
                string apkname = string.Empty;
                string apkversion = string.Empty;
                string softname = string.Empty;
                string softsize = string.Empty;
                string versioncode = string.Empty;
                string location = string.Empty;
                string path = string.Empty;
                string key_md5 = string.Empty;
                AdbTools.APKHelper.GetAPKInfor(apkpath, ref apkname, ref softname, ref apkversion, ref softsize);
                string installedappinforecmd = "getinstalledappInfo:" + apkname;
                // Connect sends the request and writes the reply back into the same string through
                // ref. The last argument is the timeout passed to Connect, here 50000.
                AdbTools.AdbHelper.Connect(AdbTools.AdbHelper.hostName, ref installedappinforecmd, 50000);

                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                try
                {
                    // An unparsable or empty reply leaves an empty document, so the loop below
                    // finds no items and the four fields stay empty.
                    xdoc.LoadXml(installedappinforecmd);
                }
                catch
                {
                    //屏蔽掉 端口没有响应
                }
                XmlNodeList list = xdoc.SelectNodes("response/body/item");
                // If the reply holds several items, the last one's values are the ones kept.
                foreach (XmlNode xitem in list)
                {
                    location = xitem.SelectSingleNode("location").InnerText;
                    versioncode = xitem.SelectSingleNode("vercode").InnerText;
                    path = xitem.SelectSingleNode("app_path").InnerText;
                    key_md5 = xitem.SelectSingleNode("key_md5").InnerText;
                }
                // The reported location is replaced with one of two StaticConstantWordage texts.
                // SM_MoveToRom is used when it equals SM_Soft_Location_SD; SM_MoveToSD is used
                // otherwise, including when there was no reply.
                if (location == StaticConstantWordage.SM_Soft_Location_SD)
                {
                    location = StaticConstantWordage.SM_MoveToRom;
                }
                else
                {
                    location = StaticConstantWordage.SM_MoveToSD;
                }
                // The duplicate check compares package name and version. Entries with a null
                // ApkName are skipped.
                foreach (SoftItem softitem in SoftList)
                {
                    if (softitem.ApkName != null)
                    {
                        if (softitem.ApkName.Equals(apkname) && softitem.Version.Equals(apkversion))
                            return;
                    }
                }

                // The size is the file length in bytes as text; a 1048576-byte file gives
                // "1048576". AddItemToListview formats it for display.
                SoftItem softinfo = new SoftItem(softname, location, apkname, fileinfo.Length.ToString());
                {
                    // The APK's own icon is used when it can be extracted. AddItemToListview may
                    // later replace Ico with the cached or fetched icon.
                    Bitmap icobmp = AdbTools.APKHelper.GetIco(apkpath);

                    if (icobmp != null)
                    {
                        icobmp = new Bitmap(icobmp, 45, 45);
                        softinfo.Ico = icobmp;
                    }
                    softinfo.VersionCode = versioncode;
                    softinfo.Key_md5 = key_md5;
                    //自动生成序号
                    softinfo.Index = listViewPr1.Items.Count;

                    softinfo.Path = path;
                    softinfo.Location = location;
                    softinfo.Version = apkversion;

                    softinfo.SoftType = "U";//U盘文件类型
                    // Invoke needs a handle, so this polls every 100 ms until the control's window
                    // exists.
                    while (!this.IsHandleCreated)
                    {
                        Thread.Sleep(100);
                    }
                    if (this.InvokeRequired)
                    {

                        this.Invoke(new AddListItemHandler(AddItemToListview), softinfo);
                    }
                    else
                    { AddItemToListview(softinfo); }
                    // The entry is appended only after its row is added, so SoftList order follows
                    // row order, which the click handlers rely on.
                    SoftList.Add(softinfo);

                }
            }
        }

        #endregion

        #region
        /// <summary>
        /// Expects a CheckBox whose Tag is its ListViewItem. It maps the row index into SoftList,
        /// not SearchItems.
        /// </summary>
        private void ItemCheckBox_Click(object sender, EventArgs e)
        {
            CheckBox ck = (CheckBox)sender;
            ListViewItem lvi = (ListViewItem)ck.Tag;
            SoftItem softinfo = SoftList[lvi.Index];

            if (ck.Checked == false)
            {
                SelectedItems.Remove(softinfo);
                CheckAll.Checked = false;
            }
            else
            {
                SelectedItems.Add(softinfo);
            }

        }
        #endregion

        #region
        /// <summary>
        /// The row delete button is forwarded to the TbClick handler, with the sender passed
        /// through unchanged.
        /// </summary>
        void listViewPr1_DeleteEvent(object sender, EventArgs e)
        {
            if (TbClick != null)
            {
                TbClick(sender, e);
            }

        }
        /// <summary>
        /// Forwards the row update button to TbUpdateApp, if one is assigned.
        /// </summary>
        void listViewPr1_UpdateEvent(object sender, EventArgs e)
        {
            if (TbUpdateApp != null)
            {
                TbUpdateApp(sender, e);
            }

        }
        /// <summary>
        /// 移动应用事件相应
        /// </summary>
        void listViewPr1_MoveEvent(object sender, EventArgs e)
        {
            // Forwards the row move button to TbMoveApp, if one is assigned.
            if (TbMoveApp != null)
            {
                TbMoveApp(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// listViewPr1单击事件
        /// </summary> 
        private void listViewPr1_MouseClickEvent()
        {
            // The bounds check guards against selectedItemIndex being -1 or pointing past the last
            // row.
            if (listViewPr1.selectedItemIndex > -1 && listViewPr1.selectedItemIndex < listViewPr1.Items.Count)
            {
                ListViewPr.RowTag cbstate;
                cbstate = (ListViewPr.RowTag)listViewPr1.Items[listViewPr1.selectedItemIndex].Tag;
                // After a search row i shows SearchItems[i], otherwise SoftList[i].
                SoftItem softinfo = (SearchItems.Count > 0 ? SearchItems : SoftList)[listViewPr1.selectedItemIndex];

                #region
                // This reads CheckBoxState as ListViewPr holds it when this handler runs. An
                // unchecked row is removed from SelectedItems and clears the header box.
                if (cbstate.CheckBoxState == false)
                {
                    SelectedItems.Remove(softinfo);
                    CheckAll.Checked = false;
                }
                else
                {
                    SelectedItems.Add(softinfo);
                }
                #endregion

                // 显示所点软件的图标和权限
                ThreadGetPerssion = new Thread(new ParameterizedThreadStart(GetPerssionForItem));
                // Each click starts its own background thread to load the icon and permissions.
                // The field keeps only the latest one.
                ThreadGetPerssion.IsBackground = true;
                ThreadGetPerssion.Start(softinfo);
            }

            // Despite its name, isAllUncheck stays true only if every row's CheckBoxState is true.
            // CheckAll therefore ends up checked exactly when all rows are checked, and also when
            // there are no rows.
            bool isAllUncheck = true;
            for (int i = 0; i < listViewPr1.Items.Count; i++)
            {
                var tag = (ListViewPr.RowTag)listViewPr1.Items[i].Tag;
                if (!tag.CheckBoxState)
                {
                    isAllUncheck = false;
                    break;
                }
            }

            if (isAllUncheck)
            {
                CheckAll.Checked = true;
            }
            else
            {
                CheckAll.Checked = false;
            }

            // Redraws the rows so the checkbox images show the updated states.
            listViewPr1.Refresh();


        }
        #region
        private void ListV_Image_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data gets the Move effect; any other data keeps the default effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }



        private void listViewPr1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion 鼠标响应


        /// <summary>
        /// The designer attaches this empty handler to MouseClickEvent. The real work is done in
        /// listViewPr1_MouseClickEvent, attached in the constructor.
        /// </summary>
        private void listViewPr1_MouseClick()
        {

        }
        private void listViewPr1_MouseUp(object sender, MouseEventArgs e)
        {

        } 
        #region 删除应用相应
        private void ItemDeleteButton_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region //标题栏绘制下划线
        private void Panel_ListTitle_Paint(object sender, PaintEventArgs e)
        {
            Color bc = Color.FromArgb(225, 228, 230);
            // Only the bottom edge gets a 2-pixel solid line, which draws an underline beneath the
            // header row.
            ControlPaint.DrawBorder(e.Graphics, this.Panel_ListTitle.ClientRectangle,
                                                        Color.Empty, 0, ButtonBorderStyle.None,
                                                        Color.Empty, 0, ButtonBorderStyle.None,
                                                        Color.Empty, 0, ButtonBorderStyle.None,
                                                        bc, 2, ButtonBorderStyle.Solid
                                                        );

        }
        #endregion







        private void Panel_ListTitle_MouseDown(object sender, MouseEventArgs e)
        {
            //取消文本框的焦点，使文字不变蓝
            Panel_ListTitle.Focus();
        }
        /// <summary>
        /// Runs on a background thread. The icon is shown first. Permissions are fetched only while
        /// item.Perssion is null, so later clicks on the same entry reuse the cached table.
        /// </summary>
        private void GetPerssionForItem(object o)
        {
            SoftItem item = o as SoftItem;

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(ShowSoftIco), item, new EventArgs());
            }
            else
            {
                ShowSoftIco(item, new EventArgs());
            }

            #region 获取软件权限

            if (item.Perssion == null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("wrnStatus", typeof(string));
                dt.Columns.Add("minTitleName", typeof(string));
                dt.Columns.Add("xiangqing", typeof(string));
                string Msg_SoftPerssion = "GetPerssion:" + item.ApkName;
                // The reply is a comma-separated list of name:detail:status entries, with a 2000
                // timeout passed to Connect.
                AdbTools.AdbHelper.Connect(AdbTools.AdbHelper.hostName, ref Msg_SoftPerssion, 2000);
                // An empty reply produces a single row holding the fixed Chinese text in the name
                // column and status "0", with no detail.
                if (String.IsNullOrEmpty(Msg_SoftPerssion))
                {
                    DataRow dr = dt.NewRow();
                    dr[1] = "无任何权限";
                    dr[0] = "0";
                    dt.Rows.Add(dr);
                }
                else
                {
                    foreach (string p in Msg_SoftPerssion.Split(','))
                    {
                        if (!string.IsNullOrEmpty(p))
                        {
                            try
                            {
                                // For example, "CAMERA:take photos:1" becomes name CAMERA, detail
                                // "take photos" and status "1". An entry with fewer than three
                                // parts throws inside the try and is skipped.
                                string[] perssionInfo = p.Split(':');
                                DataRow dr = dt.NewRow();

                                dr[1] = perssionInfo[0];
                                dr[0] = perssionInfo[2];
                                dr[2] = perssionInfo[1];
                                dt.Rows.Add(dr);
                            }
                            catch { }
                        }
                    }
                }
                item.Perssion = dt;
            }


            if (this.InvokeRequired)
            {
                // Invoke blocks this thread until the UI thread has rebuilt the permission panel.
                this.Invoke(new EventHandler(ShowSoftPerssion), item, new EventArgs());
            }
            else
            {
                ShowSoftPerssion(item, new EventArgs());
            }
            #endregion
        }

        /// <summary>
        /// Its EventHandler signature lets it be invoked across threads, with the SoftItem passed
        /// as the sender.
        /// </summary>
        private void ShowSoftIco(object o, EventArgs e)
        {
            Pic_Ico.Image = (o as SoftItem).Ico;
        }
        private void ShowSoftPerssion(object o, EventArgs e)
        {
            // The panel is emptied first, so only the clicked entry's permissions are shown.
            Panel_Items.Controls.Clear();
            foreach (DataRow dr in (o as SoftItem).Perssion.Rows)
            {
                Ucquanxian uq = new Ucquanxian();
                uq.Setlabel(dr["minTitleName"].ToString());
                uq.SetHdqianxianName(dr["minTitleName"].ToString());
                uq.SetTextBox(dr["xiangqing"].ToString());
                // Only the status text "1" turns on the warning image for a permission.
                uq.SetWrnStatus(dr["wrnStatus"].ToString() == "1", StaticImageTools.LittleiconsWarning_32);
                Panel_Items.Controls.Add(uq);
            }
        }
        #region 区域大小变更
        private void Pan_ItemBox_Resize(object sender, EventArgs e)
        {
            
        }
        private void youxiUcontrol1_Resize(object sender, EventArgs e)
        {
            
        }
        #endregion



        /// <summary>
        /// Attached to Resize in the designer, but it does nothing. The panels and the list resize
        /// through their Dock and Anchor settings.
        /// </summary>
        private void SoftListControl_Resize(object sender, EventArgs e)
        {

        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {

        }

        private void Panel_Items_Scroll(object sender, ScrollEventArgs e)
        {

        }



        private void Pan_ItemBox_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        private void Pan_Info_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        private void Panel_Items_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion
    }
}
