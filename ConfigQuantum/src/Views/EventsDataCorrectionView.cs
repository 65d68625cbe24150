/*
 * Turns the data-correction event profile into a time-sorted event list and fills the view's table
 * from it. GetListValues finds each column through the OBIS-to-index map and stores the first
 * clock column in AccessoryObjects. UpdateDataTable writes one row per event and, for external
 * data corruption, appends that stored clock as the time before correction. CodeEventObis selects
 * the code column and LogType selects the localized event text.
 */
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using ConfigQuantum.Models;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConfigQuantum.Views
{
    public class EventsDataCorrectionView : CommonEventsView
    {
        #region Fields        
        /// <summary>
        /// Resource key for the label that comes before the time-before-correction value.
        /// </summary>
        private const string RES_STR_TIME_BEFORE = "EventsDataCorrectionView_TimeBefore";
        #endregion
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

        /// <summary>
        /// Перегрузка для прочитанных (от первого до последнего) значений из буфера профиля событий (действие журнала событий)
        /// </summary>
        /// <param name="eventProfile">Профиль событий</param>
        /// <returns>Набор полей: время события - код события</returns>
        protected override List<Event> GetListValues(GXDLMSProfileGeneric eventProfile)
        {
            // The map gives, for each OBIS code, the buffer column indexes where that code was
            // captured, so the clock must appear at least twice. Index [1] is the event time and
            // index [0] is stored under the clock key. The code is cast to byte, and
            // 0.0.96.8.0.255 is read only when it is captured; otherwise the value is null. A
            // missing clock or code key throws KeyNotFoundException.
            Dictionary<string, List<int>> dictCaptureObjects = ParameterHelper.GetDictionaryCaptureObjectsLists(eventProfile);
            // сортировка по времени
            return
                (from x in eventProfile.Buffer
                 select new Event((DateTime)(GXDateTime)x[dictCaptureObjects["0.0.1.0.0.255"][1]], (byte)x[dictCaptureObjects[CodeEventObis][0]], dictCaptureObjects.TryGetValue("0.0.96.8.0.255", out List<int> timeOfOperationIndexes) ? Convert.ToUInt32(x[timeOfOperationIndexes[0]]) : (uint?)null)
                 {
                     AccessoryObjects = new Dictionary<string, object>() { { "0.0.1.0.0.255", ((GXDateTime)x[dictCaptureObjects["0.0.1.0.0.255"][0]]) } }
                 }).OrderBy(x => x.DateTime).ToList();
        }

        /// <summary>
        /// Обновление DataTable
        /// </summary>
        protected override void UpdateDataTable(List<Event> listEvents)
        {
            // Clearing comes before the empty check, so a null or empty list leaves an empty
            // table.
            Dt.Rows.Clear();
            if (listEvents == null || listEvents.Count == 0) return;
            uint? code;
            GXDateTime dtTimeBefore = null;
            foreach (Event x in listEvents)
            {
                // A null code fails the equality test, and a stored value that isn't a GXDateTime
                // becomes null through "as"; both cases go to the plain branch.
                code = x.EventCode;
                // добавление времени до корректировки
                if (code == (uint)EventCode.ExternalDataCorruption && x.AccessoryObjects.TryGetValue("0.0.1.0.0.255", out object timeBeforeValue) && (dtTimeBefore = timeBeforeValue as GXDateTime) != null)
                {
                    Dt.Rows.Add(x.DateTime.ToString("dd.MM.yyyy HH:mm:ss"),
                        Localization.GetLocalizedEventString(x.EventCode, LogType, DEFAULT_FORMAT) + ". " +
                            Localization.GetLocalizedString(RES_STR_TIME_BEFORE) + ": " + dtTimeBefore.Value.ToString("dd.MM.yyyy HH:mm:ss"));
                }
                else
                {
                    Dt.Rows.Add(x.DateTime.ToString("dd.MM.yyyy HH:mm:ss"),
                        Localization.GetLocalizedEventString(x.EventCode, LogType, DEFAULT_FORMAT));
                }

            }
        }

        #endregion
    }
}
