using System.IO.Ports;
using System.Xml.Serialization;

namespace Connection.Parameters
{
    /// <summary>
    /// Serial link to a meter, either a direct line or a modem that dials PhoneNumber first.
    /// </summary>
    [XmlRoot("Serial")]
    public class SerialParams
    {
        [XmlElement("PortName", IsNullable = false)]
        public string PortName { get; set; }

        [XmlElement("BaudRate", IsNullable = false)]
        public int BaudRate { get; set; }

        [XmlElement("DataBits", IsNullable = false)]
        public int DataBits { get; set; }

        [XmlElement("Parity", IsNullable = false)]
        public Parity Parity { get; set; }

        [XmlElement("StopBits", IsNullable = false)]
        public StopBits StopBits { get; set; }

        [XmlElement("DtrEnable", IsNullable = false)]
        public bool DtrEnable { get; set; }

        [XmlElement("RtsEnable", IsNullable = false)]
        public bool RtsEnable { get; set; }

        [XmlElement("IsModemConnection", IsNullable = false)]
        public bool IsModemConnection { get; set; }

        [XmlElement("PhoneNumber", IsNullable = true)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Seconds to wait for the modem's CONNECT after dialling.
        /// </summary>
        [XmlElement("ConnectionTimeOut", IsNullable = false)]
        public int ConnectionTimeOut { get; set; }

        /// <summary>
        /// Seconds to wait for the modem's answer to a command.
        /// </summary>
        [XmlElement("CommandTimeOut", IsNullable = false)]
        public int CommandTimeOut { get; set; }

        /// <summary>
        /// Defaults to 9600 baud, 8 data bits, no parity, one stop bit, no modem.
        /// </summary>
        public SerialParams()
        {
            PortName = string.Empty;
            BaudRate = 9600;
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
            PhoneNumber = string.Empty;
            ConnectionTimeOut = 60;
            CommandTimeOut = 5;
        }
    }
}
