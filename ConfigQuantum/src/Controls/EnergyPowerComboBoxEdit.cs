/*
 * A drop-down with localized Energy and Power entries that exposes the enum value of the selected
 * entry. FillAndLocalize must run to fill the list, and again after a language change. Each
 * selection change maps the displayed text back to the enum through a dictionary keyed by that
 * text.
 */
using System;
using System.Collections.Generic;
using ConfigQuantum.Enums;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;

namespace ConfigQuantum.Controls
{
    public class EnergyPowerComboBoxEdit : ComboBoxEdit
    {
        private EnergyPowerSelectEnum _currentParameterSelect;

        public EnergyPowerSelectEnum ParameterSelect
        {
            get { return _currentParameterSelect; }
        }

        /// <summary>
        /// Static, so all instances share it, and every FillAndLocalize call replaces it for all of
        /// them. Its keys are localized texts, so two equal texts would make the initializer throw.
        /// </summary>
        private static Dictionary<string, EnergyPowerSelectEnum> _dictParameterSelect = new Dictionary<string, EnergyPowerSelectEnum>();

        public EnergyPowerComboBoxEdit()
        {
            SelectedIndexChanged += CbeSelectedIndexChanged;
        }

        public void FillAndLocalize()
        {
            var index = SelectedIndex;

            _dictParameterSelect = new Dictionary<string, EnergyPowerSelectEnum>
                                       {
                                           {Localization.GetLocalizedString("Common_Energy"), EnergyPowerSelectEnum.Energy},
                                           {Localization.GetLocalizedString("Common_Power"), EnergyPowerSelectEnum.Power}
                                       };
            Properties.Items.Clear();
            foreach (var kvp in _dictParameterSelect)
            {
                Properties.Items.Add(kvp.Key);
            }

            // Restores the previous position, or selects the first entry when nothing was
            // selected.
            SelectedIndex = index < 0 ? 0 : index;
        }

        private void CbeSelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup is by displayed text; a text that is not found sets the field to the
            // enum's default value.
            _dictParameterSelect.TryGetValue((string) SelectedItem, out _currentParameterSelect);
        }
    }
}
