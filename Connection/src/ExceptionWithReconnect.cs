using System;

namespace Connection
{
    /// <summary>
    /// An error after which the caller is asked to associate again, e.g. when a write changed the
    /// link settings of the meter. The one-argument form asks for a reconnect.
    /// </summary>
    public class ExceptionWithReconnect : Exception
    {
        public bool Reconnect { get; }

        public ExceptionWithReconnect(string message, bool reconnect = true) : base(message)
        {
            Reconnect = reconnect;
        }
    }
}
