/*
 * Implements a compact status strip for background file tasks. It owns a hidden TaskPanel that
 * holds the real task list, and it paints three things: a count of unfinished tasks, a progress
 * bar with the current task's caption, and a button that pops that panel up above the strip. Each
 * submit method forwards to the panel, takes the ProcWithWord bar it returns, moves the progress
 * subscription from the old bar to the new one and resets the shown progress. A five-second timer
 * then cycles the display through the panel's list rows, and the panel's removal and completion
 * events update the count and are re-raised to outside subscribers. Progress, caption, count and
 * button state live in fields and are only turned into pixels by OnPaint through
 * TaskManagerRenderer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AdbTools;
using GarviLin;

namespace TaskManager
{
    [Designer(typeof(TaskManagerControlDesigner))]
    public partial  class TaskManagerEx : UserControl
    {

        #region custom event

        public struct TASKINFO
        {
            public string Path;
            public string Name;
            public string ErrorInfo;
            public Int32 Type;
            public ErrorType ET;//任务错误出栈信息
        }

        //完成单个下载任务的事件挂接
        public delegate void TaskCompleteHandle(OperateInfo oi);
        /// <summary>
        /// Backing delegate for TaskCompleteEvent. The add and remove accessors below lock on this
        /// instance through MethodImplOptions.Synchronized, so concurrent subscriptions cannot lose
        /// each other. TP_TaskCompleteEvent invokes it directly.
        /// </summary>
        private event TaskCompleteHandle j;
        public event TaskCompleteHandle TaskCompleteEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.j += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.j -= value;
            }
        }


        //移除任务项的事件挂接
        public delegate void TaskRemoveItemHandle(OperateInfo oi);
        /// <summary>
        /// Backing delegate for TaskRemoveItemEvent, guarded the same way. TP_RemoveItemEvent
        /// invokes it after the panel drops an item, whether or not the list became empty.
        /// </summary>
        private event TaskRemoveItemHandle k;
        public event TaskRemoveItemHandle TaskRemoveItemEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.k += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.k -= value;
            }
        }


        #endregion

        #region Win32 Declarations
        /// <summary>
        /// WM_SETREDRAW message id. BeginUpdate sends it with false to freeze painting of this
        /// window, and EndUpdate sends it with true to resume painting.
        /// </summary>
        private const int SETREDRAW = 0x000b;
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr wnd, int msg, bool param, int lparam);
        #endregion

        /// <summary>
        /// Button size used by SetUpTaskManager. The button image setters overwrite both values
        /// with the dimensions of the assigned image, so the button rectangle follows the skin once
        /// the layout is recomputed.
        /// </summary>
        private int TMButtonWidth = 0x1a; //默认宽度
        private int TMButtonHeight = 20;

        private int TMCountWidth = 0x2e;
        private int TMCountHeight = 20;

        /// <summary>
        /// The progress area is 165 by 20 pixels and starts 40 pixels in. With the button at offset
        /// 203 and 26 wide, the strip spans 229 pixels, which is the width forced in design mode.
        /// </summary>
        private int TMProgressWidth = 0xa5;
        private int TMProgressHeight = 0x14;

        /// <summary>
        /// True between BeginUpdate and EndUpdate. While it is set, SetUpTaskManager leaves the
        /// three rectangles unchanged.
        /// </summary>
        private bool inUpdate;

        public List<String> DownLoadIdList = new List<string>();

        /// <summary>
        /// Visual state handed to DrawTMButton. The mouse handlers, OnEnabledChanged and OnPaint
        /// (when no tasks remain) change it.
        /// </summary>
        private TaskManagerState TMButtonState;
        private bool TMButtonClicked;
        /// <summary>
        /// Hit area for the button. It is laid out by SetUpTaskManager and tested by OnMouseMove
        /// and ResetTMStatus.
        /// </summary>
        private Rectangle TMButtonRectangle;

        private Rectangle TMCountRectangle;

     
        private Rectangle TMProgressRectangle;

        /// <summary>
        /// Text drawn over the progress bar: the fixed caption after a submit, the file name or
        /// error kind of the row the timer is showing, or empty once no tasks remain.
        /// </summary>
        private String CurrentTaskName = string.Empty;
        /// <summary>
        /// Value passed to DrawTMProgress, taken from NowIndex of the bar currently shown.
        /// </summary>
        private int TMProgress = 0;

        private Int32 TKcountPosition = 0;
        public TaskPanel TP;
        /// <summary>
        /// Static, so this count is a single value for every TaskManagerEx in the process; OnPaint
        /// reads it through the type name.
        /// </summary>
        private static Int32 TaskCount;
        /// <summary>
        /// The bar whose TaskProgress event this control listens to. Every path that replaces it
        /// first detaches the handler from the old bar, so progress comes from one source.
        /// </summary>
        public ProcWithWord CurrentProgress;

        Timer StatusTimer = new Timer();

        /// <summary>
        /// Double-buffered user painting keeps the frequent Refresh calls from flickering. The
        /// panel is created once and kept hidden until the button is pressed, and its two events
        /// are routed into this control. The status timer starts at once even with an empty list;
        /// StatusTimerTick does nothing while CurrentProgress is null.
        /// </summary>
        public TaskManagerEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            TP = new TaskPanel();
            TP.RemoveItemEvent += new TaskPanel.RemoveItemHandle(TP_RemoveItemEvent);
            TP.TaskCompleteEvent += new TaskPanel.TaskCompleteHandle(TP_TaskCompleteEvent);
            TP.Hide();

            StatusTimer.Interval = 5000;
            StatusTimer.Tick += new EventHandler(StatusTimerTick);
            StatusTimer.Start();
        }

        /// <summary>
        /// Every five seconds this moves the display to the next row in the panel's list, so
        /// running tasks are shown in turn. The index wraps: with 3 rows and the current one at
        /// index 2, (2 + 1) % 3 gives 0. When TaskProgressSum is not above zero, nindex stays 0 and
        /// the display restarts at the first row. Each row's Tag must hold an OperateInfo.
        /// </summary>
        private void StatusTimerTick(object sender, EventArgs e)
        {
            ListViewEx lv = null;
            int nindex = 0;
            if (TP != null && CurrentProgress != null)
            {
                lv = TP.listViewEx;
                int nCounter = lv.Items.Count;
                // Index of the shown bar's row. ListViewItem.Index is -1 when the row is no longer
                // in a list, and then the tick changes nothing.
                int curindex = CurrentProgress.item.Index;
                if (nCounter > 0 && curindex >= 0)
                {
                    if (CurrentProgress != null && CurrentProgress.TaskProgressSum() > 0)
                    {
                        CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                        nindex = (curindex + 1) % nCounter;
                    }
                    // The OperateInfo in the row's Tag carries pWord, the bar for that row, which
                    // becomes the one shown.
                    OperateInfo oi = (OperateInfo)lv.Items[nindex].Tag;

                    CurrentProgress = oi.pWord;
                    if (CurrentProgress != null)
                    {
                        // Only the file name part of the local path is shown, without its
                        // directory.
                        CurrentTaskName = Path.GetFileName(oi.localPath);
                        TMProgress = CurrentProgress.NowIndex;
                        // A task whose error kind differs from ErrorType.正常 shows that kind's name
                        // instead of the file name.
                        if (oi.et != ErrorType.正常)
                        {
                            CurrentTaskName = oi.et.ToString();
                        }
                        // Subscribed after switching, so progress events from the newly shown bar
                        // update TMProgress.
                        CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                    }
                    this.Refresh();
                }
            }
        }


        /// <summary>
        /// Runs after the panel removes an item; sender is the panel's ListViewEx. An empty list
        /// resets the display, stops the timer and detaches from the last bar. Otherwise the count
        /// is recomputed and the bar in the last row becomes the shown one. In both cases the
        /// removal is passed on to TaskRemoveItemEvent subscribers.
        /// </summary>
        private void TP_RemoveItemEvent(object sender, OperateInfo oi)
        {
            ListView.ListViewItemCollection lvc = ((ListViewEx)sender).Items;

            if (lvc.Count == 0)
            {
                TMProgress = 0;
                TaskCount = 0;
                CurrentTaskName = string.Empty;
                StatusTimer.Stop();
                if (CurrentProgress != null&&CurrentProgress.TaskProgressSum()>0)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }
            }
            else
            {
                TaskCount = this.GetUnfinishedTaskCount();
                // Takes the embedded control in column 1 of the last row. The cast assumes that
                // column holds ProcWithWord bars.
                CurrentProgress = (ProcWithWord)((ListViewEx)sender).GetEmbeddedControl(1, lvc.Count - 1, DockStyle.None);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

            }

            if (k != null)
            {
                k(oi);
            }
            this.Refresh();
        }

        /// <summary>
        /// Recounts unfinished tasks and clears the caption when none remain. A completion is
        /// forwarded to TaskCompleteEvent only for the three push operation types, and only on one
        /// of the six listed file types. Any other operation type or file type is not forwarded.
        /// </summary>
        private void TP_TaskCompleteEvent(object sender, OperateInfo oi)
        {
            TaskCount = this.GetUnfinishedTaskCount();

            if (TaskCount == 0)
            {
                CurrentTaskName = string.Empty;
            }

            if (j != null)
            {
                if (oi.ft == FileType.Audio
                 || oi.ft == FileType.Video
                 || oi.ft == FileType.Software
                 || oi.ft == FileType.Picture
                 || oi.ft == FileType.Ebook
                 || oi.ft == FileType.File)
                {
                    if (oi.type == OperateType.filePush
                        || oi.type == OperateType.FilePushonly
                        || oi.type == OperateType.FilePushdisc)
                    {
                        j(oi);
                    }
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// Progress events arrive on the bar's UI thread (ProcWithWord hands them over). The
        /// cross-thread check is switched off globally here too. Only the task being shown updates
        /// TMProgress, so stale handlers cannot overwrite it.
        /// </summary>
        private void CurrentProgress_TaskProgress(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;

            ProcWithWord pw = (ProcWithWord)sender;

            if (pw == CurrentProgress)
            {
                TMProgress = ((ProcWithWord)sender).NowIndex;
            }

            this.Refresh();
        }


        #region 属性

        /// <summary>
        /// 获取或设置任务管理菜单图片
        /// </summary>
        [Category("Skin")]
        [Description("TMCountImage")]
        [DefaultValue(false), Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMCountImage
        {
            get { return TaskManagerRenderer.TMCountImage; }
            set
            {
                // A null assignment is ignored and the previous image stays. The same rule holds
                // for every skin setter below.
                if (value != null)
                {
                    TaskManagerRenderer.TMCountImage = value;
                    TMButtonWidth = TaskManagerRenderer.TMCountImage.Width;
                    TMButtonHeight = TaskManagerRenderer.TMCountImage.Height;
                }
            }
        }

        /// <summary>
        /// 获取或设置任务管理菜单图片-普通状态
        /// </summary>
        [Category("Skin")]
        [Description("TMButtonImage")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        public Image TMButtonImage_Normal
        {
            get { return TaskManagerRenderer.TMButtonImage_Normal; }
            set
            {
                if (value != null)
                {
                    TaskManagerRenderer.TMButtonImage_Normal = value;
                    // The button size follows the image, but the rectangle only changes when
                    // SetUpTaskManager next runs, on a resize or a design-time bounds change.
                    TMButtonWidth = TaskManagerRenderer.TMButtonImage_Normal.Width;
                    TMButtonHeight = TaskManagerRenderer.TMButtonImage_Normal.Height;
                }
            }
        }
        /// <summary>
        /// 获取或设置任务管理菜单图片-MouserOverr状态
        /// </summary>
        [Category("Skin")]
        [Description("TMButtonImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMButtonImage_Over
        {
            get { return TaskManagerRenderer.TMButtonImage_Over; }
            set
            {
                if (value != null)
                {
                    TaskManagerRenderer.TMButtonImage_Over = value;
                    TMButtonWidth = TaskManagerRenderer.TMButtonImage_Over.Width;
                    TMButtonHeight = TaskManagerRenderer.TMButtonImage_Over.Height;
                }
            }
        }
        /// <summary>
        /// 获取或设置任务管理菜单图片-按下状态
        /// </summary>
        [Category("Skin")]
        [Description("TMButtonImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMButtonImage_Down
        {
            get { return TaskManagerRenderer.TMButtonImage_Down; }
            set
            {
                if (value != null)
                {
                    TaskManagerRenderer.TMButtonImage_Down = value;
                    TMButtonWidth = TaskManagerRenderer.TMButtonImage_Down.Width;
                    TMButtonHeight = TaskManagerRenderer.TMButtonImage_Down.Height;
                }
            }
        }
        /// <summary>
        /// 获取或设置任务管理菜单字图片-普通状态
        /// </summary>
        [Category("Skin")]
        [Description("TMButtonImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMButtonImage
        {
            get { return TaskManagerRenderer.TMButtonImage; }
            set
            {
                if (value != null)
                {
                    TaskManagerRenderer.TMButtonImage = value;
                    TMButtonWidth = TaskManagerRenderer.TMButtonImage.Width;
                    TMButtonHeight = TaskManagerRenderer.TMButtonImage.Height;
                }
            }
        }

        /// <summary>
        /// 获取或设置任务管理菜单背景图片
        /// </summary>
        [Category("Skin")]
        [Description("TMBackGroundImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMBackGroundImage
        {
            // The background skin is stored in the inherited BackgroundImage property rather than
            // in TaskManagerRenderer.
            get { return this.BackgroundImage; }
            set
            {
                if (value != null)
                {
                    this.BackgroundImage = value;
                }
            }
        }
        /// <summary>
        /// 获取或设置任务管理菜单进度条图片
        /// </summary>
        [Category("Skin")]
        [Description("TMProgressImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image TMProgressImage
        {
            get { return TaskManagerRenderer.TMProgressImage; }
            set
            {
                if (value != null)
                {
                    // Unlike the button images, this does not touch TMProgressWidth or
                    // TMProgressHeight, so the progress area keeps its fixed size.
                    TaskManagerRenderer.TMProgressImage = value;
                }
            }
        }
        #endregion

        #region//interface

        /// <summary>
        /// Freezes redraw and layout recomputation; pair every call with EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            SendMessage(Handle, SETREDRAW, false, 0);
            inUpdate = true;
        }
        /// <summary>
        /// Re-enables redraw and repaints, but does not rerun SetUpTaskManager. A resize that
        /// happened in between keeps the old rectangles until the next size change.
        /// </summary>
        public void EndUpdate()
        {
            SendMessage(Handle, SETREDRAW, true, 0);
            inUpdate = false;
            this.Refresh();
        }
        //外部接口：对外提交接口
        public void FileDownload(OperateInfo oi)
        {
            if (TP != null)
            {
                StatusTimer.Start();
                try
                {

                    ProcWithWord pw = TP.FileDownload(oi);
                    if (pw != null)
                    {
                        CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                        TMProgress = 0;
                        TaskCount = this.GetUnfinishedTaskCount();

                        // Detach before replacing. The new EventHandler compares equal to the one
                        // attached earlier because both wrap the same method on the same instance,
                        // so the removal takes effect.
                        if (CurrentProgress != null)
                        {
                            CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                        }

                        CurrentProgress = pw;
                        if (CurrentProgress != null)
                        {
                            CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                        }
                    }
                    this.Refresh();

                }
                catch
                {
                }
            }
        }

        //外部接口：对外提交接口
        public void FileInstall(string filepath)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FileInstall(filepath);
                if (pw != null)
                {
                    if (CurrentProgress != null)
                    {
                        CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                    }

                    CurrentProgress = pw;
                    if (CurrentProgress != null)
                    {
                        CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                    }

                    TMProgress = 0;
                    CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                    TaskCount = this.GetUnfinishedTaskCount();
                    this.Refresh();
                }
            }

        }

        //外部接口：对外提交接口
        public void FilePull(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FilePull(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        //外部接口：无ui效果的导出
        public void FilePulldisc(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();          

                ProcWithWord pw = TP.FilePulldisc(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        //外部接口：对外提交接口
        public void FilePush(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FilePush(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        //外部接口：无ui效果的导入
        public void FilePushdisc(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FilePushdisc(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }

        }

        /// <summary>
        /// Same sequence as FilePull, routed to the panel's FilePushEbook.
        /// </summary>
        public void FilePushEbook(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FilePushEbook(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        /// <summary>
        /// Same sequence for a conversion task. Both resolution values are passed unchanged to the
        /// panel.
        /// </summary>
        public void FileConverter(string sPath, string dPath, int nXResolution, int nYResolution)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FileConverter(sPath, dPath, nXResolution, nYResolution);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        //外部接口：对外提交接口
        public void FileOpen(string localPath, string clientPath, FileType ft)
        {
            if (TP != null)
            {
                StatusTimer.Start();

                ProcWithWord pw = TP.FileOpen(localPath, clientPath, ft);
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
                }

                CurrentProgress = pw;
                if (CurrentProgress != null)
                {
                    CurrentProgress.TaskProgress += new EventHandler(CurrentProgress_TaskProgress);
                }

                TMProgress = 0;
                CurrentTaskName = AdbTools.StaticConstantWordage.TM_CurrentTaskName;
                TaskCount = this.GetUnfinishedTaskCount();
                this.Refresh();
            }
        }

        /// <summary>
        /// 统计当前为完成的Task
        /// </summary>
        /// <returns></returns>
        public Int32 GetUnfinishedTaskCount()
        {
            Int32 result = 0;
            if (TP != null)
            {
                result = TP.GetUnfinishedTaskCount();
            }
            return result;
        }

        /// <summary>
        /// 设置保存路径
        /// </summary>
        public void SetSavePath(string path)
        {
            if (TP != null)
            {
                TP.SetSavePath(path);
            }
        }

        /// <summary>
        /// Clears the display, stops the timer and detaches from the shown bar, then asks the panel
        /// to stop its tasks. CurrentProgress itself keeps its reference.
        /// </summary>
        public void StopAllOperation()
        {
            StatusTimer.Stop();
            TMProgress = 0;
            TaskCount = 0;
            CurrentTaskName = string.Empty;
            if (CurrentProgress != null && CurrentProgress.TaskProgressSum() > 0)
            {
                CurrentProgress.TaskProgress -= new EventHandler(CurrentProgress_TaskProgress);
            }
                 TP.StopAllOperation();
        }

        /// <summary>
        /// Only forwards to the panel. The status timer stopped by StopAllOperation restarts at the
        /// next submit call.
        /// </summary>
        public void GoOnWorking() 
        {
            TP.GoOnWorking();
        }
        #endregion

        #region //Paint event

        /// <summary>
        /// Draws the three regions in the order progress, count, button. A zero task count also
        /// forces the button into Disabled here, and that state stays until a mouse or enabled
        /// change sets another.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

                e.Graphics.SmoothingMode = SmoothingMode.None;
                TaskManagerRenderer.DrawTMProgress(e.Graphics, TMProgressRectangle, this.TMProgress, this.CurrentTaskName);  
                TaskManagerRenderer.DrawTMCount(e.Graphics, TMCountRectangle, TaskManagerEx.TaskCount);
                if (TaskManagerEx.TaskCount == 0)
                {
                    TMButtonState = TaskManagerState.Disabled;
                }
                TaskManagerRenderer.DrawTMButton(e.Graphics, TMButtonRectangle, TMButtonState); 
        }
        #endregion

        #region //Processing MouseInput


        /// <summary>
        /// A left press shows the panel centred above the strip. For example, a panel 300 wide and
        /// a strip 229 wide give an x offset of -(71)/2 = -35 with integer division. The y offset
        /// of -TP.Height puts the panel's bottom edge on the strip's top. Parent must be set,
        /// because the location is converted to screen coordinates through it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();

            if (e.Button == MouseButtons.Left)
            {
                if (TP != null)
                {
                    //定义任务管理菜单的功能的任务管理菜单项的显示位置
                    Point point = this.Parent.PointToScreen(this.Location);
                    point.Offset(-(this.TP.Width - this.Width) / 2, -TP.Height);

                    TP.Show();
                    TP.Location = point;
                }
                // Recorded so that OnMouseUp only resets the state for a press that began on this
                // control.
                TMButtonClicked = true;
                TMButtonState = TaskManagerState.Pressed;
                this.Refresh();
                return;
            }
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left && TMButtonClicked)
            {
                TMButtonClicked = false;
                TMButtonState = TaskManagerState.Normal;
                this.Refresh();
                return;
            }
        }

        /// <summary>
        /// Entering anywhere over the control marks the button Active. OnMouseMove then narrows
        /// that to Hot or Normal by position.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {

            base.OnMouseEnter(e);
            TMButtonState = TaskManagerState.Active;
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ResetTMStatus();
        }

        /// <summary>
        /// Acts only while no mouse button is held: Hot inside the button rectangle, Normal
        /// elsewhere. Refresh runs on every move, even when the state stays the same.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {

            Point ptMouse = e.Location;
            if (e.Button == MouseButtons.None)
            {
                if (this.TMButtonRectangle.Contains(ptMouse))
                {
                    TMButtonState = TaskManagerState.Hot;
                    Refresh();
                    return;
                }
                TMButtonState = TaskManagerState.Normal;
                Refresh();
            }
        }
        #endregion

        #region//Chanege Size

        /// <summary>
        /// In design mode the size is forced to 229 by 20 whatever the designer requests. The
        /// layout is recomputed right after the base call so the rectangles match the new bounds.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (DesignMode)
            {
                width = 0xe5;
                height = 20;

            }
            base.SetBoundsCore(x, y, width, height, specified);
            if (DesignMode)
            {
                SetUpTaskManager();
            }
        }

        /// <summary>
        /// Every runtime resize recomputes the rectangles, unless an update is in progress.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetUpTaskManager();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                TMButtonState = TaskManagerState.Normal;
            }
            else
            {
                TMButtonState = TaskManagerState.Disabled;
            }
            this.Refresh();
        }

        /// <summary>
        /// Rectangles use fixed offsets from the client origin, not the control width. The count
        /// sits at 0 and is 46 wide, the progress area sits at 40 and is 165 wide, and the button
        /// sits at 203 with its width taken from the skin (26 by default). With the defaults the
        /// button ends at 203 + 26 = 229.
        /// </summary>
        private void SetUpTaskManager()
        {
            if (this.inUpdate)
            {
                return;
            }

            this.TMCountRectangle = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.TMCountWidth, this.TMCountHeight);


            TMProgressRectangle = new Rectangle(ClientRectangle.X + 40, ClientRectangle.Y, TMProgressWidth, TMProgressHeight);

            this.TMButtonRectangle = new Rectangle(ClientRectangle.X + 203, ClientRectangle.Y, TMButtonWidth, TMButtonHeight);
            this.Refresh();
        }

        #endregion

        /// <summary>
        /// Called on mouse leave. It checks the real cursor position instead of assuming the cursor
        /// left, choosing Hot if it is still over the button rectangle. It also clears any pending
        /// click, so a later release does not reset the state again.
        /// </summary>
        private void ResetTMStatus()
        {
            Point pointCurrent = this.PointToClient(Cursor.Position);

            TMButtonState = this.TMButtonRectangle.Contains(pointCurrent) ? TaskManagerState.Hot : TaskManagerState.Normal;

            this.TMButtonClicked = false;
            this.Refresh();
        }

        /// <summary>
        /// Designer setup that only names the control, with layout suspended around the change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
        
            this.Name = "TaskManagerEx";
            this.ResumeLayout(false);

        }

    }
}
