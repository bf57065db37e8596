/*
 * Holds a page's print layout: margins, paper feed direction, page size, and an optional chamfer
 * with its radius. It is a plain serializable holder whose setters store values as given, with no
 * checks. Clone returns a copy whose Margins object is separate from the source's, and every other
 * field is copied by value.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LabelPrint.Data
{
    [Serializable]
    public class PageSetting
    {
        /// <summary>
        /// 进纸方向
        /// </summary>
        public enum TEntrancePaperDirection
        {
            /// <summary>
            /// 水平
            /// </summary>
            Horizon,
            /// <summary>
            /// 垂直
            /// </summary>
            Vertical
        };

        private Margins _pageMargin;
        private TEntrancePaperDirection _entrancePaperDirection;
        private Size _pageSize;

        private bool _pageHasChamfer;
        private float _pageChamferRadius;

        #region 初始化
        /// <summary>
        /// After this constructor, the margins are null and the direction is Horizon, the first
        /// enum member. The size is empty, and the chamfer is off with a radius of 0.
        /// </summary>
        public PageSetting()
        {
        }
        #endregion

        #region 克隆对象
        public PageSetting Clone()
        {
            PageSetting newData = new PageSetting();
            // Margins is a reference type, so it is cloned, and null stays null. Without the
            // clone, editing one setting's margins would change the other's. The remaining fields
            // are value types and are copied by assignment.
            newData._pageMargin = this._pageMargin == null ? null : (Margins)this._pageMargin.Clone();
            newData._entrancePaperDirection = this._entrancePaperDirection;
            newData._pageSize = this._pageSize;
            newData._pageHasChamfer = this._pageHasChamfer;
            newData._pageChamferRadius = this._pageChamferRadius;
            return newData;
        }
        #endregion

        /// <summary>
        /// 页边距
        /// </summary>
        public Margins PageMargin { get { return _pageMargin; } set { _pageMargin = value; } }
        /// <summary>
        /// 进纸方向
        /// </summary>
        public TEntrancePaperDirection EntrancePaperDirection { get { return _entrancePaperDirection; } set { _entrancePaperDirection = value; } }
        /// <summary>
        /// 页尺寸
        /// </summary>
        public Size PageSize { get { return _pageSize; } set { _pageSize = value; } }
        /// <summary>
        /// 页是否有倒角
        /// </summary>
        public bool PageHasChamfer { get { return _pageHasChamfer; } set { _pageHasChamfer = value; } }
        /// <summary>
        /// 页倒角半径
        /// </summary>
        public float PageChamferRadius { get { return _pageChamferRadius; } set { _pageChamferRadius = value; } }
    }
}
