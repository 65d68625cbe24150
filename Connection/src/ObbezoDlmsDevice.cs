/*
 * Drives a DLMS meter over a Gurux medium. Connect, reconnect, disconnect, read and write each run
 * on their own background thread, and results are reported through UpdateStatus and OnException.
 * The constructor maps DlmsParams onto the communication settings. Connect then opens the medium,
 * identifies the meter (factory mode, serial, model, type, firmware, tariff count) and builds the
 * DictScalers cache that reads share, so a cached scaler is not fetched again until the next
 * Connect. SafeExecute turns worker exceptions into OnException calls unless that thread's abort
 * flag was set.
 */
using Gurux.Common;
using Gurux.DLMS;
using Gurux.DLMS.ManufacturerSettings;
using Gurux.DLMS.Objects;
using Gurux.Net;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Timers;
using Gurux.DLMS.Enums;
using System.Linq;
using System.IO;
using System.Text;
using Connection.Localizations;
using Connection.Parameters;
using Connection.Helpers;
using Connection.Enums;

namespace Connection
{
    public class ObbezoDlmsDevice : GXDLMSDevice
    {
        /// <summary>
        /// For DLMS and ordinary errors, reconnect is true unless the failure happened while
        /// connecting, disconnecting or idle. An ExceptionWithReconnect supplies its own flag.
        /// </summary>
        public delegate void ExceptionEventHandler(object sender, string description, bool reconnect);
        public ExceptionEventHandler OnException;
        /// <summary>
        /// The key is characters 3 and 4 of the serial number (see GetMeterModel). A pair that is
        /// not listed gives MeterModel.Unknown.
        /// </summary>
        private static readonly Dictionary<string, MeterModel> MeterModelDict = new Dictionary<string, MeterModel>
        {
            { "11", MeterModel.ST10009W },
            { "12", MeterModel.ST10009W2 },
            { "13", MeterModel.ST10009D },
            { "14", MeterModel.ST10009C },
            { "31", MeterModel.ST200012W },
            { "32", MeterModel.ST200012W2 },
            { "33", MeterModel.ST200012D },
            { "34", MeterModel.ST200012C },
            { "35", MeterModel.ST200012W_ST },
            { "36", MeterModel.ST200012W2_ST },
            { "51", MeterModel.ST101D },
            { "52", MeterModel.ST101C },
            { "61", MeterModel.ST301D },
            { "62", MeterModel.ST301C },
            { "63", MeterModel.ST302D },
            { "64", MeterModel.ST303D },
        };

        private Thread _threadConnect, _threadReadWrite, _threadDisconnect;
        /// <summary>
        /// Each flag is set just before its thread is aborted, so SafeExecute drops the resulting
        /// exception instead of reporting it. The starting methods reset the flag to false after
        /// Start.
        /// </summary>
        private bool _connectWasAborted, _readWriteWasAborted, _disconnectWasAborted;
        /// <summary>
        /// These are resource keys handed to Localization, not display text.
        /// </summary>
        private const string RES_STR_ERROR_READ_DATA_FAILED = "Exception_ReadDataFailed";
        private const string RES_STR_ERROR_WRITE_DATA_FAILED = "Exception_WriteDataFailed";
        private const string RES_STR_ERROR_NOT_RESPONDING = "Exception_NotResponding";
        private const string RES_STR_ERROR_REJECTED = "ExceptionDlms_Rejected";
        private const int INACTIVITY_TIMEOUT_CONST = 20;
        
        /// <summary>
        /// Maps a logical name to its register scaler. It is null until Connect reaches
        /// FillGxDlmsObjects. For v5 firmware it starts empty; otherwise it is prefilled from the
        /// association table. Reads add scalers that are missing.
        /// </summary>
        public Dictionary<string, double> DictScalers { get; private set; }
        /// <summary>
        /// Holds the state that was current before the latest UpdateStatus call.
        /// </summary>
        public DeviceState PreviousStatus { get; private set; }
        public MeterType MeterType { get; private set; }
        public MeterModel MeterModel { get; private set; }
        public string SerialNumber { get; private set; }
        public bool NoDisplay { get; private set; }
        public bool NoRelay { get; private set; } 
        public bool FactoryMode { get; private set; }
        public int MajorFwVersion { get; private set; }
        public int MinorFwVersion { get; private set; }
        public TariffCount TariffCount { get; private set; }
        /// <summary>
        /// Major firmware 5 or higher counts as v5. For example, major 4 gives false, and
        /// TariffCount then depends on meter type and minor version.
        /// </summary>
        public bool IsV5 => MajorFwVersion >= ST_METERS_MAJOR_VERSION;

