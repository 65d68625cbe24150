/*
 * Configures the shared events view for the external-influences log by setting its log type, its
 * profile OBIS code and the OBIS code of its event-code column.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Models;

namespace ConfigQuantum.Views
{
    public class EventsExternalInfluencesView : CommonEventsView
    {
        #region Methods 

        /// <summary>
        /// Дополнительная инициализация формы
        /// </summary>
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.ExternalInfluences;
            ProfileObis = "0.0.99.98.4.255";
            CodeEventObis = "0.0.96.11.4.255";
        }

        #endregion
    }
}
