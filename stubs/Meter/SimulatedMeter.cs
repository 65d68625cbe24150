// Stand-in for the meter device: the object table, its values and what the methods do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;

namespace Meter
{
    internal class SimulatedMeter
    {
        private const string ClockLN = "0.0.1.0.0.255";
        private const string LoadProfileLN = "1.0.99.1.0.255";
        private const string TimeCorrectionLogLN = "0.0.99.98.13.255";
        private static readonly DateTime EnergyOrigin = new DateTime(2020, 1, 1);
        // Energy channels (C of 1.0.C.8.T.255) with Wh per hour; 15 and 16 are sums of two others.
        private static readonly Dictionary<int, double> EnergyRates = new Dictionary<int, double> { { 1, 600 }, { 2, 30 }, { 3, 240 }, { 4, 60 } };
        private static readonly double[] TariffShares = { 0.4, 0.3, 0.2, 0.1, 0, 0, 0, 0 };

        private readonly object _sync = new object();
        private readonly Options _options;
        private readonly GXDLMSObjectCollection _items = new GXDLMSObjectCollection();
        private TimeSpan _clockOffset;
        private string _lowPassword, _highPassword;
        private DateTime _lastLoadRow;

        public SimulatedMeter(Options options)
        {
            _options = options;
            _lowPassword = options.LowPassword;
            _highPassword = options.HighPassword;
            // The meter clock runs this many seconds ahead of the computer's (behind if negative).
            _clockOffset = TimeSpan.FromSeconds(options.ClockOffset);
            string model = options.SerialNumber.Length >= 4 ? options.SerialNumber.Substring(2, 2) : "";
            PolyPhase = new[] { "31", "32", "33", "34", "35", "36", "61", "62", "63", "64" }.Contains(model);
            int dot = options.Firmware.LastIndexOf('.');
            IsV5 = dot > 0 && int.Parse(options.Firmware.Substring(dot - 1, 1)) >= 5;
            Minor = int.Parse(options.Firmware.Substring(dot + 1));
            Build();
        }

        public bool PolyPhase { get; }
        public bool IsV5 { get; }
        public int Minor { get; }

        public string Description => string.Format("{0} (firmware {1}, {2}-phase, logical {3}, physical {4})",
            _options.SerialNumber, _options.Firmware, PolyPhase ? "three" : "single", _options.Logical, _options.Physical);

        private DateTime Now => DateTime.Now + _clockOffset;

        public GXDLMSServer CreateServer()
        {
            GXDLMSServer server = new GXDLMSServer(_options.Logical, _options.Physical)
            {
                Authenticate = Authenticate,
                PreRead = PreRead,
                PostWrite = PostWrite,
                Invoke = Invoke
            };
            server.Items.AddRange(_items);
            return server;
        }

        public List<byte[]> Handle(GXDLMSServer server, byte[] data, int count)
        {
            lock (_sync)
                return server.HandleData(data, count);
        }

        // Public (0x10) needs no password, Read (0x20) the Low one, Configurator (0x30) the High one.
        private bool Authenticate(int clientAddress, Authentication level, byte[] password)
        {
            string given = password == null ? "" : Encoding.UTF8.GetString(password);
            switch (clientAddress)
            {
                case 0x10: return level == Authentication.None;
                case 0x20: return level == Authentication.Low && given == _lowPassword;
                case 0x30: return level == Authentication.High && given == _highPassword;
                default: return false;
            }
        }

        #region Object table

        private T Add<T>(T obj) where T : GXDLMSObject
        {
            _items.Add(obj);
            return obj;
        }

        private GXDLMSData Data(string ln, object value) => Add(new GXDLMSData(ln) { Value = value });

        private GXDLMSRegister Register(string ln, object value, int exponent, int unit) =>
            Add(new GXDLMSRegister(ln) { Value = value, Scaler = Math.Pow(10, exponent), Unit = unit });

        private GXDLMSObject Find(string ln) => _items.First(x => x.LogicalName == ln);

        private GXDLMSProfileGeneric Profile(string ln, params string[] captured)
        {
            GXDLMSProfileGeneric pg = Add(new GXDLMSProfileGeneric(ln));
            pg.CaptureObjects = captured.Select(x => new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(Find(x), new GXDLMSCaptureObject(2, 0))).ToList();
            return pg;
        }

