/*
 * Lists audio files and plays them in a small player at the bottom of the control. The files come
 * either from the phone over a TCP link or from two folders under AdbHelper.SdCard.Path. Loading
 * puts every item into the shared SoundList but adds only items that pass the search text to
 * listViewPr1, whose rows keep the file path in hidden column 9; SearchSound later rebuilds the
 * rows from SoundList. PlayMu takes a row index and records the path in the hidden label
 * lb_playfileSdpath. It either plays the file directly or has a background thread pull a copy
 * first, and invokePlay then starts it on the UI thread. After that the 500 ms timer moves the
 * progress thumb and detects the end, while the previous, next, stop and seek handlers find the
 * playing row again by matching column 9 against that label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AdbTools;
using clsMCIPlay;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.Sockets;
using TaskManager;
using System.Threading;


namespace GarviLin
{
    public partial class SoundListControl : UserControl
    {
        /// <summary>
        /// Button images for Tb_Stop: Pause is shown while a track plays and Play while it is
        /// paused or finished, so the image always offers the opposite action. Both load from the
        /// startup folder when the control is constructed.
        /// </summary>
        Bitmap Pause = new Bitmap(Application.StartupPath + "/images/SoundManager/Player/pause.png");
        Bitmap Play = new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play.png");
        /// <summary>
        /// The single player shared by every handler. invokePlay and the stopped-state seek
        /// handlers replace it with a fresh instance for each file, and Dispose stops it before the
        /// control goes away.
        /// </summary>
        clsMCI cm = new clsMCI();
        /// <summary>
        /// Used with Invoke so that rows are added on the UI thread when a loader runs on another
        /// thread.
        /// </summary>
        public delegate void AddListItemHandler(SoundItem si);
        /// <summary>
        /// Master list of every item loaded, whether or not it matched the search text. SearchSound
        /// rebuilds the visible rows from it, so rows and entries are linked only by path.
        /// </summary>
        public List<SoundItem> SoundList = new List<SoundItem>();
        /// <summary>
        /// Local file actually opened by the player: the row's own path when it is reachable from
        /// the PC, or the downloaded cache copy otherwise. Stop, seek and replay reopen this path.
        /// </summary>
        string playpath = string.Empty;
        /// <summary>
        /// List view row last passed to PlayMu, or -1 before any play; invokePlay writes the
        /// measured duration into that row's column 7.
        /// </summary>
        int currentplayindex = -1;
        /// <summary>
        /// Strip drawn under the progress bar's filled part in Pan_PressPor_Paint.
        /// </summary>
        Bitmap Bitpress = new Bitmap(Application.StartupPath + "/images/SoundManager/Player/PressBar.png");
        /// <summary>
        /// Sprite of volume levels stacked in 13-pixel rows; Pan_SoundBar_Paint shows the row
        /// chosen by soundstaly.
        /// </summary>
        Bitmap Bit_SoundBar = new Bitmap(Application.StartupPath + "/images/SoundManager/Player/sound.png");
        #region "构造函数属性"

        /// <summary>
        /// Fills the header and message labels with localised text and sets up the list columns and
        /// styles. It hides the player until something is played and gives each player button its
        /// image and size.
        /// </summary>
        public SoundListControl()
        {
            InitializeComponent();
            Lab_SerachInfo.Text = StaticConstantWordage.Com_NotFindFile;
            Lab_LastWriteTime.Text = StaticConstantWordage.SMU_Artist;
            Lab_type.Text = StaticConstantWordage.SC_columnHeader2;
            Lab_name.Text = StaticConstantWordage.SMU_Name;
           
            Pb_LoadingStr.Text = StaticConstantWordage.SM_Pb_LoadingStr;
            // Must follow InitializeComponent, because it configures the listViewPr1 instance the
            // designer creates.
            SetlistViewPr1();
            Pan_Player.Visible = false;
            
            Pb_Loading.Image = StaticImageTools.Music_LoadingImage;
            Pan_Player.BackgroundImage = StaticImageTools.Pan_Player;
            Tb_NextSong.UpdateImage(new Bitmap(Application.StartupPath+"/images/SoundManager/Player/next.png"), 35);
            Tb_PreSong.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/pre.png"), 35);
            // The stop button starts with the Pause image, matching the playing state invokePlay
            // will put it in.
            Tb_Stop.UpdateImage(Pause,44);
            Tb_PressBar.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/point.png"), 10);
            Tb_PlayerClose.UpdateImage(StaticImageTools.BoxCloseImage, 16);
            lb_playfileSdpath.Text = "";
        }
        #endregion
        /// <summary>
        /// Reads the phone's audio list over the TCP link at AdbHelper.hostName and PORT. The reply
        /// is a four-byte record count, then for each record a four-byte length and that many bytes
        /// of UTF-8 XML, each handed to UpdateSoundItem with its record number. Any exception,
        /// including the IOException thrown inside, ends the method quietly with the rows added so
        /// far.
        /// </summary>
        public void GetSoundInfo(string searchText)
        {
            int port = AdbTools.AdbHelper.PORT;
            TcpClient tcpClient = null;
            try
            {
                waitControl1.BringToFront();
                waitControl1.Show();
                Lab_SerachInfo.Hide();//隐藏未搜索到的提示Label;
                byte[] reply;
                int bytesRead;
                // Reconnects and resends the request until the first read returns data; a read of
                // zero bytes closes that connection and tries again.
                while (true)
                {
                    tcpClient = new TcpClient(AdbTools.AdbHelper.hostName, port);
                    reply = new byte[4];

                    tcpClient.Client.Send(Encoding.UTF8.GetBytes("getAudio\n"));
                    bytesRead = tcpClient.Client.Receive(reply, 4, SocketFlags.Partial);
                    if (bytesRead != 0)
                        break;
                    tcpClient.Close();
                }

                // The count arrives with its most significant byte first, while BitConverter reads
                // the machine's byte order, so reversing it fits a little-endian PC: bytes 00 00
                // 00 03 become 03 00 00 00, read as 3.
                Array.Reverse(reply);

                int finalCount = BitConverter.ToInt32(reply, 0);
                // Cleared only after the phone answered, so a failed connection leaves the
                // previous list in place.
                SoundList.Clear();
                listViewPr1.ItemClear();

                if (finalCount == 0)
                {


                    listViewPr1.ItemClear();
                    SoundList.Clear();
                    
                }
              
                // The wait indicator goes away once the count is known, before the records arrive.
                waitControl1.Hide();
                for (int i = 0; i < finalCount; i++)
                {
                    reply = new byte[4];
                    bytesRead = tcpClient.Client.Receive(reply, 4, SocketFlags.Partial);

                    // Each record length uses the same byte order as the count.
                    Array.Reverse(reply);

                    int count = BitConverter.ToInt32(reply, 0);
                    reply = new byte[count];
                    int received = 0;
                    // A zero-byte read means the phone closed mid-record, which ends the listing.
                    do
                    {
                        // A single Receive may return fewer bytes than asked, so reading continues
                        // at offset received until count bytes are in.
                        bytesRead = tcpClient.Client.Receive(reply, received, count - received, SocketFlags.Partial);
                        if (bytesRead <= 0)
                        {
                            throw new IOException("Connection closed");
                        }
                        received += bytesRead;

                    } while (received != count);
                    string message = Encoding.UTF8.GetString(reply);
                    // Passing the record number i gives every Audio element in one record the same
                    // Index.
                    UpdateSoundItem(message,i,searchText);
                }
                
                listViewPr1.MultiSelect = false;
               this.Refresh();
            }
            catch (Exception)//异常处理
            {
            }
        }

        /// <summary>
        /// Turns one XML record into SoundItem entries. Each response/body/Audio element becomes an
        /// item added to SoundList. It is shown in the list only when searchText is empty or the
        /// item's Title contains it, compared case-sensitively here, unlike SearchSound.
        /// </summary>
        public void UpdateSoundItem(string message,int index,string searchText)
        {
           
            ///添加到musiclist
            XmlDocument xd = new XmlDocument();
            try
            {
                // Malformed XML drops the whole record silently instead of stopping the listing.
                xd.LoadXml(message);
            }
            catch
            {
                return;
            }
           

            XmlNodeList xn = xd.SelectNodes("response/body/Audio");
            foreach (XmlNode node in xn)
            {
                // SelectSingleNode returns null for a missing child, so an Audio element lacking
                // any of these fields throws at InnerText; under GetSoundInfo that ends the
                // listing through its catch.
                string title = node.SelectSingleNode("title").InnerText;
                
                string artist = node.SelectSingleNode("artist").InnerText;
                
                // The data element holds the file path on the device; its file name becomes the
                // item name and its extension the type.
                string name = node.SelectSingleNode("data").InnerText;
                string length = node.SelectSingleNode("duration").InnerText;
                string album = node.SelectSingleNode("album").InnerText;

                string size = node.SelectSingleNode("size").InnerText;
                size = AdbTools.AdbHelper.GetSizeByString(size);

                string extension = System.IO.Path.GetExtension(name);
                
                SoundItem so= new SoundItem(System.IO.Path.GetFileName(name), name, length, artist, size, extension,album);
                so.Index = index;
                // Boolean.Parse accepts only true or false in any letter case; other text throws
                // FormatException.
                so.IfRing = Boolean.Parse(node.SelectSingleNode("is_ring").InnerText);
                so.IfMessage = Boolean.Parse(node.SelectSingleNode("is_notification").InnerText);
                so.IfAlarm = Boolean.Parse(node.SelectSingleNode("Alarm").InnerText);
                SoundList.Add(so);

                if (searchText.Equals(string.Empty) || so.Title.Contains(searchText))
                {
                    // Invoke blocks until AddItemToListview has run on the UI thread, so rows
                    // appear in the order the records arrive.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new AddListItemHandler(AddItemToListview), so);
                    }
                    else
                    {
                        AddItemToListview(so);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one item for an OperateInfo, reading tags from oi.localPath but keeping
        /// oi.clientPath as the item path, so the row, tooltip and later renames use clientPath.
        /// The row is always shown, whatever search text is active.
        /// </summary>
        public void UpdateSoundItemAdd(OperateInfo oi)
        {
            
            // These starting values are replaced, since GetSingerName must assign every out
            // argument before it returns normally; only album stays empty.
            string name="";
            string artist = "";
            string size="0";
            string length = "00:00";
            string album = "";

            string extension = System.IO.Path.GetExtension(oi.localPath);

            AdbTools.AdbHelper.GetSingerName(oi.localPath, out name, out artist,out length,out size);
            SoundItem so = new SoundItem(name, oi.clientPath, length, artist, size, extension, album);
            // Index is the count before adding, so indexes stay consecutive: with five items
            // already listed, the new one gets 5.
            so.Index = SoundList.Count;
            SoundList.Add(so);
            if (this.InvokeRequired)
            {
                this.Invoke(new AddListItemHandler(AddItemToListview), so);
            }
            else
            {
                AddItemToListview(so);
            }
        }
        /// <summary>
        /// Builds the list from audio files in two folders under AdbHelper.SdCard.Path instead of
        /// asking the phone. It clears neither SoundList nor the rows first, so entries are
        /// appended to whatever is there.
        /// </summary>
        public void GetSoundInfoDisc(string searchText)
        {
            listViewPr1.MultiSelect = false;
            Lab_SerachInfo.Hide();
            waitControl1.Show();
            string suffixs = "*.mp3|*.wma|*.aac|*.ogg|*.wav|*.m4a";
            string [] pathArray=suffixs.Split('|');
            // The outer loop runs over extensions, so files come grouped by type, then folder:
            // Audio mp3, music mp3, Audio wma, and so on.
            for (int i = 0; i < pathArray.Length; i++)
            {
                string artist = "";
                string name = "";
                string size = "0";
                string length = "00:00";
                string album = "";

                // The folder is checked on each pass; if it is missing, no file of that type is
                // read from it and no error is raised.
                string fatherpath = AdbTools.AdbHelper.SdCard.Path + "jalleto_download\\helper\\Audio";
                if (System.IO.Directory.Exists(fatherpath))
                {               
                    string[] filename = System.IO.Directory.GetFiles(fatherpath, pathArray[i]);
                    foreach (string path in filename)
                    {
                        // The wait indicator is hidden once the first file is found; later calls
                        // change nothing.
                        waitControl1.Hide();
                        AdbTools.AdbHelper.GetSingerName(path, out name, out artist, out length, out size);
                        var extension = System.IO.Path.GetExtension(path);
                        var si = new SoundItem(name, path, length, artist, size, extension,album);
                        // Index follows SoundList.Count, so it continues from any entries already
                        // loaded.
                        si.Index = SoundList.Count;
                        SoundList.Add(si);

                        if (searchText.Equals(string.Empty) || si.Title.Contains(searchText))
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new AddListItemHandler(AddItemToListview), si);
                            }
                            else
                            {
                                AddItemToListview(si);
                            }
                        }
                    }
                }
                ///music音乐目录
                fatherpath = AdbTools.AdbHelper.SdCard.Path + "jalleto_download\\helper\\music";
                if (System.IO.Directory.Exists(fatherpath))
                {
                    string[] filename = System.IO.Directory.GetFiles(fatherpath, pathArray[i]);
                    foreach (string path in filename)
                    {
                        waitControl1.Hide();
                        AdbTools.AdbHelper.GetSingerName(path, out name, out artist, out length,out size);
                        var extension = System.IO.Path.GetExtension(path);
                        var si = new SoundItem(name, path, length, artist, size, extension,album);

                        si.Index = SoundList.Count;
                        SoundList.Add(si);
                        if (searchText.Equals(string.Empty) || si.Title.Contains(searchText))
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new AddListItemHandler(AddItemToListview), si);
                            }
                            else
                            {
                                AddItemToListview(si);
                            }
                        }
                    }
                }
            }
            // Also hides the wait indicator when no file was found.
            waitControl1.Hide();
            listViewPr1.Refresh();
        }
        /// <summary>
        /// Rebuilds the rows from SoundList. Empty text shows every item and shows the not-found
        /// label only if SoundList is empty. Other text matches Title or Singer case-insensitively,
        /// so love finds a title Endless Love. Rows get new indexes each time, so the playing row
        /// is found by its path rather than its index.
        /// </summary>
        public void SearchSound(string soundname)
        {
            this.Lab_SerachInfo.Hide();
            listViewPr1.ItemClear();
            bool ifhave = false;
            // Lowering the search text once here, and each title and singer in the loop, makes the
            // match ignore case under the current culture.
            soundname = soundname.ToLower();
            if (soundname.Equals(string.Empty))
            {
                foreach (var so in SoundList)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new AddListItemHandler(AddItemToListview), so);
                    }
                    else
                    {
                        AddItemToListview(so);
                    }
                }
                if (SoundList.Count == 0)
                {
                    Lab_SerachInfo.Show();
                    waitControl1.Hide();
                }
            }
            else
            {
                foreach (var so in SoundList)
                {
                    if (so.Title.ToLower().Contains(soundname) || so.Singer.ToLower().Contains(soundname))
                    {
                        ifhave = true;
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new AddListItemHandler(AddItemToListview), so);
                        }
                        else
                        {
                            AddItemToListview(so);
                        }
                    }


                }
                  // The not-found label appears only when no item matched, and the wait indicator
                  // is hidden with it.
                  if (!ifhave)
                 {
                     this.Lab_SerachInfo.Show();
                     waitControl1.Hide();
                 }
            }
        }
        /// <summary>
        /// Applies the header check box to every row; checking all also clears the row selection.
        /// </summary>
        private void CheckAll_Click(object sender, EventArgs e)
        {
            CheckAll.Refresh();
            listViewPr1.checkedAllCheckBoxs(CheckAll.Checked);
            if (CheckAll.Checked)
            {
                listViewPr1.SelectedItems.Clear();
            }
        }
        /// <summary>
        /// Applies CheckAll's current state to every row by the same steps as CheckAll_Click,
        /// without a click.
        /// </summary>
        public void CheckAllRefresh()
        {
            CheckAll.Refresh();
            listViewPr1.checkedAllCheckBoxs(CheckAll.Checked);
            if (CheckAll.Checked)
            {
                listViewPr1.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Plays the row before the current one. The current row is found by comparing its path
        /// column against the hidden path label, so a search that hides rows is followed. Nothing
        /// happens if no row matches, and a message appears at the first row.
        /// </summary>
        private void Tb_PreSong_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewPr1.Items.Count; i++)
            {
                if (listViewPr1.Items[i].SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                {
                    if (i == 0)
                    {
                        MessageBox.Show(StaticConstantWordage.SMU_MS_FirstSound, StaticConstantWordage.SMU_MST_Paly);
                        return;
                    }
                    // PlayMu takes a list view row index, not a SoundList index, so the row shown
                    // above is what plays even when a search has filtered the rows.
                    PlayMu(i - 1);
                    listViewPr1.Items[i - 1].EnsureVisible();
                    break;
                }
            }
        }

        /// <summary>
        /// Plays the next row; the current one is found among the shown rows by its path column.
        /// </summary>
        private void Tb_NextSong_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewPr1.Items.Count;i++)
            {
                if (listViewPr1.Items[i].SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                {
                    // With five rows, a match at i equal to 4 shows the last-song message instead
                    // of playing.
                    if (i == listViewPr1.Items.Count - 1)
                    {
                        MessageBox.Show(StaticConstantWordage.SMU_MS_LastSound, StaticConstantWordage.SMU_MST_Paly);
                        return;
                    }
                    PlayMu(i + 1);
                    listViewPr1.Items[i + 1].EnsureVisible();
                    break;
                }
            }
        }

        /// <summary>
        /// Plays or pauses according to the player's current state. Playing pauses and offers Play,
        /// and Paused resumes and offers Pause. Stopped marks the row of the last played path and
        /// starts the file again from the beginning through invokePlay. If that row is not among
        /// the shown rows, nothing is replayed.
        /// </summary>
        private void Tb_Stop_Click(object sender, EventArgs e)
        {
            if (cm.mc.state == clsMCI.State.Playing)
            {
                cm.Puase();
                Tb_Stop.UpdateImage(Play,44);
                return;

            }
            if (cm.mc.state == clsMCI.State.Paused)
            {
                cm.play();
                Tb_Stop.UpdateImage(Pause, 44);
                return;
            }
            if (cm.mc.state == clsMCI.State.Stopped)
            {
                // The row is found by matching its path in column 9 against the hidden label,
                // since row indexes change after a search.
                for (int i = 0; i < listViewPr1.Items.Count; i++)
                {
                    if (listViewPr1.Items[i].SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                    {
                        var comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;

                        // Beselect true keeps this row's button visible when the mouse moves
                        // elsewhere, because listViewPr1_MouseMove hides only buttons without it.
                        comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/Littleicons/volume_loud.png"), 16);
                        comtrol.State1 = 0;
                        comtrol.State2 = 0;
                        comtrol.State3 = 0;
                        comtrol.Beselect = true;
                        comtrol.SelectedState = 0;
                        comtrol.Visible = true;
                        listViewPr1.SetControlsVisible(i, 1, true);
                        // invokePlay reopens playpath, the file last given to the player, not the
                        // row's own path.
                        invokePlay(null, null);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Draws only the bottom edge of the title bar, a 2-pixel solid line. DrawBorder takes the
        /// left, top, right and bottom sides in that order, and the first three are set to None.
        /// </summary>
        private void Panel_ListTitle_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color lColor = System.Drawing.Color.FromArgb(225, 228, 230);
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, Panel_ListTitle.ClientRectangle, System.Drawing.Color.Empty, 0, System.Windows.Forms.ButtonBorderStyle.None,System.Drawing.Color.Empty, 0, System.Windows.Forms.ButtonBorderStyle.None, System.Drawing.Color.Empty, 0, System.Windows.Forms.ButtonBorderStyle.None, lColor, 2, System.Windows.Forms.ButtonBorderStyle.Solid);

        }



        /// <summary>
        /// Keeps the list as tall as its container, less 55 pixels while the player panel shows, so
        /// the bottom-docked player does not cover the last rows.
        /// </summary>
        private void Panel_List_Resize(object sender, EventArgs e)
        {
            if (Pan_Player.Visible)
            {
                Panel_List.Height = Panel_ItemBox.Height - 55;
            }
            else
            {
                Panel_List.Height = Panel_ItemBox.Height;
            }
        }
        //接受传入发送过来的参数
        private void PlayMu(int playindex)
        {
            // Stores the row index for invokePlay, which writes the measured duration back into
            // this row.
            currentplayindex = playindex;
            // Only a playing track is stopped here; the thumb returns to its start at 10 pixels
            // and the timer halts so it cannot move the thumb meanwhile.
            if (cm.mc.state == clsMCI.State.Playing)
            {
                Tb_PressBar.Left = 10;
                Timer_Play.Enabled = false;
               
                cm.StopT();

            }
            // Every row's play button is reset. The chosen row gets the volume image, fixed states
            // and Beselect true so it stays visible, and all others go back to the hidden play
            // image.
            for (int i = 0; i < listViewPr1.Items.Count; i++)
            {
                if (playindex == i)
                {
                    TitileButton comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;
                    comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/Littleicons/volume_loud.png"), 16);
                    comtrol.State1 = 0;
                    comtrol.State2 = 0;
                    comtrol.State3 = 0;
                    comtrol.Beselect = true;
                    comtrol.SelectedState = 0;
                    comtrol.Visible = true;
                    
                    listViewPr1.SetControlsVisible(i, 1, true);
                }

                else
                {
                    TitileButton comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;
                    comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play16x16.png"), 16);
                    comtrol.State1 = 0;
                    comtrol.State2 = 1;
                    comtrol.State3 = 2;
                    comtrol.Beselect = false;
                    comtrol.SelectedState = 1;
                    comtrol.Visible = false;
                }
                
            }
            
                // Column 9 holds the full path. Copying it into the hidden label is how previous,
                // next, stop, seek and the timer find this row again.
                string filepath = listViewPr1.Items[playindex].SubItems[9].Text.ToString();
                lb_playfileSdpath.Text = filepath;

                string sname = System.IO.Path.GetFileName(filepath);
                // Names over 20 characters are cut to 18 plus an ellipsis, so a 25-character name
                // shows as 21 characters.
                if (sname.Length > 20)
                    Lab_SoundName.Text = sname.Substring(0, 18) + "...";
                else
                    Lab_SoundName.Text = sname;

                Lab_Singer.Text = listViewPr1.Items[playindex].SubItems[8].Text.ToString();

                Pan_Player.Visible = true;
                
                Panel_List.Height = Panel_ItemBox.Height - 55;

                // With the device storage reported as PC_SDMount, the path is on the phone, so a
                // background thread pulls a copy before playing; otherwise the path is opened
                // directly.
                if (AdbTools.AdbHelper.selectedadc != null && AdbTools.AdbHelper.selectedadc.clientSDCardState == SDCardState.PC_SDMount)
                {
                    System.Threading.Thread ts = new Thread(new ParameterizedThreadStart(NewThreadPalyMu));
                    ts.IsBackground = true;
                    // A background thread keeps the UI responding during the pull and does not
                    // keep the process alive on exit.
                    ts.Start(filepath);
                }
                else
                {
                    playpath = filepath;
                    if (InvokeRequired)
                    {
                        Invoke(new EventHandler(invokePlay));
                    }
                    else
                    {
                        invokePlay(new object(), new EventArgs());
                    }
                }
        }

        private void NewThreadPalyMu(object o)
        {
            if (!AdbHelper.iffindClient)
            {
                return;
            }

            string selectPath=o as string;
            string savepath = SettingTools.Configration.Savepath + "\\Music\\" + AdbTools.AdbHelper.selectedadc.Id + "\\" + System.IO.Path.GetFileName(selectPath);
            if (!File.Exists(savepath))
            {
                // This runs on the pull thread: the loading state is shown on the UI thread.
                Invoke((MethodInvoker)delegate
                {
                    Pb_Loading.Show();
                    Pb_LoadingStr.Visible = true;
                    Pb_LoadingStr.BringToFront();
                    Pan_PressPor.Hide();
                    Tb_Stop.UpdateImage(Play, 44);
                });
                // PullFile blocks this worker thread, not the UI, while the loading picture stays
                // up.
                AdbHelper.PullFile(selectPath, savepath);
                                             
                
            }
         
            // playpath is written here and read by invokePlay; Invoke waits for invokePlay to
            // finish, so the UI thread sees this value.
            playpath = savepath;
            if (InvokeRequired)
            {

                // On this thread InvokeRequired is true, so invokePlay runs on the UI thread
                // through this call.
                Invoke(new EventHandler(invokePlay));
            }
            else
            {
                invokePlay(new object(), new EventArgs());
            }
         }

        /// <summary>
        /// Starts playing playpath on the UI thread with a fresh player. The length is rounded up
        /// to whole seconds, reading Duration as milliseconds as the division by 1000 does: 125300
        /// becomes 126 seconds. It is written to the total label and the playing row's column 7;
        /// then the loading state gives way to the progress bar and the timer starts.
        /// </summary>
        private void invokePlay(object o, EventArgs e)
        {
            Lab_NowPosition.Text = "00:00:00";
            cm = new clsMCI();
            cm.FileName = playpath;
           
            TimeSpan t = new TimeSpan(0, 0,Convert.ToInt32((cm.Duration + 999) / 1000));
            string timestr = String.Format("{0:T}",t.Duration());
            if (currentplayindex >=0)
            {
                listViewPr1.Items[currentplayindex].SubItems[7].Text = timestr;
            }

            // The timer ends playback when the current-position text equals this text, so both are
            // rounded the same way.
            Lab_AllPo.Text = timestr;
            Pb_Loading.Hide();
            Pb_LoadingStr.Visible = false;
            Tb_Stop.UpdateImage(Pause, 44);
            Pan_PressPor.Show();
            cm.play();
            // Timer_Play ticks every 500 milliseconds while enabled.
            Timer_Play.Enabled = true;
        }
        /// <summary>
        /// 设置listveiw显示
        /// </summary>
        private void SetlistViewPr1()
        {
            listViewPr1.View = View.Details;
            listViewPr1.LabelEdit = false;
            listViewPr1.AllowColumnReorder = true;
            listViewPr1.CheckBoxes = true;
            listViewPr1.FullRowSelect = true;
            listViewPr1.MultiSelect = false;
            listViewPr1.Scrollable = true;
            listViewPr1.HideSelection = false;
            listViewPr1.SetItemHeight(25);

            listViewPr1.OwnerDraw = true;
            listViewPr1.HeaderStyle = ColumnHeaderStyle.None;
            listViewPr1.GridLines = false;
            listViewPr1.Sorting = SortOrder.None;
            // Each click lets listViewPr1_MouseClickEvent bring the header check box in line with
            // the rows.
            listViewPr1.MouseClickEvent += new ListViewPr.MouseClickHandle(listViewPr1_MouseClickEvent);


            // There are twelve columns, one for each sub-item AddItemToListview creates. Column 2
            // holds the title, 7 the duration and 8 the singer. The zero-width columns 9, 10 and
            // 11 hold the path, size and album for lookups and the tooltip, and column 1 hosts
            // each row's embedded play button.
            listViewPr1.Columns.Add("Item Column", 20, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 2", 70, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 3", 150, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 4", 0, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 5", 20, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 6", 20, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 7", 40, HorizontalAlignment.Left);

            listViewPr1.Columns.Add("Column 8", 200, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 9", 110, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 10", 0, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 11", 0, HorizontalAlignment.Left);
            listViewPr1.Columns.Add("Column 12", 0, HorizontalAlignment.Left);

            listViewPr1.SetCkStartPos(new Point(10, 5));
            listViewPr1.SetBtStartPos(new Point(20, 3));
            listViewPr1.SetPicHeight(16);
            listViewPr1.SetPicWidth(16);
            listViewPr1.SetPicStartPos(new Point(20, 7)); listViewPr1.SetSelectedItemForeColor(Color.FromArgb(89, 88, 94));
            listViewPr1.SetAddHeight(0);
            listViewPr1.SetTitleStringPos(new Point(0, 5));
            listViewPr1.SetTextStartPos(new Point(0, -8));
            listViewPr1.SetFilesizeColumnIndex(7);
            listViewPr1.SetScoreColumnIndex(8);
            listViewPr1.MouseMoveEvent += new ListViewPr.MouseMoveHandle(listViewPr1_MouseMove);
            listViewPr1.TextBoxLostFocusHandleEvent += new ListViewPr.TextBoxLostFocusHandle(listViewPr1_TextBoxLostFocusHandleEvent);
            // A double-click opens the title editor; its lost-focus event commits the rename.
            listViewPr1.MouseDoubleClick += new MouseEventHandler(listViewPr1_MouseDoubleClick);

            listViewPr1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listViewPr1_ItemSelectionChanged);
            listViewPr1.SetDrawSelectedLine(false);
            listViewPr1.EnableEdit = true;
            listViewPr1.SetBackgroundColors(Color.FromArgb(255, 251, 202), Color.FromArgb(255, 251, 202), Color.FromArgb(255, 253, 224));
            listViewPr1.DrawOwnerImageList = true;
            listViewPr1.OwenrImageList[0] = StaticImageTools.Sound_TimerIco_orange;
            listViewPr1.OwenrImageList[1] = StaticImageTools.Sound_MessageIco_orange;
            listViewPr1.OwenrImageList[2] = StaticImageTools.Sound_RingIco_orange;
           
            listViewPr1.CheckedImage = StaticImageTools.checkbox_down;
            listViewPr1.UnCheckedImage = StaticImageTools.checkbox_normal;
            
            listViewPr1.SetBackgroundPicture(StaticImageTools.ListBackImageBeSeleted);
            listViewPr1.ForeColor = Color.FromArgb(89, 88, 94);
            //设置是否画网格线
            listViewPr1.SetDrawGridline(true);
            listViewPr1.SetGridLineColor(Color.FromArgb(196,228,250));
            listViewPr1.IsOddEvenLineDraw = true;
            listViewPr1.SetEvenLineColor(Color.FromArgb(242, 249, 252), Color.FromArgb(242, 249, 252));

            // These styles apply to the user control itself, not the list, so it is painted by
            // user code in one double-buffered pass.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }


        /// <summary>
        /// Appends one row for an item and gives it a hidden play button. Sub-items are placed by
        /// index, and the handlers rely on that order: 2 name, 7 duration, 8 singer, 9 path, 10
        /// size, 11 album. Inserting a value here shifts the later indexes read by the rest of the
        /// control.
        /// </summary>
        public void AddItemToListview(SoundItem si)
        {
            ListViewItem lvi = new ListViewItem("", 0);
            lvi.Checked = true;
            lvi.SubItems.Add("");
            // The shown name is the path's file name without its extension, which is also what the
            // rename handler compares against.
            lvi.SubItems.Add(System.IO.Path.GetFileNameWithoutExtension(si.Path));
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add(si.Duration);

            lvi.SubItems.Add(si.Singer);
            lvi.SubItems.Add(si.Path);
            lvi.SubItems.Add(si.MuSize);
            lvi.SubItems.Add(si.Album);
            // Set on the ListViewPr type, not on this list, so it holds for every instance.
            ListViewPr.tDrawOwnerCheckedImage = true;
            // The tag carries the row's check state and icon flags. CheckBoxState starts false
            // here even though lvi.Checked is true, and the header check box logic reads only
            // CheckBoxState.
            ListViewPr.RowTag rt = new ListViewPr.RowTag();
            rt.ColumnIndex = 4;
            rt.Distance = 0;
            rt.pt = new Point(25, 2);
            rt.Checkbox = true;
            rt.CheckBoxState = false;
            // The alarm, notification and ring flags map to the timer, message and ring flags of
            // the tag.
            if (si.IfAlarm)
            {
                rt.TimerShow = true;
            }
            else
            {
                rt.TimerShow = false;
            }
            if (si.IfMessage)
            {
                rt.MessageShow = true;
            }
            else
            {
                rt.MessageShow = false;
            }
            if (si.IfRing)
            {
                rt.RingShow = true;
            }
            else
            {
                rt.RingShow = false;
            }
            lvi.Tag = rt;
            listViewPr1.Items.Add(lvi);

            TitileButton t1Slide = new TitileButton();
            t1Slide.BackgroundImage = null;
            t1Slide.BackColor = Color.Transparent;
            t1Slide.Name = "button2";
            t1Slide.Beselect = false;
           
            t1Slide.ButType = 0;
            t1Slide.DrawText = null;
            t1Slide.Enabled = true;
            t1Slide.ForeColorBeSelect = Color.White;
            t1Slide.Name = "tb_left";
            t1Slide.SelectedState = 1;
            t1Slide.State1 = 0;
            t1Slide.State2 = 1;
            t1Slide.State3 = 2;
            t1Slide.State4 = 3;
            t1Slide.Beselect = false;
            t1Slide.TabIndex = 2;
            t1Slide.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play16x16.png"), 16);
           
            // Tag holds the new row's index, but the click handler plays the hovered row from
            // mouseMovein instead.
            t1Slide.Tag = listViewPr1.Items.Count - 1;
            // Hidden until the row is hovered or playing; listViewPr1_MouseMove and PlayMu switch
            // it.
            t1Slide.Visible = false;
            t1Slide.Click += new EventHandler(listViewPr1_PlayButton_Click);
            listViewPr1.AddEmbeddedControl(t1Slide, 1, listViewPr1.Items.Count - 1);

            // Repaints the whole control once for each added row.
            this.Refresh();
        }



      
    
 
        /// <summary>
        /// Shows the play button on the hovered row and on the playing row, hides the rest, and
        /// shows a tooltip with album, type, size and path. A value of -1 returns at once, so the
        /// last branch runs only for values below -1.
        /// </summary>
        private void listViewPr1_MouseMove()
        {
            if (listViewPr1.mouseMovein == -1)
            {
                return;
            }
            if (listViewPr1.mouseMovein > -1)
            {
                listViewPr1.SetControlsVisible(listViewPr1.mouseMovein, 1, true);


                for (int i = 0; i < listViewPr1.Items.Count; i++)
                {


                    if (listViewPr1.mouseMovein == i)
                    {
                        listViewPr1.SetControlsVisible(i, 1, true);
                    }
                    else
                    {
                        TitileButton comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;
                        TitileButton comtrol2 = listViewPr1.GetEmbeddedControl(0, i, DockStyle.Fill) as TitileButton;
                        // Beselect marks the playing row, whose button stays visible.
                        if (comtrol.Beselect)
                        {
                            listViewPr1.SetControlsVisible(i, 1, true);
                        }
                        else
                        {
                            listViewPr1.SetControlsVisible(i, 1, false);
                        }
                    }

                }

                string mousetext = string.Empty;
                // Columns 11, 9 and 10 are album, path and size; the type is the path's extension,
                // such as .mp3.
                mousetext = mousetext + StaticConstantWordage.SMU_ToolTip1_Album + listViewPr1.Items[listViewPr1.mouseMovein].SubItems[11].Text.ToString() + "\r\n";
                mousetext = mousetext + StaticConstantWordage.SMU_ToolTip1_Type + System.IO.Path.GetExtension(listViewPr1.Items[listViewPr1.mouseMovein].SubItems[9].Text.ToString()) + "\r\n";
                mousetext = mousetext + StaticConstantWordage.SMU_ToolTip1_Size + listViewPr1.Items[listViewPr1.mouseMovein].SubItems[10].Text.ToString() + "\r\n";
                mousetext = mousetext + StaticConstantWordage.SMU_ToolTip1_Path + listViewPr1.Items[listViewPr1.mouseMovein].SubItems[9].Text.ToString();

                // The tooltip sits 10 pixels right of and below the pointer, measured in the
                // parent's client coordinates.
                toolTip1.Show(mousetext, this, this.Parent.PointToClient(System.Windows.Forms.Control.MousePosition).X + 10, this.Parent.PointToClient(System.Windows.Forms.Control.MousePosition).Y + 10);
            }
            else
            {
                toolTip1.Hide(this);
                for (int i = 0; i < listViewPr1.Items.Count; i++)
                {
                    TitileButton comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;
                    TitileButton comtrol2 = listViewPr1.GetEmbeddedControl(0, i, DockStyle.Fill) as TitileButton;
                    if (comtrol.Beselect)
                    {
                        listViewPr1.SetControlsVisible(i, 1, true);
                    }
                    else
                    {
                        listViewPr1.SetControlsVisible(i, 1, false);
                    }
                }
            }
            
        }
        /// <summary>
        /// Hides the tooltip when the pointer leaves the list.
        /// </summary>
        private void listViewPr1_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(this);
            this.Refresh();

        }
        /// <summary>
        /// Checks the header box only when every row's CheckBoxState is true; the first unchecked
        /// row ends the scan. With no rows the loop never runs, and the header box ends up checked.
        /// </summary>
        private void listViewPr1_MouseClickEvent()
        {
            bool checkedall = true;
            for (int i = 0; i < listViewPr1.Items.Count; i++)
            {
                ListViewPr.RowTag rt = (ListViewPr.RowTag)listViewPr1.Items[i].Tag;
                if (!rt.CheckBoxState)
                {
                    checkedall = false;
                    break;
                }
            }
            if (checkedall)
            {
                CheckAll.Checked = true;
            }
            else
            {
                CheckAll.Checked = false;
            }

            listViewPr1.Refresh();
        }
        /// <summary>
        /// A double-click on a row's title opens the edit box over it, holding the title; losing
        /// focus commits the rename. Laying the list out again puts the shown box above the
        /// list's own item area under Mono.
        /// </summary>
        private void listViewPr1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = listViewPr1.GetItemAt(e.X, e.Y);
            // Only a double-click inside column 2, the title, opens the editor; anywhere else it
            // is ignored.
            if (lvi == null || !lvi.SubItems[2].Bounds.Contains(e.Location))
            {
                return;
            }
            // The lost-focus handler reads the row index back from the editor's tag.
            listViewPr1.EditText.Tag = lvi.Index;
            listViewPr1.EditText.Text = lvi.SubItems[2].Text;
            listViewPr1.EditText.Visible = true;
            listViewPr1.EditText.Focus();
            listViewPr1.BeginUpdate();
            listViewPr1.EndUpdate();
        }
        /// <summary>
        /// Commits a rename when the title editor loses focus. Blank text, a cache path that is too
        /// long, a refused remote rename or an existing local target leaves the file as it was.
        /// Otherwise the file is renamed on the phone or on disk, and the row, the SoundList entry
        /// and, if it is playing, the player labels get the new path.
        /// </summary>
        private void listViewPr1_TextBoxLostFocusHandleEvent()//修改该项目 失去焦点后触发
        {
            if (!AdbHelper.iffindClient)
            {
                return;
            }
            // The edit box tag carries the row index; the row's SoundList entry is found by its path.
            int selectedIndext = (int)listViewPr1.EditText.Tag;

            // The old name is read from the path in column 9, without directory or extension.
            string OldfileName = System.IO.Path.GetFileNameWithoutExtension(listViewPr1.Items[selectedIndext].SubItems[9].Text.ToString());
            string newFileName = listViewPr1.EditText.Text;
            if (newFileName == null || newFileName.Trim() == "")
            {
                listViewPr1.Items[selectedIndext].SubItems[2].Text = OldfileName;
                return;
            }
            // Both paths are rebuilt from the same directory and extension: renaming
            // /sdcard/Music/a.mp3 to b gives old /sdcard/Music/a.mp3 and new /sdcard/Music/b.mp3.
            // The extension is kept whatever the user typed.
            String ExtName = GetDirectoryName(listViewPr1.Items[selectedIndext].SubItems[9].Text.ToString());
            string ext = System.IO.Path.GetExtension(listViewPr1.Items[selectedIndext].SubItems[9].Text.ToString());
           

            string oldpath = ExtName + OldfileName + ext;
            string newpath = ExtName + newFileName + ext;

            //判断该目录是否超出260
            string destinationpath = SettingTools.Configration.Savepath + "\\Music\\" + AdbTools.AdbHelper.selectedadc.Id + "\\" + System.IO.Path.GetFileName(newpath);
            // The check is on the local cache name for the new file, not the device path; 260
            // characters or more is refused and the old name put back.
            if (destinationpath.Length >= 260)
            {
                MessageBox.Show(StaticConstantWordage.Com_NameOverlen, StaticConstantWordage.Com_tishi);
                listViewPr1.Items[selectedIndext].SubItems[2].Text = OldfileName;
                return ;
            }


            // Equal paths mean the text did not change, and the method leaves without touching
            // anything.
            if (oldpath != newpath)
            {
                if (AdbTools.AdbHelper.selectedadc != null && AdbTools.AdbHelper.selectedadc.clientSDCardState == SDCardState.PC_SDMount)
                {
                    // The request is one string, Rename:old:new. Connect returns the phone's reply
                    // in the same variable, and any reply but the success text is shown and the
                    // old name restored.
                    string operatestring = "Rename:" + oldpath + ":" + newpath;
                    AdbTools.AdbHelper.Connect(AdbTools.AdbHelper.hostName, ref operatestring, 2000);
                    if (!operatestring.Equals(StaticConstantWordage.Com_MS_ReNameOK))
                    {
                        MessageBox.Show(operatestring, StaticConstantWordage.Com_ReNameSuccess);
                        listViewPr1.Items[selectedIndext].SubItems[2].Text = OldfileName;
                        return ;
                    }
                }
                else if (AdbTools.AdbHelper.selectedadc != null && AdbTools.AdbHelper.selectedadc.clientSDCardState == SDCardState.PC_NoSdMount)
                {
                    // On local storage, an existing target stops the move and shows a message.
                    if (System.IO.File.Exists(newpath))
                    {
                        MessageBox.Show(newpath + StaticConstantWordage.Com_NameExist, StaticConstantWordage.Com_ReNameSuccess);
                        return;
                    }
                    System.IO.File.Move(oldpath, newpath);  
                }
            }
            else
            {
                return ;
            }
           
                listViewPr1.Items[selectedIndext].SubItems[2].Text = newFileName;
                // The SoundList entry must be found by the old path, before column 9 is
                // overwritten on the next line.
                SoundItem s = SoundList.Find(x => x.Path == listViewPr1.Items[selectedIndext].SubItems[9].Text);
                listViewPr1.Items[selectedIndext].SubItems[9].Text = newpath;
                s.Path = newpath;
                s.Soundname = newFileName + ext;
                // When the renamed file is the one playing, the hidden label and the shown name
                // follow, with the same cut to 18 characters for names over 20.
                if (oldpath == this.lb_playfileSdpath.Text)
                {
                    lb_playfileSdpath.Text = newpath;
                    if (s.Soundname.Length > 20)
                    Lab_SoundName.Text = s.Soundname.Substring(0, 18) + "...";
                    else
                        Lab_SoundName.Text = s.Soundname;
                }
        }
        /// <summary>
        /// Returns the directory part with a trailing separator. Device paths use '/', so
        /// everything up to the last '/' is kept: /sdcard/Music/a.mp3 gives /sdcard/Music/, and a
        /// path without '/' gives just /. Local paths use Path.GetDirectoryName plus a backslash.
        /// </summary>
        private string GetDirectoryName(string filepath)
        {
            if (AdbTools.AdbHelper.selectedadc != null && AdbTools.AdbHelper.selectedadc.clientSDCardState == SDCardState.PC_SDMount)
            {
                int endindex = 0;
                for (int i = filepath.Length - 1; i >= 0; i--)
                {
                    if (filepath[i].Equals('/'))
                    {
                        endindex = i;
                        break;
                    }
                }
                return filepath.Substring(0, endindex) + "/";

            }
            else
            {
                return System.IO.Path.GetDirectoryName(filepath) + "\\";
            }
        }
        /// <summary>
        /// Repaints the rows when a check changes.
        /// </summary>
        private void listViewPr1_CheckedChanged(object sender, EventArgs e)
        {
            listViewPr1.Refresh();
        }

        private void listViewPr1_PlayButton_Click(object sender, EventArgs e)
        {
            // The embedded button is visible only on the hovered or playing row, so the hovered
            // row index from mouseMovein is the row under the click.
            PlayMu(listViewPr1.mouseMovein);
        }
        /// <summary>
        /// Screen X of the pointer at the last accepted drag step.
        /// </summary>
        int MouseX;
        /// <summary>
        /// True while the thumb is dragged; Timer_Play_Tick skips its updates then, so the thumb is
        /// not pulled back to the play position.
        /// </summary>
        private bool moveFlag=false;
        /// <summary>
        /// Starts a drag on a single click and records where it began in screen coordinates, which
        /// stay fixed while the thumb itself moves.
        /// </summary>
        private void Tb_PressBar_MouseDown(object sender, MouseEventArgs e)
        {
                     
            if (!moveFlag && e.Clicks == 1)
            {
                moveFlag = true;
            }
            MouseX = Control.MousePosition.X;
           
          
        }
        
        private void Tb_PressBar_MouseMove(object sender, MouseEventArgs e)
        {

            if (moveFlag)
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                int currentx = Control.MousePosition.X;
                
                // The thumb moves by the pointer's change since the last step. Its left edge stays
                // within 10 to Width - 20, so on a 369-wide track it ranges from 10 to 349. A step
                // that would leave that range is dropped and MouseX is kept, so the next step is
                // measured from the older point.
                int currentLect = Tb_PressBar.Left + currentx- MouseX;
                
               
                if (currentLect<10 || currentLect> (Pan_PressPor.Width -20))
                {
                    return;
                }
                Tb_PressBar.Left = currentLect;
                MouseX = currentx;
            }
        }
        /// <summary>
        /// Ends a drag by seeking. If playback had stopped, a fresh player reopens playpath, the
        /// timer restarts and the row is marked as playing first.
        /// </summary>
        private void Tb_PressBar_MouseUp(object sender, MouseEventArgs e)
        {
            
            if (moveFlag)
            {
                if (cm.mc.state == clsMCI.State.Stopped)
                {
                    cm = new clsMCI();
                    cm.FileName = playpath;
                    Lab_NowPosition.Text = "00:00:00";
                    Timer_Play.Enabled = true;
                    for (int i = 0; i < listViewPr1.Items.Count; i++)
                    {
                        if (listViewPr1.Items[i].SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                        {
                            var comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;

                            comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/Littleicons/volume_loud.png"), 16);
                            comtrol.State1 = 0;
                            comtrol.State2 = 0;
                            comtrol.State3 = 0;
                            comtrol.Beselect = true;
                            comtrol.SelectedState = 0;
                            comtrol.Visible = true;
                            listViewPr1.SetControlsVisible(i, 1, true);
                            break;
                        }
                    }
                }
                // The thumb's offset past 10, divided by Width - 30, gives the fraction of the
                // length. With width 369 and the thumb at 179, 169 / 339 is about 0.4985, so a
                // length of 200000 seeks to 99705.
                int selectedPosition = Convert.ToInt32(Convert.ToDouble(Tb_PressBar.Location.X - 10) / (Pan_PressPor.Width - 30) * cm.Duration);
                cm.SetPosition = selectedPosition;
                moveFlag = false;
            }
            
        }
        /// <summary>
        /// Repaints the track whenever the thumb moves, so the filled part follows it.
        /// </summary>
        private void Tb_PressBar_Move(object sender, EventArgs e)
        {
            Pan_PressPor.Invalidate();
            
        }

        /// <summary>
        /// A click on the track seeks there. A stopped player is reopened first, even when the
        /// click then falls outside 10 to Width - 20 and is ignored.
        /// </summary>
        private void Pan_PressPor_MouseUp(object sender, MouseEventArgs e)
        {

            if (cm.mc.state == clsMCI.State.Stopped)
            {
                cm = new clsMCI();
                cm.FileName = playpath;
                Lab_NowPosition.Text = "00:00:00";
                Timer_Play.Enabled = true;
                for (int i = 0; i < listViewPr1.Items.Count; i++)
                {
                    if (listViewPr1.Items[i].SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                    {
                        var comtrol = listViewPr1.GetEmbeddedControl(1, i, DockStyle.Fill) as TitileButton;

                        comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/Littleicons/volume_loud.png"), 16);
                        comtrol.State1 = 0;
                        comtrol.State2 = 0;
                        comtrol.State3 = 0;
                        comtrol.Beselect = true;
                        comtrol.SelectedState = 0;
                        comtrol.Visible = true;
                        listViewPr1.SetControlsVisible(i, 1, true);
                        break;
                    }
                }

            }
            if (10 > e.X || Pan_PressPor.Width - 20 < e.X)
            {
                return;
            }
            // Uses the same mapping as the drag: x 179 on a 369-wide track seeks to about 0.4985
            // of the length. The thumb is then placed 3 pixels left of the click.
            int selectedPosition = Convert.ToInt32(Convert.ToDouble(e.X - 10) / (Pan_PressPor.Width - 30) * cm.Duration);
            cm.SetPosition = selectedPosition;
            Tb_PressBar.Left = e.X - 3;

        }
        /// <summary>
        /// Every 500 milliseconds moves the thumb and the time label to the play position and
        /// detects the end. The thumb maps CurrentPosition / Duration onto Width - 30 pixels and
        /// starts at 10: halfway on a 369-wide track gives 169.5, rounded to 170, so Left is 180.
        /// </summary>
        private void Timer_Play_Tick(object sender, EventArgs e)
        {
            if (moveFlag)
            {
                return;
            }
            try
            {
                int pointLocation = Convert.ToInt32((cm.CurrentPosition / (double)cm.Duration) * (Pan_PressPor.Width - 30));
                // Clamped so a position past the length cannot push the thumb beyond the track.
                if (pointLocation > (Pan_PressPor.Width - 30))
                {
                    pointLocation = Pan_PressPor.Width - 30;
                }
                TimeSpan t = new TimeSpan(0, 0,Convert.ToInt32((cm.CurrentPosition + 999) / 1000));
                string str = String.Format("{0:T}",t.Duration());
                // The label still shows the previous tick's time, so the end is seen one tick
                // after the shown time reaches the total. The timer then stops, the stop button
                // offers Play, the row's button goes back to the hidden play image and the player
                // stops.
                if (Lab_NowPosition.Text.Equals(Lab_AllPo.Text))
                {
                    Timer_Play.Enabled = false;
                    Tb_Stop.UpdateImage(Play, 44);

                    foreach (ListViewItem si in listViewPr1.Items)
                    {
                        if (si.SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                        {
                            var comtrol = listViewPr1.GetEmbeddedControl(1, si.Index, DockStyle.Fill) as TitileButton;
                            comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play16x16.png"), 16);
                            comtrol.State1 = 0;
                            comtrol.State2 = 1;
                            comtrol.State3 = 2;
                            comtrol.Beselect = false;
                            comtrol.SelectedState = 1;
                            comtrol.Visible = false;
                            listViewPr1.Refresh();
                            break;
                        }
                    }

                   
                    cm.StopT();
                }
                Lab_NowPosition.Text = str;
                Tb_PressBar.Left = pointLocation+10;
            }
            catch
            {
                // A Duration of 0 makes the fraction NaN, and Convert.ToInt32 throws
                // OverflowException, as does any player error; playback then stops and a message
                // says the file cannot be played.
                cm.StopT();
                Timer_Play.Enabled = false;
                MessageBox.Show(StaticConstantWordage.SMU_NotPlay, StaticConstantWordage.RFN_Exception);
            }
        }

        /// <summary>
        /// Hides the player, gives the list its full height back, stops playback and unmarks the
        /// playing row; lb_playfileSdpath keeps its value.
        /// </summary>
        private void Tb_PlayerClose_Click(object sender, EventArgs e)
        {
            Pan_Player.Visible = false;
            Panel_List.Height = Panel_ItemBox.Height;
            cm.StopT();
            Timer_Play.Enabled = false;
            Tb_PressBar.Left = 0;

            foreach (ListViewItem si in listViewPr1.Items)
            {
                if (si.SubItems[9].Text.Equals(lb_playfileSdpath.Text))
                {
                    var comtrol = listViewPr1.GetEmbeddedControl(1, si.Index, DockStyle.Fill) as TitileButton;
                    comtrol.UpdateImage(new Bitmap(Application.StartupPath + "/images/SoundManager/Player/play16x16.png"), 16);
                    comtrol.State1 = 0;
                    comtrol.State2 = 1;
                    comtrol.State3 = 2;
                    comtrol.Beselect = false;
                    comtrol.SelectedState = 1;
                    comtrol.Visible = false;

                    break;
                }
            }
        }

        /// <summary>
        /// Stops playback without touching the player panel or the rows.
        /// </summary>
        public void MuClose()
        {
            cm.StopT();
        }

        /// <summary>
        /// Copies the 43 by 13 slice at row soundstaly of the sprite into the panel, stretched to
        /// its client area: level 7 reads from y 91.
        /// </summary>
        private void Pan_SoundBar_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Bit_SoundBar, Pan_SoundBar.ClientRectangle, new Rectangle(0, 13 * (int)soundstaly, 43, 13), GraphicsUnit.Pixel);
        }


        /// <summary>
        /// Draws the track in three parts: the left cap at its own size, the middle stretched
        /// across the rest, and the right cap at the far end. The orange fill then runs from the
        /// left cap to the thumb; with a 4-pixel cap and the thumb at 100, it covers x 4 to 102.
        /// </summary>
        private void Pan_PressPor_Paint(object sender, PaintEventArgs e)
        {
            int picWidth = StaticImageTools.Pan_ProgressBarL.Width;
            int picHeight = StaticImageTools.Pan_ProgressBarL.Height;
            e.Graphics.DrawImage(StaticImageTools.Pan_ProgressBarL, new Rectangle(0, 0, picWidth, picHeight));

            int picM = Pan_PressPor.Width - (2 * picWidth);
            ImageAttributes ia2 = new ImageAttributes();
            // TileFlipXY keeps the stretched middle and strip from blending transparent pixels
            // into their edges.
            ia2.SetWrapMode(WrapMode.TileFlipXY);
            int widthM = StaticImageTools.Pan_ProgressBarM.Width;
            int heightM = StaticImageTools.Pan_ProgressBarM.Height;
            Rectangle re2 = new Rectangle(picWidth, 0, picM, heightM);
            e.Graphics.DrawImage(StaticImageTools.Pan_ProgressBarM, re2, 0, 0, widthM, heightM, GraphicsUnit.Pixel, ia2);

            Rectangle re3 = new Rectangle(picWidth, 7, picM, 5);
            e.Graphics.DrawImage(Bitpress, re3, 0, 0, Bitpress.Width, Bitpress.Height, GraphicsUnit.Pixel, ia2);
          


            ia2.Dispose();
            e.Graphics.DrawImage(StaticImageTools.Pan_ProgressBarR, new Rectangle(picWidth + picM, 0, picWidth, picHeight));
            Rectangle re4 = new Rectangle(picWidth, 7, Tb_PressBar.Left - picWidth / 2, 5);
            SolidBrush sd1 = new SolidBrush(Color.FromArgb(253, 161, 84));
            e.Graphics.FillRectangle(sd1, re4);
            sd1.Dispose();


        }
        /// <summary>
        /// Current volume level, 0 to 9, which is also the sprite row shown; it starts at the top
        /// level.
        /// </summary>
        uint soundstaly = 9;
        private void Pan_SoundBar_MouseDown(object sender, MouseEventArgs e)
        {
            // The click's share of the width times ten, rounded and capped at 9: x 30 on a 45-wide
            // bar gives 6.67, so level 7.
            soundstaly = Convert.ToUInt32((e.X * 1.0 / Pan_SoundBar.Width) * 10);
            soundstaly = Math.Max(soundstaly, 0);
            soundstaly = Math.Min(soundstaly, 9);
            Pan_SoundBar.Invalidate();



            // The level becomes a share of 0xFFFF: level 7 gives 45874 after truncation, and level
            // 9, the highest, gives 58981.
            uint dwVolume = (uint)(0xFFFF * (soundstaly * 1.0 / 10));
            if (dwVolume < 0)
            {
                dwVolume = 0;
            }
            if (dwVolume > 0xFFFF)
            {
                dwVolume = 0xFFFF;
            }
            uint dwRight = dwVolume;
            uint dwLeft = dwVolume;
            // The same volume is packed into the high 16 bits for the right channel and the low 16
            // bits for the left.
            uint sig = dwRight << 16 | dwLeft;
            cm.SoundVolume(sig);
        }

        private void Panel_ListTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Asks for focus on the title bar when it is clicked.
            Panel_ListTitle.Focus();
        }

        private void listViewPr1_ItemSelectionChanged(object sender, EventArgs e)
        {
            // With anything other than exactly one row selected, every selected row gets
            // CheckBoxState set, and the header box is synced as in listViewPr1_MouseClickEvent.
            // With none selected, no row changes, but the header box is still updated.
            if (listViewPr1.SelectedIndices.Count == 1)
            {
                return;
            }

            for (int i = 0; i < listViewPr1.SelectedIndices.Count; i++)
            {
                int item = listViewPr1.SelectedIndices[i];
                ListViewPr.RowTag rt = (ListViewPr.RowTag)listViewPr1.Items[item].Tag;
                rt.CheckBoxState = true;
                // The changed tag is stored back on the row.
                listViewPr1.Items[item].Tag = rt;

            }


            bool check1 = true;
            for (int i = 0; i < listViewPr1.Items.Count; i++)
            {
                ListViewPr.RowTag rt = (ListViewPr.RowTag)listViewPr1.Items[i].Tag;
                if (!rt.CheckBoxState)
                {
                    check1 = false;
                    break;
                }
            }
            if (check1)
            {
                CheckAll.Checked = true;
            }
            else
            {
                CheckAll.Checked = false;
            }
        }
    }
}
