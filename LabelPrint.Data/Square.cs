/*
 * A rectangle graphic with an outline width, an optional fill with its colour, and optional
 * chamfered corners with a radius. Each appearance setter marks the owning document modified.
 * Clone builds a new Square for the target document, fills the base fields, and then copies the
 * five fields of its own.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

namespace LabelPrint.Data
{
    [Serializable]
    public class Square : BaseGraphics
    {
        private int _lineWidth;
        private bool _isFill;
        private Color _fillColor;
        private bool _hasChamfer;
        private float _chamferRadius;
        #region 初始化
        public Square()
            : this(null)
        {
        }
        public Square(Document doc)
            : base(doc)
        {
            // The defaults are a 1-wide outline, no fill, and a black fill colour that applies
            // once fill is turned on. There is no chamfer, but a radius of 1.5 is already set for
            // when it is enabled.
            _lineWidth = 1;
            _isFill = false;
            _fillColor = Color.Black;
            _hasChamfer = false;
            _chamferRadius = 1.5f;
        }
        #endregion
        #region 克隆
        public override BaseDataItem Clone(Document doc)
        {
            Square newData = new Square(doc);
            this.FillMyFields(newData);
            return newData;
        }
        #endregion
        #region 属性
        [Category("外  观"), Description("获取或设置线宽")]
        public int LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置是否填充")]
        public bool IsFill
        {
            get { return _isFill; }
            set { _isFill = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置填充颜色")]
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置是否有倒角")]
        public bool HasChamfer
        {
            get { return _hasChamfer; }
            set { _hasChamfer = value; SetDocumentModifiedStatus(); }
        }
        [Category("外  观"), Description("获取或设置倒角半径")]
        public float ChamferRadius
        {
            get { return _chamferRadius; }
            set { _chamferRadius = value; SetDocumentModifiedStatus(); }
        }
        [Category("数  据"), Description("获取类型名称")]
        public override string DefaultNamePrefix
        {
            get { return "方框"; }
        }
        #endregion
        #region 辅助方法
        /// <summary>
        /// The fields are written directly rather than through the properties, so filling a copy
        /// never calls SetDocumentModifiedStatus. All of them are value types, so the copy shares
        /// no object with the source.
        /// </summary>
        protected void FillMyFields(Square newData)
        {
            base.FillMyFields(newData);
            newData._lineWidth = this._lineWidth;
            newData._isFill = this._isFill;
            newData._fillColor = this._fillColor;
            newData._hasChamfer = this._hasChamfer;
            newData._chamferRadius = this._chamferRadius;
        }
        #endregion
    }
}
