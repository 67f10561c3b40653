/*
 * An owner-drawn ListView that paints every row itself from fixed subitem columns (picture, title,
 * detail, size, score, location, extra info). In single-select Details view it grows the selected
 * row by AddHeight pixels, shifts every later row down by the same amount, and moves embedded
 * child controls and per-row buttons to match on each WM_PAINT. Each row keeps its state in a
 * RowTag struct in the item's Tag, and its picture is read from LargeImageList at the row's own
 * index, so items, pictures, Buttons and embedded controls must stay in the same row order. Mouse
 * moves track the hovered row, clicks set selectedItemIndex and toggle the row checkbox, and
 * presses are tested against the painted delete, update and move buttons to raise DeleteEvent,
 * UpdateEvent and MoveEvent. A child TextBox over the title column commits a new title unless it
 * holds a character forbidden in Windows file names, and one chosen column is stretched to fill
 * the width on creation and resize.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarviLin
{
    /// <summary>
    /// OwnerDrawListView 的摘要说明。
    /// </summary>
    public class ListViewPr : System.Windows.Forms.ListView
    {
        /// <summary>
        /// Used only by GetColumnOrder, to send LVM_GETCOLUMNORDERARRAY straight to the native
        /// list-view window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);

        #region private const Varages
        private const int LVM_FIRST = 0x1000;
        /// <summary>
        /// Asks the native control for the display order of its columns, which differs from the
        /// Columns order once headers have been dragged.
        /// </summary>
        private const int LVM_GETCOLUMNORDERARRAY = (LVM_FIRST + 59);
        public const int LVS_OWNERDRAWFIXED = 1024;
        /// <summary>
        /// A WM_MEASUREITEM reflected back to the control by WinForms, which adds 0x2000 to
        /// reflected messages; WndProc answers it through WmReflectMeasureItem with m_nItemHeight.
        /// </summary>
        public const int WM_MEASUREITEM_REFLECT = 0x2000 + 0x002C;
        /// <summary>
        /// When this vertical scroll message arrives, WndProc hides the rename box so it is not
        /// left over the wrong row.
        /// </summary>
        public const int WM_VSCROLL = 0x115;
        private const int WM_PAINT = 0x000F;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        #endregion
        #region private Varages

        /// <summary>
        /// When false, Return, focus loss, wheel and scroll all leave the rename box alone,
        /// OnDrawItem stops moving it, and TextBoxLostFocusHandleEvent is not raised.
        /// </summary>
        private bool tEnableEdit = true;                  //允许编辑，编辑新建删除文件信息
        /// <summary>
        /// When true, a click in single-select mode hides every embedded control of every row.
        /// </summary>
        private bool tControlsVisbleFalseSet = true;
        protected Image tImagePicture;
        /// <summary>
        /// Turns on the three status icons from OwenrImageList for rows with a RowTag; set it
        /// through DrawOwnerImageList so the array gets allocated.
        /// </summary>
        private bool tDrawOwnerImageList = false;
        private bool ErrorBtnClicked = false;
        private bool RemoveBtnClicked = false;
        private bool DrawSelectedLine = false;
        /// <summary>
        /// Status icons by slot: 0 drawn for RowTag.TimerShow, 1 for MessageShow, 2 for RingShow.
        /// Slot 0's width places icons 1 and 2, and slot 1's width places icon 2, so those slots
        /// must hold bitmaps whenever a later icon is shown.
        /// </summary>
        public  Bitmap[] OwenrImageList;
        
        public bool TextEdited = false;
        /// <summary>
        /// In multi-select, rows in SelectedIndices are filled with the StartColor to EndColor
        /// gradient and their first embedded control takes StartColor.
        /// </summary>
        private bool tConvertSet = false;
        /// <summary>
        /// Unselected, unchecked, unhovered rows at even indices (0, 2, 4, ...) get
        /// EvenLineStartColor instead of BackColor.
        /// </summary>
        private bool isOddEvenLineDraw = false;//是否显示划线
        /// <summary>
        /// Holds the Font object the control had when constructed; assigning a new Font later does
        /// not change the title font.
        /// </summary>
        private Font TitleStringFont = null;
        /// <summary>
        /// Bold font for the captions painted on the delete, update and move buttons.
        /// </summary>
        private Font ImageStringFont = null;
        /// <summary>
        /// Column in which getCkBounds places its 13 by 13 checkbox box.
        /// </summary>
        private int CkAtColumnIndex = 0;
        private bool DrawGridline = false;
        private ListViewItem preItem = null;

        #endregion
        #region private Varages for setting

        /// <summary>
        /// Row height in pixels: the size of the image lists that set the native row height, the
        /// height WmReflectMeasureItem reports, and the base of every painted row rectangle. Change
        /// it through SetItemHeight so the image lists follow.
        /// </summary>
        private int m_nItemHeight = 40;
        /// <summary>
        /// Picture size; OnDrawItem shrinks these fields in place when the picture would overflow
        /// the row or the picture column, and the shrunken values remain for all later rows and
        /// paints.
        /// </summary>
        private int PicWidth = 40, PicHeight = 40;
        /// <summary>
        /// Column that takes the leftover width on creation and resize. If it equals the title or
        /// the detail column, the detail column is the one stretched and the title keeps its width.
        /// </summary>
        private int ChangeWidthColumnIndex = 3;
        /// <summary>
        /// Smallest width the stretched column is given, even when the leftover space is smaller.
        /// </summary>
        private int MinWidthchanged = 20;
        private Point PicStartPos = new Point(1, 1);
        private Point TitleStringPos = new Point(1, 1);
        /// <summary>
        /// Height of the title line; the detail, size, score and location lines start this many
        /// pixels plus StringDistance lower.
        /// </summary>
        private int TitleStringHeight = 12;
        /// <summary>
        /// Height given to each button laid out by getBtBounds.
        /// </summary>
        private int ButtonHeight = 23;
        private int StringDistance = 1;
        /// <summary>
        /// Extra height of the selected row in single-select Details view. Rows after
        /// selectedItemIndex are painted, hit-tested and have their controls placed this many
        /// pixels lower, and the selected row's content moves down by half of it.
        /// </summary>
        private int AddHeight = 10;
        /// <summary>
        /// Left-aligned, single-line text with word ellipsis, shared by every DrawString call.
        /// </summary>
        private StringFormat _stringFormat = null;
        private Color SelectedItemForeColor = Color.White;

        #endregion
        #region SoftListType 软件列表界面-false 软件详细版滑过颜色为 StartColor-白色，MoveinColor-鼠标滑过颜色；EndColor－其他界面白底滑过背景为蓝底。
        public string SoftListType = "";
        #endregion
        #region 背景绘图画笔
        /// <summary>
        /// True fills selected and hovered rows with colors; false tiles BackgroudPicture and
        /// BackgroudofOnMovePicture instead, and leaves the row unfilled when that picture is null.
        /// </summary>
        private bool BackgroundColorPaint = true;

        private Image BackgroudPicture;
        private Image BackgroudofOnMovePicture;
        /// <summary>
        /// Set only when the file exists; painting reads the Image fields, not these paths.
        /// </summary>
        private string BackgroudPicturePath = "";
        private string BackgroudofOnMovePicturePath = "";
        /// <summary>
        /// Top and bottom of the vertical gradient for selected and checked rows; StartColor also
        /// recolors those rows' embedded controls and, less 20 per channel, the selected-row line.
        /// </summary>
        private Color StartColor = Color.FromArgb(139, 196, 89);
        private Color EndColor = Color.FromArgb(92, 149, 42);
        /// <summary>
        /// Fill of the hovered row (mouseMovein) and of its embedded controls.
        /// </summary>
        private Color MoveinColor = Color.FromArgb(248, 244, 209);
        private Color EvenLineStartColor = Color.Blue;
        private Color EvenLineEndColor = Color.Blue;
        private Color GridLineColor = Color.FromArgb(119, 176, 69);
       
        #endregion

        /// <summary>
        /// Boxed EmbeddedControl records, one per hosted control. Being structs, a record is
        /// changed by reading it out, editing the copy and storing it back at the same index, as
        /// RemoveItem and RemoveItemByIndex do when renumbering rows.
        /// </summary>
        private ArrayList _embeddedControls = new ArrayList();

        /// <summary>
        /// Offset of the checkbox box from its cell's corner; BtStartPos below offsets both buttons
        /// and embedded controls.
        /// </summary>
        private Point CkStartPos = new Point(3, 3);
        private Point BtStartPos = new Point(5, 5);
        private Point TextStartPos = new Point(1, 1);

        /// <summary>
        /// Default subitem index of each painted field. Most fields are drawn only when their index
        /// is below Columns.Count, so every item must carry a subitem for each column index in use.
        /// </summary>
        private int PicColumnIndex = 1;
        private int TitleColumnIndex = 2;
        private int DeprtDetailColumnIndex = 3;
        private int FilesizeColumnIndex = 4;
        private int ScoreColumnIndex = 5;
        private int LocationColumnIndex = 6;
        private int BtAtColumnIndex = 7;
        private int AdditionalinfoIndex = 8;

        /// <summary>
        /// Row treated as selected for painting, hit testing and control layout; -1 means none.
        /// Clicks and arrow keys set it, so a selection made in code does not move it.
        /// </summary>
        public int selectedItemIndex = -1;
        /// <summary>
        /// Rename box for a row's title; the owner stores the row index as an int in its Tag and
        /// shows it. It is a child of the list and ItemClear puts it back after clearing.
        /// </summary>
        public TextBox EditText = new TextBox();

        //保存按钮
        public ArrayList Buttons = new ArrayList();

        //滑动时确定的对象位置
        public int mouseMovein = -2;
        /// <summary>
        /// Per-row state kept boxed in ListViewItem.Tag; a change needs a copy, edit and write back
        /// to Tag. ColumnIndex and pt place the status icons, Distance is the gap between them, the
        /// three Show flags pick which icons appear, and Checkbox with CheckBoxState drive the
        /// painted checkbox.
        /// </summary>
        public struct RowTag
        {
            public int ColumnIndex;   //标记属于哪一列
            public Point pt;			//操作图标绘图起始位置

            public int Distance;//图标间隔
            //是否显示图标
            public bool RingShow;  //红点信息
            public bool TimerShow; //下载等待
            public bool MessageShow; //下载传送错误信息

            public bool Checkbox;  //checkbox绘图
            public bool CheckBoxState; //checkbox 勾选状态
        }

        #region
        //删除事件 
        public event EventHandler DeleteEvent;

        //更新事件
        public event EventHandler UpdateEvent;

        //滑动事件
        public event EventHandler MoveEvent;

        /// <summary>
        /// OwnerImageListDraw 代理签名
        /// </summary>
        public delegate void CkClickHandle(object sender, object e);
        public event CkClickHandle CkClickEvent;

        public delegate void MouseMoveHandle();
        /// <summary>
        /// Raised when the hovered row changes and on every move over empty space.
        /// </summary>
        public event MouseMoveHandle MouseMoveEvent;
        /// <summary>
        /// Raised by OnMouseClick just after a row's checkbox state has been flipped.
        /// </summary>
        public event MouseClickHandle MouseClickEvent;
        public delegate void MouseClickHandle();

        public delegate void ControlClickHandle(object sender, object e);
        /// <summary>
        /// Raised from AddEmbeddedControl with the new control as the second argument, before that
        /// control joins Controls.
        /// </summary>
        public event ControlClickHandle controlClickHandle;

        public delegate void RemoveItemHandle(object sender, object e);
        public event RemoveItemHandle RemoveItemEvent;

        public delegate void TextBoxLostFocusHandle();
        /// <summary>
        /// Raised when editing ends without a forbidden character, whether by Return or by focus
        /// loss.
        /// </summary>
        public event TextBoxLostFocusHandle TextBoxLostFocusHandleEvent;
        #endregion
        public delegate void RetryItemHandle(string tag);
        public event RetryItemHandle RetryItemEvent;


        //需要绘制的按钮的图片 
        protected Image tCheckedImage;
        protected Image tUnCheckedImage;

        /// <summary>
        /// Static, so it turns the painted checkboxes and checked-row highlighting on or off for
        /// every ListViewPr at once.
        /// </summary>
        public static bool tDrawOwnerCheckedImage = false;

        //需要绘制的按钮的图片
        protected Image tDeleteImageNormal;
        protected Image tDeleteImageOver;
        protected Image tDeleteImageDown;
        public Image tDeleteImage;

        /// <summary>
        /// Draws the delete button on every row that has a Tag and makes OnMouseDown test presses
        /// against it; DeleteImageNormal and DeleteImageOver must then be set.
        /// </summary>
        public bool ShowDeleteImage = false;

        //需要绘制的按钮的图片
        protected Image updateImageNormal;
        protected Image updateImageOver;
        /// <summary>
        /// Draws the update button on rows whose extra-info subitem is empty and makes OnMouseDown
        /// test presses against its area.
        /// </summary>
        public bool ShowUpdateImage = false;

        //需要绘制的按钮的图片
        protected Image moveImageNormal;
        protected Image moveImageOver;
        /// <summary>
        /// Draws the move button beside the location text and makes OnMouseDown test presses
        /// against it.
        /// </summary>
        public bool ShowMoveImage = false;

        public bool ControlsVisbleFalseSet
        {
            get { return tControlsVisbleFalseSet; }
            set { tControlsVisbleFalseSet = value; }
        }

        public Image ImagePicture
        {
            get { return tImagePicture; }
            set { tImagePicture = value; }
        }

        /// <summary>
        /// Setting true allocates a new three-slot array with every slot null, replacing icons
        /// stored before, so the icons must be assigned after setting it.
        /// </summary>
        public bool DrawOwnerImageList
        {
            get { return tDrawOwnerImageList; }
            set
            {
                tDrawOwnerImageList = value;

                if (value)
                    OwenrImageList = new Bitmap[3];
            }
        }

        //判断反转功能是否可用
        public bool ConvertSet
        {
            get { return tConvertSet; }
            set { tConvertSet = value; }
        }

        public bool IsOddEvenLineDraw
        {
            get { return isOddEvenLineDraw; }
            set { isOddEvenLineDraw = value; }
        }

        /// <summary>
        /// Checked and unchecked pictures for the owner-drawn checkbox; if either is null no
        /// checkbox is painted.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)
        , Browsable(true)
        , DefaultValue(false)
        , Description("CheckedImage")
        , Category("Skin")]
        public Image CheckedImage
        {
            get
            {
                return tCheckedImage;
            }
            set
            {
                tCheckedImage = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Always)
        , Browsable(true)
        , DefaultValue(false)
        , Description("UnCheckedImage")
        , Category("Skin")]
        public Image UnCheckedImage
        {
            get
            {
                return tUnCheckedImage;
            }
            set
            {
                tUnCheckedImage = value;
            }
        }

        /// <summary>
        /// Delete button picture for rows the pointer is not over; DeleteImageOver is used for the
        /// hovered row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)
        , Browsable(true)
        , DefaultValue(false)
        , Description("DeleteImageNormal")
        , Category("Skin")]
        public Image DeleteImageNormal
        {
            get
            {
                return tDeleteImageNormal;
            }
            set
            {
                tDeleteImageNormal = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)
        , Browsable(true)
        , DefaultValue(false)
        , Description("DeleteImageOver")
        , Category("Skin")]
        public Image DeleteImageOver
        {
            get
            {
                return tDeleteImageOver;
            }
            set
            {
                tDeleteImageOver = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)
        , Browsable(true)
        , DefaultValue(false)
        , Description("DeleteImageDown")
        , Category("Skin")]
        public Image DeleteImageDown
        {
            get
            {
                return tDeleteImageDown;
            }
            set
            {
                tDeleteImageDown = value;
            }
        }


        /// <summary>
        /// Update button picture for rows the pointer is not over; UpdateImageOver is used for the
        /// hovered row.
        /// </summary>
        public Image UpdateImageNormal
        {
            get
            {
                return updateImageNormal;
            }
            set
            {
                updateImageNormal = value;
            }
        }

        public Image UpdateImageOver
        {
            get
            {
                return updateImageOver;
            }
            set
            {
                updateImageOver = value;
            }
        }

        /// <summary>
        /// Move button picture for rows the pointer is not over; MoveImageOver is used for the
        /// hovered row.
        /// </summary>
        public Image MoveImageNormal
        {
            get
            {
                return moveImageNormal;
            }
            set
            {
                moveImageNormal = value;
            }
        }
        public Image MoveImageOver
        {
            get
            {
                return moveImageOver;
            }
            set
            {
                moveImageOver = value;
            }
        }
        public bool EnableEdit
        {
            get
            {
                return tEnableEdit;
            }
            set
            {
                tEnableEdit = value;
            }
        }

        /// <summary>
        /// Raised by RestCtrlPos after it resizes the control to fit its rows.
        /// </summary>
        [Category("Behavior")]
        [Description("Is raised, when the client size changed.")]
        public event EventHandler ResetPos;

        /// <summary>
        /// Turns on owner drawing and double buffering, builds the shared text format and installs
        /// square image lists of m_nItemHeight pixels. In Details view the native row height
        /// follows the small image height, which gives rows their 40-pixel default. The rename box
        /// starts hidden and is hooked for focus loss and Return before it becomes a child.
        /// </summary>
        public ListViewPr()
        {
            this.OwnerDraw = true;

            //重复绘制
            this.DoubleBuffered = true;

            _stringFormat = new StringFormat();
            _stringFormat.Alignment = StringAlignment.Near;
            _stringFormat.FormatFlags = StringFormatFlags.NoWrap;
            _stringFormat.Trimming = StringTrimming.EllipsisWord;

            ImageList list = new ImageList();
            ImageList list1 = new ImageList();
            list.ImageSize = new Size(m_nItemHeight, m_nItemHeight);
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.TransparentColor = Color.Transparent;

            // One list serves as both large and small list, so the LargeImageList.Images[i] read
            // while painting is the list that sizes the rows.
            LargeImageList = list;
            SmallImageList = list;

            TitleStringFont = this.Font;
            ImageStringFont = new Font("宋体", 10.0f, FontStyle.Bold);

            EditText.Visible = false;

            // Names longer than 100 characters cannot be typed into the box.
            EditText.MaxLength = 100;
            EditText.LostFocus += new EventHandler(EditText_LostFocus);
            EditText.Leave += new System.EventHandler(this.EditText_Leave);
            EditText.AcceptsReturn = true;
            EditText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditText_KeyDown);

            this.Controls.Add(EditText);

            // ResizeRedraw repaints the whole control on resize rather than only the newly exposed
            // part.
            this.SetStyle(ControlStyles.Selectable | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        //编辑
        private void EditText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Calls ListView's OnKeyDown, not this class's override, so the list's KeyDown
            // subscribers see the box's keys without the arrow-key selection logic running.
            base.OnKeyDown(e);

            // Only Return commits, and only while editing is enabled and the box is showing.
            if (e.KeyCode == Keys.Return && tEnableEdit && EditText.Visible)
            {
                // Hiding first means the EditText_LostFocus call at the end finds the box hidden
                // and only raises TextBoxLostFocusHandleEvent, so the checks and the assignment
                // are not repeated.
                EditText.Visible = false;
                // A name holding any character Windows forbids in file names is refused: the
                // message box appears, the row keeps its old title and no lost-focus event is
                // raised on this path.
                if ((EditText.Text.Contains("\\")) ||
                    (EditText.Text.Contains("/")) ||
                    (EditText.Text.Contains(":")) ||
                    (EditText.Text.Contains("*")) ||
                    (EditText.Text.Contains("?")) ||
                    (EditText.Text.Contains("\"")) ||
                    (EditText.Text.Contains("<")) ||
                    (EditText.Text.Contains(">")) ||
                    (EditText.Text.Contains("|")))
                {
                    MessageBox.Show(AdbTools.StaticConstantWordage.Com_ReNameForbiddenChar, AdbTools.StaticConstantWordage.Com_ReNameSuccess);
                    return;
                }


                // Empty text leaves the title unchanged. Tag must hold the row index as an int;
                // the unboxing cast throws for null or any other type.
                if (EditText.Text != "")
                {
                    Items[(int)EditText.Tag].SubItems[TitleColumnIndex].Text = EditText.Text;
                }
                // Under Mono hiding the focused box raises no LostFocus: the rename goes on at once.
                EditText_LostFocus(sender, e);
            }
        }

        /// <summary>
        /// Commits by the same rules as Return, reached by real focus loss or directly from
        /// EditText_KeyDown. While editing is enabled it raises TextBoxLostFocusHandleEvent every
        /// time, except when a forbidden character returns early; if the box is already hidden it
        /// only raises the event.
        /// </summary>
        private void EditText_LostFocus(object sender, EventArgs e)
        {
            if (tEnableEdit)
            {
                if (EditText.Visible)
                {
                    EditText.Visible = false;
                    if ((EditText.Text.Contains("\\")) ||
                        (EditText.Text.Contains("/")) ||
                        (EditText.Text.Contains(":")) ||
                        (EditText.Text.Contains("*")) ||
                        (EditText.Text.Contains("?")) ||
                        (EditText.Text.Contains("\"")) ||
                        (EditText.Text.Contains("<")) ||
                        (EditText.Text.Contains(">")) ||
                        (EditText.Text.Contains("|")))
                    {
                        MessageBox.Show(AdbTools.StaticConstantWordage.Com_ReNameForbiddenChar, AdbTools.StaticConstantWordage.Com_ReNameSuccess);
                        return;
                    }


                    if (EditText.Text != "")
                    {
                        Items[(int)EditText.Tag].SubItems[TitleColumnIndex].Text = EditText.Text;
                    }
                }

                if (TextBoxLostFocusHandleEvent != null)
                {
                    TextBoxLostFocusHandleEvent();
                }
            }
        }

        /// <summary>
        /// Wheel scrolling moves rows but not the box, so the box is hidden; since it is then
        /// invisible, a later lost-focus call commits nothing.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (tEnableEdit)
            {
                EditText.Visible = false;
            }
        }

        private void EditText_Leave(object sender, System.EventArgs e)
        {

        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            ListViewItem liItem = GetItemAt(e.Location.X, e.Location.Y);

            // A click on empty space leaves selection, selectedItemIndex and checkbox state
            // unchanged.
            if (liItem == null)
                return;

            // Rows below the selected row are painted AddHeight pixels lower than their native
            // bounds, because the selected row is drawn AddHeight taller. Probing AddHeight higher
            // finds the row that is actually painted under the pointer. Example: with 40-pixel
            // rows, row 1 selected and AddHeight 10, native row 3 spans y 120 to 159. A click at y
            // 125 probes y 115 and hits row 2, which is painted from 90 to 129. While
            // selectedItemIndex is -1 no row is painted tall, so nothing is shifted.
            if (SelectedIndices.Count > 0 && liItem.Index > selectedItemIndex && selectedItemIndex > -1)
                liItem = GetItemAt(e.Location.X, e.Location.Y - AddHeight);

            if (liItem == null)
            {
                return;
            }

            // Records the row painted under the pointer; painting and layout follow this index,
            // not SelectedIndices.
            selectedItemIndex = liItem.Index;

            // The native control selected by its own row bounds; this selects the row actually
            // painted under the pointer instead.
            if (MultiSelect == false)
                liItem.Selected = true;

            if (MultiSelect == false)
            {
                if (tControlsVisbleFalseSet)
                    SetControlsVisible(false);
            }

            // Toggles only when a MouseClickEvent handler is attached and exactly one row is
            // selected. The handler test comes first, so rows without a RowTag only fail the cast
            // when a handler exists.
            if (MouseClickEvent != null && ((RowTag)liItem.Tag).Checkbox && (SelectedIndices.Count == 1))
            {
                // RowTag is a struct: the copy is flipped and written back to Tag, or the toggle
                // would be lost.
                GarviLin.ListViewPr.RowTag str = (GarviLin.ListViewPr.RowTag)liItem.Tag;
                str.CheckBoxState = !str.CheckBoxState;
                liItem.Tag = str;
                MouseClickEvent();
            }

            TextEdited = false;
        }

        //设置平铺视图下Item的大小
        public void SetItemSize(int x, int y)
        {
            // TileSize only has an effect in Tile view.
            TileSize = new Size(x, y);
        }

        //获取列的显示顺序
        protected int[] GetColumnOrder()
        {
            // Allocates one int per column in unmanaged memory for the native control to fill in
            // display order: entry i is the Columns index shown at position i. With three columns
            // and column 2 dragged to the front, the array is [2, 0, 1]. A zero reply frees the
            // buffer and returns null.
            IntPtr lPar = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);

            IntPtr res = SendMessage(this.Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr(Columns.Count), lPar);
            if (res.ToInt32() == 0)
            {
                Marshal.FreeHGlobal(lPar);
                return null;
            }

            int[] order = new int[Columns.Count];
            Marshal.Copy(lPar, order, 0, Columns.Count);

            Marshal.FreeHGlobal(lPar);

            return order;
        }

        //获取子项位置
        protected Rectangle GetSubItemBounds(ListViewItem Item, int SubItem)
        {
            Rectangle subItemRect = Rectangle.Empty;

            if (Item == null)
                throw new ArgumentNullException("Item");

            // An unreadable order gives an empty rectangle rather than an exception.
            int[] order = GetColumnOrder();
            if (order == null)
                return subItemRect;

            if (SubItem >= order.Length)
                throw new IndexOutOfRangeException("SubItem " + SubItem + " out of range");

            Rectangle lviBounds = Item.GetBounds(ItemBoundsPortion.Entire);
            int subItemX = lviBounds.Left;

            ColumnHeader col;
            int i;
            // Adds widths in display order to the row's left edge until the wanted column is met.
            // Example: order [0, 2, 1], widths 50, 70 and 30 for columns 0, 1 and 2, SubItem 1: x
            // = left + 50 + 30 = left + 80, width 70.
            for (i = 0; i < order.Length; i++)
            {
                col = Columns[order[i]];
                if (col.Index == SubItem)
                    break;
                subItemX += col.Width;
            }

            subItemRect = new Rectangle(subItemX, lviBounds.Top, Columns[order[i]].Width, lviBounds.Height);

            return subItemRect;
        }

        /// <summary>
        /// 设置ListView控件的高度
        /// </summary>
        public void SetItemHeight(int nHeight)
        {
            // Replaces both image lists with new empty ones of nHeight pixels, which resets the
            // row height. Pictures added before are not in the new LargeImageList, so they must be
            // added again, in row order, after calling this.
            m_nItemHeight = nHeight;
            ImageList list = new ImageList();
            list.ImageSize = new Size(m_nItemHeight, m_nItemHeight);
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.TransparentColor = Color.Transparent;

            LargeImageList = list;
            SmallImageList = list;
        }

        //设置按钮高度
        public void SetButtonHeight(int buttonHeight)
        {
            ButtonHeight = buttonHeight;
        }

        /// <summary>
        /// 设置Item图片背景
        /// </summary>
        /// <param name="PicturePath"></param>
        public void SetBackgroundPicture(string PicturePath)
        {
            // A path that does not exist is ignored and the previous path kept.
            if (System.IO.File.Exists(PicturePath))
            {
                BackgroudPicturePath = PicturePath;
            }
        }

        /// <summary>
        /// 设置Item图片背景
        /// </summary>
        /// <param name="Picture"></param>
        public void SetBackgroundPicture(Image Picture)
        {
            // Null means the selected row is left unfilled while BackgroundColorPaint is false.
            BackgroudPicture = Picture;
        }

        /// <summary>
        /// 设置Item鼠标滑过时的图片背景
        /// </summary>
        /// <param name="PicturePath"></param>
        public void SetBackgroudofOnMovePicturePath(string PicturePath)
        {

            // A path that does not exist is ignored and the previous path kept.
            if (System.IO.File.Exists(PicturePath))
            {
                BackgroudofOnMovePicturePath = PicturePath;
            }
        }

        /// <summary>
        /// 设置Item鼠标滑过时的图片背景
        /// </summary>
        /// <param name="Picture"></param>
        public void SetBackgroudofOnMovePicture(Image Picture)
        {
            // Null means the hovered row is left unfilled while BackgroundColorPaint is false.
            BackgroudofOnMovePicture = Picture;
        }

        /// <summary>
        /// 设置Item图片Width
        /// </summary>
        public void SetPicWidth(int picWidth)
        {
            // OnDrawItem may later shrink this value to fit the picture column.
            PicWidth = picWidth;
        }

        /// <summary>
        /// 设置Item按某个位置设置Item图片
        /// </summary>
        public void SetPicRow(int row, int item, Point pt)
        {
        }

        /// <summary>
        /// 设置Item图片Height
        /// </summary>
        public void SetPicHeight(int picHeight)
        {
            PicHeight = picHeight;
        }

        //设置滑过以后设置Item的row的高
        public void SetAddHeight(int addHeight)
        {
            // Zero makes the selected row as tall as the others and removes every shift of later
            // rows.
            AddHeight = addHeight;
        }

        //设置充许改变的指定宽度和索引
        public void SetChangeWidthColumnIndex(int changeWidthColumnIndex, int minWidthchanged)
        {
            // Takes effect at the next resize or control creation, when column widths are
            // recomputed.
            ChangeWidthColumnIndex = changeWidthColumnIndex;
            MinWidthchanged = minWidthchanged;
        }

        /// <summary>
        /// 设置Item图片StartPos
        /// </summary>
        public void SetPicStartPos(Point picStartPos)
        {
            PicStartPos = picStartPos;
        }

        //设置字符距离
        public void SetStringDistance(int stringDistance)
        {
            StringDistance = stringDistance;
        }

        /// <summary>
        /// 设置Item checkbox StartPos
        /// </summary>
        public void SetCkStartPos(Point ckStartPos)
        {
            // The offset is added to the CkAtColumnIndex cell's top-left corner.
            CkStartPos = ckStartPos;
        }


        /// <summary>
        /// 设置Item button StartPos
        /// </summary>
        public void SetBtStartPos(Point btStartPos)
        {
            BtStartPos = btStartPos;
        }

        /// <summary>
        /// 设置TileString StartPos
        /// </summary>
        public void SetTitleStringPos(Point titleStringPos)
        {
            TitleStringPos = titleStringPos;
        }

        /// <summary>
        /// 设置TextStartPos StartPos
        /// </summary>
        public void SetTextStartPos(Point textStartPos)
        {
            TextStartPos = textStartPos;
        }

        /// <summary>
        /// 设置SelectedItemForeColor
        /// </summary>
        public void SetSelectedItemForeColor(Color selectedItemForeColor)
        {
            SelectedItemForeColor = selectedItemForeColor;
        }

        /// <summary>
        /// 设置DrawSelectedLine
        /// </summary>
        public void SetDrawSelectedLine(bool ifDraw)
        {
            // The line is StartColor less 20 per channel, so each channel of StartColor must be at
            // least 20 or Color.FromArgb throws while painting.
            DrawSelectedLine = ifDraw;
        }

        /// <summary>
        /// 设置DrawGridline
        /// </summary>
        public void SetDrawGridline(bool ifDraw)
        {
            // Draws a GridLineColor line on the bottom pixel of each Details row.
            DrawGridline = ifDraw;
        }
        /// <summary>
        /// 设置背景颜色
        /// </summary>
        public void SetBackgroundColors(Color startColor, Color endColor, Color moveinColor)
        {
            // StartColor and EndColor form the selection gradient; moveinColor fills the hovered
            // row.
            StartColor = startColor;
            EndColor = endColor;
            MoveinColor = moveinColor;
        }

        public void SetEvenLineColor(Color startColor, Color endColor)
        {
            EvenLineStartColor = startColor;
            EvenLineEndColor = endColor;
        }

        public void SetGridLineColor(Color startColor)
        {
            GridLineColor = startColor;
        }
        /// <summary>
        /// 设置CkAtColumnIndex
        /// </summary>
        public void SetCkAtColumnIndex(int ckAtColumnIndex)
        {
            CkAtColumnIndex = ckAtColumnIndex;
        }

        /// <summary>
        /// 设置BtAtColumnIndex
        /// </summary>
        public void SetBtAtColumnIndex(int btAtColumnIndex)
        {
            // One column for every button: all Buttons are placed in it, and the delete and update
            // buttons are drawn only when it is below Columns.Count.
            BtAtColumnIndex = btAtColumnIndex;
        }


        /// <summary>
        /// 设置PicColumnIndex
        /// </summary>
        public void SetPicColumnIndex(int picColumnIndex)
        {
            PicColumnIndex = picColumnIndex;
        }


        /// <summary>
        /// 设置DeprtDetailColumnIndex
        /// </summary>
        public void SetDeprtDetailColumnIndex(int deprtDetailColumnIndex)
        {
            DeprtDetailColumnIndex = deprtDetailColumnIndex;
        }

        /// <summary>
        /// 设置FilesizeColumnIndex
        /// </summary>
        public void SetFilesizeColumnIndex(int filesizeColumnIndex)
        {
            FilesizeColumnIndex = filesizeColumnIndex;
        }

        /// <summary>
        /// 设置ScoreColumnIndex
        /// </summary>
        public void SetScoreColumnIndex(int scoreColumnIndex)
        {
            ScoreColumnIndex = scoreColumnIndex;
        }

        /// <summary>
        ///  设置TitleColumnIndex
        /// </summary>
        public void SetScoreTitleColumnIndex(int titleColumnIndex)
        {
            // Sets TitleColumnIndex, which the title text, the rename box and the column
            // stretching all use.
            TitleColumnIndex = titleColumnIndex;
        }


        /// <summary>
        /// 设置LocationColumnIndex
        /// </summary>
        public void SetlocationColumnIndex(int locationColumnIndex)
        {
            LocationColumnIndex = locationColumnIndex;
        }

        /// <summary>
        /// Embedded controls are shown only in Details view, where WndProc positions them.
        /// Switching away hides them all and switching back shows them all, including ones hidden
        /// per row before.
        /// </summary>
        [DefaultValue(View.LargeIcon)]
        public new View View
        {
            get
            {
                return base.View;
            }
            set
            {
                foreach (EmbeddedControl ec in _embeddedControls)
                {
                    ec.Control.Visible = (value == View.Details);
                }

                base.View = value;
            }
        }

        /// <summary>
        /// Gives every embedded control of the row the color just used for the row, so the controls
        /// blend into it.
        /// </summary>
        private void setControlBackgroudColor(int index, Color color)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Row == index)
                {
                    ec.Control.BackColor = color;
                }
            }
        }

        /// <summary>
        /// Single-select Up and Down move the painted selection by one row: the old row's controls
        /// are hidden, selectedItemIndex follows and the new row is selected. Nothing happens
        /// without focus, with no selection, or at the first or last row.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!Focused)
                return;

            if (SelectedItems.Count < 1)
                return;

            //Up 浏览
            if (!MultiSelect)
            {
                if (e.KeyCode == Keys.Up)
                {
                    // SelectedIndices[0] is still the old row here and in the two lines below,
                    // because Selected is set last.
                    if (SelectedIndices[0] - 1 >= 0)
                    {
                        SetControlsVisible(SelectedIndices[0], false);
                        selectedItemIndex = SelectedIndices[0] - 1;
                        Items[SelectedIndices[0] - 1].Selected = true;
                    }
                }

                //Down 浏览
                else if (e.KeyCode == Keys.Down)
                {
                    if ((SelectedIndices[0] + 1) < Items.Count)
                    {
                        SetControlsVisible(SelectedIndices[0], false);
                        selectedItemIndex = SelectedIndices[0] + 1;
                        Items[SelectedIndices[0] + 1].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Paints a whole row by hand. Details view draws the background, picture, title, detail,
        /// size, score, extra info, status icons, buttons, checkbox and grid line in that order;
        /// other views draw background, picture and title only. Rows after selectedItemIndex are
        /// drawn AddHeight lower and the selected row's content AddHeight/2 lower, matching the hit
        /// tests and the control placement in WndProc.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // With fewer than three columns the row is left unpainted.
            if (Columns.Count < 3)
                return;

            e.DrawDefault = false;
            Rectangle recItemBounds;

            // Views other than Details: only the row at selectedItemIndex gets the gradient,
            // without growing by AddHeight.
            if (View != View.Details)
            {
                recItemBounds = e.Item.Bounds;
                recItemBounds = new Rectangle(recItemBounds.X, e.Item.Bounds.Y, e.Item.Bounds.Width, m_nItemHeight);

                if (e.ItemIndex == selectedItemIndex)
                {
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(recItemBounds, StartColor, EndColor, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(gradientBrush, recItemBounds);
                    gradientBrush.Dispose();

                    // The row's first embedded control loses any tiled picture and takes
                    // StartColor so it matches the row.
                    Control tempCtrl = GetEmbeddedControl(e.Item.Index);

                    if (tempCtrl != null)
                    {
                        tempCtrl.BackgroundImage = null;
                        tempCtrl.BackgroundImageLayout = ImageLayout.None;
                        tempCtrl.BackColor = StartColor;
                        tempCtrl.Refresh();
                    }
                }

                //重绘
                else if (mouseMovein == e.ItemIndex)
                {
                    e.Graphics.FillRectangle(new SolidBrush(MoveinColor), recItemBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(BackColor), recItemBounds);

                }

                if (PicColumnIndex < Columns.Count)
                {
                    // Requires the item's image list to hold at least one image, then draws the
                    // picture at this row's own index in LargeImageList, not the item's
                    // ImageIndex.
                    if (e.Item.ImageList.Images.Count > 0 && e.Item.ImageList.Images[0] != null)
                    {
                        recItemBounds = new Rectangle(e.Item.Bounds.X + PicStartPos.X, e.Item.Bounds.Y + PicStartPos.Y, PicWidth, PicHeight);

                        if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                            recItemBounds = new Rectangle(e.Item.Bounds.X + PicStartPos.X, e.Item.Bounds.Y + PicStartPos.Y, PicWidth, PicHeight);
                        else if (e.Item.Selected)
                            recItemBounds = new Rectangle(e.Item.Bounds.X + PicStartPos.X, e.Item.Bounds.Y + PicStartPos.Y, PicWidth, PicHeight);

                        if (LargeImageList.Images.Count > e.ItemIndex && LargeImageList.Images[e.ItemIndex]!=null)
                        e.Graphics.DrawImage(LargeImageList.Images[e.ItemIndex], recItemBounds);
                    }
                }

                if (TitleColumnIndex < Columns.Count)
                {
                    // The title runs from TitleStringPos to the item's right edge,
                    // TitleStringHeight tall.
                    recItemBounds = new Rectangle(e.Item.Bounds.X + TitleStringPos.X, e.Item.Bounds.Y + TitleStringPos.Y, e.Item.Bounds.Width - TitleStringPos.X, TitleStringHeight);

                    if (e.ItemIndex == selectedItemIndex)
                        e.Graphics.DrawString(e.Item.SubItems[TitleColumnIndex].Text, TitleStringFont,
                            new SolidBrush(SelectedItemForeColor), recItemBounds, _stringFormat);
                    else
                        e.Graphics.DrawString(e.Item.SubItems[TitleColumnIndex].Text, TitleStringFont,
                            new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }

            }
            else
            {
                // While the box shows, each row paint moves it over the title and detail columns
                // of the row named by its Tag, 2 pixels down, so it follows scrolling and the row
                // shift.
                if (tEnableEdit && EditText.Visible)
                {
                    if (EditText.Tag != null)
                    {
                        if ((int)EditText.Tag < Items.Count)
                        {
                            ListViewItem item = Items[(int)EditText.Tag];
                            if (item != null)
                            {
                                EditText.Bounds = new Rectangle(item.SubItems[TitleColumnIndex].Bounds.X, item.SubItems[TitleColumnIndex].Bounds.Y + 2,
                                    item.SubItems[TitleColumnIndex].Bounds.Width + item.SubItems[DeprtDetailColumnIndex].Bounds.Width, item.Bounds.Height);
                            }
                        }
                    }
                }


                recItemBounds = e.Item.Bounds;
                // Full row width, m_nItemHeight tall, at the native top. The background is chosen
                // in priority order: a checked row in multi-select with owner checkboxes, the
                // single-select selected row, a selected row in multi-select with ConvertSet, the
                // hovered row, then the even-line or plain fill.
                recItemBounds = new Rectangle(recItemBounds.X, e.Item.Bounds.Y, e.Bounds.Width, m_nItemHeight);

                //新逻辑
                if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState)
                {
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(recItemBounds, StartColor, EndColor, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(gradientBrush, recItemBounds);
                    gradientBrush.Dispose();

                    setControlBackgroudColor(e.ItemIndex, StartColor);

                    // Drawn on the row's native bottom pixel; with the default StartColor (139,
                    // 196, 89) the line color is (119, 176, 69).
                    if (DrawSelectedLine)
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(StartColor.R - 20, StartColor.G - 20, StartColor.B - 20)),
                            e.Item.Bounds.X, e.Item.Bounds.Y + e.Item.Bounds.Height - 1, e.Item.Bounds.X + e.Item.Bounds.Width - 1, e.Item.Bounds.Y + e.Item.Bounds.Height - 1);

                }

                else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                {
                    // The selected row is filled AddHeight taller and the next row is painted
                    // AddHeight lower, so they meet without overlap. Example: 40-pixel rows from y
                    // 0, AddHeight 10, row 1 selected: row 1 fills y 40 to 89 and row 2 is drawn
                    // from y 90.
                    recItemBounds = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y, e.Bounds.Width, m_nItemHeight + AddHeight);
                    //背景图片
                    if (!BackgroundColorPaint)
                    {
                        //去掉边框的资源
                        ImageAttributes wrapMode = new ImageAttributes();
                        wrapMode.SetWrapMode(WrapMode.TileFlipXY);

                        Control tempCtrl = GetEmbeddedControl(e.Item.Index);
                        // With a null picture nothing is painted behind the selected row.
                        Image sImage = BackgroudPicture;

                        if (sImage != null)
                        {
                            if (tempCtrl != null)
                            {
                                // The row's first embedded control is tiled with the same picture
                                // so it does not show as a plain block.
                                tempCtrl.BackgroundImage = sImage;
                                tempCtrl.BackgroundImageLayout = ImageLayout.Tile;
                                tempCtrl.Refresh();
                            }
                            e.Graphics.DrawImage(sImage, recItemBounds, 0, 0, sImage.Width, sImage.Height, GraphicsUnit.Pixel, wrapMode);
                        }
                    }
                    else
                    {
                        LinearGradientBrush gradientBrush = new LinearGradientBrush(recItemBounds, StartColor, EndColor, LinearGradientMode.Vertical);
                        e.Graphics.FillRectangle(gradientBrush, recItemBounds);
                        gradientBrush.Dispose();

                        if (DrawSelectedLine)
                            e.Graphics.DrawLine(new Pen(Color.FromArgb(StartColor.R - 20, StartColor.G - 20, StartColor.B - 20)),
                                e.Item.Bounds.X, e.Item.Bounds.Y + e.Item.Bounds.Height - 1, e.Item.Bounds.X + e.Item.Bounds.Width - 1, e.Item.Bounds.Y + e.Item.Bounds.Height - 1);
                    }
                }

                else if (SelectedIndices.Contains(e.ItemIndex) && MultiSelect && tConvertSet)
                {
                    //反转效果
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(recItemBounds, StartColor, EndColor, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(gradientBrush, recItemBounds);
                    gradientBrush.Dispose();
                    Control tempCtrl = GetEmbeddedControl(e.Item.Index);

                    if (tempCtrl != null)
                    {
                        tempCtrl.BackgroundImage = null;
                        tempCtrl.BackgroundImageLayout = ImageLayout.None;
                        tempCtrl.BackColor = StartColor;
                        tempCtrl.Refresh();
                    }
                }

                else if (mouseMovein == e.ItemIndex)
                {
                    // A hovered row after the selected one is filled AddHeight lower, like every
                    // later row.
                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y + AddHeight, e.Bounds.Width, m_nItemHeight);
                    else
                        recItemBounds = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y, e.Bounds.Width, m_nItemHeight);
                    //背景图片
                    if (!BackgroundColorPaint)
                    {
                        //去掉边框的资源
                        ImageAttributes wrapMode = new ImageAttributes();
                        wrapMode.SetWrapMode(WrapMode.TileFlipXY);

                        Control tempCtrl = GetEmbeddedControl(e.Item.Index);
                        Image sImage = BackgroudofOnMovePicture;

                        if (sImage != null)
                        {
                            if (tempCtrl != null)
                            {
                                tempCtrl.BackgroundImage = sImage;
                                tempCtrl.BackgroundImageLayout = ImageLayout.Tile;
                                tempCtrl.Refresh();
                            }
                            e.Graphics.DrawImage(sImage, recItemBounds, 0, 0, sImage.Width, sImage.Height, GraphicsUnit.Pixel, wrapMode);
                        }

                    }
                    else
                    {

                        e.Graphics.FillRectangle(new SolidBrush(MoveinColor), recItemBounds);

                        // Embedded controls of the hovered row take MoveinColor; in picture mode
                        // only the row's first control gets the picture.
                        setControlBackgroudColor(e.ItemIndex, MoveinColor);
                    }
                }
                else
                {

                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y + AddHeight, e.Bounds.Width, m_nItemHeight);
                    else
                        recItemBounds = new Rectangle(e.Item.Bounds.X, e.Item.Bounds.Y, e.Bounds.Width, m_nItemHeight);

                    // Even indices 0, 2, 4 take EvenLineStartColor; other rows, and all rows when
                    // isOddEvenLineDraw is off, take BackColor. Embedded controls are recolored as
                    // well, replacing any hover or selection color they had.
                    if (isOddEvenLineDraw && e.ItemIndex % 2 == 0)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(EvenLineStartColor), recItemBounds);

                        setControlBackgroudColor(e.ItemIndex, EvenLineStartColor);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(BackColor), recItemBounds);
                        setControlBackgroudColor(e.ItemIndex, BackColor);
                    }

                }

                // The picture is drawn only when LargeImageList has images and one exists at this
                // row's index.
                if (PicColumnIndex < Columns.Count && LargeImageList != null && LargeImageList.Images.Count > 0)
                {
                    // Clamps the picture to the row. Example: PicHeight 40, PicStartPos.Y 1,
                    // 40-pixel row: PicHeight becomes 39 and stays 39 for every later paint.
                    if ((PicHeight + PicStartPos.Y) > m_nItemHeight)
                        PicHeight = m_nItemHeight - PicStartPos.Y;

                    // Narrows the picture to the column only when the column is wider than the
                    // start offset, so a very narrow column keeps the old width.
                    if ((PicWidth + PicStartPos.X) > e.Item.SubItems[PicColumnIndex].Bounds.Width)
                    {
                        if ((e.Item.SubItems[PicColumnIndex].Bounds.Width - PicStartPos.X) > 0)
                            PicWidth = e.Item.SubItems[PicColumnIndex].Bounds.Width - PicStartPos.X;
                    }

                    recItemBounds = new Rectangle(e.Item.SubItems[PicColumnIndex].Bounds.X + PicStartPos.X, e.Item.SubItems[PicColumnIndex].Bounds.Y + PicStartPos.Y, PicWidth, PicHeight);

                    // Later rows move their picture down AddHeight; the selected row moves it down
                    // AddHeight/2, centring it in the taller row: 5 pixels for AddHeight 10.
                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.SubItems[PicColumnIndex].Bounds.X + PicStartPos.X, e.Item.SubItems[PicColumnIndex].Bounds.Y + PicStartPos.Y + AddHeight, PicWidth, PicHeight);
                    else if (e.ItemIndex == selectedItemIndex)
                        recItemBounds = new Rectangle(e.Item.SubItems[PicColumnIndex].Bounds.X + PicStartPos.X, e.Item.SubItems[PicColumnIndex].Bounds.Y + PicStartPos.Y + AddHeight / 2, PicWidth, PicHeight);

                    if (LargeImageList.Images.Count > e.ItemIndex && LargeImageList.Images[e.ItemIndex] != null && LargeImageList.Images.Count > e.ItemIndex)
                        e.Graphics.DrawImage(LargeImageList.Images[e.ItemIndex], recItemBounds);
                }

                if (TitleColumnIndex < Columns.Count)
                {

                    // The title box spans the title and detail columns, TitleStringHeight tall, so
                    // a long title runs across the detail column before the ellipsis.
                    recItemBounds = new Rectangle(e.Item.SubItems[TitleColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[TitleColumnIndex].Bounds.Y + TitleStringPos.Y,
                        e.Item.SubItems[TitleColumnIndex].Bounds.Width + e.Item.SubItems[DeprtDetailColumnIndex].Bounds.Width - TitleStringPos.X, TitleStringHeight);

                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.SubItems[TitleColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[TitleColumnIndex].Bounds.Y + TitleStringPos.Y + AddHeight,
                       e.Item.SubItems[TitleColumnIndex].Bounds.Width + e.Item.SubItems[DeprtDetailColumnIndex].Bounds.Width - TitleStringPos.X, TitleStringHeight);

                    // Checked rows and the single-select selected row use SelectedItemForeColor;
                    // every other row uses ForeColor.
                    if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState)  //点击之前
                        e.Graphics.DrawString(e.Item.SubItems[TitleColumnIndex].Text, TitleStringFont,
                           new SolidBrush(SelectedItemForeColor), recItemBounds, _stringFormat);
                    else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                        e.Graphics.DrawString(e.Item.SubItems[TitleColumnIndex].Text, TitleStringFont,
                           new SolidBrush(SelectedItemForeColor), recItemBounds, _stringFormat);
                    else
                        e.Graphics.DrawString(e.Item.SubItems[TitleColumnIndex].Text, TitleStringFont,
                           new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }

                if (TitleColumnIndex < Columns.Count && DeprtDetailColumnIndex < Columns.Count)
                {

                    // Detail text starts TitleStringHeight plus StringDistance below the title and
                    // fills the rest of the row: with the defaults, 40 - 12 - 1 = 27 pixels tall.
                    recItemBounds = new Rectangle(e.Item.SubItems[TitleColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[TitleColumnIndex].Bounds.Y + TitleStringPos.Y + TitleStringHeight + StringDistance,
                        e.Item.SubItems[TitleColumnIndex].Bounds.Width + e.Item.SubItems[DeprtDetailColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.SubItems[TitleColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[TitleColumnIndex].Bounds.Y + AddHeight + TitleStringPos.Y + TitleStringHeight + StringDistance,
                            e.Item.SubItems[TitleColumnIndex].Bounds.Width + e.Item.SubItems[DeprtDetailColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    // Highlighted rows drop this text AddHeight/2 further, in step with their
                    // grown row.
                    if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState)  //点击之前
                        e.Graphics.DrawString(e.Item.SubItems[DeprtDetailColumnIndex].Text, Font,
                                 new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                        e.Graphics.DrawString(e.Item.SubItems[DeprtDetailColumnIndex].Text, Font,
                                 new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else
                        e.Graphics.DrawString(e.Item.SubItems[DeprtDetailColumnIndex].Text, Font,
                          new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }

                if (FilesizeColumnIndex < Columns.Count)
                {
                    // Size and score lines take their vertical start from TextStartPos.Y and their
                    // left inset from TitleStringPos.X.
                    recItemBounds = new Rectangle(e.Item.SubItems[FilesizeColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[FilesizeColumnIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance,
                       e.Item.SubItems[FilesizeColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.SubItems[FilesizeColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[FilesizeColumnIndex].Bounds.Y + AddHeight + TextStartPos.Y + TitleStringHeight + StringDistance,
                           e.Item.SubItems[FilesizeColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState) //点击之前
                        e.Graphics.DrawString(e.Item.SubItems[FilesizeColumnIndex].Text, Font,
                                 new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                        e.Graphics.DrawString(e.Item.SubItems[FilesizeColumnIndex].Text, Font,
                                 new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else
                        e.Graphics.DrawString(e.Item.SubItems[FilesizeColumnIndex].Text, Font,
                                 new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }

                if (ScoreColumnIndex < Columns.Count)
                {
                    recItemBounds = new Rectangle(e.Item.SubItems[ScoreColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[ScoreColumnIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance,
                       e.Item.SubItems[ScoreColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                        recItemBounds = new Rectangle(e.Item.SubItems[ScoreColumnIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[ScoreColumnIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance + AddHeight,
                          e.Item.SubItems[ScoreColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState)//点击之前
                        e.Graphics.DrawString(e.Item.SubItems[ScoreColumnIndex].Text, Font,
                                new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                        e.Graphics.DrawString(e.Item.SubItems[ScoreColumnIndex].Text, Font,
                                new SolidBrush(SelectedItemForeColor), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                    else
                        e.Graphics.DrawString(e.Item.SubItems[ScoreColumnIndex].Text, Font,
                                new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }


                // The extra-info text is drawn in ForeColor in every row state.
                if (AdditionalinfoIndex < Columns.Count)
                {
                    recItemBounds = new Rectangle(e.Item.SubItems[AdditionalinfoIndex].Bounds.X + TitleStringPos.X, e.Item.SubItems[AdditionalinfoIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance,
                      e.Item.SubItems[AdditionalinfoIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                    e.Graphics.DrawString(e.Item.SubItems[AdditionalinfoIndex].Text, Font,
                                new SolidBrush(ForeColor), recItemBounds, _stringFormat);
                }

                // Status icons, row buttons and the checkbox are drawn only for rows with a Tag;
                // when status icons or checkboxes are on, that Tag must be a RowTag.
                if (e.Item.Tag != null)
                {
                    if (tDrawOwnerImageList)
                    {
                        RowTag sst = (RowTag)e.Item.Tag;

                        // Icons go in the RowTag's column offset by pt, slot 0 first, each later
                        // slot placed after the earlier slots' widths and Distance gaps whether or
                        // not those icons show. Example: pt.X 5, 16-pixel icons, Distance 4: timer
                        // at 5, message at 25, ring at 45 from the column's left.
                        if (sst.ColumnIndex < Columns.Count && OwenrImageList != null && OwenrImageList.Length > 2)
                        {
                            if (sst.TimerShow)
                            {
                                recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y,
                                    OwenrImageList[0].Width, OwenrImageList[0].Height);

                                if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                                    recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight,
                                     OwenrImageList[0].Width, OwenrImageList[0].Height);
                                else if (e.ItemIndex == selectedItemIndex)
                                    recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight / 2,
                                     OwenrImageList[0].Width, OwenrImageList[0].Height);

                                e.Graphics.DrawImage(OwenrImageList[0], recItemBounds);
                            }

                            if (sst.MessageShow)
                            {
                                recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X + OwenrImageList[0].Width + sst.Distance, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y,
                                    OwenrImageList[1].Width, OwenrImageList[1].Height);

                                if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                                    recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X + OwenrImageList[0].Width + sst.Distance, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight,
                                    OwenrImageList[1].Width, OwenrImageList[1].Height);
                                else if (e.ItemIndex == selectedItemIndex)
                                    recItemBounds = new Rectangle(e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X + OwenrImageList[0].Width + sst.Distance, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight / 2,
                                     OwenrImageList[1].Width, OwenrImageList[1].Height);

                                e.Graphics.DrawImage(OwenrImageList[1], recItemBounds);
                            }

                            if (sst.RingShow)
                            {
                                int x = e.Item.SubItems[sst.ColumnIndex].Bounds.X + sst.pt.X + OwenrImageList[0].Width + 2 * sst.Distance + OwenrImageList[1].Width;
                                recItemBounds = new Rectangle(x, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y,
                                    OwenrImageList[2].Width, OwenrImageList[2].Height);

                                if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                                    recItemBounds = new Rectangle(x, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight,
                                     OwenrImageList[2].Width, OwenrImageList[2].Height);
                                else if (e.ItemIndex == selectedItemIndex)
                                    recItemBounds = new Rectangle(x, e.Item.SubItems[sst.ColumnIndex].Bounds.Y + sst.pt.Y + AddHeight / 2,
                                     OwenrImageList[2].Width, OwenrImageList[2].Height);

                                e.Graphics.DrawImage(OwenrImageList[2], recItemBounds);
                            }
                        }
                    }

                    // A 67 by 28 button 180 pixels left of the row's right edge, centred
                    // vertically: for a 40-pixel row its top is 6 pixels below the row top.
                    if (ShowDeleteImage == true && BtAtColumnIndex < Columns.Count) //uninstall layout Image
                    {
                        Font tempfont = ImageStringFont;
                        Color color = Color.White;
                        Rectangle rc = new Rectangle(0, 0, 67, 28);
                        Rectangle rect = e.Item.Bounds;
                        rc.Offset(rect.Right - 180, rect.Top + (rect.Height - rc.Height) / 2);

                        if (mouseMovein == e.ItemIndex)
                        {
                            e.Graphics.DrawImage(tDeleteImageOver, rc);
                        }
                        else
                        {
                            e.Graphics.DrawImage(tDeleteImageNormal, rc);
                        }

                        // The caption starts 15 pixels across and 8 down from the button's corner.
                        Rectangle sr = new Rectangle(rc.X + 15, rc.Y + 8, 67, 28);

                        e.Graphics.DrawString(AdbTools.StaticConstantWordage.SM_Btn_Uninstall, tempfont,
                       new SolidBrush(color), sr, _stringFormat);
                    }

                    // Shown only while the extra-info subitem is empty, so that subitem must
                    // exist; placed 80 pixels left of the right edge, 100 pixels right of the
                    // delete button.
                    if (ShowUpdateImage == true && BtAtColumnIndex < Columns.Count && e.Item.SubItems[AdditionalinfoIndex].Text == "")
                    {
                        Font tempfont = ImageStringFont;
                        Color color = Color.White;
                        Rectangle rc = new Rectangle(0, 0, 67, 28);
                        Rectangle rect = e.Item.Bounds;
                        rc.Offset(rect.Right - 80, rect.Top + (rect.Height - rc.Height) / 2);

                        if (mouseMovein == e.ItemIndex)
                        {
                            e.Graphics.DrawImage(updateImageOver, rc);
                        }
                        else
                        {
                            e.Graphics.DrawImage(updateImageNormal, rc);
                        }

                        Rectangle sr = new Rectangle(rc.X + 15, rc.Y + 8, 67, 28);

                        e.Graphics.DrawString(AdbTools.StaticConstantWordage.TM_OperateInfo_DownType_Update, tempfont,
                       new SolidBrush(color), sr, _stringFormat);
                    }

                    // The move button sits 5 pixels left of the location column's text start and
                    // is drawn only while the location text does not contain SM_Moving; otherwise
                    // the location text is drawn in Font and ForeColor without a button behind it.
                    if (ShowMoveImage == true && LocationColumnIndex < Columns.Count)
                    {
                        Font tempfont;
                        Color color;

                        if (!e.Item.SubItems[LocationColumnIndex].Text.Contains(AdbTools.StaticConstantWordage.SM_Moving))
                        {
                            Rectangle rc = new Rectangle(0, 0, 67, 28);
                            Rectangle rect = e.Item.Bounds;
                            rc.Offset(e.Item.SubItems[LocationColumnIndex].Bounds.X + TitleStringPos.X - 5, rect.Top + (rect.Height - rc.Height) / 2);


                            if (mouseMovein == e.ItemIndex)
                            {
                                e.Graphics.DrawImage(moveImageOver, rc);
                            }
                            else
                            {
                                e.Graphics.DrawImage(moveImageNormal, rc);
                            }

                            tempfont = ImageStringFont;
                            color = Color.FromArgb(98, 98, 98);
                        }
                        else
                        {
                            tempfont = Font;
                            color = ForeColor;
                        }

                        int x;

                        // A location equal to SM_Soft_Location_SD is indented 15 more pixels.
                        if (e.Item.SubItems[LocationColumnIndex].Text == AdbTools.StaticConstantWordage.SM_Soft_Location_SD)
                            x = e.Item.SubItems[LocationColumnIndex].Bounds.X + TitleStringPos.X + 15;
                        else
                            x = e.Item.SubItems[LocationColumnIndex].Bounds.X + TitleStringPos.X;

                        recItemBounds = new Rectangle(x, e.Item.SubItems[LocationColumnIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance + 2,
                       e.Item.SubItems[LocationColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                        if (SelectedIndices.Count > 0 && e.ItemIndex > selectedItemIndex && selectedItemIndex > -1)
                            recItemBounds = new Rectangle(x, e.Item.SubItems[LocationColumnIndex].Bounds.Y + TextStartPos.Y + TitleStringHeight + StringDistance + AddHeight + 2,
                          e.Item.SubItems[LocationColumnIndex].Bounds.Width - TitleStringPos.X, m_nItemHeight - TitleStringHeight - StringDistance);

                        if (MultiSelect && tDrawOwnerCheckedImage && e.Item.Tag != null && ((RowTag)e.Item.Tag).CheckBoxState) //点击之前
                            e.Graphics.DrawString(e.Item.SubItems[LocationColumnIndex].Text, tempfont,
                                  new SolidBrush(color), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                        else if (e.ItemIndex == selectedItemIndex && MultiSelect == false)
                            e.Graphics.DrawString(e.Item.SubItems[LocationColumnIndex].Text, tempfont,
                                   new SolidBrush(color), new Rectangle(recItemBounds.X, recItemBounds.Y + AddHeight / 2, recItemBounds.Width, recItemBounds.Height), _stringFormat);
                        else
                            e.Graphics.DrawString(e.Item.SubItems[LocationColumnIndex].Text, tempfont,
                                  new SolidBrush(color), recItemBounds, _stringFormat);
                    }

                    //绘制Ck选框
                    if (tDrawOwnerCheckedImage)
                    {
                        // Needs a RowTag with Checkbox set and both images assigned; the 15-pixel
                        // box sits 8 pixels in from the row's left edge, centred vertically.
                        RowTag rowTag = (RowTag)e.Item.Tag;

                        if (CheckedImage != null && UnCheckedImage != null && rowTag.Checkbox == true)
                        {
                            Rectangle rc = new Rectangle(0, 0, 15, 15);
                            Rectangle rect = e.Item.Bounds;
                            rc.Offset(rect.Left + 8, rect.Top + (rect.Height - rc.Height) / 2);

                            if (rowTag.CheckBoxState)
                            {
                                e.Graphics.DrawImage(CheckedImage, rc);
                            }
                            else
                            {
                                e.Graphics.DrawImage(UnCheckedImage, rc);
                            }
                        }
                    }
                }

                if (DrawGridline)
                {
                    // Rebuilding the color from R, G and B drops its alpha, so the line is always
                    // opaque.
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(GridLineColor.R, GridLineColor.G, GridLineColor.B)),
                        e.Item.Bounds.X, e.Item.Bounds.Y + e.Item.Bounds.Height - 1, e.Item.Bounds.X + e.Item.Bounds.Width - 1, e.Item.Bounds.Y + e.Item.Bounds.Height - 1);
                }
            }
        }

        /// <summary>
        /// Gets the current state of a checkbox.
        /// </summary>
        /// <param name="it">A Listview item whose checkbox to get.</param>
        /// <returns>True if the listview item is checked, false otherwise.</returns>
        private bool ItemIsChecked(ListViewItem it)
        {
            if (it == null)
            { return false; }

            // A Tag that is not a RowTag makes this cast throw.
            return ((RowTag)(it.Tag)).CheckBoxState;
        }

        /// <summary>
        /// Gets the current state of a checkbox.
        /// </summary>
        /// <param name="itemIndex">The index of the item in a listview whose checkbox to get.</param>
        /// <returns>True if the listview item is checked, false otherwise.</returns>
        private bool ItemIsChecked(int itemIndex)
        {
            if (Items[itemIndex] == null)
            { return false; }

            return ((RowTag)(Items[itemIndex].Tag)).CheckBoxState;
        }


        /// <summary>
        /// Tracks the row under the pointer in mouseMovein and repaints the whole control when it
        /// changes. Off every row it sets -1, raises MouseMoveEvent and repaints on each move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point PMouse = e.Location;
            ListViewItem lvi = GetItemAt(PMouse.X, PMouse.Y);

            if (lvi == null)
            {
                mouseMovein = -1;

                if (MouseMoveEvent != null)
                {
                    MouseMoveEvent();
                }

                this.Refresh();
                return;
            }

            // Rows after the first selected index are painted lower, so the probe moves 10 pixels
            // up, equal to AddHeight's initial value.
            if (SelectedIndices.Count > 0 && lvi.Index > SelectedIndices[0])
            {
                lvi = GetItemAt(PMouse.X, PMouse.Y - 10);
            }

            // When the probe finds no row, the previous hovered row is kept and nothing repaints.
            if (lvi != null && mouseMovein != lvi.Index)
            {
                mouseMovein = lvi.Index;

                if (MouseMoveEvent != null)
                {
                    MouseMoveEvent();
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// A single left press is tested against the row's buttons here. Windows raises
        /// OnMouseDown from WM_LBUTTONDOWN before the native control changes the selection; under
        /// Mono presses land on the list's inner item control and reach the list only as mouse
        /// events. Each event is raised with the ListViewItem as sender.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Packs the point as WM_LBUTTONDOWN's lParam does, Y in the high word and X in the
            // low; new Point(int) unpacks it. Example: X 30, Y 50 gives 50 << 16 | 30 = 3276830,
            // read back as Point(30, 50).
            System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(Handle, WM_LBUTTONDOWN, IntPtr.Zero, (IntPtr)((e.Y << 16) | e.X));
            // Only single left presses go on; double clicks and other buttons stop here.
            if (e.Button != MouseButtons.Left || e.Clicks != 1)
                return;

            if (ShowDeleteImage)
            {
                Point msLocation = new Point(m.LParam.ToInt32());

                ListViewItem lvi = GetItemAt(msLocation.X, msLocation.Y);

                if (lvi != null)
                {
                    // A 68 by 25 box 180 pixels left of the row's right edge, centred vertically.
                    // Example: right 600, top 40, height 40: x 420 to 487, y 47 to 71.
                    Rectangle rc = new Rectangle(0, 0, 68, 25);
                    Rectangle rect = lvi.Bounds;
                    //修改删除选项的 x
                    rc.Offset(rect.Right - 180, rect.Top + (rect.Height - rc.Height) / 2);
                    if (rc.Contains(msLocation))
                    {
                        if (DeleteEvent != null)
                            DeleteEvent(lvi, new EventArgs());
                    }
                }
            }

            //判断点的是哪个图片
            if (ShowUpdateImage)
            {
                Point msLocation = new Point(m.LParam.ToInt32());

                ListViewItem lvi = GetItemAt(msLocation.X, msLocation.Y);

                if (lvi != null)
                {
                    Rectangle rc = new Rectangle(0, 0, 68, 25);
                    Rectangle rect = lvi.Bounds;
                    // Same box 80 pixels left of the right edge: x 520 to 587 for a right edge of
                    // 600.
                    rc.Offset(rect.Right - 80, rect.Top + (rect.Height - rc.Height) / 2);
                    if (rc.Contains(msLocation))
                    {
                        if (UpdateEvent != null)
                            UpdateEvent(lvi, new EventArgs());
                    }
                }
            }

            if (ShowMoveImage)
            {
                Point msLocation = new Point(m.LParam.ToInt32());

                ListViewItem lvi = GetItemAt(msLocation.X, msLocation.Y);

                if (lvi != null)
                {
                    Rectangle rc = new Rectangle(0, 0, 68, 25);
                    Rectangle rect = lvi.Bounds;
                    // Box starts 5 pixels left of the location column's text start, as the move
                    // button is painted.
                    rc.Offset(lvi.SubItems[LocationColumnIndex].Bounds.X + TitleStringPos.X - 5, rect.Top + (rect.Height - rc.Height) / 2);
                    if (rc.Contains(msLocation))
                    {
                        if (MoveEvent != null)
                            MoveEvent(lvi, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 注释行样式，你同样可以预习base.WndProc()方法（前提知道使用Spy++预习参数概念）
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // Every case breaks out to base.WndProc, so no message is swallowed.
                case WM_PAINT:
                    //修改item尺寸
                    try
                    {
                        // Before each Details-view paint, buttons and embedded controls are moved
                        // to their rows' painted positions, so they follow scrolling, selection
                        // and AddHeight. Any exception while placing them is ignored and painting
                        // still proceeds.
                        if (View == View.Details)
                        {
                            for (int i = 0; i < Buttons.Count; ++i)
                            {

                                Rectangle rectItem = getBtBounds(i);

                                ((Button)Buttons[i]).Bounds = rectItem;

                            }

                            foreach (EmbeddedControl ec in _embeddedControls)
                            {
                                Rectangle rectItem = getControlBounds(ec.Row, ec.Column, ec.Control);

                                ec.Control.Bounds = rectItem;

                            }
                        }
                    }
                    catch 
                    {

                    }

                    // Every Details-view paint message forces a full garbage collection.
                    if (View == View.Details)
                        GC.Collect();

                    break;

                case WM_VSCROLL:
                    // Scrolling would leave the box over the wrong row, so it is hidden; its text
                    // is not committed here.
                    if (tEnableEdit)
                        EditText.Visible = false;

                    break;

                case WM_MEASUREITEM_REFLECT:
                    // Sets the measured height, then still falls through to base.WndProc below.
                    WmReflectMeasureItem(ref m);

                    break;

                default:
                    break;

            }

            // Runs for every message, before the base procedure, with bar 0 and show false.
            NewControls.Win32.ShowScrollBar(this.Handle, 0, false);
            base.WndProc(ref m);
        }

        /// <summary>
        /// 设置控件的显示及隐藏。
        /// </summary>
        /// <param name="visible">bool型，是否显示控件</param>
        public void SetControlsVisible(bool visible)
        {
            // Records with a null control are skipped.
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Control != null)
                {
                    ec.Control.Visible = visible;
                }
            }
        }

        /// <summary>
        /// 设置控件的显示及隐藏。
        /// </summary>
        /// <param name="row">ListViewItem（行）的索引</param>
        /// <param name="visible">bool型，是否显示控件</param>
        public void SetControlsVisible(int row, bool visible)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Control != null && ec.Row == row)
                {
                    ec.Control.Visible = visible;
                }
            }
        }

        /// <summary>
        /// 设置控件的显示及隐藏。
        /// </summary>
        /// <param name="row">ListViewItem（行）的索引</param>
        /// <param name="col">ListViewSubItem（列）的索引</param>
        /// <param name="visible">bool型，是否显示控件</param>
        public void SetControlsVisible(int row, int col, bool visible)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Control != null && ec.Row == row
                &&
                 ec.Column == col)
                {
                    ec.Control.Visible = visible;
                }
            }
            // Mono stacks a control shown after the list has its handle under the list's own
            // item area; laying the list out again puts the shown controls back on top.
            if (visible)
            {
                BeginUpdate();
                EndUpdate();
            }
        }

        public void SetBackgroundColorPaint(bool backgroundColorPaint)
        {
            BackgroundColorPaint = backgroundColorPaint;
        }

        /// <summary>
        /// 获取Ck位置（指定列)
        /// </summary>
        private Rectangle getCkBounds(int itemindex)
        {
            // A 13 by 13 box in CkAtColumnIndex offset by CkStartPos, AddHeight lower for rows
            // after the selected one; an out-of-range row or column gives an empty rectangle.
            int row = itemindex;
            if (row < Items.Count)
            {
                if (Items[row] != null)
                {
                    if (CkAtColumnIndex < Items[row].SubItems.Count)
                    {
                        if (SelectedIndices.Count > 0 && itemindex > selectedItemIndex && selectedItemIndex > -1)
                        {
                            Rectangle rect1 = Items[row].SubItems[CkAtColumnIndex].Bounds;
                            return new Rectangle(rect1.X + CkStartPos.X, Items[row].SubItems[CkAtColumnIndex].Bounds.Y + AddHeight + CkStartPos.Y, 13, 13);
                        }
                        else
                        {
                            Rectangle rect = Items[row].SubItems[CkAtColumnIndex].Bounds;
                            return new Rectangle(rect.X + CkStartPos.X, Items[row].SubItems[CkAtColumnIndex].Bounds.Y + CkStartPos.Y, 13, 13);
                        }

                    }
                }
            }

            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// 获取Bt位置（指定列)
        /// </summary>
        private Rectangle getBtBounds(int itemindex)
        {
            // Button box for row itemindex in BtAtColumnIndex: inset by BtStartPos, ButtonHeight
            // tall, the column's width less the inset, AddHeight lower after the selected row.
            // Example: column at x 300 width 100, BtStartPos (5, 5), row top 80: (305, 85, 95,
            // 23). A button with no row gets an empty rectangle and collapses to zero size.
            int row = itemindex;
            if (row < Items.Count)
            {
                if (Items[row] != null)
                {
                    if (BtAtColumnIndex < Items[row].SubItems.Count)
                    {
                        if (SelectedIndices.Count > 0 && itemindex > selectedItemIndex && selectedItemIndex > -1)
                        {
                            Rectangle rect = Items[row].SubItems[BtAtColumnIndex].Bounds;
                            return new Rectangle(rect.X + BtStartPos.X, Items[row].SubItems[BtAtColumnIndex].Bounds.Y + BtStartPos.Y + AddHeight, Items[row].SubItems[BtAtColumnIndex].Bounds.Width - BtStartPos.X, ButtonHeight);

                        }
                        else
                        {
                            Rectangle rect = Items[row].SubItems[BtAtColumnIndex].Bounds;
                            return new Rectangle(rect.X + BtStartPos.X, Items[row].SubItems[BtAtColumnIndex].Bounds.Y + BtStartPos.Y, Items[row].SubItems[BtAtColumnIndex].Bounds.Width - BtStartPos.X, ButtonHeight);
                        }
                    }
                }
            }

            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// 获取comtrol位置
        /// </summary>
        private Rectangle getControlBounds(int row, int col, Control c)
        {
            // Puts a control at its cell's corner plus BtStartPos, keeping the control's own size;
            // rows after the selected one go AddHeight lower.
            int proitem = row;
            if (proitem < Items.Count)
            {
                if (Items[proitem] != null)
                {
                    if (col < Items[proitem].SubItems.Count)
                    {
                        if (SelectedIndices.Count > 0 && row > selectedItemIndex && selectedItemIndex > -1)
                        {
                            Rectangle rect = Items[proitem].SubItems[col].Bounds;
                            return new Rectangle(rect.X + BtStartPos.X, Items[proitem].SubItems[col].Bounds.Y + BtStartPos.Y + AddHeight, c.Width, c.Height);

                        }
                        else
                        {
                            Rectangle rect = Items[proitem].SubItems[col].Bounds;
                            return new Rectangle(rect.X + BtStartPos.X, Items[proitem].SubItems[col].Bounds.Y + BtStartPos.Y, c.Width, c.Height);
                        }
                    }
                }
            }

            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// One hosted control: its cell, the item it was added for, and the dock value, which only
        /// GetEmbeddedControl(col, row, dock) compares. Row is renumbered when rows are removed;
        /// Item keeps the original item object.
        /// </summary>
        private struct EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
            public ListViewItem Item;//在按钮点击事件中查询点击按钮的信息和刷新列白喔小参数
        }

        /// <summary>
        /// Field order follows the Win32 MEASUREITEMSTRUCT so GetLParam and StructureToPtr read and
        /// write the native block in place.
        /// </summary>
        private struct MEASUREITEMSTRUCT
        {
            public int CtlType;
            public int CtlID;
            public int itemID;
            public int itemWidth;
            public int itemHeight;
            public IntPtr itemData;
        }

        public delegate void BtClick(object sender, EventArgs e);

        /// <summary>
        /// Adds the control with DockStyle.Fill.
        /// </summary>
        public void AddEmbeddedControl(Control c, int col, int row)
        {
            AddEmbeddedControl(c, col, row, DockStyle.Fill);
        }

        /// <summary>
        /// Throws for a null control or a cell past the last column or row. The control starts
        /// hidden until shown per row or by the View setter, gets the shared click handler that
        /// selects its row, and is reported through controlClickHandle before joining Controls.
        /// </summary>
        public void AddEmbeddedControl(Control c, int col, int row, DockStyle dock)
        {
            //真正添加函数
            if (c == null)
            {
                throw new ArgumentNullException();
            }

            if (col >= Columns.Count || row >= Items.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            EmbeddedControl ec;
            ec.Control = c;
            ec.Column = col;
            ec.Row = row;
            ec.Dock = dock;
            ec.Item = Items[row];
            _embeddedControls.Add(ec);
            c.Visible = false;
            c.Click += new EventHandler(_embeddedControl_Click);

            if (controlClickHandle != null)
            {
                controlClickHandle(this, c);
            }

            Controls.Add(c);
        }

        /// <summary>
        /// Buttons are matched to rows by position, so the button for row i must be the i-th one
        /// added. This overload hooks c_Click so a click selects that row.
        /// </summary>
        public void addButtons(Button c)
        {
            if (c == null)
            {
                throw new ArgumentNullException();
            }

            Buttons.Add(c);
            Controls.Add(c);

            c.Click += new EventHandler(c_Click);
        }

        //清除Item
        public void ItemClear()
        {
            // Clears pictures, rows, buttons and control records, then every child control,
            // including the buttons and embedded controls.
            if (LargeImageList != null)
                LargeImageList.Images.Clear();

            if (Items != null)
                Items.Clear();

            if (Buttons != null)
                Buttons.Clear();

            if (_embeddedControls != null)
                _embeddedControls.Clear();

            // The rename box is the list's own control, not a row's: it is put back.
            if (Controls != null)
            {
                Controls.Clear();
                Controls.Add(EditText);
            }
        }

        //添加指定列索引按钮
        public void addButtons(Button c, int columnIndex)
        {
            if (c == null)
            {
                throw new ArgumentNullException();
            }

            Buttons.Add(c);
            Controls.Add(c);

            // An out-of-range column falls back to 6, and the column applies to every button, not
            // only this one. This overload attaches no click handler.
            if (columnIndex < 0 || columnIndex >= Columns.Count)
            {
                columnIndex = 6;
            }

            SetBtAtColumnIndex(columnIndex);
        }

        /// <summary>
        /// Finds the clicked button's index, makes that row the only selection and the hovered row,
        /// and redraws the rows above and below so their highlight and shift update.
        /// </summary>
        private void c_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Buttons.Count; ++i)
            {
                if (Buttons[i] == (Button)sender)
                {
                    SelectedItems.Clear();
                    Items[i].Selected = true;
                    mouseMovein = i;
                    if (mouseMovein - 1 >= 0)
                        this.RedrawItems(mouseMovein - 1, mouseMovein - 1, false);
                    if (mouseMovein + 1 < Items.Count)
                        this.RedrawItems(mouseMovein + 1, mouseMovein + 1, false);
                }
            }
        }

        public void addCheckboxs(CheckBox c)
        {
        }

        public void checkbox_Click(object sender, EventArgs e)
        {
        }

        public void addCheckboxs(CheckBox c, int columnIndex)
        {
        }

        /// <summary>
        /// Every item's Tag must be a RowTag; each is copied, set and written back, then the
        /// control repaints.
        /// </summary>
        public void checkedAllCheckBoxs(bool check)
        {
            foreach (ListViewItem lvi in Items)
            {
                GarviLin.ListViewPr.RowTag str = (GarviLin.ListViewPr.RowTag)lvi.Tag;
                str.CheckBoxState = check;
                lvi.Tag = str;
            }

            this.Refresh();
        }

        /// <summary>
        /// Removes the first record for c, unhooks its click handler and drops it from Controls;
        /// throws when c is not hosted. Other records keep their row numbers.
        /// </summary>
        public void RemoveEmbeddedControl(Control c)
        {
            if (c == null)
            {
                throw new ArgumentNullException();
            }

            for (int i = 0; i < _embeddedControls.Count; i++)
            {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[i];
                if (ec.Control == c)
                {
                    c.Click -= new EventHandler(_embeddedControl_Click);
                    Controls.Remove(c);
                    // ArrayList.Remove compares the boxed structs field by field, so it drops the
                    // first record equal to ec, which is the one just found.
                    _embeddedControls.Remove(ec);
                    return;
                }
            }

            throw new Exception("Control not found!");
        }

        /// <summary>
        /// Removes a row and its embedded controls, then renumbers later controls down by one; an
        /// out-of-range row is ignored. Buttons and LargeImageList are not touched here, while
        /// RemoveItemByIndex also removes the row's button and picture.
        /// </summary>
        public void RemoveItem(int row)
        {
            if (row < 0 || row >= Items.Count)
            {
                return;
            }
            // Two passes, each removing the first remaining control of the row, so at most two
            // controls per row are removed.
            for (int i = 0, pro = 2; i < pro; i++)
            {
                for (int j = 0; j < _embeddedControls.Count; j++)
                {
                    EmbeddedControl ec = (EmbeddedControl)_embeddedControls[j];
                    if (ec.Row == row)
                    {
                        ec.Control.Click -= new EventHandler(_embeddedControl_Click);
                        Controls.Remove(ec.Control);
                        _embeddedControls.Remove(ec);
                        break;
                    }
                }
            }
            // Records are structs, so each renumbered copy is stored back at its index.
            for (int j = 0; j < _embeddedControls.Count; j++)
            {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[j];
                if (ec.Row > row)
                {
                    ec.Row = ec.Row - 1;
                    _embeddedControls[j] = ec;
                }
            }
            Items.RemoveAt(row);
        }

        /// <summary>
        /// First control whose row, column and dock all match, or null.
        /// </summary>
        public Control GetEmbeddedControl(int col, int row, DockStyle dock)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Row == row && ec.Column == col && ec.Dock == dock)
                {
                    return ec.Control;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the item object stored when the control was added, so it still finds the control
        /// after its row number changes.
        /// </summary>
        public Control GetEmbeddedControl(ListViewItem lve)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Item == lve)
                {
                    return ec.Control;
                }
            }

            return null;
        }

        /// <summary>
        /// First control added for the row, or null; painting uses this to recolor or retile the
        /// row's control.
        /// </summary>
        public Control GetEmbeddedControl(int row)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Row == row)
                {
                    return ec.Control;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when the control is not hosted.
        /// </summary>
        public int GetRowByControl(Control c)
        {
            if (c == null)
            {
                throw new ArgumentNullException();
            }

            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Control == c)
                {
                    return ec.Row;
                }
            }

            return -1;
        }

        /// <summary>
        /// Exposes the same list as Buttons; setting it replaces the list WndProc lays out and
        /// c_Click searches.
        /// </summary>
        public ArrayList Bts
        {
            get { return Buttons; }
            set { Buttons = value; }
        }

        /// <summary>
        /// Same selection behaviour as c_Click, with the row taken from the clicked control's
        /// record.
        /// </summary>
        private void _embeddedControl_Click(object sender, EventArgs e)
        {
            foreach (EmbeddedControl ec in _embeddedControls)
            {
                if (ec.Control == (Control)sender)
                {
                    SelectedItems.Clear();
                    Items[ec.Row].Selected = true;
                    mouseMovein = ec.Row;
                    if (mouseMovein - 1 >= 0)
                        this.RedrawItems(mouseMovein - 1, mouseMovein - 1, false);
                    if (mouseMovein + 1 < Items.Count)
                        this.RedrawItems(mouseMovein + 1, mouseMovein + 1, false);
                }
            }
        }

        /// <summary>
        /// WmReflectMeasureItem.
        /// </summary>
        private void WmReflectMeasureItem(ref Message m)
        {
            // Reads the native struct from lParam, sets itemHeight to m_nItemHeight and writes it
            // back over the same memory; Result 1 tells the sender the item was measured.
            MEASUREITEMSTRUCT mi = (MEASUREITEMSTRUCT)m.GetLParam(typeof(MEASUREITEMSTRUCT));

            mi.itemHeight = m_nItemHeight;
            Marshal.StructureToPtr(mi, m.LParam, true);
            m.Result = (IntPtr)1;
        }

        /// <summary>
        /// Stretches one column to fill the width once the control exists, by the same rules as
        /// OnSizeChanged, but only when the detail column exists.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (Columns.Count > 0 && Columns.Count > DeprtDetailColumnIndex)
            {
                int width = 4;

                if (Items.Count * m_nItemHeight > Height)
                    width = 21;

                if (Columns.Count > 0 && Columns.Count > ChangeWidthColumnIndex)
                {

                    if (ChangeWidthColumnIndex == DeprtDetailColumnIndex || TitleColumnIndex == ChangeWidthColumnIndex)
                    {
                        for (int i = 0; i < Columns.Count; ++i)
                        {
                            if (i != DeprtDetailColumnIndex && i != TitleColumnIndex)
                                width += Columns[i].Width;
                        }

                        if (Width - width > MinWidthchanged + Columns[TitleColumnIndex].Width)
                            Columns[DeprtDetailColumnIndex].Width = Width - width - Columns[TitleColumnIndex].Width;
                        else
                            Columns[DeprtDetailColumnIndex].Width = MinWidthchanged;
                    }
                    else
                    {
                        for (int i = 0; i < Columns.Count; ++i)
                        {
                            if (i != ChangeWidthColumnIndex)
                                width += Columns[i].Width;
                        }

                        if (Width - width > MinWidthchanged)
                            Columns[ChangeWidthColumnIndex].Width = Width - width;
                        else
                            Columns[ChangeWidthColumnIndex].Width = MinWidthchanged;
                    }

                    Refresh();
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // 4 pixels are reserved, or 21 when the rows overflow and a vertical scroll bar takes
            // space. Example: 10 rows of 40 in a 300-pixel control: 400 > 300, so 21.
            int width = 4;

            if (Items.Count * m_nItemHeight > Height)
                width = 21;

            if (Columns.Count > 0 && Columns.Count > ChangeWidthColumnIndex)
            {
                // Title or detail chosen: the detail column gets what the title leaves. Example:
                // Width 500, widths 30, 50, 100, 80, 60, title 2, detail 3: 4 + 30 + 50 + 60 =
                // 144, and 356 > 20 + 100, so column 3 becomes 356 - 100 = 256.
                if (ChangeWidthColumnIndex == DeprtDetailColumnIndex || TitleColumnIndex == ChangeWidthColumnIndex)
                {
                    for (int i = 0; i < Columns.Count; ++i)
                    {
                        if (i != DeprtDetailColumnIndex && i != TitleColumnIndex)
                            width += Columns[i].Width;
                    }

                    if (Width - width > MinWidthchanged + Columns[TitleColumnIndex].Width)
                        Columns[DeprtDetailColumnIndex].Width = Width - width - Columns[TitleColumnIndex].Width;
                    else
                        Columns[DeprtDetailColumnIndex].Width = MinWidthchanged;
                }
                else
                {
                    // Any other column gets all the width the others leave. Example: Width 500,
                    // other columns summing to 300: 500 - 304 = 196; a result not above
                    // MinWidthchanged is replaced by MinWidthchanged.
                    for (int i = 0; i < Columns.Count; ++i)
                    {
                        if (i != ChangeWidthColumnIndex)
                            width += Columns[i].Width;
                    }

                    if (Width - width > MinWidthchanged)
                        Columns[ChangeWidthColumnIndex].Width = Width - width;
                    else
                        Columns[ChangeWidthColumnIndex].Width = MinWidthchanged;
                }

                Refresh();
            }
        }

        /// <summary>
        /// 根据index删除相应的Item
        /// </summary>
        public bool RemoveItemByIndex(int itemindex)
        {
            // Removes the row with all its embedded controls, its button and its picture so the
            // positional lists stay aligned with rows, then renumbers later controls and repaints.
            // Returns false for an index past the end.
            if (itemindex >= Items.Count)
                return false;

            for (int j = 0; j < _embeddedControls.Count; j++)
            {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[j];

                if (ec.Row == itemindex)
                {
                    //重点句战，操作控件的绑定事件需要还原
                    ec.Control.Click -= new EventHandler(_embeddedControl_Click);

                    //重点，删除子控件
                    Controls.Remove(ec.Control);

                    //重点，删除索引表
                    _embeddedControls.Remove(ec);
                    // Steps back so the record that slid into this index is checked too.
                    j--;
                }
            }

            for (int j = 0; j < _embeddedControls.Count; j++)
            {
                EmbeddedControl ec = (EmbeddedControl)_embeddedControls[j];

                if (ec.Row > itemindex)
                {
                    ec.Row = ec.Row - 1;

                    //重点，刷新重组行索引
                    _embeddedControls[j] = ec;
                }
            }

            // Buttons[i] is row i's button, so removing it keeps later buttons with their rows.
            if (Buttons.Count > itemindex && Buttons[itemindex] != null)
            {
                Controls.Remove((Button)Buttons[itemindex]);

                Buttons.RemoveAt(itemindex);
            }

            // Pictures are read by row index, so removing this one keeps later pictures with their
            // rows.
            if (LargeImageList.Images.Count > itemindex && LargeImageList.Images[itemindex] != null)
            {
                LargeImageList.Images.RemoveAt(itemindex);
            }

            Items.RemoveAt(itemindex);

            Refresh();

            return true;
        }

        /// <summary>
        /// Resizes the control to fit its rows while there are at most three, then raises ResetPos.
        /// Example: 2 rows of 40 give a height of 84. It returns early with more than three rows,
        /// with one row after an add, or with none after a removal.
        /// </summary>
        private void RestCtrlPos(bool Is_Add)
        {
            if ((Items.Count == 1 && Is_Add) || Items.Count > 3 || (Items.Count == 0 && !Is_Add))
                return;

            int n_top = Items.Count;

            Height = m_nItemHeight * (n_top) + 4;

            if (ResetPos != null)
            {
                EventArgs e = new EventArgs();
                ResetPos(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {

            // The designer container is disposed only on an explicit Dispose, and only when it
            // exists.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Created only by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
