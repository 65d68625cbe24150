// Stand-in for the DLMS library's media: a TCP client and a serial port behind one interface.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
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
        private Stream _stream;
        private BlockingCollection<byte[]> _received;

        /// <summary>Port name or device path (/dev/ttyUSB0, /dev/pts/3).</summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        public bool IsOpen => _stream != null;

        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc")]
        private static extern int poll(ref PollFd fd, uint count, int timeout);

        public void Open()
        {
            Close();
            try
            {
                SerialPort port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits) { DtrEnable = DtrEnable, RtsEnable = RtsEnable, ReadTimeout = 100 };
                port.Open();
                _port = port;
                _stream = port.BaseStream;
            }
            catch (IOException) when (PortName != null && PortName.StartsWith("/"))
            {
                // A pseudo terminal has no modem lines to set; it is used as a plain device file.
                _stream = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            // A reader thread queues what arrives, so Receive can wait with a timeout on any stream.
            // On Linux closing the device does not end a read blocked on it, which would then take the
            // next connection's first answer; so the reader waits in short steps and stops once closed.
            Stream stream = _stream;
            PollFd pollFd = new PollFd { Fd = (stream as FileStream)?.SafeFileHandle.DangerousGetHandle().ToInt32() ?? -1, Events = 1 };
            BlockingCollection<byte[]> received = _received = new BlockingCollection<byte[]>();
            new Thread(() =>
            {
                byte[] buff = new byte[4096];
                try
                {
                    int count;
                    while (_stream == stream)
                    {
                        try
                        {
                            if (pollFd.Fd >= 0 && poll(ref pollFd, 1, 100) == 0)
                                continue;
                            if ((count = stream.Read(buff, 0, buff.Length)) <= 0)
                                break;
                            received.Add(buff.Take(count).ToArray());
                        }
                        catch (TimeoutException)
                        {
                            // Nothing within the port's read timeout.
                        }
                    }
                }
                catch (Exception)
                {
                    // The port was closed.
                }
                received.CompleteAdding();
            }) { IsBackground = true }.Start();
        }

        public void Close()
        {
            _stream?.Close();
            _port?.Close();
            _stream = null;
            _port = null;
        }

        public void Send(byte[] data)
        {
            if (_stream == null)
                throw new InvalidOperationException("Media is closed.");
            _stream.Write(data, 0, data.Length);
            _stream.Flush();
        }

        public byte[] Receive(int waitTime)
        {
            if (_stream == null)
                throw new InvalidOperationException("Media is closed.");
            if (!_received.TryTake(out byte[] data, waitTime))
            {
                if (_received.IsCompleted)
                    throw new IOException("Port closed.");
                throw new TimeoutException();
            }
            List<byte> all = new List<byte>(data);
            while (_received.TryTake(out data))
                all.AddRange(data);
            return all.ToArray();
        }
    }
}
