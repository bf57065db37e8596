/*
 * Editor panel that loads one BaseGraphics element into text boxes, combo boxes and check boxes,
 * and writes each user edit straight back to that element. Assigning Data calls FillData, which
 * copies the element's values into the controls, and then SetEnabled, which decides which controls
 * can be edited. The change handlers push edits back to the element. The isFillingData flag is the
 * shared state that links these steps: while it is set, every handler ignores changes the code
 * itself makes to the controls. Position and size are written only when both boxes of the pair
 * parse as floats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LabelPrint.Data;

namespace LabelPrint.UIControls
{
    public class BaseGraphicsPropertyEditor : GroupBox
    {
        private IContainer components;
        private Label lblName;
        private TextBox txtName;
        private Label lblSizeWidth;
        private TextBox txtSizeWidth;
        private Label lblSizeHeight;
        private TextBox txtSizeHeight;
        private Label lblLocationX;
        private TextBox txtLocationX;
        private Label lblLocationY;
        private TextBox txtLocationY;
        private Label lblRotationAngle;
        private ComboBox cbRotationAngle;
        private Label lblForeColor;
        private ixleVik.ColorComboBox cbForeColor;
        private CheckBox ckSmoothMode;
        private CheckBox ckLocked;
        private CheckBox ckReadOnly;
        private Document.LayerIndex _currentLayerIndex;
        private BaseGraphics _data = null;
        /// <summary>
        /// Starts true, so any change events raised while the controls are built are ignored until
        /// the first FillData finishes.
        /// </summary>
        private bool isFillingData = true;

        /// <summary>
        /// 新建属性编辑器实例
        /// </summary>
        public BaseGraphicsPropertyEditor()
        {
            InitializeComponent();
            CurrentLayerIndex = Document.LayerIndex.Custom;
            // Assigning null runs FillData and SetEnabled, which clear the controls and disable
            // the whole panel until a real element is assigned.
            Data = null;
        }

        /// <summary>
        /// 回收资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 获取或设置当前编辑的文档的当前图层.
        /// </summary>
        public Document.LayerIndex CurrentLayerIndex
        {
            get
            {
                return _currentLayerIndex;
            }
            set
            {
                _currentLayerIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置要编辑的数据.
        /// </summary>
        public BaseGraphics Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                // Only a text or a picture may be rotated; SetEnabled keeps this for editable
                // elements and turns the combo off for read-only ones.
                cbRotationAngle.Enabled = _data is Character || _data is Picture;
                FillData();
                SetEnabled();
            }
        }

        /// <summary>
        /// 根据编辑数据填充编辑器界面的数据.
        /// </summary>
        protected virtual void FillData()
        {
            // Raised before any control is touched; otherwise each setter below would fire its
            // handler and write the half-loaded values back into _data.
            isFillingData = true;
            if (_data == null)
            {
                Enabled = false;
                txtName.Text = "";
                txtLocationX.Text = "";
                txtLocationY.Text = "";
                txtSizeWidth.Text = "";
                txtSizeHeight.Text = "";
                // Index 0 is the "0" rotation item; for the colour combo it is simply its first
                // entry.
                cbRotationAngle.SelectedIndex = 0;
                ckSmoothMode.Checked = false;
                cbForeColor.SelectedIndex = 0;
                ckLocked.Checked = false;
                ckReadOnly.Checked = false;
            }
            else
            {
                txtName.Text = _data.Name;
                txtLocationX.Text = _data.Location.X.ToString();
                txtLocationY.Text = _data.Location.Y.ToString();
                txtSizeWidth.Text = _data.Size.Width.ToString();
                txtSizeHeight.Text = _data.Size.Height.ToString();
                // Maps Angle0, Angle90, Angle180 and Angle270 to items 0–3 ("0", "90", "180",
                // "270"). Any other value leaves the previous selection in place.
                if (_data.RotationAngle == BaseGraphics.RotationStyles.Angle0)
                {
                    cbRotationAngle.SelectedIndex = 0;
                }
                else if (_data.RotationAngle == BaseGraphics.RotationStyles.Angle90)
                {
                    cbRotationAngle.SelectedIndex = 1;
                }
                else if (_data.RotationAngle == BaseGraphics.RotationStyles.Angle180)
                {
                    cbRotationAngle.SelectedIndex = 2;
                }
                else if (_data.RotationAngle == BaseGraphics.RotationStyles.Angle270)
                {
                    cbRotationAngle.SelectedIndex = 3;
                }
                // Any smoothing mode other than AntiAlias shows as unchecked.
                ckSmoothMode.Checked = _data.SmoothMode == SmoothingMode.AntiAlias;
                cbForeColor.SelectedValue = _data.ForeColor;
                ckLocked.Checked = _data.Locked;
                // Display only: this check box is disabled in the designer and has no handler, so
                // read-only state can't be changed here.
                ckReadOnly.Checked = _data.Power != BaseGraphics.PowerLevel.User;
            }
            isFillingData = false;
        }

        /// <summary>
        /// 根据编辑数据启用或停用编辑器中的编辑项目.
        /// </summary>
        protected virtual void SetEnabled()
        {
            if (_data == null)
            {
                Enabled = false;
                return;
            }
            Enabled = true;
            // Read-only elements keep colour, anti-aliasing and lock editable; only name,
            // position, size and rotation are blocked.
            if (_data.Power != BaseGraphics.PowerLevel.User)
            {
                txtName.Enabled = false;
                txtLocationX.Enabled = false;
                txtLocationY.Enabled = false;
                txtSizeWidth.Enabled = false;
                txtSizeHeight.Enabled = false;
                cbRotationAngle.Enabled = false;
            }
            else
            {
                txtName.Enabled = true;
                txtLocationX.Enabled = true;
                txtLocationY.Enabled = true;
                txtSizeWidth.Enabled = true;
                txtSizeHeight.Enabled = true;
                cbRotationAngle.Enabled = _data is Character || _data is Picture;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            _data.Name = txtName.Text;
        }

        /// <summary>
        /// The X and Y handlers both call ParseLocation, which reads both boxes, so editing either
        /// one writes the whole point.
        /// </summary>
        private void txtLocationX_TextChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            ParseLocation();
        }

        private void txtLocationY_TextChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            ParseLocation();
        }

        private void txtSizeWidth_TextChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            ParseSize();
        }

        private void txtSizeHeight_TextChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            ParseSize();
        }

        private void cbRotationAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            // Casts the chosen item's number to the enum, e.g. "90" → (RotationStyles)90. Reading
            // it back in FillData matches only if the enum values equal these degree numbers.
            _data.RotationAngle = (BaseGraphics.RotationStyles)int.Parse(cbRotationAngle.Text);
        }

        private void cbForeColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            _data.ForeColor = cbForeColor.SelectedValue;
        }

        private void ckSmoothMode_CheckedChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            // Checked maps to AntiAlias and unchecked to None, so any other mode the element held
            // is replaced by None.
            if (ckSmoothMode.Checked)
            {
                _data.SmoothMode = SmoothingMode.AntiAlias;
            }
            else
            {
                _data.SmoothMode = SmoothingMode.None;
            }
        }

        private void ckLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (isFillingData || _data == null)
            {
                return;
            }
            _data.Locked = ckLocked.Checked;
        }

        /// <summary>
        /// The rotation combo and the read-only box start disabled here. Rotation is enabled later
        /// by the Data setter and SetEnabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.txtLocationX = new System.Windows.Forms.TextBox();
            this.txtLocationY = new System.Windows.Forms.TextBox();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblSizeWidth = new System.Windows.Forms.Label();
            this.txtSizeWidth = new System.Windows.Forms.TextBox();
            this.lblSizeHeight = new System.Windows.Forms.Label();
            this.lblRotationAngle = new System.Windows.Forms.Label();
            this.txtSizeHeight = new System.Windows.Forms.TextBox();
            this.cbRotationAngle = new System.Windows.Forms.ComboBox();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.cbForeColor = new ixleVik.ColorComboBox();
            this.ckSmoothMode = new System.Windows.Forms.CheckBox();
            this.ckLocked = new System.Windows.Forms.CheckBox();
            this.ckReadOnly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 28);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(55, 25);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(104, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblLocationX
            // 
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.Location = new System.Drawing.Point(175, 28);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(41, 12);
            this.lblLocationX.TabIndex = 2;
            this.lblLocationX.Text = "位置 X";
            // 
            // txtLocationX
            // 
            this.txtLocationX.Location = new System.Drawing.Point(222, 25);
            this.txtLocationX.Name = "txtLocationX";
            this.txtLocationX.Size = new System.Drawing.Size(104, 21);
            this.txtLocationX.TabIndex = 3;
            this.txtLocationX.TextChanged += new System.EventHandler(this.txtLocationX_TextChanged);
            // 
            // txtLocationY
            // 
            this.txtLocationY.Location = new System.Drawing.Point(349, 25);
            this.txtLocationY.Name = "txtLocationY";
            this.txtLocationY.Size = new System.Drawing.Size(104, 21);
            this.txtLocationY.TabIndex = 5;
            this.txtLocationY.TextChanged += new System.EventHandler(this.txtLocationY_TextChanged);
            // 
            // lblLocationY
            // 
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.Location = new System.Drawing.Point(332, 28);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(11, 12);
            this.lblLocationY.TabIndex = 4;
            this.lblLocationY.Text = "Y";
            // 
            // lblSizeWidth
            // 
            this.lblSizeWidth.AutoSize = true;
            this.lblSizeWidth.Location = new System.Drawing.Point(465, 28);
            this.lblSizeWidth.Name = "lblSizeWidth";
            this.lblSizeWidth.Size = new System.Drawing.Size(47, 12);
            this.lblSizeWidth.TabIndex = 6;
            this.lblSizeWidth.Text = "尺寸 宽";
            // 
            // txtSizeWidth
            // 
            this.txtSizeWidth.Location = new System.Drawing.Point(518, 25);
            this.txtSizeWidth.Name = "txtSizeWidth";
            this.txtSizeWidth.Size = new System.Drawing.Size(104, 21);
            this.txtSizeWidth.TabIndex = 7;
            this.txtSizeWidth.TextChanged += new System.EventHandler(this.txtSizeWidth_TextChanged);
            // 
            // lblSizeHeight
            // 
            this.lblSizeHeight.AutoSize = true;
            this.lblSizeHeight.Location = new System.Drawing.Point(628, 28);
            this.lblSizeHeight.Name = "lblSizeHeight";
            this.lblSizeHeight.Size = new System.Drawing.Size(17, 12);
            this.lblSizeHeight.TabIndex = 8;
            this.lblSizeHeight.Text = "高";
            // 
            // txtSizeHeight
            // 
            this.txtSizeHeight.Location = new System.Drawing.Point(651, 25);
            this.txtSizeHeight.Name = "txtSizeHeight";
            this.txtSizeHeight.Size = new System.Drawing.Size(104, 21);
            this.txtSizeHeight.TabIndex = 9;
            this.txtSizeHeight.TextChanged += new System.EventHandler(this.txtSizeHeight_TextChanged);
            // 
            // lblRotationAngle
            // 
            this.lblRotationAngle.AutoSize = true;
            this.lblRotationAngle.Location = new System.Drawing.Point(20, 64);
            this.lblRotationAngle.Name = "lblRotationAngle";
            this.lblRotationAngle.Size = new System.Drawing.Size(29, 12);
            this.lblRotationAngle.TabIndex = 10;
            this.lblRotationAngle.Text = "旋转";
            // 
            // cbRotationAngle
            // 
            this.cbRotationAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRotationAngle.Enabled = false;
            this.cbRotationAngle.FormattingEnabled = true;
            this.cbRotationAngle.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.cbRotationAngle.Location = new System.Drawing.Point(55, 61);
            this.cbRotationAngle.Name = "cbRotationAngle";
            this.cbRotationAngle.Size = new System.Drawing.Size(104, 20);
            this.cbRotationAngle.TabIndex = 12;
            this.cbRotationAngle.SelectedIndexChanged += new System.EventHandler(this.cbRotationAngle_SelectedIndexChanged);
            // 
            // lblForeColor
            // 
            this.lblForeColor.AutoSize = true;
            this.lblForeColor.Location = new System.Drawing.Point(175, 64);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(41, 12);
            this.lblForeColor.TabIndex = 10;
            this.lblForeColor.Text = "前景色";
            // 
            // cbForeColor
            // 
            this.cbForeColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbForeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForeColor.DropDownWidth = 160;
            this.cbForeColor.FormattingEnabled = true;
            this.cbForeColor.Location = new System.Drawing.Point(222, 63);
            this.cbForeColor.Name = "cbForeColor";
            this.cbForeColor.SelectedItem = null;
            this.cbForeColor.SelectedValue = System.Drawing.Color.Black;
            this.cbForeColor.Size = new System.Drawing.Size(104, 22);
            this.cbForeColor.TabIndex = 23;
            this.cbForeColor.SelectedIndexChanged += new System.EventHandler(this.cbForeColor_SelectedIndexChanged);
            // 
            // ckSmoothMode
            // 
            this.ckSmoothMode.AutoSize = true;
            this.ckSmoothMode.Location = new System.Drawing.Point(349, 63);
            this.ckSmoothMode.Name = "ckSmoothMode";
            this.ckSmoothMode.Size = new System.Drawing.Size(72, 16);
            this.ckSmoothMode.TabIndex = 19;
            this.ckSmoothMode.Text = "消除锯齿";
            this.ckSmoothMode.UseVisualStyleBackColor = true;
            this.ckSmoothMode.CheckedChanged += new System.EventHandler(this.ckSmoothMode_CheckedChanged);
            // 
            // ckLocked
            // 
            this.ckLocked.AutoSize = true;
            this.ckLocked.Location = new System.Drawing.Point(518, 63);
            this.ckLocked.Name = "ckLocked";
            this.ckLocked.Size = new System.Drawing.Size(48, 16);
            this.ckLocked.TabIndex = 17;
            this.ckLocked.Text = "锁定";
            this.ckLocked.UseVisualStyleBackColor = true;
            this.ckLocked.CheckedChanged += new System.EventHandler(this.ckLocked_CheckedChanged);
            // 
            // ckReadOnly
            // 
            this.ckReadOnly.AutoSize = true;
            this.ckReadOnly.Enabled = false;
            this.ckReadOnly.Location = new System.Drawing.Point(651, 63);
            this.ckReadOnly.Name = "ckReadOnly";
            this.ckReadOnly.Size = new System.Drawing.Size(48, 16);
            this.ckReadOnly.TabIndex = 18;
            this.ckReadOnly.Text = "只读";
            this.ckReadOnly.UseVisualStyleBackColor = true;
            // 
            // ProperEditor
            // 
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblLocationX);
            this.Controls.Add(this.txtLocationX);
            this.Controls.Add(this.lblLocationY);
            this.Controls.Add(this.txtLocationY);
            this.Controls.Add(this.lblSizeWidth);
            this.Controls.Add(this.txtSizeWidth);
            this.Controls.Add(this.lblSizeHeight);
            this.Controls.Add(this.txtSizeHeight);
            this.Controls.Add(this.lblRotationAngle);
            this.Controls.Add(this.cbRotationAngle);
            this.Controls.Add(this.lblForeColor);
            this.Controls.Add(this.cbForeColor);
            this.Controls.Add(this.ckSmoothMode);
            this.Controls.Add(this.ckLocked);
            this.Controls.Add(this.ckReadOnly);
            this.Name = "ProperEditor";
            this.Size = new System.Drawing.Size(875, 133);
            this.Text = "文本属性编辑器";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// float.Parse uses the current culture. If either box is empty or invalid, e.g. X "12.5"
        /// and Y "", the exception is caught, false is returned and Location stays unchanged. This
        /// means typing through an intermediate text such as "-" changes nothing until the text
        /// parses.
        /// </summary>
        private bool ParseLocation()
        {
            try
            {
                float x = float.Parse(txtLocationX.Text);
                float y = float.Parse(txtLocationY.Text);
                _data.Location = new PointF(x, y);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ParseLocation, applied to width and height. No range check is made, so
        /// zero or negative sizes are written as typed.
        /// </summary>
        private bool ParseSize()
        {
            try
            {
                float width = float.Parse(txtSizeWidth.Text);
                float height = float.Parse(txtSizeHeight.Text);
                _data.Size = new SizeF(width, height);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
