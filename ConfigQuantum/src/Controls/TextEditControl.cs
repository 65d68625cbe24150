#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace ConfigQuantum.Controls
{
    /// <summary>
    ///     Контрол для отображения строкового свойства в виде стандартного TextEdit. Используется в окнах свойств.
    /// </summary>
    public partial class TextEditControl : XtraUserControl
    {
        #region Свойства

        /// <summary>
        /// When false, edits leave the label font unchanged; the change check in
        /// IsNeedToUpdateValue works either way.
        /// </summary>
        public bool ShowBoldFont = true;

        /// <summary>
        /// Baseline set by RefreshData. Both the bold marking and IsNeedToUpdateValue compare
        /// against it as plain strings, so null and "" count as different.
        /// </summary>
        private string _startValue;
        private bool _readOnly;

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                beValue.Properties.ReadOnly = value;
            }
        }

        public string LabelText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        public ButtonEdit TextEdit
        {
            get { return beValue; }
        }
        #endregion
        /// <summary>
        ///     Конструктор контрола строкового свойства.
        /// </summary>
        public TextEditControl()
        {
            InitializeComponent();
        }
        /// <summary>
        ///     Загрузка свойства.
        /// </summary>
        /// <param name="value">значение свойства</param>
        public void RefreshData(string value)
        {
            _startValue = value;
            beValue.EditValue = value;
            // The font is reset here so a label left bold by earlier edits turns regular for the
            // newly loaded value.
            lcValue.Appearance.Font = new System.Drawing.Font(lcValue.Appearance.Font,
                System.Drawing.FontStyle.Regular);
        }
        /// <summary>
        ///     Проверка, изменилось ли свойство после редактирования.
        /// </summary>
        /// <param name="newValue">строковое поле, куда записывается новое свойство</param>
        /// <returns>true, если свойство изменилось и необходимо перезапись, false, если нет</returns>
        public bool IsNeedToUpdateValue(out string newValue)
        {
            // Call RefreshData first: until then the baseline is null while the editor holds "",
            // which reports a change.
            newValue = (string) beValue.EditValue;
            return _startValue != newValue;
        }

        private void beValue_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (ShowBoldFont)
            {

                // The pending e.NewValue is compared because the value has not been applied yet.
                // Typing back the original text restores the regular font.
                lcValue.Appearance.Font = (string) e.NewValue != _startValue
                    ? new System.Drawing.Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Bold)
                    : new System.Drawing.Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
            }
        }

    }
}
