/*
 * Shows three whole-number spin editors (start interval, retry count, repetition delay) and tracks
 * each against a baseline value. RefreshData stores the baselines and loads them into the editors.
 * While the user edits, a field's label turns bold whenever its editor differs from its baseline.
 * Callers then use the IsNeedToUpdate methods to get each edited value and learn whether it
 * changed. Localize reads LocalizableGroupCaption, so that field must be set before Localize is
 * called.
 */
using System;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace ConfigQuantum.Controls
{
    public partial class PushSetupGroupControl : XtraUserControl
    {
        private const string RES_STR_START_INTERVAL = "PushSetupGroupControl_StartInterval";
        private const string RES_STR_NUMBER_OF_RETRIES = "PushSetupGroupControl_NumberOfRetries";
        private const string RES_STR_REPETITION_DELAY = "PushSetupGroupControl_RepetitionDelay";

        /// <summary>
        /// Resource key for the group caption, resolved by Localize.
        /// </summary>
        public string LocalizableGroupCaption;

        /// <summary>
        /// Baselines from the last RefreshData call; they stay zero until that call.
        /// </summary>
        private UInt16 _startStartInterval;
        private byte _startNumberOfRetries;
        private UInt16 _startRepetitionDelay;
        private bool _readOnly;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Locks all three editors together, so the control is read-only as a whole.
                seRepetitionDelay.Properties.ReadOnly = seNumberOfRetries.Properties.ReadOnly = seStartInterval.Properties.ReadOnly = value;
                // Hiding the text editor also stops typing into the editors while read-only.
                seRepetitionDelay.Properties.TextEditStyle = seNumberOfRetries.Properties.TextEditStyle = seStartInterval.Properties.TextEditStyle = value ? TextEditStyles.HideTextEditor : TextEditStyles.Standard;
            }
        }

        public PushSetupGroupControl()
        {
            InitializeComponent();
        }

        public void Localize()
        {
            gcPushSetup.Text = Localization.GetLocalizedString(LocalizableGroupCaption);
            lcStartInterval.Text = Localization.GetLocalizedString(RES_STR_START_INTERVAL);
            lcNumberOfRetries.Text = Localization.GetLocalizedString(RES_STR_NUMBER_OF_RETRIES);
            lcRepetitionDelay.Text = Localization.GetLocalizedString(RES_STR_REPETITION_DELAY);
        }

        /// <summary>
        /// Returns true when the edited value differs from the baseline; newValue gets the clamped
        /// editor value either way.
        /// </summary>
        public bool IsNeedToUpdateStartInterval(out UInt16 newValue)
        {
            newValue = Convert.ToUInt16(GetSpinEditValue(seStartInterval));
            return (_startStartInterval != newValue);
        }

        public bool IsNeedToUpdateNumberOfRetries(out byte newValue)
        {
            newValue = Convert.ToByte(GetSpinEditValue(seNumberOfRetries));
            return (_startNumberOfRetries != newValue);
        }

        public bool IsNeedToUpdateRepetitionDelay(out UInt16 newValue)
        {
            newValue = Convert.ToUInt16(GetSpinEditValue(seRepetitionDelay));
            return (_startRepetitionDelay != newValue);
        }

        /// <summary>
        /// Clamps the editor value into the editor's own MinValue..MaxValue range, so the narrowing
        /// conversion that follows stays in range: with MaxValue 65535, a value of 70000 gives
        /// 65535.
        /// </summary>
        private decimal GetSpinEditValue(SpinEdit spinEdit)
        {
            if (spinEdit.Value < spinEdit.Properties.MinValue)
                return spinEdit.Properties.MinValue;
            else if (spinEdit.Value > spinEdit.Properties.MaxValue)
                return spinEdit.Properties.MaxValue;
            else return spinEdit.Value;
        }

        /// <summary>
        /// Empties the editors but keeps the baselines, so a later comparison still uses the last
        /// RefreshData values.
        /// </summary>
        public void ClearFields()
        {
            seStartInterval.Text = null;
            seNumberOfRetries.Text = null;
            seRepetitionDelay.Text = null;
        }

        public void RefreshData(UInt16 startStartInterval, byte startNumberOfRetries, UInt16 startRepetitionDelay)
        {
            // The baselines are stored before the editors get their values, so any change handler
            // raised by the assignment compares against the new baselines.
            _startStartInterval = startStartInterval;
            _startNumberOfRetries = startNumberOfRetries;
            _startRepetitionDelay = startRepetitionDelay;

            // Clears any bold marking left from earlier edits.
            lcStartInterval.Appearance.Font = new Font(lcStartInterval.Appearance.Font, FontStyle.Regular);
            lcNumberOfRetries.Appearance.Font = new Font(lcNumberOfRetries.Appearance.Font, FontStyle.Regular);
            lcRepetitionDelay.Appearance.Font = new Font(lcRepetitionDelay.Appearance.Font, FontStyle.Regular);

            seStartInterval.Value = _startStartInterval;
            seNumberOfRetries.Value = _startNumberOfRetries;
            seRepetitionDelay.Value = _startRepetitionDelay;
        }

        private void seStartInterval_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Convert.ToUInt32 turns a null new value into 0, so a cleared field is compared as 0;
            // for example, it is bold unless its baseline is 0.
            lcStartInterval.Appearance.Font = Convert.ToUInt32(e.NewValue) != _startStartInterval
                ? new Font(this.lcStartInterval.Appearance.Font, FontStyle.Bold)
                : new Font(this.lcStartInterval.Appearance.Font, FontStyle.Regular);
        }

        private void seNumberOfRetries_EditValueChanging(object sender, ChangingEventArgs e)
        {
            lcNumberOfRetries.Appearance.Font = Convert.ToUInt32(e.NewValue) != _startNumberOfRetries
                ? new Font(this.lcStartInterval.Appearance.Font, FontStyle.Bold)
                : new Font(this.lcStartInterval.Appearance.Font, FontStyle.Regular);
        }

        private void seRepetitionDelay_EditValueChanging(object sender, ChangingEventArgs e)
        {
            lcRepetitionDelay.Appearance.Font = Convert.ToUInt32(e.NewValue) != _startRepetitionDelay
                ? new Font(this.lcStartInterval.Appearance.Font, FontStyle.Bold)
                : new Font(this.lcStartInterval.Appearance.Font, FontStyle.Regular);
        }
    }
}
