using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using AdbTools;
using System.IO;

namespace TaskManager {
    /// <summary>
    /// Summary description for ListViewEx.
    /// </summary>
    public class ListViewEx : ListView {
        private const int LVM_FIRST = 0x1000;      // ListView messages
        /// <summary>
        /// Asks the native list for the display order of its columns. wParam is the column count
        /// and lParam an int buffer of that length, as GetColumnOrder sends it.
        /// </summary>
        private const int LVM_GETCOLUMNORDERARRAY = LVM_FIRST + 59;
        /// <summary>
        /// Style bit added in CreateParams. With it the native control asks for the row height
        /// through a measure-item message, which WmReflectMeasureItem answers.
        /// </summary>
        public const int LVS_OWNERDRAWFIXED = 0x0400;
        /// <summary>
        /// WndProc routes this reflected message to WmReflectMeasureItem, which writes
        /// m_nItemHeight into the struct at lParam.
        /// </summary>
        public const int WM_MEASUREITEM_REFLECT = 0x2000 + 0x2C;	// wParam：父控件ID，lParam：MEASUREITEMSTRUCT.。
        /// <summary>
        /// WndProc only observes this message: it lays out embedded controls and then still passes
        /// the message to base.
        /// </summary>
        private const int WM_PAINT = 0xF;
        /// <summary>
        /// Left press and release are handled fully in WndProc and are not passed to base.
        /// OnMouseDown and OnMouseUp build them with the cursor position packed into lParam.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201; //按下鼠标左键 
        private const int WM_LBUTTONUP = 0x202; //放开鼠标左键

        /// <summary>
        /// Per-file-type icons, drawn at the left edge of a row by OnDrawItem. If a type's image is
        /// null, its branch is skipped, so that row gets no icon, name or status line at all.
        /// </summary>
        protected Image tImagePicture;
        protected Image tImageAudio;        
        protected Image tImageVideo;
        protected Image tImageSofeware;
        protected Image tImageFile;
        protected Image tImageFileDownload;
        protected Image tImageEbook;
        /// <summary>
        /// ImageComplete and the three remove-button images are drawn only when all four are set.
        /// ImageComplete takes the button's place once the row's operation is finished.
        /// </summary>
        protected Image tImageComplete;
        protected Image tImageRemoveNomal;
        protected Image tImageRemoveOver;
        protected Image tImageRemoveDown;

        /// <summary>
        /// Used only by GetColumnOrder, with the column count as wParam and an unmanaged int buffer
        /// as lParam.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);

        /// <summary>
        /// One hosted child control, placed over cell (Column, Row). Row must follow the item's
        /// index, and RemoveItem renumbers it. Item keeps the ListViewItem itself so WM_PAINT can
        /// measure the cell. Because this is a struct, a copy read from _embeddedControls must be
        /// written back for a change to stick.
        /// </summary>
        struct EmbeddedControl {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
            public ListViewItem Item;
        }

        /// <summary>
        /// Managed mirror of the Win32 MEASUREITEMSTRUCT in its field order. It is read from the
        /// measure message's lParam and written back there, with only itemHeight changed.
        /// </summary>
        struct MEASUREITEMSTRUCT {
            public int CtlType;
            public int CtlID;
            public int itemID;
            public int itemWidth;
            public int itemHeight;
            public IntPtr itemData;
        }

        public IntPtr Hwnd
        {
            get;
            set;
        }

