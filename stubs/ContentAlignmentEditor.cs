/*
 * Stand-in for System.Drawing.Design.ContentAlignmentEditor, which Mono's System.Design does not
 * have. DropDownPicker creates it for ContentAlignment values: EditValue drops down, through the
 * IWindowsFormsEditorService it is given, a 3x3 grid of the nine ContentAlignment values and
 * returns the one clicked, or the old value when the drop-down closes without a pick.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace System.Drawing.Design
{
    public class ContentAlignmentEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null :
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
            {
                return value;
            }
            object picked = value;
            TableLayoutPanel grid = new TableLayoutPanel();
            grid.ColumnCount = 3;
            grid.RowCount = 3;
            grid.Size = new Size(90, 66);
            foreach (ContentAlignment alignment in Enum.GetValues(typeof(ContentAlignment)))
            {
                Button button = new Button();
                button.Name = alignment.ToString();
                button.Dock = DockStyle.Fill;
                button.Margin = Padding.Empty;
                button.BackColor = alignment.Equals(value) ? SystemColors.Highlight : SystemColors.Control;
                button.Click += delegate { picked = alignment; service.CloseDropDown(); };
                grid.Controls.Add(button);
            }
            service.DropDownControl(grid);
            return picked;
        }
    }
}
