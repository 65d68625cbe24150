/*
 * Turns an event profile's buffer into events by comparing each record's 16-bit status word with
 * the previous record's status word, taken in time order. One event is emitted for every bit that
 * changed. Subclasses set LogType and CodeEventObis in AccessoryInitForm, and CodeEventObis
 * selects the status column.
 */
namespace ConfigQuantum.Views
{
    using Gurux.DLMS;
    using Gurux.DLMS.Objects;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ConfigQuantum.Localizations;

    public abstract class CommonEventsBitMaskView : CommonEventsView
    {
        protected override List<Event> GetListValues(GXDLMSProfileGeneric eventProfile)
        {
            var result = new List<Event>();
            var dictCaptureObjects = eventProfile.DictCaptureObjects;
            // Column positions come from the capture-object map. A missing clock or status column
            // throws from the dictionary indexer, while the operating-time column is optional.
            var dtIndex = dictCaptureObjects["0.0.1.0.0.255"];
            var statusIndex = dictCaptureObjects[CodeEventObis];
            int timeOfOperationColumn;
            var timeOfOperationIndex = dictCaptureObjects.TryGetValue("0.0.96.8.0.255", out timeOfOperationColumn) ? timeOfOperationColumn : (int?)null;

            // The first record in time order only sets the baseline, so a buffer with one record
            // yields an empty list.
            ushort? lastStatus = null;
            var records = (from item in eventProfile.Buffer
                              let dt = (GXDateTime)item[dtIndex]
                              let status = (ushort)item[statusIndex]
                              let timeOfOperation = timeOfOperationIndex != null ? (uint)item[timeOfOperationIndex.Value] : new uint?()
                              select new Tuple<GXDateTime, ushort, uint?>(dt, status, timeOfOperation)).ToArray();

            foreach (var item in records.OrderBy(x => (DateTime)x.Item1))
            {
                if (lastStatus != null)
                {
                    for (var i = 0; i < 16; i++)
                    {
                        // Example: previous 0x0005 and current 0x0004 differ only in bit 0 (masks
                        // 0 and 0x0001), so one event is added. Bit 2 is equal in both and is
                        // skipped.
                        var maskValueStatus = (ushort)(item.Item2 & (1 << i));
                        var maskValueLastStatus = (ushort)(lastStatus & (1 << i));
                        if (maskValueStatus == maskValueLastStatus)
                        {
                            continue;
                        }

                        // The event has no code. Its text is built when requested: a bit that
                        // became set uses the current mask with true, and a bit that cleared uses
                        // the previous mask with false, both formatted as X4. The masks are
                        // declared inside the loop, so each lambda keeps its own values.
                        result.Add(new Event((DateTime)item.Item1, null, item.Item3)
                            {
                                GetEventTextFunc = () => maskValueStatus != 0
                                                             ? Localization.GetLocalizedBitMaskEventString((uint)maskValueStatus, true, LogType, "X4")
                                                             : Localization.GetLocalizedBitMaskEventString((uint)maskValueLastStatus, false, LogType, "X4")
                            });
                    }
                }

                lastStatus = item.Item2;
            }

            return result;
        }
    }
}
