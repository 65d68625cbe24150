#region Using Directives

using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

#endregion

namespace ConfigQuantum.Controls
{
    /// <summary>
    ///     Контрол для отображения одного времени. Используется в окнах для чтения и коррекции часов счётчика.
    /// </summary>
    public partial class TimeGroupControl : XtraUserControl
    {
        #region Свойства

        /// <summary>
        ///     Текст заголовка.
        /// </summary>
        public override string Text
        {
            // The title is shown as the caption of the group frame, not as the control's own text.
            get { return gcTime.Text; }
            set { gcTime.Text = value; }
        }

        /// <summary>
        ///     Контрол выбора времени.
        /// </summary>
        public DateEdit DateEdit
        {
            // Callers read and set the time through this editor. It is built with text editing and
            // the drop-down turned off, so the user cannot change it.
            get { return dtTime; }
        }

        #endregion

        /// <summary>
        ///     Конструктор контрола выбора времени.
        /// </summary>
        public TimeGroupControl()
        {
            InitializeComponent();
        }
    }
}
