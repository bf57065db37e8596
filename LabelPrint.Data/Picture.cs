/*
 * An image graphic holding an Image and a transparency flag. Both setters mark the owning document
 * modified, and Clone builds a new Picture for a target document before copying the fields.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

namespace LabelPrint.Data
{
    [Serializable]
    public class Picture : BaseGraphics
    {
        private bool _transparent;
        private Image _image;
        #region 初始化
        public Picture()
            : this(null)
        {
        }
        public Picture(Document doc)
            : base(doc)
        {
            _transparent = false;
            // A new item starts with a blank 24 by 24 bitmap, so Image holds an object before
            // anything is assigned.
            _image = new Bitmap(24, 24);
        }
        #endregion
        #region 克隆
        public override BaseDataItem Clone(Document doc)
        {
            Picture newData = new Picture(doc);
            this.FillMyFields(newData);
            return newData;
        }
        #endregion
        #region 属性
        [Category("外  观"), Description("获取或设置是否透明")]
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; SetDocumentModifiedStatus(); }
        }
        [Category("数  据"), Description("获取或设置图像数据")]
        public Image Image
        {
            get { return _image; }
            set { _image = value; SetDocumentModifiedStatus(); }
        }
        [Category("数  据"), Description("获取类型名称")]
        public override string DefaultNamePrefix
        {
            get { return "图片"; }
        }
        #endregion
        #region 辅助方法
        protected void FillMyFields(Picture newData)
        {
            base.FillMyFields(newData);
            newData._transparent = this._transparent;
            // The bitmap created by the copy's constructor is disposed before it is replaced. The
            // copy then refers to the same Image object as the source, so disposing or changing
            // that image affects both items.
            newData._image.Dispose();
            newData._image = this._image;
        }
        #endregion
    }
}
