using System;
using DevExpress.XtraEditors;
using System.Globalization;
using System.Drawing;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Контрол для работы с числовым значением.
    /// </summary>
    public partial class SpinEditDoubleControl : XtraUserControl
    {
        /// <summary>
        /// Стартовое значение параметра.
        /// </summary>
        private double _startValue;

        /// <summary>
        /// Only this field is read back by the getter; the editor's own ReadOnly flag is set
        /// alongside it and not consulted.
        /// </summary>
        private bool _readOnly = false;
        /// <summary>
        /// Признак доступности контрола для редактирования.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly ; }
            set
            {
                // Read-only mode hides the text editor as well as locking edits, so the value
                // cannot be typed into even though it still shows.
                seValue.Properties.TextEditStyle = value ? DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor : DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                seValue.Properties.ReadOnly = _readOnly = value;
            }
        }

        /// <summary>
        /// Текст лейбла с названием контрола.
        /// </summary>
        public string LabelText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        /// <summary>
        /// Доступ к контролу SpinEdit.
        /// </summary>
        public SpinEdit SpinEdit
        {
            get { return seValue; }
            // Replacing the editor here does not move the EditValueChanging subscription or the
            // designer layout to the new instance, so the label no longer tracks changes.
            set { seValue = value; } 
        }

        /// <summary>
        /// Размер контрола SpinEdit.
        /// </summary>
        public Size SpinEditSize
        {
            get { return seValue.Size; }
            set { seValue.Size = value; }
        }

        /// <summary>
        /// Выравнивание текста в контроле SpinEdit.
        /// </summary>
        public DevExpress.Utils.HorzAlignment SpinEditAlignment
        {
            get { return seValue.Properties.Appearance.TextOptions.HAlignment; }
            set { seValue.Properties.Appearance.TextOptions.HAlignment = value; }
        }

        /// <summary>
        /// Координаты контрола SpinEdit.
        /// </summary>
        public Point SpinEditLocation
        {
            get { return seValue.Location; }
            set { seValue.Location = value; }
        }

        /// <summary>
        /// Метод установки инкремента.
        /// </summary>
        /// <param name="increment">Значение инкремента.</param>
        public void SetIncrement(int increment)
        {
            seValue.Properties.Increment = increment;
        }

        /// <summary>
        /// Конструктор экземпляра контрола.
        /// </summary>
        public SpinEditDoubleControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Метод установки ограничений значения.
        /// </summary>
        /// <param name="min">Минимальное значение.</param>
        /// <param name="max">Максимальное значение.</param>
        public void SetLimitValue(int min, int max)
        {
            // Limits are set as min then max; the limits only act through GetParameterValue, which
            // clamps the value when it is read.
            seValue.Properties.MinValue = min;
            seValue.Properties.MaxValue = max;
        }

        /// <summary>
        /// Метод очистки значения заданного параметра.
        /// </summary>
        public void ClearValue()
        {
            // Clearing the text leaves _startValue unchanged, so a later IsNeedToUpdateValue still
            // compares against the last RefreshData value.
            seValue.Text = null;
        }

        /// <summary>
        /// Метод обновления данных контрола.
        /// </summary>
        /// <param name="value">Текущее значение параметра.</param>
        public void RefreshData(double value)
        {
            // The same value becomes both the shown value and the baseline for change detection;
            // the label is reset to regular because the field now matches the baseline.
            seValue.EditValue = _startValue = value;
            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Метод проверки необходимости записи параметра.
        /// </summary>
        /// <param name="newValue">Значение для записи.</param>
        /// <returns>True - значение было изменено, иначе False.</returns>
        public bool IsNeedToUpdateValue(out double newValue)
        {
            // The value is clamped to the limits before comparing, so an out-of-range entry such
            // as 150 with max 100 is reported as 100.
            newValue = Convert.ToDouble(GetParameterValue());
            // A tolerance of 0.00001 keeps decimal-to-double rounding from counting as a change;
            // 1.000004 against 1.0 counts as unchanged.
            return Math.Abs(_startValue - newValue) > 0.00001;
        }

        /// <summary>
        /// Метод получения значения параметра.
        /// </summary>
        /// <returns>Значение параметра.</returns>
        private decimal GetParameterValue()
        {
            // Min is checked first, so when min exceeds max the result is min.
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
        /// OnEditValueChanging.
        /// </summary>
        private void seValue_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Uses the same 0.00001 tolerance as IsNeedToUpdateValue so bold appears exactly when
            // a write would be reported; the new value is parsed with the invariant culture.
            lcValue.Appearance.Font = Math.Abs(Convert.ToDouble(e.NewValue,CultureInfo.InvariantCulture) - _startValue) > 0.00001 ? new Font(lcValue.Appearance.Font, FontStyle.Bold) : new Font(lcValue.Appearance.Font, FontStyle.Regular);
        }
    }
}
