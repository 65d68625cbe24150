/*
 * Configures the network-quality-on-billing-interval log. It hides the description column and
 * registers two extra columns instead, deviation time and overvoltage count, each read from its
 * own OBIS code. Only ProfileObis is set here; LogType and CodeEventObis are not assigned.
 */
namespace ConfigQuantum.Views
{
    using DevExpress.Utils;

    using System.Collections.Generic;

    using ConfigQuantum.Helpers;
    using ConfigQuantum.Localizations;
    using ConfigQuantum.Models;

    public class EventsNetworkQualityOnBillingIntervalView : CommonEventsView
    {
        private const string RES_STR_DEVIATION_TIME = "EventsNetworkQualityOnBillingInterval_DeviationTime";
        private const string RES_STR_OVERVOLTAGE_COUNT = "EventsNetworkQualityOnBillingInterval_OvervoltageCount";

        /// <summary>
        /// The description column is hidden for this log, and its values appear in the two
        /// accessory columns registered below.
        /// </summary>
        protected override bool ShowDescriptionColumn => false;

        protected override void AccessoryInitForm()
        {
            ProfileObis = "0.0.99.98.15.255";

            // The keys DeviationTime and OvervoltageCount pair with their OBIS codes. Both entries
            // pass the same value 150, integer cell formatting through
            // ParameterHelper.GetIntegerCellString and centre alignment. The header text is passed
            // as a function, so the resource is looked up only when it is called.
            var accessoryObjects = new List<KeyValuePair<string, AccessoryObject>>
                {
                    new KeyValuePair<string, AccessoryObject>(
                        "DeviationTime",
                        new AccessoryObject(
                            "1.0.147.133.0.255",
                            150,
                            () => Localization.GetLocalizedString(RES_STR_DEVIATION_TIME),
                            ParameterHelper.GetIntegerCellString,
                            HorzAlignment.Center)),
                    new KeyValuePair<string, AccessoryObject>(
                        "OvervoltageCount",
                        new AccessoryObject(
                            "1.0.148.36.0.255",
                            150,
                            () => Localization.GetLocalizedString(RES_STR_OVERVOLTAGE_COUNT),
                            ParameterHelper.GetIntegerCellString,
                            HorzAlignment.Center))
                };

            // Adds both entries to DictAccObjects, which the shared event view holds.
            AccessoryObjectHelper.AddRange(DictAccObjects, accessoryObjects);
        }
    }
}
