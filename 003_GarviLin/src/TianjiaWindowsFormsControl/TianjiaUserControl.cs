using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using GarviLin;
using AdbTools;

namespace TianjiaWindowsFormsControl
{
    /// <summary>
    /// 添加文件界面
    /// </summary>
    public partial class TianjiaUserControl : Form
    {
        #region/添加文件的方法
        /// <summary>
        /// Appends the picked files to the current category's static table and binds that table to
        /// the grid. Categories "1" to "3" then start one worker per new row to fill in details.
        /// Pictures and e-books get their size and running total at once. Category "5" takes any
        /// file without a filter or an extension test. The method ends by setting every row's tick
        /// to match the select-all box.
        /// </summary>
        private void btnTianjiawenjian_Click(object sender, EventArgs e)
        {
            string dxwjName = "";
            OpenFileDialog San_OpenFileDialog = new OpenFileDialog();
            // txtguanliqufen holds the category set through Setguanliqufen: "1" apps, "2" music,
            // "3" video, "4" pictures, "5" files, "6" e-books. Each block below runs only for its own value.
            if (txtguanliqufen.Text == "1")
            {
                // The filter only limits what the dialog lists; the extension test below still
                // rejects a chosen file whose extension is not "apk".
                San_OpenFileDialog.Filter = wenjianRuanjianHouzhui;//筛选APK
                San_OpenFileDialog.Multiselect = true;
                // The dialog result is not checked. A cancelled dialog leaves FileNames empty, so
                // no rows are added and the per-row steps after the loop find no new row.
                San_OpenFileDialog.ShowDialog();
                // first is the row count before this pick, so the worker loop below covers only
                // the rows added now; with 3 rows already listed and 2 files chosen, workers get
                // indexes 3 and 4.
                int first = dtRuanjianguanli.Rows.Count;
                #region/软件管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    dxwjName = Path.GetExtension(fileName);
                    // A file with no extension gives "" and is skipped, so Substring(1) below only
                    // ever runs on a string that starts with the dot.
                    if (dxwjName != "")
                    {
                        // Lower-casing and dropping the dot turn ".APK" into "apk", the form every
                        // comparison in this method uses.
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "apk")//软件管理
                        {
                            #region//保存软件信息
                            // Rows.Add() appends a row of nulls that the next lines fill through
                            // Rows.Count - 1. The tick cell stays null until the select-all pass
                            // at the end. Name and version stay empty and size reads "0KB" until
                            // this row's worker replaces them.
                            dtRuanjianguanli.Rows.Add();
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Yingyongming"] = "";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Banben"] = "";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Daxiao"] = "0KB";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Yingyongmingpath"] = fileName;
                            #endregion
                        }
                    }
                }
                // Binding the table makes grid row i match table row i. The worker loop below and
                // NewThreadCopyInfo depend on that. The grid shows no extra new-row line because
                // SetdgvYingyongliebiaoHeader turns AllowUserToAddRows off.
                dgvYingyongliebiao.DataSource = dtRuanjianguanli;
                // A placeholder icon from the application's images folder fills the image column
                // (index 1) until the row's worker puts in the package's own icon. It is scaled to
                // 16 by 18, the same size as the worker's bitmap.
                Icon ico = new Icon(AppDomain.CurrentDomain.BaseDirectory + @"\images\MainForm\stray.ico");
                ico = new Icon(ico, 16, 18);
                // Each new row gets its own ToBitmap copy of the placeholder, then its worker;
                // rows from earlier picks keep whatever their own workers already wrote.
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    dgvYingyongliebiao[1, i].ValueType = typeof(System.Drawing.Bitmap);
                    dgvYingyongliebiao[1, i].Value = ico.ToBitmap();
                    // One worker is started for each new row only, so each file counts once in the total.
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    // The row index is passed boxed and parsed back with ToString in
                    // NewThreadCopyInfo; IsBackground lets the process end while workers are still
                    // queued on the mutex.
                    new_Thread.Start(i);
                }
                #endregion
            }
            // Music follows the same flow without an icon column: the row keeps only its format
            // and path until its worker fills name, singer, size and duration.
            if (txtguanliqufen.Text == "2")
            {
                San_OpenFileDialog.Filter = wenjianYinyueHouzhui;//筛选音乐
                San_OpenFileDialog.Multiselect = true;
                San_OpenFileDialog.ShowDialog();
                // Taken before any row is added, like the app branch, so only the new rows get
                // workers.
                int first = dtYinyueguanli.Rows.Count;
                #region//音乐管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    dxwjName = Path.GetExtension(fileName);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        // These six extensions match the music dialog filter; any other chosen
                        // file is left out of the table.
                        if (dxwjName == "mp3" || dxwjName == "wma" || dxwjName == "aac" || dxwjName == "ogg"
                            || dxwjName == "wav" || dxwjName == "m4a")//音乐管理
                        {
                            #region//保存音乐信息
                            dtYinyueguanli.Rows.Add();
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Yinyueming"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Geshou"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Daxiao"] = "0KB";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Bofangshichang"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Yinyuemingpath"] = fileName;
                            #endregion
                        }
                    }
                }
                // Music rows need no placeholder image, so the workers start straight after
                // binding.
                dgvYingyongliebiao.DataSource = dtYinyueguanli;
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    new_Thread.Start(i);
                }
                #endregion
            }
            // Video rows keep format and path only; name, duration and size come from each row's
            // worker.
            if (txtguanliqufen.Text == "3")
            {
                San_OpenFileDialog.Filter = wenjianShipinHouzhui;//筛选Shipin
                San_OpenFileDialog.Multiselect = true;
                San_OpenFileDialog.ShowDialog();
                int first = dtShipinguanli.Rows.Count;
                #region//视频管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    dxwjName = Path.GetExtension(fileName);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "mp4" || dxwjName == "3gp" || dxwjName == "flv" || dxwjName == "rmvb"
                            || dxwjName == "wmv" || dxwjName == "avi" || dxwjName == "f4v")//视频管理
                        {
                            #region//保存视频信息
                            dtShipinguanli.Rows.Add();
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Wenjianmingcheng"] = "";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Shijian"] = "";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Daxiao"] = "0KB";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Wenjianmingchengpath"] = fileName;
                            #endregion
                        }
                    }
                }
                dgvYingyongliebiao.DataSource = dtShipinguanli;
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    new_Thread.Start(i);
                }
                #endregion
            }
            // Pictures get no worker: name, formatted size and format are read from the file
            // system right here, and the byte total grows in the same loop.
            if (txtguanliqufen.Text == "4")
            {
                San_OpenFileDialog.Filter = wenjianTupianHouzhui;
                San_OpenFileDialog.Multiselect = true;
                San_OpenFileDialog.ShowDialog();
                #region//图片管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    dxwjName = Path.GetExtension(fileName);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "png" || dxwjName == "jpg" || dxwjName == "bmp" || dxwjName == "gif"
                         || dxwjName == "jpeg" || dxwjName == "wbmp")//图片管理
                        {
                            #region//保存图片信息
                            dtTupianguanli.Rows.Add();
                            // GetFileNameWithoutExtension keeps inner dots, so "my.photo.png" is
                            // listed as "my.photo".
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupianmingcheng"] = Path.GetFileNameWithoutExtension(fileName);
                            // The size column holds GetSizeByString's text, while _tupiandaxiaoSum
                            // below keeps raw bytes so later picks can add to it.
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupiandaxiao"] = AdbHelper.GetSizeByString(new FileInfo(fileName).Length.ToString());
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupiangeshi"] = dxwjName;
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupianmingchengpath"] = fileName;
                            #endregion
                            string Tupiansize = new FileInfo(fileName).Length.ToString();
                            if (Tupiansize.ToString() != "")
                            {
                                // Sizes are summed in bytes into a long.
                                _tupiandaxiaoSum += long.Parse(new FileInfo(fileName).Length.ToString());
                            }
                        }
                    }
                }
                dgvYingyongliebiao.DataSource = dtTupianguanli;
                // The label reports the whole table, not just this pick; after an earlier 500-byte
                // picture, adding files of 1000 and 3000 bytes shows 4500 bytes over 3 files.
                Setlbbeizhu(_tupiandaxiaoSum.ToString(), dtTupianguanli.Rows.Count);
                #endregion
            }
            // No filter is set and no extension is tested, so any file becomes a row; each row is
            // built in one Rows.Add call whose values follow dtWenjianguanli's column order, with
            // null for the tick.
            if (txtguanliqufen.Text == "5")
            {
                San_OpenFileDialog.Multiselect = true;
                San_OpenFileDialog.ShowDialog();
                #region//全部文件管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    FileInfo fi = new FileInfo(fileName);
                    // The format cell is the extension without its dot, so a file with no
                    // extension gets an empty format; modification time is shown to the minute.
                    dtWenjianguanli.Rows.Add(null, fi.Name, AdbHelper.GetSizeByString(fi.Length.ToString()), fi.Extension.TrimStart('.'), fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm"), fileName);
                    _wenjiandaxiaoSum += long.Parse(fi.Length.ToString());
                }
                dgvYingyongliebiao.DataSource = dtWenjianguanli;
                Setlbbeizhu(_wenjiandaxiaoSum.ToString(), dtWenjianguanli.Rows.Count);
                #endregion
            }
            // E-books are handled like pictures: synchronous sizes and totals, and the same 21
            // extensions as the ebookHouzhui filter.
            if (txtguanliqufen.Text == "6")
            {
                San_OpenFileDialog.Filter = ebookHouzhui;
                San_OpenFileDialog.Multiselect = true;
                San_OpenFileDialog.ShowDialog();
                #region//电子书管理添加文件
                foreach (string fileName in San_OpenFileDialog.FileNames)
                {
                    dxwjName = Path.GetExtension(fileName);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "txt" || dxwjName == "chm" || dxwjName == "umd" || dxwjName == "ndz"
                            || dxwjName == "jar" || dxwjName == "epub" || dxwjName == "fb2" || dxwjName == "lit"
                            || dxwjName == "lrf" || dxwjName == "mob" || dxwjName == "pdb" || dxwjName == "pdf"
                            || dxwjName == "pmlz" || dxwjName == "rb" || dxwjName == "rtf" || dxwjName == "tcr" 
                            || dxwjName == "doc" || dxwjName == "docx" || dxwjName == "ceb" || dxwjName == "pdg"
                            || dxwjName == "stk")//电子书管理
                        {
                            #region//保存电子书信息
                            dtEbook.Rows.Add();
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Shujiming"] = Path.GetFileNameWithoutExtension(fileName);
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Daxiao"] = AdbHelper.GetSizeByString(new FileInfo(fileName).Length.ToString());
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Ebookpath"] = fileName;
                            #endregion
                            string Tupiansize = new FileInfo(fileName).Length.ToString();
                            if (Tupiansize.ToString() != "")
                            {
                                _ebookSum += long.Parse(new FileInfo(fileName).Length.ToString());
                            }
                        }
                    }
                }
                dgvYingyongliebiao.DataSource = dtEbook;
                Setlbbeizhu(_ebookSum.ToString(), dtEbook.Rows.Count);
                #endregion
            }
            #region//判断用户是否添加了文件，如果已经添加文件则进行全选反选的允许操作
            // The tick cells get the strings "True" or "False", which the grid converts for the
            // bool column. Rows from earlier picks are reset as well, so a row the user unticked
            // is ticked again while select-all is checked. Each write raises CellValueChanged,
            // which recomputes OK unless a worker has addfileFlg set.
            if (dgvYingyongliebiao.Rows.Count > 0)
            {
                if (chquanxuan.Checked == true)
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        dgvYingyongliebiao[0, i].Value = "True";
                    }
                }
                else
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        dgvYingyongliebiao[0, i].Value = "False";
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Fills one grid row on a background thread. The static muxAdd lets only one worker at a
        /// time run the body, across all instances of the form. The category is read from
        /// txtguanliqufen when the worker runs, not when it was started. After filling the row, the
        /// worker adds the file's bytes to that category's total, refreshes the summary label and
        /// decides whether OK may be enabled.
        /// </summary>
        private void NewThreadCopyInfo(object o)
        {
            // WaitOne blocks until the previous worker releases; release happens on the normal
            // path and in catch, from this same thread, since a Mutex can only be released by the
            // thread that owns it.
            muxAdd.WaitOne();
            // A converter is made per call; here it is only asked for the total playing time of
            // music and video files.
            MP4_Converter.ConvertDLL converter = new MP4_Converter.ConvertDLL();
            int j = int.Parse(o.ToString());
            try
            {
                // While addfileFlg is true, dgvYingyongliebiao_CellValueChanged ignores the cell
                // writes this worker makes; the finally block clears it whether the body finished
                // or threw.
                addfileFlg = true;
                // OK stays disabled while the row is filled; the block near the end of the try
                // sets its final state.
                Tb_Ok.Enabled = false;
                if (txtguanliqufen.Text == "1")
                {
                    string sw_Banben = "";
                    string sw_Name = "";
                    string sw_daxiao = "";
                    string daxiao = "0";
                    string sw_Icon = "";
                    // The path comes from the hidden path column of row j, so j must still name
                    // the row it named when the thread was started.
                    string _yingyongUri = dgvYingyongliebiao.Rows[j].Cells["Yingyongmingpath"].Value.ToString();

                    // APKHelper returns name, version, size text and icon text through ref
                    // parameters; only the version and size text reach the grid below.
                    APKHelper.GetAPKInfor(_yingyongUri, ref sw_Name, ref sw_Banben, ref sw_daxiao, ref sw_Icon);
                    // The size that is shown formatted and added to the total is the file's byte
                    // length on disk.
                    long size = new System.IO.FileInfo(_yingyongUri).Length;
                    daxiao = size.ToString();
                    // Invoke runs these cell writes on the UI thread and waits until they are done
                    // before the icon is read.
                    this.Invoke((MethodInvoker)delegate
                    {
                        dgvYingyongliebiao[2, j].Value = sw_Banben;
                        dgvYingyongliebiao[3, j].Value = sw_daxiao;
                        dgvYingyongliebiao[4, j].Value = AdbHelper.GetSizeByString(daxiao);
                    });
                    // The package icon is scaled to 16 by 18, the same size as the placeholder the
                    // add handlers put in column 1.
                    Image image = APKHelper.GetIco(_yingyongUri);
                    Bitmap bitmap24 = new Bitmap(image, 16, 18);
                    this.Invoke((MethodInvoker)delegate
                    {
                        dgvYingyongliebiao[1, j].ValueType = typeof(System.Drawing.Bitmap);
                        dgvYingyongliebiao[1, j].Value = bitmap24;
                    });
                    // The total grows by this file's bytes, and the label counts the grid's
                    // current rows as files.
                    _ruanjiandaxiaoSum += long.Parse(daxiao);
                    Setlbbeizhu(_ruanjiandaxiaoSum.ToString(), dgvYingyongliebiao.Rows.Count);

                    sw_Name = "";
                    sw_daxiao = "";
                }
                if (txtguanliqufen.Text == "2")
                {
                    string sw_Name = "";
                    string sw_geshou = "";
                    string daxiao = "0";
                    string sw_bofangshichang = "00:00";
                    string _yingyongUri = dgvYingyongliebiao.Rows[j].Cells["Yinyuemingpath"].Value.ToString();
                    // Tags are read through Windows Media Player; an empty title is treated as no
                    // usable tags and triggers the fallback below.
                    GetSingerName(_yingyongUri, out sw_Name, out sw_geshou, out sw_bofangshichang, out daxiao);
                    if (sw_Name == "")
                    {
                        // Fallback values: the file name without extension as title, the disk
                        // length as size, and a fixed wording as singer.
                        sw_Name = Path.GetFileNameWithoutExtension(_yingyongUri);
                        FileInfo fi = new FileInfo(_yingyongUri);
                        long size = new System.IO.FileInfo(_yingyongUri).Length;
                        daxiao = size.ToString();
                        // A zero-length file keeps the "00:00" default instead of asking the
                        // converter.
                        if (daxiao != "0")
                        {
                            string ss = converter.GetTotalTime(_yingyongUri);
                            // Only a result longer than eight characters is trimmed, by dropping
                            // its first three; an eleven-character result keeps its last eight,
                            // while an eight-character one is not used and "00:00" stays.
                            if (ss.Length > 8)
                            {
                                sw_bofangshichang = ss.Substring(3);
                            }
                        }
                        sw_geshou = AdbTools.StaticConstantWordage.TU_author;
                    }
                    // Music columns 1, 2, 5 and 3 are name, singer, duration and size; column 4,
                    // the format, was filled when the row was added.
                    dgvYingyongliebiao[1, j].Value = sw_Name;
                    dgvYingyongliebiao[2, j].Value = sw_geshou;
                    dgvYingyongliebiao[5, j].Value = sw_bofangshichang;
                    dgvYingyongliebiao[3, j].Value = AdbTools.AdbHelper.GetSizeByString(daxiao);
                    // daxiao is empty only when the player gave a title but no FileSize attribute;
                    // then nothing is added to the total.
                    if (daxiao != "")
                    {
                        _yinyuedaxiaoSum += long.Parse(daxiao);
                    }

                    sw_Name = ""; sw_geshou = ""; daxiao = "0"; sw_bofangshichang = "00:00";
                    Setlbbeizhu(_yinyuedaxiaoSum.ToString(), dgvYingyongliebiao.Rows.Count);
                }
                // Video rows get no tag lookup: the name comes from the file name, the duration
                // from the converter and the size from disk.
                if (txtguanliqufen.Text == "3")
                {
                    string sw_Name = "";
                    string sw_shijian = "00:00:00";
                    string daxiao = "0";
                    // sw_geshou holds the video's path here, read from the hidden column 5.
                    string sw_geshou = dgvYingyongliebiao.Rows[j].Cells["Wenjianmingchengpath"].Value.ToString();
                    sw_Name = Path.GetFileNameWithoutExtension(sw_geshou);
                    FileInfo fi = new FileInfo(sw_geshou);
                    daxiao = fi.Length.ToString();
                    // As for music, a zero-length file keeps the "00:00:00" default.
                    if (daxiao != "0")
                    {
                        sw_shijian = converter.GetTotalTime(sw_geshou);
                    }
                    dgvYingyongliebiao[1, j].Value = sw_Name;
                    dgvYingyongliebiao[2, j].Value = sw_shijian;
                    dgvYingyongliebiao[3, j].Value = AdbTools.AdbHelper.GetSizeByString(daxiao);
                    if (daxiao != "")
                    {
                        _shipindaxiaoSum += long.Parse(daxiao);
                    }

                    sw_Name = ""; sw_shijian = "00:00:00"; daxiao = "0";
                    Setlbbeizhu(_shipindaxiaoSum.ToString(), dgvYingyongliebiao.Rows.Count);
                }
                #region//与“确定按钮”进行交互
                // OK is enabled as soon as one ticked row qualifies. With the custom resolution
                // entry (value "1") chosen, a ticked row counts only if both size boxes hold 16 to
                // 3200; width 800 with height 12 keeps OK disabled. This test runs whatever the
                // category, since it only reads the resolution combo.
                bool IfEnabled = false;
                foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                {
                    // EditedFormattedValue includes a tick that is still being edited, so a click
                    // that has not been committed yet already counts.
                    if ((bool)dgv.Cells[0].EditedFormattedValue)
                    {
                        if (cmbfenbianlv.SelectedValue.ToString() != "1")
                        {
                            IfEnabled = true;
                            break;
                        }
                        else
                        {
                            if (txtkuan.Text != "" && int.Parse(txtkuan.Text) >= 16 && int.Parse(txtkuan.Text) <= 3200 && txtchang.Text != "" && int.Parse(txtchang.Text) >= 16 && int.Parse(txtchang.Text) <= 3200)
                            {
                                IfEnabled = true;
                                break;
                            }
                        }
                    }
                }
                Tb_Ok.Enabled = IfEnabled;
                #endregion
                muxAdd.ReleaseMutex();
            }
            catch {
                // The exception is swallowed after releasing, so the next queued worker can still
                // run; the OK state is then left as the add step set it.
                muxAdd.ReleaseMutex();
            }
            finally { addfileFlg = false; }
        }

        /// <summary>
        /// Adds the matching files of one chosen folder, top level only, the same way the file
        /// button does. Rows are added first. Categories "1" to "3" then start one worker per new
        /// row, and pictures and e-books get their sizes and totals at once.
        /// </summary>
        private void btnTianjiawenjianjia_Click(object sender, EventArgs e)
        {
            string dxwjName = "";
            string wjename = "";
            FolderBrowserDialog FB_file = new FolderBrowserDialog();
            FB_file.ShowNewFolderButton = false;
            // files starts empty, so a cancelled folder dialog makes every loop below do nothing.
            string[] files = new string[] { };

            if (txtguanliqufen.Text == "1")
            {
                #region//软件管理
                // first marks where the new rows begin, exactly as in the file handler.
                int first = dtRuanjianguanli.Rows.Count;
                if (dtRuanjianguanli.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtRuanjianguanli;
                }
                // Binding before the dialog shows the current list behind it while the user
                // browses.
                if (DialogResult.OK == FB_file.ShowDialog())
                {
                    // Directory.GetFiles with a three-letter extension pattern also returns names
                    // whose extension only begins with those letters, such as ".apkx"; the
                    // extension test below drops them.
                    files = Directory.GetFiles(FB_file.SelectedPath, "*.apk");
                }
                for (int i = 0; i < files.Length; i++)
                {
                    wjename = Path.GetFileName(files[i]);
                    dxwjName = Path.GetExtension(wjename);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "apk")
                        {
                            #region//保存文件信息
                            dtRuanjianguanli.Rows.Add();
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Yingyongming"] = "";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Banben"] = "";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Daxiao"] = "0KB";
                            dtRuanjianguanli.Rows[dtRuanjianguanli.Rows.Count - 1]["Yingyongmingpath"] = files[i];
                            #endregion
                        }
                    }
                }
                if (dtRuanjianguanli.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtRuanjianguanli;
                }
                // The same placeholder icon as the file handler, put on the new rows only before
                // their workers start.
                Icon ico = new Icon(AppDomain.CurrentDomain.BaseDirectory + @"\images\MainForm\stray.ico");
                ico = new Icon(ico, 16, 18);
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    dgvYingyongliebiao[1, i].ValueType = typeof(System.Drawing.Bitmap);
                    dgvYingyongliebiao[1, i].Value = ico.ToBitmap();
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    new_Thread.Start(i);
                }
                #endregion
            }
            if (txtguanliqufen.Text == "2")
            {
                #region//音乐管理
                int first = dtYinyueguanli.Rows.Count;
                if (DialogResult.OK == FB_file.ShowDialog())
                {
                    // Music, video, pictures and e-books list every file in the folder and rely on
                    // the extension test alone.
                    files = Directory.GetFiles(FB_file.SelectedPath);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    wjename = Path.GetFileName(files[i]);
                    dxwjName = Path.GetExtension(wjename);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "mp3" || dxwjName == "wma" || dxwjName == "aac" || dxwjName == "ogg"
                            || dxwjName == "wav" || dxwjName == "m4a")
                        {
                            #region//保存文件信息
                            dtYinyueguanli.Rows.Add();
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Yinyueming"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Geshou"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Daxiao"] = "0KB";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Bofangshichang"] = "";
                            dtYinyueguanli.Rows[dtYinyueguanli.Rows.Count - 1]["Yinyuemingpath"] = files[i];
                            #endregion
                        }
                    }
                }
                if (dtYinyueguanli.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtYinyueguanli;
                }
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    new_Thread.Start(i);
                }
                #endregion
            }
            if (txtguanliqufen.Text == "3")
            {
                #region//视频管理
                // Here too the count is taken before adding, so workers start only for this
                // folder's files.
                int first = dtShipinguanli.Rows.Count;
                if (DialogResult.OK == FB_file.ShowDialog())
                {
                    files = Directory.GetFiles(FB_file.SelectedPath);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    wjename = Path.GetFileName(files[i]);
                    dxwjName = Path.GetExtension(wjename);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (
                            dxwjName == "mp4" || dxwjName == "3gp" 
                            || dxwjName == "flv" || dxwjName == "rmvb"
                            || dxwjName == "wmv" || dxwjName == "avi" || dxwjName == "f4v")
                        {
                            #region//保存文件信息
                            dtShipinguanli.Rows.Add();
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Wenjianmingcheng"] = "";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Shijian"] = "";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Daxiao"] = "";
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtShipinguanli.Rows[dtShipinguanli.Rows.Count - 1]["Wenjianmingchengpath"] = files[i];
                            #endregion
                        }
                    }
                }
                if (dtShipinguanli.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtShipinguanli;
                }
                for (int i = first; i < dgvYingyongliebiao.Rows.Count; i++)
                {
                    Thread new_Thread = new Thread(new ParameterizedThreadStart(NewThreadCopyInfo));
                    new_Thread.IsBackground = true;
                    new_Thread.Start(i);
                }
                #endregion
            }
            if (txtguanliqufen.Text == "4")
            {
                #region//图片管理
                // Pictures from a folder get sizes and the running total in this loop, with no
                // worker.
                if (DialogResult.OK == FB_file.ShowDialog())
                {
                    files = Directory.GetFiles(FB_file.SelectedPath);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    wjename = Path.GetFileName(files[i]);
                    dxwjName = Path.GetExtension(wjename);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "png" || dxwjName == "jpg" || dxwjName == "bmp" || dxwjName == "gif"
                            || dxwjName == "jpeg" || dxwjName == "wbmp")
                        {
                            #region//保存图片信息
                            dtTupianguanli.Rows.Add();
                            // Split('.')[0] keeps only the text before the first dot, so
                            // "my.photo.png" is listed as "my", while the file handler lists it as
                            // "my.photo".
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupianmingcheng"] = wjename.Split('.')[0];
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupiandaxiao"] = AdbHelper.GetSizeByString(new FileInfo(files[i]).Length.ToString());
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupiangeshi"] = dxwjName;
                            dtTupianguanli.Rows[dtTupianguanli.Rows.Count - 1]["Tupianmingchengpath"] = files[i];
                            #endregion
                            string Tupiansize = new FileInfo(files[i]).Length.ToString();
                            if (Tupiansize.ToString() != "")
                            {
                                _tupiandaxiaoSum += long.Parse(new FileInfo(files[i]).Length.ToString());
                            }
                        }
                    }
                }
                if (dtTupianguanli.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtTupianguanli;
                }
                Setlbbeizhu(_tupiandaxiaoSum.ToString(), dtTupianguanli.Rows.Count);
                #endregion
            }
            if (txtguanliqufen.Text == "6")
            {
                #region//电子书管理
                if (DialogResult.OK == FB_file.ShowDialog())
                {
                    files = Directory.GetFiles(FB_file.SelectedPath);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    wjename = Path.GetFileName(files[i]);
                    dxwjName = Path.GetExtension(wjename);
                    if (dxwjName != "")
                    {
                        dxwjName = dxwjName.ToLower().ToString().Substring(1);
                        if (dxwjName == "txt" || dxwjName == "chm" || dxwjName == "umd" || dxwjName == "ndz"
                            || dxwjName == "jar" || dxwjName == "epub" || dxwjName == "fb2" || dxwjName == "lit"
                            || dxwjName == "lrf" || dxwjName == "mob" || dxwjName == "pdb" || dxwjName == "pdf"
                            || dxwjName == "pmlz" || dxwjName == "rb" || dxwjName == "rtf" || dxwjName == "tcr"
                            || dxwjName == "doc" || dxwjName == "docx" || dxwjName == "ceb" || dxwjName == "pdg"
                            || dxwjName == "stk")
                        {
                            #region//保存电子书信息
                            dtEbook.Rows.Add();
                            // The same first-dot rule names e-books picked from a folder.
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Shujiming"] = wjename.Split('.')[0];
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Daxiao"] = AdbHelper.GetSizeByString(new FileInfo(files[i]).Length.ToString());
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Geshi"] = dxwjName;
                            dtEbook.Rows[dtEbook.Rows.Count - 1]["Ebookpath"] = files[i];
                            #endregion
                            string Tupiansize = new FileInfo(files[i]).Length.ToString();
                            if (Tupiansize.ToString() != "")
                            {
                                _ebookSum += long.Parse(new FileInfo(files[i]).Length.ToString());
                            }
                        }
                    }
                }
                if (dtEbook.Rows.Count > 0)
                {
                    dgvYingyongliebiao.DataSource = dtEbook;
                }
                Setlbbeizhu(_ebookSum.ToString(), dtEbook.Rows.Count);
                #endregion
            }
            // Same tick pass as the file handler, covering old and new rows alike.
            if (dgvYingyongliebiao.Rows.Count > 0)
            {
                if (chquanxuan.Checked == true)
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        dgvYingyongliebiao[0, i].Value = "True";
                    }
                }
                else
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        dgvYingyongliebiao[0, i].Value = "False";
                    }
                }
            }
        }

        //获得歌手标题
        private void GetSingerName(string file, out string title, out string author, out string duration, out string filesize)
        {
            // Outputs start empty, so the caller gets "" for any attribute the media lacks and for
            // every output when newMedia or a read throws.
            title = "";
            author = "";
            duration = "";
            filesize = "";
            // A new player object is made per call and released at the end of the method.
            WMPLib.WindowsMediaPlayerClass wmp = new WMPLib.WindowsMediaPlayerClass();
            try
            {
                WMPLib.IWMPMedia mediaInfo = wmp.newMedia(file);//这里需要保证文件路径的正确性

                // Every attribute name is checked; only Author, Title and FileSize are kept, and a
                // name that appears twice keeps its last value.
                for (int i = 0; i < mediaInfo.attributeCount; i++)
                {
                    if (mediaInfo.getAttributeName(i) == "Author")
                    {
                        author = mediaInfo.getItemInfo(mediaInfo.getAttributeName(i));//作者
                    }
                    if (mediaInfo.getAttributeName(i) == "Title")
                    {
                        title = mediaInfo.getItemInfo(mediaInfo.getAttributeName(i));//标题（专辑名称）
                    }
                    if (mediaInfo.getAttributeName(i) == "FileSize")
                    {
                        filesize = mediaInfo.getItemInfo(mediaInfo.getAttributeName(i));//文件大小
                    }
                }
                // The duration text comes from the media object itself rather than the attribute
                // list.
                duration = mediaInfo.durationString.ToString();//播放时长
            }
            catch { title = ""; author = ""; duration = ""; filesize = ""; }
            // The player is closed and its COM object fully released after the try, whether
            // reading succeeded or not, and a collection is forced afterwards.
            wmp.close();
            if (Marshal.IsComObject(wmp)) Marshal.FinalReleaseComObject(wmp);
            wmp = null;
            GC.Collect();
        }
        #endregion

        #region　//设置控件文字的相关辅助方法

        /// <summary>
        /// 设置界面标题文字
        /// </summary>
        public void SetTitleName(string titleName)
        {
            lbtitle.Text = titleName;
        }

        /// <summary>
        /// 设置控件显示信息的辅助方法
        /// </summary>
        /// <param name="wenjianzongdaxiao"></param>
        /// <param name="sumFile"></param>
        public void Setlbbeizhu(string wenjianzongdaxiao, int sumFile)
        {
            // With zero files the label is emptied. Otherwise the byte total is turned into size
            // text and joined with the file count and the device's free-space text. Callers pass
            // raw bytes, such as "4500" for three pictures.
            if (sumFile != 0)
            {
                // An empty total is shown as it is instead of being formatted.
                if (wenjianzongdaxiao != "")
                {
                    wenjianzongdaxiao = AdbHelper.GetSizeByString(wenjianzongdaxiao);
                }
                // The text is built from fixed wordings around the count, the formatted total and
                // the free space reported for the device.
                lbbeizhu.Text = AdbTools.StaticConstantWordage.TU_lbbeizhu1 + sumFile + 
                    AdbTools.StaticConstantWordage.TU_lbbeizhu2 + wenjianzongdaxiao + 
                    AdbTools.StaticConstantWordage.TU_lbbeizhu3 + AdbTools.AdbHelper.ClientPrememorry.strsdfree;
            }
            else
            {
                lbbeizhu.Text = "";
            }
        }

        /// <summary>
        /// 判断选择界面
        /// </summary>
        /// <param name="guanliqufen"></param>
        public void Setguanliqufen(string guanliqufen)
        {
            // The header setup, both add handlers, the workers and the confirm handler all branch
            // on this value, so it is set before the form loads; a value outside "1" to "6"
            // matches none of their branches.
            txtguanliqufen.Text = guanliqufen;
        }

        /// <summary>
        /// 数据表头设置
        /// </summary>
        public void SetdgvYingyongliebiaoHeader()
        {
            // Binds the current category's table and sets widths, header texts, read-only cells
            // and the hidden path column, then the shared grid look. Only the video view shows the
            // transcoding controls. weizhi is a tenth of the grid width: with the designer's 522
            // it is 52.
            int weizhi = dgvYingyongliebiao.Width / 10;
            if (txtguanliqufen.Text == "1")
            {
                dgvYingyongliebiao.DataSource = dtRuanjianguanli;
                // Mono binds the columns again behind the image column when the dialog is shown
                // again; that image column is taken out here and inserted at 1 below.
                if (dgvYingyongliebiao.Columns[0] is DataGridViewImageColumn)
                    dgvYingyongliebiao.Columns.RemoveAt(0);
                // The image column is inserted only when exactly the five bound columns are
                // present, so repeated calls never add a second one; the order becomes tick, icon,
                // name, version, size, path, the indexes the worker writes to.
                if (dgvYingyongliebiao.Columns.Count == 5)
                {
                    DataGridViewImageColumn dgvimagecolumn = new DataGridViewImageColumn();
                    dgvYingyongliebiao.Columns.Insert(1, dgvimagecolumn);
                    dgvYingyongliebiao.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvYingyongliebiao.Columns[1].Width = 23;
                }
                // With weizhi 52 the app widths are 52, 26, 260, 78 and 104, adding up to 520 of
                // the 522-pixel grid.
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi / 2;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 5;
                dgvYingyongliebiao.Columns[3].Width = weizhi * 3 / 2;
                dgvYingyongliebiao.Columns[4].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.TU_S_Ver;
                dgvYingyongliebiao.Columns[4].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].ReadOnly = true;
                // Column 5 is the path; it stays hidden but is still read by name in the worker
                // and the confirm handler.
                dgvYingyongliebiao.Columns[5].Visible = false;
                dgvYingyongliebiao.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvYingyongliebiao.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvYingyongliebiao.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvYingyongliebiao.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                lbshifouzhuanma.Visible = false;
                ckshifouzhuanma.Visible = false;
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
                // Reopening the app view shows the total kept in the static sum.
                Setlbbeizhu(_ruanjiandaxiaoSum.ToString(), dtRuanjianguanli.Rows.Count);
            }
            if (txtguanliqufen.Text == "2")
            {
                dgvYingyongliebiao.DataSource = dtYinyueguanli;
                // Music widths with weizhi 52 are 52, 156, 130, 78, 52 and 52; weizhi * 5 / 2 uses
                // integer division, so a weizhi of 51 would give 127.
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi * 3;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 5 / 2;
                dgvYingyongliebiao.Columns[3].Width = weizhi * 3 / 2;
                dgvYingyongliebiao.Columns[4].Width = weizhi;
                dgvYingyongliebiao.Columns[5].Width = weizhi;
                dgvYingyongliebiao.Columns[1].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.TU_Mv_Singer;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[4].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader4;
                dgvYingyongliebiao.Columns[5].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader2;
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].ReadOnly = true;
                dgvYingyongliebiao.Columns[5].ReadOnly = true;
                // Column 6 is the music path that btnQueding_Click reads.
                dgvYingyongliebiao.Columns[6].Visible = false;
                lbshifouzhuanma.Visible = false;
                ckshifouzhuanma.Visible = false;
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
                Setlbbeizhu(_yinyuedaxiaoSum.ToString(), dtYinyueguanli.Rows.Count);
            }
            if (txtguanliqufen.Text == "3")
            {
                // Video widths with weizhi 52 are 52, 208, 104, 104 and 52, and column 5 holds the
                // hidden path.
                dgvYingyongliebiao.DataSource = dtShipinguanli;
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi * 4;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[3].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[4].Width = weizhi;
                dgvYingyongliebiao.Columns[1].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader2;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[4].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader4;
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].ReadOnly = true;
                dgvYingyongliebiao.Columns[5].Visible = false;
                // The transcoding box is shown in this view only; the other transcoding controls
                // follow the same rules as ckshifouzhuanma_CheckedChanged.
                lbshifouzhuanma.Visible = true;
                ckshifouzhuanma.Visible = true;
                if (ckshifouzhuanma.Checked == true)
                {
                    lbzhuanmageshi.Visible = true;
                    cmbzhuanmageshi.Visible = true;
                    lbfenbianlv.Visible = true;
                    cmbfenbianlv.Visible = true;
                    // Value "1" is the custom entry, the only one that needs the width and height
                    // boxes.
                    if (cmbfenbianlv.SelectedValue.ToString() == "1")//自定义
                    {
                        txtchang.Visible = true;
                        txtkuan.Visible = true;
                        lbwrn.Visible = true;
                        lbchenghao.Visible = true;
                    }
                    else
                    {
                        txtchang.Visible = false;
                        txtkuan.Visible = false;
                        lbwrn.Visible = false;
                        lbchenghao.Visible = false;
                    }
                }
                else
                {
                    lbzhuanmageshi.Visible = false;
                    cmbzhuanmageshi.Visible = false;
                    lbfenbianlv.Visible = false;
                    cmbfenbianlv.Visible = false;
                    txtkuan.Visible = false;
                    txtchang.Visible = false;
                    lbwrn.Visible = false;
                    lbchenghao.Visible = false;
                }
                Setlbbeizhu(_shipindaxiaoSum.ToString(), dtShipinguanli.Rows.Count);
                // Restores the resolution choice kept in _fenbianlvStart; if it differs from the
                // current one, the change handler runs again and reapplies the custom-size
                // controls and the OK state.
                cmbfenbianlv.SelectedValue = _fenbianlvStart;
            }
            if (txtguanliqufen.Text == "4")
            {
                dgvYingyongliebiao.DataSource = dtTupianguanli;
                // Picture widths with weizhi 52 are 52, 260, 104 and 104; column 4, the path, is
                // hidden.
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi * 5;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[3].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[1].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader4;
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].Visible = false;
                lbshifouzhuanma.Visible = false;
                ckshifouzhuanma.Visible = false;
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
                Setlbbeizhu(_tupiandaxiaoSum.ToString(), dtTupianguanli.Rows.Count);
            }
            if (txtguanliqufen.Text == "5")
            {
                dgvYingyongliebiao.DataSource = dtWenjianguanli;
                // File widths are 52, 208, 104, 52 and 104; the fifth column shows modification
                // time and column 5 holds the hidden path.
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi * 4;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[3].Width = weizhi;
                dgvYingyongliebiao.Columns[4].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[1].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader4;
                dgvYingyongliebiao.Columns[4].HeaderText = "修改时间";
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].ReadOnly = true;
                dgvYingyongliebiao.Columns[5].Visible = false;
                lbshifouzhuanma.Visible = false;
                ckshifouzhuanma.Visible = false;
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
                Setlbbeizhu(_wenjiandaxiaoSum.ToString(), dtWenjianguanli.Rows.Count);
            }
            if (txtguanliqufen.Text == "6")
            {
                dgvYingyongliebiao.DataSource = dtEbook;
                dgvYingyongliebiao.Columns[0].Width = weizhi;
                dgvYingyongliebiao.Columns[1].Width = weizhi * 5;
                dgvYingyongliebiao.Columns[2].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[3].Width = weizhi * 2;
                dgvYingyongliebiao.Columns[1].HeaderText = AdbTools.StaticConstantWordage.SMU_Name;
                dgvYingyongliebiao.Columns[2].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader3;
                dgvYingyongliebiao.Columns[3].HeaderText = AdbTools.StaticConstantWordage.SC_columnHeader4;
                dgvYingyongliebiao.Columns[1].ReadOnly = true;
                dgvYingyongliebiao.Columns[2].ReadOnly = true;
                dgvYingyongliebiao.Columns[3].ReadOnly = true;
                dgvYingyongliebiao.Columns[4].Visible = false;
                lbshifouzhuanma.Visible = false;
                ckshifouzhuanma.Visible = false;
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
                Setlbbeizhu(_ebookSum.ToString(), dtEbook.Rows.Count);
            }
            // These settings apply to every category; turning AllowUserToAddRows off keeps the
            // grid's row count equal to the table's, which the worker loops rely on.
            dgvYingyongliebiao.Columns[0].HeaderText = "";
            dgvYingyongliebiao.AllowUserToAddRows = false;
            dgvYingyongliebiao.AllowUserToResizeColumns = false;
            dgvYingyongliebiao.AllowUserToResizeRows = false;
            dgvYingyongliebiao.RowHeadersVisible = false;
            // Leaving the designer's AutoSize mode for a fixed mode lets the 30-pixel header
            // height set below take effect.
            dgvYingyongliebiao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvYingyongliebiao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvYingyongliebiao.CellBorderStyle = DataGridViewCellBorderStyle.None;//去除单元格的横线
            dgvYingyongliebiao.EnableHeadersVisualStyles = false;
            dgvYingyongliebiao.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;//去除列表头竖线
            dgvYingyongliebiao.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single;//列表头添加横/竖线的表现
            dgvYingyongliebiao.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(244, 247, 250);//列表头添加横/竖线的颜色
            dgvYingyongliebiao.ColumnHeadersHeight = 30;//设置列表头竖线长度为(30-33)区间值
            // Setting the box to checked ticks every listed row through chquanxuan_CheckedChanged
            // only when it was unchecked; if it was already checked, the add handlers do the
            // ticking instead.
            chquanxuan.Checked = true;

            // The close button's image is set here, so it is refreshed each time the view is set
            // up.
            Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
        }

        /// <summary>
        /// //为“转码格式控件”指定数据
        /// </summary>
        public void SetZhuanmageshi()
        {
            // A one-row list with code "0"; Load makes the combo a drop-down list, so MP4 is the
            // only format that can be picked.
            DataTable dt = new DataTable();
            dt.Columns.Add("CODE");
            dt.Columns.Add("NAME");
            dt.Rows.Add();
            dt.Rows[0]["CODE"] = "0";
            dt.Rows[0]["NAME"] = "MP4(MPEG4)";
            cmbzhuanmageshi.DataSource = dt;
            cmbzhuanmageshi.DisplayMember = "NAME";
            cmbzhuanmageshi.ValueMember = "CODE";
        }

        /// <summary>
        /// //为“获取分辨率控件”指定数据
        /// </summary>
        public void SetFenbianlv()
        {
            // Six entries with codes "0" to "5". btnQueding_Click uses their order: index 0 uses
            // the x and y fields, and index 1 uses the custom size boxes. Later entries are parsed
            // from their "width*height" names, so "854*480" gives 854 and 480.
            DataTable dt = new DataTable();
            dt.Columns.Add("CODE");
            dt.Columns.Add("NAME");
            dt.Rows.Add();
            dt.Rows[0]["CODE"] = "0";
            dt.Rows[0]["NAME"] = AdbTools.StaticConstantWordage.SC_comb_dpi;
            dt.Rows.Add();
            dt.Rows[1]["CODE"] = "1";
            dt.Rows[1]["NAME"] = AdbTools.StaticConstantWordage.TU_dtfenbianlv_Set;
            dt.Rows.Add();
            dt.Rows[2]["CODE"] = "2";
            dt.Rows[2]["NAME"] = "320*240";
            dt.Rows.Add();
            dt.Rows[3]["CODE"] = "3";
            dt.Rows[3]["NAME"] = "480*320";
            dt.Rows.Add();
            dt.Rows[4]["CODE"] = "4";
            dt.Rows[4]["NAME"] = "800*480";
            dt.Rows.Add();
            dt.Rows[5]["CODE"] = "5";
            dt.Rows[5]["NAME"] = "854*480";
            cmbfenbianlv.DataSource = dt;
            cmbfenbianlv.DisplayMember = "NAME";
            cmbfenbianlv.ValueMember = "CODE";
        }
        #endregion

        /// <summary>
        /// Checking the box shows the format and resolution controls. The size boxes, the "×" sign
        /// and the warning show only when the custom entry ("1") is selected. Unchecking hides them
        /// all. The OK state is not changed here.
        /// </summary>
        private void ckshifouzhuanma_CheckedChanged(object sender, EventArgs e)
        {
            if (ckshifouzhuanma.Checked == true)
            {
                lbzhuanmageshi.Visible = true;
                cmbzhuanmageshi.Visible = true;
                lbfenbianlv.Visible = true;
                cmbfenbianlv.Visible = true;
                // Reads the current selection; SetFenbianlv in Load has already filled the combo
                // before the box can be clicked.
                if (cmbfenbianlv.SelectedValue.ToString() == "1")//自定义
                {
                    txtchang.Visible = true;
                    txtkuan.Visible = true;
                    lbwrn.Visible = true;
                    lbchenghao.Visible = true;
                }
                else
                {
                    txtchang.Visible = false;
                    txtkuan.Visible = false;
                    lbwrn.Visible = false;
                    lbchenghao.Visible = false;
                }
            }
            else
            {
                lbzhuanmageshi.Visible = false;
                cmbzhuanmageshi.Visible = false;
                lbfenbianlv.Visible = false;
                cmbfenbianlv.Visible = false;
                txtkuan.Visible = false;
                txtchang.Visible = false;
                lbwrn.Visible = false;
                lbchenghao.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides the size inputs for the chosen resolution and recomputes OK for the new
        /// choice, then remembers the choice in the static _fenbianlvStart.
        /// </summary>
        private void cmbfenbianlv_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips the event while no entry is selected.
            if (cmbfenbianlv.SelectedIndex >= 0)
            {
                if (cmbfenbianlv.SelectedValue.ToString() == "1")//自定义
                {
                    txtchang.Visible = true;
                    txtkuan.Visible = true;
                    lbwrn.Visible = true;
                    lbchenghao.Visible = true;

                    #region//与“确定按钮”进行交互

                    // For the custom entry, OK is turned off first and enabled only if a ticked
                    // row exists and both boxes hold 16 to 3200; leaving a box empty keeps it off.
                    Tb_Ok.Enabled = false;
                    bool IfEnabled = false;
                    foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                    {
                        if ((bool)dgv.Cells[0].EditedFormattedValue && txtkuan.Text != "" && int.Parse(txtkuan.Text) >= 16 && int.Parse(txtkuan.Text) <= 3200 && txtchang.Text != "" && int.Parse(txtchang.Text) >= 16 && int.Parse(txtchang.Text) <= 3200)
                        {
                            IfEnabled = true;
                            break;
                        }
                    }
                    Tb_Ok.Enabled = IfEnabled;

                    #endregion
                }
                else
                {
                    txtchang.Visible = false;
                    txtkuan.Visible = false;
                    lbwrn.Visible = false;
                    lbchenghao.Visible = false;

                    #region//与“确定按钮”进行交互
                    // Any other resolution needs only one ticked row to enable OK.
                    bool IfEnabled = false;
                    foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                    {
                        if ((bool)dgv.Cells[0].EditedFormattedValue)
                        {
                            IfEnabled = true;
                            break;
                        }
                    }
                    Tb_Ok.Enabled = IfEnabled;
                    #endregion
                }
                // The saved value is restored by the video header setup and reset to "0" on
                // confirm, cancel and close.
                _fenbianlvStart = cmbfenbianlv.SelectedValue.ToString();
            }
        }

        #region　//输入数字过滤方法
        /// <summary>
        /// Lets only digits and backspace into the width box; any other key is swallowed by setting
        /// Handled. With the designer's MaxLength of 4 the box holds at most 9999, so int.Parse
        /// fits and values above 3200 fail the range tests.
        /// </summary>
        private void txtkuan_KeyPress(object sender, KeyPressEventArgs e)
        {
            //退格的值是8
            char l = e.KeyChar;
            // Backspace arrives as the character "\b" and is let through so the user can delete
            // digits.
            if (l.ToString() != "\b")
            {
                if (shuziCheck(e.KeyChar.ToString()) == false)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The same digit rule for the height box.
        /// </summary>
        private void txtchang_KeyPress(object sender, KeyPressEventArgs e)
        {
            //退格的值是8
            char l = e.KeyChar;
            if (l.ToString() != "\b")
            {
                if (shuziCheck(e.KeyChar.ToString()) == false)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Returns true only for a single character "0" to "9"; anything else, including a longer
        /// string, gives false.
        /// </summary>
        private bool shuziCheck(string str)
        {
            if (str == "1" || str == "2" || str == "3" || str == "4" || str == "5"
                || str == "6" || str == "7" || str == "8" || str == "9" || str == "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region//程序into队列的相关方法

        /// <summary>
        /// Does nothing without a selected device. Otherwise it queues each ticked row on tm
        /// according to the category, then clears all six static tables, the totals and the inputs,
        /// and closes. Any exception is swallowed before that clearing, so the form stays open with
        /// its list.
        /// </summary>
        private void btnQueding_Click(object sender, EventArgs e)
        {
            if (AdbHelper.selectedadc == null) return;
            try
            {
                #region//into队列操作

                #region//加入到队列

                // Only "1" to "6" queue anything; other values fall to default and still lead to
                // the clearing and close.
                switch (txtguanliqufen.Text)
                {
                    case "1":
                        #region//软件管理
                        foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                        {
                            #region//into到队列 begin
                            if ((bool)dgv.Cells[0].EditedFormattedValue)
                            {
                                string swpath = dgv.Cells["Yingyongmingpath"].Value.ToString();
                                // On a wlan connection a ticked "game.apk" is pushed to
                                // SdCard.Path + "/download/game.apk"; on other connections the
                                // local file goes to FileInstall instead.
                                string sw_savepath = AdbHelper.SdCard.Path + "/download/" + Path.GetFileName(swpath);//设备存储路径

                                if (AdbHelper.selectedadc.ClientNetType == NetType.wlan)
                                {
                                    tm.FilePush(swpath, sw_savepath, TaskManager.FileType.WifiSoftware);
                                }
                                else
                                {
                                    tm.FileInstall(swpath);
                                }
                            }
                            #endregion
                        }
                        #endregion
                        break;
                    case "2":
                        #region//音乐管理
                        {
                            #region//导出到指定文件夹位置
                            // saveDirPath is overwritten with the audio folder here and with the
                            // video folder in case "3", and that value stays in the field for
                            // later confirms.
                            saveDirPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.AudioSaveDir;

                            foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                            {
                                if ((bool)dgv.Cells[0].EditedFormattedValue)
                                {
                                    // Column 6 is the hidden music path.
                                    string swpath = dgv.Cells[6].Value.ToString();

                                    string sw_savepath = string.Empty;
                                    // Removable storage gets a "/"-separated path and internal
                                    // storage a "\"-separated one; Replace turns every separator
                                    // in the string, including those in saveDirPath, to the chosen
                                    // one.
                                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Removable)
                                    {
                                        sw_savepath = saveDirPath + "/" + Path.GetFileName(swpath);
                                        sw_savepath = sw_savepath.Replace(@"\", @"/");
                                    }
                                    else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Internal)
                                    {
                                        sw_savepath = saveDirPath + @"\" + Path.GetFileName(swpath);
                                        sw_savepath = sw_savepath.Replace(@"/", @"\");
                                    }

                                    tm.FilePush(swpath, sw_savepath, TaskManager.FileType.Audio);

                                }
                            }
                            #endregion　//导出到指定文件夹位置
                            break;
                        }
                        #endregion
                    case "3":
                        #region//视频管理
                        {
                            #region//导出到指定文件夹位置
                            // Video destinations start from the configured video folder on the SD
                            // card path.
                            saveDirPath = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.VedioSaveDir;
                            #region//视频转码行为
                            // With transcoding on, each ticked video goes to FileConverter under
                            // an .mp4 name instead of being pushed as is; "clip.avi" becomes
                            // saveDirPath + "/clip.mp4" on removable storage.
                            if (ckshifouzhuanma.Checked == true)//表示要进行视频转码
                            {
                                foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                                {
                                    if ((bool)dgv.Cells[0].EditedFormattedValue)
                                    {
                                        // Column 5 is the hidden video path.
                                        string shipinName = dgv.Cells[5].Value.ToString();
                                        string shipinNameForSave = "";
                                        if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Removable)
                                        {
                                            shipinNameForSave = saveDirPath + "/" + Path.GetFileNameWithoutExtension(shipinName) +".mp4";
                                        }
                                        else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Internal)
                                        {
                                            shipinNameForSave = saveDirPath + @"\" + Path.GetFileNameWithoutExtension(shipinName) + ".mp4";
                                        }
                                        // The resolution is chosen by list position, in the order
                                        // SetFenbianlv builds it.
                                        if (cmbfenbianlv.SelectedIndex == 0)
                                        {
                                            #region//“转码前分辨率”行为
                                            // Index 0 passes the x and y fields set through
                                            // SetRest as the size.
                                            tm.FileConverter(shipinName, shipinNameForSave, x, y);
                                            #endregion
                                        }
                                        else if (cmbfenbianlv.SelectedIndex == 1)
                                        {
                                            #region//“自定义转码”行为
                                            // Index 1 parses the custom boxes; the OK rules have
                                            // checked both hold 16 to 3200 before this can run.
                                            tm.FileConverter(shipinName, shipinNameForSave,
                                                              int.Parse(txtkuan.Text), int.Parse(txtchang.Text));
                                            #endregion
                                        }
                                        else
                                        {
                                            int shipinkuan = 0;
                                            int shipinchang = 0;
                                            #region//除了上面两种选项的其它分辨率行为
                                            // "800*480" splits at "*" into width 800 and height
                                            // 480.
                                            shipinkuan = int.Parse(cmbfenbianlv.Text.Split('*')[0]);
                                            shipinchang = int.Parse(cmbfenbianlv.Text.Split('*')[1]);
                                            tm.FileConverter(shipinName, shipinNameForSave, shipinkuan, shipinchang);
                                            #endregion
                                        }
                                    }
                                }
                                // This break sits inside the case, so it leaves the switch and
                                // skips the plain push loop below once conversions are queued.
                                break;
                            }
                            #endregion
                            // Without transcoding, the original videos are pushed under their own
                            // names.
                            foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                            {
                                #region//into到队列 begin
                                if ((bool)dgv.Cells[0].EditedFormattedValue)
                                {
                                    string sw_savepath = string.Empty;
                                    string shipinName = dgv.Cells[5].Value.ToString();

                                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Removable)
                                    {
                                        sw_savepath = saveDirPath + "/" + Path.GetFileName(shipinName);
                                        sw_savepath = sw_savepath.Replace(@"\", @"/");
                                    }
                                    else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Internal)
                                    {
                                        sw_savepath = saveDirPath + @"\" + Path.GetFileName(shipinName);
                                        sw_savepath = sw_savepath.Replace(@"/", @"\");
                                    }

                                    tm.FilePush(shipinName, sw_savepath, TaskManager.FileType.Video);
                                }
                                #endregion
                            }
                            #endregion　//导出到指定文件夹位置
                            break;
                        }
                        #endregion
                    case "4":
                        #region//图片管理
                        {
                            #region//导出到指定文件夹位置

                            // Pictures use saveDirPath as it stands: the value given through
                            // SaveDirPath, or one left behind by an earlier audio or video
                            // confirm.
                            foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                            {
                                if ((bool)dgv.Cells[0].EditedFormattedValue)
                                {
                                    // Column 4 is the hidden picture path.
                                    string shanchupath = dgv.Cells[4].Value.ToString();
                                    string shanchumingzi = string.Empty;

                                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Removable)
                                    {
                                        shanchumingzi = saveDirPath + "/" + Path.GetFileName(shanchupath);
                                    }
                                    else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Internal)
                                    {
                                        shanchumingzi = saveDirPath + @"\" + Path.GetFileName(shanchupath);
                                    }

                                    tm.FilePush(shanchupath, shanchumingzi, TaskManager.FileType.Image);
                                }
                            }

                            #endregion　//导出到指定文件夹位置
                            break;
                        }
                        #endregion
                    case "5":
                        #region//全部文件管理
                        {
                            // All files go to saveDirPath as it stands, joined with "/" whatever
                            // the storage state.
                            foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                            {
                                if ((bool)dgv.Cells[0].EditedFormattedValue)
                                {
                                    // Column 5 is the hidden file path.
                                    string shanchupath = dgv.Cells[5].Value.ToString();
                                    string shanchumingzi = saveDirPath + "/" + Path.GetFileName(shanchupath);

                                    tm.FilePush(shanchupath, shanchumingzi, TaskManager.FileType.File);
                                }
                            }
                            break;
                        }
                        #endregion
                    case "6":
                        #region//电子书
                        {
                            #region//导出到指定文件夹位置

                            foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                            {
                                if ((bool)dgv.Cells[0].EditedFormattedValue)
                                {
                                    // Column 4 is the hidden e-book path.
                                    string shanchupath = dgv.Cells[4].Value.ToString();
                                    string shanchumingzi = string.Empty;

                                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Removable)
                                    {
                                        // E-books build their destination from the configured
                                        // e-book folder instead of saveDirPath.
                                        shanchumingzi = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.EBookSaveDir + "/" + Path.GetFileName(shanchupath);
                                    }
                                    else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Internal)
                                    {
                                        // On internal storage the destination starts from
                                        // ClientDiskName and uses "\" separators.
                                        shanchumingzi = AdbHelper.ClientDiskName + SettingTools.Configration.EBookSaveDir + @"\" + Path.GetFileName(shanchupath);
                                    }
                                    
                                    tm.FilePush(shanchupath, shanchumingzi, TaskManager.FileType.Ebook);
                                }
                            }

                            #endregion　//导出到指定文件夹位置
                            break;
                        }
                        #endregion
                    default:
                        break;
                }

                #endregion

                #endregion

                #region//清除临时内存数据
                // The tables and totals are static, so without this they would still hold this
                // batch the next time the form opens; confirm, cancel and close each clear them.
                dtRuanjianguanli.Rows.Clear();
                dtYinyueguanli.Rows.Clear();
                dtShipinguanli.Rows.Clear();
                dtTupianguanli.Rows.Clear();
                dtWenjianguanli.Rows.Clear();
                dtEbook.Rows.Clear();
                txtchang.Text = "";
                txtkuan.Text = "";
                _ruanjiandaxiaoSum = 0;
                _yinyuedaxiaoSum = 0;
                _shipindaxiaoSum = 0;
                _tupiandaxiaoSum = 0;
                _wenjiandaxiaoSum = 0;
                _ebookSum = 0;
                _fenbianlvStart = "0";
                Setlbbeizhu("0", 0);
                // Unchecking raises ckshifouzhuanma_CheckedChanged, which hides the transcoding
                // controls before the form closes.
                ckshifouzhuanma.Checked = false;
                Tb_Ok.Enabled = false;
                // Closing only after the reset leaves the shared tables empty for the next
                // opening.
                Close();
                //保存完毕清掉数据 end
                #endregion
            }
            catch
            {
            }
        }

        private void btnQuxiao_Click(object sender, EventArgs e)
        {
            //清掉临时内存中的数据 begin
            dtRuanjianguanli.Rows.Clear();
            // Cancel queues nothing and clears the same shared state as confirm; it also resets
            // widthbool and heightbool so a size found valid earlier is not trusted next time.
            dtYinyueguanli.Rows.Clear();
            dtShipinguanli.Rows.Clear();
            dtTupianguanli.Rows.Clear();
            dtWenjianguanli.Rows.Clear();
            dtEbook.Rows.Clear();
            txtchang.Text = "";
            txtkuan.Text = "";
            _ruanjiandaxiaoSum = 0;
            _yinyuedaxiaoSum = 0;
            _shipindaxiaoSum = 0;
            _tupiandaxiaoSum = 0;
            _wenjiandaxiaoSum = 0;
            _ebookSum = 0;
            _fenbianlvStart = "0";
            // Both flags go back to false, so OK needs both size boxes typed in again before it
            // can be enabled.
            widthbool = false;
            heightbool = false;
            Setlbbeizhu("0", 0);
            ckshifouzhuanma.Checked = false;
            Tb_Ok.Enabled = false;
            //清掉临时内存中的数据 end
            Close();
        }
        #endregion

        #region　//与全选复选框进行交互的相关事件
        #region//用于控制界面的全选反选

        private void chquanxuan_CheckedChanged(object sender, EventArgs e)
        {
            // An empty grid has nothing to tick, so the box can change without effect.
            if (dgvYingyongliebiao.Rows.Count > 0)
            {
                if (chquanxuan.Checked == true)
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        // Each write raises CellValueChanged, which recomputes OK from the new
                        // ticks.
                        dgvYingyongliebiao[0, i].Value = "True";
                    }
                }
                else
                {
                    for (int i = 0; i < dgvYingyongliebiao.Rows.Count; i++)
                    {
                        dgvYingyongliebiao[0, i].Value = "False";
                    }
                }
            }
        }

        private void dgvYingyongliebiao_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox click leaves the cell dirty until it loses focus; committing here makes
            // CellValueChanged fire at once, so OK follows each click right away.
            if (dgvYingyongliebiao.IsCurrentCellDirty)
            {
                dgvYingyongliebiao.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion

        #region//“确定按钮”与界面交互tianjia
        private void dgvYingyongliebiao_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips the recount while a worker is filling rows; that worker sets OK itself
                // when it finishes.
                if (!addfileFlg)//如果正在添加文件，则不需要判断“确定按钮”的启动或禁用问题
                {
                    bool IfEnabled = false;
                    // Every view, as after adding files: any ticked row (video: a valid custom size).
                    {
                        foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                        {
                            if ((bool)dgv.Cells[0].EditedFormattedValue)
                            {
                                // Any entry other than the custom one ("1") lets one ticked row
                                // enable OK.
                                if (cmbfenbianlv.SelectedValue.ToString() != "1")
                                {
                                    IfEnabled = true;
                                    break;
                                }
                                else
                                {
                                    if (txtkuan.Text != "" && int.Parse(txtkuan.Text) >= 16 && int.Parse(txtkuan.Text) <= 3200 && txtchang.Text != "" && int.Parse(txtchang.Text) >= 16 && int.Parse(txtchang.Text) <= 3200)
                                    {
                                        IfEnabled = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // If anything in the test throws, the catch below leaves OK in its previous
                    // state.
                    Tb_Ok.Enabled = IfEnabled;
                }

            }
            catch { }
        }
        #endregion
        #endregion

        #region　//自绘关闭按钮控件的相关辅助方法和事件

        private void Tb_Close_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 关闭按钮点击事件
        /// </summary>
        private void Tb_Close_Click(object sender, EventArgs e)
        {
            //清掉临时内存中的数据 begin
            dtRuanjianguanli.Rows.Clear();
            // Closing through the title button discards the list exactly as cancel does.
            dtYinyueguanli.Rows.Clear();
            dtShipinguanli.Rows.Clear();
            dtTupianguanli.Rows.Clear();
            dtWenjianguanli.Rows.Clear();
            dtEbook.Rows.Clear();
            txtchang.Text = "";
            txtkuan.Text = "";
            _ruanjiandaxiaoSum = 0;
            _yinyuedaxiaoSum = 0;
            _shipindaxiaoSum = 0;
            _tupiandaxiaoSum = 0;
            _wenjiandaxiaoSum = 0;
            _ebookSum = 0;
            _fenbianlvStart = "0";
            widthbool = false;
            heightbool = false;
            Setlbbeizhu("0", 0);
            ckshifouzhuanma.Checked = false;
            Tb_Ok.Enabled = false;
            //清掉临时内存中的数据 end
            Close();
        }
        #endregion

        #region   //用于对自定义分辨率控件数值降特殊处理的私有变量和相关方法
        #region//私有变量
        //用于对自定义分辨率控件数值降特殊处理 专业级别的私有变量和相关方法
        bool widthbool;
        /// <summary>
        /// widthbool and heightbool record whether each box last held 16 to 3200, so each KeyUp
        /// parses only its own box and still knows the other's state.
        /// </summary>
        bool heightbool;
        #endregion
        #region//关于控制输入文本框数值变化的的私有方法
        //关于控制输入文本框数值变化的的私有方法
        private void txtchang_KeyUp(object sender, KeyEventArgs e)
        {
            bool IfEnabled = false;
            // An empty box clears its flag, which leaves OK disabled.
            if (txtchang.Text != "")
            {
                // Width 800 entered earlier with "12" typed here leaves heightbool false; one more
                // digit, "120", sets it true.
                if (int.Parse(txtchang.Text) < 16 || int.Parse(txtchang.Text) > 3200)
                {
                    heightbool = false;
                }
                else
                {
                    heightbool = true;
                }
                // OK is enabled only when both sizes are valid and at least one row is ticked; the
                // resolution choice and category are not read here.
                if (widthbool && heightbool)
                {
                    foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                    {
                        if ((bool)dgv.Cells[0].EditedFormattedValue)
                        {
                            IfEnabled = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                heightbool = false;
            }
            Tb_Ok.Enabled = IfEnabled;
        }

        private void txtkuan_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirrors txtchang_KeyUp for the width box and widthbool.
            bool IfEnabled = false;
            if (txtkuan.Text != "")
            {
                if (int.Parse(txtkuan.Text) < 16 || int.Parse(txtkuan.Text) > 3200)
                {
                    widthbool = false;
                }
                else
                {
                    widthbool = true;
                }
                if (widthbool && heightbool)
                {
                    foreach (DataGridViewRow dgv in dgvYingyongliebiao.Rows)
                    {
                        if ((bool)dgv.Cells[0].EditedFormattedValue)
                        {
                            IfEnabled = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                widthbool = false;
            }
            Tb_Ok.Enabled = IfEnabled;
        }
        #endregion
        #endregion

        #region//私有变量
        /// <summary>
        /// Static, so every instance of the form shares these tables and they keep their rows after
        /// the form closes until a confirm, cancel or close clears them; Load adds the columns only
        /// once.
        /// </summary>
        private static DataTable dtRuanjianguanli = new DataTable();//用于存储软件的基本信息
        private static DataTable dtYinyueguanli = new DataTable();//用于存储音乐的基本信息
        private static DataTable dtShipinguanli = new DataTable();//用于存储视频的基本信息
        private static DataTable dtTupianguanli = new DataTable();//用于存储图片的基本信息
        private static DataTable dtEbook = new DataTable();//用于存储电子书的基本信息
        private static DataTable dtWenjianguanli = new DataTable();//用于存储全部文件的基本信息

        #region//下拉列表筛选文件所需的变量tianjia

        /// <summary>
        /// Dialog filters use "label|patterns" with patterns separated by ";"; the add handlers
        /// repeat the same extension lists in code.
        /// </summary>
        private static string wenjianRuanjianHouzhui = "Soft |*.apk";//用于筛选指定后缀文件

        private static string wenjianYinyueHouzhui = "Music |*.mp3;*.wma;*.aac;*.ogg;*.wav;*.m4a";

        private static string wenjianShipinHouzhui = "Video |*.mp4;*.3gp;*.flv;*.rmvb;*.wmv;*.avi;*.f4v";//用于筛选指定后缀文件

        private static string wenjianTupianHouzhui = "Image |*.png;*.jpg;*.bmp;*.gif;*.jpeg;*.wbmp";//用于筛选指定后缀文件

        /// <summary>
        /// The same 21 extensions as the e-book test in both add handlers.
        /// </summary>
        private static string ebookHouzhui = "Ebook Files |*.txt;*.chm;*.umd;*.ndz;*.jar;*.epub;*.fb2;*.lit;*.lrf;*.mob;*.pdb;*.pdf;*.pmlz;*.rb;*.rtf;*.tcr;*.doc;*.docx;*.ceb;*.pdg;*.stk";

        #endregion
        #region//全局变量tianjia
        /// <summary>
        /// These are byte totals in a long, and Setlbbeizhu turns them into a size text.
        /// </summary>
        private static long _ruanjiandaxiaoSum = 0;//用于统计添加软件文件夹或者文件的总大小

        /// <summary>
        /// Like the other sums, a static byte total that only the reset paths set back to zero.
        /// </summary>
        private static long _yinyuedaxiaoSum = 0;//用于统计添加音乐文件夹或者文件的总大小

        private static long _shipindaxiaoSum = 0;//用于统计添加视频文件夹或者文件的总大小

        private static long _tupiandaxiaoSum = 0;//用于统计添加图片文件夹或者文件的总大小

        private static long _ebookSum = 0;//用于统计添加电子书文件夹或者文件的总大小

        private static long _wenjiandaxiaoSum = 0;//用于统计添加全部文件夹或者文件的总大小

        /// <summary>
        /// "0" selects the first resolution entry; the video header setup restores this value.
        /// </summary>
        private static string _fenbianlvStart = "0";//用于记录分辨率控件的启动值

        #endregion

        //这是一个标志添加文件夹启动的信号量
        bool addfileFlg = false;//该信号量表示正在添加文件的时候，不需要重新判断“确定按钮”的信号量
        /// <summary>
        /// x and y are set by SetRest and passed as the conversion size when the first resolution
        /// entry is chosen.
        /// </summary>
        int y = 0;
        int x = 0;//指定父级右上角的坐标
        #endregion
        #region//下面这一段是用于软件管理批量安装和导出，区分软件、音乐、视频的变量 tianjia
        /// <summary>
        /// Audio and video confirms overwrite this; picture and file pushes use it as they find it.
        /// </summary>
        private string saveDirPath = "";

        /// <summary>
        /// Lets the caller give the destination folder used by picture and file pushes.
        /// </summary>
        public string SaveDirPath
        {
            get { return saveDirPath; }
            set { saveDirPath = value; }
        }
        #endregion
        #region//用于设置文件的绝对位置
        /// <summary>
        /// Stores the two values used as the size for the first resolution entry.
        /// </summary>
        public void SetRest(int _x,int _y)
        {
            x = _x;
            y = _y;
        }

        /// <summary>
        /// The task manager that btnQueding_Click queues every push, install and conversion on; it
        /// is set before OK is pressed.
        /// </summary>
        public TaskManager.TaskManagerEx Tm
        {
            get { return tm;}
            set { tm = value; }
        }

        /// <summary>
        /// Held per form instance, unlike the static tables and totals.
        /// </summary>
        TaskManager.TaskManagerEx tm;
        #endregion
    }
}
