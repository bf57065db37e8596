/*
 * Extends a page with a link to one page in the document's background layer and one in its
 * template layer. A new page takes the document's current page of each layer, or null for both
 * when built without a document. Cloning into a document re-resolves both links by page name
 * against that document's layers, so the copy points at pages of its own document and not at the
 * source's.
 */
using System;

using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LabelPrint.Data
{
    [Serializable]
    public class PageEx : Page
    {
        private Page _backgroundPage;
        private Page _templatePage;

        #region 初始化
        public PageEx()
            : this(null)
        {
        }
        public PageEx(Document doc)
            : base(doc)
        {
            if (doc != null)
            {
                _backgroundPage = doc.BackgroundLayerCurrentPage;
                _templatePage = doc.TemplateLayerCurrentPage;
            }
            else
            {
                _backgroundPage = null;
                _templatePage = null;
            }
        }
        #endregion

        #region 克隆
        public override BaseDataItem Clone(Document doc)
        {
            PageEx newData = new PageEx(doc);
            this.FillMyFields(newData);
            return newData;
        }
        #endregion

        /// <summary>
        /// 获取或设置应用背景层页
        /// </summary>
        [Category("数  据"), Description("获取或设置应用背景层页")]
        public Page BackgroundPage
        {
            get { return _backgroundPage; }
            set { _backgroundPage = value; SetDocumentModifiedStatus(); }
        }
        /// <summary>
        /// 获取或设置应用模板层页索引
        /// </summary>
        [Category("数  据"), Description("获取或设置应用模板层页索引")]
        public Page TemplatePage
        {
            get { return _templatePage; }
            set { _templatePage = value; SetDocumentModifiedStatus(); }
        }

        #region 辅助方法

        /// <summary>
        /// 填充成员
        /// </summary>
        /// <param name="newData">新数据</param>
        protected void FillMyFields(PageEx newData)
        {
            base.FillMyFields(newData);

            // The match is by Name, and the first page with an equal name wins. If no page
            // matches, the copy has no document, or the source has no link, the copy keeps the
            // current page its constructor picked.
            if (newData.MyDoc != null && _backgroundPage != null)
            {
                foreach (Page backgroundPage in newData.MyDoc.BackgroundLayer.Items)
                {
                    if (backgroundPage.Name == _backgroundPage.Name)
                    {
                        newData._backgroundPage = backgroundPage;
                        break;
                    }
                }
            }

            // The template layer gets the same name lookup, and it runs whether or not the
            // background lookup found a match.
            if (newData.MyDoc != null && _templatePage != null)
            {
                foreach (Page templatePage in newData.MyDoc.TemplateLayer.Items)
                {
                    if (templatePage.Name == _templatePage.Name)
                    {
                        newData._templatePage = templatePage;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
