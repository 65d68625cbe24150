/*
 * Drives ObbezoDlmsDevice through connecting, identifying the meter, reading, writing, stopping,
 * disconnecting, reconnecting and keep-alive, against a meter process started for each test over
 * TCP on loopback or over a serial pair. Each test wraps the device in a Session that records
 * status changes, errors and progress under one lock. Device work finishes after the calling
 * method returns, so tests poll those records with WaitFor instead of asserting right after a
 * call. The nested using blocks dispose the session before the meter, so the device's threads and
 * link are shut down while the meter is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Connection;
using Connection.Enums;
using Connection.Helpers;
using Connection.Localizations;
using Connection.Parameters;
using Gurux.Common;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using Gurux.Net;
using Gurux.Serial;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The connection jobs through ObbezoDlmsDevice as the program drives it, against the meter
    /// stand-in.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// The Read association uses this password by default, and the Configurator tests pass
        /// HighPassword.
        /// </summary>
        private const string LowPassword = "12345678";
        private const string HighPassword = "1234567812345678";
        /// <summary>
        /// The serial number asserted for meters started without a --serial-number argument, in the
        /// serial, modem and ReadObjects tests.
        /// </summary>
        private const string V5Serial = "0131234567890";

        /// <summary>
        /// A device wired up as the main window does, recording its notifications.
        /// </summary>
        private sealed class Session : IDisposable
        {
            /// <summary>
            /// The device raises its callbacks off the test thread, so the lists are only touched
            /// under this lock, both to append and to copy.
            /// </summary>
            private readonly object _sync = new object();
            private readonly List<DeviceState> _states = new List<DeviceState>();
            /// <summary>
            /// Each error keeps the reported text and the reconnect flag the device passed with it.
            /// </summary>
            private readonly List<Tuple<string, bool>> _errors = new List<Tuple<string, bool>>();
            /// <summary>
            /// Each entry is the current and maximum count passed with one progress report.
            /// </summary>
            private readonly List<Tuple<int, int>> _progress = new List<Tuple<int, int>>();

            public ObbezoDlmsDevice Device { get; }

            public Session(IGXMedia media, AssociationType association = AssociationType.Read, string password = LowPassword,
                byte waitTime = 2, ushort physicalId = 1, ushort delay = 0)
            {
                // MaxWaitTime takes waitTime, and the not-responding test shows its scale: with
                // waitTime 1 the error is expected after 0.9 to 3 seconds.
                Device = new ObbezoDlmsDevice(media, new DlmsParams
                {
                    Association = association,
                    Password = password,
                    MaxWaitTime = waitTime,
                    PhysicalId = physicalId,
                    Delay = delay
                });
                // The handlers are assigned with = rather than +=, so they replace whatever the
                // device had before.
                Device.OnStatusChanged = (sender, state) => { lock (_sync) _states.Add(state); };
                Device.OnException = (sender, text, reconnect) => { lock (_sync) _errors.Add(Tuple.Create(text, reconnect)); };
                Device.OnProgress = (sender, text, current, maximum) => { lock (_sync) _progress.Add(Tuple.Create(current, maximum)); };
            }

            /// <summary>
            /// Connects to the loopback address on the port of the meter process the test started.
            /// </summary>
            public static Session Net(int port, AssociationType association = AssociationType.Read, string password = LowPassword,
                byte waitTime = 2, ushort physicalId = 1, ushort delay = 0) =>
                new Session(new GXNet("127.0.0.1", port), association, password, waitTime, physicalId, delay);

            /// <summary>
            /// Each property returns a copy made under the lock, so a test can enumerate it while
            /// callbacks keep appending, and every read, including one inside a WaitFor condition,
            /// sees the latest entries.
            /// </summary>
            public DeviceState[] States { get { lock (_sync) return _states.ToArray(); } }
            public List<Tuple<string, bool>> Errors { get { lock (_sync) return _errors.ToList(); } }
            public List<Tuple<int, int>> Progress { get { lock (_sync) return _progress.ToList(); } }

            /// <summary>
            /// Lets a test assert only the states raised by the next operation, without the
            /// Connecting and Connected left over from Connect.
            /// </summary>
            public void ClearStates()
            {
                lock (_sync) _states.Clear();
            }

            /// <summary>
            /// Polls every 20 ms and checks the condition before the clock, so a condition that
            /// holds at the deadline still returns true; it returns false once more than the given
            /// milliseconds (15 s by default) have passed.
            /// </summary>
            public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!condition())
                {
                    if (watch.ElapsedMilliseconds > milliseconds)
                        return false;
                    Thread.Sleep(20);
                }
                return true;
            }

            /// <summary>
            /// Waits until the device is Connected again or reported an error.
            /// </summary>
            public void WaitConnectedOrError()
            {
                // Either outcome ends the wait, so callers must look at Errors to learn which one
                // happened.
                Assert.True(WaitFor(() => Device.Status == DeviceState.Connected || Errors.Count > 0));
            }

            public void Connect()
            {
                // InitConnection returns before the association is made, so the wait below is what
                // makes Connect synchronous.
                Device.InitConnection();
                WaitConnectedOrError();
                // Connect fails the test on any reported error, so tests that expect a failure
                // call InitConnection and WaitConnectedOrError themselves.
                Assert.Empty(Errors);
            }

            /// <summary>
            /// Worker threads and keep-alive are stopped before the media is closed; this also runs
            /// when a test fails partway.
            /// </summary>
            public void Dispose()
            {
                Device.AbortThreads();
                Device.KeepAliveStop();
                Device.Media.Close();
            }
        }

        /// <summary>
        /// Fails the test with the key as its message when no localized text exists, so error
        /// comparisons never run against a missing string.
        /// </summary>
        private static string Text(string key)
        {
            Assert.True(Localization.TryGetLocalizedString(key, out string text), key);
            return text;
        }

        /// <summary>
        /// Loads the embedded association table "Connection.Resources.&lt;name&gt;.xml" from the
        /// device's assembly and maps each register's logical name to its scaler; ToDictionary
        /// throws if two registers share a logical name.
        /// </summary>
        private static Dictionary<string, double> Table(string name)
        {
            GXDLMSObjectCollection objects = new GXDLMSObjectCollection();
            using (Stream stream = typeof(ObbezoDlmsDevice).Assembly.GetManifestResourceStream("Connection.Resources." + name + ".xml"))
            {
                Assert.NotNull(stream);
                GXDLMSObjectCollection.Load(stream, objects);
            }
            return objects.OfType<GXDLMSRegister>().ToDictionary(x => x.LogicalName, x => x.Scaler);
        }

        [Fact]
        public void AssociationTable_PickedForADevice_LoadsWithScalers()
        {
            // The device is built with default parameters and never connected, so the table comes
            // only from the state GetAssociationTableStream sees on a fresh device.
            ObbezoDlmsDevice device = new ObbezoDlmsDevice(new GXNet("127.0.0.1", 4059), new DlmsParams());
            GXDLMSObjectCollection objects = new GXDLMSObjectCollection();
            using (Stream stream = Utils.GetAssociationTableStream(device))
                GXDLMSObjectCollection.Load(stream, objects);

            Dictionary<string, double> scalers = objects.OfType<GXDLMSRegister>().ToDictionary(x => x.LogicalName, x => x.Scaler);
            // Scalers differ per register (1 here, 0.01 below), which shows the table's own values
            // are kept rather than one default.
            Assert.Equal(1, scalers["1.0.1.8.0.255"]);
            Assert.Equal(0.01, scalers["1.0.14.35.0.255"]);
            Assert.Equal(0.01, scalers["1.0.32.128.0.255"]);
        }

        /// <summary>
        /// Each row gives the association, password, meter serial, firmware and factory-mode flag,
        /// then the expected model, meter type, firmware major and minor, tariff count, factory
        /// mode and table; for example "x4.426" is expected as major 4, minor 426 with the
        /// SinglePhase_417 table, and a null table expects an empty DictScalers.
        /// </summary>
        [Theory]
        // Public: only the serial number and what follows from it; type and firmware stay unread,
        // so the single-phase table of old firmware is loaded.
        [InlineData(AssociationType.Public, "", "0114000000001", "x4.426", false,
            MeterModel.ST10009C, MeterType.SinglePhase, 0, 0, 0, false, "SinglePhase")]
        [InlineData(AssociationType.Read, LowPassword, "0112345678901", "x4.426", true,
            MeterModel.ST10009W2, MeterType.SinglePhase, 4, 426, 8, false, "SinglePhase_417")]
        [InlineData(AssociationType.Configurator, HighPassword, "0135000000001", "x5.101", true,
            MeterModel.ST200012W_ST, MeterType.PolyPhase, 5, 101, 8, true, null)]
        public void InitConnection_IdentifiesTheMeter(AssociationType association, string password, string serial, string firmware,
            bool factoryMode, MeterModel model, MeterType type, int major, int minor, int tariffs, bool expectedFactoryMode, string table)
        {
            // When factory mode is off, an empty string is passed in place of the flag argument.
            using (MeterProcess meter = MeterProcess.StartNet("--serial-number", serial, "--firmware", firmware, factoryMode ? "--factory-mode" : ""))
            using (Session session = Session.Net(meter.Port, association, password))
            {
                session.Connect();

                ObbezoDlmsDevice device = session.Device;
                // Exactly these two states, in this order, with none before or between them.
                Assert.Equal(new[] { DeviceState.Connecting, DeviceState.Connected }, session.States);
                Assert.Equal(serial, device.SerialNumber);
                Assert.Equal(model, device.MeterModel);
                // NoDisplay is expected only for ST10009C, and NoRelay in the next line only for
                // ST200012W_ST.
                Assert.Equal(model == MeterModel.ST10009C, device.NoDisplay);
                Assert.Equal(model == MeterModel.ST200012W_ST, device.NoRelay);
                Assert.Equal(expectedFactoryMode, device.FactoryMode);
                Assert.Equal(type, device.MeterType);
                Assert.Equal(major, device.MajorFwVersion);
                Assert.Equal(minor, device.MinorFwVersion);
                Assert.Equal(tariffs, (int)device.TariffCount);
                // Compares the whole dictionary, so any extra or missing register fails the row.
                Assert.Equal(table == null ? new Dictionary<string, double>() : Table(table), device.DictScalers);
            }
        }

        [Theory]
        // One pre-V5 meter per association table, each with a register a screen of that meter
        // looks up in DictScalers.
        [InlineData("0112345678901", "x4.410", "1.0.14.129.0.255")]
        [InlineData("0112345678901", "x4.426", "1.0.15.8.8.255")]
        [InlineData("0112345678901", "x4.501", "1.0.129.7.6.255")]
        [InlineData("0131234567890", "x4.410", "1.0.72.129.0.255")]
        [InlineData("0131234567890", "x4.417", "1.0.13.7.0.255")]
        [InlineData("0131234567890", "x4.501", "1.0.129.7.5.255")]
        public void DictScalers_OfPreV5Meters_AreTheMetersScalers(string serial, string firmware, string screenRegister)
        {
            // Connects with the default Read association and password.
            using (MeterProcess meter = MeterProcess.StartNet("--serial-number", serial, "--firmware", firmware))
            using (Session session = Session.Net(meter.Port))
            {
                session.Connect();

                Dictionary<string, double> scalers = session.Device.DictScalers;
                // The register that a screen looks up must be present, not only the ones the table
                // happens to share with the meter.
                Assert.Contains(screenRegister, scalers.Keys);
                // Every scaler the device holds is checked against attribute 3 read live from the
                // meter, within 1e-9 to allow for floating-point differences.
                foreach (KeyValuePair<string, double> pair in scalers)
                {
                    GXDLMSRegister register = new GXDLMSRegister(pair.Key);
                    Assert.True(session.Device.Comm.TryRead(register, 3), pair.Key);
                    Assert.True(Math.Abs(register.Scaler - pair.Value) < 1e-9, pair.Key);
                }
            }
        }

        [Fact]
        public void InitConnection_WrongPassword_IsReportedAsRejected()
        {
            // The meter accepts a different high password, so association is refused.
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port, AssociationType.Configurator, "wrong"))
            {
                session.Device.InitConnection();
                session.WaitConnectedOrError();

                // Exactly one error, with the rejected text and no reconnect request.
                Assert.Equal(new[] { Tuple.Create(Text("ExceptionDlms_Rejected"), false) }, session.Errors);
                // After a rejection the status stays Connecting and does not return to
                // Initialized.
                Assert.Equal(DeviceState.Connecting, session.Device.Status);
            }
        }

        [Fact]
        public void InitConnection_NothingListening_IsReportedWithoutReconnect()
        {
            // Nothing listens on the free port, so opening the link fails; Single also checks that
            // exactly one error was raised.
            using (Session session = Session.Net(MeterProcess.FreePort()))
            {
                session.Device.InitConnection();
                session.WaitConnectedOrError();

                Assert.False(session.Errors.Single().Item2);
            }
        }

        [Fact]
        public void InitConnection_AnotherPhysicalAddress_IsNotRespondingWithinTheWaitTime()
        {
            // The meter answers physical address 5 only, while the device addresses 6, so no reply
            // ever comes.
            using (MeterProcess meter = MeterProcess.StartNet("--physical", "5"))
            using (Session session = Session.Net(meter.Port, waitTime: 1, physicalId: 6))
            {
                Stopwatch watch = Stopwatch.StartNew();
                session.Device.InitConnection();
                session.WaitConnectedOrError();

                Assert.Equal(new[] { Tuple.Create(Text("Exception_NotResponding"), false) }, session.Errors);
                // With waitTime 1 the failure must come after about one wait, between 0.9 and 3
                // seconds.
                Assert.InRange(watch.ElapsedMilliseconds, 900, 3000);
            }
        }

        [Fact]
        public void ReadObjects_FillsEachAttributeWithProgress()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port))
            {
                session.Connect();
                GXDLMSRegister voltage = new GXDLMSRegister("1.0.12.7.0.255");
                GXDLMSData serial = new GXDLMSData("0.0.96.1.0.255");
                GXDLMSClock clock = new GXDLMSClock("0.0.1.0.0.255");
                int afterRead = 0;
                GxDlmsObjectRead serialRead = new GxDlmsObjectRead(serial, 2);
                // Counts runs of the callback attached to the serial number's attribute, checked
                // below as exactly one.
                serialRead.Attributes[0].DoAfterRead = () => afterRead++;

                // Drops the states from Connect so only those of the read are compared.
                session.ClearStates();
                session.Device.ReadObjects(new List<GxDlmsObjectRead> { new GxDlmsObjectRead(voltage, 2), serialRead, new GxDlmsObjectRead(clock, 2) });
                session.WaitConnectedOrError();

                Assert.Empty(session.Errors);
                Assert.Equal(new[] { DeviceState.Reading, DeviceState.Connected }, session.States);
                // One progress report per object, counting 1 to 3 out of 3.
                Assert.Equal(new[] { Tuple.Create(1, 3), Tuple.Create(2, 3), Tuple.Create(3, 3) }, session.Progress);
                // A V5 meter has no scaler table, so the scaler is read from the meter first.
                Assert.Equal(0.01, voltage.Scaler, 9);
                Assert.Equal(230.12, Convert.ToDouble(voltage.Value), 9);
                Assert.Equal(V5Serial, System.Text.Encoding.UTF8.GetString((byte[])serial.Value));
                Assert.Equal(1, afterRead);
                // The clock read is expected within a minute of local time.
                Assert.InRange(((DateTime)clock.Time - DateTime.Now).TotalSeconds, -60, 60);
            }
        }

        [Fact]
        public void ReadObjects_FailedAttribute_StopsOnlyWhenThrowExceptionIsOn()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port))
            {
                session.Connect();
                // This object does not exist on the meter; with ThrowException off, its failed
                // read is skipped and the next object is still read.
                GxDlmsObjectRead missing = new GxDlmsObjectRead(new GXDLMSData("0.0.96.99.9.255"), 2);
                missing.Attributes[0].ThrowException = false;
                GXDLMSData serial = new GXDLMSData("0.0.96.1.0.255");

                session.Device.ReadObjects(new List<GxDlmsObjectRead> { missing, new GxDlmsObjectRead(serial, 2) });
                session.WaitConnectedOrError();
                Assert.Empty(session.Errors);
                Assert.NotNull(serial.Value);

                // The same missing object, left at the default setting, stops the read with an
                // error that asks for a reconnect.
                session.Device.ReadObjects(new List<GxDlmsObjectRead> { new GxDlmsObjectRead(new GXDLMSData("0.0.96.99.9.255"), 2) });
                session.WaitConnectedOrError();
                Assert.Equal(new[] { Tuple.Create(Text("Exception_ReadDataFailed"), true) }, session.Errors);
                // The status stays Reading after the error instead of going back to Connected.
                Assert.Equal(DeviceState.Reading, session.Device.Status);
            }
        }

        [Fact]
        public void WriteObjects_WritesReadsBackCallsMethodsAndRunsCustomActions()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port, AssociationType.Configurator, HighPassword))
            {
                session.Connect();
                // Written as int; the meter keeps its own type, which the read-back brings.
                GXDLMSData period = new GXDLMSData("1.0.0.8.4.255") { Value = 900 };
                GXDLMSDisconnectControl relay = new GXDLMSDisconnectControl("0.0.96.3.10.255");
                bool customRan = false, afterCustom = false;

                // Three entries: a written attribute, a method call on the disconnect control and
                // a custom action paired with an after-action that sees whether the first ran.
                session.Device.WriteObjects(new List<GxDlmsObjectWrite>
                {
                    new GxDlmsObjectWrite(period, 2, 3),
                    new GxDlmsObjectMethod(relay, 1, null, 3, 3),
                    new GxDlmsObjectWrite(() => customRan = true, () => afterCustom = customRan)
                });
                session.WaitConnectedOrError();

                Assert.Empty(session.Errors);
                // The value is expected as uint after the write, not as the int it was set to.
                Assert.Equal(900u, Assert.IsType<uint>(period.Value));
                Assert.Equal(ControlState.Disconnected, relay.ControlState);
                Assert.True(afterCustom);
                // Two progress reports are expected for these three entries.
                Assert.Equal(new[] { Tuple.Create(1, 3), Tuple.Create(2, 3) }, session.Progress);
                // A fresh object read separately confirms the meter stored the value, not just the
                // local object.
                GXDLMSData check = new GXDLMSData("1.0.0.8.4.255");
                Assert.True(session.Device.Comm.TryRead(check, 2));
                Assert.Equal(900u, check.Value);
            }
        }

        [Fact]
        public void StopReadWrite_AbortsTheRead()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port, delay: 100))
            {
                session.Connect();
                List<GxDlmsObjectRead> reads = Enumerable.Range(0, 50).Select(x => new GxDlmsObjectRead(new GXDLMSData("0.0.96.1.0.255"), 2)).ToList();

                session.Device.ReadObjects(reads);
                // Waits for at least two reports so the stop arrives in the middle of the list.
                Assert.True(Session.WaitFor(() => session.Progress.Count >= 2));
                session.Device.StopReadWrite();
                int progress = session.Progress.Count;
                Thread.Sleep(500);

                // After a stop the status stays Aborting, and at most one further report is
                // allowed, for the read already in flight.
                Assert.Equal(DeviceState.Aborting, session.Device.Status);
                Assert.InRange(session.Progress.Count, progress, progress + 1);
                Assert.Empty(session.Errors);
            }
        }

        [Fact]
        public void Disconnect_ReleasesAndCloses_AlsoWhileConnecting()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            {
                using (Session session = Session.Net(meter.Port))
                {
                    session.Connect();
                    session.ClearStates();
                    // Disconnect from Connected goes through Disconnecting to Initialized and
                    // closes the media.
                    session.Device.Disconnect();

                    Assert.True(Session.WaitFor(() => session.Device.Status == DeviceState.Initialized));
                    Assert.Equal(new[] { DeviceState.Disconnecting, DeviceState.Initialized }, session.States);
                    Assert.False(session.Device.Media.IsOpen);
                }
                // The meter answers another physical address only, so connecting waits.
                using (Session session = Session.Net(meter.Port, waitTime: 10, physicalId: 7))
                {
                    session.Device.InitConnection();
                    // Disconnect is called while the association is still waiting for a reply that
                    // never comes.
                    Assert.True(Session.WaitFor(() => session.Device.Status == DeviceState.Connecting));
                    Stopwatch watch = Stopwatch.StartNew();
                    session.Device.Disconnect();

                    Assert.True(Session.WaitFor(() => session.Device.Status == DeviceState.Initialized, 5000));
                    // With waitTime 10, finishing within 3 seconds shows that Disconnect does not
                    // wait out the pending connect.
                    Assert.InRange(watch.ElapsedMilliseconds, 0, 3000);
                    // Gives the abandoned connect time to report anything; it must report nothing.
                    Thread.Sleep(300);
                    Assert.Empty(session.Errors);
                    Assert.False(session.Device.Media.IsOpen);
                }
            }
        }

        [Fact]
        public void ReconnectConnection_AfterAnErrorAskingForIt_AssociatesAgain()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port, AssociationType.Configurator, HighPassword))
            {
                session.Connect();
                ObbezoDlmsDevice device = session.Device;
                // As after a change of the link settings, the meter has dropped the association.
                device.WriteObjects(new List<GxDlmsObjectWrite>
                {
                    new GxDlmsObjectWrite(() =>
                    {
                        // Sends a release request directly on the link, then throws
                        // ExceptionWithReconnect, whose message is reported with reconnect set to
                        // true.
                        device.Comm.ReadDataBlock(new[] { device.Comm.client.ReleaseRequest() }, new GXReplyData(), 1);
                        throw new ExceptionWithReconnect("Reconnect, please.");
                    })
                });
                Assert.True(Session.WaitFor(() => session.Errors.Count > 0));
                Assert.Equal(new[] { Tuple.Create("Reconnect, please.", true) }, session.Errors);
                // With the association released, a read now fails until ReconnectConnection runs.
                Assert.False(device.Comm.TryRead(new GXDLMSData("1.2.3.4.5.255"), 2));

                session.ClearStates();
                device.ReconnectConnection();
                Assert.True(Session.WaitFor(() => device.Status == DeviceState.Connected));

                // Reconnecting goes through the same Connecting and Connected states as a first
                // connect.
                Assert.Equal(new[] { DeviceState.Connecting, DeviceState.Connected }, session.States);
                Assert.True(device.Comm.TryRead(new GXDLMSData("1.2.3.4.5.255"), 2));
            }
        }

        [Fact]
        public void KeepAlive_ReportsAMeterThatStoppedAnswering()
        {
            using (MeterProcess meter = MeterProcess.StartNet())
            using (Session session = Session.Net(meter.Port, waitTime: 1))
            {
                // Keep-alive runs with a one-unit inactivity timeout and a one-unit wait.
                session.Device.InactivityTimeout = 1;
                session.Connect();
                // Waits past at least one keep-alive period, during which the meter still answers
                // and no error may appear.
                Thread.Sleep(1200);
                Assert.Empty(session.Errors);

                // The paused meter stops answering, so the next keep-alive must report it as not
                // responding.
                meter.Pause();

                Assert.True(Session.WaitFor(() => session.Errors.Count > 0, 5000));
                Assert.Equal(Tuple.Create(Text("Exception_NotResponding"), false), session.Errors[0]);
            }
        }

        [Fact]
        public void SerialLink_ThroughAPseudoTerminal_Connects()
        {
            // The meter is served on the pair's First end and the device opens the Second end,
            // with the default Read association.
            using (PtyPair pty = new PtyPair())
            using (MeterProcess meter = MeterProcess.StartSerial(pty.First))
            using (Session session = new Session(new GXSerial { PortName = pty.Second }))
            {
                session.Connect();

                Assert.Equal(V5Serial, session.Device.SerialNumber);
                // A meter started without arguments identifies as V5.
                Assert.True(session.Device.IsV5);
            }
        }

        [Fact]
        public void SerialLink_ConnectedAgainAfterDisconnect_Connects()
        {
            using (PtyPair pty = new PtyPair())
            using (MeterProcess meter = MeterProcess.StartSerial(pty.First))
            {
                // As the main window does, each connection gets a new port object.
                using (Session session = new Session(new GXSerial { PortName = pty.Second }))
                {
                    session.Connect();
                    // Disconnect must bring the device back to Initialized before the port is
                    // reopened below.
                    session.Device.Disconnect();
                    Assert.True(Session.WaitFor(() => session.Device.Status == DeviceState.Initialized));
                }
                // A new GXSerial on the same port name must connect after the first one was
                // closed.
                using (Session session = new Session(new GXSerial { PortName = pty.Second }))
                {
                    session.Connect();

                    Assert.Equal(V5Serial, session.Device.SerialNumber);
                }
            }
        }

        [Fact]
        public void ModemLink_DialsAndWaitsForConnect()
        {
            using (PtyPair pty = new PtyPair())
            using (MeterProcess meter = MeterProcess.StartSerial(pty.First))
            using (Session session = new Session(new GXSerial { PortName = pty.Second }))
            {
                // Sets the modem parameters before Connect, so the device dials before it
                // associates.
                session.Device.Modem = new SerialParams { IsModemConnection = true, PhoneNumber = "5551234", ConnectionTimeOut = 5 };
                session.Connect();

                // The traffic seen on the pair must contain the dial command with the phone
                // number.
                Assert.Contains("ATD5551234", pty.Traffic);
                Assert.Equal(V5Serial, session.Device.SerialNumber);
            }
        }
    }
}
