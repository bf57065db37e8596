/*
 * Shows a scrollable list of bitmaps, arranged vertically or horizontally, with a title drawn
 * under each one. Each ImageInfo caches two rectangles in content coordinates: the scaled bitmap,
 * and the whole region including the title. CalcItemOutlineRegion places each item right after the
 * previous one, so items must be laid out in list order. ResetScrollSize sizes the scroll range
 * from the last item. Painting shifts by AutoScrollPosition and HitTest reverses that shift. Every
 * change to the list relays out the affected items, fixes the scroll range, repaints, and usually
 * raises ImageIndexChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ixleVik
{
    public partial class ListImageView : UserControl
    {
        public ListImageView()
        {
            InitializeComponent();
            this._arrangeDirection = Direction.Vert;
            this._sepSpace = 6;
            this._hitSpace = 4;
            // The title text height is measured once, with the font current at construction.
            // Nothing shown measures it again.
            this._hitTextHeight = MeasureTextHeight();
            this._hitTextPrefix = "截图";
            // Passed to BuildFixLenStr as the fixed length for the numeric part of generated IDs.
            this._hitNumberLength = 3;
            this._showPopuMenu = false;
            this._imageList = new List<ImageInfo>();
            this._activeImageIndex = -1;
        }

        #region 字段
        public enum Direction { Horiz, Vert }

        private Direction _arrangeDirection;
        private int _sepSpace;
        private int _hitSpace;
        private int _hitTextHeight;
        private string _hitTextPrefix;
        private int _hitNumberLength;
        private bool _showPopuMenu;
        private List<ImageInfo> _imageList = new List<ImageInfo>();

        /// <summary>
        /// An index into _imageList, or -1 when nothing is selected.
        /// </summary>
        private int _activeImageIndex;
        #endregion

        #region  属性
        [DescriptionAttribute( "获取或设置图片排列方向" )]
        [CategoryAttribute( "外  观" )]
        public Direction ArrangeDirection
        {
            get { return _arrangeDirection; }
            // The setter does not relay out existing items. The new value takes effect the next
            // time regions are recalculated, for example on Resize.
            set { this._arrangeDirection = value; }
        }

        [DescriptionAttribute( "获取或设置图片间距" )]
        [CategoryAttribute( "外  观" )]
        public int SepSpace
        {
            get { return _sepSpace; }
            set { this._sepSpace = value; }
        }

        [DescriptionAttribute( "获取或设置图片与文字间距" )]
        [CategoryAttribute( "外  观" )]
        public int HitSpace
        {
            get { return _hitSpace; }
            set { this._hitSpace = value; }
        }

        [DescriptionAttribute( "获取或设置文字前缀字符" )]
        [CategoryAttribute( "外  观" )]
        public string HitTextPrefix
        {
            get { return _hitTextPrefix; }
            // Affects only IDs generated later. GenNewKey counts only IDs that start with the
            // current prefix.
            set { this._hitTextPrefix = value; }
        }

        [DescriptionAttribute( "获取或设置是否显示弹出菜单" )]
        [CategoryAttribute( "行  为" )]
        public bool ShowPopuMenu
        {
            get { return _showPopuMenu; }
            set { _showPopuMenu = value; }
        }

        [DescriptionAttribute( "获取枚举数据项集合" )]
        [CategoryAttribute( "数  据" )]
        public IEnumerable<Bitmap> Items
        {
            // A lazy iterator over the live list. Adding or removing images while it is being
            // enumerated makes the List enumerator throw.
            get
            {
                foreach ( ImageInfo info in _imageList )
                {
                    yield return info.BMP;
                }
            }
        }

        [DescriptionAttribute( "获取索引数据项" )]
        [CategoryAttribute( "数  据" )]
        public Bitmap this[int index]
        {
            get { return this._imageList[index].BMP; }
        }

        [DescriptionAttribute( "获取索引数据项" )]
        [CategoryAttribute( "数  据" )]
        public Bitmap this[string title]
        {
            // Returns the first image whose title matches, or null if none does. Renaming can
            // leave two images with the same title.
            get
            {
                for ( int i = 0; i < _imageList.Count; i++ )
                {
                    if ( _imageList[i].Title == title ) return _imageList[i].BMP;
                }
                return null;
            }
        }

        [DescriptionAttribute( "获取选中图片数量" )]
        [CategoryAttribute( "数  据" )]
        public int ImageCount
        {
            get { return _imageList.Count; }
        }

        [DescriptionAttribute( "获取选中图片索引" )]
        [CategoryAttribute( "数  据" )]
        public int ActiveImageIndex
        {
            get { return _activeImageIndex; }
            // Not range-checked. Setting it neither repaints nor raises ImageIndexChange.
            set { this._activeImageIndex = value; }
        }

        [DescriptionAttribute( "获取选中图片名称" )]
        [CategoryAttribute( "数  据" )]
        public string ActiveImageTitle
        {
            get
            {
                if ( _activeImageIndex == -1 ) return "";
                return _imageList[_activeImageIndex].Title;
            }
        }

        [DescriptionAttribute( "获取选中图片数据" )]
        [CategoryAttribute( "数  据" )]
        public Bitmap ActiveImage
        {
            get
            {
                if ( _activeImageIndex == -1 ) return null;
                return _imageList[_activeImageIndex].BMP;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Carries the selected index, which is -1 when the list has become empty.
        /// </summary>
        public class IndexEventArgs : EventArgs
        {
            private int _currentIndex;
            public IndexEventArgs( int index )
            {
                _currentIndex = index;
            }
            public int CurrentIndex
            {
                get { return this._currentIndex; }
                set { this._currentIndex = value; }
            }
        }

        private EventHandler<IndexEventArgs> _imageIndexChange;
        private EventHandler<IndexEventArgs> _imageClick;

        public event EventHandler<IndexEventArgs> ImageIndexChange
        {
            add { _imageIndexChange += value; }
            remove { _imageIndexChange -= value; }
        }

        public event EventHandler<IndexEventArgs> ImageClick
        {
            add { _imageClick += value; }
            remove { _imageClick -= value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The new item is added to the list before its region is calculated, because
        /// CalcItemOutlineRegion looks up its index there. ResetScrollSize runs before
        /// MoveScrollPosToBottom so that the scroll range already covers the new item.
        /// </summary>
        public void AddImage( Bitmap bmp )
        {
            if ( this._imageList == null ) this._imageList = new List<ImageInfo>();
            string idKey = GenNewKey();
            ImageInfo currItem = new ImageInfo( idKey, bmp );
            this._imageList.Add( currItem );
            this.CalcItemOutlineRegion( currItem );
            this._activeImageIndex = this._imageList.Count - 1;
            this.ResetScrollSize();
            this.MoveScrollPosToBottom();
            this.Invalidate();
            if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
        }

        public bool RemoveCurrentImage()
        {
            // Returns false when nothing is selected.
            if ( this._activeImageIndex == -1 ) return false;
            // Disposes the bitmap, so any reference obtained earlier through Items or the indexers
            // now points to a disposed bitmap.
            this._imageList[_activeImageIndex].BMP.Dispose();
            this._imageList.RemoveAt( _activeImageIndex );
            // If the last item was removed, nothing before it moves. The selection falls back to
            // the new last item, or to -1 when the list is now empty.
            if ( this._activeImageIndex >= this._imageList.Count )
            {
                this._activeImageIndex = this._imageList.Count - 1;
            }
            else
            {
                // Each later item shifts back by one index and is placed after its new
                // predecessor. For example, removing index 1 of three items puts the old index 2
                // directly after index 0.
                for ( int i = this._activeImageIndex; i < this._imageList.Count; i++ )
                {
                    this.CalcItemOutlineRegion( this._imageList[i] );
                }
            }
            this.ResetScrollSize();
            this.Invalidate();
            if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
            return true;
        }

        public void ClearImage()
        {
            // An empty list returns early, so no event is raised in that case.
            if ( this._imageList == null || this._imageList.Count == 0 ) return;
            foreach ( ImageInfo item in _imageList )
            {
                item.BMP.Dispose();
            }
            this._imageList.Clear();
            this.ResetScrollSize();
            this.Invalidate();
            this._activeImageIndex = -1;
            if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
        }

        public bool MoveImageUp()
        {
            // Returns false for the first item or when nothing is selected (-1).
            if ( this._activeImageIndex <= 0 ) return false;
            this.MoveUpOrDown( -1 );
            if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
            return true;
        }

        public bool MoveImageDown()
        {
            // Returns false when the last item is selected or the list is empty.
            if ( this._activeImageIndex >= this._imageList.Count - 1 ) return false;
            this.MoveUpOrDown( 1 );
            if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
            return true;
        }
        protected override void OnMouseWheel( MouseEventArgs e )
        {
            base.OnMouseWheel( e );
            this.Invalidate();
        }
        #endregion

        #region 事件
        private void 删除ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( MessageBox.Show( "确定删除吗？", "提示", MessageBoxButtons.OKCancel ) == DialogResult.OK )
            {
                this.RemoveCurrentImage();
            }
        }

        private void 重命名ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The Visual Basic InputBox returns an empty string on cancel, so cancelling and
            // entering nothing both leave the title unchanged.
            string title = Microsoft.VisualBasic.Interaction.InputBox( "请输入新名称：", "重命名", this.ActiveImageTitle, -1, -1 );
            if ( title == "" ) return;
            // Only the title changes. The ID keeps its number, so GenNewKey numbering is not
            // affected.
            this._imageList[_activeImageIndex].Title = title;
            this.Invalidate();
        }

        private void 导出图片EToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "PNG 图片(*.png)|*.png";
            dialog.FileName = this.ActiveImageTitle;
            // The file is saved as PNG under the chosen name. The default name is the image's
            // title.
            if ( dialog.ShowDialog() == DialogResult.OK ) this.ActiveImage.Save( dialog.FileName, System.Drawing.Imaging.ImageFormat.Png );
        }

        private void ListImageView_Paint( object sender, PaintEventArgs e )
        {
            DrawImage( e.Graphics );
        }

        private void ListImageView_Resize( object sender, EventArgs e )
        {
            // Region sizes depend on ClientSize, so every item is recalculated in order before the
            // scroll range is reset.
            this.ReCalcAllRegion();
            this.ResetScrollSize();
            this.Invalidate();
        }

        private void ListImageView_Scroll( object sender, ScrollEventArgs e )
        {
            this.Invalidate();
        }

        private void ListImageView_MouseClick( object sender, MouseEventArgs e )
        {
            // Clicks outside every item leave the selection unchanged.
            int activeItemIndex = HitTest( e.Location );
            if ( activeItemIndex != -1 )
            {
                this._activeImageIndex = activeItemIndex;
                this.Invalidate();
                // Both events fire on every click on an item, even if it is already selected:
                // ImageIndexChange first, then ImageClick.
                if ( _imageIndexChange != null ) _imageIndexChange( this, new IndexEventArgs( this._activeImageIndex ) );
                if ( _imageClick != null ) _imageClick( this, new IndexEventArgs( this._activeImageIndex ) );
                // The menu opens only for right clicks on an item when ShowPopuMenu is true.
                if ( _showPopuMenu && e.Button == MouseButtons.Right )
                {
                    this.PopuMenu.Show( PointToScreen( e.Location ) );
                }
            }
        }
        #endregion

        #region 私有方法
        private int MeasureTextHeight()
        {
            using ( Graphics g = this.CreateGraphics() )
            {
                return (int)g.MeasureString( "标题", this.Font ).Height;
            }
        }

        /// <summary>
        /// Returns the index of the first title match, or -1 if there is none.
        /// </summary>
        private int GetImageIndex( string title )
        {
            for ( int i = 0; i < _imageList.Count; i++ )
            {
                if ( _imageList[i].Title == title ) return i;
            }
            return -1;
        }

        /// <summary>
        /// The position comes from the previous item's region bound, so each item must be
        /// calculated after the one before it. In vertical mode the bitmap fills the client width
        /// minus two gaps, and its height scales to match. For example, width 142 and gap 6 give
        /// 130; a 260×200 bitmap then scales by 0.5 to 130×100, and the region is 100+4+12 = 116
        /// high with the default gaps and a 12-pixel text height.
        /// </summary>
        private void CalcItemOutlineRegion( ImageInfo imgInfo )
        {
            Point p;
            int index = GetImageIndex( imgInfo.Title );
            // The first item starts one gap in from the top-left corner.
            if ( index == 0 )
            {
                p = new Point( this._sepSpace, this._sepSpace );
            }
            else
            {
                Rectangle bound = this._imageList[index - 1].OutlineRegionBound;
                if ( this._arrangeDirection == Direction.Vert )
                {
                    p = new Point( bound.Left, bound.Top + bound.Height + this._sepSpace );
                }
                else
                {
                    p = new Point( bound.Left + bound.Width + this._sepSpace, bound.Top );
                }
            }
            int bmpH, bmpW, regionH, regionW;
            if ( this._arrangeDirection == Direction.Vert )
            {
                regionW = this.ClientSize.Width - 2 * this._sepSpace;
                float bmpScale = (float)regionW / imgInfo.BMP.Width;
                bmpH = (int)( imgInfo.BMP.Height * bmpScale );
                imgInfo.OutlineBitmapRect = new Rectangle( p, new Size( regionW, bmpH ) );
                regionH = bmpH + this._hitSpace + this._hitTextHeight;
                imgInfo.OutlineRegionBound = new Rectangle( p, new Size( regionW, regionH ) );
            }
            else
            {
                // In horizontal mode this value is the bitmap height: the client height minus two
                // gaps, the title gap and the text height. For example, 96−12−4−12 = 68, so a
                // 200×100 bitmap becomes 136×68 inside a 136×84 region.
                regionW = this.ClientSize.Height - 2 * this._sepSpace - this._hitSpace - this._hitTextHeight;
                float bmpScale = (float)regionW / imgInfo.BMP.Height;
                bmpW = (int)( imgInfo.BMP.Width * bmpScale );
                imgInfo.OutlineBitmapRect = new Rectangle( p, new Size( bmpW, regionW ) );
                regionH = regionW + this._hitSpace + this._hitTextHeight;
                imgInfo.OutlineRegionBound = new Rectangle( p, new Size( bmpW, regionH ) );
            }
        }

        private void ReCalcAllRegion()
        {
            foreach ( ImageInfo info in _imageList )
            {
                this.CalcItemOutlineRegion( info );
            }
        }

        /// <summary>
        /// Only the arrangement axis gets a scroll extent; the other axis is 0. That extent runs to
        /// the last item's far edge plus one gap, and is never less than the client size plus one.
        /// For example, a last region at Top 128 with Height 116 gives 128+116+6 = 250.
        /// </summary>
        private void ResetScrollSize()
        {
            int w, h;
            if ( _imageList == null || _imageList.Count == 0 )
            {
                if ( this._arrangeDirection == Direction.Vert )
                {
                    w = 0;
                    h = this.ClientSize.Height + 1;
                }
                else
                {
                    w = this.ClientSize.Width + 1;
                    h = 0;
                }
            }
            else
            {
                Rectangle bound = this._imageList[this._imageList.Count - 1].OutlineRegionBound;
                if ( this._arrangeDirection == Direction.Vert )
                {
                    w = 0;
                    h = bound.Top + bound.Height + this._sepSpace;
                    if ( h < this.ClientSize.Height + 1 ) h = this.ClientSize.Height + 1;
                }
                else
                {
                    w = bound.Left + bound.Width + this._sepSpace;
                    if ( w < this.ClientSize.Width + 1 ) w = this.ClientSize.Width + 1;
                    h = 0;
                }
            }
            this.AutoScrollMinSize = new Size( w, h );//确保滚动发生
            if ( _arrangeDirection == Direction.Vert && this.AutoScrollPosition.Y > h )
            {
                this.AutoScrollPosition = new Point( 0, h );
            }
            else if ( _arrangeDirection != Direction.Vert && this.AutoScrollPosition.X > w )
            {
                this.AutoScrollPosition = new Point( w, 0 );
            }
        }

        /// <summary>
        /// Expects a non-empty list; it is called only right after an add. Scrolls so that the end
        /// of the content lines up with the far edge of the client area. For example, content
        /// ending at 250 with a client height of 96 scrolls to 154. Content that fits scrolls back
        /// to 0.
        /// </summary>
        private void MoveScrollPosToBottom()
        {
            ImageInfo info = _imageList[_imageList.Count - 1];
            int x, y;
            if ( _arrangeDirection == Direction.Vert )
            {   //只垂直滚动
                x = 0;
                y = info.OutlineRegionBound.Top + info.OutlineRegionBound.Height + this._sepSpace;
                if ( y > this.ClientSize.Height + 1 )
                {
                    y -= this.ClientSize.Height;
                }
                else
                {
                    y = 0;
                }
            }
            else
            {   //只水平滚动
                y = 0;
                x = info.OutlineRegionBound.Left + info.OutlineRegionBound.Width + this._sepSpace;
                if ( x > this.ClientSize.Width + 1 )
                {
                    x -= this.ClientSize.Width;
                }
                else
                {
                    x = 0;
                }
            }
            this.AutoScrollPosition = new Point( x, y );
        }

        /// <summary>
        /// Swaps the selected item with its neighbour. The lower index is recalculated first
        /// because the higher one is placed after it. The two swapped items together take up the
        /// same span as before, so later items keep their positions.
        /// </summary>
        private void MoveUpOrDown( int flag )
        {
            if ( flag != 1 && flag != -1 )
            {
                MessageBox.Show( "只接收1或－1" );
                return;
            }
            ImageInfo temp = _imageList[this._activeImageIndex + flag];
            _imageList[this._activeImageIndex + flag] = _imageList[this._activeImageIndex];
            _imageList[this._activeImageIndex] = temp;
            if ( flag == -1 )
            {
                CalcItemOutlineRegion( this._imageList[this._activeImageIndex + flag] );
                CalcItemOutlineRegion( this._imageList[this._activeImageIndex] );
            }
            else
            {
                CalcItemOutlineRegion( this._imageList[_activeImageIndex] );
                CalcItemOutlineRegion( _imageList[_activeImageIndex + flag] );
            }
            this._activeImageIndex += flag;
            if ( this._arrangeDirection == Direction.Vert )
            {
                // The AutoScrollPosition getter returns negative offsets while the setter takes
                // positive ones. This line adds flag times the moved item's height to the current
                // offset. For example, offset 100 moving down past a 116-high item gives 216.
                AutoScrollPosition = new Point( 0, -1 * ( this.AutoScrollPosition.Y - flag * this._imageList[_activeImageIndex].OutlineRegionBound.Height ) );
            }
            else
            {
                AutoScrollPosition = new Point( -1 * ( this.AutoScrollPosition.X - flag * this._imageList[_activeImageIndex].OutlineRegionBound.Width ), 0 );
            }

            this.Invalidate();
        }

        private void DrawImage( Graphics g )
        {
            if ( _imageList == null || _imageList.Count == 0 ) return;
            for ( int i = 0; i < _imageList.Count; i++ )
            {
                ImageInfo imgInfo = _imageList[i];
                // The transform is set for each item and reset at the end of the loop, so the
                // scroll offset is applied once per item and does not build up.
                g.TranslateTransform( AutoScrollPosition.X, AutoScrollPosition.Y );
                if ( i == this._activeImageIndex )
                {
                    #region 绘制选中状态
                    // The selection fill extends 2 pixels beyond the region on every side, and a
                    // dotted border in the same colour is drawn around it.
                    Rectangle rect = new Rectangle( imgInfo.OutlineRegionBound.Left - 2,
                        imgInfo.OutlineRegionBound.Top - 2, imgInfo.OutlineRegionBound.Width + 4,
                        imgInfo.OutlineRegionBound.Height + 4 );
                    GraphicsPath path = new GraphicsPath();
                    path.AddRectangle( rect );
                    using ( SolidBrush brushBack = new SolidBrush( SystemColors.Highlight ) )
                    {
                        g.FillPath( brushBack, path );
                    }
                    using ( Pen penBorder = new Pen( SystemColors.Highlight, 1 ) )
                    {
                        penBorder.DashStyle = DashStyle.Dot;
                        g.DrawPath( penBorder, path );
                    }
                    path.Dispose();
                    #endregion
                }
                g.DrawImage( imgInfo.BMP, imgInfo.OutlineBitmapRect );

                // Centres the title horizontally under the bitmap using its measured width, and
                // places it one title gap below the bitmap.
                int titleX = imgInfo.OutlineBitmapRect.Left + (int)( ( imgInfo.OutlineBitmapRect.Width - g.MeasureString( imgInfo.Title, this.Font ).Width ) / 2 );
                int titleY = imgInfo.OutlineBitmapRect.Top + imgInfo.OutlineBitmapRect.Height + this._hitSpace;
                using ( Brush brush = new SolidBrush( this.ForeColor ) )
                {
                    g.DrawString( imgInfo.Title, this.Font, brush, new PointF( titleX, titleY ) );
                }
                g.ResetTransform();
            }
        }

        /// <summary>
        /// Takes the largest numeric suffix among IDs with the current prefix and adds one. For
        /// example, IDs P1 and P3 give 4. An empty list always starts at 1.
        /// </summary>
        private string GenNewKey()
        {
            int newKey = 0;
            if ( _imageList.Count == 0 )
            {
                newKey = 1;
            }
            else
            {
                int keyCurr = 0;
                foreach ( ImageInfo item in _imageList )
                {
                    // 只统计以当前前缀开头的编号，前缀改过后旧编号不再参与
                    if ( item.ID.StartsWith( _hitTextPrefix ) && int.TryParse( item.ID.Substring( _hitTextPrefix.Length ), out keyCurr ) && keyCurr > newKey ) newKey = keyCurr;
                }
                newKey += 1;
            }
            return this._hitTextPrefix + NativeMethode.BuildFixLenStr( newKey, this._hitNumberLength, "0", NativeMethode.TDirection.Forward );
        }

        private int HitTest( Point p )
        {
            if ( _imageList == null || _imageList.Count == 0 ) return -1;
            // Moves the click point from client to content coordinates by subtracting the negative
            // scroll offset. The first item whose region contains that point wins.
            Point curPos = new Point( p.X - this.AutoScrollPosition.X, p.Y - this.AutoScrollPosition.Y );
            for ( int i = 0; i < _imageList.Count; i++ )
            {
                if ( _imageList[i].HitIn( curPos ) ) return i;
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Holds one image with its immutable ID and its editable title, which starts equal to the
        /// ID. It also caches the two layout rectangles that CalcItemOutlineRegion fills in, in
        /// content coordinates.
        /// </summary>
        public class ImageInfo
        {
            private string _id;
            private string _title;
            private Bitmap _bmp;
            private Rectangle _outlineBitmapRect;
            private Rectangle _outlineRegionBound;

            public ImageInfo( string id, Bitmap bmp )
            {
                _id = id;
                _title = id;
                _bmp = bmp;
                _outlineBitmapRect = new Rectangle();
                _outlineRegionBound = new Rectangle();
            }

            public bool HitIn( Point p )
            {
                // All four edges are inclusive, so a point on Right or Bottom counts as a hit.
                return this._outlineRegionBound.Left <= p.X && this._outlineRegionBound.Right >= p.X &&
                    this._outlineRegionBound.Top <= p.Y && this._outlineRegionBound.Bottom >= p.Y;
            }

            public string ID
            {
                get { return _id; }
            }

            public string Title
            {
                get { return _title; }
                set { _title = value; }
            }

            public Bitmap BMP
            {
                get { return _bmp; }
                set { _bmp = value; }
            }

            public Rectangle OutlineBitmapRect
            {
                get { return _outlineBitmapRect; }
                set { _outlineBitmapRect = value; }
            }

            public Rectangle OutlineRegionBound
            {
                get { return _outlineRegionBound; }
                set { _outlineRegionBound = value; }
            }
        }
    }
}