        private static IEnumerable<string> EnergyNames(int tariffs) =>
            from c in new[] { 15, 1, 2, 16, 3, 4 } from t in Enumerable.Range(0, tariffs + 1) select $"1.0.{c}.8.{t}.255";

        private static byte[] Text(string text, int size = 0) => Encoding.UTF8.GetBytes(text.PadRight(size, '\0'));

        private void Build()
        {
            DateTime now = Now;
            string name = "OBZ " + _options.Firmware;
            Add(new GXDLMSClock(ClockLN));
            Data("0.0.1.0.1.255", new GXDateTime(now));
            // Identification.
            Data("0.0.96.1.0.255", Text(_options.SerialNumber));
            Data("1.2.3.4.5.255", _options.FactoryMode ? 1u : 0u);
            Data("0.0.42.0.0.255", Text(name, 16));
            Data("0.0.96.1.8.255", Text(name, 16));
            Data("0.0.96.1.1.255", Text("ID" + _options.SerialNumber));
            Data("0.0.96.1.2.255", Text("FW-" + _options.Firmware));
            Data("0.0.96.1.3.255", Text(IsV5 ? "OBZ" : _options.Firmware));
            Data("0.0.96.1.4.255", Text("A1B2C3D4"));
            Data("0.0.96.1.5.255", Text("CRC16"));
            Data("0.0.96.1.6.255", Text("OBZ"));
            Data("0.0.96.75.1.255", Text(_options.Firmware));
            Data("0.0.96.75.2.255", Text("A1B2C3D4"));
            Data("0.0.96.75.3.255", Text("CRC16"));
            Data("0.0.96.1.7.255", 1000u);
            Data("0.0.96.75.4.255", 1000u);
            // Parameters.
            Data("1.0.0.4.2.255", (ushort)1);
            Data("1.0.0.4.3.255", (ushort)1);
            Data("1.0.0.8.4.255", 1800u);
            Data("1.0.0.8.7.255", 300u);
            Data("0.0.96.4.2.255", (byte)0);
            Data("0.1.96.11.98.255", (byte)0xFF);
            Data("0.1.96.11.99.255", (byte)0xFF);
            Add(new GXDLMSHdlcSetup("0.0.22.0.0.255"));
            Add(new GXDLMSHdlcSetup("0.1.22.0.0.255") { DeviceAddress = _options.Physical });
            // Diagnostics.
            Data("0.0.96.2.0.255", (ushort)7);
            Data("0.0.96.20.0.255", 2u);
            Data("0.0.96.20.5.255", 1u);
            Data("0.0.96.20.15.255", 0u);
            Data("0.0.96.15.0.255", 4u);
            Register("0.0.96.9.0.255", (short)24, 0, 9);
            Register("0.0.96.6.3.255", 362u, -2, 35);
            // Instantaneous values.
            Register("1.0.1.7.0.255", 1150, 0, 27);
            Register("1.0.3.7.0.255", 320, 0, 29);
            Register("1.0.9.7.0.255", 1194u, 0, 28);
            Register("1.0.13.7.0.255", (short)963, -3, 255);
            Register("1.0.131.7.0.255", (short)278, -3, 255);
            Register("1.0.12.7.0.255", 23012u, -2, 35);
            Register("1.0.11.7.0.255", 5190u, -3, 33);
            Register("1.0.91.7.0.255", 5185u, -3, 33);
            Register("1.0.91.7.131.255", 5u, -3, 33);
            Register("1.0.91.7.132.255", 10u, -2, 56);
            Register("1.0.14.7.0.255", 5001u, -2, 44);
            Register("1.0.12.7.4.255", 1840u, -2, 35);
            Register("1.0.0.6.4.255", 1840u, -2, 35);
            Register("1.0.129.7.4.255", 0u, 0, 255);
            Register("1.0.129.7.5.255", 0u, 0, 255);
            Register("1.0.129.7.6.255", 0u, 0, 255);
            List<string> instant = new List<string> { ClockLN, "1.0.12.7.0.255", "1.0.11.7.0.255", "1.0.91.7.0.255", "1.0.14.7.0.255",
                "1.0.13.7.0.255", "1.0.9.7.0.255", "1.0.1.7.0.255", "1.0.3.7.0.255" };
            Register("1.0.32.128.0.255", 12u, -2, 56);
            Register("1.0.32.129.0.255", 340u, -2, 56);
            Register("1.0.14.128.0.255", 2u, -2, 56);
            Register("1.0.14.129.0.255", 5u, -2, 56);
            if (PolyPhase)
            {
                int phase = 0;
                foreach (int c in new[] { 21, 41, 61 })
                {
                    Register($"1.0.{c}.7.0.255", 380 + 10 * phase, 0, 27);
                    Register($"1.0.{c + 2}.7.0.255", 100 + 5 * phase, 0, 29);
                    Register($"1.0.{c + 8}.7.0.255", 395u + 10u * (uint)phase, 0, 28);
                    Register($"1.0.{c + 12}.7.0.255", (short)(962 - phase), -3, 255);
                    Register($"1.0.{c + 11}.7.0.255", 23012u - 25u * (uint)phase, -2, 35);
                    Register($"1.0.{c + 10}.7.0.255", 1730u + 20u * (uint)phase, -3, 33);
                    phase++;
                    Register($"1.0.12.7.{phase}.255", 39850u + 10u * (uint)phase, -2, 35);
                }
                Register("1.0.52.7.0.255", 23012u, -2, 35);
                foreach (string ln in new[] { "1.0.52.128.0.255", "1.0.52.129.0.255", "1.0.72.128.0.255", "1.0.72.129.0.255" })
                    Register(ln, 25u, -2, 56);
                instant.AddRange(new[] { "1.0.32.7.0.255", "1.0.52.7.0.255", "1.0.72.7.0.255", "1.0.31.7.0.255", "1.0.51.7.0.255", "1.0.71.7.0.255",
                    "1.0.12.7.1.255", "1.0.12.7.2.255", "1.0.12.7.3.255" });
                // Three-phase meters capture the phase powers; the program reads the sums and the current apart.
                foreach (int c in new[] { 21, 41, 61, 23, 43, 63, 29, 49, 69, 33, 53, 73 })
                    instant.Add($"1.0.{c}.7.0.255");
                instant.RemoveAll(x => new[] { "1.0.91.7.0.255", "1.0.1.7.0.255", "1.0.3.7.0.255", "1.0.9.7.0.255", "1.0.13.7.0.255", "1.0.11.7.0.255" }.Contains(x));
            }
            Profile("1.0.94.7.0.255", instant.ToArray());
            foreach (string ln in EnergyNames(8))
                Register(ln, 0u, 0, ln.Split('.')[2] == "1" || ln.Split('.')[2] == "2" || ln.Split('.')[2] == "15" ? 30 : 32);
            UpdateEnergy(now);
            // Network limits.
            Register("1.0.0.6.0.255", 23000u, -2, 35);
            Register("1.0.32.141.0.255", 3u, 0, 255);
            Register("1.0.12.35.0.255", 26400u, -2, 35);
            Register("1.0.12.44.0.255", 10u, 0, 7);
            Register("1.0.12.31.0.255", 19600u, -2, 35);
            Register("1.0.12.43.0.255", 10u, 0, 7);
            Register("1.0.14.35.0.255", 5100u, -2, 44);
            Register("1.0.14.44.0.255", 5u, 0, 7);
            Register("1.0.14.31.0.255", 4900u, -2, 44);
            Register("1.0.14.43.0.255", 5u, 0, 7);
            // Relay and limiters (thresholds in the units of the measuring registers).
            Add(new GXDLMSDisconnectControl("0.0.96.3.10.255") { OutputState = true, ControlState = ControlState.Connected, ControlMode = ControlMode.Mode3 });
            uint[] thresholds = { 10000, 60000, 26500, 1, 300, 80 };
            for (int i = 0; i < thresholds.Length; i++)
                Add(new GXDLMSLimiter($"0.0.17.0.{i}.255")
                {
                    ThresholdActive = thresholds[i],
                    ThresholdNormal = thresholds[i],
                    ThresholdEmergency = thresholds[i],
                    MinOverThresholdDuration = i == 3 ? uint.MaxValue : 60u,
                    MinUnderThresholdDuration = i == 3 ? uint.MaxValue : 30u
                });
            // Push setups and the event flags they send.
            for (int n = 0; n <= 43; n++)
                Data($"0.1.96.11.{n}.255", (byte)0);
            for (int channel = 0; channel <= 3; channel++)
                Add(new GXDLMSPushSetup($"0.{channel}.25.9.0.255")
                {
                    PushObjectList = Enumerable.Range(0, 6).Select(n => new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(Find($"0.1.96.11.{n}.255"), new GXDLMSCaptureObject(2, 0))).ToList(),
                    RandomisationStartInterval = 10,
                    NumberOfRetries = 3,
                    RepetitionDelay = 60
                });
            // Tariffs: a three-zone calendar in force (winter and summer weeks, weekends and holidays
            // all day at night rate) and a four-zone one waiting for the next year.
            int year = now.Year;
            Add(new GXDLMSActivityCalendar("0.0.13.0.0.255")
            {
                CalendarNameActive = "3 zones",
                SeasonProfileActive = new[] { Season("1", year, 1, "1"), Season("2", year, 4, "2"), Season("3", year, 10, "1") },
                WeekProfileTableActive = new[] { new GXDLMSWeekProfile("1", 1, 1, 1, 1, 1, 2, 2), new GXDLMSWeekProfile("2", 4, 4, 4, 4, 4, 2, 2) },
                DayProfileTableActive = new[]
                {
                    Day(1, 0, 2, 7, 1, 10, 3, 17, 1, 21, 3, 23, 2),
                    Day(2, 0, 2, 7, 3, 23, 2),
                    Day(3, 0, 2),
                    Day(4, 0, 2, 7, 1, 11, 3, 18, 1, 22, 3, 23, 2)
                },
                CalendarNamePassive = "4 zones",
                SeasonProfilePassive = new[] { Season("1", year + 1, 1, "1") },
                WeekProfileTablePassive = new[] { new GXDLMSWeekProfile("1", 1, 1, 1, 1, 1, 2, 2) },
                DayProfileTablePassive = new[] { Day(1, 0, 2, 7, 1, 10, 3, 17, 1, 21, 3, 23, 2), Day(2, 0, 4, 8, 3, 22, 4), Day(3, 0, 4) },
                Time = new GXDateTime(new DateTime(year + 1, 1, 1))
            });
            int[][] holidays = { new[] { 1, 1 }, new[] { 1, 7 }, new[] { 2, 23 }, new[] { 3, 8 }, new[] { 5, 1 }, new[] { 5, 9 }, new[] { 6, 12 }, new[] { 11, 4 } };
            Add(new GXDLMSSpecialDaysTable("0.0.11.0.0.255")
            {
                Entries = holidays.Select((x, i) => new GXDLMSSpecialDay { Index = (ushort)i, Date = new GXDate(new DateTime(year, x[0], x[1])), DayId = 3 }).ToArray()
            });
            Add(new GXDLMSAssociationLogicalName("0.0.40.0.1.255"));
            Add(new GXDLMSAssociationLogicalName("0.0.40.0.2.255"));
            Add(new GXDLMSAssociationLogicalName("0.0.40.0.3.255"));
            // Display lists (cyclic and user) in both numberings.
            foreach (string ln in new[] { "0.0.15.0.1.255", "0.0.15.0.2.255", "0.0.21.0.1.255", "0.0.21.0.2.255" })
                Profile(ln, ClockLN, "0.0.96.1.0.255", "1.0.12.7.0.255", "1.0.1.8.0.255").CaptureObjects.ForEach(x => x.Value.DataIndex = 1);
            BuildProfiles(now);
            BuildEventLogs(now);
        }

