using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using GarviLin;
using MP4_Converter;

namespace VideoConverter
{
    /// <summary>
    /// 视频转换主窗体：添加视频，按所选设备的分辨率逐个转换，转换好的发送到手机
    /// </summary>
    public partial class MainForm : Form
    {
        // 转换器，一次只转换一个文件
        private NewConvertDLL conv = new NewConvertDLL();
        // 正在转换的行
        private DataGridViewRow convertingRow = null;
        // 正在转换的输出文件
        private string convertingOut = null;
        // 按下了停止
        private bool stopRequested = false;
        // 目标设备的分辨率（宽、高），来自配置文件
        private int nX;
        private int nY;
        // 拖动窗体
        private bool moveFlag = false;
        private int MouseX;
        private int MouseY;

        public MainForm()
        {
            InitializeComponent();
            NewBard(this);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            tb_close.UpdateImage(ImagePath.tb_closeImage, 26);
            tb_min.UpdateImage(ImagePath.tb_minImage, 20);
            bt_add.UpdateImage(ImagePath.bt_addImage, 32);
            tbt_delete.UpdateImage(ImagePath.tbt_deleteImage, 32);
            tbt_ascend.UpdateImage(ImagePath.tbt_ascendImage, 32);
            tbt_dsc.UpdateImage(ImagePath.tbt_dscImage, 32);
            bt_StartTran.UpdateImage(ImagePath.bt_StartTranImage, 30);
            bt_StopTran.UpdateImage(ImagePath.bt_StopTranImage, 30);
            bt_android.UpdateImage(ImagePath.bt_androidImage, 30);
            bt_iphone.UpdateImage(ImagePath.bt_iphoneImage, 30);
            bt_ipad.UpdateImage(ImagePath.bt_ipadImage, 30);
            bt_Send.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            pb_st1.Image = ImagePath.st1Image;
            pb_st2.Image = ImagePath.st2Image;
            bt_android_Click(bt_android, EventArgs.Empty);
        }

        #region 文件列表
        /// <summary>
        /// 添加视频文件
        /// </summary>
        private void bt_add_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "视频文件|*.avi;*.mp4;*.3gp;*.flv;*.mkv;*.mov;*.wmv;*.rm;*.rmvb;*.mpg;*.mpeg|所有文件|*.*";
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            AddFiles(openFileDialog.FileNames);
        }

        /// <summary>
        /// 向列表添加等待转换的行
        /// </summary>
        private void AddFiles(string[] files)
        {
            foreach (string file in files)
            {
                dgv_Files.Rows.Add(ImagePath.State0Image, Path.GetFileName(file), "", file);
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        private void tbt_delete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_Files.SelectedRows)
            {
                dgv_Files.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void tbt_ascend_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void tbt_dsc_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }

        private void MoveRow(int step)
        {
            if (dgv_Files.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow row = dgv_Files.CurrentRow;
            int index = row.Index + step;
            if (index < 0 || index >= dgv_Files.Rows.Count)
            {
                return;
            }
            dgv_Files.Rows.Remove(row);
            dgv_Files.Rows.Insert(index, row);
            dgv_Files.CurrentCell = row.Cells[Col_Name.Index];
        }
        #endregion

        #region 目标设备
        private void bt_android_Click(object sender, EventArgs e)
        {
            SetDevice(bt_android, ImagePath.andoridImage, "AndroidSize");
        }

        private void bt_iphone_Click(object sender, EventArgs e)
        {
            SetDevice(bt_iphone, ImagePath.iphoneImage, "IphoneSize");
        }

        private void bt_ipad_Click(object sender, EventArgs e)
        {
            SetDevice(bt_ipad, ImagePath.ipadImage, "IpadSize");
        }

        /// <summary>
        /// 选择目标设备：配置里的分辨率写作“宽x高”
        /// </summary>
        private void SetDevice(TitileButton button, Bitmap image, string key)
        {
            string[] size = ConfigurationManager.AppSettings[key].Split('x');
            nX = int.Parse(size[0]);
            nY = int.Parse(size[1]);
            bt_android.Beselect = button == bt_android;
            bt_iphone.Beselect = button == bt_iphone;
            bt_ipad.Beselect = button == bt_ipad;
            pb_Device.Image = image;
            Lab_Size.Text = nX + "×" + nY;
        }
        #endregion

        #region 转换
        /// <summary>
        /// 开始转换：列表里未转换的文件一个接一个转换
        /// </summary>
        private void bt_StartTran_Click(object sender, EventArgs e)
        {
            if (bw_Convert.IsBusy)
            {
                return;
            }
            stopRequested = false;
            SetWorking(true);
            ConvertNext(0);
        }

        /// <summary>
        /// 从 start 行起找下一个未转换的文件开始转换，没有了就结束
        /// </summary>
        private void ConvertNext(int start)
        {
            for (int i = start; i < dgv_Files.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_Files.Rows[i];
                if (row.Tag != null)
                {
                    continue;
                }
                // 输出到 保存路径\视频目录，目录没有就建
                string outDir = SettingTools.Configration.Savepath + "\\" + SettingTools.Configration.VedioSaveDir;
                Directory.CreateDirectory(outDir);
                convertingRow = row;
                convertingOut = outDir + "\\" + Path.GetFileNameWithoutExtension((string)row.Cells[Col_Path.Index].Value) + ".mp4";
                row.Cells[Col_State.Index].Value = ImagePath.State1Image;
                row.Cells[Col_Progress.Index].Value = "0%";
                bw_Convert.RunWorkerAsync(new string[] { (string)row.Cells[Col_Path.Index].Value, convertingOut });
                return;
            }
            convertingRow = null;
            SetWorking(false);
        }

        private void bw_Convert_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] files = (string[])e.Argument;
            // 0：快速转换；Convert 把 nYResolution 当宽写在 -s 的前面，所以先传高、再传宽
            conv.Convert(files[0], files[1], nY, nX, 0, (BackgroundWorker)sender, e);
        }

