namespace ConfigQuantum.Views
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One record of an event log as the event screens show it: when it happened, its code (null
    /// for logs whose text is built otherwise), the meter operating time, and the values of the
    /// extra captured objects keyed by OBIS code.
    /// </summary>
    public class Event
    {
        public DateTime DateTime { get; }

        public uint? EventCode { get; }

        public uint? TimeOfOperation { get; }

        /// <summary>
        /// Raw buffer values of the extra columns, keyed by OBIS code; empty when there are none.
        /// </summary>
        public Dictionary<string, object> AccessoryObjects { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// When set, it gives the description text instead of the resource looked up by the code;
        /// it is called on every redraw, so the text follows the current language.
        /// </summary>
        public Func<string> GetEventTextFunc { get; set; }

        public Event(DateTime dateTime, uint? eventCode, uint? timeOfOperation)
        {
            DateTime = dateTime;
            EventCode = eventCode;
            TimeOfOperation = timeOfOperation;
        }
    }
}
