/*
 * Offers a combo box of five tariff choices, a sum and four numbered tariffs, and exposes the
 * chosen one as an enum value and a localized name. FillAndLocalize rebuilds a static table that
 * maps localized names to enum values and refills the list from it. The selection handler attached
 * in the constructor maps the selected text back through that table. Since the table is static,
 * each refill replaces the lookup for all instances.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using ConfigQuantum.Enums;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Контрол для работы с значением тарифа.
    /// </summary>
    public class TariffComboBoxEdit : ComboBoxEdit
    {
        /// <summary>
        /// Словарь, в котором ключ - название тарифа, а значение - его enum-значение.
        /// </summary>
        private static Dictionary<string, TariffEnum> _dictTariffSelect = new Dictionary<string, TariffEnum>();

        /// <summary>
        /// Enum-значение текущего выбранного тарифа.
        /// </summary>
        private TariffEnum _currentTariffSelect;

        /// <summary>
        /// Enum-значение текущего выбранного тарифа.
        /// </summary>
        public TariffEnum TariffSelect
        {
            get { return _currentTariffSelect; }
        }

        /// <summary>
        /// Локализованное название текущего тарифа.
        /// </summary>
        public string LocalizedTariff
        {
            get
            {
                // Uses the same localization keys as FillAndLocalize, so the result matches the
                // selected item's text; enum values outside the five throw.
                switch (_currentTariffSelect)
                {
                    case TariffEnum.Sum:
                        return Localization.GetLocalizedString("Common_TariffSum");
                    case TariffEnum.Tariff1:
                        return Localization.GetLocalizedString("Common_Tariff1");
                    case TariffEnum.Tariff2:
                        return Localization.GetLocalizedString("Common_Tariff2");
                    case TariffEnum.Tariff3:
                        return Localization.GetLocalizedString("Common_Tariff3");
                    case TariffEnum.Tariff4:
                        return Localization.GetLocalizedString("Common_Tariff4");
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Конструктор контрола выбора тарифа.
        /// </summary>
        public TariffComboBoxEdit()
        {
            SelectedIndexChanged += CbeSelectedIndexChanged;
        }

        /// <summary>
        /// Заполнение и локализация списка тарифов.
        /// </summary>
        public void FillAndLocalize()
        {
            // Saved before the list is cleared so the same tariff position can be reselected
            // afterwards.
            int selectedIndex = SelectedIndex;
            // Keys are the localized names, so two identical translations would make the
            // initializer throw ArgumentException.
            _dictTariffSelect = new Dictionary<string, TariffEnum>
            {
                {Localization.GetLocalizedString("Common_TariffSum"), TariffEnum.Sum },
                {Localization.GetLocalizedString("Common_Tariff1"), TariffEnum.Tariff1},
                {Localization.GetLocalizedString("Common_Tariff2"), TariffEnum.Tariff2},
                {Localization.GetLocalizedString("Common_Tariff3"), TariffEnum.Tariff3},
                {Localization.GetLocalizedString("Common_Tariff4"), TariffEnum.Tariff4},
            };

            Properties.Items.Clear();
            foreach (var element in _dictTariffSelect)
            {
                Properties.Items.Add(element.Key);
            }

            // With no previous selection (-1) the first item, the sum tariff, is chosen.
            SelectedIndex = (selectedIndex < 0) ? 0 : selectedIndex;
        }

        private void CbeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Unknown text leaves the field at the enum's default value through TryGetValue.
            _dictTariffSelect.TryGetValue((string)SelectedItem, out _currentTariffSelect);
        }
    }
}
