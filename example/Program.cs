/*
 * Example start: builds a label document with its three layers and a few elements, and shows one
 * window holding every control of the UI parts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ixleVik;
using LabelPrint.Data;
using LabelPrint.UIControls;

namespace LabelPrint.Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the message loop
        /// started below.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Each layer gets one page before it is assigned, so every layer has a current page;
            // the custom layer holds PageEx pages and the other two hold plain Page.
            Document doc = new Document(Document.TStyleType.Label);
            Layer<Page> backgroundLayer = new Layer<Page>(doc);
            Page background = new Page(doc);
            backgroundLayer.Add(background);
            doc.BackgroundLayer = backgroundLayer;
            Layer<Page> templateLayer = new Layer<Page>(doc);
            Page template = new Page(doc);
            templateLayer.Add(template);
            doc.TemplateLayer = templateLayer;
            Layer<PageEx> customLayer = new Layer<PageEx>(doc);
            PageEx custom = new PageEx(doc);
            customLayer.Add(custom);
            doc.CustomLayer = customLayer;

            // One solid bitmap feeds both the Picture element and the first entry of the image
            // list; the using block releases the Graphics once the bitmap is filled.
            Bitmap image = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.SteelBlue);
            }
            // Setting Parent places each element on a page; only the text element is kept, since
            // the property editor and the spacing button both work on it.
            Character text = new Character(doc) { Parent = custom, Text = "标签", Location = new PointF(10, 10), Size = new SizeF(60, 20) };
            new Line(doc) { Parent = template, Location = new PointF(10, 40), Size = new SizeF(80, 0) };
            new Picture(doc) { Parent = template, Image = image, Location = new PointF(10, 50), Size = new SizeF(32, 32) };
            new Square(doc) { Parent = background, Location = new PointF(0, 0), Size = new SizeF(100, 100) };

            Form form = new Form { Text = "LabelPrint", ClientSize = new Size(760, 520) };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            BaseGraphicsPropertyEditor editor = new BaseGraphicsPropertyEditor();
            editor.Data = text;
            Button spaceButton = new Button { Text = "间距...", AutoSize = true };
            spaceButton.Click += (s, e) =>
            {
                // The dialog starts from the element's current spacing, and the values go back
                // only on OK, so cancelling leaves the element as it was.
                SpaceDialog dialog = new SpaceDialog { LineSpace = text.LineSpace, CharSpace = text.CharSpace };
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    text.LineSpace = dialog.LineSpace;
                    text.CharSpace = dialog.CharSpace;
                }
            };
            // One picker per value type, each given a starting value of that type.
            DropDownPicker alignmentPicker = new DropDownPicker { ValueType = DropDownPicker.TValueType.ContentAlignment, Value = ContentAlignment.MiddleCenter };
            DropDownPicker anchorPicker = new DropDownPicker { ValueType = DropDownPicker.TValueType.Anchor, Value = AnchorStyles.Top | AnchorStyles.Left };
            ListImageView images = new ListImageView { Size = new Size(300, 160), ShowPopuMenu = true };
            images.AddImage(image);
            images.AddImage(new Bitmap(32, 32));
            SQLTextBox sql = new SQLTextBox { Size = new Size(300, 160), Text = "SELECT Name FROM Labels WHERE Id = 1" };
            panel.Controls.AddRange(new Control[] { editor, spaceButton, new ColorComboBox(), alignmentPicker, anchorPicker, images, sql });
            form.Controls.Add(panel);
            // The tool box goes on the form itself, outside the flow panel, and Run blocks until
            // the form closes.
            form.Controls.Add(new DrawToolBox(new Container()));
            Application.Run(form);
        }
    }
}
