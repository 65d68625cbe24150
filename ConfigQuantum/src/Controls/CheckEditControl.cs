/*
 * A check box that remembers the value it was loaded with and shows its caption in bold while the
 * current state differs from that value. Callers load it through RefreshData and later call
 * IsNeedToUpdateValue to get the current state and learn whether it changed.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace ConfigQuantum.Controls
{
    public class CheckEditControl : CheckEdit
    {
        private bool _startValue;
        private bool _readOnly;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { Properties.ReadOnly = _readOnly = value; }
        }

        public CheckEditControl()
        {
            Properties.AllowFocused = false;
            CheckedChanged += CeCheckedChanged;
        }

        public void RefreshData(bool value)
        {
            // The start value is assigned before Checked. Any CheckedChanged raised here therefore
            // compares equal and leaves the font regular.
            Checked = _startValue = value;

            Properties.Appearance.Font = new Font(Properties.Appearance.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Returns true only when the current state differs from the value last passed to
        /// RefreshData.
        /// </summary>
        public bool IsNeedToUpdateValue(out bool newValue)
        {
            newValue = Checked;
            return (newValue != _startValue);
        }

        private void CeCheckedChanged(object sender, EventArgs e)
        {
            // Toggling back to the loaded value returns the caption to regular weight.
            Properties.Appearance.Font = Checked != _startValue
                                             ? new Font(Properties.Appearance.Font, FontStyle.Bold)
                                             : new Font(Properties.Appearance.Font, FontStyle.Regular);
        }
    }
}
