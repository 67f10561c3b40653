/*
 * Paints an owner-drawn tree in which every visible node is built from skin images: a row
 * background in three slices (left cap, tiled middle, right cap), a plus or minus glyph for nodes
 * with children, a folder icon below root level, and the node text. The skin images are assigned
 * through the Skin properties, and OnDrawNode copies them into bitmap fields on each call after
 * DisposeTemps releases the copies from the previous call, so all of them must be assigned before
 * the tree first paints. OnMouseDown sets Checked on a newly clicked node and selects it.
 * OnDrawNode reads that Checked flag to choose the pressed skin when the node is hovered.
 * Recursive helpers push an image index or a text colour down the node tree, and SetTreeFontColor
 * also sets the colour of the brush used for unselected text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace NewControls
{
    public class TreeViewWithPaint:TreeView
    {
        #region Fileds
        private Bitmap internalBitmap;
        private Graphics internalGraphics;
        /// <summary>
        /// sltemp, oltemp and dltemp hold copies of the left selected, over and down images. The
        /// smtemp/omtemp/dmtemp and srtemp/ortemp/drtemp fields below hold the middle and right
        /// slices in the same order. OnDrawNode rebuilds all of them on every call.
        /// </summary>
        private Bitmap sltemp;
        private Bitmap oltemp;
        private Bitmap dltemp;
        private Bitmap smtemp;
        private Bitmap omtemp;
	    private Bitmap dmtemp;
	    private Bitmap srtemp;
	    private Bitmap	ortemp;
	    private Bitmap drtemp;

        /// <summary>
        /// Copies of the folder, plus and minus images. On these three copies only, white pixels
        /// are made transparent, so a white backdrop in those images lets the row skin show
        /// through.
        /// </summary>
        private Bitmap ftemp;
        private Bitmap ptemp;
        private Bitmap mtemp;
        private Bitmap temp;
        /// <summary>
        /// bh paints unselected node text and is built from FontColor on each paint. selectbh
        /// paints selected node text in a fixed dark grey (71,71,71), so SetTreeFontColor does not
        /// change how selected text looks.
        /// </summary>
        private Brush bh;
        private Brush selectbh;
        /// <summary>
        /// Backing fields for the Skin properties. OnDrawNode reads them only through those
        /// properties.
        /// </summary>
        protected Image tBackGroundImage;
        protected Image tPlusImage;
        protected Image tMinusImage;
        protected Image tLeftSelectedImage;
        protected Image tMidSelectedImage;
        protected Image tRightSelectedImage;
        protected Image tLeftOverImage;
        protected Image tMidOverImage;
        protected Image tRightOverImage;
        protected Image tLeftDownImage;
        protected Image tMidDownImage;
        protected Image tRightDownImage;
        protected Image tFolderImage;
      
        /// <summary>
        /// The node that OnMouseDown last marked. A click on that same node skips setting Checked
        /// and the forced Update, but the node is still selected.
        /// </summary>
        protected TreeNode preNode;
        /// <summary>
        /// Shared text layout for every DrawString call in OnDrawNode. The constructor configures
        /// it once.
        /// </summary>
        protected StringFormat _stringFormat;

        #endregion
        #region private consts
        /// <summary>
        /// Subtracted once per node level when offX places the left edge of a row's skin, so deeper
        /// nodes have their skin pulled further left.
        /// </summary>
        private const int treePaddingLen = 19;
        private const int ImagePaddingLen = 17;
        
        /// <summary>
        /// Win32 message and window-style identifiers. WndProc passes every message straight to the
        /// base handler.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int WM_PRINTCLIENT = 0x0318;
        private const int WM_ERASEBKGND = 0x14;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WS_VSCROLL = 0x00200000;
        private const int WS_HSCROLL = 0x00100000;
        private const int GWL_STYLE = -16;
        private const int WM_NCCALCSIZE = 0x83;
        #endregion
        #region public properties
        public IntPtr Hwnd { get; set; }
        /// <summary>
        /// Each Skin property only stores or returns its field. Setting one does not repaint the
        /// control, so a new image appears at the next paint.
        /// </summary>
        [Category("Skin")]
        [Description("BackGroundImage")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image BackGroundImage
        {
            get { return this.tBackGroundImage; }
            set { this.tBackGroundImage = value; }
        }

        [Category("Skin")]
        [Description("ImagePlus")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImagePlus
        {
            get { return this.tPlusImage; }
            set { this.tPlusImage = value; }
        }

        [Category("Skin")]
        [Description("ImageMinus")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageMinus
        {
            get { return this.tMinusImage;}
            set { this.tMinusImage = value; }
        }

        [Category("Skin")]
        [Description("ImageOver")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image LeftImageOver
        {
            get { return this.tLeftOverImage; }
            set { this.tLeftOverImage = value; }
        }

        [Category("Skin")]
        [Description("ImageOver")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image MidImageOver
        {
            get { return this.tMidOverImage; }
            set { this.tMidOverImage = value; }
        }

        [Category("Skin")]
        [Description("ImageOver")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image RightImageOver
        {
            get { return this.tRightOverImage; }
            set { this.tRightOverImage = value; }
        }

        [Category("Skin")]
        [Description("ImageDown")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image LeftImageDown
        {
            get { return this.tLeftDownImage; }
            set { this.tLeftDownImage = value; }
        }

        [Category("Skin")]
        [Description("ImageDown")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image MidImageDown
        {
            get { return this.tMidDownImage; }
            set { this.tMidDownImage = value; }
        }
        [Category("Skin")]
        [Description("ImageDown")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image RightImageDown
        {
            get { return this.tRightDownImage; }
            set { this.tRightDownImage = value; }
        }
      
        [Category("Skin")]
        [Description("ImageSelcected")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image LeftImageSelcected
        {
            get { return this.tLeftSelectedImage; }
            set { this.tLeftSelectedImage = value; }
        }

        [Category("Skin")]
        [Description("ImageSelcected")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image MidImageSelcected
        {
            get { return this.tMidSelectedImage;}
            set { this.tMidSelectedImage = value; }
            
        }
        [Category("Skin")]
        [Description("ImageSelcected")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image RightImageSelcected
        {
            get { return this.tRightSelectedImage; }
            set { this.tRightSelectedImage = value; }
        }

        [Category("Skin")]
        [Description("ImageFolder")]
        [Browsable(true)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ImageFolder
        {
            get { return this.tFolderImage; }
            set { this.tFolderImage = value; }
        }

        /// <summary>
        /// This auto-property stores its own value and does not call the base accessor. It is
        /// hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public override Point AutoScrollOffset {get;set;}
	
		/// <summary>
		/// Hides the inherited MouseWheel event. OnMouseWheel raises it after the base handling, so
		/// only handlers attached through a TreeViewWithPaint reference receive it here.
		/// </summary>
		[Category("Behavior"), Description("Is raised, when the MouseWheel was scrolled.")]
		[Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
		public new event MouseEventHandler MouseWheel;
        /// <summary>
        /// Re-exposes the inherited Paint event with designer and editor visibility attributes.
        /// Handlers are added to and removed from base.Paint, so this type stores no handlers of
        /// its own.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public new event PaintEventHandler Paint
        {
            add
            {
                base.Paint += value;
            }
            remove
            {
                base.Paint -= value;
            }
        }
        #endregion
        #region protected provate properties
        /// <summary>
        /// Colour of the bh brush used for unselected text. It defaults to Snow until
        /// SetTreeFontColor replaces it.
        /// </summary>
        protected Color FontColor = System.Drawing.Color.Snow;
        private int nodelevel = 3;
        private bool isFirst = true;
        #endregion
        #region constructors
        public TreeViewWithPaint()
        {
            this.CheckBoxes = false;
            // Connecting lines are off because OwnerDrawAll below leaves all node painting to
            // OnDrawNode, which draws no lines between nodes.
            this.ShowLines = false;
            // OnDrawNode draws the over and down skins only when the node state includes
            // TreeNodeStates.Hot, and that flag comes from hot tracking.
            this.HotTracking = true;
            this.ShowPlusMinus = true;
            this.FullRowSelect = true;
            this.BackColor = Color.FromArgb(0xf3, 0xf3, 0xf5);//243,243,245
            // With OwnerDrawAll, OnDrawNode paints each node completely: background, glyph, icon
            // and text.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            
            // Text is kept on one line (NoWrap) and trimmed at a word boundary with an ellipsis
            // when it does not fit the text rectangle.
            this._stringFormat =
            new StringFormat();
            this._stringFormat.Alignment =StringAlignment.Near;
            this._stringFormat.FormatFlags = StringFormatFlags.NoWrap;
            this._stringFormat.Trimming = StringTrimming.EllipsisWord;
        }

        #endregion
        #region public methods

        /// <summary>
        /// Sets the default image index and selected image index to the image count, one past the
        /// last image. With 5 images both become 5, while the valid indices run from 0 to 4.
        /// Nothing happens when no ImageList is attached.
        /// </summary>
        public void InvalidateDefaultImageIndex()
        {
            if (this.ImageList != null)
            {

                this.ImageIndex = this.ImageList.Images.Count;
                this.SelectedImageIndex = this.ImageList.Images.Count;
            }
        }
        /// <summary>
        /// This starts from each root node but never changes the roots themselves. It sets the image
        /// of every node whose level is at least the given level (see SetNodeImageIndexRecursive).
        /// </summary>
        public void SetNodeImageIndex(int level, int imageIndex)
        {
            foreach (TreeNode tnNodeCollection in this.Nodes)
                SetNodeImageIndexRecursive(level, imageIndex, tnNodeCollection);
        }
        /// <summary>
        /// Stores the colour both as the control's ForeColor and as FontColor. FontColor is what
        /// OnDrawNode uses for unselected text. The recursive helper then sets ForeColor on every
        /// node in the tree.
        /// </summary>
        public void SetTreeFontColor(System.Drawing.Color clr)
        {
            this.ForeColor = clr;
            this.FontColor = clr;

            foreach (TreeNode tnNodeCollection in this.Nodes)
                SetTreeFontColorRecursive(clr, tnNodeCollection);
        }
        /// <summary>
        /// ItemHeight sets node.Bounds.Height, which OnDrawNode uses to centre the glyph, folder
        /// icon and text vertically.
        /// </summary>
        public void SetItemHeight(int height)
        {
            this.ItemHeight = height;
        }
        #endregion
        #region overriden-events

        /// <summary>
        /// Picks one of three looks for each node. Selected nodes always get the selected skin.
        /// Unselected nodes get a skin only when hovered: the down skin if the node is Checked,
        /// otherwise the over skin. Nodes with children also get a plus or minus glyph, and nodes
        /// below the root level also get a folder icon. Unselected, non-hovered root nodes get a
        /// grey separator line.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Graphics g = e.Graphics;
            TreeNode node = e.Node;
            TreeNodeStates state = e.State;

            // Nodes that are not visible paint nothing at all, and no temporary bitmaps are
            // created for them.
            if (node.IsVisible)
            {
                // Vertical offset that centres the minus image inside the row. With a row 24 px
                // high and an image 16 px high it is (24-16)/2 = 4. Math.Abs keeps the result
                // positive when the image is taller than the row: 30 against 24 gives 3.
                int imageOffy = Math.Abs(node.Bounds.Height - this.ImageMinus.Height) / 2;
                int sigalWid = Math.Abs(this.ImageMinus.Width);
                int folderOffy = Math.Abs(node.Bounds.Height - this.ImageFolder.Height) / 2;
                int plusImageWid = Math.Abs(this.ImageFolder.Width + 5);
                // The text offset is worked out the same way from the font height and is added to
                // the top of both text rectangles.
                int strOffy = Math.Abs(node.Bounds.Height - this.Font.Height) / 2;

                // New bitmaps and brushes are created on every node paint; the ones from the
                // previous call are disposed first. Every skin image used here must be set.
                DisposeTemps();
                // Each image is copied into a new Bitmap so that MakeTransparent below changes
                // only these copies and not the images held by the Skin properties.
                ptemp = new Bitmap(ImagePlus, ImagePlus.Size);
                mtemp = new Bitmap(ImageMinus, ImageMinus.Size);
                ftemp = new Bitmap(ImageFolder, ImageFolder.Size);
                sltemp = new Bitmap(LeftImageSelcected, LeftImageSelcected.Size);
                oltemp = new Bitmap(LeftImageOver, LeftImageOver.Size);
                dltemp = new Bitmap(LeftImageDown, LeftImageDown.Size);
                smtemp = new Bitmap(MidImageSelcected, MidImageSelcected.Size);
                omtemp = new Bitmap(MidImageOver, MidImageOver.Size);
                dmtemp = new Bitmap(MidImageDown, MidImageDown.Size);
                srtemp = new Bitmap(RightImageSelcected, RightImageSelcected.Size);
                ortemp = new Bitmap(RightImageOver, RightImageOver.Size);
                drtemp = new Bitmap(RightImageDown, RightImageDown.Size);
                bh = new SolidBrush(FontColor);
                selectbh = new SolidBrush(Color.FromArgb(71, 71, 71));
                ptemp.MakeTransparent(Color.White);
                mtemp.MakeTransparent(Color.White);
                ftemp.MakeTransparent(Color.White);

                Font font = this.Font;
                
                // Left edge of the row skin. For a level-1 node with Bounds.Left 60: 60 - 1*19 -
                // 35 = 6. For a root node at Bounds.Left 40: 40 - 0 - 35 = 5.
                int offX = node.Bounds.Left - node.Level * treePaddingLen - 35;
                // The plus/minus glyph is drawn 30 px left of the node's text bounds. The folder
                // icon goes right after it, at offStringX + sigalWid.
                int offStringX = node.Bounds.Left - 30;
                // rc starts 10 px left of the node bounds and is used for root nodes, which have
                // no folder icon. rc2, just below, starts at the node bounds and is used for
                // deeper nodes so their text clears the folder icon.
                Rectangle rc = new Rectangle(node.Bounds.Left - 10, node.Bounds.Top + strOffy + 1, node.Bounds.Width+5, node.Bounds.Height);
                {
                    Rectangle rc2 = new Rectangle(node.Bounds.Left, node.Bounds.Top + strOffy + 1, node.Bounds.Width + 5, node.Bounds.Height);
                    // Extra width added to every tiled middle slice, so the slice reaches past the
                    // point where the right cap would otherwise start.
                    int imageStrInterval = 16;
                    // The selected node uses the selected skin whatever its hover or Checked
                    // state, and its text is drawn with selectbh.
                    if (node == this.SelectedNode)
                    {
                        // Only nodes with child nodes get a glyph. Expanded nodes show the minus
                        // image and collapsed nodes show the plus image.
                        if (node.GetNodeCount(false) > 0)
                        {
                            if (node.IsExpanded)
                            {
                                if (this.ImageMinus != null)
                                {
                                    // The background is drawn only when all three selected slices
                                    // are assigned. The glyph, folder icon and text below are
                                    // drawn either way.
                                    if (this.LeftImageSelcected != null && this.MidImageSelcected != null && this.RightImageSelcected != null)
                                    {
                                        g.DrawImage(this.sltemp, new Rectangle(offX, node.Bounds.Top + 1, this.sltemp.Width, this.sltemp.Height - 1));
                                        offX += this.sltemp.Width;
                                        // Middle width uses the larger of the space to the node's
                                        // right edge and the space to the control's width, then
                                        // adds 16. With Width 210, offX 10 after the left cap, a
                                        // right cap 6 px wide, sigalWid 9 and Bounds.Right 150:
                                        // max(125, 185) + 16 = 201, so the right cap starts at x =
                                        // 211.
                                        int midWidth = Math.Max(node.Bounds.Right - offX - this.srtemp.Width - sigalWid, this.Width - offX - this.srtemp.Width - sigalWid) + imageStrInterval;
                                        ImageAttributes ia = new ImageAttributes();
                                        // TileFlipXY repeats the middle slice, mirroring alternate
                                        // tiles, across the whole rectangle instead of stretching
                                        // a single copy.
                                        ia.SetWrapMode(WrapMode.TileFlipXY);
                                        Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                        g.DrawImage(this.smtemp, sqr, 0, 0, this.smtemp.Width, this.smtemp.Height, GraphicsUnit.Pixel, ia);
                                        ia.Dispose();
                                        offX += midWidth;
                                        g.DrawImage(this.srtemp, new Rectangle(offX, node.Bounds.Top + 1, this.srtemp.Width, this.srtemp.Height - 1));
                                    }

                                    // The glyph is drawn after the background so it lies on top of
                                    // the skin.
                                    g.DrawImage(mtemp, offStringX, node.Bounds.Top + imageOffy, mtemp.Width, mtemp.Height);
                                   
                                    
                                    // Below the root level a folder icon sits right of the glyph
                                    // and the text uses rc2. Root text uses rc, which starts 10 px
                                    // further left.
                                    if (node.Level > 0)
                                    {
                                        g.DrawImage(ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy, ftemp.Width, ftemp.Height);
                                        g.DrawString(node.Text, font, selectbh, rc2, _stringFormat);
                                    }
                                    else
                                    {
                                        g.DrawString(node.Text, font, selectbh, rc, _stringFormat);
                                    }
                                }
                            }
                            else
                            {
                                if (this.ImagePlus != null)
                                {
                                    if (this.LeftImageSelcected != null && this.MidImageSelcected != null && this.RightImageSelcected != null)
                                    {
                                        g.DrawImage(this.sltemp, new Rectangle(offX, node.Bounds.Top + 1, this.sltemp.Width, this.sltemp.Height - 1));
                                        offX += this.sltemp.Width;
                                        int midWidth = Math.Max(node.Bounds.Right - offX - this.srtemp.Width - sigalWid, this.Width - offX - this.srtemp.Width - sigalWid) + imageStrInterval;
                                        ImageAttributes ia = new ImageAttributes();
                                        ia.SetWrapMode(WrapMode.TileFlipXY);
                                        Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                        g.DrawImage(this.smtemp, sqr, 0, 0, this.smtemp.Width, this.smtemp.Height, GraphicsUnit.Pixel, ia);
                                        ia.Dispose();
                                        offX += midWidth;
                                        g.DrawImage(this.srtemp, new Rectangle(offX, node.Bounds.Top + 1, this.srtemp.Width, this.srtemp.Height - 1));
                                    }

                                    g.DrawImage(ptemp, offStringX, node.Bounds.Top + imageOffy, this.ptemp.Width, this.ptemp.Height);
                                   
                                    
                                    if (node.Level > 0)
                                    {
                                        g.DrawImage(ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy,
                                            this.ftemp.Width, this.ftemp.Height);
                                        g.DrawString(node.Text, font, selectbh, rc2, _stringFormat);

                                    }
                                    else
                                    {
                                        g.DrawString(node.Text, font, selectbh, rc, _stringFormat);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A selected node without children gets the same background and text
                            // but no plus or minus glyph.
                            if (this.LeftImageSelcected != null && this.MidImageSelcected != null && this.RightImageSelcected != null)
                            {
                                g.DrawImage(this.sltemp, new Rectangle(offX, node.Bounds.Top + 1, this.sltemp.Width, this.sltemp.Height - 1));
                                offX += this.sltemp.Width;
                                int midWidth = Math.Max(node.Bounds.Right - offX - this.srtemp.Width - sigalWid, this.Width - offX - this.srtemp.Width - sigalWid) + imageStrInterval;
                                ImageAttributes ia = new ImageAttributes();
                                ia.SetWrapMode(WrapMode.TileFlipXY);
                                Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                g.DrawImage(this.smtemp, sqr, 0, 0, this.smtemp.Width, this.smtemp.Height, GraphicsUnit.Pixel, ia);
                                ia.Dispose();
                                offX += midWidth;
                                g.DrawImage(this.srtemp, new Rectangle(offX, node.Bounds.Top + 1, this.srtemp.Width, this.srtemp.Height - 1));
                            }
                            if (node.Level > 0)
                            {
                                g.DrawImage(this.ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy,
                                this.ftemp.Width, this.ftemp.Height);

                                g.DrawString(node.Text, font, selectbh, rc2, _stringFormat);
                            }
                            else
                            {
                                g.DrawString(node.Text, font, selectbh, rc, _stringFormat);
                            }
                        }
                    }
                    else
                    {
                        // Unselected nodes: the skin slices are painted only while the node is
                        // hovered. Otherwise only the glyph, folder icon and text are drawn over
                        // the control's background.
                        if (node.GetNodeCount(false) > 0)
                        {
                            if (node.IsExpanded)
                            {
                                if (this.ImageMinus != null)
                                {
                                    if (this.LeftImageOver != null && this.MidImageOver != null && this.RightImageOver != null)
                                    {
                                        // The Hot flag is tested inside the check that all three
                                        // over slices are assigned, so the down skin is used only
                                        // when both the over set and the down set are complete.
                                        if ((state & TreeNodeStates.Hot) != 0)
                                        {
                                            // Checked is set to true by OnMouseDown and nothing
                                            // shown sets it back, so any node that has been
                                            // clicked once shows the down skin on every later
                                            // hover.
                                            if (this.LeftImageDown != null && this.MidImageDown != null && this.RightImageDown != null && node.Checked)
                                            {
                                                g.DrawImage(this.dltemp, new Rectangle(offX, node.Bounds.Top + 1, this.dltemp.Width, this.dltemp.Height - 1));
                                                offX += this.oltemp.Width;
                                                int midWidth = Math.Max(node.Bounds.Right - offX - this.drtemp.Width - sigalWid, this.Width - offX - this.drtemp.Width - sigalWid) + imageStrInterval;
                                                ImageAttributes ia = new ImageAttributes();
                                                ia.SetWrapMode(WrapMode.TileFlipXY);
                                                Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                                g.DrawImage(this.dmtemp, sqr, 0, 0, this.dmtemp.Width, this.dmtemp.Height, GraphicsUnit.Pixel, ia);
                                                ia.Dispose();
                                                offX += midWidth;
                                                g.DrawImage(this.drtemp, new Rectangle(offX, node.Bounds.Top + 1, this.drtemp.Width, this.drtemp.Height - 1));
                                            }
                                            else
                                            {
                                                g.DrawImage(this.oltemp, new Rectangle(offX, node.Bounds.Top + 1, this.oltemp.Width, this.oltemp.Height - 1));
                                                offX += this.oltemp.Width;
                                                int midWidth = Math.Max(node.Bounds.Right - offX - this.ortemp.Width - sigalWid, this.Width - offX - this.ortemp.Width - sigalWid) + imageStrInterval;
                                                ImageAttributes ia = new ImageAttributes();
                                                ia.SetWrapMode(WrapMode.TileFlipXY);
                                                Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                                g.DrawImage(this.omtemp, sqr, 0, 0, this.omtemp.Width, this.omtemp.Height, GraphicsUnit.Pixel, ia);
                                                ia.Dispose();
                                                offX += midWidth;
                                                g.DrawImage(this.ortemp, new Rectangle(offX, node.Bounds.Top + 1, this.ortemp.Width, this.ortemp.Height - 1));
                                            }
                                        }
                                    }
                                    // The glyph, icon and text are drawn whether or not the node
                                    // is hovered. Only the row background depends on hover.
                                    g.DrawImage(mtemp, offStringX, node.Bounds.Top + imageOffy, mtemp.Width, mtemp.Height);
                                    if (node.Level > 0)
                                    {
                                        g.DrawImage(ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy, ftemp.Width, ftemp.Height);
                                        g.DrawString(node.Text, font, bh, rc2, _stringFormat);
                                    }
                                    else
                                    {
                                        g.DrawString(node.Text, font, bh, rc, _stringFormat); 
                                    }
                                }
                            }
                            else
                            {
                                if (this.ImagePlus != null)
                                {
                                    if (this.LeftImageOver != null && this.MidImageOver != null && this.RightImageOver != null)
                                    {
                                        if ((state & TreeNodeStates.Hot) != 0)
                                        {
                                            if (this.LeftImageDown != null && this.MidImageDown != null && this.RightImageDown != null && node.Checked)
                                            {
                                                g.DrawImage(this.dltemp, new Rectangle(offX, node.Bounds.Top + 1, this.dltemp.Width, this.dltemp.Height - 1));
                                                offX += this.oltemp.Width;
                                                int midWidth = Math.Max(node.Bounds.Right - offX - this.drtemp.Width - sigalWid, this.Width - offX - this.drtemp.Width - sigalWid) + imageStrInterval;
                                                ImageAttributes ia = new ImageAttributes();
                                                ia.SetWrapMode(WrapMode.TileFlipXY);
                                                Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                                g.DrawImage(this.dmtemp, sqr, 0, 0, this.dmtemp.Width, this.dmtemp.Height, GraphicsUnit.Pixel, ia);
                                                ia.Dispose();
                                                offX += midWidth;
                                                g.DrawImage(this.drtemp, new Rectangle(offX, node.Bounds.Top + 1, this.drtemp.Width, this.drtemp.Height - 1));
                                            }
                                            else
                                            {
                                                g.DrawImage(this.oltemp, new Rectangle(offX, node.Bounds.Top + 1, this.oltemp.Width, this.oltemp.Height - 1));
                                                offX += this.oltemp.Width;
                                                int midWidth = Math.Max(node.Bounds.Right - offX - this.ortemp.Width - sigalWid, this.Width - offX - this.ortemp.Width - sigalWid) + imageStrInterval;
                                                ImageAttributes ia = new ImageAttributes();
                                                ia.SetWrapMode(WrapMode.TileFlipXY);
                                                Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                                g.DrawImage(this.omtemp, sqr, 0, 0, this.omtemp.Width, this.omtemp.Height, GraphicsUnit.Pixel, ia);
                                                ia.Dispose();
                                                offX += midWidth;
                                                g.DrawImage(this.ortemp, new Rectangle(offX, node.Bounds.Top + 1, this.ortemp.Width, this.ortemp.Height - 1));
                                            }
                                        }
                                    }
                                    g.DrawImage(ptemp, offStringX, node.Bounds.Top + imageOffy, this.ptemp.Width, this.ptemp.Height);
                                  
                                    if (node.Level > 0)
                                    {
                                        g.DrawImage(ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy,
                                            this.ftemp.Width, this.ftemp.Height);
                                        g.DrawString(node.Text, font, bh, rc2, _stringFormat);
                                    }
                                    else
                                    {
                                        g.DrawString(node.Text, font, bh, rc, _stringFormat);
                                    }
                                }
                            }
                        } 
                       else
                        {
                            // Unselected nodes without children follow the same hover rules but
                            // draw no glyph.
                            if(this.LeftImageOver != null && this.MidImageOver != null && this.RightImageOver != null)
                            {
                                if ((state & TreeNodeStates.Hot) != 0)
                                {
                                    if (this.LeftImageDown != null && this.MidImageDown != null && this.RightImageDown != null && node.Checked)
                                    {
                                        g.DrawImage(this.dltemp, new Rectangle(offX, node.Bounds.Top + 1, this.dltemp.Width, this.dltemp.Height - 1));
                                        offX += this.dltemp.Width;
                                        int midWidth = Math.Max(node.Bounds.Right - offX - this.drtemp.Width - sigalWid, this.Width - offX - this.drtemp.Width - sigalWid) + imageStrInterval;
                                        ImageAttributes ia = new ImageAttributes();
                                        ia.SetWrapMode(WrapMode.TileFlipXY);
                                        Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                        g.DrawImage(this.dmtemp, sqr, 0, 0, this.dmtemp.Width, this.dmtemp.Height, GraphicsUnit.Pixel, ia);
                                        ia.Dispose();
                                        offX += midWidth;
                                        g.DrawImage(this.drtemp, new Rectangle(offX, node.Bounds.Top + 1, this.drtemp.Width, this.drtemp.Height - 1));
                                    }
                                    else
                                    {
                                        g.DrawImage(this.oltemp, new Rectangle(offX, node.Bounds.Top + 1, this.oltemp.Width, this.oltemp.Height - 1));
                                        offX += this.oltemp.Width;
                                        int midWidth = Math.Max(node.Bounds.Right - offX - this.ortemp.Width - sigalWid, this.Width - offX - this.ortemp.Width - sigalWid) + imageStrInterval;
                                        ImageAttributes ia = new ImageAttributes();
                                        ia.SetWrapMode(WrapMode.TileFlipXY);
                                        Rectangle sqr = new Rectangle(offX, node.Bounds.Top + 1, midWidth, node.Bounds.Height - 1);
                                        g.DrawImage(this.omtemp, sqr, 0, 0, this.omtemp.Width, this.omtemp.Height, GraphicsUnit.Pixel, ia);
                                        ia.Dispose();
                                        offX += midWidth;
                                        g.DrawImage(this.ortemp, new Rectangle(offX, node.Bounds.Top + 1, this.ortemp.Width, this.ortemp.Height - 1));
                                    }
                                }
                            }
                            if(node.Level > 0)
                            {
                                g.DrawImage(ftemp, offStringX + sigalWid, node.Bounds.Top + folderOffy,
                                   this.ftemp.Width, this.ftemp.Height);
                                g.DrawString(node.Text, font, bh, rc2, _stringFormat);
                            }
                            else
                            {
                                g.DrawString(node.Text, font, bh, rc, _stringFormat);
                            }
                        } 
                        // Unselected root nodes that are not hovered get a 1 px grey line at the
                        // fixed position y = 31, from x = 0 to x = 209. The position does not
                        // depend on the node's bounds.
                        if ((state & TreeNodeStates.Hot) == 0 && node.Level == 0)
                        {
                            Color clr = Color.FromArgb(0xd9, 0xda, 0xda);
                            Brush lineBrush = new SolidBrush(clr);
                            Pen p = new Pen(lineBrush, 1);
                            p.Width = 1;
                            g.DrawLine(p, 0, 31, 209, 31);
                            p.Dispose();
                            lineBrush.Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the base handling first. Then it marks the clicked node and selects it; selecting
        /// it makes the next paint use the selected skin.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
        	 
			TreeNode node = this.GetNodeAt(e.Location);
			// Clicks that fall on no node change nothing.
			if (node == null) return;
            if(node != preNode)
            {
                 node.Checked = true;
                 preNode = node;
                // Update makes the control repaint its invalid area right away, before the
                // selection below changes.
                this.Update();
            }

            // Selection is set on every click on a node, including a repeated click on preNode.
            this.SelectedNode = node;
        }

        /// <summary>
        /// Raises the MouseWheel event declared in this class after the base wheel handling has
        /// run.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheel != null)
                MouseWheel(this, e);
        }

        /// <summary>
        /// Disposes the bitmaps and brushes from the previous OnDrawNode call. On the first call
        /// the fields are still null and are skipped. The fields keep pointing at the disposed
        /// objects until OnDrawNode assigns new ones right after.
        /// </summary>
        private void DisposeTemps()
        {
            foreach (IDisposable d in new IDisposable[] { ptemp, mtemp, ftemp, sltemp, oltemp, dltemp, smtemp, omtemp, dmtemp, srtemp, ortemp, drtemp, bh, selectbh })
                if (d != null) d.Dispose();
        }

        /// <summary>
        /// Passes every message to the base TreeView without handling any itself.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);
        }
        #endregion
       #region privateMethods
		/// <summary>
		/// Depth-first walk below tnParent that sets both image indices on every descendant whose
		/// level is at least the given level. With level 2, a root's children (level 1) are left
		/// alone but are still walked, so its grandchildren (level 2) and everything deeper receive
		/// imageIndex.
		/// </summary>
		private void SetNodeImageIndexRecursive(int level, int imageIndex, TreeNode tnParent)
        {
            if (tnParent == null) return;
            foreach (TreeNode tnNodeCollection in tnParent.Nodes)
            {
                // Nodes whose level is at least the given level get the image. Every child is
                // searched, so the nodes of deeper levels are reached too.
                if (tnNodeCollection.Level >= level)
                {
                    tnNodeCollection.ImageIndex = imageIndex;
                    tnNodeCollection.SelectedImageIndex = imageIndex;
                }
                SetNodeImageIndexRecursive(level, imageIndex, tnNodeCollection);
            }
        }
		/// <summary>
		/// Sets the colour on tnParent and then walks down through it. Every child is coloured once
		/// as a child here and again as the parent in the recursive call, which gives the same end
		/// result.
		/// </summary>
		private void SetTreeFontColorRecursive(System.Drawing.Color clr, TreeNode tnParent)
        {
            if (tnParent == null)
                return;
            
            tnParent.ForeColor = clr;
            foreach (TreeNode tnNodeCollection in tnParent.Nodes)
            {
                tnNodeCollection.ForeColor = clr;
                SetTreeFontColorRecursive(clr, tnNodeCollection);
            }
        }
		#endregion
		 #region InitializeComponent
        /// <summary>
        /// Designer-style initialisation that only suspends and resumes layout and changes no
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TreeViewWithPaint
            // 
            this.ResumeLayout(false);
        }

        #endregion
    }
}
