namespace ixleVik
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Drawing;

    // Internal class to hook up the custom dropdown editor service
    // and start the modal loop until the service is closed
    class DropDownEditorService : IWindowsFormsEditorService, IServiceProvider
    {
        DropDownForm _dropDownForm;
        bool _canceled;
        bool _canCanceled;
        Control _picker;

        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "MsgWaitForMultipleObjects", SetLastError = true)]
        extern static int MsgWaitForMultipleObjects(int nCount, IntPtr pHandles, short bWaitAll, int dwMilliseconds, int dwWakeMask);

        public DropDownEditorService(Control owner)
        {
            _canCanceled = true;
            _picker = owner;
        }
        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            if (serviceType.Equals(typeof(IWindowsFormsEditorService)))
            {
                return this;
            }
            return null;
        }

        #endregion

        #region IWindowsFormsEditorService Members

        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form dialog)
        {
            return dialog.ShowDialog();
        }

        // from IWindowsFormsEditorService
        public void CloseDropDown()
        {
            if (_dropDownForm != null)
            {
                _dropDownForm.CloseDropDown();
            }
        }


        void DoModalLoop()
        {
            while (_dropDownForm.Visible)
            {
                Application.DoEvents();

                // Wait briefly for new input messages or a short timeout - this
                //   blocks the thread until an event is fired - at which point the DoEvents
                //   call above will allow the event to be handled - 
                //   this is WAY more efficient 
                //   than blocking on something like "Application.Run"
                MsgWaitForMultipleObjects(1, IntPtr.Zero, 1, 5, 255);                
            }
        }
        #region DropDown Members

        public void DropDownControl(Control control)
        {
            _canceled = false;
            _dropDownForm = new DropDownForm();
            _dropDownForm.Bounds = control.Bounds;
            _dropDownForm.SetControl(control);

            Control parent = GetParentForm(_picker);
            if (parent is Form)
            {
                // Prevents popups from hiding behind the main form
                _dropDownForm.Owner = (Form) parent;
            }

            PositionDropDownForm();
            _dropDownForm.Show();
            DoModalLoop();

            if (_canCanceled)
            {
                _canceled = _dropDownForm.Canceled;
            }

            _dropDownForm.Dispose();
            _dropDownForm = null;
        }

        public bool CanCanceled
        {
            get { return _canCanceled; }
            set { _canCanceled = value; }
        }
        public bool Canceled
        {
            get { return _canceled; }
        }

        #endregion

        #endregion

        #region Positioning

        private Control GetParentForm(Control ctl)
        {
            while (ctl.Parent != null)
            {
                ctl = ctl.Parent;
            }

            return ctl;
        }
        private void PositionDropDownForm()
        {
            // convert coords to screen

            Point location = _picker.Parent.PointToScreen(_picker.Location);

            // pull out the rect of the screen the picker is on.

            Rectangle workingArea = Screen.FromControl(_picker).WorkingArea;

            if (location.X < workingArea.X)
            {
                location.X = workingArea.X;
            }
            else if (location.X + _dropDownForm.Width > workingArea.Right)
            {
                // move the drop down control over so that it doesn't clip on the right
                location.X = workingArea.Right - _dropDownForm.Width;
            }

            // display it under the picker control

            if (location.Y + _picker.Height + _dropDownForm.Height > workingArea.Bottom)
            {
                // no room so flip it up
                location.Offset(0, -_dropDownForm.Height);
            }
            else
            {
                // drop down
                location.Offset(0, _picker.Height);
            }

            _dropDownForm.Location = location;
        }


        #endregion
    }
}
