/*
 * Shows the public LineSpace and CharSpace fields in two spin boxes on load and copies the edited
 * values back, cast to int, only when OK is clicked; callers set them before showing and read them
 * after.
 */
using System;
using System.Windows.Forms;

namespace LabelPrint.UIControls
{
    public  partial class SpaceDialog : Form
    {
        public SpaceDialog()
        {
            InitializeComponent();
        }

        private void SpaceDialog_Load(object sender, EventArgs e)
        {
            nudLineSpace.Value = LineSpace;
            nudCharSpace.Value = CharSpace;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LineSpace =(int )nudLineSpace.Value;
            CharSpace = (int)nudCharSpace.Value;
        }
    }
}