        /// <summary>
        /// Connect checks the detected model against this set to set NoDisplay.
        /// </summary>
        private readonly HashSet<MeterModel> NoDisplayModels = new HashSet<MeterModel> 
        { 
            MeterModel.ST10009C, 
            MeterModel.ST200012C, 
            MeterModel.ST101C, 
            MeterModel.ST301C 
        };
        /// <summary>
        /// Connect checks the detected model against this set to set NoRelay.
        /// </summary>
        private readonly HashSet<MeterModel> NoRelayModels = new HashSet<MeterModel>
        { 
            MeterModel.ST200012W_ST, 
            MeterModel.ST200012W2_ST, 
            MeterModel.ST302D, 
            MeterModel.ST303D 
        };
        private const int ST_METERS_MAJOR_VERSION = 5;

        public ObbezoDlmsDevice(IGXMedia media, DlmsParams settings)
        {
            Media = media;

            StartProtocol = StartProtocolType.DLMS;
            UseLogicalNameReferencing = true;
            // A public association uses no authentication, Read uses Low, and any other
            // association type uses High.
            Authentication = settings.Association == AssociationType.Public ? Authentication.None : settings.Association == AssociationType.Read ? Authentication.Low : Authentication.High;
            // The numeric value of the association enum is used directly as the DLMS client
            // address.
            ClientAddress = (int)settings.Association;
            PhysicalAddress = settings.PhysicalId;
            LogicalAddress = settings.LogicalId;
            // A public association always sends an empty password, whatever is stored in settings.
            Password = settings.Association == AssociationType.Public ? string.Empty : settings.Password;
            WaitTime = settings.MaxWaitTime;
            Delay = settings.Delay;
            InactivityTimeout = INACTIVITY_TIMEOUT_CONST;
            WindowSizeRX = 1;
            WindowSizeTX = 1;
            // Without a packet limit, both directions use 128. PacketSize is a byte, so a
            // configured limit is at most 255.
            if (settings.LimitPacketSize)
            {
                MaxInfoRX = MaxInfoTX = settings.PacketSize;
            }
            else
            {
                MaxInfoRX = MaxInfoTX = 128;
            }
            PduSize = 65535;
            ServiceClass = ServiceClass.Confirmed;
            Priority = Priority.High;
            // Called after every property above is set, so the communicator picks up the final
            // values.
            Comm.UpdateSettings();

            // Network media take the wait time in milliseconds, so MaxWaitTime is scaled by 1000.
            // For example, 15 becomes 15000.
            if(media is GXNet gXNet)
                gXNet.WaitTime = settings.MaxWaitTime * 1000;
        }

        #region methods

        /// <summary>
        /// _threadReadWrite is used without a null check, so ReadObjects or WriteObjects must have
        /// run first. The flag is set before Abort so that SafeExecute drops the abort exception.
        /// </summary>
        public void StopReadWrite()
        {
            if (!_threadReadWrite.IsAlive)
                return;

            UpdateStatus(DeviceState.Aborting);
            _readWriteWasAborted = true;
            _threadReadWrite.Abort();
        }
        /// <summary>
        /// wasAborted is passed by ref, so the catch block reads the flag's value at the moment of
        /// failure. By then another thread may have set it.
        /// </summary>
        private void SafeExecute(Action action, ref bool wasAborted)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (wasAborted)
                    return;

                bool reconnect = m_Status != DeviceState.Connecting && m_Status != DeviceState.Disconnecting && m_Status != DeviceState.Initialized;

