using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Контрол для работы с числовым значением.
    /// </summary>
    public partial class SpinEditUIntNullControl : XtraUserControl
    {
        /// <summary>
        /// Стартовое значение параметра.
        /// </summary>
        private uint? _startValue;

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
            get { return _readOnly; }
            set
            {
                // Read-only mode hides the text editor as well as locking edits.
                seValue.Properties.TextEditStyle = value ? TextEditStyles.HideTextEditor : TextEditStyles.Standard;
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
            // Replacing the editor here does not carry over the EditValueChanging subscription, so
            // the label no longer tracks changes.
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
        public SpinEditUIntNullControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Метод установки ограничений значения.
        /// </summary>
        /// <param name="min">Минимальное значение.</param>
        /// <param name="max">Максимальное значение.</param>
        public void SetLimitValue(uint min, uint max)
        {
            // Limits are applied only when the value is read in GetParameterValue, not while
            // typing.
            seValue.Properties.MinValue = min;
            seValue.Properties.MaxValue = max;
        }

        /// <summary>
        /// Метод очистки значения заданного параметра.
        /// </summary>
        public void ClearValue()
        {
            seValue.Text = null;
        }

        /// <summary>
        /// Метод обновления данных контрола.
        /// </summary>
        /// <param name="value">Текущее значение параметра.</param>
        public void RefreshData(uint? value)
        {
            // Null is allowed here and becomes the baseline, so an empty field compares as
            // unchanged in the changing handler.
            seValue.EditValue = _startValue = value;
            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Метод проверки необходимости записи параметра.
        /// </summary>
        /// <param name="newValue">Значение для записи.</param>
        /// <returns>True - значение было изменено, иначе False.</returns>
        public bool IsNeedToUpdateValue(out uint? newValue)
        {
            // The clamped decimal is converted to uint; an empty editor yields null, matching
            // a null baseline.
            newValue = seValue.EditValue == null ? (uint?)null : Convert.ToUInt32(GetParameterValue());
            // Lifted comparison: null against any number counts as different, and two equal
            // numbers are unchanged.
            return _startValue != newValue;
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
        private void seValue_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A null new value is kept as null rather than converted, so clearing the field after
            // a null RefreshData leaves the label regular.
            lcValue.Appearance.Font = (e.NewValue == null ? (uint?)null : Convert.ToUInt32(e.NewValue)) != _startValue ? new Font(lcValue.Appearance.Font, FontStyle.Bold) : new Font(lcValue.Appearance.Font, FontStyle.Regular);
        }
    }
}
