/*
 * Configures the shared events view for the access-control log by setting its log type, its
 * profile OBIS code and the OBIS code of the event-code column.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Models;

namespace ConfigQuantum.Views
{
    public class EventsAccessControlView_v5 : CommonEventsView
    {
        #region Methods 
        /// <summary>
        /// Дополнительная инициализация формы
        /// </summary>
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.AccessControl;
            ProfileObis = "0.0.99.98.6.255";
            CodeEventObis = "0.0.96.11.6.255";
        } 
        #endregion
    }
}
