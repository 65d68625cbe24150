/*
 * Keeps a combo box of three scale choices (no scale, kilo, mega) and exposes the chosen one as an
 * enum value, a localized prefix and a numeric factor. FillAndLocalize builds a static table that
 * maps localized item text to enum values and refills the list from it. The handler attached in
 * the constructor looks the selected text up in that table to update the current choice.
 * FillAndLocalize must run before a selection can map to anything, and since the table is static,
 * each call on any instance replaces the lookup that every instance uses.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using ConfigQuantum.Enums;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Контрол для работы со значением типа масштабирования.
    /// </summary>
    public class ScaleComboBoxEdit : ComboBoxEdit
    {
        /// <summary>
        /// Словарь, в котором ключ - название типа масштабирования, а значение - его enum-значение.
        /// </summary>
        private static Dictionary<string, ScaleEnum> _dictScaleSelect = new Dictionary<string, ScaleEnum>();

        /// <summary>
        /// Enum-значение текущего выбранного типа масштабирования.
        /// </summary>
        private ScaleEnum _currentScaleSelect;

        /// <summary>
        /// Enum-значение текущего выбранного типа масштабирования.
        /// </summary>
        public ScaleEnum ScaleSelect
        {
            get { return _currentScaleSelect; }
        }

        /// <summary>
        /// Локализованное название текущего типа масштабирования.
        /// </summary>
        public string LocalizedScale
        {
            get
            {
                // Returns only the prefix: an empty string for NoScale, so nothing is prefixed,
                // and the localized kilo or mega word otherwise; any other enum value throws.
                switch (_currentScaleSelect)
                {
                    case ScaleEnum.NoScale:
                        return "";
                    case ScaleEnum.Kilo:
                        return Localization.GetLocalizedString("Common_Kilo");
                    case ScaleEnum.Mega:
                        return Localization.GetLocalizedString("Common_Mega");
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Числовое значение типа масштабирования.
        /// </summary>
        public float ScaleValue
        {
            get
            {
                // The factor is the reciprocal of the prefix, e.g. 2500 times the Kilo factor
                // 0.001 gives 2.5, and 1,500,000 times the Mega factor 0.000001 gives 1.5; any
                // other enum value throws.
                switch (_currentScaleSelect)
                {
                    case ScaleEnum.NoScale:
                        return 1f;
                    case ScaleEnum.Kilo:
                        return 0.001f;
                    case ScaleEnum.Mega:
                        return 0.000001f;
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Конструктор контрола выбора типа масштабирования.
        /// </summary>
        public ScaleComboBoxEdit()
        {
            // Subscribing here makes each selection change refresh the current enum value through
            // the table lookup.
            SelectedIndexChanged += CbeSelectedIndexChanged;
        }

        /// <summary>
        /// Заполнение и локализация списка типов масштабирования.
        /// </summary>
        public void FillAndLocalize()
        {
            // Captured before Items.Clear so the same position can be reselected once the list is
            // rebuilt.
            int selectedIndex = SelectedIndex;
            // Each item lists the four unit names joined by commas; the kilo and mega items repeat
            // their prefix before every unit name, while the no-scale item has none.
            string noScaleString = Localization.GetLocalizedString("Common_Watt") + ", " +
                                   Localization.GetLocalizedString("Common_Var") + ", " +
                                   Localization.GetLocalizedString("Common_WattHour") + ", " +
                                   Localization.GetLocalizedString("Common_VarHour");
            string kiloString = Localization.GetLocalizedString("Common_Kilo") +
                                Localization.GetLocalizedString("Common_Watt") + ", " +
                                Localization.GetLocalizedString("Common_Kilo") +
                                Localization.GetLocalizedString("Common_Var") + ", " +
                                Localization.GetLocalizedString("Common_Kilo") +
                                Localization.GetLocalizedString("Common_WattHour") + ", " +
                                Localization.GetLocalizedString("Common_Kilo") +
                                Localization.GetLocalizedString("Common_VarHour");
            string megaString = Localization.GetLocalizedString("Common_Mega") +
                                Localization.GetLocalizedString("Common_Watt") + ", " +
                                Localization.GetLocalizedString("Common_Mega") +
                                Localization.GetLocalizedString("Common_Var") + ", " +
                                Localization.GetLocalizedString("Common_Mega") +
                                Localization.GetLocalizedString("Common_WattHour") + ", " +
                                Localization.GetLocalizedString("Common_Mega") +
                                Localization.GetLocalizedString("Common_VarHour");
            // Item text is the key, so the three strings must differ or the initializer throws
            // ArgumentException; a new dictionary replaces the static one rather than adding to
            // it.
            _dictScaleSelect = new Dictionary<string, ScaleEnum>
            {
                {noScaleString,ScaleEnum.NoScale},
                {kiloString,ScaleEnum.Kilo},
                {megaString,ScaleEnum.Mega},
            };

            Properties.Items.Clear();
            foreach (var element in _dictScaleSelect)
            {
                Properties.Items.Add(element.Key);
            }

            // A previous index of -1 (nothing selected yet) falls back to 0, the no-scale item;
            // any other index is restored, so the choice keeps its position while its text is
            // relocalized.
            SelectedIndex = (selectedIndex < 0) ? 0 : selectedIndex;
        }

        private void CbeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the item text back to its enum value; if the text is not in the table,
            // TryGetValue sets the field to the enum's default value.
            _dictScaleSelect.TryGetValue((string)SelectedItem, out _currentScaleSelect);
        }
    }
}
