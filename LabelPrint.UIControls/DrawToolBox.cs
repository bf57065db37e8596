/*
 * Provides the label editor's tool-picking strip: five image buttons, each able to toggle its own
 * check state on click. A click handler turns the clicked button's shown text into a
 * ControllerType and stores it in ActiveTool, which raises ToolChanged on every assignment. The
 * same handler unchecks the other buttons, and it ignores a click on the button that is already
 * checked. The container constructor also installs a nested renderer. That renderer draws hover,
 * pressed and checked states with a layered gradient, a glossy band and a double border, and also
 * paints separators and split and drop-down buttons. ResumePointerTool returns the strip to the
 * pointer tool from code.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using LabelPrint.Controller.ControllerService;

namespace LabelPrint.UIControls
{
    /// <summary>
    /// DefaultEvent makes the Windows Forms designer create a ToolChanged handler when the control
    /// is double-clicked.
    /// </summary>
    [DefaultEvent("ToolChanged")]
    public class DrawToolBox : ToolStrip
    {
        private IContainer components;
        /// <summary>
        /// Each button's Text doubles as the key SetCurrentToolType switches on, so changing a Text
        /// here breaks the tool mapping for that button.
        /// </summary>
        private ToolStripButton pointerItem;
        private ToolStripButton textItem;
        private ToolStripButton lineItem;
        private ToolStripButton rectangleItem;
        private ToolStripButton imageItem;

        /// <summary>
        /// Builds the five buttons in display order from the class's embedded resources; every
        /// button is image-only at 18×18 and has CheckOnClick set, so its check state also toggles
        /// on its own besides what OnItemClicked does.
        /// </summary>
        private void InitializeComponent()
        {
            this.ImageScalingSize = new Size(18, 18);
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DrawToolBox));
            pointerItem = new ToolStripButton();
            pointerItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pointerItem.Size = new Size(18, 18);
            pointerItem.Name = "pointItem";
            pointerItem.Text = "光标";
            pointerItem.CheckOnClick = true;
            pointerItem.Image = (Image)(resources.GetObject("toolPointer.Image"));
            this.Items.Add(pointerItem);
            textItem = new ToolStripButton();
            textItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            textItem.Size = new Size(18, 18);
            textItem.Name = "textItem";
            textItem.Text = "文字";
            textItem.CheckOnClick = true;
            textItem.Image = (Image)(resources.GetObject("toolText.Image"));
            this.Items.Add(textItem);
            lineItem = new ToolStripButton();
            lineItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            lineItem.Size = new Size(18, 18);
            lineItem.Name = "lineItem";
            lineItem.Text = "直线";
            lineItem.CheckOnClick = true;
            lineItem.Image = (Image)(resources.GetObject("toolLine.Image"));
            this.Items.Add(lineItem);
            rectangleItem = new ToolStripButton();
            rectangleItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            rectangleItem.Size = new Size(18, 18);
            rectangleItem.Name = "rectangleItem";
            rectangleItem.Text = "矩形";
            rectangleItem.CheckOnClick = true;
            rectangleItem.Image = (Image)(resources.GetObject("toolRectangle.Image"));
            this.Items.Add(rectangleItem);
            imageItem = new ToolStripButton();
            imageItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            imageItem.Size = new Size(18, 18);
            imageItem.Name = "imageItem";
            imageItem.Text = "图片";
            imageItem.CheckOnClick = true;
            imageItem.Image = (Image)(resources.GetObject("toolImage.Image"));
            this.Items.Add(imageItem);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 构造
        /// <summary>
        /// Only builds the buttons: this overload installs no custom renderer, checks no button and
        /// leaves ActiveTool at the enum's default value.
        /// </summary>
        public DrawToolBox() : base()
        {
            this.InitializeComponent();
        }

        public DrawToolBox(IContainer container)
            : base()
        {
            // Registering with the container ties this strip's disposal to the container's.
            container.Add(this);
            this.InitializeComponent();
            this.Renderer = new ToolStripRendererEx();
            this.pointerItem.Checked = true;
            // No handler can be attached before the constructor returns, so the ToolChanged raised
            // here has no listener; the assignment only seeds ActiveTool with the pointer tool to
            // match the checked pointer button.
            this.ActiveTool = ControllerType.DynamicController;
        }
        public void ResumePointerTool()
        {
            // The tool is set, and ToolChanged raised, before the check states change, so a
            // handler still sees the previously checked button.
            this.ActiveTool = ControllerType.DynamicController;
            // Unchecks every ToolStripButton, the pointer included, and then checks the pointer
            // alone.
            foreach (ToolStripItem item in Items)
            {
                if (item is ToolStripButton)
                {
                    ((ToolStripButton)item).Checked = false;
                }
            }
            this.pointerItem.Checked = true;
        }
        #endregion
        #region 事件
        /// <summary>
        /// Raised by the ActiveTool setter on every assignment, including one that repeats the
        /// current tool.
        /// </summary>
        public event ToolChangedEventHandler ToolChanged;
        public delegate void ToolChangedEventHandler(object sender, ToolChangedEventArgs e);
        /// <summary>
        /// 当前模板元素工具
        /// </summary>
        public ControllerType ActiveTool
        {
            get
            {
                return this._activeTool;
            }
            set
            {
                // The field is stored before the event fires so a handler reading ActiveTool gets
                // the new tool; there is no equality check, so setting the same value still
                // notifies.
                this._activeTool = value;
                if (ToolChanged != null)
                {
                    ToolChanged(this, new ToolChangedEventArgs(this._activeTool));
                }
            }
        }
        private ControllerType _activeTool;
        #endregion

        /// <summary>
        /// 工具切换事件参数
        /// </summary>
        public class ToolChangedEventArgs
        {
            public ToolChangedEventArgs(ControllerType toolType)
            {
                _toolType = toolType;
            }
            public ControllerType ToolType
            {
                get
                {
                    return this._toolType;
                }
                set
                {
                    this._toolType = value;
                }
            }
            private ControllerType _toolType;
        }

        /// <summary>
        /// The base call comes first, so ItemClicked subscribers run before any check state or tool
        /// changes here.
        /// </summary>
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            foreach (ToolStripItem item in Items)
            {
                if (!item.Equals(e.ClickedItem))
                {
                    if (item is ToolStripButton)
                    {
                        ((ToolStripButton)item).Checked = false;
                    }
                }
                else
                {
                    //只有在已经按下的情况下才需要重新复位选择
                    if ((item is ToolStripButton) && ((ToolStripButton)item).Checked)
                    {
                        ((ToolStripButton)item).Checked = false;
                        // Leaving here skips SetCurrentToolType, so clicking the current tool
                        // changes neither ActiveTool nor raises ToolChanged; items after it in
                        // Items are not visited.
                        return;
                    }
                }
            }
            // Clicking a non-button item still unchecks every button in the loop above but leaves
            // ActiveTool unchanged.
            if (e.ClickedItem is ToolStripButton)
            {
                SetCurrentToolType(e.ClickedItem.Text);
            }
        }

        /// <summary>
        /// Maps a button's Text to a ControllerType and assigns it to ActiveTool, which raises
        /// ToolChanged; the strings must match the Text values set in InitializeComponent exactly.
        /// </summary>
        private void SetCurrentToolType(string buttonText)
        {
            switch (buttonText)
            {
                case "光标":
                    this.ActiveTool = ControllerType.DynamicController;
                    break;
                case "文字":
                    this.ActiveTool = ControllerType.TextController;
                    break;
                case "直线":
                    this.ActiveTool = ControllerType.LineController;
                    break; 
                case "矩形":
                   this.ActiveTool = ControllerType.RectController;
                    break;
                case "图片":
                    this.ActiveTool = ControllerType.PictureController;
                    break;
                case "条形码":
                    this.ActiveTool = ControllerType.BarCodeController;
                    
                    break; 
                // An unmatched text shows a message naming it and leaves ActiveTool unchanged, so
                // no event is raised.
                default:
                    MessageBox.Show("未定义" + buttonText + "的处理方法！");
                    break;
            }
        }

        #region ToolStrip
        /// <summary>
        /// Paints buttons, split buttons, drop-down buttons and separators in one gradient color
        /// scheme; only the container constructor installs it.
        /// </summary>
        class ToolStripRendererEx : ToolStripRenderer
        {
            /// <summary>
            /// Width of the image column in drop-down menus; separators drawn there start past it.
            /// </summary>
            private static readonly int OffsetMargin = 24;
            private Color _baseColor = Color.FromArgb(105, 200, 254);
            private Color _borderColor = Color.FromArgb(194, 169, 120);
            private Color _backNormalColor = Color.FromArgb(250, 250, 250);
            private Color _backHoverColor = Color.FromArgb(255, 201, 15);
            private Color _backPressedColor = Color.FromArgb(226, 176, 0);
            private Color _foreColor = Color.FromArgb(21, 66, 139);
            private Color _dropDownImageBackColor = Color.FromArgb(233, 238, 238);
            private Color _dropDownImageSeparatorColor = Color.FromArgb(197, 197, 197);

            public ToolStripRendererEx()
            {
                // Applies the yellow scheme, which assigns the same values the field initializers
                // already hold.
                SetColorScheme_Yellow();

            }

            /// <summary>
            /// The Graphics here is in item coordinates, so every background rectangle starts at
            /// the origin with the item's size.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStrip toolStrip = e.ToolStrip;
                ToolStripButton toolStripButton = e.Item as ToolStripButton;
                Graphics g = e.Graphics;
                // Items that are not ToolStripButtons get no background from this method.
                if (toolStripButton == null)
                {
                    return;
                }
                // The gradient runs across the strip: a horizontal strip gets a top-to-bottom
                // gradient, a vertical one a left-to-right gradient.
                LinearGradientMode mode = (toolStrip.Orientation != Orientation.Horizontal) ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rect = new Rectangle(Point.Empty, toolStripButton.Size);
                // Unchecked buttons are painted only when hovered, with the pressed color taking
                // over while held, or when shown in the overflow drop-down; otherwise nothing is
                // drawn and the strip background shows through.
                if (toolStripButton.CheckState == CheckState.Unchecked)
                {
                    if (toolStripButton.Selected)
                    {
                        Color baseColor = _backHoverColor;
                        if (toolStripButton.Pressed)
                        {
                            baseColor = _backPressedColor;
                        }
                        RenderBackgroundInternal(g, rect, baseColor, _borderColor, _backNormalColor, true, mode);
                    }
                    else if (toolStrip is ToolStripOverflow)
                    {
                        using (SolidBrush brush = new SolidBrush(_backHoverColor))
                        {
                            g.FillRectangle(brush, rect);
                        }
                    }
                }
                else if (toolStripButton.CheckState == CheckState.Checked)
                {
                    // A checked button at rest uses a lightened hover color, hovering switches to
                    // the full hover color, and pressing, tested last, wins over both;
                    // Indeterminate buttons get no background.
                    Color checkedColor = ControlPaint.Light(_backHoverColor);
                    if (toolStripButton.Selected)
                    {
                        checkedColor = _backHoverColor;
                    }
                    if (toolStripButton.Pressed)
                    {
                        checkedColor = _backPressedColor;
                    }
                    RenderBackgroundInternal(g, rect, checkedColor, _borderColor, _backNormalColor, true, mode);
                }
            }

            protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStrip toolStrip = e.ToolStrip;
                ToolStripDropDownItem dropDownItem = e.Item as ToolStripDropDownItem;
                if (dropDownItem == null)
                {
                    return;
                }
                LinearGradientMode mode = (toolStrip.Orientation != Orientation.Horizontal) ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rect = new Rectangle(Point.Empty, dropDownItem.Size);
                // Pressed counts only when the item has drop-down entries; a pressed item with
                // none falls through to the hover, overflow or base cases.
                if (dropDownItem.Pressed && dropDownItem.HasDropDownItems)
                {
                    RenderBackgroundInternal(g, rect, _backPressedColor, _borderColor, _backNormalColor, true, mode);
                }
                else if (dropDownItem.Selected)
                {
                    RenderBackgroundInternal(g, rect, _backHoverColor, _borderColor, _backNormalColor, true, mode);
                }
                else if (toolStrip is ToolStripOverflow)
                {
                    // Inside the overflow drop-down an idle item gets a plain fill in the normal
                    // back color.
                    using (SolidBrush brush = new SolidBrush(_backNormalColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    // Idle items on the strip itself are left to the base renderer.
                    base.OnRenderDropDownButtonBackground(e);
                }
            }

            protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStrip toolStrip = e.ToolStrip;
                ToolStripSplitButton button = e.Item as ToolStripSplitButton;
                // Items that are not split buttons are handed to the base renderer unchanged.
                if (button == null)
                {
                    base.OnRenderSplitButtonBackground(e);
                    return;
                }
                Graphics g = e.Graphics;
                LinearGradientMode mode = (toolStrip.Orientation != Orientation.Horizontal) ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                Rectangle rect = new Rectangle(Point.Empty, button.Size);
                // The arrow uses the foreground color while the strip is enabled and the system
                // dark control color otherwise; every branch below draws it.
                Color color = toolStrip.Enabled ? _foreColor : SystemColors.ControlDark;
                if (button.ButtonPressed)
                {
                    // With the main part pressed, the whole button gets the hover gradient and
                    // only the main part is redrawn pressed: ButtonBounds loses a pixel on every
                    // side except the one facing the splitter (mirrored for right-to-left), then
                    // one more all round; bounds (0,0,20,22) become (1,1,19,20) and then
                    // (2,2,17,18).
                    Rectangle buttonBounds = button.ButtonBounds;
                    Padding padding = (button.RightToLeft == RightToLeft.Yes) ? new Padding(0, 1, 1, 1) : new Padding(1, 1, 0, 1);
                    buttonBounds = DeflateRect(buttonBounds, padding);
                    RenderBackgroundInternal(g, rect, _backHoverColor, _borderColor, _backNormalColor, true, mode);
                    buttonBounds.Inflate(-1, -1);
                    // Clipping keeps the pressed gradient and its border inside the main part;
                    // ResetClip restores full drawing before the splitter line.
                    g.SetClip(buttonBounds);
                    RenderBackgroundInternal(g, buttonBounds, _backPressedColor, _borderColor, _backNormalColor, true, mode);
                    g.ResetClip();
                    using (Pen pen = new Pen(_borderColor))
                    {
                        g.DrawLine(pen, button.SplitterBounds.Left, button.SplitterBounds.Top, button.SplitterBounds.Left, button.SplitterBounds.Bottom);
                    }
                    DrawArrow(new ToolStripArrowRenderEventArgs(g, button, button.DropDownButtonBounds, color, ArrowDirection.Down));
                }
                else if (button.Pressed || button.DropDownButtonPressed)
                {
                    // A pressed drop-down half, or a pressed item, paints the whole button in the
                    // pressed color with no splitter line.
                    RenderBackgroundInternal(g, rect, _backPressedColor, _borderColor, _backNormalColor, true, mode);
                    DrawArrow(new ToolStripArrowRenderEventArgs(g, button, button.DropDownButtonBounds, color, ArrowDirection.Down));
                }
                else if (button.Selected)
                {
                    RenderBackgroundInternal(g, rect, _backHoverColor, _borderColor, _backNormalColor, true, mode);
                    using (Pen pen2 = new Pen(_borderColor))
                    {
                        g.DrawLine(pen2, button.SplitterBounds.Left, button.SplitterBounds.Top, button.SplitterBounds.Left, button.SplitterBounds.Bottom);
                    }
                    DrawArrow(new ToolStripArrowRenderEventArgs(g, button, button.DropDownButtonBounds, color, ArrowDirection.Down));
                }
                else
                {
                    DrawArrow(new ToolStripArrowRenderEventArgs(g, button, button.DropDownButtonBounds, color, ArrowDirection.Down));
                }
            }


            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                ToolStrip toolStrip = e.ToolStrip;
                Rectangle contentRectangle = e.Item.ContentRectangle;
                Graphics g = e.Graphics;
                Color baseColor = _baseColor;
                if (toolStrip is ToolStripDropDown)
                {
                    // Drop-down separators skip the image column: X moves right by 26 and Width
                    // shrinks by 28, so content 120 wide at X 0 becomes X 26, width 92, ending 2
                    // px short of the right edge.
                    contentRectangle.X += OffsetMargin + 2;
                    contentRectangle.Width -= (OffsetMargin + 4);
                    baseColor = _dropDownImageSeparatorColor;
                }
                this.RenderSeparatorLine(g, contentRectangle, baseColor, _backNormalColor, Color.Snow, e.Vertical);
            }

            private void SetColorScheme_Yellow()
            {
                this._baseColor = Color.FromArgb(0x69, 200, 0xfe);
                this._borderColor = Color.FromArgb(0xc2, 0xa9, 120);
                this._backNormalColor = Color.FromArgb(250, 250, 250);
                this._backHoverColor = Color.FromArgb(0xff, 0xc9, 15);
                this._backPressedColor = Color.FromArgb(0xe2, 0xb0, 0);
                this._foreColor = Color.FromArgb(21, 66, 139);
                this._dropDownImageBackColor = Color.FromArgb(0xe9, 0xee, 0xee);
                this._dropDownImageSeparatorColor = Color.FromArgb(0xc5, 0xc5, 0xc5);
            }

            /// <summary>
            /// Adds signed offsets to each channel of colorBase and clamps each result to 0–255;
            /// the hover color (255,201,15) with offsets (0,35,24,9) gives R 255 (290 clamped), G
            /// 225, B 24, alpha 255 unchanged.
            /// </summary>
            private Color GetColor(Color colorBase, int a, int r, int g, int b)
            {
                int aa = colorBase.A;
                int rr = colorBase.R;
                int gg = colorBase.G;
                int bb = colorBase.B;
                if (a + aa > 255)
                {
                    a = 255;
                }
                else
                {
                    a = Math.Max(0, a + aa);
                }
                if (r + rr > 255)
                {
                    r = 255;
                }
                else
                {
                    r = Math.Max(0, r + rr);
                }
                if (g + gg > 255)
                {
                    g = 255;
                }
                else
                {
                    g = Math.Max(0, g + gg);
                }
                if (b + bb > 255)
                {
                    b = 255;
                }
                else
                {
                    b = Math.Max(0, b + bb);
                }
                return Color.FromArgb(a, r, g, b);
            }

            /// <summary>
            /// Horizontal and Vertical are the summed side paddings, so Padding(1,1,0,1) moves X
            /// and Y by 1, cuts width by 1 and height by 2.
            /// </summary>
            private Rectangle DeflateRect(Rectangle rect, Padding padding)
            {
                rect.X += padding.Left;
                rect.Y += padding.Top;
                rect.Width -= padding.Horizontal;
                rect.Height -= padding.Vertical;
                return rect;
            }

            private void RenderSeparatorLine(Graphics g, Rectangle rect, Color baseColor, Color backColor, Color shadowColor, bool vertical)
            {
                if (vertical)
                {
                    // A vertical separator loses 2 px at each end and is drawn as one line at its
                    // left edge, fading from baseColor at the top to backColor at the bottom.
                    rect.Y += 2;
                    rect.Height -= 4;
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, baseColor, backColor, LinearGradientMode.Vertical))
                    {
                        using (Pen pen = new Pen(brush))
                        {
                            g.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Bottom);
                            return;
                        }
                    }
                }
                // With this blend, factor 1 (backColor) sits at both ends and factor 0 (baseColor)
                // at the middle, so the line fades out symmetrically from its center whatever the
                // 180° direction.
                using (LinearGradientBrush brush2 = new LinearGradientBrush(rect, baseColor, backColor, 180f))
                {
                    Blend blend = new Blend();
                    blend.Positions = new float[] { 0f, 0.2f, 0.5f, 0.8f, 1f };
                    blend.Factors = new float[] { 1f, 0.3f, 0f, 0.3f, 1f };
                    brush2.Blend = blend;                                       
                    using (Pen pen2 = new Pen(brush2))
                    {
                        g.DrawLine(pen2, rect.X, rect.Y, rect.Right, rect.Y);
                        // A second line one pixel lower reuses the blend with shadowColor in place
                        // of baseColor; the brush is reassigned to the pen so it draws with the
                        // new colors.
                        brush2.LinearColors = new Color[] { shadowColor, backColor };
                        pen2.Brush = brush2;
                        g.DrawLine(pen2, rect.X, rect.Y + 1, rect.Right, rect.Y + 1);
                    }
                }
            }

            /// <summary>
            /// Fills rect with a four-stop gradient derived from baseColor, overlays a translucent
            /// white highlight when baseColor is opaque enough, then draws an outer and an inner
            /// border.
            /// </summary>
            private void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, bool drawBorder, LinearGradientMode mode)
            {
                float how_like_mac = 0.45f;
                if (drawBorder)
                {
                    // DrawRectangle's outline covers the Right and Bottom pixels, so shrinking by
                    // one keeps it inside the item; a 22 px high button is drawn as a 21 px
                    // rectangle.
                    rect.Width--;
                    rect.Height--;
                }
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
                {
                    // The Transparent end colors are replaced by these stops: 0 and 1 raise
                    // baseColor's channels by (35,24,9), 0.45 by (13,8,3), and 0.5 is baseColor
                    // itself, giving a sharp step just past the midpoint.
                    brush.InterpolationColors = new ColorBlend
                    {

                        Colors = new[]
                        {
                            GetColor(baseColor, 0,35,24,9),GetColor(baseColor, 0,13,8,3),baseColor, GetColor(baseColor, 0,35,24,9)
                        },
                        Positions = new[] { 0, how_like_mac, how_like_mac + 0.05f, 1.0f }
                    };
                    g.FillRectangle(brush, rect);
                    //高亮部分
                    if (baseColor.A > 80)
                    {
                        // Only colors with alpha above 80 get the highlight: the first 45% along
                        // the gradient direction is covered with half-transparent white, e.g. a
                        // height of 21 gives (int)9.45 = 9 rows.
                        Rectangle rectTop = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rectTop.Height = (int)(rectTop.Height * how_like_mac);
                        }
                        else
                        {
                            rectTop.Width = (int)(rect.Width * how_like_mac);
                        }
                        using (SolidBrush brushTop = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                            g.FillRectangle(brushTop, rectTop);
                    }
                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                        // The inner border sits one pixel inside the outer one in
                        // innerBorderColor, which every call here passes as the normal back color.
                        rect.Inflate(-1, -1);
                        using (Pen pen2 = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen2, rect);
                        }
                    }
                }
            }
        }
        #endregion

    }
}
