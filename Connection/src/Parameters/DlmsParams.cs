/*
 * XML DLMS session settings that the ObbezoDlmsDevice constructor maps onto authentication, client
 * address, addressing, timeouts and packet size. The defaults are a public association, both
 * addresses 1, wait time 15, no packet limit and delay 100.
 */
using Connection.Enums;
using System.Xml.Serialization;

namespace Connection.Parameters
{
    [XmlRoot("Dlms")]
    public class DlmsParams
    {
        [XmlElement("Association", IsNullable = false)]
        public AssociationType Association { get; set; }

        /// <summary>
        /// Not serialized. The XML carries PasswordXml instead, and the device reads this property.
        /// </summary>
        [XmlIgnore]
        public string Password { get; set; }
        [XmlElement("Password", IsNullable = false)]
        public string PasswordXml { get; set; }

        [XmlElement("PhysicalId", IsNullable = false)]
        public ushort PhysicalId { get; set; }

        [XmlElement("LogicalId", IsNullable = false)]
        public ushort LogicalId { get; set; }

        /// <summary>
        /// Being a byte, this caps the value at 255. The device uses it as WaitTime and multiplies
        /// it by 1000 for network media.
        /// </summary>
        [XmlElement("MaxWaitTime", IsNullable = false)]
        public byte MaxWaitTime { get; set; }

        [XmlElement("LimitPacketSize", IsNullable = false)]
        public bool LimitPacketSize { get; set; }
        /// <summary>
        /// Used only when LimitPacketSize is true; otherwise the device uses 128.
        /// </summary>
        [XmlElement("PacketSize", IsNullable = false)]
        public byte PacketSize { get; set; }
        [XmlElement("Delay", IsNullable = false)]
        public ushort Delay { get; set; }

        public DlmsParams()
        {
            Association = AssociationType.Public;
            Password = string.Empty;
            PhysicalId = 1;
            LogicalId = 1;
            MaxWaitTime = 15;
            LimitPacketSize = false;
            PacketSize = 128;
            Delay = 100;
        }
    }
}