        #region ImageProperty
        /// <summary>
        /// The designer-visible image properties below pass straight through to the protected
        /// fields. Nothing here repaints on set, so a new image shows on the next paint.
        /// </summary>
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImagePicture")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImagePicture {
            get { return tImagePicture; }
            set { tImagePicture = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageAudio")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageAudio {
            get { return tImageAudio; }
            set { tImageAudio = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageVideo")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageVideo {
            get { return tImageVideo; }
            set { tImageVideo = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageSofeware")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageSofeware {
            get { return tImageSofeware; }
            set { tImageSofeware = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageFile")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageFile {
            get { return tImageFile; }
            set { tImageFile = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageEbook")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageEbook {
            get { return tImageEbook; }
            set { tImageEbook = value; }
        }


        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageFileDownload")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageFileDownload {
            get { return tImageFileDownload; }
            set { tImageFileDownload = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageComplete")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageComplete {
            get { return tImageComplete; }
            set { tImageComplete = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageRemoveNomal")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageRemoveNomal {
            get { return tImageRemoveNomal; }
            set { tImageRemoveNomal = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageRemoveOver")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageRemoveOver {
            get { return tImageRemoveOver; }
            set { tImageRemoveOver = value; }
        }

        [DefaultValue(false)]
        [Category("Skin")]
        [Description("ImageRemoveDown")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageRemoveDown {
            get { return tImageRemoveDown; }
            set { tImageRemoveDown = value; }
        }
        #endregion


        /// <summary>
        /// Row height in pixels, 25 by default and changed through SetItemHeight.
        /// WmReflectMeasureItem gives it to the native control, and RestCtrlPos uses it to size the
        /// whole list.
        /// </summary>
        private int m_nItemHeight = 25;
        /// <summary>
        /// Set by a left press on a row's remove button and cleared on release. A release while it
        /// is set removes preItem's row.
        /// </summary>
        private bool RemoveBtnClicked = false;
        /// <summary>
        /// Set by a left press on a failed row's retry text, which raises RetryItemEvent at once.
        /// It is cleared on release.
        /// </summary>
        private bool ErrorBtnClicked = false;
        /// <summary>
        /// Boxed EmbeddedControl structs in insertion order. Entries are looked up by control, by
        /// row, or by row, column and dock together.
        /// </summary>
        private ArrayList _embeddedControls = new ArrayList();
        
        // 暂时的监听绘制事件
        ListViewItem preItem = null;

        // text format object
        StringFormat _stringFormat;

        /// <summary>
        /// Owner draw sends every row through OnDrawItem, and double buffering keeps the frequent
        /// Refresh calls from the mouse handlers from flickering. The shared StringFormat is used
        /// for every text drawn in a row.
        /// </summary>
        public ListViewEx() {
            // always use owner draw
            OwnerDraw = true;
            // to reduce flicker
            DoubleBuffered = true;
            // create string fromat object for text drawing
            _stringFormat = new StringFormat();
            _stringFormat.Alignment = StringAlignment.Near;
            _stringFormat.FormatFlags = StringFormatFlags.NoWrap;

            // Together with NoWrap, a long file name or status ends in an ellipsis at the last
            // whole word that fits. It never wraps beyond the one-line height of its rectangle.
            _stringFormat.Trimming = StringTrimming.EllipsisWord;
        }

        // TaskPanel's workers refresh the list too: that repaint runs on the list's UI thread.
        public override void Refresh() {
            // BeginInvoke queues the repaint and returns at once, so a caller off the UI thread
            // does not wait for it. Without a created handle there is nothing to marshal to, and
            // base.Refresh runs on the calling thread.
            if (InvokeRequired && IsHandleCreated)
                BeginInvoke(new MethodInvoker(base.Refresh));
            else
                base.Refresh();
        }


        /// <summary>
        /// Returns the columns' indexes in screen order, or null when the native call fails.
        /// Example: {2, 0, 1} after the user drags the third column to the front. The unmanaged
        /// buffer is freed on both paths.
        /// </summary>
        protected int[] GetColumnOrder() {
            // allocate memory for marshaling data
            IntPtr lpi = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);
            // The message fills Columns.Count ints, and a zero result is treated as failure.
            IntPtr iRet = SendMessage(Handle, LVM_GETCOLUMNORDERARRAY,
                new IntPtr(Columns.Count), lpi);
            // LVM_GETCOLUMNORDERARRAY returns a non-null value if successful
            if (iRet.ToInt32() == 0) {
                Marshal.FreeHGlobal(lpi);
                return null;
            }
            else {
                // create array
                int[] order = new int[Columns.Count];
                // marshal data from unmanaged to managed block
                Marshal.Copy(lpi, order, 0, Columns.Count);
                // release allocated memory
                Marshal.FreeHGlobal(lpi);
                return order;
            }
        }

        /// <summary>
        /// Computes a cell's rectangle from the item's full bounds. It adds up the widths of the
        /// columns displayed to the left of SubItem, so it follows the user's column order rather
        /// than the column indexes. Example: order {0, 1, 2} with widths 40, 200 and 60 and SubItem
        /// 2 gives Left = item left + 240 and width 60. Returns Rectangle.Empty when the order
        /// cannot be read.
        /// </summary>
        protected Rectangle GetSubItemBounds(ListViewItem Item, int SubItem) {
            Rectangle Bounds = Rectangle.Empty;
            if (Item == null)
                throw new ArgumentNullException("Item");
            int[] order = GetColumnOrder();
            if (order == null)
                // item invisible or control not created
                return Bounds;
            // SubItem is a column index and must be below the column count.
            if (SubItem >= order.Length)
                throw new IndexOutOfRangeException("SubItem " + SubItem + " out of range");
            // retrieve bounding rectangle for entire item
            Rectangle lvir = Item.GetBounds(ItemBoundsPortion.Entire);
            int Left = lvir.Left;

            // iterate thru all columns in the user-defined order
            // up to the column in question, summing up all column widths
                ColumnHeader col;
                int i = 0;
                for (; i < order.Length; i++) {
                    col = Columns[order[i]];
                    if (col.Index == SubItem) {
                        break;
                    }
                    Left += col.Width;
                }

                // After the loop, i is the display slot of SubItem, so that column's width closes
                // the rectangle. Top and height come from the whole row.
                Bounds = new Rectangle(Left, lvir.Top, Columns[order[i]].Width, lvir.Height);

            return Bounds;
        }


        //封装一个函数，用户可以通过调用该函数将控件加入每个列表项
        public void AddEmbeddedControl(Control c, int col, int row) {
            // DockStyle.None centres the control vertically in its cell at a height of at least 15
            // pixels, as the WM_PAINT layout shows.
            AddEmbeddedControl(c, col, row, DockStyle.None);
        }

        /// <summary>
        /// Registers c for cell (col, row) and hooks its Click so a click selects that row. It adds
        /// c to Controls and may resize the list. The row must already exist: col and row are
        /// checked against the current column and item counts. Placement happens later, on the next
        /// WM_PAINT in Details view.
        /// </summary>
        public void AddEmbeddedControl(Control c, int col, int row, DockStyle dock) {
            if (c == null)
                throw new ArgumentNullException();
            if (col >= Columns.Count || row >= Items.Count)
                throw new ArgumentOutOfRangeException();
            EmbeddedControl ec;
            // add the embedded control to internal ArrayList
            ec.Control = c;
            ec.Column = col;
            ec.Row = row;
            ec.Dock = dock;
            // The item reference is taken now and WM_PAINT measures from it. Row is the index that
            // RemoveItem and the lookup methods use.
            ec.Item = Items[row];
            _embeddedControls.Add(ec);
            // attach Click event handler
            c.Click += new EventHandler(_embeddedControl_Click);
            // add the control to the collection
            Controls.Add(c);

            // Called with true. A list holding exactly one item keeps its height, so rows two
            // through eight are the ones that grow it.
            RestCtrlPos(true);          // 恢复控件
        }

        /// <summary>
        /// Unregisters c, unhooks its Click and removes it from Controls. Throws a plain Exception
        /// when c was never added. The list's height is not changed.
        /// </summary>
        public void RemoveEmbeddedControl(Control c) {
            if (c == null)
                throw new ArgumentNullException();
            for (int i = 0; i < _embeddedControls.Count; i++) {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[i];
                if (ec.Control == c) {
                    // remove the handler
                    c.Click -= new EventHandler(_embeddedControl_Click);
                    // remove the control form the collection
                    Controls.Remove(c);
                    // remove the item itself
                    _embeddedControls.Remove(ec);
                    return;
                }
            }
            throw new Exception("Control not found!");
        }

        //移除文件
        public delegate void RemoveItemHandle(object sender,OperateInfo oi);
        /// <summary>
        /// Raised by RemoveItem after the row is gone, carrying the OperateInfo that was in the
        /// removed item's Tag.
        /// </summary>
        public event RemoveItemHandle RemoveItemEvent;

        /// <summary>
        /// Removes the row and its hosted controls, renumbers the controls of later rows, raises
        /// RemoveItemEvent and refits the list height. An index outside 0..Items.Count-1 is
        /// ignored. The row's Tag must hold an OperateInfo.
        /// </summary>
        public void RemoveItem(int row)
        {
            if (row < 0 || row >= Items.Count)
                return;

            // Two passes, each removing the first hosted control found on this row, so up to two
            // controls per row are cleared. The break is needed because removing an entry shifts
            // the ArrayList under the loop index.
            int cnt = 2;
            while (cnt > 0)
            {
                for (int i = 0; i < _embeddedControls.Count; i++)
                {
                    EmbeddedControl ec = (EmbeddedControl)_embeddedControls[i];
                    if (ec.Row == row)
                    {
                        ec.Control.Click -= new EventHandler(_embeddedControl_Click);
                        this.Controls.Remove(ec.Control);
                        this._embeddedControls.Remove(ec);

                        break;
                    }
                }
                cnt--;
            }

            for (int i = 0; i < _embeddedControls.Count; i++)
            {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[i];
                // Later rows move up by one: with row 3 removed, a control on row 5 becomes row 4.
                // The changed copy is stored back, because changing ec alone would leave the list
                // entry as it was.
                if (ec.Row > row)
                {
                    ec.Row = ec.Row - 1;
                    this._embeddedControls[i] = ec;
                }
            }

            // Tag is read before RemoveAt, because afterwards the item can no longer be reached by
            // this index.
            OperateInfo oi = (OperateInfo)Items[row].Tag;
            this.Items.RemoveAt(row);


            if (RemoveItemEvent != null)
                RemoveItemEvent(this, oi);

            // Height is recomputed from the count after removal. A list emptied by this call keeps
            // its old height.
            RestCtrlPos(false);         // 恢复控件
        }

        //获取控件 行 列 位置
        public Control GetEmbeddedControl(int col, int row, DockStyle dock) {
            // Needs an exact match of column, row and dock. Returns the first registered control
            // that matches, or null.
            foreach (EmbeddedControl ec in _embeddedControls) {
                if (ec.Row == row && ec.Column == col && ec.Dock == dock)
                {
                    return(ec.Control);
                }
            }
            return null;
        }

        //获取控件 行 位置
        public int GetRowByControl(Control c) {
            // Returns the row stored for c, which RemoveItem keeps current, or -1 when c is not
            // registered. A null argument throws.
            if (c == null)
                throw new ArgumentNullException();
            foreach (EmbeddedControl ec in _embeddedControls) {
                if (ec.Control == c){
                    return ec.Row;
                }
            }
            return -1;
        }

        //Item过多时“重置”listview大小
        [Category("Behavior")]
        [Description("Is raised, when the client size changed.")]
        public event EventHandler ResetPos;

        //删除某行时重新设定LIST高度
        private void RestCtrlPos(bool Is_Add)
        {
            int itemsCnt;
            // Fits the height to every row plus 4 pixels (3 rows of 25 give 79) and raises
            // ResetPos so the owner can move its other controls. It does nothing above eight
            // items, so a longer list keeps its height at eight rows. It also does nothing when
            // adding leaves a single item or removing leaves none.
            if ((Items.Count == 1 && Is_Add) || (Items.Count > 8) || (Items.Count == 0 && !Is_Add))
                return;

            itemsCnt = Items.Count;
            this.Height = (m_nItemHeight * itemsCnt) + 4;
            if (ResetPos != null)
            {
                EventArgs e = new EventArgs();
                ResetPos(this, e);
            }
        }

        /// <summary>
        /// The new height only reaches the native control when it measures items, and that happens
        /// on WM_MEASUREITEM; Mono sends none and takes the row height from SmallImageList.
        /// </summary>
        public void SetItemHeight(int nHeight) {
            // The same value feeds WmReflectMeasureItem and RestCtrlPos. The 1-pixel-wide images
            // serve only to give the small-image list the row height. Replacing SmallImageList
            // drops any list assigned to it earlier.
            m_nItemHeight = nHeight;
            SmallImageList = new ImageList { ImageSize = new Size(1, nHeight) };
        }

        /// <summary>
        /// Embedded controls exist only in Details view. Switching to any other view hides them,
        /// switching back shows them again, and WM_PAINT then repositions them.
        /// </summary>
        [DefaultValue(View.LargeIcon)]
        new public View View {
            get {
                return base.View;
            }
            set {
                // need autosize
                foreach (EmbeddedControl ec in _embeddedControls) {
                    ec.Control.Visible = value == View.Details;
                }
                base.View = value;
            }
        }

        /// <summary>
        /// Adding LVS_OWNERDRAWFIXED makes the native control request row heights, which is how
        /// m_nItemHeight takes effect under Windows.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // need owner drawn fixed so we can set the item height
                cp.Style |= ListViewEx.LVS_OWNERDRAWFIXED;

                return cp;
            }
        }

        //绘图
        protected override void OnDrawItem(DrawListViewItemEventArgs e) {
            // The layout below reads Columns[1], SubItems[1] and SubItems[2]. With fewer than two
            // columns the handler returns before DrawDefault is set, so nothing is drawn for the
            // row.
            if (Columns.Count < 2)
            {
                return;
            }
            // allow erase background, etc too, without this, the above property
            // may not be accepted by underlying OS. In Details view the default drawing (Mono's
            // after this handler) would paint over the name, prompt and retry text drawn below.
            e.DrawDefault = View != View.Details;

            // Other views are left to default drawing. The owner-drawn layout below assumes the
            // Details columns.
            if (View != View.Details)
                return;
            Rectangle rc = e.Item.Bounds;
            ListViewItem lvi = e.Item;

            // These offsets place the file name 5 pixels right of and 5 pixels below the top-left
            // corner of the second column.
            int textSpace = 5;
            int leftSpace = 5;

            //操作按钮区域
            Rectangle remBound = lvi.SubItems[2].Bounds;
            // The third column holds the 16x16 remove or complete button, centred in the cell.
            Rectangle remBtn = new Rectangle(0, 0, 16, 16);

            String text = String.Empty;
            // The red action text is LVE_Gono unless the operation carries an error, in which case
            // it is LVE_Retry. It is drawn only for failed rows.
            text = StaticConstantWordage.LVE_Gono;
            // Every row's Tag must hold the OperateInfo whose file type, operation type, error and
            // finished flag decide what is drawn.
            OperateInfo oi = (OperateInfo)lvi.Tag;
            if (oi.et != ErrorType.NoError)
                text = StaticConstantWordage.LVE_Retry;

            string speed;                       // 速度或提示
            // Centring example: a cell at x 300 that is 60 wide and 25 high puts the button at x
            // 322 and 4 pixels below the cell top, since (25 - 16) / 2 rounds down.
            remBtn.Offset(remBound.Left + (remBound.Width - 16) / 2, remBound.Top + (remBound.Height - 16) / 2);
            // The vertical offset that centres an icon in the row. Example: a 25 px row and a 16
            // px image give 4. ImageAudio's height is used for every file type; when it is unset,
            // the first other configured image is used instead.
            Image topImage = this.ImageAudio ?? this.ImagePicture ?? this.ImageVideo ?? this.ImageSofeware
                ?? this.ImageFile ?? this.ImageFileDownload ?? this.ImageEbook;
            int top = topImage != null ? (rc.Height - topImage.Height) / 2 : 0;

            //文件名区域
            string fileName = Path.GetFileName(oi.localPath);
            
            // The name box is one font height tall and as wide as the second column.
            Rectangle rectName = new Rectangle(lvi.SubItems[1].Bounds.X + leftSpace, 
                lvi.SubItems[1].Bounds.Y + textSpace, this.Columns[1].Width, this.Font.Height);

            //提示
            Rectangle rectPrompt = new System.Drawing.Rectangle(lvi.SubItems[1].Bounds.X,
    lvi.SubItems[1].Bounds.Bottom - 20, lvi.SubItems[1].Bounds.Width - 40, 20);

            //重试取消区域
            Rectangle retryRemoveBtn = new System.Drawing.Rectangle(lvi.SubItems[1].Bounds.Right - 40,
lvi.SubItems[2].Bounds.Bottom - 20, 40, 20);

            // The status line fills the bottom 20 pixels of the second column except its right 40.
            // The red action text's 40x20 box sits at the right end of column two, level with the
            // bottom of column three. Only the first branch whose file type matches and whose
            // image is set draws anything. Each branch draws the icon, the name, then either the
            // error name with the action text or a status chosen by operation type.
            if (this.ImagePicture != null && oi.ft == FileType.Picture) {
                // The icon's x is absolute 0, the row's left edge, not a column's bounds.
                int left = 0;

                e.Graphics.DrawImage(this.ImagePicture, left, rc.Top + top,
                    this.ImagePicture.Width, this.ImagePicture.Height);

                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                // A failed row shows the ErrorType member name as its status, followed by the
                // action text. The operation type is then not consulted.
                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    // ImageIndex 5 is the hover mark that OnMouseMove sets over the retry area. It
                    // underlines the action text like a link.
                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {
                    // filePull and FilePulldisc both show LVE_TransportToPC, and filePush and
                    // FilePushdisc both show LVE_TransportToPhone. Any other operation type leaves
                    // the status line empty.
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.filePush) {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if(oi.type == OperateType.FilePulldisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePushdisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageAudio != null && oi.ft == FileType.Audio) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageAudio, left, rc.Top + top,
                    this.ImageAudio.Width, this.ImageAudio.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.filePush) {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePulldisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePushdisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageVideo != null && oi.ft == FileType.Video) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageVideo, left, rc.Top + top,
                    this.ImageVideo.Width, this.ImageVideo.Height);

                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.filePush) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.fileOpen)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportPlay;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.converter)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TypeTranscode;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePulldisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePushdisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageSofeware != null && oi.ft == FileType.Software) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageSofeware, left, rc.Top + top,
                    this.ImageSofeware.Width, this.ImageSofeware.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.add) {

                    speed = AdbTools.StaticConstantWordage.LVE_TypeSet;
                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageFile != null && oi.ft == FileType.File) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageFile, left, rc.Top + top,
                    this.ImageFile.Width, this.ImageFile.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.filePush) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.fileOpen) {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportPlay;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.converter)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TypeTranscode;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePulldisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePushdisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageFileDownload != null && oi.ft == FileType.FileDownload) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageFileDownload, left, rc.Top + top,
                    this.ImageFileDownload.Width, this.ImageFileDownload.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else {

                    speed = "类型：文件下载";

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageEbook != null && oi.ft == FileType.Ebook) {
                int left = 0;

                e.Graphics.DrawImage(this.ImageEbook, left, rc.Top + top,
                    this.ImageEbook.Width, this.ImageEbook.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed) {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePull) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.filePush) {

                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.fileOpen) {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportPlay;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.converter)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TypeTranscode;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePulldisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPC;

                    e.Graphics.DrawString(speed, this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
                else if (oi.type == OperateType.FilePushdisc)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_TransportToPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }
            else if (this.ImageSofeware != null && oi.ft == FileType.WifiSoftware)
            {
                int left = 0;

                e.Graphics.DrawImage(this.ImageSofeware, left, rc.Top + top,
                    this.ImageSofeware.Width, this.ImageSofeware.Height);
                e.Graphics.DrawString(fileName, this.Font, new SolidBrush(this.ForeColor),
                    rectName, _stringFormat);

                if (oi.isFailed)
                {
                    e.Graphics.DrawString(oi.et.ToString(), this.Font,
                        new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);

                    if (lvi.ImageIndex == 5)    //特殊处理
                    {
                        Font f = new Font(this.Font, FontStyle.Underline);
                        e.Graphics.DrawString(text, f, new SolidBrush(Color.Red), retryRemoveBtn,
                            _stringFormat);
                    }
                    else
                        e.Graphics.DrawString(text, this.Font, new SolidBrush(Color.Red), retryRemoveBtn,
                        _stringFormat);
                }
                else if (oi.type == OperateType.filePush)
                {
                    speed = AdbTools.StaticConstantWordage.LVE_SetOnPhone;

                    e.Graphics.DrawString(speed, this.Font,
                    new SolidBrush(this.ForeColor), rectPrompt, _stringFormat);
                }
            }

            //图片控制
            if (this.ImageRemoveNomal != null && 
                this.ImageRemoveOver != null && 
                this.ImageRemoveDown != null &&
                this.ImageComplete != null) 
            {
                //删除按钮
                if (oi.isFinished)
                {
                    // A finished operation shows ImageComplete where the remove button would be.
                    // Otherwise the image follows the mark in ImageIndex: 1 hover, 2 pressed, and
                    // anything else normal, including the retry marks 5 and 6.
                    Rectangle rectComplete = remBtn;
                    e.Graphics.DrawImage(this.ImageComplete, rectComplete);
                }
                else if (lvi.ImageIndex == 1)
                    e.Graphics.DrawImage(this.ImageRemoveOver, remBtn);
                else if (lvi.ImageIndex == 2)
                    e.Graphics.DrawImage(this.ImageRemoveDown, remBtn);
                else
                    e.Graphics.DrawImage(this.ImageRemoveNomal, remBtn);
            }

            //画两端的直线
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204), 1), lvi.Bounds.Left, lvi.Bounds.Top, this.Right, lvi.Bounds.Top);
            // The first line runs along the row's top and this one along its bottom. Both are grey
            // 1-pixel lines ending at this.Right, which is measured in the parent's coordinates.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204), 1), lvi.Bounds.Left, lvi.Bounds.Bottom, this.Right, lvi.Bounds.Bottom);
        }

        /// <summary>
        /// Tracks hover over the remove button and the retry text by writing ImageIndex marks 1 and
        /// 5 and remembering the row in preItem. This lets the previous row be reset to 0 and
        /// OnDrawItem redraw with the hover look. At most one row carries a hover mark at a time.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            Point ePos = e.Location;
            //判断listview中具体某一项
            ListViewItem eItem = this.GetItemAt(ePos.X, ePos.Y);                        
            this.Cursor = Cursors.Default;
            // While any button is held nothing changes, so the press mark 2 or 6 set in WndProc
            // survives a drag.
            if (e.Button != MouseButtons.None)
                return;
            //判断是否有选项
            if (eItem != null) {
                //判断是否已指定完成
                if (eItem.ImageIndex == 4)
                    return;
                // The hit areas reuse the geometry of OnDrawItem and WndProc. One is the 16x16
                // button centred in the third column. The other is a 30x15 box at the right end of
                // the second column, a little smaller than the 40x20 box the action text is drawn
                // in.
                Rectangle remBtn = new System.Drawing.Rectangle(0, 0, 16, 16);
                Rectangle remBound = eItem.SubItems[2].Bounds;
                remBtn.Offset(remBound.Left + (remBound.Width - 16) / 2, remBound.Top + (remBound.Height - 16) / 2);

                //画Error文字
                Rectangle rectError = new System.Drawing.Rectangle(eItem.SubItems[1].Bounds.Right - 40,
                eItem.SubItems[2].Bounds.Bottom - 20 , 30, 15);

                //判断鼠标是否在按钮上
                if (remBtn.Contains(ePos)) {
                    // Resetting the previously marked row first keeps the hover mark on a single
                    // row.
                    if (preItem != null) preItem.ImageIndex = 0;
                    eItem.ImageIndex = 1;
                    preItem = eItem;
                    //刷新，必须语句！！！！
                    this.Refresh();
                }
                else if (rectError.Contains(ePos)) {
                    if (preItem != null) preItem.ImageIndex = 0;
                    eItem.ImageIndex = 5;
                    preItem = eItem;
                    this.Refresh();
                }
                else {
                    // Leaving both targets clears the marks only when a hover was recorded.
                    // preItem is kept, so each further move off the targets resets and repaints
                    // again.
                    if (preItem != null) {
                        preItem.ImageIndex = 0;
                        eItem.ImageIndex = 0;
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Under Mono presses land on the list's inner item control and come here only as mouse
        /// events, so a single left press or release is handed to WndProc as its message. Under
        /// Windows WndProc keeps those messages and no such event is raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // lParam packs the position as the native message does, Y in the high 16 bits and X in
            // the low. Example: (30, 12) gives 0x000C001E, which WndProc unpacks with new
            // Point(int).
            Message m = Message.Create(Handle, WM_LBUTTONDOWN, IntPtr.Zero, (IntPtr)((e.Y << 16) | e.X));
            // Only a single left click is forwarded. The second press of a double click is
            // dropped, so it cannot act on the remove or retry target again.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
                WndProc(ref m);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            Message m = Message.Create(Handle, WM_LBUTTONUP, IntPtr.Zero, (IntPtr)((e.Y << 16) | e.X));
            // Every left release is forwarded whatever its click count, so a release reaches the
            // WM_LBUTTONUP handling even after a double click.
            if (e.Button == MouseButtons.Left)
                WndProc(ref m);
        }

        //窗口信息，类似外挂
        public delegate void RetryItemHandle(OperateInfo oi);
        /// <summary>
        /// Raised during the press itself, not on release, with the row's OperateInfo, when the
        /// press hits the retry text of a row that has an error.
        /// </summary>
        public event RetryItemHandle RetryItemEvent;

        /// <summary>
        /// Left presses and releases are consumed here and never reach base, so the native list
        /// does not act on them itself. A press marks the remove button (2) or the retry text (6).
        /// A release removes the marked row if its button was pressed. Paint messages first lay out
        /// embedded controls and measure-item messages receive the row height; both then go on to
        /// base.
        /// </summary>
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                //鼠标左键按下的消息
                case WM_LBUTTONDOWN:
                    // Unpacks X from the low 16 bits of lParam and Y from the high 16 bits.
                    Point ePos = new Point(m.LParam.ToInt32());
                    ListViewItem eItem = this.GetItemAt(ePos.X, ePos.Y);                        
                    if (eItem != null) {
                        // Tag must hold an OperateInfo for every row that can be pressed.
                        OperateInfo oi = (OperateInfo)eItem.Tag;
                        //判断是否已指定完成
                        if (eItem.ImageIndex == 4)
                            return;
                        Rectangle remBtn = new System.Drawing.Rectangle(0, 0, 16, 16);
                        Rectangle remBound = eItem.SubItems[2].Bounds;
                        remBtn.Offset(remBound.Left + (remBound.Width - 16) / 2, remBound.Top + (remBound.Height - 16) / 2);

                        //画Error文字
                        Rectangle rectError = new System.Drawing.Rectangle(eItem.SubItems[1].Bounds.Right - 40,
                        eItem.SubItems[2].Bounds.Bottom - 20 , 30, 15);

                        //判断鼠标是否在按钮上
                        if (remBtn.Contains(ePos) && !oi.isFinished) {
                            // A finished row's button shows the completion image and does not
                            // remove. The press is stored in preItem for the release to act on.
                            eItem.ImageIndex = 2;
                            this.Refresh();
                            preItem = eItem;
                            RemoveBtnClicked = true;
                        }
                        else if (rectError.Contains(ePos) && oi.et != ErrorType.NoError) {
                            // Mark 6 only records the press. OnDrawItem has no special look for
                            // it, so the action text is drawn plainly until the release resets the
                            // mark.
                            eItem.ImageIndex = 6;
                            this.Refresh();
                            preItem = eItem;
                            ErrorBtnClicked = true;
                        }

                        // Retry acts on the press itself, whereas the remove button acts on the
                        // release. The flag is cleared on release, so each press on the retry text
                        // raises the event once.
                        if (ErrorBtnClicked)     //重试
                        {
                            if (RetryItemEvent != null)
                                RetryItemEvent((OperateInfo)eItem.Tag);
                        }
                    }
                    return;
                //鼠标左键按下放开的消息
                case WM_LBUTTONUP:
                    // preItem may be any row marked by a hover or a press. It is removed only when
                    // RemoveBtnClicked was set, using the item's current index.
                    if (preItem != null) {
                        if (preItem.ImageIndex == 4)
                            return;
                        preItem.ImageIndex = 0;
                        if (RemoveBtnClicked)
                            RemoveItem(preItem.Index);
                    }

                    // Both flags are cleared on every release that reaches this point, whether or
                    // not the press hit a target.
                    RemoveBtnClicked = false;
                    ErrorBtnClicked = false;
                    //刷新，必须语句！！！！
                    this.Refresh();

                    return;
                //画图
                case WM_PAINT:
                    // Placement runs on every paint before base paints, so hosted controls follow
                    // changes in column widths and column order.
                    if (View == View.Details) {
                        // With headers shown, a cell whose top is less than one font height below
                        // the control's top is taken to lie under the header. Its control is
                        // hidden rather than drawn over the header.
                        foreach (EmbeddedControl ec in _embeddedControls) {
                            // locate relative subitem bounds
                            Rectangle Bounds = GetSubItemBounds(ec.Item, ec.Column);
                            // check if headers are hidden
                            if (HeaderStyle != ColumnHeaderStyle.None &&
                                Bounds.Top < Font.Height) {
                                // control invisible
                                ec.Control.Visible = false;
                                continue;
                            }
                            // enable control
                            ec.Control.Visible = true;
                            // adjust size and position
                            switch (ec.Dock) {
                                // Each dock style fits the control into the cell. Top and Left
                                // only clip the height or width, Fill takes the whole cell, and
                                // the other styles also move the control.
                                case DockStyle.Top:
                                    Bounds.Height = Math.Min(Bounds.Height, ec.Control.Height);
                                    break;
                                case DockStyle.Left:
                                    Bounds.Width = Math.Min(Bounds.Width, ec.Control.Width);
                                    break;
                                case DockStyle.Bottom:
                                    // Bottom centres the control horizontally and places it 1
                                    // pixel above the cell bottom. Example: a 60x25 cell and a
                                    // 20x10 control give offsets of 20 and 14.
                                    Bounds.Offset(Math.Max(0, (Bounds.Width - ec.Control.Width) / 2),
                                        Math.Max(0, Bounds.Height - ec.Control.Height - 1));
                                    Bounds.Height = Math.Min(Bounds.Height, ec.Control.Height);
                                    Bounds.Width = Math.Min(Bounds.Width, ec.Control.Width);
                                    break;
                                case DockStyle.Right:
                                    // Right pushes the control against the cell's right edge. A
                                    // control wider than the cell starts at the cell's left edge
                                    // and is clipped to the cell width.
                                    Bounds.Offset(Math.Max(0, Bounds.Width - ec.Control.Width), 0);
                                    Bounds.Width = Math.Min(Bounds.Width, ec.Control.Width);
                                    break;
                                case DockStyle.None:
                                    // None centres the control vertically with a minimum height of
                                    // 15 and keeps the full cell width. Example: a 25-pixel cell
                                    // and a 10-pixel control give a 15-pixel box offset by 5.
                                    Bounds.Offset(0, Math.Max(0, (Bounds.Height - Math.Max(15, ec.Control.Height)) / 2));
                                    Bounds.Height = Math.Min(Bounds.Height, Math.Max(15, ec.Control.Height));
                                    break;
                                case DockStyle.Fill:
                                    break;
                            }
                            ec.Control.Bounds = Bounds;
                        }
                    }
                    break;
                // WM_MEASUREITEM：当创建列表项时，发送本消息请求列表项大小
                case WM_MEASUREITEM_REFLECT:
                    WmReflectMeasureItem(ref m);
                    break;
            }
            // handles other messages
            base.WndProc(ref m);
        }


        /// <summary>
        /// Clicking a hosted control clears the current selection and selects the row that hosts
        /// it, as a click on the row itself would.
        /// </summary>
        private void _embeddedControl_Click(object sender, EventArgs e) {
            // forward the click event to the parent (as if it came from the parent control)
            foreach (EmbeddedControl ec in _embeddedControls) {
                if (ec.Control == (Control)sender) {
                    SelectedItems.Clear();
                    ec.Item.Selected = (true);
                }
            }
        }

        private void WmReflectMeasureItem(ref Message m) {
            // Copies the measure structure out of lParam, sets its height, and copies it back over
            // the same memory. A result of 1 marks the message as handled before base also sees
            // it.
            MEASUREITEMSTRUCT mi = (MEASUREITEMSTRUCT)m.GetLParam(typeof(MEASUREITEMSTRUCT));
            mi.itemHeight = m_nItemHeight;
            Marshal.StructureToPtr(mi, m.LParam, true);
            m.Result = (IntPtr)1;
        }
    }
}
