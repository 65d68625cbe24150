/*
 * Configures the voltage-event view and registers extra value columns to show next to each event.
 * AccessoryInitForm sets the log type and OBIS codes and adds three columns to DictAccObjects:
 * voltage, depth and duration. When the device's minor firmware version is 417 or higher, it also
 * adds twenty energy columns. Each column is an AccessoryObject that holds the OBIS code it reads,
 * a width, a header lambda, a cell formatter and an alignment.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Models;
using Gurux.DLMS.Objects;
using System.Collections.Generic;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Views
{
    public class EventsVoltageView : CommonEventsView
    {
        #region Fields

        /// <summary>
        /// Resource key for the Depth column header, looked up through
        /// Localization.GetLocalizedString when the header lambda runs.
        /// </summary>
        private const string RES_STR_DEPTH = "EventsVoltageView_Depth";

        #endregion

        #region Methods 

        /// <summary>
        /// Дополнительная инициализация формы
        /// </summary>
        protected override void AccessoryInitForm()
        {
            // These three values select the voltage event log: LogType picks the localized event
            // texts, ProfileObis the profile to read and CodeEventObis the column that holds event
            // codes.
            LogType = EventLogEnum.Voltage;
            ProfileObis = "0.0.99.98.0.255";
            // The header text is passed as a lambda, so the localized string is fetched when the
            // lambda is called, not here. Duration uses GetTimeCellString and the other two
            // columns use GetCellString, and all three are centred. Widths: 100, 100 and 140.
            CodeEventObis = "0.0.96.11.0.255";

            // заполнение словаря дополнительных свойств
            AccessoryObjectHelper.AddRange(DictAccObjects,
                new List<KeyValuePair<string, AccessoryObject>>()
                {
                    new KeyValuePair<string,AccessoryObject>
                        ("Voltage", new AccessoryObject("1.0.12.7.0.255", 100,
                        () => Localization.GetLocalizedString("Common_Voltage"),
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Center)),
                    new KeyValuePair<string,AccessoryObject>
                        ("Depth", new AccessoryObject("1.0.0.6.4.255", 100,
                        () => Localization.GetLocalizedString(RES_STR_DEPTH),
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Center)),
                    new KeyValuePair<string,AccessoryObject>
                        ("Duration", new AccessoryObject("0.0.96.8.10.255", 140,
                        () => Localization.GetLocalizedString("Common_Durability"),
                        ParameterHelper.GetTimeCellString, DevExpress.Utils.HorzAlignment.Center)),
                });

            // The version check is strict at 417: 416 gives three columns and 417 gives
            // twenty-three. The new columns follow the pattern 1.0.C.8.D.255: C is 1 to 4 for
            // active forward, active reverse, reactive forward and reactive reverse, and D is 0
            // for the sum or 1 to 4 for a tariff, giving 4 × 5 = 20 columns. Each header reads
            // quantity, unit (WattHour for active, VarHour for reactive) and the tariff in
            // brackets. All are 120 wide and right-aligned (Far).
            if (Device.MinorFwVersion >= 417)
                AccessoryObjectHelper.AddRange(DictAccObjects,
                new List<KeyValuePair<string, AccessoryObject>>()
                {
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyForwardSum", new AccessoryObject("1.0.1.8.0.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_TariffSum") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyForwardT1", new AccessoryObject("1.0.1.8.1.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff1") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyForwardT2", new AccessoryObject("1.0.1.8.2.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff2") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyForwardT3", new AccessoryObject("1.0.1.8.3.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff3") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyForwardT4", new AccessoryObject("1.0.1.8.4.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff4") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyReverseSum", new AccessoryObject("1.0.2.8.0.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_TariffSum") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyReverseT1", new AccessoryObject("1.0.2.8.1.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff1") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyReverseT2", new AccessoryObject("1.0.2.8.2.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff2") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyReverseT3", new AccessoryObject("1.0.2.8.3.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff3") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ActiveEnergyReverseT4", new AccessoryObject("1.0.2.8.4.255", 120,
                        () => Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_WattHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff4") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyForwardSum", new AccessoryObject("1.0.3.8.0.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_TariffSum") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyForwardT1", new AccessoryObject("1.0.3.8.1.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff1") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyForwardT2", new AccessoryObject("1.0.3.8.2.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff2") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyForwardT3", new AccessoryObject("1.0.3.8.3.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff3") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyForwardT4", new AccessoryObject("1.0.3.8.4.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff4") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyReverseSum", new AccessoryObject("1.0.4.8.0.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_TariffSum") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyReverseT1", new AccessoryObject("1.0.4.8.1.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff1") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyReverseT2", new AccessoryObject("1.0.4.8.2.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff2") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyReverseT3", new AccessoryObject("1.0.4.8.3.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff3") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                    new KeyValuePair<string,AccessoryObject>
                        ("ReactiveEnergyReverseT4", new AccessoryObject("1.0.4.8.4.255", 120,
                        () => Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", "+
                            Localization.GetLocalizedString("Common_VarHour") + " (" +
                            Localization.GetLocalizedString("Common_Tariff4") +")",
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Far)),
                });
        } 
        #endregion
    }
}
