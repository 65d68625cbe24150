/*
 * Builds time-correction events. Each buffer row becomes an event with no code, timestamped from
 * the 0.0.1.0.0.255 column. Its text inserts the time from the 0.0.1.0.1.255 column into a
 * localized message. The events are returned sorted by time, and no CodeEventObis is set because
 * no event code column is read.
 */
namespace ConfigQuantum.Views
{
    using Gurux.DLMS;
    using Gurux.DLMS.Objects;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ConfigQuantum.Enums;
    using ConfigQuantum.Localizations;

    public class EventsTimeCorrectionView : CommonEventsView
    {
        private const string RES_STR_EVENT_MESSAGE = "EventsTimeCorrectionView_EventMessage";

        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.TimeCorrection;

            ProfileObis = "0.0.99.98.13.255";
        }

        protected override List<Event> GetListValues(GXDLMSProfileGeneric eventProfile)
        {
            var dictCaptureObjects = eventProfile.DictCaptureObjects;
            var dtIndex = dictCaptureObjects["0.0.1.0.0.255"];
            // Both clock columns are required, and a missing one throws from the indexer. The
            // operating-time column is optional and becomes null when it is absent.
            var oldDtIndex = dictCaptureObjects["0.0.1.0.1.255"];
            int workTimeColumn;
            var workTimeIndex = dictCaptureObjects.TryGetValue("0.0.96.8.0.255", out workTimeColumn) ? workTimeColumn : (int?)null;

            return (from x in eventProfile.Buffer
                    let dt = (DateTime)(GXDateTime)x[dtIndex]
                    let workTime = workTimeIndex != null ? Convert.ToUInt32(x[workTimeIndex.Value]) : (uint?)null
                    select
                        new Event(
                        dt,
                        null,
                        workTime)
                        {
                            // The text is built only when requested, from the row the lambda
                            // captured. The 0.0.1.0.1.255 time is formatted as dd.MM.yyyy HH:mm:ss
                            // and fills the placeholder in the resource string.
                            GetEventTextFunc = () => string.Format(
                                                        Localization.GetLocalizedString(RES_STR_EVENT_MESSAGE),
                                                        ((DateTime)(GXDateTime)x[oldDtIndex]).ToString("dd.MM.yyyy HH:mm:ss"))
                        }).OrderBy(x => x.DateTime).ToList();
        }
    }
}