                switch (ex)
                {
                    case GXDLMSException gXdlmsEx:
                        // Error code -5 becomes key ExceptionDlms_m5 and code 7 becomes
                        // ExceptionDlms_7. Code 0 with a permanent rejection uses the rejected
                        // key. Otherwise the message is localized when a resource exists and
                        // passed through unchanged when it does not.
                        OnException?.Invoke(this, gXdlmsEx.ErrorCode != 0 ? Localization.GetLocalizedString($"ExceptionDlms_{(gXdlmsEx.ErrorCode < 0 ? "m" : "")}{Math.Abs(gXdlmsEx.ErrorCode)}") : gXdlmsEx.Result == AssociationResult.PermanentRejected ? Localization.GetLocalizedString(RES_STR_ERROR_REJECTED) : Localization.TryGetLocalizedString(ex.Message, out string locMessage) ? locMessage : ex.Message, reconnect);
                        break;
                    case ExceptionWithReconnect exWithReconnect:
                        OnException?.Invoke(this, exWithReconnect.Message, exWithReconnect.Reconnect);
                        break;
                    default:
                        OnException?.Invoke(this, Localization.TryGetLocalizedString(ex.Message, out string locMessage1) ? locMessage1 : ex.Message, reconnect);
                        break;
                }
            }
        }

        public void SetLocalization(string cultureCode)
        {
            Localization.CultureCode = cultureCode;
        }
        /// <summary>
        /// Does nothing while a connect or disconnect thread is alive, so repeated calls start at
        /// most one connect.
        /// </summary>
        public void InitConnection()
        {
            if ((_threadDisconnect != null && _threadDisconnect.IsAlive) || (_threadConnect != null && _threadConnect.IsAlive))
                return;

            _threadConnect = new Thread(() => SafeExecute(Connect, ref _connectWasAborted));
            _threadConnect.Start();
            _connectWasAborted = false;
        }
        /// <summary>
        /// The steps must run in this order. The model needs the serial, the meter type needs the
        /// model, the tariff count needs the type and firmware, and FillGxDlmsObjects needs IsV5.
        /// </summary>
        private void Connect()
        {
            UpdateStatus(DeviceState.Connecting);

            Comm.OpenMedia();
            InitializeConnection(); 
            // Factory mode is read only under High authentication; otherwise it is false.
            FactoryMode = Authentication == Authentication.High ? GetFactoryMode(Comm) : false;
            SerialNumber = GetSerialNumber(Comm);
            MeterModel = GetMeterModel(SerialNumber);
            NoDisplay = NoDisplayModels.Contains(MeterModel);
            NoRelay = NoRelayModels.Contains(MeterModel);
            // Under public association, type, firmware and tariff count keep their earlier values
            // (defaults on the first connect), so IsV5 is false unless an earlier authenticated
            // connect set a v5 version.
            if (Authentication != Authentication.None)
            {
                MeterType = GetMeterType(Comm, MeterModel);
                GetFwVersion(Comm, out int major, out int minor);
                MajorFwVersion = major;
                MinorFwVersion = minor;
                TariffCount = GetTariffCount();
            }
            FillGxDlmsObjects();

            UpdateStatus(DeviceState.Connected);
        }

        /// <summary>
        /// Unlike InitConnection, this checks only the connect thread, not the disconnect thread.
        /// </summary>
        public void ReconnectConnection()
        {
            if (_threadConnect != null && _threadConnect.IsAlive)
                return;

            _threadConnect = new Thread(() => SafeExecute(Reconnect, ref _connectWasAborted));
            _threadConnect.Start();
            _connectWasAborted = false;
        }

        /// <summary>
        /// Only re-runs InitializeConnection. The medium is not reopened, and the identity fields
        /// and scaler cache are kept.
        /// </summary>
        private void Reconnect()
        {
            UpdateStatus(DeviceState.Connecting);
            InitializeConnection();
            UpdateStatus(DeviceState.Connected);
        }
        public override void Disconnect()
        {
            // Returns without doing anything if the device is already disconnecting, already idle,
            // or a disconnect thread is alive.
            if (Status == DeviceState.Disconnecting || Status == DeviceState.Initialized || (_threadDisconnect != null && _threadDisconnect.IsAlive))
                return;

            _threadDisconnect = new Thread(() => SafeExecute(DisconnectFromDevice, ref _disconnectWasAborted));
            _threadDisconnect.Start();
            _disconnectWasAborted = false;
        }

        private void DisconnectFromDevice()
        {
            KeepAliveStop();
            // _threadConnect is used without a null check, so a connect must have been started
            // before a disconnect.
            if (_threadConnect.IsAlive)
            {
                Thread.Sleep(500); // Чтобы выполнилась инициализация значений до обращения к ним
                _connectWasAborted = true;
                _threadConnect.Abort();
            }
            if (Status == DeviceState.Reading || Status == DeviceState.Writing)
            {
                StopReadWrite();
            }
            // base.Disconnect runs on its own thread and gets one second. If it has not finished,
            // the flag is set first and the thread is aborted, so any exception that then reaches
            // SafeExecute on this disconnect thread is not reported.
            Thread thread = new Thread(base.Disconnect);
            thread.Start();
            if (!thread.Join(1000))
            {
                _disconnectWasAborted = true;
                thread.Abort();
            }
        }
        /// <summary>
        /// Only clears the local flag and sends nothing to the meter.
        /// </summary>
        public void SetNormalMode()
        {
            FactoryMode = false;
        }

        /// <summary>
        /// Reads attribute 2 with three tries. The value is unboxed as uint, so any other boxed
        /// type throws InvalidCastException. Only the value 1 means factory mode.
        /// </summary>
        private static bool GetFactoryMode(GXDLMSCommunicator comm)
        {
            GXReplyData replyData = new GXReplyData();
            comm.ReadDataBlock(comm.Read(new GXDLMSData("1.2.3.4.5.255"), 2), replyData, 3);
            return (uint)replyData.Value == 1;
        }

        /// <summary>
        /// The value must come back as a byte array, and it is decoded as UTF-8.
        /// </summary>
        private static string GetSerialNumber(GXDLMSCommunicator comm)
        {
            GXReplyData replyData = new GXReplyData();
            comm.ReadDataBlock(comm.Read(new GXDLMSData("0.0.96.1.0.255"), 2), replyData, 3);
            return Encoding.UTF8.GetString((byte[])replyData.Value);
        }

        private static MeterModel GetMeterModel(string serial)
        {
            // For a serial such as "0012345", the pair "12" gives ST10009W. A null serial or one
            // shorter than four characters gives Unknown.
            return serial != null && serial.Length >= 4 && MeterModelDict.TryGetValue(serial.Substring(2, 2), out MeterModel meterModel) ? meterModel : MeterModel.Unknown;
        }

        /// <summary>
        /// A known model decides the type without a meter read. For an unknown model, a successful
        /// read of that register means PolyPhase and a failed read means SinglePhase.
        /// </summary>
        private static MeterType GetMeterType(GXDLMSCommunicator comm, MeterModel meterModel)
        {
            switch (meterModel)
            {
                case MeterModel.ST10009W:
                case MeterModel.ST10009W2:
                case MeterModel.ST10009D:
                case MeterModel.ST10009C:
                case MeterModel.ST101D:
                case MeterModel.ST101C:
                    return MeterType.SinglePhase;
                case MeterModel.ST200012W:
                case MeterModel.ST200012W2:
                case MeterModel.ST200012D:
                case MeterModel.ST200012C:
                case MeterModel.ST200012W_ST:
                case MeterModel.ST200012W2_ST:
                case MeterModel.ST301D:
                case MeterModel.ST301C:
                case MeterModel.ST302D:
                case MeterModel.ST303D:
                    return MeterType.PolyPhase;
                default:
                    return comm.TryRead(new GXDLMSRegister("1.0.52.7.0.255"), 2, 3) ? MeterType.PolyPhase : MeterType.SinglePhase;
            }
        }

        private static void GetFwVersion(GXDLMSCommunicator comm, out int majorVersion, out int minorVersion)
        {
            // The newer version object is tried first. The fallback read is not wrapped, so a
            // failure there reaches SafeExecute.
            if (TryGetNewFwVersion(comm, out majorVersion, out minorVersion))
                return;
            GXReplyData replyData = new GXReplyData();
            comm.ReadDataBlock(comm.Read(new GXDLMSData("0.0.42.0.0.255"), 2), replyData, 3);
            GetFwVersionFromLogicalName(Encoding.UTF8.GetString((byte[])replyData.Value), out majorVersion, out minorVersion);
        }

        /// <summary>
        /// Any exception from the read, the cast or parsing means "not available", and both
        /// versions come back as 0.
        /// </summary>
        private static bool TryGetNewFwVersion(GXDLMSCommunicator comm, out int majorVersion, out int minorVersion)
        {
            try
            {
                GXReplyData replyData = new GXReplyData();
                comm.ReadDataBlock(comm.Read(new GXDLMSData("0.0.96.1.8.255"), 2), replyData, 3);
                GetFwVersionFromLogicalName(Encoding.UTF8.GetString((byte[])replyData.Value), out majorVersion, out minorVersion);
                return true;
            }
            catch
            {
                minorVersion = 0;
                majorVersion = 0;
                return false;
            }
        }

        /// <summary>
        /// Major is the single character just before the last dot. Minor is everything after that
        /// dot with trailing NULs removed. For example, "V5.12\0" gives major 5 and minor 12.
        /// </summary>
        private static void GetFwVersionFromLogicalName(string logicalName, out int majorVersion, out int minorVersion)
        {
            int verSeparator = logicalName.LastIndexOf('.');
            majorVersion = int.Parse(logicalName.Substring(verSeparator - 1, 1));
            minorVersion = int.Parse(logicalName.Substring(verSeparator + 1).TrimEnd('\0'));
        }

        /// <summary>
        /// v5 firmware always gets eight tariffs. Older single-phase meters get eight when minor
        /// exceeds 425: minor 430 gives Eight, and 425 gives Four. Older poly-phase meters always
        /// get Four.
        /// </summary>
        private TariffCount GetTariffCount()
        {
            if (IsV5)
                return TariffCount.Eight;
            return MeterType == MeterType.SinglePhase && MinorFwVersion > 425 ? TariffCount.Eight : TariffCount.Four;
        }

        /// <summary>
        /// v5 meters start with an empty cache and collect scalers during reads. Older meters load
        /// the association table stream that Utils picks for this device, and the scaler of every
        /// Register in it is cached.
        /// </summary>
        private void FillGxDlmsObjects()
        {
            if (IsV5)
            {
                DictScalers = new Dictionary<string, double>();
                return;
            }

            using (Stream stream = Utils.GetAssociationTableStream(this))
            {
                GXDLMSObjectCollection gxObjects = new GXDLMSObjectCollection();
                GXDLMSObjectCollection.Load(stream, gxObjects);

                // ToDictionary throws on a duplicate logical name, and that exception would end
                // Connect.
                DictScalers = gxObjects.Where(x => x.ObjectType == ObjectType.Register).ToDictionary(x => x.LogicalName, x => ((GXDLMSRegister)x).Scaler);
            }
        }

        /// <summary>
        /// Stores the old state before overwriting it, then raises OnStatusChanged on the calling
        /// thread. For Connect, Read and Write, that is the worker thread.
        /// </summary>
        public override void UpdateStatus(DeviceState state)
        {
            PreviousStatus = m_Status;
            m_Status = state;
            OnStatusChanged?.Invoke(this, m_Status);
        }
        public void SetInitializedState()
        {
            UpdateStatus(DeviceState.Initialized);
        }
        /// <summary>
        /// This does not set the abort flags, so an abort caught in SafeExecute is reported through
        /// OnException like any other exception.
        /// </summary>
        public void AbortThreads()
        {
            if (_threadReadWrite != null && _threadReadWrite.IsAlive)
                _threadReadWrite.Abort();
            if (_threadConnect != null && _threadConnect.IsAlive)
                _threadConnect.Abort();
            if (_threadDisconnect != null && _threadDisconnect.IsAlive)
                _threadDisconnect.Abort();
        }

        public void ReadObjects(List<GxDlmsObjectRead> objects)
        {
            // The status changes on the caller's thread before the worker starts, so
            // DisconnectFromDevice already sees Reading and can stop the job.
            UpdateStatus(DeviceState.Reading);
            _threadReadWrite = new Thread(() => SafeExecute(() => Read(objects), ref _readWriteWasAborted));
            _threadReadWrite.Start();
            _readWriteWasAborted = false;
        }

        private void Read(List<GxDlmsObjectRead> objects)
        {
            // count is the total number of requests across all objects. For example, objects with
            // 2 and 3 requests report progress 1 to 5.
            int count = objects.Sum(x => x.Attributes.Count);
            int counter = 0;
            foreach (GxDlmsObjectRead gxDlmsObjectWithAttributes in objects)
            {
                Read(gxDlmsObjectWithAttributes, ref counter, count);
            }
            // Reached only when every object was processed without an exception; otherwise the
            // status is left at Reading.
            UpdateStatus(DeviceState.Connected);
        }

        public void WriteObjects(List<GxDlmsObjectWrite> objects)
        {
            UpdateStatus(DeviceState.Writing);
            _threadReadWrite = new Thread(() => SafeExecute(() => Write(objects), ref _readWriteWasAborted));
            _threadReadWrite.Start();
            _readWriteWasAborted = false;
        }

        private void Write(List<GxDlmsObjectWrite> objects)
        {
            // An object with null Attributes counts as one progress step.
            int count = objects.Sum(x => x.Attributes?.Count ?? 1);
            int counter = 0;

            foreach (GxDlmsObjectWrite gxDlmsObjectWithAttributes in objects)
            {
                Write(gxDlmsObjectWithAttributes, ref counter, count);
            }
            UpdateStatus(DeviceState.Connected);
        }

        private void Read(GxDlmsObjectRead gxDlmsObjectWithAttributes, ref int counter, int count)
        {
            GXDLMSObject gxObject = gxDlmsObjectWithAttributes.GxObject;
            if (gxObject is GXDLMSProfileGeneric gxProfile)
            {
                // Gathers buffer rows per attribute across several time-range requests, so they
                // are merged and written into the object once at the end.
                Dictionary<int, object> valuesDict = new Dictionary<int, object>();
                foreach (GxAttributesRead gxDlmsObjectAttributeRead in gxDlmsObjectWithAttributes.Attributes)
                {
                    counter++;
                    NotifyProgress(this, Status.ToString(), counter, count);
                    // Without both dates, the attribute is read as a whole.
                    if (!gxDlmsObjectAttributeRead.BeginDt.HasValue || !gxDlmsObjectAttributeRead.EndDt.HasValue)
                    {
                        if (!Comm.TryRead(gxProfile, gxDlmsObjectAttributeRead.Attribute, gxDlmsObjectAttributeRead.TryCount))
                        {
                            if (gxDlmsObjectAttributeRead.ThrowException)
                                throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                        }
                        else if (gxDlmsObjectAttributeRead.Attribute == 3 && gxDlmsObjectAttributeRead.ReadScaler)
                        {
                            // After the capture objects (attribute 3) are read, each captured
                            // register gets its scaler from the cache or from the meter. A failed
                            // scaler read here always throws, whatever ThrowException says.
                            foreach (var gxRegister in gxProfile.CaptureObjects.Select(x => x.Key).OfType<GXDLMSRegister>())
                            {
                                if (DictScalers.TryGetValue(gxRegister.LogicalName, out double scaler))
                                    gxRegister.Scaler = scaler;
                                else
                                {
                                    if (!Comm.TryRead(gxRegister, 3, 3))
                                        throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                                    DictScalers[gxRegister.LogicalName] = gxRegister.Scaler;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Deviation and status are marked as skipped in both range bounds.
                        GXDateTime dtStart = new GXDateTime(gxDlmsObjectAttributeRead.BeginDt.Value)
                        {
                            Skip = DateTimeSkips.Deviation | DateTimeSkips.Status
                        };
                        GXDateTime dtEnd = new GXDateTime(gxDlmsObjectAttributeRead.EndDt.Value)
                        {
                            Skip = DateTimeSkips.Deviation | DateTimeSkips.Status
                        };
                        GXReplyData result = new GXReplyData();

                        if (!Comm.TryReadProfileValues(gxProfile, dtStart, dtEnd, result, gxDlmsObjectAttributeRead.TryCount))
                            throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));

                        object[] valuesInObjects = (object[])result.Value;

                        // A reply without a value is skipped without error; an empty range empties the buffer.
                        if (valuesInObjects == null)
                            continue;

                        // A later range for the same attribute is appended. For example, 10 stored
                        // rows plus 5 new ones give 15 elements, with the new rows at indexes 10
                        // to 14.
                        if (valuesDict.TryGetValue(gxDlmsObjectAttributeRead.Attribute, out object tempValues))
                        {
                            object[] arrTempValues = (object[])tempValues;
                            int startIndex = arrTempValues.Length;
                            Array.Resize(ref arrTempValues, arrTempValues.Length + valuesInObjects.Length);
                            Array.Copy(valuesInObjects, 0, arrTempValues, startIndex, valuesInObjects.Length);
                            valuesInObjects = arrTempValues;
                        }

                        valuesDict[gxDlmsObjectAttributeRead.Attribute] = valuesInObjects;
                    }
                }
                foreach (var item in valuesDict)
                {
                    // Writes each attribute's merged rows once. If every range was skipped or no
                    // range was requested, nothing is written.
                    Comm.client.UpdateValue(gxObject, item.Key, item.Value);
                }
            }
            else
            {
                foreach (GxAttributesRead gxDlmsObjectAttributeRead in gxDlmsObjectWithAttributes.Attributes)
                {
                    counter++;
                    NotifyProgress(this, Status.ToString(), counter, count);
                    // The scaler is fetched first so the value read next can be scaled. A cached
                    // scaler avoids a meter round trip.
                    if (gxObject is GXDLMSRegister reg && gxDlmsObjectAttributeRead.ReadScaler)
                    {
                        if (DictScalers.TryGetValue(reg.LogicalName, out double scaler))
                            reg.Scaler = scaler;
                        else
                        {
                            if (!Comm.TryRead(reg, 3, 3))
                            {
                                if(gxDlmsObjectAttributeRead.ThrowException)
                                    throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                                // With ThrowException off, a failed scaler read also skips the
                                // value read, and DoAfterRead is not called.
                                continue;
                            }
                            DictScalers[reg.LogicalName] = reg.Scaler;
                        }
                        // A request for attribute 3 is already served by the scaler step. With
                        // ReadScaler false, attribute 3 is read normally below.
                        if (gxDlmsObjectAttributeRead.Attribute == 3)
                            continue;
                    }
                    if (!Comm.TryRead(gxObject, gxDlmsObjectAttributeRead.Attribute, gxDlmsObjectAttributeRead.TryCount))
                    {
                        if (gxDlmsObjectAttributeRead.ThrowException)
                            throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                    }
                    else
                        gxDlmsObjectAttributeRead.DoAfterRead?.Invoke();
                }
            }
        }

        /// <summary>
        /// A custom action replaces all attribute writes for the object and does not advance the
        /// progress counter.
        /// </summary>
        private void Write(GxDlmsObjectWrite gxDlmsObjectWithAttributes, ref int counter, int count)
        {
            if(gxDlmsObjectWithAttributes.WriteCustomAction?.CustomAction != null)
            {
                gxDlmsObjectWithAttributes.WriteCustomAction.CustomAction();
                gxDlmsObjectWithAttributes.WriteCustomAction.ActionAfterWrite?.Invoke();
                return;
            }
            var gxObject = gxDlmsObjectWithAttributes.GxObject;
            foreach (GxAttributeWrite gxDlmsObjectAttributeWrite in gxDlmsObjectWithAttributes.Attributes)
            {
                counter++;
                NotifyProgress(this, Status.ToString(), counter, count);
                if (gxDlmsObjectAttributeWrite is GxAttributeMethod gxDlmsObjectMethod)
                {
                    // Method calls are retried TryCount times, and a failure always throws. If
                    // Attribute is positive, it is then read back so the object reflects the
                    // method's result; 0 skips the read-back.
                    if (!Comm.TryMethod(gxObject, gxDlmsObjectMethod.Method,
                            gxDlmsObjectMethod.Value,
                            gxDlmsObjectAttributeWrite.TryCount))
                        throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_WRITE_DATA_FAILED));
                    if (gxDlmsObjectAttributeWrite.Attribute > 0 &&
                        !Comm.TryRead(gxObject, gxDlmsObjectAttributeWrite.Attribute,
                            gxDlmsObjectAttributeWrite.TryCount))
                        throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                }
                else
                {
                    // Every plain write is followed by reading the same attribute back, so the
                    // local object holds what the meter stored.
                    if (!Comm.TryWrite(gxObject, gxDlmsObjectAttributeWrite.Attribute,
                            gxDlmsObjectAttributeWrite.TryCount))
                        throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_WRITE_DATA_FAILED));
                    if (!Comm.TryRead(gxObject, gxDlmsObjectAttributeWrite.Attribute,
                            gxDlmsObjectAttributeWrite.TryCount))
                        throw new Exception(Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED));
                }
                // Runs only after the write or method call and any read-back have both succeeded.
                gxDlmsObjectAttributeWrite.DoAfterWrite?.Invoke();
            }
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// Any keep-alive failure is reported as "not responding" with reconnect false, and the
        /// original exception is discarded.
        /// </summary>
        protected override void KeepAlive_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Comm.KeepAlive();
            }
            catch
            {
                OnException?.Invoke(this, Localization.GetLocalizedString(RES_STR_ERROR_NOT_RESPONDING), false);
            }
        }
        #endregion

        #region Для UserControl'a
        /// <summary>
        /// Returns the same localized text that Read and Write put into their exceptions.
        /// </summary>
        public string GetErrorReadDataFailedString()
        {
           return Localization.GetLocalizedString(RES_STR_ERROR_READ_DATA_FAILED);
        }
        public string GetErrorWriteDataFailedString()
        {
            return Localization.GetLocalizedString(RES_STR_ERROR_WRITE_DATA_FAILED);
        }
        #endregion
    }
}