        /// <summary>A day profile from pairs of switch hour and tariff.</summary>
        private static GXDLMSDayProfile Day(int id, params int[] switches) => new GXDLMSDayProfile(id, Enumerable.Range(0, switches.Length / 2)
            .Select(i => new GXDLMSDayProfileAction(new GXTime(switches[2 * i], 0, 0, 0), "0.0.10.0.100.255", (ushort)switches[2 * i + 1])).ToArray());

        private static GXDLMSSeasonProfile Season(string name, int year, int month, string week) =>
            new GXDLMSSeasonProfile(name, new GXDateTime(new DateTime(year, month, 1)), week);

        private void BuildProfiles(DateTime now)
        {
            Data("0.0.96.10.7.255", (byte)0);
            Data("0.0.96.10.8.255", (byte)0);
            Data("0.0.96.10.9.255", (byte)0);
            foreach (string ln in new[] { "1.0.1.29.0.255", "1.0.2.29.0.255", "1.0.3.29.0.255", "1.0.4.29.0.255" })
                Register(ln, 0u, 0, ln.StartsWith("1.0.1") || ln.StartsWith("1.0.2") ? 30 : 32);
            Profile(LoadProfileLN, ClockLN, "0.0.96.10.7.255", "1.0.1.29.0.255", "1.0.2.29.0.255", "1.0.3.29.0.255", "1.0.4.29.0.255").CapturePeriod = 1800;
            _lastLoadRow = now.Date.AddDays(-45);
            FillLoadProfile(now);
            string[] energy = EnergyNames(4).ToArray();
            GXDLMSProfileGeneric monthly = Profile("1.0.98.1.0.255", new[] { ClockLN, "0.0.96.10.9.255" }.Concat(energy).ToArray());
            DateTime month = new DateTime(now.Year, now.Month, 1);
            for (int i = 14; i >= 0; i--)
                monthly.Buffer.Add(BillingRow(month.AddMonths(-i), energy));
            foreach (string ln in new[] { "1.0.98.2.0.255", "1.0.99.2.0.255" })
            {
                GXDLMSProfileGeneric daily = Profile(ln, new[] { ClockLN, "0.0.96.10.8.255" }.Concat(energy).ToArray());
                for (int i = 40; i >= 0; i--)
                    daily.Buffer.Add(BillingRow(now.Date.AddDays(-i), energy));
            }
        }

