/*
 * Models a straight line graphic that keeps two views in step: the base item's Location and Size,
 * and its own start and end points, with the end point held equal to Location plus Size. Each
 * setter on one view rewrites the other, so Size can have negative parts when the end lies left of
 * or above the start. Each end has its own arrow style, and there is a line width. Clone builds a
 * new Line for a target document and copies these fields into it.
 */
using System;

using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace LabelPrint.Data
{
    [Serializable]
    public class Line : BaseGraphics
    {
        #region ArrawStyle
        /// <summary>
        /// Arrow options for one end of the line. All fields are value types, so MemberwiseClone in
        /// Clone gives a fully independent copy.
        /// </summary>
        [Serializable]
        public class ArrawStyle
        {
            private SizeF _arrawSize;
            private bool _hasArraw;
            private bool _isFill;


            #region 属性
            public SizeF ArrawSize
            {
                get { return _arrawSize; }
                set { _arrawSize = value; }
            }
            public bool HasArraw
            {
                get { return _hasArraw; }
                set { _hasArraw = value; }
            }
            public bool IsFill
            {
                get { return _isFill; }
                set { _isFill = value; }
            }
            #endregion

            #region 初始化
            /// <summary>
            /// The default is no arrow, a 1 by 1 arrow size, and a filled arrow.
            /// </summary>
            public ArrawStyle()
            {
                _hasArraw = false;
                _arrawSize = new SizeF(1, 1);
                _isFill = true;
            }
            #endregion

            #region 克隆
            public ArrawStyle Clone()
            {
                return (ArrawStyle)MemberwiseClone();
            }
            #endregion
        }
        #endregion

        private PointF _startPoint;
        private PointF _endPoint;
        private int _lineWidth;
        private ArrawStyle _startPointArrawStyle;
        private ArrawStyle _endPointArrawStyle;

        #region 初始化
        public Line()
            : this(null)
        {
        }
        public Line(Document doc)
            : base(doc)
        {
            _lineWidth = 1;

            // The start comes from the current Location and the end from Location plus Size. For
            // example, Location (2,3) with Size (10,5) gives an end of (12,8).
            _startPoint = Location;
            _endPoint = new PointF(Location.X + Size.Width, Location.Y + Size.Height);

            // Each end gets its own ArrawStyle instance, so editing one never changes the other.
            _startPointArrawStyle = new ArrawStyle();
            _endPointArrawStyle = new ArrawStyle();
        }
        #endregion

        #region 克隆
        public override BaseDataItem Clone(Document doc)
        {
            Line newData = new Line(doc);
            this.FillMyFields(newData);
            return newData;
        }
        #endregion
        #region 属性
        #region 从BaseGraphics中重载
        [Category("布  局"), Description("获取或设置位置坐标")]
        public override PointF Location
        {
            get
            {
                return base.Location;
            }
            // Moving the line keeps its extent. The start follows the new location and the end is
            // recomputed from the unchanged size. For example, with Size (10,5), setting Location
            // to (3,4) gives start (3,4) and end (13,9).
            set
            {
                base.Location = value;
                _startPoint = base.Location;
                _endPoint = new PointF(base.Location.X + base.Size.Width, base.Location.Y + base.Size.Height);
            }
        }
        [Category("布  局"), Description("获取或设置尺寸")]
        public override SizeF Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The start stays where it is and only the end moves. The end is computed from the
                // incoming value before base.Size is assigned.
                _endPoint = new PointF(base.Location.X + value.Width, base.Location.Y + value.Height);
                base.Size = value;
            }
        }
        #endregion
        #region 直线特有部分
        [Category("布  局"), Description("获取或设置起点坐标")]
        public PointF StartPoint
        {
            get { return _startPoint; }
            // The end point stays fixed while the location jumps to the new start and the size
            // becomes end minus start. For example, a new start of (10,10) with an end of (5,20)
            // gives Size (-5,10).
            set
            {
                _startPoint = value;
                base.Location = _startPoint;
                base.Size = new SizeF(_endPoint.X - _startPoint.X, _endPoint.Y - _startPoint.Y);
                
            }
        }
        [Category("布  局"), Description("获取或设置终点坐标")]
        public PointF EndPoint
        {
            get { return _endPoint; }
            set
            {
                _endPoint = value;
                base.Size = new SizeF(_endPoint.X - _startPoint.X, _endPoint.Y - _startPoint.Y);
            }
        }
        [Category("外  观"), Description("获取或设置线宽")]
        public int LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置起点箭头样式")]
        public ArrawStyle StartPointArrawStyle
        {
            get { return _startPointArrawStyle; }
            set { _startPointArrawStyle = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置终点箭头样式")]
        public ArrawStyle EndPointArrawStyle
        {
            get { return _endPointArrawStyle; }
            set { _endPointArrawStyle = value; SetDocumentModifiedStatus(); }
        }
        [Category("数  据"), Description("获取类型名称")]
        public override string DefaultNamePrefix
        {
            get { return "直线"; }
        }
        #endregion
        #endregion
        #region 辅助方法
        /// <summary>
        /// Clone picks this overload because newData is typed as Line. The base fields are filled
        /// first, and then these fields are written directly, bypassing the coupled setters. The
        /// arrow styles are cloned so the source and the copy can be edited independently.
        /// </summary>
        protected void FillMyFields(Line newData)
        {
            base.FillMyFields(newData);
            newData._lineWidth = this._lineWidth;
            newData._startPoint = _startPoint;
            newData._endPoint = _endPoint;
            newData._startPointArrawStyle = this._startPointArrawStyle.Clone();
            newData._endPointArrawStyle = this._endPointArrawStyle.Clone();
        }
        #endregion
    }
}
