/*
 * Configures the current event log by setting its log type, profile OBIS code and event-code OBIS
 * code.
 */
namespace ConfigQuantum.Views
{
    using ConfigQuantum.Enums;

    public class EventsCurrentView : CommonEventsView
    {
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.Current;

            ProfileObis = "0.0.99.98.1.255";
            CodeEventObis = "0.0.96.11.1.255";
        }
    }
}
