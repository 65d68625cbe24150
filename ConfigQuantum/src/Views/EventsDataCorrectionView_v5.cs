/*
 * Points the shared events view at the data-correction log by setting its log type, profile OBIS
 * and event-code OBIS, and leaves reading and display to the base view.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Models;


namespace ConfigQuantum.Views
{
    public class EventsDataCorrectionView_v5 : CommonEventsView
    {
        #region Methods 

        /// <summary>
        /// Дополнительная инициализация формы 
        /// </summary>
        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.DataCorrection;
            ProfileObis = "0.0.99.98.3.255";
            CodeEventObis = "0.0.96.11.3.255";
        } 
        #endregion
    }
}
