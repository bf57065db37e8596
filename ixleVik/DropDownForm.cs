/*
 * Provides a borderless popup window, kept off the taskbar, that hosts one control at a
 * caller-chosen position. It hides itself on deactivation or Escape. Canceled reports whether it
 * lost activation without CloseDropDown having been called first.
 */
using System;
using System.Windows.Forms;

namespace ixleVik
{
	class DropDownForm : Form
	{
		private bool _canceled;
		private bool _closeDropDownCalled;

		public DropDownForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			// The form sees keys before its child control, so Escape closes the popup whatever
			// control has focus.
			this.KeyPreview = true;
			this.StartPosition = FormStartPosition.Manual;
		}

		public void CloseDropDown()
		{
			_closeDropDownCalled = true;
			this.Hide();
		}

		public void SetControl( Control ctl )
		{
            this.Controls.Add( ctl );
		}

		public bool Canceled
		{
			get { return _canceled; }
		}

		protected override void OnDeactivate( EventArgs e )
		{
			this.Owner = null;
			base.OnDeactivate( e );
			// Canceled becomes true only if deactivation comes before any CloseDropDown call.
			if (_closeDropDownCalled == false) _canceled = true;
			this.Hide();
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			if ( e.Modifiers == Keys.None && e.KeyCode == Keys.Escape )
			{
				this.Hide();
			}
		}
	}
}
