using Connection.Parameters;
using Gurux.Common;
using Gurux.DLMS.Enums;
using Gurux.DLMS.ManufacturerSettings;
using System.Timers;

namespace Connection
{
    /// <summary>
    /// One meter: its link, its association settings and the communicator that talks to it.
    /// The settings are copied into the protocol client by Comm.UpdateSettings.
    /// </summary>
    public class GXDLMSDevice
    {
        private readonly Timer _keepAliveTimer;
        private volatile bool _keepAliveOn;
        protected DeviceState m_Status;

        /// <summary>
        /// Delegate fields rather than events, so derived classes can raise them.
        /// </summary>
        public StatusEventHandler OnStatusChanged;
        public ProgressEventHandler OnProgress;

        public GXDLMSCommunicator Comm { get; }
        public IGXMedia Media { get; set; }
        /// <summary>
        /// Modem settings of a serial link; when IsModemConnection is set, the phone number is
        /// dialled before associating. Null for a direct line or a network link.
        /// </summary>
        public SerialParams Modem { get; set; }
        public StartProtocolType StartProtocol { get; set; }
        public bool UseLogicalNameReferencing { get; set; }
        public Authentication Authentication { get; set; }
        public int ClientAddress { get; set; }
        public int PhysicalAddress { get; set; }
        public int LogicalAddress { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Seconds to wait for each answer of the meter.
        /// </summary>
        public int WaitTime { get; set; }
        /// <summary>
        /// Milliseconds to pause before each request.
        /// </summary>
        public int Delay { get; set; }
        /// <summary>
        /// Seconds of silence after which the meter drops the association; the keep-alive runs at
        /// half of it. Zero turns the keep-alive off.
        /// </summary>
        public int InactivityTimeout { get; set; }
        public byte WindowSizeRX { get; set; }
        public byte WindowSizeTX { get; set; }
        public ushort MaxInfoRX { get; set; }
        public ushort MaxInfoTX { get; set; }
        public ushort PduSize { get; set; }
        public ServiceClass ServiceClass { get; set; }
        public Priority Priority { get; set; }
        public DeviceState Status => m_Status;

        public GXDLMSDevice()
        {
            WaitTime = 5;
            Comm = new GXDLMSCommunicator(this);
            // The timer is started again only after a keep-alive ends, so a meter that is slow to
            // answer does not get several at once.
            _keepAliveTimer = new Timer { AutoReset = false };
            _keepAliveTimer.Elapsed += (sender, e) =>
            {
                KeepAlive_Elapsed(sender, e);
                if (_keepAliveOn)
                    _keepAliveTimer.Start();
            };
        }

        /// <summary>
        /// Associates on the open media and starts the keep-alive; used again to reconnect.
        /// </summary>
        public void InitializeConnection()
        {
            KeepAliveStop();
            Comm.UpdateSettings();
            Comm.InitializeConnection();
            if (InactivityTimeout > 0)
            {
                _keepAliveTimer.Interval = InactivityTimeout * 500;
                _keepAliveOn = true;
                _keepAliveTimer.Start();
            }
        }

        public void KeepAliveStop()
        {
            _keepAliveOn = false;
            _keepAliveTimer.Stop();
        }

        /// <summary>
        /// Releases the association and closes the media; the status ends Initialized even when the
        /// meter does not answer the release.
        /// </summary>
        public virtual void Disconnect()
        {
            UpdateStatus(DeviceState.Disconnecting);
            try
            {
                KeepAliveStop();
                Comm.Disconnect();
            }
            finally
            {
                UpdateStatus(DeviceState.Initialized);
            }
        }

        public virtual void UpdateStatus(DeviceState state)
        {
            m_Status = state;
            OnStatusChanged?.Invoke(this, m_Status);
        }

        public void NotifyProgress(object sender, string description, int current, int maximum)
        {
            OnProgress?.Invoke(sender, description, current, maximum);
        }

        /// <summary>
        /// A failed keep-alive stops the timer; derived classes report it instead.
        /// </summary>
        protected virtual void KeepAlive_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Comm.KeepAlive();
            }
            catch
            {
                KeepAliveStop();
            }
        }
    }
}