        private object[] BillingRow(DateTime time, string[] energy) =>
            new object[] { new GXDateTime(time), (byte)0 }.Concat(energy.Select(x => (object)Energy(x, time))).ToArray();

        /// <summary>Adds a load profile row for every period ended since the last row.</summary>
        private void FillLoadProfile(DateTime now)
        {
            GXDLMSProfileGeneric pg = (GXDLMSProfileGeneric)Find(LoadProfileLN);
            uint period = Math.Max(60u, (uint)((GXDLMSData)Find("1.0.0.8.4.255")).Value);
            for (DateTime t = _lastLoadRow.AddSeconds(period); t <= now; t = t.AddSeconds(period))
            {
                int n = (int)(t - EnergyOrigin).TotalMinutes;
                double load = period / 3600.0 * (1 + 0.5 * Math.Sin(t.TimeOfDay.TotalHours / 24 * 2 * Math.PI));
                pg.Buffer.Add(new object[] { new GXDateTime(t), (byte)(n % 997 == 0 ? 0x80 : 0),
                    (uint)(EnergyRates[1] * load), (uint)(EnergyRates[2] * load), (uint)(EnergyRates[3] * load), (uint)(EnergyRates[4] * load) });
                _lastLoadRow = t;
            }
        }

        private static uint Energy(string ln, DateTime time)
        {
            string[] parts = ln.Split('.');
            int channel = int.Parse(parts[2]), tariff = int.Parse(parts[4]);
            double rate = channel == 15 ? EnergyRates[1] + EnergyRates[2] : channel == 16 ? EnergyRates[3] + EnergyRates[4] : EnergyRates[channel];
            double share = tariff == 0 ? 1 : TariffShares[tariff - 1];
            return (uint)((time - EnergyOrigin).TotalHours * rate * share);
        }

