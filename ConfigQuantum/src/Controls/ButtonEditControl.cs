/*
 * Wraps a labelled, read-only button editor that shows an unsigned value and passes presses of its
 * single combo button on to whatever handler is in OnButtonClick. RefreshData loads a value and
 * stores it as the start value. It enables the button, with a localized reset tooltip, only when
 * that value is above zero and the control is not read-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ConfigQuantum.Controls
{
    public partial class ButtonEditControl : XtraUserControl
    {
        private uint _startValue;
        private bool _readOnly;

        public delegate void ButtonClickEventHandler(Object sender, ButtonPressedEventArgs e);
        /// <summary>
        /// Must be set before the button can be pressed, because the click handler calls it
        /// directly.
        /// </summary>
        public ButtonClickEventHandler OnButtonClick;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // Only the button is switched here; the editor itself stays read-only as set by
                // the designer. The next RefreshData or LocalizeButtonToolTip call recomputes the
                // button state from both the start value and this flag.
                beValue.Properties.Buttons[0].Enabled = !value;
                _readOnly = value;
            }
        }

        public string LabelText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        public ButtonEdit ButtonEdit
        {
            get { return beValue; }
        }

        /// <summary>
        /// The combo button that the designer adds as the editor's only button.
        /// </summary>
        private EditorButton Button
        {
            get { return ButtonEdit.Properties.Buttons[0]; }
        }

        public ButtonEditControl()
        {
            InitializeComponent();
        }

        public void RefreshData(uint value)
        {
            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, FontStyle.Regular);
            ButtonEdit.EditValue = (decimal) value;

            _startValue = value;
            // A value of 0 leaves the button disabled, and LocalizeButtonToolTip then clears its
            // tooltip.
            Button.Enabled = _startValue > 0 && !_readOnly;
            LocalizeButtonToolTip();
        }

        public void LocalizeButtonToolTip()
        {
            Button.ToolTip = (_startValue > 0 && !_readOnly) ? Localization.GetLocalizedString("Common_Reset") : "";
        }

        private void beValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OnButtonClick(sender, e);
        }
    }
}