        private void bw_Convert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (convertingRow != null)
            {
                convertingRow.Cells[Col_Progress.Index].Value = e.ProgressPercentage + "%";
            }
        }

        /// <summary>
        /// 一个文件转换结束：显示结果，再转换下一个
        /// </summary>
        private void bw_Convert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataGridViewRow row = convertingRow;
            if (stopRequested || e.Cancelled)
            {
                row.Cells[Col_State.Index].Value = ImagePath.State0Image;
                row.Cells[Col_Progress.Index].Value = "已停止";
                convertingRow = null;
                SetWorking(false);
                return;
            }
            if (e.Error != null)
            {
                row.Cells[Col_State.Index].Value = ImagePath.State0Image;
                row.Cells[Col_Progress.Index].Value = e.Error.Message;
            }
            else if (e.Result != null)
            {
                row.Cells[Col_State.Index].Value = ImagePath.State0Image;
                row.Cells[Col_Progress.Index].Value = (string)e.Result;
            }
            else if (!File.Exists(convertingOut))
            {
                // ffmpeg 没有转出文件（比如不是视频）：算转换失败
                row.Cells[Col_State.Index].Value = ImagePath.State0Image;
                row.Cells[Col_Progress.Index].Value = StaticConstantWordage.CDLL_Debug_ChangeFail;
            }
            else
            {
                row.Cells[Col_State.Index].Value = ImagePath.State2Image;
                row.Tag = convertingOut;
            }
            ConvertNext(row.Index + 1);
        }

        /// <summary>
        /// 停止转换
        /// </summary>
        private void bt_StopTran_Click(object sender, EventArgs e)
        {
            if (!bw_Convert.IsBusy)
            {
                return;
            }
            stopRequested = true;
            bw_Convert.CancelAsync();
            conv.CancelConvert();
        }

        /// <summary>
        /// 转换时只能停止
        /// </summary>
        private void SetWorking(bool working)
        {
            bt_StartTran.Enabled = !working;
            bt_StopTran.Enabled = working;
            bt_add.Enabled = !working;
            tbt_delete.Enabled = !working;
            tbt_ascend.Enabled = !working;
            tbt_dsc.Enabled = !working;
            bt_android.Enabled = !working;
            bt_iphone.Enabled = !working;
            bt_ipad.Enabled = !working;
            bt_Send.Enabled = !working;
        }
        #endregion

        #region 发送到手机
        /// <summary>
        /// 选择并连接手机，把转换好的视频传到手机的视频目录
        /// </summary>
        private void bt_Send_Click(object sender, EventArgs e)
        {
            List<string> files = new List<string>();
            foreach (DataGridViewRow row in dgv_Files.Rows)
            {
                if (row.Tag != null)
                {
                    files.Add((string)row.Tag);
                }
            }
            if (files.Count == 0)
            {
                return;
            }
            SelectPhoneForm spf = new SelectPhoneForm();
            spf.ShowDialog(this);
            if (spf.Selectedadc == null)
            {
                return;
            }
            messageFrom mf = new messageFrom();
            mf.Show(this);
            SetWorking(true);
            bt_StopTran.Enabled = false;
            Thread th = new Thread(delegate() { SendFiles(files, mf); });
            th.IsBackground = true;
            th.Start();
        }

        private void SendFiles(List<string> files, messageFrom mf)
        {
            string error = null;
            try
            {
                AdbHelper.FindSdCard();
                string dir = AdbHelper.SdCard.Path + "/" + SettingTools.Configration.VedioSaveDir;
                foreach (string file in files)
                {
                    // 发不了的文件记下，接着发后面的
                    try
                    {
                        AdbHelper.PushFile(dir + "/" + Path.GetFileName(file), file, Path.GetFileName(file));
                    }
                    catch (Exception ex)
                    {
                        error += Path.GetFileName(file) + "：" + ex.Message + "\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            this.Invoke(new MethodInvoker(delegate()
            {
                mf.Close();
                SetWorking(false);
                if (error != null)
                {
                    MessageBox.Show(error, StaticConstantWordage.Com_tishi);
                }
            }));
        }
        #endregion

        #region 窗体
        private void tb_close_Click(object sender, EventArgs e)
        {
            if (bw_Convert.IsBusy)
            {
                bt_StopTran_Click(sender, e);
            }
            Close();
        }

        private void tb_min_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 无边框窗体切去四角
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
        /// 画边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen p = new Pen(SystemColors.ControlDark);
            e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveFlag == false && WindowState == FormWindowState.Normal)
            {
                moveFlag = true;
                MouseX = e.X;
                MouseY = e.Y;
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveFlag && e.Button == MouseButtons.Left)
            {
                this.SetBounds(this.Left + e.X - MouseX, this.Top + e.Y - MouseY, this.Width, this.Height);
            }
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            moveFlag = false;
        }
        #endregion
    }
}
