// Stand-in for the meter device: one simulated meter served over TCP (127.0.0.1) or a serial line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Gurux.DLMS;
using Gurux.Serial;

namespace Meter
{
    internal class Options
    {
        public int Port = 4059;
        public string Serial;
        public string SerialNumber = "0131234567890";
        public string Firmware = "x5.101";
        public string LowPassword = "12345678";
        public string HighPassword = "1234567812345678";
        public int Physical = 1;
        public int Logical = 1;
        public bool FactoryMode;
        public int ClockOffset;

        public static Options Parse(string[] args)
        {
            Options options = new Options();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                if (name == "--factory-mode")
                {
                    options.FactoryMode = true;
                    continue;
                }
                if (i + 1 >= args.Length)
                    throw new ArgumentException("Option " + name + " needs a value.");
                string value = args[++i];
                switch (name)
                {
                    case "--port": options.Port = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--serial": options.Serial = value; break;
                    case "--serial-number": options.SerialNumber = value; break;
                    case "--firmware": options.Firmware = value; break;
                    case "--low-password": options.LowPassword = value; break;
                    case "--high-password": options.HighPassword = value; break;
                    case "--physical": options.Physical = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--logical": options.Logical = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--clock-offset": options.ClockOffset = int.Parse(value, CultureInfo.InvariantCulture); break;
                    default: throw new ArgumentException("Unknown option " + name + ".");
                }
            }
            return options;
        }
    }

    internal static class Program
    {
        private const string Usage = "Meter.exe [--port 4059] [--serial /dev/pts/N] [--serial-number 0131234567890] [--firmware x5.101] " +
            "[--low-password 12345678] [--high-password 1234567812345678] [--physical 1] [--logical 1] [--factory-mode] [--clock-offset 0]";

        private static int Main(string[] args)
        {
            Options options;
            try
            {
                options = Options.Parse(args);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            SimulatedMeter meter = new SimulatedMeter(options);
            if (options.Serial != null)
                ServeSerial(meter, options.Serial);
            else
                ServeTcp(meter, options.Port);
            return 0;
        }

        private static void ServeTcp(SimulatedMeter meter, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Meter {0} listening on 127.0.0.1:{1}", meter.Description, ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => ServeClient(meter, client)) { IsBackground = true }.Start();
            }
        }

        private static void ServeClient(SimulatedMeter meter, TcpClient client)
        {
            GXDLMSServer server = meter.CreateServer();
            byte[] buff = new byte[4096];
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    int count;
                    while ((count = stream.Read(buff, 0, buff.Length)) > 0)
                        foreach (byte[] reply in meter.Handle(server, buff, count))
                            stream.Write(reply, 0, reply.Length);
                }
            }
            catch (System.IO.IOException)
            {
                // The program dropped the line.
            }
        }

        /// <summary>A modem line: AT commands are answered (ATD with CONNECT) until frames come.</summary>
        private static void ServeSerial(SimulatedMeter meter, string portName)
        {
            GXSerial serial = new GXSerial { PortName = portName };
            serial.Open();
            Console.WriteLine("Meter {0} listening on {1}", meter.Description, portName);
            GXDLMSServer server = meter.CreateServer();
            StringBuilder line = new StringBuilder();
            while (true)
            {
                byte[] data;
                try
                {
                    data = serial.Receive(1000);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                if (line.Length != 0 || data[0] == 'A' || data[0] == 'a' || data[0] == '+')
                {
                    line.Append(Encoding.ASCII.GetString(data));
                    string text = line.ToString();
                    if (text.StartsWith("+++"))
                    {
                        line.Clear();
                        serial.Send(Encoding.ASCII.GetBytes("\r\nOK\r\n"));
                    }
                    else if (text.IndexOfAny(new[] { '\r', '\n' }) >= 0)
                    {
                        line.Clear();
                        string command = text.Trim().ToUpperInvariant();
                        if (command.StartsWith("ATH"))
                            server.Reset();
                        serial.Send(Encoding.ASCII.GetBytes(command.StartsWith("ATD") ? "\r\nCONNECT 9600\r\n" : "\r\nOK\r\n"));
                    }
                    continue;
                }
                foreach (byte[] reply in meter.Handle(server, data, data.Length))
                    serial.Send(reply);
            }
        }
    }
}
