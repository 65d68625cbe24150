// Stand-in for the DLMS library's media: a TCP client and a serial port behind one interface.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace Gurux.Common
{
    public interface IGXMedia
    {
        void Open();
        void Close();
        bool IsOpen { get; }
        void Send(byte[] data);

        /// <summary>Waits up to waitTime ms; returns what arrived (at least one byte); throws TimeoutException when nothing came.</summary>
        byte[] Receive(int waitTime);
    }
}

namespace Gurux.Net
{
    public class GXNet : Common.IGXMedia
    {
        private TcpClient _client;

        public GXNet()
        {
        }

        public GXNet(string hostName, int port)
        {
            HostName = hostName;
            Port = port;
        }

        public string HostName { get; set; }
        public int Port { get; set; }
        /// <summary>Milliseconds to wait for a reply.</summary>
        public int WaitTime { get; set; } = 5000;

        public bool IsOpen => _client != null && _client.Connected;

        public void Open()
        {
            Close();
            TcpClient client = new TcpClient();
            client.Connect(HostName, Port);
            _client = client;
        }

        public void Close()
        {
            _client?.Close();
            _client = null;
        }

        public void Send(byte[] data)
        {
            if (_client == null)
                throw new InvalidOperationException("Media is closed.");
            _client.GetStream().Write(data, 0, data.Length);
        }

        public byte[] Receive(int waitTime)
        {
            if (_client == null)
                throw new InvalidOperationException("Media is closed.");
            Socket socket = _client.Client;
            if (!socket.Poll(waitTime * 1000, SelectMode.SelectRead))
                throw new TimeoutException();
            byte[] buff = new byte[Math.Max(1, socket.Available)];
            int count = socket.Receive(buff);
            if (count == 0)
                throw new IOException("Connection closed by the meter.");
            Array.Resize(ref buff, count);
            return buff;
        }
    }
}

namespace Gurux.Serial
{
    public class GXSerial : Common.IGXMedia
    {
        private SerialPort _port;

        /// <summary>Port name or device path (/dev/ttyUSB0, /dev/pts/3).</summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        public bool IsOpen => _port != null && _port.IsOpen;

        public void Open()
        {
            Close();
            SerialPort port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits) { DtrEnable = DtrEnable, RtsEnable = RtsEnable };
            port.Open();
            _port = port;
        }

        public void Close()
        {
            _port?.Close();
            _port = null;
        }

        public void Send(byte[] data)
        {
            if (_port == null)
                throw new InvalidOperationException("Media is closed.");
            _port.Write(data, 0, data.Length);
        }

        public byte[] Receive(int waitTime)
        {
            if (_port == null)
                throw new InvalidOperationException("Media is closed.");
            _port.ReadTimeout = Math.Max(1, waitTime);
            int first = _port.ReadByte();
            if (first < 0)
                throw new IOException("Port closed.");
            // What follows the first byte closely belongs to the same reply.
            Thread.Sleep(20);
            byte[] buff = new byte[1 + _port.BytesToRead];
            buff[0] = (byte)first;
            int count = 1 + (buff.Length > 1 ? _port.Read(buff, 1, buff.Length - 1) : 0);
            Array.Resize(ref buff, count);
            return buff;
        }
    }
}
