/*
 * Configures the shared events view for the power on/off log by setting its log type, its profile
 * OBIS code and the OBIS code of its event-code column.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Models;

namespace ConfigQuantum.Views
{
    public class EventsPowerOnOffView : CommonEventsView
    {
        #region Methods 

        /// <summary>
        /// Дополнительная инициализация формы
        /// </summary>
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.PowerOnOff;
            ProfileObis = "0.0.99.98.2.255";
            CodeEventObis = "0.0.96.11.2.255";
        }

        #endregion
    }
}