        private void UpdateEnergy(DateTime now)
        {
            foreach (string ln in EnergyNames(8))
                ((GXDLMSRegister)Find(ln)).Value = Energy(ln, now);
        }

        /// <summary>Event logs: each row is {clock, code, ...extra columns}, stamped back from now.</summary>
        private void BuildEventLogs(DateTime now)
        {
            foreach (string ln in new[] { "0.0.96.11.0.255", "0.0.96.11.1.255", "0.0.96.11.2.255", "0.0.96.11.3.255", "0.0.96.11.4.255",
                "0.0.96.11.6.255", "0.0.96.11.7.255", "0.0.96.11.8.255", "0.0.96.4.3.255", "0.0.96.12.4.255" })
                Data(ln, (byte)0);
            Data("0.0.96.5.4.255", (ushort)0);
            Data("0.0.96.5.2.255", (ushort)0);
            Data("0.0.96.8.0.255", 0u);
            Data("0.0.96.8.10.255", 0u);
            Register("1.0.147.133.0.255", 0u, 0, 7);
            Register("1.0.148.36.0.255", 0u, 0, 255);
            TimeSpan[] ages =
            {
                TimeSpan.FromDays(400), TimeSpan.FromDays(95), TimeSpan.FromDays(33), TimeSpan.FromDays(9), TimeSpan.FromHours(80),
                TimeSpan.FromHours(50), TimeSpan.FromHours(26), TimeSpan.FromHours(7), TimeSpan.FromHours(2)
            };
            const string Time = "0.0.96.8.0.255";
            // Voltage log: voltage, depth, duration, and on pre-V5 firmware from 417 the energies.
            List<string> voltage = new List<string> { ClockLN, "0.0.96.11.0.255", Time, "1.0.12.7.0.255", IsV5 ? "1.0.12.7.4.255" : "1.0.0.6.4.255", "0.0.96.8.10.255" };
            if (!IsV5 && Minor >= 417)
                voltage.AddRange(from c in new[] { 1, 2, 3, 4 } from t in Enumerable.Range(0, 5) select $"1.0.{c}.8.{t}.255");
            EventLog("0.0.99.98.0.255", voltage.ToArray(), ages, Range(1, 28));
            EventLog("0.0.99.98.1.255", new[] { ClockLN, "0.0.96.11.1.255", Time }, ages, Range(1, 38));
            EventLog("0.0.99.98.2.255", new[] { ClockLN, "0.0.96.11.2.255", Time }, ages, Range(1, 29));
            // Data correction: pre-V5 captures the clock twice, the time before the event first.
            EventLog("0.0.99.98.3.255", IsV5 ? new[] { ClockLN, "0.0.96.11.3.255", Time } : new[] { ClockLN, ClockLN, "0.0.96.11.3.255", Time },
                ages, new uint[] { 1, 17, 42, 113, 64, 113, 88, 120, 150 });
            EventLog("0.0.99.98.4.255", new[] { ClockLN, "0.0.96.11.4.255", Time }, ages, Range(1, 5));
            EventLog("0.0.99.98.6.255", new[] { ClockLN, "0.0.96.11.6.255", "0.0.96.12.4.255", Time }, ages, Range(1, 4));
            EventLog("0.0.99.98.7.255", new[] { ClockLN, "0.0.96.11.7.255", Time }, ages, Range(1, 19));
            EventLog("0.0.99.98.8.255", new[] { ClockLN, "0.0.96.11.8.255", Time }, ages, Range(1, 4));
            EventLog("0.0.99.98.9.255", new[] { ClockLN, "0.0.96.5.4.255", Time }, ages, new uint[] { 0, 0x0001, 0x0009, 0x0008, 0x0018, 0x4018, 0x4010, 0xC030, 0x00C0 });
            EventLog(TimeCorrectionLogLN, new[] { ClockLN, "0.0.1.0.1.255" }, ages, Range(0, 0));
            EventLog("0.0.99.98.15.255", new[] { ClockLN, "1.0.147.133.0.255", "1.0.148.36.0.255" }, ages, Range(0, 0));
            EventLog("0.0.99.98.16.255", new[] { ClockLN, "0.0.96.5.2.255", Time }, ages, new uint[] { 0, 0x0001, 0x0003, 0x0002, 0x0006, 0x0004, 0, 0x0001, 0 });
            EventLog("0.0.99.98.18.255", new[] { ClockLN, "0.0.96.4.3.255", Time }, ages, Range(1, 6));
        }

