/*
 * Configures the power control log. CommonEventsBitMaskView turns its status word into one event
 * per changed bit.
 */
namespace ConfigQuantum.Views
{
    using ConfigQuantum.Enums;

    public class EventsPowerControlView : CommonEventsBitMaskView
    {
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.PowerControl;

            ProfileObis = "0.0.99.98.16.255";
            CodeEventObis = "0.0.96.5.2.255";
        }
    }
}
