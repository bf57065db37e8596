/*
 * Draws a button in the look of a combo box drop-down arrow when visual styles are on and the
 * combo-box theme is enabled, and otherwise shows a plain button with an image. Mouse-down, hover
 * and leave events set two flags that OnPaint maps to a Pressed, Hot or Normal renderer state.
 * Once set, the pressed look stays until DropDownOver is called or focus leaves the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;

namespace ixleVik
{
	public class DropDownButton : Button
	{
		private bool _useComboBoxTheme;
		private bool _isMouseDown;
		private bool _isMouseOver;

        public DropDownButton()
        {
            this.Text = "";
            Width = 26;
            Height = 22;
            _useComboBoxTheme = true;
            _isMouseDown = false;
            _isMouseOver = false;
        }

        public void DropDownOver()
        {
            // Clears only the pressed flag, so the hover look can remain while the pointer is
            // still over the button.
            _isMouseDown = false;
            if (_useComboBoxTheme) Invalidate();
        }

		public bool UseComboBoxTheme
		{
			get { return _useComboBoxTheme; }
			set
			{
				if ( _useComboBoxTheme != value)
				{
					_useComboBoxTheme = value;
					// With the theme on, the image is cleared so that only the renderer's arrow
					// shows. With it off, the resource image is shown instead.
					if (value) Image = null; else Image = ixleVik.Properties.Resources.dotdotdot;
					Invalidate();
				}
			}
		}

        protected override void OnPaint(PaintEventArgs pevent)
        {
			base.OnPaint(pevent);
			// Both conditions must hold. Otherwise only the base button painting is visible.
			if (Application.RenderWithVisualStyles & _useComboBoxTheme)
			{
				ComboBoxState state = ComboBoxState.Normal;
				// Pressed takes priority over hot, so holding the button while hovering draws it
				// pressed.
				if (_isMouseDown) state = ComboBoxState.Pressed;
				else if (_isMouseOver) state = ComboBoxState.Hot;
				ComboBoxRenderer.DrawDropDownButton(pevent.Graphics, new Rectangle(0, 0, Width, Height), state);
			}
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
			base.OnMouseDown(mevent);
			_isMouseDown = true;
			if (_useComboBoxTheme) Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            DropDownOver();
        }

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			_isMouseOver = true;
			if (_useComboBoxTheme) Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_isMouseOver = false;
			if (_useComboBoxTheme) Invalidate();
		}
	}
}
