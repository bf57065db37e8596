/*
 * Tests the ixleVik controls: the colour combo box, the drop-down picker, the image list view with
 * its popup menu, and the SQL text box's highlighting. Modal steps are driven by WinForms timers
 * started before the blocking call. Their ticks run inside the modal loop on the UI thread, find
 * the open form by a control's name or text and click a button, which lets the blocking call
 * return.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixleVik;
using Xunit;

namespace LabelPrint.Tests
{
    public class IxleVikTests
    {
        [Fact]
        public void ColorComboBoxSelectsByColourOrNameAndReadsItBack()
        {
            ColorComboBox box = new ColorComboBox();
            // The box is expected to hold 140 colours, each with a Chinese name that serves as
            // SelectedText.
            Assert.Equal(140, box.Items.Count);
            box.SelectedValue = Color.Red;
            Assert.Equal("纯红", box.SelectedText);
            Assert.Equal(Color.Red, box.SelectedItem.Color);
            box.SelectedText = "纯蓝";
            Assert.Equal(Color.Blue, box.SelectedValue);
            // An unknown name changes nothing, and Color.FromArgb(255, 0, 0) is not equal to the
            // named Color.Red under Color's equality, so blue is expected to stay selected.
            box.SelectedText = "无此颜色";
            box.SelectedValue = Color.FromArgb(255, 0, 0);
            Assert.Equal(Color.Blue, box.SelectedValue);
            box.SelectedValue = Color.Magenta;
            Assert.Equal("洋红", box.SelectedText);
        }

        [Fact]
        public void DropDownPickerShowsValuesAndAPickFromTheDropDownSetsValue()
        {
            Form form = new Form();
            DropDownPicker picker = new DropDownPicker();
            form.Controls.Add(picker);
            form.Show();
            int changes = 0;
            // Subscribed after construction, so the count covers only the assignments below.
            picker.OnValueChanged += (s, e) => changes++;
            Control label = picker.Controls["lblText"];

            picker.Value = ContentAlignment.MiddleCenter;
            Assert.Equal("居中向中对齐", label.Text);
            Assert.Equal(1, changes);

            // The drop-down button's click blocks while the ContentAlignmentEditor grid is open;
            // the tick finds the visible form holding the button that editor names BottomRight and
            // clicks it, which picks the value and closes the drop-down.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Control[] found = open.Controls.Find("BottomRight", true);
                    if (found.Length == 1 && open.Visible)
                    {
                        // Stopped before clicking so a later tick cannot click again.
                        timer.Stop();
                        ((Button)found[0]).PerformClick();
                    }
                }
            };
            timer.Start();
            ((Button)picker.Controls["dropDownButton"]).PerformClick();
            timer.Dispose();
            Assert.Equal(ContentAlignment.BottomRight, picker.Value);
            Assert.Equal("居底向右对齐", label.Text);

            picker.ValueType = DropDownPicker.TValueType.Anchor;
            picker.Value = AnchorStyles.Left | AnchorStyles.Bottom;
            Assert.Equal("左 | 底", label.Text);
            // Three changes: the first value, the pick and the anchor value; switching ValueType
            // is not expected to count.
            Assert.Equal(3, changes);
            Assert.NotNull(new DropDownButton { UseComboBoxTheme = false }.Image);
            form.Dispose();
        }

        /// <summary>
        /// Exposes the protected OnMouseClick so a test can click at a point without a real mouse.
        /// </summary>
        private class ClickableListImageView : ListImageView
        {
            public void ClickAt(Point point, MouseButtons button = MouseButtons.Left)
            {
                OnMouseClick(new MouseEventArgs(button, 1, point.X, point.Y, 0));
            }
        }

        [Fact]
        public void ListImageViewAddsSelectsMovesRemovesAndClearsImages()
        {
            ClickableListImageView view = new ClickableListImageView { Size = new Size(146, 400) };
            // -2 is a sentinel kept apart from the -1 that clearing reports.
            int lastIndex = -2, clicks = 0;
            view.ImageIndexChange += (s, e) => lastIndex = e.CurrentIndex;
            view.ImageClick += (s, e) => clicks++;
            Bitmap first = new Bitmap(20, 10), second = new Bitmap(20, 10), third = new Bitmap(20, 10);
            view.AddImage(first);
            view.AddImage(second);
            view.AddImage(third);
            Assert.Equal(3, view.ImageCount);
            // The last added image becomes active, and titles are numbered with three digits in
            // the order images are added.
            Assert.Equal(2, lastIndex);
            Assert.Equal("截图003", view.ActiveImageTitle);
            Assert.Same(second, view["截图002"]);
            Assert.Same(first, view[0]);

            // At width 146 the point (20,10) falls on the first image.
            view.ClickAt(new Point(20, 10));
            Assert.Equal(0, lastIndex);
            Assert.Equal(1, clicks);
            Assert.Same(first, view.ActiveImage);

            // The top image cannot move up; moving it down swaps it with the second, and the
            // active index follows it to 1.
            Assert.False(view.MoveImageUp());
            Assert.True(view.MoveImageDown());
            Assert.Equal(1, lastIndex);
            Assert.Same(first, view[1]);
            Assert.Same(second, view[0]);
            Assert.True(view.MoveImageUp());
            Assert.Same(first, view[0]);

            view.ActiveImageIndex = 2;
            // Removing the last image makes the one before it, index 1, active.
            Assert.True(view.RemoveCurrentImage());
            Assert.Equal(1, lastIndex);
            Assert.Equal(new[] { first, second }, view.Items.ToArray());
            view.ClearImage();
            Assert.Equal(-1, lastIndex);
            Assert.Equal(0, view.ImageCount);
            Assert.False(view.RemoveCurrentImage());
            // The expected titles show numbering restarting at 001 after clearing and again after
            // the prefix changes.
            Assert.Equal("截图001", AddAndTitle(view));
            view.HitTextPrefix = "图";
            Assert.Equal("图001", AddAndTitle(view));
            Assert.Equal("图002", AddAndTitle(view));

            // Moving the selection down while scrolled scrolls the view down with it.
            view.Size = new Size(146, 120);
            // The view is shortened and scrolled to 50, then the top image is selected and moved
            // down; the view is expected to scroll further down with it.
            view.AutoScrollPosition = new Point(0, 50);
            view.ActiveImageIndex = 0;
            Assert.True(view.MoveImageDown());
            Assert.True(-view.AutoScrollPosition.Y > 50, "scrolled to " + -view.AutoScrollPosition.Y);
        }

        [Fact]
        public void ListImageViewPopupMenuRenamesAndExportsTheActiveImage()
        {
            ClickableListImageView view = new ClickableListImageView { Size = new Size(146, 400), ShowPopuMenu = true };
            Bitmap bitmap = new Bitmap(20, 10);
            bitmap.SetPixel(3, 4, Color.Red);
            view.AddImage(bitmap);
            view.AddImage(new Bitmap(20, 10));
            view.ClickAt(new Point(20, 10), MouseButtons.Right);
            // The menu is kept in a private field, so reflection fetches it to reach its items.
            ContextMenuStrip menu = (ContextMenuStrip)typeof(ListImageView).GetField("PopuMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            Assert.True(menu.Visible);
            ToolStripItem rename = menu.Items["重命名ToolStripMenuItem"];

            // Queued before the blocking click: the tick finds the field showing the current
            // title, enters the new one and presses OK.
            AnswerDialog("截图001", "标签图", "OK");
            rename.PerformClick();
            Assert.Equal("标签图", view.ActiveImageTitle);
            Assert.Same(bitmap, view["标签图"]);
            // An empty name is expected to be ignored.
            AnswerDialog("标签图", "", "OK");
            rename.PerformClick();
            Assert.Equal("标签图", view.ActiveImageTitle);

            // A unique temp path keeps runs apart; the pixel check shows the image content was
            // saved, not only its size.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            AnswerDialog("标签图", file, "Save");
            menu.Items["导出图片EToolStripMenuItem"].PerformClick();
            using (Bitmap saved = new Bitmap(file))
            {
                Assert.Equal(bitmap.Size, saved.Size);
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(3, 4).ToArgb());
            }
            File.Delete(file);
        }

        /// <summary>
        /// Looks only at controls placed directly on a visible form, so a field nested inside a
        /// panel would not be found; the timer is disposed on the first match so later ticks do
        /// nothing.
        /// </summary>
        private static void AnswerDialog(string shownText, string answer, string button)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    Control field = open.Controls.Cast<Control>().FirstOrDefault(c => c.Text == shownText);
                    if (field == null) continue;
                    timer.Dispose();
                    field.Text = answer;
                    open.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Adding makes the new image active, so the title returned is the one just assigned.
        /// </summary>
        private static string AddAndTitle(ListImageView view)
        {
            view.AddImage(new Bitmap(4, 4));
            return view.ActiveImageTitle;
        }

        [Fact]
        public void SqlTextBoxColoursKeywordsAndBracketsAndKeepsTheCaret()
        {
            // In "select max(len(a)) from t", select spans 0-5, from spans 19-22 and the brackets
            // sit at 10, 14, 16 and 17; max at 7-9 stays plain.
            SQLTextBox box = new SQLTextBox();
            box.Text = "select max(len(a)) from t";
            AssertStyle(box, 0, 6, Color.Blue, true);
            AssertStyle(box, 19, 4, Color.Blue, true);
            foreach (int bracket in new[] { 10, 14, 16, 17 })
            {
                AssertStyle(box, bracket, 1, Color.DarkRed, true);
            }
            box.Select(7, 3);
            Assert.False(box.SelectionFont.Bold);

            // Typing "x " at 7 must leave the caret after it at 9 with no selection, so
            // recolouring the text does not move it.
            box.Select(7, 0);
            box.SelectedText = "x ";
            Assert.Equal("select x max(len(a)) from t", box.Text);
            Assert.Equal(9, box.SelectionStart);
            Assert.Equal(0, box.SelectionLength);
        }

        private static void AssertStyle(RichTextBox box, int start, int length, Color color, bool bold)
        {
            box.Select(start, length);
            Assert.Equal(color.ToArgb(), box.SelectionColor.ToArgb());
            Assert.Equal(bold, box.SelectionFont.Bold);
        }
    }
}
