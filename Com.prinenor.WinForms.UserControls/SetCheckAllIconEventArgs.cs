/*
 * Carries one read-only checked flag, set at construction, for an event that updates a check-all
 * icon.
 */
using System;

namespace Com.prinenor.WinForms.UserControls
{
    public class SetCheckAllIconEventArgs : EventArgs
    {
        public SetCheckAllIconEventArgs(bool isChecked)
        {
            _checked = isChecked;
        }

        private bool _checked;
        public bool Checked
        {
            get { return _checked; }
        }
    }
}
