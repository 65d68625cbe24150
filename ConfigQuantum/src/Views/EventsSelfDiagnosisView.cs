/*
 * Configures the self-diagnosis event log by setting its log type, profile OBIS code and
 * event-code OBIS code.
 */
namespace ConfigQuantum.Views
{
    using ConfigQuantum.Enums;

    public class EventsSelfDiagnosisView : CommonEventsView
    {
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.SelfDiagnosis;

            ProfileObis = "0.0.99.98.7.255";
            CodeEventObis = "0.0.96.11.7.255";
        }
    }
}
