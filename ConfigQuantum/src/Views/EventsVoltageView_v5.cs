/*
 * Configures the voltage-event view and always adds three extra columns to DictAccObjects:
 * voltage, depth and duration. Each AccessoryObject holds an OBIS code, a width, a header lambda
 * evaluated when called, a formatter and centre alignment.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Models;
using Gurux.DLMS.Objects;
using System.Collections.Generic;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Views
{
    public class EventsVoltageView_v5 : CommonEventsView
    {
        #region Fields

        /// <summary>
        /// Resource key for the Depth column header.
        /// </summary>
        private const string RES_STR_DEPTH = "EventsVoltageView_Depth";

        #endregion

        #region Methods 

        /// <summary>
        /// Дополнительная инициализация формы
        /// </summary>
        protected override void AccessoryInitForm()
        {
            // Selects the voltage log: the log type, the profile to read and the column holding
            // event codes; here Depth reads 1.0.12.7.4.255 and Duration is formatted with
            // GetTimeCellString.
            LogType = EventLogEnum.Voltage;
            ProfileObis = "0.0.99.98.0.255";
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
                        ("Depth", new AccessoryObject("1.0.12.7.4.255", 100,
                        () => Localization.GetLocalizedString(RES_STR_DEPTH),
                        ParameterHelper.GetCellString, DevExpress.Utils.HorzAlignment.Center)),
                    new KeyValuePair<string,AccessoryObject>
                        ("Duration", new AccessoryObject("0.0.96.8.10.255", 140,
                        () => Localization.GetLocalizedString("Common_Durability"),
                        ParameterHelper.GetTimeCellString, DevExpress.Utils.HorzAlignment.Center)),
                });
        }
        #endregion
    }
}
