/*
 * Shows the access-control log. GetListValues turns each buffer row into an event carrying its
 * code and the channel byte from 0.0.96.12.4.255, sorted by time. UpdateDataTable writes one row
 * per event: the timestamp, then the localized event text with the channel name in parentheses.
 * GetChannelDescription picks that channel name from the single-phase or poly-phase table
 * according to Device.MeterType. AccessoryInitForm sets CodeEventObis, which GetListValues uses to
 * find the event-code column.
 */
namespace ConfigQuantum.Views
{
    using Connection.Enums;
    using Gurux.DLMS;
    using Gurux.DLMS.Objects;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ConfigQuantum.Enums;
    using ConfigQuantum.Localizations;
    
    using Connection;

    public class EventsAccessControlView : CommonEventsView
    {
        #region Fields and constants

        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString to name the channel a session
        /// came through.
        /// </summary>
        private const string RES_STR_INTERFACE_MODULE = "EventsAccessControlView_InterfaceModule";
        private const string RES_STR_RS485 = "EventsAccessControlView_Rs485";
        private const string RES_STR_IR_PORT = "EventsAccessControlView_IrPort";


        /// <summary>
        /// Словарь, по которому определяется, что является источником в однофазном счетчике
        /// Key = код события, Value = ключ локализации, Номер интерфейса
        /// </summary>
        private static readonly Dictionary<byte, Tuple<string, byte?>> SinglePhaseChannelsDict =
            new Dictionary<byte, Tuple<string, byte?>>
                {
                    { 1, new Tuple<string, byte?>(RES_STR_INTERFACE_MODULE, 1) },
                    { 2, new Tuple<string, byte?>(RES_STR_RS485, null) },
                    { 3, new Tuple<string, byte?>(RES_STR_IR_PORT, null) },
                    { 4, new Tuple<string, byte?>(RES_STR_INTERFACE_MODULE, 2) }
                };

        /// <summary>
        /// Словарь, по которому определяется, что является источником в 3-х фазном счетчике
        /// Key = код события, Value = ключ локализации, Номер интерфейса
        /// </summary>
        private static readonly Dictionary<byte, Tuple<string, byte?>> PolyPhaseChannelsDict =
            new Dictionary<byte, Tuple<string, byte?>>
                {
                    { 1, new Tuple<string, byte?>(RES_STR_RS485, 1) },
                    { 2, new Tuple<string, byte?>(RES_STR_IR_PORT, null) },
                    { 3, new Tuple<string, byte?>(RES_STR_RS485, 2) },
                    { 4, new Tuple<string, byte?>(RES_STR_INTERFACE_MODULE, 1) },
                    { 6, new Tuple<string, byte?>(RES_STR_INTERFACE_MODULE, 2) }
                };

        #endregion

        protected override void AccessoryInitForm()
        {
            LogType = EventLogEnum.AccessControl;

            ProfileObis = "0.0.99.98.6.255";
            CodeEventObis = "0.0.96.11.6.255";
        }

        protected override void UpdateDataTable(List<Event> listEvents)
        {
            // The table is cleared before the empty check, so a null or empty list leaves no stale
            // rows behind.
            Dt.Rows.Clear();
            if (listEvents == null || listEvents.Count == 0) return;

            foreach (var evt in listEvents)
            {
                // Relies on GetListValues having stored the channel under 0.0.96.12.4.255 as a
                // byte. A missing key throws, and so would an unboxing cast from any other type.
                Dt.Rows.Add(
                    evt.DateTime.ToString("dd.MM.yyyy HH:mm:ss"),
                    Localization.GetLocalizedEventString(evt.EventCode, EventLogEnum.AccessControl, DEFAULT_FORMAT)
                    + " (" + GetChannelDescription((byte)evt.AccessoryObjects["0.0.96.12.4.255"]) + ")");
            }
        }

        private string GetChannelDescription(byte code)
        {
            // Examples: on a single-phase meter code 4 gives the interface-module name plus "-2",
            // and on a poly-phase meter code 2 gives the IR port name with no suffix. A code
            // absent from the table, such as 5 on a poly-phase meter, is shown as "5". Any other
            // meter type throws ArgumentOutOfRangeException.
            switch (Device.MeterType)
            {
                case MeterType.SinglePhase:
                    return SinglePhaseChannelsDict.TryGetValue(code, out Tuple<string, byte?> channel)
                        ? Localization.GetLocalizedString(channel.Item1)
                          + (channel.Item2 != null ? "-" + channel.Item2 : "")
                        : code.ToString();
                case MeterType.PolyPhase:
                    return PolyPhaseChannelsDict.TryGetValue(code, out Tuple<string, byte?> channelPolyPhase)
                        ? Localization.GetLocalizedString(channelPolyPhase.Item1)
                            + (channelPolyPhase.Item2 != null ? "-" + channelPolyPhase.Item2 : "")
                        : code.ToString();
                default: throw new ArgumentOutOfRangeException();
            }
        }

        protected override List<Event> GetListValues(GXDLMSProfileGeneric eventProfile)
        {
            var dictCaptureObjects = eventProfile.DictCaptureObjects;
            int timeOfOperationIndex;

            // The event code is stored as a byte and widened to uint. Operating time is optional
            // and goes through Convert.ToUInt32, so any numeric column type is accepted. The
            // channel column is required, and a missing column throws.
            return (from x in eventProfile.Buffer
                    let dt = (DateTime)(GXDateTime)x[dictCaptureObjects["0.0.1.0.0.255"]]
                    let eventCode = (uint)((byte)x[dictCaptureObjects[CodeEventObis]])
                    let timeOfOperation = dictCaptureObjects.TryGetValue("0.0.96.8.0.255", out timeOfOperationIndex)
                                              ? Convert.ToUInt32(x[timeOfOperationIndex])
                                              : (uint?)null
                    select
                        new Event(
                        dt,
                        eventCode,
                        timeOfOperation)
                        {
                            AccessoryObjects =
                                new Dictionary<string, object>
                                    {
                                        { "0.0.96.12.4.255", (byte)x[dictCaptureObjects["0.0.96.12.4.255"]] }
                                    }
                        }).OrderBy(x => x.DateTime).ToList();
        }
    }
}