        private static uint[] Range(uint first, uint last) => Enumerable.Range((int)first, (int)(last - first + 1)).Select(x => (uint)x).ToArray();

        private void EventLog(string ln, string[] captured, TimeSpan[] ages, uint[] codes)
        {
            GXDLMSProfileGeneric pg = Profile(ln, captured);
            DateTime now = Now;
            for (int i = 0; i < ages.Length; i++)
            {
                DateTime time = now - ages[i];
                // Codes spread over the whole list so every part of it shows up.
                uint code = codes[(i * 7) % codes.Length];
                pg.Buffer.Add(captured.Select((x, column) => Cell(x, column, time, code, i)).ToArray());
            }
        }

        private object Cell(string ln, int column, DateTime time, uint code, int row)
        {
            object current = Find(ln) is GXDLMSRegister register ? register.Value : (Find(ln) as GXDLMSData)?.Value;
            switch (ln)
            {
                case ClockLN: return new GXDateTime(column == 0 && time.Second > 0 ? time.AddSeconds(-time.Second) : time);
                case "0.0.1.0.1.255": return new GXDateTime(time.AddSeconds(-37 - 60 * row));
                case "0.0.96.8.0.255": return (uint)(time - EnergyOrigin).TotalHours;
                case "0.0.96.12.4.255": return (byte)(row % 4 + 1);
                case "0.0.96.8.10.255": return (uint)(5 + row * 13);
                case "1.0.147.133.0.255": return (uint)(row * 60);
                case "1.0.148.36.0.255": return (uint)row;
            }
            if (ln.StartsWith("1.0.") && ln.Split('.')[3] == "8")
                return Energy(ln, time);
            if (current is ushort)
                return (ushort)code;
            if (current is byte)
                return (byte)code;
            return current;
        }

