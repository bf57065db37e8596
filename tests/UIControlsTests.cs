/*
 * Tests the LabelPrint UI controls: switching tools in DrawToolBox and painting it, the property
 * editor's two-way binding to a Character and its read-only state, and SpaceDialog's round trip.
 * Controls sit on a shown form, or are shown themselves, so handles and layout exist before bounds
 * are read or buttons clicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LabelPrint.Controller.ControllerService;
using LabelPrint.Data;
using LabelPrint.UIControls;
using Xunit;

namespace LabelPrint.Tests
{
    public class UIControlsTests
    {
        /// <summary>
        /// Clicks an item the way the mouse does, through the strip's own mouse handlers.
        /// </summary>
        private class ClickableToolBox : DrawToolBox
        {
            /// <summary>
            /// DrawToolBox takes a container in its constructor; a fresh one is enough here.
            /// </summary>
            public ClickableToolBox() : base(new Container()) { }

            public void ClickItem(int index)
            {
                // Clicks the centre of the item's bounds; the move comes first so the strip knows
                // which item is under the pointer before the down and up events.
                Rectangle bounds = Items[index].Bounds;
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
                OnMouseMove(e);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        private static bool IsChecked(ToolStrip strip, int index)
        {
            return ((ToolStripButton)strip.Items[index]).Checked;
        }

        [Fact]
        public void DrawToolBoxSwitchesToolsOnClickAndPaints()
        {
            Form form = new Form();
            ClickableToolBox box = new ClickableToolBox();
            form.Controls.Add(box);
            form.Show();
            int changes = 0;
            box.ToolChanged += (s, e) => changes++;
            Assert.Equal(ControllerType.DynamicController, box.ActiveTool);
            Assert.True(IsChecked(box, 0));

            // Clicking items 1, 2, 3, 4 and then 0 expects the text, line, rectangle, picture and
            // then pointer tools, one ToolChanged per click, an image on each item and only the
            // clicked item checked.
            ControllerType[] tools = { ControllerType.TextController, ControllerType.LineController, ControllerType.RectController, ControllerType.PictureController, ControllerType.DynamicController };
            for (int i = 0; i < tools.Length; i++)
            {
                int index = (i + 1) % tools.Length;
                box.ClickItem(index);
                Assert.Equal(tools[i], box.ActiveTool);
                Assert.Equal(i + 1, changes);
                Assert.NotNull(box.Items[index].Image);
                for (int j = 0; j < box.Items.Count; j++)
                {
                    Assert.Equal(j == index, IsChecked(box, j));
                }
            }

            // Clicking the tool that is already active is expected to raise no change.
            box.ClickItem(2);
            changes = 0;
            box.ClickItem(2);
            Assert.Equal(ControllerType.LineController, box.ActiveTool);
            Assert.Equal(0, changes);

            // ResumePointerTool goes back to the pointer with one change and moves the check from
            // the line item to the first item.
            box.ResumePointerTool();
            Assert.Equal(ControllerType.DynamicController, box.ActiveTool);
            Assert.Equal(1, changes);
            Assert.True(IsChecked(box, 0));
            Assert.False(IsChecked(box, 2));

            // Drawing into a bitmap exercises painting; the test only needs it to finish without
            // an exception.
            using (Bitmap bitmap = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, box.Size));
            }
            form.Close();
        }

        [Fact]
        public void PropertyEditorShowsAnElementAndWritesEditsBack()
        {
            Document doc = new Document(Document.TStyleType.Label);
            Layer<Page> layer = new Layer<Page>(doc);
            Page page = new Page(doc);
            layer.Add(page);
            doc.BackgroundLayer = layer;
            // Each bound property gets a non-default value so every field of the editor has
            // something to show.
            Character text = new Character(doc) { Name = "名称", Location = new PointF(1, 2), Size = new SizeF(30, 10), RotationAngle = BaseGraphics.RotationStyles.Angle180, ForeColor = Color.Red, SmoothMode = SmoothingMode.AntiAlias, Locked = true };
            text.Parent = page;

            Form form = new Form();
            BaseGraphicsPropertyEditor editor = new BaseGraphicsPropertyEditor();
            form.Controls.Add(editor);
            form.Show();
            // The editor stays disabled until it has an element.
            Assert.False(editor.Enabled);
            editor.Data = text;
            Assert.True(editor.Enabled);
            Assert.Equal("名称", editor.Controls["txtName"].Text);
            Assert.Equal("1", editor.Controls["txtLocationX"].Text);
            Assert.Equal("2", editor.Controls["txtLocationY"].Text);
            Assert.Equal("30", editor.Controls["txtSizeWidth"].Text);
            Assert.Equal("10", editor.Controls["txtSizeHeight"].Text);
            ComboBox rotation = (ComboBox)editor.Controls["cbRotationAngle"];
            Assert.Equal("180", rotation.Text);
            ixleVik.ColorComboBox colour = (ixleVik.ColorComboBox)editor.Controls["cbForeColor"];
            Assert.Equal(Color.Red, colour.SelectedValue);
            CheckBox smooth = (CheckBox)editor.Controls["ckSmoothMode"];
            CheckBox locked = (CheckBox)editor.Controls["ckLocked"];
            Assert.True(smooth.Checked && locked.Checked);
            Assert.False(((CheckBox)editor.Controls["ckReadOnly"]).Checked);

            // There is no apply step: each edit is expected to reach the element as soon as the
            // control changes, and rotation item 0 stands for Angle0.
            editor.Controls["txtName"].Text = "新名称";
            editor.Controls["txtLocationX"].Text = "7";
            editor.Controls["txtSizeHeight"].Text = "12";
            rotation.SelectedIndex = 0;
            colour.SelectedValue = Color.Blue;
            smooth.Checked = false;
            locked.Checked = false;
            Assert.Equal("新名称", text.Name);
            Assert.Equal(new PointF(7, 2), text.Location);
            Assert.Equal(new SizeF(30, 12), text.Size);
            Assert.Equal(BaseGraphics.RotationStyles.Angle0, text.RotationAngle);
            Assert.Equal(Color.Blue, text.ForeColor);
            Assert.Equal(SmoothingMode.None, text.SmoothMode);
            Assert.False(text.Locked);

            // With Page or Style power the element counts as read-only: name, position, size and
            // rotation are locked, while colour, smoothing and the lock box stay usable.
            foreach (BaseGraphics.PowerLevel power in new[] { BaseGraphics.PowerLevel.Page, BaseGraphics.PowerLevel.Style })
            {
                text.Power = power;
                editor.Data = text;
                Assert.True(((CheckBox)editor.Controls["ckReadOnly"]).Checked);
                foreach (string name in new[] { "txtName", "txtLocationX", "txtLocationY", "txtSizeWidth", "txtSizeHeight", "cbRotationAngle" })
                {
                    Assert.False(editor.Controls[name].Enabled, name);
                }
                Assert.True(colour.Enabled && smooth.Enabled && locked.Enabled);
            }
            // Clearing Data disables the editor and empties its fields.
            editor.Data = null;
            Assert.False(editor.Enabled);
            Assert.Equal("", editor.Controls["txtName"].Text);
            form.Close();
        }

        [Fact]
        public void SpaceDialogShowsTheSpacesAndOkWritesThemBack()
        {
            // A negative character space must survive the round trip; the dialog is shown without
            // blocking so its controls can be read and OK pressed directly.
            SpaceDialog dialog = new SpaceDialog { LineSpace = 5, CharSpace = -3 };
            dialog.Show();
            NumericUpDown lineSpace = (NumericUpDown)dialog.Controls["nudLineSpace"];
            NumericUpDown charSpace = (NumericUpDown)dialog.Controls["nudCharSpace"];
            Assert.Equal(5, lineSpace.Value);
            Assert.Equal(-3, charSpace.Value);
            lineSpace.Value = 8;
            charSpace.Value = 2;
            ((Button)dialog.Controls["btnOK"]).PerformClick();
            // OK writes the up-down values back to the properties.
            Assert.Equal(8, dialog.LineSpace);
            Assert.Equal(2, dialog.CharSpace);
            dialog.Close();
        }
    }
}
