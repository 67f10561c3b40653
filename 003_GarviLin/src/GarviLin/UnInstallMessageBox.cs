/*
 * A borderless confirmation dialog that uninstalls a list of apps or deletes a list of files or
 * e-books on the selected device, with Dt choosing which. Before confirmation, OnPaint draws a
 * prompt with the item count. TB_OK_Click then shows the progress panel and either sends one Wifi
 * uninstall request or starts a background worker. Each worker walks its list, marks success per
 * item, advances procWithWord1, and ends by marshalling Tb_Close_Click to the UI thread.
 * Tb_Close_Click raises RefreshEvent and closes the form, and for uninstalls it also hands strSend
 * to AdbHelper.httpTools. The list matching Dt must be set before the dialog is shown, because
 * OnPaint reads it without a null check.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using AdbTools;
using System.Net.Sockets;
using System.Text;
namespace GarviLin
{
    public partial class UnInstallMessageBox : Form
    {
        /// <summary>
        /// Apps to uninstall when Dt is Uninstall; its setter also sizes the progress bar.
        /// </summary>
        private List<SoftItem> listforUnIstall = null;
        /// <summary>
        /// Items to delete when Dt is DeleteFile or DeleteEbook. The workers set Succses on each
        /// entry they remove.
        /// </summary>
        private List<DeleteItem> filePath = null;
        /// <summary>
        /// Set to true once TB_OK_Click has started an operation without an exception, and to false
        /// by Cancel. Exposed as HaveDone.
        /// </summary>
        private bool haveDone = false;
        /// <summary>
        /// Chooses the title, the painted summary and which worker runs; defaults to Uninstall.
        /// </summary>
        private DeleteType dt=DeleteType.Uninstall;
        public  MyOpaqueLayer mo=null;

        /// <summary>
        /// Comma-joined record of the apps actually uninstalled, each written as
        /// [u]|Softname|ApkName|Version. While no app has succeeded it stays empty, and
        /// Tb_Close_Click checks for that before raising RefreshEvent.
        /// </summary>
        private string strSend = "";
        public UnInstallMessageBox()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage;
            Lab_PrcName.Text   = StaticConstantWordage.UnInstall_Lab_PrcName;
            Lab_Tittle.Text    = StaticConstantWordage.UnInstall_Lab_Tittle;
            TB_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
            TB_OK.DrawText     = StaticConstantWordage.Com_Confirm;
            // With the progress panel hidden, the dialog opens in its confirm state, where OnPaint
            // draws the count prompt.
            Pan_UninstallIng.Hide();
        }

        #region 属性
        public bool HaveDone
        {
            get { return haveDone; }
            set { haveDone = value; }
        }
        public List<DeleteItem> FilePath
        {
            get { return filePath; }
            set
            {
                filePath =value;
                // Hiding the panel returns a reused dialog to the confirm view. Unlike
                // ListforUnIstall, this setter leaves procWithWord1.Sum unchanged.
                this.Pan_UninstallIng.Visible = false;
            }
        }
        public List<SoftItem> ListforUnIstall
        {
            get { return listforUnIstall; }
            set
            {
                listforUnIstall =value;
                this.Pan_UninstallIng.Visible = false;
                // Sum is set to the item count, so the bar is full once a worker sets NowIndex to
                // the count. For example, with 3 apps, Sum is 3 and reaches it after the third
                // item. Assigning null throws here.
                procWithWord1.Sum = listforUnIstall.Count;
            }
        }
        public DeleteType Dt
        {
            get { return dt; }
            set
            {
                dt = value;
                // Only the title text changes here. A value outside the three cases keeps the
                // current title.
                switch (dt)
                {
                    case DeleteType.Uninstall: Lab_Tittle.Text = AdbTools.StaticConstantWordage.UnInstall_Lab_Tittle;break;
                    case DeleteType.DeleteFile: Lab_Tittle.Text = AdbTools.StaticConstantWordage.UnInstall_TD_File;break;
                    case DeleteType.DeleteEbook: Lab_Tittle.Text = AdbTools.StaticConstantWordage.UnInstall_TD_Ebook;break;
                    default:
                        break;
                }
            }
        }
        #endregion
        void UnInstallMessageBox_Load(object sender, EventArgs e)
        {
            // Images and button captions are applied on load. Each second UpdateImage argument
            // equals that button's designer height: 16 for the close button and 25 for the other
            // two.
            this.pictureBox1.Image = StaticImageTools.LittleiconsTrash_can;
            this.Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage,16);
            this.TB_OK.UpdateImage(StaticImageTools.AutoButtonImage,25);
            this.TB_OK.DrawText = StaticConstantWordage.Com_Confirm;
            this.TB_Cancel.UpdateImage(StaticImageTools.AutoButtonImage,25);
            this.TB_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The form has no border, so the MsgForm image, drawn at the full 440x200 client size,
            // forms the whole visible frame.
            e.Graphics.DrawImage(StaticImageTools.MsgForm, new Rectangle(0, 0, 440, 200), new Rectangle(0, 0, 440, 200), GraphicsUnit.Pixel);
            // While the progress panel is visible, only the background is drawn. TB_OK_Click
            // invalidates after showing the panel so the prompt text disappears.
            if (this.Pan_UninstallIng.Visible) return;

      
            e.Graphics.DrawString(StaticConstantWordage.UnInstall_MS_Select, this.Font, new SolidBrush(
                                          Color.FromArgb(135, 135, 135)), new Point(87, 80));
            // xP places the maroon count to the left of the text at x=163, moving 4 pixels further
            // left for each extra digit. For example, 7 items (one digit) draw at x=148 and 250
            // items (three digits) at x=140. Six or more digits leave xP at 0.
            int xP = 0;
            if (dt == DeleteType.DeleteFile || dt == DeleteType.DeleteEbook)
            {
                int n = filePath.Count;
     
                int num = n.ToString().Length;
                switch (num)
                {
                    case 1:
                        xP = 148;
                        break;
                    case 2:
                        xP = 144;
                        break;
                    case 3:
                        xP = 140;
                        break;
                    case 4:
                        xP = 136;
                        break;
                    case 5:
                        xP = 132;
                        break;
                    default:
                        break;
                }
                e.Graphics.DrawString(filePath.Count.ToString(), this.Font, new SolidBrush(Color.Maroon), new Point(xP, 80));
                e.Graphics.DrawString(StaticConstantWordage.UnInstall_IsDelet, this.Font, new SolidBrush(
                                        Color.FromArgb(135, 135, 135)), new Point(163, 80));


            }
            else
            {
                // Uninstall mode counts the app list and uses the same digit-to-position table.
                int newCount = listforUnIstall.Count;
                int num = newCount.ToString().Length;
                switch (num)
                {
                    case 1:
                        xP = 148;
                        break;
                    case 2:
                        xP = 144;
                        break;
                    case 3:
                        xP = 140;
                        break;
                    case 4:
                        xP = 136;
                        break;
                    case 5:
                        xP = 132;
                        break;
                    default:
                        break;
                }
                e.Graphics.DrawString(listforUnIstall.Count.ToString(), this.Font, new SolidBrush(Color.Maroon), new Point(xP, 80));
                e.Graphics.DrawString(StaticConstantWordage.UnInstall_IsUninstall, this.Font, new SolidBrush(
                                          Color.FromArgb(135, 135, 135)), new Point(163, 80));

            }
        }
      
        void TB_OK_Click(object sender, EventArgs e)
        {
            #region 更新弹出卸载进程面板
            try
            {
                // With no selected device the click does nothing: the panel stays hidden, haveDone
                // is unchanged and the dialog stays open.
                if (AdbHelper.selectedadc == null) return;
                TcpClient tc = null;
                this.Pan_UninstallIng.Visible = true;
                switch (dt)
                {
                    case DeleteType.Uninstall:
                        // Over Wifi, the whole list goes to the device in a single message and no
                        // per-item progress is tracked. strSend is not touched on this path.
                        if (AdbHelper.selectedadc.ClientNetType == NetType.Wifi)
                        {
                            // Package names are joined with '/', so packages a and b produce
                            // UNInstallWifiAPK:a/b followed by a newline. An empty list sends only
                            // the prefix and the newline.
                            string apklist = "";
                            for (int k = 0; k < listforUnIstall.Count; k++)
                            {
                                if (k == 0)
                                {
                                    apklist = listforUnIstall[k].ApkName;
                                }
                                else
                                {
                                    apklist = apklist + "/" + listforUnIstall[k].ApkName;
                                }
                            }
                            tc = new TcpClient(AdbHelper.hostName, AdbHelper.PORT);
                            tc.Client.Send(Encoding.UTF8.GetBytes("UNInstallWifiAPK:" +  apklist+"\n"));
                            MessageBox.Show(StaticConstantWordage.UnInstall_ConfirmOnPhone,StaticConstantWordage.UnInstall_MST_Uninstall);
                            this.Pan_UninstallIng.Visible = false;
                            // This path raises RefreshEvent directly instead of going through
                            // Tb_Close_Click, so httpTools receives nothing here.
                            RefreshEvent(sender, e);
                            this.Close();
                        }
                        else
                        {
                            Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage;
                            Lab_PrcName.Text = StaticConstantWordage.UnInstall_Lab_PrcName;
                            // Other connection types uninstall one app at a time on a worker
                            // thread. IsBackground means the thread does not keep the process
                            // alive after the UI exits.
                            ThreadForUninstall = new Thread(new ThreadStart(NewThreadFotUninstall));
                            ThreadForUninstall.IsBackground = true;
                            ThreadForUninstall.Start();
                        }
                        break;
                    case DeleteType.DeleteFile:
                        // Both delete modes reuse the progress panel with delete captions. They
                        // store their worker in the same field that Tb_Close_Click checks.
                        Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage_Delet;
                        Lab_PrcName.Text = StaticConstantWordage.UnInstall_Lab_PrcName_Delet;
                        ThreadForUninstall = new Thread(new ThreadStart(NewThreadForDelete));
                        ThreadForUninstall.IsBackground = true;
                        ThreadForUninstall.Start();
                        break;
                    case DeleteType.DeleteEbook:
                        Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage_Delet;
                        Lab_PrcName.Text = StaticConstantWordage.UnInstall_Lab_PrcName_Delet;
                        ThreadForUninstall = new Thread(new ThreadStart(NewThreadForDeleteEbook));
                        ThreadForUninstall.IsBackground = true;
                        ThreadForUninstall.Start();
                        break;
                    default:
                        break;
                }
                // Invalidating the form and its children drops the painted prompt now that the
                // panel is shown.
                this.Invalidate(true);
                // This records that the operation started, not that it finished or any item
                // succeeded.
                this.haveDone = true;
               
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed TcpClient connection, returns the dialog to its
                // confirm view and shows the message.
                this.Pan_UninstallIng.Visible = false;
                this.Invalidate(true);
                MessageBox.Show(ex.Message);
            }
            #endregion

        }

        /// <summary>
        /// Runs on the worker thread and reads the SD card state for each item. Have deletes
        /// through AdbHelper on the device, while NoHive treats Filepath as a local path. Any other
        /// state, or no device, skips the item but still advances the bar.
        /// </summary>
        public void NewThreadForDelete()
        {
            for (int i = 0; i < FilePath.Count; i++)
            {
                DeleteItem objUnInstallItem = FilePath[i];
                if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Have)
                {
                    if (AdbHelper.DeleteFileItem(objUnInstallItem.Filepath) == ErrorType.NoError)
                    {
                        objUnInstallItem.Succses = true;
                    }
                }
                else if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.NoHive)
                {
                    // A missing local file, or an IOException or UnauthorizedAccessException
                    // during delete, leaves Succses unset and moves on to the next item.
                    if (File.Exists(objUnInstallItem.Filepath))
                    {
                        try
                        {
                            File.Delete(objUnInstallItem.Filepath);
                            objUnInstallItem.Succses = true;
                        }
                        catch (IOException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }
                // NowIndex counts processed items, whether or not they succeeded.
                procWithWord1.NowIndex =i + 1;
            }
            // The completion text is set through RunOnUi first. Tb_Close_Click is then invoked so
            // that it runs on the UI thread.
            RunOnUi(delegate { this.Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage_DeletOK; });
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(Tb_Close_Click));
            }
            else
            {
                Tb_Close_Click(new object(), new EventArgs());
            }
        }
        public void NewThreadFotUninstall()
        {
             // Reset on each run, so only this run's successes are reported.
             strSend="";
            for (int m = 0; m < listforUnIstall.Count; m++)
            {
                // Only NoError counts as success; a failed app gets IsUninstall false and is left
                // out of strSend. For example, two successes build
                // "[u]|NameA|pkgA|1.0,[u]|NameB|pkgB|2.0".
                if (AdbHelper.Uninstall(listforUnIstall[m].ApkName) == ErrorType.NoError)
                {
                    listforUnIstall[m].IsUninstall = true;
                    if (strSend == "")
                    {
                        strSend = "[u]|" + listforUnIstall[m].Softname + "|" +listforUnIstall[m].ApkName+"|"+ listforUnIstall[m].Version;
                    }
                    else
                    {
                        strSend = strSend +",[u]|"+ listforUnIstall[m].Softname + "|" +listforUnIstall[m].ApkName + "|" + listforUnIstall[m].Version;
                    }

                }
                else
                {
                    listforUnIstall[m].IsUninstall = false;
                }
                procWithWord1.NowIndex = m + 1;
            }
            RunOnUi(delegate { this.Lab_UiMessage.Text = StaticConstantWordage.UnInstall_Lab_UiMessage_UninstallOK; });
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(Tb_Close_Click));
            }
            else
            {
                Tb_Close_Click(new object(), new EventArgs());
            }
        }
        public void NewThreadForDeleteEbook()
        {
            // Unlike the file worker, this one reads the SD card state once and uses it for the
            // whole list. With no device or another state, no item is touched. No completion text
            // is set before closing.
            if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Have)
            {
                #region SDCard存在
                for (int i = 0; i < FilePath.Count; i++)
                {
                    DeleteItem objUnInstallItem = FilePath[i];
                    if (AdbHelper.DeleteFileItem(objUnInstallItem.Filepath) == ErrorType.NoError)
                    {
                        objUnInstallItem.Succses = true;
                    }
                    // A recorded cover image is deleted as well, but its result does not affect
                    // Succses.
                    if (objUnInstallItem.FileEbookImagepath != "")
                    {
                        AdbHelper.DeleteFileItem(objUnInstallItem.FileEbookImagepath);
                    }
                    procWithWord1.NowIndex = i + 1;
                }
                #endregion
            }
            else if(AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.NoHive)
            {
                #region SDCard不存在
                for (int i = 0; i < FilePath.Count; i++)
                {
                    DeleteItem objUnInstallItem = FilePath[i];
                    // One try block covers both deletes, so an exception on the book skips its
                    // image and leaves Succses unset.
                    try
                    {
                        if (File.Exists(objUnInstallItem.Filepath))
                        {
                            File.Delete(objUnInstallItem.Filepath);
                            objUnInstallItem.Succses = true;
                        }

                        if (objUnInstallItem.FileEbookImagepath != "" && File.Exists(objUnInstallItem.FileEbookImagepath))
                        {
                            File.Delete(objUnInstallItem.FileEbookImagepath);
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    procWithWord1.NowIndex = i + 1;
                }
                #endregion
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(Tb_Close_Click));
            }
            else
            {
                Tb_Close_Click(new object(), new EventArgs());
            }
            
        }
        /// <summary>
        /// The Wifi path and the Uninstall branch of Tb_Close_Click invoke this without a null
        /// check, so a subscriber is required whenever Dt is Uninstall.
        /// </summary>
        public event EventHandler RefreshEvent;

        void TB_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel reports that no work was done by clearing haveDone, even after an earlier
            // confirm.
            haveDone = false;
            this.Pan_UninstallIng.Visible = false;
            this.Close();
        }
        private Thread ThreadForUninstall = null;
        /// <summary>
        /// Shared by the close button and the end of every worker. If the close button is pressed
        /// mid-run, the live worker is aborted first, so strSend holds only the apps finished by
        /// then.
        /// </summary>
        void Tb_Close_Click(object sender, EventArgs e)
        {
            if (ThreadForUninstall != null)
            {
                if (ThreadForUninstall.IsAlive)
                {
                    ThreadForUninstall.Abort();
                }
            }
            if (dt == DeleteType.Uninstall)
            {
                // RefreshEvent fires only if at least one app was uninstalled. The list is still
                // sent whenever httpTools exists, even when strSend is empty.
                if (strSend != "")
                {
                    RefreshEvent(sender, e);
                }
                //如果提交服务器
                if (AdbHelper.httpTools != null)
                {
                    AdbHelper.httpTools.SendSoftList(strSend);
                }
            }
            else
            {
                // EBookManager watches VisibleChanged and does not subscribe.
                if (RefreshEvent != null) RefreshEvent(sender, e);
            }
            this.Pan_UninstallIng.Visible = false;
            this.Close();

        }

        /// <summary>
        /// Runs action synchronously on the UI thread, using Invoke when called from a worker. The
        /// workers use it to update labels.
        /// </summary>
        private void RunOnUi(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// All drawing is done in OnPaint; this subscribed Paint handler adds nothing.
        /// </summary>
        private void UnInstallMessageBox_Paint(object sender, PaintEventArgs e)
        {

        }

       
    }
}
