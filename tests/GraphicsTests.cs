/*
 * Tests elements placed on a page: modification reporting, property copying in Clone, line end
 * points, size swapping on rotation, parent rules, and the unit grid of the terminal style
 * setting. Each test starts from a new label document whose background layer holds one page, and
 * that page is the parent used throughout.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LabelPrint.Data;
using Xunit;

namespace LabelPrint.Tests
{
    public class GraphicsTests
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so doc exists when the layer and
        /// page are built.
        /// </summary>
        private Document doc = new Document(Document.TStyleType.Label);
        private Page page;

        public GraphicsTests()
        {
            Layer<Page> layer = new Layer<Page>(doc);
            page = new Page(doc);
            layer.Add(page);
            doc.BackgroundLayer = layer;
        }

        [Fact]
        public void ElementsUnderAPageReportChangesAndCloneTheirProperties()
        {
            // Made without a document, the element is expected to get MyDoc from its page once
            // Parent is set.
            Character text = new Character();
            text.Parent = page;
            Assert.Same(doc, text.MyDoc);
            // Clearing Modified first means the event's Status can reach true only through the
            // text change.
            doc.Modified = false;
            bool modified = false;
            doc.OnModified += (s, e) => modified = e.Status;
            text.Text = "标签";
            Assert.True(modified);
            text.Location = new PointF(3, 4);
            text.ForeColor = Color.Red;
            text.SmoothMode = SmoothingMode.AntiAlias;
            text.LineSpace = 5;
            Character textCopy = (Character)text.Clone(doc);
            Assert.Equal("标签", textCopy.Text);
            Assert.Equal(new PointF(3, 4), textCopy.Location);
            Assert.Equal(Color.Red, textCopy.ForeColor);
            Assert.Equal(SmoothingMode.AntiAlias, textCopy.SmoothMode);
            Assert.Equal(5, textCopy.LineSpace);
            // The clone is not put on any page, so it has no parent.
            Assert.Null(textCopy.Parent);

            Square box = new Square(doc) { IsFill = true, FillColor = Color.Blue, HasChamfer = true, LineWidth = 2 };
            Square boxCopy = (Square)box.Clone(doc);
            Assert.True(boxCopy.IsFill && boxCopy.HasChamfer);
            Assert.Equal(Color.Blue, boxCopy.FillColor);
            Assert.Equal(2, boxCopy.LineWidth);

            Bitmap image = new Bitmap(4, 4);
            Picture picture = new Picture(doc) { Image = image, Transparent = true };
            Picture pictureCopy = (Picture)picture.Clone(doc);
            // The picture clone shares the original Image object rather than copying it.
            Assert.Same(image, pictureCopy.Image);
            Assert.True(pictureCopy.Transparent);
        }

        [Fact]
        public void LineEndsFollowLocationSizeAndPoints()
        {
            // Trace: a 10x5 line at (2,3) ends at (12,8). Moving EndPoint to (20,3) keeps the
            // start and gives size 18x0. Moving StartPoint to the origin keeps the end, so
            // Location becomes (0,0) and the size 20x3.
            Line line = new Line(doc);
            line.Size = new SizeF(10, 5);
            line.Location = new PointF(2, 3);
            Assert.Equal(new PointF(2, 3), line.StartPoint);
            Assert.Equal(new PointF(12, 8), line.EndPoint);
            line.EndPoint = new PointF(20, 3);
            Assert.Equal(new SizeF(18, 0), line.Size);
            line.StartPoint = new PointF(0, 0);
            Assert.Equal(new PointF(0, 0), line.Location);
            Assert.Equal(new SizeF(20, 3), line.Size);
            Line copy = (Line)line.Clone(doc);
            Assert.Equal(new PointF(20, 3), copy.EndPoint);
            Assert.Equal(new PointF(0, 0), copy.StartPoint);
            // Arrow styles must be separate objects in the clone: changing the copy's leaves the
            // original fill and the 1x1 size intact.
            copy.EndPointArrawStyle.IsFill = false;
            copy.StartPointArrawStyle.ArrawSize = new SizeF(3, 3);
            Assert.True(line.EndPointArrawStyle.IsFill);
            Assert.Equal(new SizeF(1, 1), line.StartPointArrawStyle.ArrawSize);
        }

        [Fact]
        public void RotationBy90Or270SwapsWidthAndHeight()
        {
            // 4x2 turns into 2x4 at 90 degrees; 270 is also a quarter turn, so the size stays 2x4,
            // and 180 brings back 4x2.
            Square box = new Square(doc) { Size = new SizeF(4, 2) };
            box.RotationAngle = BaseGraphics.RotationStyles.Angle90;
            Assert.Equal(new SizeF(2, 4), box.Size);
            box.RotationAngle = BaseGraphics.RotationStyles.Angle270;
            Assert.Equal(new SizeF(2, 4), box.Size);
            box.RotationAngle = BaseGraphics.RotationStyles.Angle180;
            Assert.Equal(new SizeF(4, 2), box.Size);
        }

        [Fact]
        public void OnlyAPageMayBeAnElementsParentAndOnlyOnce()
        {
            string alarm = null;
            doc.OnAlarm += (s, e) => alarm = e.Status;
            Character text = new Character(doc);
            // A layer is not a page, so the alarm fires and Parent stays null.
            text.Parent = doc.BackgroundLayer;
            Assert.NotNull(alarm);
            Assert.Null(text.Parent);

            alarm = null;
            text.Parent = page;
            Assert.Null(alarm);
            // Re-parenting an element that already has a page raises the alarm and keeps the first
            // page.
            text.Parent = new Page(doc);
            Assert.NotNull(alarm);
            Assert.Same(page, text.Parent);
        }

        [Fact]
        public void TerminalUnitLocationUsesGlobalOrPerColumnSpacing()
        {
            // The expected points start at (13,12) for the first unit and move 10 down per row;
            // with one spacing of 8, column 2 lies 16 to the right, and with "8,6,4" it lies
            // 8+6=14 to the right.
            StyleTerminalSetting setting = new StyleTerminalSetting
            {
                LeftTopfixPointLocation = new PointF(10, 0),
                FirstColumnCenterHorzOffset = 5,
                UnitSize = new SizeF(4, 6),
                UnitRowCount = 3,
                RowCenterSpace = 10,
                ColumnCenterSpace = "8",
            };
            PageSetting pageSetting = new PageSetting { PageSize = new Size(100, 50) };
            Assert.Equal(new PointF(13, 12), setting.GetUnitLocation(pageSetting, 0, 0));
            Assert.Equal(new PointF(29, 22), setting.GetUnitLocation(pageSetting, 1, 2));
            setting.ColumnCenterSpace = "8,6,4";
            Assert.Equal(new PointF(27, 32), setting.GetUnitLocation(pageSetting, 2, 2));
            // A semicolon-separated list is not parsed, and reaching column 1 needs the list, so
            // FormatException is expected.
            setting.ColumnCenterSpace = "8;6";
            Assert.Throws<FormatException>(() => setting.GetUnitLocation(pageSetting, 0, 1));
        }
    }
}
