using System.Xml.Serialization;

namespace Connection.Parameters
{
    /// <summary>
    /// TCP link to a meter or a meter gateway.
    /// </summary>
    [XmlRoot("Net")]
    public class NetParams
    {
        [XmlElement("HostName", IsNullable = false)]
        public string HostName { get; set; }

        [XmlElement("Port", IsNullable = false)]
        public int Port { get; set; }

        /// <summary>
        /// Defaults to the local host on the DLMS/COSEM port 4059.
        /// </summary>
        public NetParams()
        {
            HostName = "127.0.0.1";
            Port = 4059;
        }
    }
}
