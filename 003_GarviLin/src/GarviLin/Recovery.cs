/*
 * Lets the user pick a backup folder and restore its contacts, messages and apps to a connected
 * device. GetSavePath fills List_CopyList and the parallel Dirlist from the configured save
 * folder. Selecting an entry loads that folder's XML manifest into xd, sets the three progress
 * totals and checkboxes, and shows Pan_Recovery. Tb_OK_Click starts NewThreadRecovery on a
 * background thread, which streams contacts and messages to the device over TCP and reinstalls
 * .apk files through AdbHelper. Meanwhile timer1 copies the shared showMessage text into
 * Lab_Message on the UI thread, and cancelling aborts a running thread and stores the listed
 * folder paths before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AdbTools;
using System.IO;
using TitileButButType = GarviLin.ButtonType;

namespace GarviLin
{
    /// <summary>
    /// Borderless form that draws its own background image and panel outlines. Device work runs on
    /// threadrec, and UI updates from there go through Invoke or BeginInvoke.
    /// </summary>
    public class Recovery : Form
    {
        /// <summary>
        /// Kept parallel to List_CopyList.Items: entry i of the list box is the folder at
        /// Dirlist[i], so every add or remove must change both at the same position.
        /// </summary>
        private List<DirectoryInfo> Dirlist = new List<DirectoryInfo>();
        /// <summary>
        /// Status text written by the worker thread and read by timer1_Tick on the UI thread. On
        /// the success path the worker never writes Lab_Message directly.
        /// </summary>
        private string showMessage = string.Empty;
        public Recovery()
        {
            InitializeComponent();
            label1.Text = StaticConstantWordage.RC_label1;
            CB_App.Text = StaticConstantWordage.CM_CB_App;
            CB_Message.Text = StaticConstantWordage.CM_CB_Message;
            CB_Contains.Text = StaticConstantWordage.CM_CB_Contains;
            Lab_Message.Text = StaticConstantWordage.RC_Lab_Message;
            Lab_War.Text = StaticConstantWordage.RC_Lab_War;
            Lab_Tittle.Text = StaticConstantWordage.RC_Lab_Tittle;
            TB_Add.DrawText = StaticConstantWordage.Com_Add;
            /*以下是一些窗体控件的初始化,为余下一些部件设计区域,这样显示的范围需要形成区域*/
            pane_bordline = new GraphicsPath();
            // The path outlines a 300 by 281 box whose top edge drops to y 28 from x 120 to 300.
            // This leaves a 120-wide tab at the top left, where label1 and label2 sit. Both panel
            // Paint handlers fill and stroke it.
            pane_bordline.AddLine(new Point(0, 0), new Point(0, 281));
            pane_bordline.AddLine(new Point(0, 281), new Point(300, 281));
            pane_bordline.AddLine(new Point(300, 281), new Point(300, 253));
            pane_bordline.AddLine(new Point(300, 281), new Point(300, 28));
            pane_bordline.AddLine(new Point(300, 28), new Point(120, 28));
            pane_bordline.AddLine(new Point(120, 28), new Point(120, 0));
            pane_bordline.AddLine(new Point(120, 0), new Point(0, 0));
            Tb_Delete.DrawText = StaticConstantWordage.Com_Delet;
        }
        public MyOpaqueLayer mo;      //窗体
        private GraphicsPath pane_bordline;                //区域
        /// <summary>
        /// Backup folder currently selected in the list. List_CopyList_SelectedIndexChanged sets
        /// it, and RecoveryApp reads its .apk files from it.
        /// </summary>
        private DirectoryInfo di;
        private FileInfo xmlf;
        private FileInfo[] appFs;
        /// <summary>
        /// Manifest of the selected backup. RecoveryContains and RecoveryMessage read their items
        /// from it, so a selection must have loaded it before recovery starts.
        /// </summary>
        private XmlDocument xd;
        /// <summary>
        /// Worker running NewThreadRecovery. TB_Clencl_Click and HideDialog check IsAlive and abort
        /// it.
        /// </summary>
        private Thread threadrec;
        #region 绘图
        /// <summary>
        /// Left empty so the default background erase is skipped; OnPaint covers the whole client
        /// area with an image anyway.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Scales the 670 by 390 top-left region of BigForm up to the full 698 by 418 client
            // size set in InitializeComponent.
            e.Graphics.DrawImage(StaticImageTools.BigForm, new Rectangle(0, 0, 698, 418), new Rectangle(0, 0, 670, 390), GraphicsUnit.Pixel);

        }
        private void CopyMessageForm_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        #region 相应菜单按钮
        /// <summary>
        /// Loads the button images, then calls RecoveryForm to set the button texts and scan for
        /// backups.
        /// </summary>
        private void CopyMessageForm_Load(object sender, EventArgs e)
        {
            //刷新窗体 
            PB_LogoForCopy.Image = StaticImageTools.LogoForCopy;
            Tb_Close.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            Tb_OK.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            Tb_Delete.UpdateImage(StaticImageTools.AutoButtonImagewhite, 25);
            TB_Cancel.UpdateImage(StaticImageTools.AutoButtonImage, 25);
            TB_Add.UpdateImage(StaticImageTools.AutoButtonImagewhite, 25);
            RecoveryForm();
        }
        /// <summary>
        /// Also called from Recovery_VisibleChanged each time the form becomes visible, so the
        /// backup list is rescanned on every display.
        /// </summary>
        public void RecoveryForm()
        {
            Tb_OK.DrawText = StaticConstantWordage.BP_TB_Recovery;
            Tb_OK.Textpoint = new Point(30, 5);
            Tb_OK.ForeColor = Color.White;

            TB_Cancel.DrawText = StaticConstantWordage.Com_Cancel;
            TB_Cancel.Textpoint = new Point(30, 5);
            TB_Cancel.ForeColor = Color.White;

            GetSavePath();
        }
        public void GetSavePath()
        {
            // The scanned folder is Savepath plus a backslash plus the BP_Tb_Copy text. If it does
            // not exist, the method returns and leaves Dirlist and the list box as they were.
            DirectoryInfo diup = new DirectoryInfo(SettingTools.Configration.Savepath + "\\" + StaticConstantWordage.BP_Tb_Copy);
            if (!diup.Exists) return;

            Dirlist = new List<DirectoryInfo>(diup.GetDirectories());
            List_CopyList.Items.Clear();
            // Walks backwards so removals do not shift the indices still to visit, and keeps only
            // subfolders holding at least one .xml file. For [A,B,C] with B lacking xml: C is
            // added, B is removed, then A is added, giving items [C,A]. Reversing Dirlist [A,C]
            // gives [C,A], matching the list box.
            for (int i = Dirlist.Count - 1; i >= 0; i--)
            {
                DirectoryInfo temp = Dirlist[i];
                if (temp.Exists && temp.GetFiles("*.xml").Length > 0)
                {
                    List_CopyList.Items.Add(temp.Name);
                }
                else
                {
                    Dirlist.Remove(temp);
                }
            }
            Dirlist.Reverse();
        }
        /// <summary>
        /// Builds the display text used by TB_Add_Click: the folder name up to the first '-', three
        /// spaces for each character it is short of 14, then the creation time. For example
        /// "phone-01" gives "phone", which is 9 short, so 27 spaces come before the time. Names of
        /// 14 or more characters get no padding.
        /// </summary>
        private string TransforDirName(DirectoryInfo di)
        {
            string name = di.Name;
            string tempname = name;
            string[] td = tempname.Split(new char[] { '-' });
            name = td[0];
            string addtime = di.CreationTime.ToString();
            int hh = 14 - name.Length;
            for (int i1 = 0; i1 < hh; i1++)
            {
                name += "   ";
            }
            name += addtime;
            return name;
        }

        #endregion

        #region 其他控件的绘制

        private void Pan_Message_Paint(object sender, PaintEventArgs e)
        {
            
            // Fills pane_bordline white and strokes it with a 2-pixel light gray pen.
            SolidBrush sb = new SolidBrush(Color.FromArgb(200,200,200));
            Pen p = new Pen(sb, 2);
            e.Graphics.FillPath(new SolidBrush(Color.White), pane_bordline);
            e.Graphics.DrawPath(p, pane_bordline);
            sb.Dispose();
            p.Dispose();
        }

        private void Pan_SaveDir_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as Pan_Message_Paint, so both panels share one outline shape.
            SolidBrush sb = new SolidBrush(Color.FromArgb(200, 200, 200));
            Pen p = new Pen(sb, 2);
            e.Graphics.FillPath(new SolidBrush(Color.White), pane_bordline);
            e.Graphics.DrawPath(p, pane_bordline);
            sb.Dispose();
            p.Dispose();
        }
        #endregion

        /// <summary>
        /// Handles both TB_Cancel and Tb_Close. A running recovery is aborted only after the user
        /// confirms. Choosing Cancel in the prompt keeps the form open and the thread running.
        /// </summary>
        private void TB_Clencl_Click(object sender, EventArgs e)
        {
            if (threadrec != null && threadrec.IsAlive)
            {
                if (MessageBox.Show(StaticConstantWordage.RC_MS_Warn, StaticConstantWordage.Com_tishi, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    threadrec.Abort();
                }
                else
                {
                    return;
                }
            }
            string savepaths = string.Empty;
            // Joins the full paths of the listed folders with '|', so two folders give
            // "C:\b1|C:\b2". The result is stored under CopySavePath through AdbHelper.SetAppValue
            // before the form closes.
            for (int i = 0; i < Dirlist.Count; i++)
            {
                DirectoryInfo di = Dirlist[i];
                if (i == 0)
                {
                    savepaths += di.FullName;
                }
                else
                {
                    savepaths += "|" + di.FullName;
                }
            }
            AdbHelper.SetAppValue("CopySavePath", savepaths);

            Close();
        }
        /// <summary>
        /// Aborts any running recovery without asking and closes. Unlike TB_Clencl_Click, it does
        /// not store CopySavePath.
        /// </summary>
        public void HideDialog()
        {
            if (threadrec != null && threadrec.IsAlive)
                threadrec.Abort();

            Close();
        }


        private void List_CopyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (List_CopyList.SelectedItem == null)
            {
                Tb_Delete.Enabled = false;
                return;
            }
            Tb_Delete.Enabled = true;

            // Looks up the folder by SelectedIndex, which relies on the list box and Dirlist
            // staying in the same order.
            di = Dirlist[List_CopyList.SelectedIndex];
            // The manifest must be named after its folder, so folder B1 needs B1\B1.xml. Other
            // .xml files in the folder are not used here.
            string xmlpath = Path.Combine(di.FullName, di.Name + ".xml");

            // A folder whose manifest is gone is dropped from both lists, and the recovery panel
            // is reset and hidden.
            if (!File.Exists(xmlpath))
            {
                Dirlist.Remove(di);
                List_CopyList.Items.Remove(List_CopyList.SelectedItem);
                CB_App.Checked = false;
                CB_Contains.Checked = false;
                CB_Message.Checked = false;
                timer1.Enabled = false;
                Lab_Message.Text = string.Empty;
                Pan_Recovery.Visible = false;
                List_CopyList.Enabled = true;
                Tbx_SavePath.Text = string.Empty;
                return;
            }
            xd = new XmlDocument();
            try
            {
                // A manifest that fails to parse also removes the entry, but the checkboxes and
                // panel keep their previous state.
                xd.Load(xmlpath);
            }
            catch
            {
                Dirlist.Remove(di);
                List_CopyList.Items.Remove(List_CopyList.SelectedItem);
                return;
            }
            // Each count node sets its progress bar total. A count other than "0" enables and
            // checks its box, which also enables Tb_OK through CB_Contains_CheckedChanged. A
            // missing node or "0" disables and clears the box.
            XmlNode xnt = xd.SelectSingleNode("root/ContainsCount");
            if (xnt != null)
            {
                proc_contains.Sum = int.Parse(xnt.InnerText);
                if (xnt.InnerText != "0")
                {
                    CB_Contains.Enabled = true;
                    CB_Contains.Checked = true;
                }
                else
                {
                    CB_Contains.Enabled = false;
                    CB_Contains.Checked = false;
                }
            }
            else
            {
                proc_contains.Sum = 0;
                CB_Contains.Enabled = false;
                CB_Contains.Checked = false;
            }
            // Same rule as ContainsCount, applied to SoftCount, proc_app and CB_App.
            XmlNode xns = xd.SelectSingleNode("root/SoftCount");
            if (xns != null)
            {
                proc_app.Sum = int.Parse(xns.InnerText);
                if (xns.InnerText != "0")
                {
                    CB_App.Enabled = true;
                    CB_App.Checked = true;
                }
                else
                {
                    CB_App.Enabled = false;
                    CB_App.Checked = false;
                }
            }
            else
            {
                proc_app.Sum = 0;
                CB_App.Enabled = false;
                CB_App.Checked = false;
            }
            // Same rule again for MessageCount, proc_message and CB_Message.
            XmlNode xnm = xd.SelectSingleNode("root/MessageCount");
            if (xnm != null)
            {
                proc_message.Sum = int.Parse(xnm.InnerText);
                if (xnm.InnerText != "0")
                {
                    CB_Message.Enabled = true;
                    CB_Message.Checked = true;
                }
                else
                {
                    CB_Message.Enabled = false;
                    CB_Message.Checked = false;
                }
            }
            else
            {
                proc_message.Sum = 0;
                CB_Message.Enabled = false;
                CB_Message.Checked = false;
            }
            string tempstring = di.FullName;
            // Paths over 30 characters are cut to their first 30 plus "...".
            // Tbx_SavePath_MouseHover shows the full path in a tooltip.
            if (tempstring.Length > 30)
            {
                tempstring = tempstring.Substring(0, 30);
                tempstring += "...";
            }
            Tbx_SavePath.Text = StaticConstantWordage.SMU_ToolTip1_Path + tempstring;
            Pan_Recovery.Visible = true;
            Lab_Message.Text = "";

        }

        private void Recovery_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                RecoveryForm();
        }
       

        /// <summary>
        /// Opens a TCP connection to AdbHelper.hostName on AdbHelper.PORT and sends every child of
        /// root/Contains as one framed item. After the header and after each item, it waits for a
        /// one-byte reply.
        /// </summary>
        public void RecoveryContains()
        {
            int port = AdbHelper.PORT;
            System.Net.Sockets.TcpClient client = null;
            client = new TcpClient(AdbHelper.hostName, port);
            proc_contains.NowIndex = 0;
            // The header line is "ResumeContact:<total>\n", and the device answers with one byte
            // before any item is sent.
            client.Client.Send(Encoding.UTF8.GetBytes("ResumeContact:" + proc_contains.Sum.ToString() + "\n"));
            byte[] buff = new byte[1];
            client.Client.Receive(buff, 0, 1, SocketFlags.None);
            showMessage = StaticConstantWordage.RC_MS_RecoveryContact;
            XmlNode xn = xd.SelectSingleNode("root/Contains");
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                //获取需要添加的联系人 
                string xmlstr = xn.ChildNodes[i].InnerText;
                byte[] datas = System.Text.Encoding.UTF8.GetBytes(xmlstr);
                // Each contact is framed as a 4-byte length from BitConverter, in the machine's
                // byte order, followed by its UTF-8 bytes. For "abc" that is 3,0,0,0 on a
                // little-endian machine, then 97,98,99.
                buff = BitConverter.GetBytes(datas.Length);
                client.Client.Send(buff);
                client.Client.Send(datas);
                client.Client.Receive(buff, 0, 1, SocketFlags.None);
                proc_contains.NowIndex = i + 1;
                // NowIndex is set on the worker, then Refresh runs on the UI thread through
                // Invoke, which blocks until the repaint call returns.
                Invoke((MethodInvoker)proc_contains.Refresh);
                GC.Collect();
            }
            // One more byte is read after the last item before the connection is closed.
            client.Client.Receive(buff, 0, 1, SocketFlags.None);
            client.Close();
        }
        /// <summary>
        /// Same TCP exchange as RecoveryContains, with a "ResumeMMS:&lt;total&gt;\n" header and
        /// items from root/messages.
        /// </summary>
        public void RecoveryMessage()
        {
            int port = AdbHelper.PORT;
            TcpClient client = null;
            client = new TcpClient(AdbHelper.hostName, port);
            proc_message.NowIndex = 0;
            client.Client.Send(Encoding.UTF8.GetBytes("ResumeMMS:" + proc_message.Sum.ToString() + "\n"));
            byte[] buff = new byte[1];
            client.Client.Receive(buff, 0, 1, SocketFlags.None);
            showMessage = StaticConstantWordage.RC_MS_RecoveryMessage;
            XmlNode xn = xd.SelectSingleNode("root/messages");
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                string xmlstr = xn.ChildNodes[i].InnerText;
                // Each message node holds its bytes as comma-separated decimal text. "72,105"
                // becomes the bytes 72 and 105 with a length prefix of 2. A value byte.Parse
                // rejects throws and ends the run through NewThreadRecovery's catch.
                string[] divs = xmlstr.Split(new char[] { ',' });

                byte[] datas = new byte[divs.Length];
                for (int b = 0; b < divs.Length; b++)
                {
                    string d = divs[b];
                    datas[b] = byte.Parse(d);
                }
                buff = BitConverter.GetBytes(datas.Length);
                client.Client.Send(buff);
                client.Client.Send(datas);
                client.Client.Receive(buff, 0, 1, SocketFlags.None);
                proc_message.NowIndex = i + 1;
                Invoke((MethodInvoker)proc_message.Refresh);
                GC.Collect();
            }
            client.Client.Receive(buff, 0, 1, SocketFlags.None);
            client.Close();
        }
        /// <summary>
        /// Does nothing when no manifest is loaded. The total is reset to the number of .apk files
        /// in the selected folder, replacing SoftCount from the manifest, and each file is
        /// installed through AdbHelper.install.
        /// </summary>
        public void RecoveryApp()
        {
            if (xd != null)
            {
                proc_app.NowIndex = 0;
                appFs = di.GetFiles("*.apk");
                proc_app.Sum = appFs.Length;
                for (int i = 0; i < appFs.Length; i++)
                {
                    if (File.Exists(appFs[i].FullName))
                    {
                        AdbHelper.install(appFs[i].FullName, false);
                        proc_app.NowIndex = i + 1;
                    }
                    else
                    {
                        // A file that disappeared between listing and install lowers the total
                        // instead of advancing the index.
                        proc_app.Sum -= 1;
                    }
                }
                // The app progress bar is refreshed only once, after all installs.
                Invoke((MethodInvoker)proc_app.Refresh);
            }
        }

        /// <summary>
        /// Starts recovery only after the warning is confirmed and at least one box is checked. The
        /// boxes are disabled first so the choice cannot change while the worker reads it. The
        /// thread is a background thread, so it does not keep the process alive, and timer1 starts
        /// relaying showMessage.
        /// </summary>
        private void Tb_OK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StaticConstantWordage.RC_MS_ReCoveryClear, StaticConstantWordage.CM_MST_Warn, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                if (CB_App.Checked || CB_Contains.Checked || CB_Message.Checked)
                {
                    CB_App.Enabled = false;
                    CB_Contains.Enabled = false;
                    CB_Message.Enabled = false;
                    proc_app.NowIndex = 0;
                    proc_contains.NowIndex = 0;
                    proc_message.NowIndex = 0;
                    threadrec = new Thread(new ThreadStart(NewThreadRecovery));
                    threadrec.IsBackground = true;
                    threadrec.Start();
                    timer1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Runs on threadrec in a fixed order: contacts, then messages, then apps. An exception in
        /// any step ends the run. Later steps are skipped, the error text is shown and the
        /// controls are re-enabled.
        /// </summary>
        private void NewThreadRecovery()
        {
            // The checkbox states are read inside Invoke because the controls belong to the UI
            // thread. These locals carry the values back to the worker.
            bool doContains = false, doMessage = false, doApp = false;
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    Tb_OK.DrawText = StaticConstantWordage.CM_Wait;
                    Tb_OK.Enabled = false;
                    List_CopyList.Enabled = false;
                    doContains = CB_Contains.Checked;
                    doMessage = CB_Message.Checked;
                    doApp = CB_App.Checked;
                });
                if (doContains)
                {
                    showMessage = StaticConstantWordage.RC_MS_DelectContact;
                    RecoveryContains();
                }
                if (doMessage)
                {
                    proc_message.NowIndex = 0;
                    showMessage = StaticConstantWordage.RC_MS_DelectMessage;
                    RecoveryMessage();
                }
                if (doApp)
                {
                    showMessage = StaticConstantWordage.RC_MS_DelectSoft;
                    // Removable apps are uninstalled before the backup's .apk files are installed.
                    DeleteAllSoft();
                    showMessage = StaticConstantWordage.RC_MS_RecoverySoft;
                    RecoveryApp();
                }
                // Setting CM_Finish lets timer1_Tick stop the timer once it has shown this text.
                showMessage = StaticConstantWordage.CM_Finish;
                Invoke((MethodInvoker)delegate
                {
                    Tb_OK.DrawText = StaticConstantWordage.BP_TB_Recovery;
                    // Only boxes whose backup has items are re-enabled; a zero total leaves a box
                    // disabled.
                    if (proc_app.Sum > 0)
                    {
                        CB_App.Enabled = true;
                    }
                    if (proc_contains.Sum > 0)
                    {
                        CB_Contains.Enabled = true;
                    }
                    if (proc_message.Sum > 0)
                    {
                        CB_Message.Enabled = true;
                    }
                    Tb_OK.Enabled = true;
                    List_CopyList.Enabled = true;
                });
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                // BeginInvoke posts the reset without blocking the worker. timer1 is stopped first
                // so the next tick does not replace the error text in Lab_Message with
                // showMessage.
                BeginInvoke((MethodInvoker)delegate
                {
                    timer1.Enabled = false;
                    Lab_Message.Text = ex.Message;
                    Tb_OK.DrawText = StaticConstantWordage.BP_TB_Recovery;
                    if (proc_app.Sum > 0)
                    {
                        CB_App.Enabled = true;
                    }
                    if (proc_contains.Sum > 0)
                    {
                        CB_Contains.Enabled = true;
                    }
                    if (proc_message.Sum > 0)
                    {
                        CB_Message.Enabled = true;
                    }
                    Tb_OK.Enabled = true;
                    List_CopyList.Enabled = true;
                });
            }
        }
        /// <summary>
        /// Sends the AppRemove request through AdbHelper.Connect with a timeout argument of 2000.
        /// Afterwards str is parsed as XML, so the call is expected to leave the device's reply in
        /// it. Always returns true.
        /// </summary>
        private bool DeleteAllSoft()
        {
            string str = "AppRemove";
            AdbHelper.Connect(AdbHelper.hostName, ref str, 2000);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(str);
            // Each response/body/path node gives one installed package path.
            XmlNodeList xnl = xd.SelectNodes("response/body/path");
            foreach (XmlNode xn in xnl)
            {
                // Packages whose path contains "jalleto" are kept. Every other listed path is
                // uninstalled.
                if (!xn.InnerText.Contains("jalleto"))
                    AdbHelper.Uninstall(xn.InnerText);
            }

            return true;

        }

        /// <summary>
        /// Adds a folder chosen by the user only if it contains &lt;folder name&gt;.xml, that file
        /// parses, and no listed folder has the same name.
        /// </summary>
        private void TB_Add_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo di = new DirectoryInfo(folderBrowserDialog1.SelectedPath);
                string ff = Path.Combine(di.FullName, di.Name + ".xml");
                if (File.Exists(ff))
                {
                    // The manifest is loaded here only to check that it can be read.
                    XmlDocument xd = new XmlDocument();
                    try
                    {
                        xd.Load(ff);
                        // Duplicates are matched by folder name only, so same-named folders in
                        // different places count as the same backup.
                        foreach (DirectoryInfo item in Dirlist)
                        {
                            if (item.Name.Equals(di.Name))
                            {
                                MessageBox.Show(StaticConstantWordage.RC_MS_InCopyList, StaticConstantWordage.Com_Add);
                                return;
                            }
                        }
                        // The list box is rebuilt with the new folder first, and Dirlist gets it
                        // at index 0, keeping both in step. Items built here use TransforDirName,
                        // while GetSavePath lists bare folder names.
                        List_CopyList.Items.Clear();
                        List_CopyList.Items.Add(TransforDirName(di));
                        foreach (DirectoryInfo item in Dirlist)
                        {
                            List_CopyList.Items.Add(TransforDirName(item));
                        }
                        Dirlist.Insert(0, di);

                    }
                    catch
                    {
                        // A manifest that fails to load shows RC_MS_CopyWorn and adds nothing.
                        MessageBox.Show(StaticConstantWordage.RC_MS_CopyWorn, StaticConstantWordage.Com_Add);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(StaticConstantWordage.RC_MS_FileOutOfCopyList, StaticConstantWordage.Com_Add);
                }
            }
        }

        /// <summary>
        /// Shared by all three checkboxes. Checking any of them enables Tb_OK, and Tb_OK is
        /// disabled again only when none is checked.
        /// </summary>
        private void CB_Contains_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                Tb_OK.Enabled = true;
            }
            else
            {
                if (!CB_Contains.Checked && !CB_Message.Checked && !CB_App.Checked)
                {
                    Tb_OK.Enabled = false;
                }
            }
        }
        private void TB_Add_VisibleChanged(object sender, EventArgs e)
        {
        }
        #region 选择文件及文件日志
        /// <summary>
        /// timer1 has no Interval set, so it ticks at the WinForms default of 100 ms. The label
        /// changes only when the text differs, and the timer stops itself after showing CM_Finish.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!Lab_Message.Text.Equals(showMessage))
            {
                Lab_Message.Text = showMessage;
                if (showMessage.Equals(StaticConstantWordage.CM_Finish))
                {
                    timer1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Shows the full path of the selected backup, which Tbx_SavePath may show shortened.
        /// </summary>
        private void Tbx_SavePath_MouseHover(object sender, EventArgs e)
        {
            if (List_CopyList.SelectedIndex != -1)
            {
                DirectoryInfo dt = Dirlist[List_CopyList.SelectedIndex];
                toolTip1.Show(dt.FullName, Tbx_SavePath, 15, 15);
            }
        }

        private void Tbx_SavePath_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(Tbx_SavePath);
        }
        #endregion

        /// <summary>
        /// After confirmation, deletes the selected backup folder with all its contents. A failed
        /// delete is ignored, and the entry is still removed from the list.
        /// </summary>
        private void Tb_Delete_Click(object sender, EventArgs e)
        {
            if (List_CopyList.SelectedIndex != -1)
            {
                if (MessageBox.Show(StaticConstantWordage.RC_MS_Is_Delet, StaticConstantWordage.Com_tishi, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    DirectoryInfo dir = Dirlist[List_CopyList.SelectedIndex];
                    if (Directory.Exists(dir.FullName))
                    {
                        try
                        {
                            dir.Delete(true);
                        }
                        catch
                        {

                        }
                    }
                    // The totals and checkboxes are cleared because they described the deleted
                    // backup.
                    proc_contains.Sum = 0;
                    CB_Contains.Enabled = false;
                    CB_Contains.Checked = false;

                    proc_message.Sum = 0;
                    CB_Message.Enabled = false;
                    CB_Message.Checked = false;

                    proc_app.Sum = 0;
                    CB_App.Enabled = false;
                    CB_App.Checked = false;

                    // Both removals take out the same position, keeping Dirlist and the list box
                    // aligned.
                    Dirlist.Remove(dir);
                    List_CopyList.Items.RemoveAt(List_CopyList.SelectedIndex);
                }
            }
            else
            {
                MessageBox.Show(StaticConstantWordage.RC_MS_SelectCopyFile);
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Holds timer1 and toolTip1, which Dispose releases with it.
        /// </summary>
        private IContainer components = null;
        private Panel Pan_Message;
        private CheckBox CB_App;
        private CheckBox CB_Message;
        private CheckBox CB_Contains;
        private Panel Pan_SaveDir;
        /// <summary>
        /// Starts disabled in InitializeComponent until a checkbox becomes checked.
        /// </summary>
        private TitileButton Tb_OK;
        private TitileButton TB_Cancel;
        private PictureBox PB_LogoForCopy;
        private TitileButton Tb_Close;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Progress bars whose Sum and NowIndex are set by the selection handler and the recovery
        /// steps.
        /// </summary>
        private ProcWithWord proc_app;
        private ProcWithWord proc_message;
        private ProcWithWord proc_contains;
        /// <summary>
        /// Hidden at start and shown once a backup with a readable manifest is selected.
        /// </summary>
        private Panel Pan_Recovery;
        private ListBox List_CopyList;
        private TitileButton TB_Add;
        private Label Lab_War;
        private FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Timer timer1;
        private TextBox Tbx_SavePath;
        private Label Lab_Message;
        private ToolTip toolTip1;
        public Label Lab_Tittle;
        private TitileButton Tb_Delete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tb_Close and TB_Cancel both route to TB_Clencl_Click, and the three
        /// checkboxes share one CheckedChanged handler. Tb_OK and Tb_Delete start disabled, and
        /// Pan_Recovery starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.Pan_Message = new Panel();
            this.List_CopyList = new ListBox();
            this.label1 = new Label();
            this.PB_LogoForCopy = new PictureBox();
            this.CB_App = new CheckBox();
            this.CB_Message = new CheckBox();
            this.CB_Contains = new CheckBox();
            this.Pan_SaveDir = new Panel();
            this.Tbx_SavePath = new TextBox();
            this.Pan_Recovery = new Panel();
            this.Lab_Message = new Label();
            this.label2 = new Label();
            this.Lab_War = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.Lab_Tittle = new Label();
            this.TB_Cancel = new TitileButton();
            this.Tb_Close = new TitileButton();
            this.Tb_OK = new TitileButton();
            this.proc_app = new ProcWithWord();
            this.proc_message = new ProcWithWord();
            this.proc_contains = new ProcWithWord();
            this.Tb_Delete = new TitileButton();
            this.TB_Add = new TitileButton();
            this.Pan_Message.SuspendLayout();
            ((ISupportInitialize)(this.PB_LogoForCopy)).BeginInit();
            this.Pan_SaveDir.SuspendLayout();
            this.Pan_Recovery.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Message
            // 
            this.Pan_Message.BackColor = Color.Transparent;
            this.Pan_Message.Controls.Add(this.List_CopyList);
            this.Pan_Message.Controls.Add(this.label1);
            this.Pan_Message.Controls.Add(this.PB_LogoForCopy);
            this.Pan_Message.Controls.Add(this.Tb_Delete);
            this.Pan_Message.Controls.Add(this.TB_Add);
            this.Pan_Message.Location = new Point(30, 77);
            this.Pan_Message.Name = "Pan_Message";
            this.Pan_Message.Size = new Size(336, 282);
            this.Pan_Message.TabIndex = 0;
            this.Pan_Message.Paint += new PaintEventHandler(this.Pan_Message_Paint);
            // 
            // List_CopyList
            // 
            this.List_CopyList.BackColor = Color.White;
            this.List_CopyList.BorderStyle = BorderStyle.None;
            this.List_CopyList.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.List_CopyList.ForeColor = Color.FromArgb(135, 135, 135);
            this.List_CopyList.FormattingEnabled = true;
            this.List_CopyList.ItemHeight = 19;
            this.List_CopyList.Location = new Point(7, 47);
            this.List_CopyList.Name = "List_CopyList";
            this.List_CopyList.Size = new Size(286, 209);
            this.List_CopyList.TabIndex = 3;
            this.List_CopyList.SelectedIndexChanged += new EventHandler(this.List_CopyList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft YaHei", 10F);
            this.label1.ForeColor = Color.FromArgb(229, 166, 0);
            this.label1.Location = new Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 20);
            this.label1.TabIndex = 2;
            // 
            // PB_LogoForCopy
            // 
            this.PB_LogoForCopy.Location = new Point(302, 117);
            this.PB_LogoForCopy.Name = "PB_LogoForCopy";
            this.PB_LogoForCopy.Size = new Size(26, 25);
            this.PB_LogoForCopy.TabIndex = 2;
            this.PB_LogoForCopy.TabStop = false;
            // 
            // CB_App
            // 
            this.CB_App.AutoSize = true;
            this.CB_App.ForeColor = Color.DimGray;
            this.CB_App.Location = new Point(3, 85);
            this.CB_App.Name = "CB_App";
            this.CB_App.Size = new Size(72, 16);
            this.CB_App.TabIndex = 0;
            this.CB_App.UseVisualStyleBackColor = true;
            this.CB_App.CheckedChanged += new EventHandler(this.CB_Contains_CheckedChanged);
            // 
            // CB_Message
            // 
            this.CB_Message.AutoSize = true;
            this.CB_Message.ForeColor = Color.DimGray;
            this.CB_Message.Location = new Point(3, 47);
            this.CB_Message.Name = "CB_Message";
            this.CB_Message.Size = new Size(48, 16);
            this.CB_Message.TabIndex = 0;
            this.CB_Message.UseVisualStyleBackColor = true;
            this.CB_Message.CheckedChanged += new EventHandler(this.CB_Contains_CheckedChanged);
            // 
            // CB_Contains
            // 
            this.CB_Contains.AutoSize = true;
            this.CB_Contains.ForeColor = Color.DimGray;
            this.CB_Contains.Location = new Point(3, 9);
            this.CB_Contains.Name = "CB_Contains";
            this.CB_Contains.Size = new Size(60, 16);
            this.CB_Contains.TabIndex = 0;
            this.CB_Contains.UseVisualStyleBackColor = true;
            this.CB_Contains.CheckedChanged += new EventHandler(this.CB_Contains_CheckedChanged);
            // 
            // Pan_SaveDir
            // 
            this.Pan_SaveDir.BackColor = Color.Transparent;
            this.Pan_SaveDir.Controls.Add(this.Tbx_SavePath);
            this.Pan_SaveDir.Controls.Add(this.Pan_Recovery);
            this.Pan_SaveDir.Controls.Add(this.label2);
            this.Pan_SaveDir.Location = new Point(364, 77);
            this.Pan_SaveDir.Name = "Pan_SaveDir";
            this.Pan_SaveDir.Size = new Size(301, 282);
            this.Pan_SaveDir.TabIndex = 0;
            this.Pan_SaveDir.Paint += new PaintEventHandler(this.Pan_SaveDir_Paint);
            // 
            // Tbx_SavePath
            // 
            this.Tbx_SavePath.BorderStyle = BorderStyle.None;
            this.Tbx_SavePath.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Tbx_SavePath.ForeColor = Color.FromArgb(109, 187, 42);
            this.Tbx_SavePath.Location = new Point(11, 47);
            this.Tbx_SavePath.Name = "Tbx_SavePath";
            this.Tbx_SavePath.ScrollBars = ScrollBars.Vertical;
            this.Tbx_SavePath.Size = new Size(275, 16);
            this.Tbx_SavePath.TabIndex = 6;
            this.Tbx_SavePath.MouseLeave += new EventHandler(this.Tbx_SavePath_MouseLeave);
            this.Tbx_SavePath.MouseHover += new EventHandler(this.Tbx_SavePath_MouseHover);
            // 
            // Pan_Recovery
            // 
            this.Pan_Recovery.Controls.Add(this.Lab_Message);
            this.Pan_Recovery.Controls.Add(this.CB_Contains);
            this.Pan_Recovery.Controls.Add(this.CB_Message);
            this.Pan_Recovery.Controls.Add(this.proc_app);
            this.Pan_Recovery.Controls.Add(this.CB_App);
            this.Pan_Recovery.Controls.Add(this.proc_message);
            this.Pan_Recovery.Controls.Add(this.proc_contains);
            this.Pan_Recovery.Location = new Point(8, 79);
            this.Pan_Recovery.Name = "Pan_Recovery";
            this.Pan_Recovery.Size = new Size(287, 187);
            this.Pan_Recovery.TabIndex = 4;
            this.Pan_Recovery.Visible = false;
            // 
            // Lab_Message
            // 
            this.Lab_Message.AutoSize = true;
            this.Lab_Message.Font = new Font("Microsoft YaHei", 9F);
            this.Lab_Message.ForeColor = Color.FromArgb(109, 187, 42);
            this.Lab_Message.Location = new Point(15, 153);
            this.Lab_Message.Name = "Lab_Message";
            this.Lab_Message.Size = new Size(35, 17);
            this.Lab_Message.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(204, 116, 0);
            this.label2.Location = new Point(1, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 21);
            this.label2.TabIndex = 2;
            // 
            // Lab_War
            // 
            this.Lab_War.AutoSize = true;
            this.Lab_War.Font = new Font("Microsoft YaHei", 10F);
            this.Lab_War.ForeColor = Color.FromArgb(191, 47, 0);
            this.Lab_War.Location = new Point(33, 375);
            this.Lab_War.Name = "Lab_War";
            this.Lab_War.Size = new Size(306, 20);
            this.Lab_War.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Lab_Tittle
            // 
            this.Lab_Tittle.AutoSize = true;
            this.Lab_Tittle.BackColor = Color.Transparent;
            this.Lab_Tittle.Font = new Font("Microsoft YaHei", 10F);
            this.Lab_Tittle.ForeColor = Color.FromArgb(109, 187, 42);
            this.Lab_Tittle.Location = new Point(15, 10);
            this.Lab_Tittle.Name = "Lab_Tittle";
            this.Lab_Tittle.Size = new Size(65, 20);
            this.Lab_Tittle.TabIndex = 6;
            // 
            // TB_Cancel
            // 
            this.TB_Cancel.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.TB_Cancel.Beselect = false;
            this.TB_Cancel.ButType = TitileButButType.Normal;
            this.TB_Cancel.DrawText = null;
            this.TB_Cancel.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TB_Cancel.ForeColorBeSelect = Color.White;
            this.TB_Cancel.IfOwnerDrawBackGround = false;
            this.TB_Cancel.Location = new Point(533, 370);
            this.TB_Cancel.Name = "TB_Cancel";
            this.TB_Cancel.SelectedState = 1;
            this.TB_Cancel.Size = new Size(88, 25);
            this.TB_Cancel.State1 = 0;
            this.TB_Cancel.State2 = 1;
            this.TB_Cancel.State3 = 2;
            this.TB_Cancel.State4 = 3;
            this.TB_Cancel.TabIndex = 1;
            this.TB_Cancel.TextCenter = true;
            this.TB_Cancel.Textpoint = new Point(0, 0);
            this.TB_Cancel.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.TB_Cancel.Click += new EventHandler(this.TB_Clencl_Click);
            // 
            // Tb_Close
            // 
            this.Tb_Close.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.Tb_Close.Beselect = false;
            this.Tb_Close.ButType = TitileButButType.Normal;
            this.Tb_Close.DrawText = null;
            this.Tb_Close.ForeColorBeSelect = Color.White;
            this.Tb_Close.IfOwnerDrawBackGround = false;
            this.Tb_Close.Location = new Point(655, 10);
            this.Tb_Close.Name = "Tb_Close";
            this.Tb_Close.SelectedState = 1;
            this.Tb_Close.Size = new Size(16, 16);
            this.Tb_Close.State1 = 0;
            this.Tb_Close.State2 = 1;
            this.Tb_Close.State3 = 2;
            this.Tb_Close.State4 = 3;
            this.Tb_Close.TabIndex = 1;
            this.Tb_Close.TextCenter = true;
            this.Tb_Close.Textpoint = new Point(0, 0);
            this.Tb_Close.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_Close.Click += new EventHandler(this.TB_Clencl_Click);
            // 
            // Tb_OK
            // 
            this.Tb_OK.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.Tb_OK.Beselect = false;
            this.Tb_OK.ButType = TitileButButType.Normal;
            this.Tb_OK.DrawText = null;
            this.Tb_OK.Enabled = false;
            this.Tb_OK.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Tb_OK.ForeColorBeSelect = Color.White;
            this.Tb_OK.IfOwnerDrawBackGround = false;
            this.Tb_OK.Location = new Point(418, 370);
            this.Tb_OK.Name = "Tb_OK";
            this.Tb_OK.SelectedState = 1;
            this.Tb_OK.Size = new Size(88, 25);
            this.Tb_OK.State1 = 0;
            this.Tb_OK.State2 = 1;
            this.Tb_OK.State3 = 2;
            this.Tb_OK.State4 = 3;
            this.Tb_OK.TabIndex = 1;
            this.Tb_OK.TextCenter = true;
            this.Tb_OK.Textpoint = new Point(0, 0);
            this.Tb_OK.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_OK.Click += new EventHandler(this.Tb_OK_Click);
            // 
            // proc_app
            // 
            this.proc_app.BackColor = Color.White;
            this.proc_app.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            this.proc_app.BitForImageStaly = null;
            this.proc_app.EndLinearGradient = Color.FromArgb(92, 149, 42);
            this.proc_app.IndexColor = Color.Red;
            this.proc_app.Location = new Point(90, 83);
            this.proc_app.Name = "proc_app";
            this.proc_app.NowIndex = 0;
            this.proc_app.Pt = PrcType.LinearGradien;
            this.proc_app.ShowText = true;
            this.proc_app.ShowTextStaly = ShowTextStatly.Sum;
            this.proc_app.Size = new Size(183, 22);
            this.proc_app.Sum = 0;
            this.proc_app.TabIndex = 3;
            // 
            // proc_message
            // 
            this.proc_message.BackColor = Color.White;
            this.proc_message.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            this.proc_message.BitForImageStaly = null;
            this.proc_message.EndLinearGradient = Color.FromArgb(92, 149, 42);
            this.proc_message.IndexColor = Color.Red;
            this.proc_message.Location = new Point(90, 45);
            this.proc_message.Name = "proc_message";
            this.proc_message.NowIndex = 0;
            this.proc_message.Pt = PrcType.LinearGradien;
            this.proc_message.ShowText = true;
            this.proc_message.ShowTextStaly = ShowTextStatly.Sum;
            this.proc_message.Size = new Size(183, 22);
            this.proc_message.Sum = 0;
            this.proc_message.TabIndex = 3;
            // 
            // proc_contains
            // 
            this.proc_contains.BackColor = Color.White;
            this.proc_contains.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            this.proc_contains.BitForImageStaly = null;
            this.proc_contains.EndLinearGradient = Color.FromArgb(92, 149, 42);
            this.proc_contains.IndexColor = Color.Red;
            this.proc_contains.Location = new Point(90, 7);
            this.proc_contains.Name = "proc_contains";
            this.proc_contains.NowIndex = 0;
            this.proc_contains.Pt = PrcType.LinearGradien;
            this.proc_contains.ShowText = true;
            this.proc_contains.ShowTextStaly = ShowTextStatly.Sum;
            this.proc_contains.Size = new Size(183, 22);
            this.proc_contains.Sum = 0;
            this.proc_contains.TabIndex = 3;
            // 
            // Tb_Delete
            // 
            this.Tb_Delete.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.Tb_Delete.Beselect = false;
            this.Tb_Delete.ButType = TitileButButType.Normal;
            this.Tb_Delete.Enabled = false;
            this.Tb_Delete.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Tb_Delete.ForeColor = Color.Black;
            this.Tb_Delete.ForeColorBeSelect = Color.White;
            this.Tb_Delete.IfOwnerDrawBackGround = false;
            this.Tb_Delete.Location = new Point(122, 1);
            this.Tb_Delete.Name = "Tb_Delete";
            this.Tb_Delete.SelectedState = 1;
            this.Tb_Delete.Size = new Size(72, 25);
            this.Tb_Delete.State1 = 0;
            this.Tb_Delete.State2 = 1;
            this.Tb_Delete.State3 = 2;
            this.Tb_Delete.State4 = 1;
            this.Tb_Delete.TabIndex = 1;
            this.Tb_Delete.TextCenter = true;
            this.Tb_Delete.Textpoint = new Point(30, 5);
            this.Tb_Delete.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.Tb_Delete.VisibleChanged += new EventHandler(this.TB_Add_VisibleChanged);
            this.Tb_Delete.Click += new EventHandler(this.Tb_Delete_Click);
            // 
            // TB_Add
            // 
            this.TB_Add.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.TB_Add.Beselect = false;
            this.TB_Add.ButType = TitileButButType.Normal;
            this.TB_Add.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TB_Add.ForeColor = Color.Black;
            this.TB_Add.ForeColorBeSelect = Color.White;
            this.TB_Add.IfOwnerDrawBackGround = false;
            this.TB_Add.Location = new Point(212, 1);
            this.TB_Add.Name = "TB_Add";
            this.TB_Add.SelectedState = 1;
            this.TB_Add.Size = new Size(72, 25);
            this.TB_Add.State1 = 0;
            this.TB_Add.State2 = 1;
            this.TB_Add.State3 = 2;
            this.TB_Add.State4 = 3;
            this.TB_Add.TabIndex = 1;
            this.TB_Add.TextCenter = true;
            this.TB_Add.Textpoint = new Point(30, 5);
            this.TB_Add.UnableForeColor = Color.FromArgb(137, 137, 137);
            this.TB_Add.VisibleChanged += new EventHandler(this.TB_Add_VisibleChanged);
            this.TB_Add.Click += new EventHandler(this.TB_Add_Click);
            // 
            // Recovery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(698, 418);
            this.Controls.Add(this.Lab_Tittle);
            this.Controls.Add(this.Lab_War);
            this.Controls.Add(this.TB_Cancel);
            this.Controls.Add(this.Tb_Close);
            this.Controls.Add(this.Tb_OK);
            this.Controls.Add(this.Pan_SaveDir);
            this.Controls.Add(this.Pan_Message);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Recovery";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.CopyMessageForm_Load);
            this.Paint += new PaintEventHandler(this.CopyMessageForm_Paint);
            this.VisibleChanged += new EventHandler(this.Recovery_VisibleChanged);
            this.Pan_Message.ResumeLayout(false);
            ((ISupportInitialize)(this.PB_LogoForCopy)).EndInit();
            this.Pan_SaveDir.ResumeLayout(false);
            this.Pan_SaveDir.PerformLayout();
            this.Pan_Recovery.ResumeLayout(false);
            this.Pan_Recovery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
