/*
 * Configures the load relay and blocker control event log by setting its log type, profile OBIS
 * code and event-code OBIS code for the shared event view.
 */
namespace ConfigQuantum.Views
{
    using ConfigQuantum.Enums;

    public class EventsLoadRelayBlockerControlView : CommonEventsView
    {
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.LoadRelayBlockerControl;

            ProfileObis = "0.0.99.98.18.255";
            CodeEventObis = "0.0.96.4.3.255";
        }
    }
}
