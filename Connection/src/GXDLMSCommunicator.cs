using Connection.Parameters;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Connection
{
    /// <summary>
    /// Sends the requests of one device over its media and reads the answers. One request and
    /// its answer are exchanged at a time, so the keep-alive cannot interleave with a read.
    /// </summary>
    public class GXDLMSCommunicator
    {
        private const string RES_STR_ERROR_NOT_RESPONDING = "Exception_NotResponding";
        private const string RES_STR_ERROR_MODEM_NOT_CONNECTED = "Exception_ModemNotConnected";
        private const string CLOCK_LN = "0.0.1.0.0.255";
        private static readonly string[] ModemFailures = { "NO CARRIER", "BUSY", "NO ANSWER", "NO DIALTONE", "ERROR" };

        private readonly GXDLMSDevice _parent;
        private readonly object _sync = new object();
        private bool _associated;

        public GXDLMSClient client { get; } = new GXDLMSClient();

        public GXDLMSCommunicator(GXDLMSDevice parent)
        {
            _parent = parent;
        }

        private int WaitTimeMs => _parent.WaitTime * 1000;

        /// <summary>
        /// Copies the device's association settings into the client.
        /// </summary>
        public void UpdateSettings()
        {
            GXDLMSSettings settings = client.Settings;
            settings.ClientAddress = _parent.ClientAddress;
            settings.ServerAddress = GXDLMSClient.GetServerAddress(_parent.LogicalAddress, _parent.PhysicalAddress);
            settings.Authentication = _parent.Authentication;
            settings.Password = Encoding.ASCII.GetBytes(_parent.Password ?? string.Empty);
            settings.UseLogicalNameReferencing = _parent.UseLogicalNameReferencing;
            settings.MaxInfoRX = _parent.MaxInfoRX;
            settings.MaxInfoTX = _parent.MaxInfoTX;
            settings.WindowSizeRX = _parent.WindowSizeRX;
            settings.WindowSizeTX = _parent.WindowSizeTX;
            settings.MaxPduSize = _parent.PduSize;
            settings.ServiceClass = _parent.ServiceClass;
            settings.Priority = _parent.Priority;
        }

        /// <summary>
        /// Opens the media afresh; on a modem link the phone number is dialled.
        /// </summary>
        public void OpenMedia()
        {
            _associated = false;
            if (_parent.Media.IsOpen)
                _parent.Media.Close();
            _parent.Media.Open();
            if (_parent.Modem != null && _parent.Modem.IsModemConnection)
                Dial(_parent.Modem);
        }

        /// <summary>
        /// Sends ATD with the number and waits for CONNECT up to the modem's connection time-out;
        /// a failure answer of the modem or silence throws.
        /// </summary>
        private void Dial(SerialParams modem)
        {
            lock (_sync)
            {
                _parent.Media.Send(Encoding.ASCII.GetBytes("ATD" + modem.PhoneNumber + "\r"));
                DateTime deadline = DateTime.Now.AddSeconds(modem.ConnectionTimeOut);
                StringBuilder answer = new StringBuilder();
                while (true)
                {
                    string text = answer.ToString();
                    int connect = text.IndexOf("CONNECT", StringComparison.Ordinal);
                    // The answer line is taken whole, so its end does not reach the first reply.
                    if (connect >= 0 && text.IndexOf('\n', connect) >= 0)
                        return;
                    foreach (string failure in ModemFailures)
                        if (text.Contains(failure))
                            throw new Exception(RES_STR_ERROR_MODEM_NOT_CONNECTED);
                    int wait = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (wait <= 0)
                    {
                        if (connect >= 0)
                            return;
                        throw new TimeoutException(RES_STR_ERROR_NOT_RESPONDING);
                    }
                    try
                    {
                        answer.Append(Encoding.ASCII.GetString(_parent.Media.Receive(connect >= 0 ? Math.Min(wait, 500) : wait)));
                    }
                    catch (TimeoutException)
                    {
                        if (connect >= 0)
                            return;
                        throw new TimeoutException(RES_STR_ERROR_NOT_RESPONDING);
                    }
                }
            }
        }

        /// <summary>
        /// Associates with the authentication, addresses and password from UpdateSettings; a
        /// refusal throws GXDLMSException.
        /// </summary>
        public void InitializeConnection()
        {
            _associated = false;
            GXReplyData reply = new GXReplyData();
            ReadDataBlock(new[] { client.AARQRequest() }, reply, 1);
            client.ParseAAREResponse(reply);
            _associated = true;
        }

        public byte[][] Read(GXDLMSObject obj, int attributeIndex)
        {
            return client.Read(obj, attributeIndex);
        }

        /// <summary>
        /// Sends the request frames one after another and keeps the last answer in reply. A frame
        /// the meter leaves unanswered is sent again up to tryCount times in all, then
        /// TimeoutException is thrown; an error answer throws GXDLMSException at once.
        /// </summary>
        public void ReadDataBlock(byte[][] data, GXReplyData reply, int tryCount)
        {
            foreach (byte[] frame in data)
            {
                for (int attempt = 1; ; attempt++)
                {
                    try
                    {
                        ReadDLMSPacket(frame, reply);
                        break;
                    }
                    catch (TimeoutException)
                    {
                        if (attempt >= tryCount)
                            throw new TimeoutException(RES_STR_ERROR_NOT_RESPONDING);
                    }
                }
            }
        }

        private void ReadDLMSPacket(byte[] frame, GXReplyData reply)
        {
            lock (_sync)
            {
                if (_parent.Delay > 0)
                    Thread.Sleep(_parent.Delay);
                reply.Clear();
                // An answer that came too late, or one to a stopped request, is dropped so that it
                // is not taken for the answer to this request.
                try
                {
                    while (true)
                        _parent.Media.Receive(0);
                }
                catch (TimeoutException)
                {
                }
                _parent.Media.Send(frame);
                List<byte> received = new List<byte>();
                do
                {
                    received.AddRange(_parent.Media.Receive(WaitTimeMs));
                }
                while (!client.GetData(received.ToArray(), reply));
            }
        }

        /// <summary>
        /// Reads the attribute into the object. Tries up to tryCount times; false when the meter
        /// refuses or does not answer.
        /// </summary>
        public bool TryRead(GXDLMSObject obj, int attributeIndex, int tryCount = 3)
        {
            return Try(tryCount, () =>
            {
                GXReplyData reply = new GXReplyData();
                ReadDataBlock(Read(obj, attributeIndex), reply, 1);
                client.UpdateValue(obj, attributeIndex, reply.Value);
            });
        }

        /// <summary>
        /// Writes the object's current value of the attribute; an attribute never read is sent in
        /// the type ObbezoObjectDataTypes gives for it.
        /// </summary>
        public bool TryWrite(GXDLMSObject obj, int attributeIndex, int tryCount = 3)
        {
            if (obj.GetDataType(attributeIndex) == DataType.None && ObbezoObjectDataTypes.TryFind(obj.LogicalName, attributeIndex, out DataType type))
                obj.SetDataType(attributeIndex, type);
            return Try(tryCount, () => ReadDataBlock(client.Write(obj, attributeIndex), new GXReplyData(), 1));
        }

        public bool TryMethod(GXDLMSObject obj, int methodIndex, object value = null, int tryCount = 3)
        {
            return Try(tryCount, () => ReadDataBlock(client.Method(obj, methodIndex, value), new GXReplyData(), 1));
        }

        /// <summary>
        /// Reads the profile rows stamped within [from, to]; reply.Value holds the rows as object[],
        /// empty when there are none. The profile itself is left unchanged.
        /// </summary>
        public bool TryReadProfileValues(GXDLMSProfileGeneric pg, GXDateTime from, GXDateTime to, GXReplyData reply, int tryCount)
        {
            return Try(tryCount, () => ReadDataBlock(client.ReadRowsByRange(pg, from, to), reply, 1));
        }

        private static bool Try(int tryCount, Action action)
        {
            for (int i = 0; i < tryCount; i++)
            {
                try
                {
                    action();
                    return true;
                }
                catch (GXDLMSException)
                {
                    // The meter answered with an error; asking again gives the same answer.
                    return false;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the logical name of the clock, which every association may read, so the meter does
        /// not drop the association; throws when the meter does not answer.
        /// </summary>
        public void KeepAlive()
        {
            ReadDataBlock(Read(new GXDLMSClock(CLOCK_LN), 1), new GXReplyData(), 1);
        }

        /// <summary>
        /// Releases the association when there is one, then closes the media; a release the meter
        /// does not answer is given up.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_associated && _parent.Media.IsOpen)
                    ReadDataBlock(new[] { client.ReleaseRequest() }, new GXReplyData(), 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                _associated = false;
                _parent.Media.Close();
            }
        }
    }
}