        #endregion

        #region Hooks

        private void PreRead(GXDLMSObject obj, int index)
        {
            DateTime now = Now;
            switch (obj)
            {
                case GXDLMSClock clock:
                    clock.Time = new GXDateTime(now);
                    break;
                case GXDLMSRegister register when register.LogicalName.Split('.')[3] == "8":
                    register.Value = Energy(register.LogicalName, now);
                    break;
                case GXDLMSData data when data.LogicalName == "0.0.96.8.0.255":
                    data.Value = (uint)(now - EnergyOrigin).TotalHours;
                    break;
                case GXDLMSProfileGeneric pg when index == 2 && pg.LogicalName == LoadProfileLN:
                    FillLoadProfile(now);
                    break;
                case GXDLMSProfileGeneric pg when index == 2 && pg.LogicalName == "1.0.94.7.0.255":
                    UpdateEnergy(now);
                    pg.Buffer = new List<object[]>
                    {
                        pg.CaptureObjects.Select(x => x.Key is GXDLMSClock ? new GXDateTime(now) : ((GXDLMSRegister)x.Key).Value).ToArray()
                    };
                    break;
            }
        }

        private void PostWrite(GXDLMSObject obj, int index)
        {
            switch (obj)
            {
                case GXDLMSClock clock when index == 2:
                    SetClock(clock.Time.Value.DateTime);
                    break;
                case GXDLMSLimiter limiter when index == 4:
                    limiter.ThresholdActive = limiter.ThresholdNormal;
                    break;
                case GXDLMSAssociationLogicalName association when index == 7:
                    string secret = Encoding.UTF8.GetString(association.Secret ?? new byte[0]);
                    if (association.LogicalName == "0.0.40.0.2.255")
                        _lowPassword = secret;
                    else if (association.LogicalName == "0.0.40.0.3.255")
                        _highPassword = secret;
                    break;
            }
        }

        /// <summary>Moves the meter clock and records the correction in the time correction log.</summary>
        private void SetClock(DateTime time)
        {
            DateTime before = Now;
            _clockOffset = time - DateTime.Now;
            ((GXDLMSProfileGeneric)Find(TimeCorrectionLogLN)).Buffer.Add(new object[] { new GXDateTime(Now), new GXDateTime(before) });
        }

        private int Invoke(GXDLMSObject obj, int method, object argument)
        {
            switch (obj)
            {
                case GXDLMSClock _ when method == 6:
                    int seconds = Convert.ToInt32(argument);
                    if (Math.Abs(seconds) > 900)
                        return 250;
                    SetClock(Now.AddSeconds(seconds));
                    return 0;
                case GXDLMSDisconnectControl control when method == 1 || method == 2:
                    // In mode None the relay stays connected.
                    bool connect = method == 2 || control.ControlMode == ControlMode.None;
                    control.ControlState = connect ? ControlState.Connected : ControlState.Disconnected;
                    control.OutputState = connect;
                    return 0;
                case GXDLMSProfileGeneric pg when method == 1:
                    // Before firmware 901 a pre-V5 meter clears all its event logs through the first one.
                    bool allLogs = !IsV5 && Minor < 901 && pg.LogicalName == "0.0.99.98.0.255";
                    foreach (GXDLMSProfileGeneric cleared in allLogs ? _items.OfType<GXDLMSProfileGeneric>().Where(x => x.LogicalName.StartsWith("0.0.99.98.")) : new[] { pg })
                        cleared.Buffer.Clear();
                    if (pg.LogicalName == LoadProfileLN)
                        _lastLoadRow = Now;
                    return 0;
                case GXDLMSActivityCalendar calendar when method == 1:
                    calendar.CalendarNameActive = calendar.CalendarNamePassive;
                    calendar.SeasonProfileActive = calendar.SeasonProfilePassive;
                    calendar.WeekProfileTableActive = calendar.WeekProfileTablePassive;
                    calendar.DayProfileTableActive = calendar.DayProfileTablePassive;
                    return 0;
                default:
                    return 4;
            }
        }

        #endregion
    }
}
