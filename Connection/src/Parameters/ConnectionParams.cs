/*
 * Root of the XML connection settings, holding network, serial and DLMS groups plus the chosen
 * media type. The constructor fills every group with defaults, so a new instance is usable before
 * deserialization and selects serial media.
 */
using Connection.Enums;
using System.Xml.Serialization;

namespace Connection.Parameters
{
    [XmlRoot("ConnectionParams")]
    public class ConnectionParams
    {
        [XmlElement("Net", IsNullable = true)]
        public NetParams Net { get; set; }

        [XmlElement("Serial", IsNullable = true)]
        public SerialParams Serial { get; set; }

        [XmlElement("Dlms", IsNullable = false)]
        public DlmsParams Dlms { get; set; }

        [XmlElement("MediaType", IsNullable = false)]
        public MediaType MediaType { get; set; }

        public ConnectionParams()
        {
            Net = new NetParams();
            Serial = new SerialParams();
            Dlms = new DlmsParams();
            MediaType = MediaType.Serial;
        }
    }
}
