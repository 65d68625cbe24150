/*
 * Configures the tangent event log by setting its log type, profile OBIS code and event-code OBIS
 * code.
 */
namespace ConfigQuantum.Views
{
    using ConfigQuantum.Enums;

    public class EventsTangentView : CommonEventsView
    {
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.Tangent;

            ProfileObis = "0.0.99.98.8.255";
            CodeEventObis = "0.0.96.11.8.255";
        }
    }
}
