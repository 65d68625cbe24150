/*
 * Edits one parameter as a value/time pair behind an enable checkbox, with the two spin edits and
 * labels usable only while the box is checked. RefreshData records the loaded value and time as a
 * baseline. The EditValueChanging handlers bold the matching caption whenever a pending edit
 * differs from that baseline. IsNeedToUpdateValue and IsNeedToUpdateTime compare the current,
 * range-clamped entries with the baseline, so RefreshData should be called before them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ConfigQuantum.Controls
{
    public partial class ElectrDoubleParamGroupControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Baseline written only by RefreshData; until then it is 0, 0 and false.
        /// </summary>
        private double _startValue;
        private uint _startTime;
        private bool _startEnabled;
        private bool _readOnly;

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                // The chained assignment makes all three editors and the backing field share one
                // read-only state.
                seValue.Properties.ReadOnly = seTime.Properties.ReadOnly = ceParameter.Properties.ReadOnly = _readOnly = value;
                // Read-only spin edits also block typing, so their text cannot be edited.
                seValue.Properties.TextEditStyle = seTime.Properties.TextEditStyle = value
                                                                                       ? TextEditStyles.DisableTextEditor
                                                                                       : TextEditStyles.Standard;
            }
        }

        public override string Text
        {
            get { return gcParameter.Text; }
            set { gcParameter.Text = value; }
        }

        public SpinEdit ParameterValue
        {
            get { return seValue; }
        }

        public SpinEdit ParameterTime
        {
            get { return seTime; }
        }

        public string ParameterValueText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        public string ParameterTimeText
        {
            get { return lcTime.Text; }
            set { lcTime.Text = value; }
        }

        public string ParameterEnabledText
        {
            get { return ceParameter.Text; }
            set { ceParameter.Text = value; }
        }

        public bool ParameterEnabled
        {
            get { return ceParameter.Checked; }
            set { ceParameter.Checked = value; }
        }

        public ElectrDoubleParamGroupControl()
        {
            InitializeComponent();
        }

        public void SetLimitParameterValue(int min, int max)
        {
            seValue.Properties.MinValue = min;
            seValue.Properties.MaxValue = max;
        }

        public void SetLimitParameterTime(int min, int max)
        {
            seTime.Properties.MinValue = min;
            seTime.Properties.MaxValue = max;
        }

        /// <summary>
        /// An unchecked box makes the reported value 0. For example, a parameter loaded as 5 and
        /// then unchecked reports an update to 0. Values within 0.00001 count as equal.
        /// </summary>
        public bool IsNeedToUpdateValue(out double newValue)
        {
            newValue = Convert.ToDouble(GetParameterValue(false));
            return Math.Abs(_startValue - newValue) > 0.00001;
        }

        /// <summary>
        /// Time ignores the checkbox and is compared exactly after clamping to the editor's limits.
        /// </summary>
        public bool IsNeedToUpdateTime(out uint newTime)
        {
            newTime = Convert.ToUInt32(GetParameterTime());
            return _startTime != newTime;
        }

        /// <summary>
        /// Clamps to the spin edit's limits. For example, with limits 1..10 an entry of 15 yields
        /// 10 and -3 yields 1. ignoreChecked bypasses the zero that an unchecked box would give.
        /// </summary>
        private decimal GetParameterValue(bool ignoreChecked = false)
        {
            if (!ceParameter.Checked && !ignoreChecked)
                return 0;
            if (seValue.Value < seValue.Properties.MinValue)
            {
                return seValue.Properties.MinValue;
            }
            if (seValue.Value > seValue.Properties.MaxValue)
            {
                return seValue.Properties.MaxValue;
            }
            return seValue.Value;
        }

        /// <summary>
        /// Same clamping as the value, without the checkbox rule.
        /// </summary>
        private decimal GetParameterTime()
        {
            if (seTime.Value < seTime.Properties.MinValue)
            {
                return seTime.Properties.MinValue;
            }
            if (seTime.Value > seTime.Properties.MaxValue)
            {
                return seTime.Properties.MaxValue;
            }
            return seTime.Value;
        }

        public void ClearFields()
        {
            seValue.Text = null;
            seTime.Text = null;
        }

        public void RefreshData(double value, uint time)
        {
            // The baseline is stored before the editors are set, so the EditValueChanging handlers
            // raised below compare against the new values and keep the captions regular.
            _startValue = value;
            _startTime = time;

            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, FontStyle.Regular);
            lcTime.Appearance.Font = new Font(lcTime.Appearance.Font, FontStyle.Regular);

            // Enabled state is derived from the value: only a positive value checks the box.
            // Changing the check raises CheckedChanged, which toggles the editors and clamps the
            // old entries before the new ones are assigned.
            ParameterEnabled = _startEnabled = value > 0;
            ParameterValue.Value = (decimal)value;
            ParameterTime.Value = (decimal)time;

            // Builds the checkbox font from the time label's font rather than its own.
            ceParameter.Properties.Appearance.Font = new Font(lcTime.Appearance.Font, FontStyle.Regular);
        }

        private void ceParameter_CheckedChanged(object sender, EventArgs e)
        {
            seValue.Enabled = seTime.Enabled = lcTime.Enabled = lcValue.Enabled = ceParameter.Checked;
            // ignoreChecked keeps the entered value when unchecking instead of overwriting the
            // editor with 0.
            seValue.Value = GetParameterValue(true);
            seTime.Value = GetParameterTime();
        }

        private void ceParameter_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Bold marks an enable state that differs from the one loaded by RefreshData.
            ceParameter.Properties.Appearance.Font = (bool)e.NewValue != _startEnabled ? new Font(ceParameter.Properties.Appearance.Font, FontStyle.Bold) : new Font(ceParameter.Properties.Appearance.Font, FontStyle.Regular);
        }

        private void seTime_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Bold marks a time that differs from the loaded one.
            lcTime.Appearance.Font = Convert.ToInt32(e.NewValue) != _startTime ? new Font(lcTime.Appearance.Font, FontStyle.Bold) : new Font(lcTime.Appearance.Font, FontStyle.Regular);
        }

        private void seValue_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Uses the same 0.00001 tolerance as IsNeedToUpdateValue, so the bold caption matches
            // what would be reported.
            lcValue.Appearance.Font = Math.Abs(Convert.ToDouble(e.NewValue, CultureInfo.InvariantCulture) - _startValue) > 0.00001 ? new Font(lcValue.Appearance.Font, FontStyle.Bold) : new Font(lcValue.Appearance.Font, FontStyle.Regular);
        }
    }
}
