/*
 * Tests Document's layer wiring, current-layer switching, page-deletion rules and cloning, all on
 * one label document built by the constructor. The fixture adds a second background page after the
 * custom layer is set, which lets the deletion test tell a page in use from one that is only
 * current. xUnit builds a fresh instance for each test, so state changed in one test does not
 * reach another.
 */
using System.Drawing;
using LabelPrint.Data;
using Xunit;

namespace LabelPrint.Tests
{
    public class DocumentTests
    {
        private Document doc;
        private Page background1, background2, template1;
        private PageEx custom1;

        // A label document whose custom page uses 背景1 while 背景2, added after it, is the current background page.
        public DocumentTests()
        {
            doc = new Document(Document.TStyleType.Label);
            Layer<Page> backgroundLayer = new Layer<Page>(doc);
            background1 = new Page(doc) { Name = "背景1" };
            backgroundLayer.Add(background1);
            doc.BackgroundLayer = backgroundLayer;
            Layer<Page> templateLayer = new Layer<Page>(doc);
            template1 = new Page(doc) { Name = "模板1" };
            templateLayer.Add(template1);
            doc.TemplateLayer = templateLayer;
            Layer<PageEx> customLayer = new Layer<PageEx>(doc);
            custom1 = new PageEx(doc) { Name = "定制1" };
            customLayer.Add(custom1);
            doc.CustomLayer = customLayer;
            background2 = new Page(doc) { Name = "背景2" };
            // Add makes 背景2 the background layer's current page, while the tests expect custom1 to
            // keep 背景1 as its background page.
            doc.BackgroundLayer.Add(background2);
        }

        [Fact]
        public void LayersAreNamedAndParentedAndAnAssignedLayerIsRefused()
        {
            // The style setting's type follows the style type given to the constructor.
            Assert.IsType<StyleLabelSetting>(doc.StyleSetting);
            Assert.IsType<StyleTerminalSetting>(new Document(Document.TStyleType.Terminal).StyleSetting);
            // Each layer is expected to be renamed on assignment rather than keep the Layer
            // default prefix.
            Assert.Equal("背景层", doc.BackgroundLayer.Name);
            Assert.Equal("模板层", doc.TemplateLayer.Name);
            Assert.Equal("定制层", doc.CustomLayer.Name);
            Assert.Same(doc, doc.CustomLayer.Parent);
            Assert.Same(doc.BackgroundLayer, background1.Parent);
            Assert.Same(background1, custom1.BackgroundPage);
            Assert.Same(template1, custom1.TemplatePage);

            // A layer already owned by doc is offered to a second document: the alarm should fire
            // and other should get no template layer, while doc's layer stays as it was.
            Document other = new Document(Document.TStyleType.Terminal);
            string alarm = null;
            other.OnAlarm += (s, e) => alarm = e.Status;
            other.TemplateLayer = doc.TemplateLayer;
            Assert.NotNull(alarm);
            Assert.Null(other.TemplateLayer);
            Assert.Equal("模板层", doc.TemplateLayer.Name);
        }

        [Fact]
        public void CurrentLayerIndexSelectsTheLayerAndItsPagesAndSetsVisibility()
        {
            // Selecting a layer is expected to show it and hide the layers above it, as the
            // visibility checks for the three indexes show.
            doc.CurrentLayerIndex = Document.LayerIndex.Background;
            Assert.False(doc.TemplateLayer.Visible);
            Assert.False(doc.CustomLayer.Visible);
            Assert.Same(doc.BackgroundLayer, doc.CurrentLayer);
            Assert.Equal(2, doc.CurrentLayerPageCount);
            // The page count of 2 and the current page 背景2 come from the fixture's late Add.
            Assert.Same(background2, doc.CurrentLayerCurrentPage);
            // The index set through the document is expected to land on the background layer, so
            // that layer's current page follows.
            doc.CurrentLayerCurrentPageIndex = 0;
            Assert.Equal(0, doc.CurrentLayerCurrentPageIndex);
            Assert.Same(background1, doc.BackgroundLayerCurrentPage);

            doc.CurrentLayerIndex = Document.LayerIndex.Template;
            Assert.True(doc.TemplateLayer.Visible);
            Assert.False(doc.CustomLayer.Visible);
            Assert.Same(template1, doc.CurrentLayerCurrentPage);
            Assert.Same(template1, doc.TemplateLayerCurrentPage);

            doc.CurrentLayerIndex = Document.LayerIndex.Custom;
            Assert.True(doc.CustomLayer.Visible);
            Assert.Equal(1, doc.CurrentLayerPageCount);
            Assert.Same(custom1, doc.CurrentLayerCurrentPage);
            Assert.Same(custom1, doc.CustomLayerCurrentPage);
        }

        [Fact]
        public void PagesThatACustomPageUsesMayNotBeDeleted()
        {
            // Only pages that a custom page points at are refused; 背景2, which is merely current,
            // and the custom page itself may be deleted.
            Assert.False(doc.AllowDeletePage(background1));
            Assert.True(doc.AllowDeletePage(background2));
            Assert.False(doc.AllowDeletePage(template1));
            Assert.True(doc.AllowDeletePage(custom1));
        }

        [Fact]
        public void CloneCopiesSettingsLayersAndPagesAndRelinksCustomPagesByName()
        {
            doc.PageSetting.PageSize = new Size(100, 50);
            // A non-default page size and layer index give the copy checks something to tell apart
            // from defaults.
            doc.CurrentLayerIndex = Document.LayerIndex.Custom;

            Document copy = (Document)doc.Clone(null);

            Assert.Equal(new Size(100, 50), copy.PageSetting.PageSize);
            Assert.NotSame(doc.PageSetting, copy.PageSetting);
            Assert.IsType<StyleLabelSetting>(copy.StyleSetting);
            Assert.NotSame(doc.StyleSetting, copy.StyleSetting);
            Assert.Equal(Document.LayerIndex.Custom, copy.CurrentLayerIndex);
            Assert.Equal(2, copy.BackgroundLayer.ItemCount);
            Assert.Equal("背景层", copy.BackgroundLayer.Name);
            PageEx page = copy.CustomLayerCurrentPage;
            Assert.Equal("定制1", page.Name);
            Assert.Same(copy, page.MyDoc);
            // The copy's custom page must point at the copy's own 背景1, found by name, with the
            // copy's layer as its parent, and that page must still be protected from deletion.
            Assert.Equal("背景1", page.BackgroundPage.Name);
            Assert.NotSame(background1, page.BackgroundPage);
            Assert.Same(copy.BackgroundLayer, page.BackgroundPage.Parent);
            Assert.Same(copy.TemplateLayerCurrentPage, page.TemplatePage);
            Assert.False(copy.AllowDeletePage(page.BackgroundPage));

            // A custom page made without a document, or cloned out of one, has no pages to relink.
            Assert.Equal("定制2", new PageEx { Name = "定制2" }.Clone(copy).Name);
            // Cloned with no document, the page has no MyDoc and so nothing to relink.
            Assert.Null(custom1.Clone(null).MyDoc);
        }
    }
}
