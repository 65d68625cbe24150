// Stand-in for the DLMS library: the meter side. Parses request frames addressed to it, checks
// the association's password through a hook and serves get/set/action on its object table.
using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace Gurux.DLMS
{
    /// <summary>
    /// In this stub the class is concrete and the meter's behaviour comes from the delegate
    /// properties below; the Gurux library's GXDLMSServer is abstract, and a meter subclasses it
    /// and overrides its read, write, action and authentication methods instead.
    /// </summary>
    public class GXDLMSServer
    {
        private readonly List<byte> _buffer = new List<byte>();
        private int? _client;

        public GXDLMSServer(int logicalAddress, int physicalAddress)
        {
            ServerAddress = GXDLMSClient.GetServerAddress(logicalAddress, physicalAddress);
        }

        public int ServerAddress { get; }

        public GXDLMSObjectCollection Items { get; } = new GXDLMSObjectCollection();

        /// <summary>Client address, authentication level, password: true accepts the association.</summary>
        public Func<int, Authentication, byte[], bool> Authenticate { get; set; }

        /// <summary>Called before an attribute is read.</summary>
        public Action<GXDLMSObject, int> PreRead { get; set; }

        /// <summary>Called after an attribute was written.</summary>
        public Action<GXDLMSObject, int> PostWrite { get; set; }

        /// <summary>Runs a method: object, method index, argument; returns the result code (0 = success).</summary>
        public Func<GXDLMSObject, int, object, int> Invoke { get; set; }

        /// <summary>Authentication of the current association, null when there is none.</summary>
        public Authentication? Authentication { get; private set; }

        /// <summary>Forgets the association and any partial frame (the line was closed).</summary>
        public void Reset()
        {
            _buffer.Clear();
            _client = null;
            Authentication = null;
        }

        /// <summary>Takes received bytes; returns the replies to the complete frames addressed to this meter.</summary>
        public List<byte[]> HandleData(byte[] data, int count)
        {
            _buffer.AddRange(data.Take(count));
            List<byte[]> replies = new List<byte[]>();
            while (true)
            {
                byte[] buff = _buffer.ToArray();
                // Frames are parsed in GXFrame's own layout (a four-byte length and a one-byte sum
                // between 0x7E flags), not in the HDLC or wrapper framing that the library's
                // server handles.
                bool complete = GXFrame.TryParse(buff, buff.Length, out GXFrame frame, out int end);
                _buffer.RemoveRange(0, end);
                if (!complete)
                    break;
                if (frame != null && frame.ServerAddress == ServerAddress)
                    replies.Add(Handle(frame));
            }
            return replies;
        }

        private byte[] Reply(GXFrame request, byte command, params object[] fields) =>
            GXFrame.Build(request.ClientAddress, ServerAddress, command, fields);

        private byte[] Handle(GXFrame frame)
        {
            object[] f = frame.Fields;
            switch (frame.Command)
            {
                case GXCommand.Aarq:
                    Authentication level = (Authentication)Convert.ToInt32(f[0]);
                    bool accepted = Authenticate?.Invoke(frame.ClientAddress, level, f[1] as byte[]) ?? true;
                    _client = accepted ? frame.ClientAddress : (int?)null;
                    Authentication = accepted ? level : (Authentication?)null;
                    return Reply(frame, GXCommand.Aare, (byte)(accepted ? AssociationResult.Accepted : AssociationResult.PermanentRejected));
                case GXCommand.Rlrq:
                    _client = null;
                    Authentication = null;
                    return Reply(frame, GXCommand.Rlre);
                case GXCommand.GetRequest:
                case GXCommand.SetRequest:
                case GXCommand.ActionRequest:
                    byte response = (byte)(frame.Command + 4);
                    if (_client != frame.ClientAddress)
                        return Reply(frame, response, (byte)3, null);
                    GXDLMSObject obj = Items.FirstOrDefault(x => (int)x.ObjectType == Convert.ToInt32(f[0])
                        && x.LogicalName == GXDLMSObject.LogicalNameFromBytes((byte[])f[1]));
                    if (obj == null)
                        return Reply(frame, response, (byte)4, null);
                    int index = Convert.ToInt32(f[2]);
                    try
                    {
                        if (frame.Command == GXCommand.GetRequest)
                            return Reply(frame, response, (byte)0, Get(obj, index, f[3] as object[]));
                        if (Authentication == Enums.Authentication.None)
                            return Reply(frame, response, (byte)3, null);
                        if (frame.Command == GXCommand.SetRequest)
                        {
                            Set(obj, index, f[3]);
                            return Reply(frame, response, (byte)0, null);
                        }
                        int result = Invoke?.Invoke(obj, index, f[3]) ?? 4;
                        return Reply(frame, response, (byte)result, null);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        return Reply(frame, response, (byte)4, null);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return Reply(frame, response, (byte)3, null);
                    }
                    catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                    {
                        return Reply(frame, response, (byte)12, null);
                    }
                default:
                    return Reply(frame, frame.Command, (byte)250, null);
            }
        }

        private object Get(GXDLMSObject obj, int index, object[] range)
        {
            if (obj is GXDLMSAssociationLogicalName && index == 7)
                throw new UnauthorizedAccessException();
            PreRead?.Invoke(obj, index);
            object value = obj.GetValue(index);
            if (range != null && obj is GXDLMSProfileGeneric && index == 2)
            {
                DateTime start = ((GXDateTime)range[0]).Value.DateTime, end = ((GXDateTime)range[1]).Value.DateTime;
                value = ((object[])value).Where(x =>
                {
                    object[] row = (object[])x;
                    return row.Length != 0 && row[0] is GXDateTime time && time.Value.DateTime >= start && time.Value.DateTime <= end;
                }).ToArray();
            }
            return value;
        }

        // A written value keeps the type the attribute already has (an int written to a byte stays a byte).
        private void Set(GXDLMSObject obj, int index, object value)
        {
            if (index == 1)
                throw new UnauthorizedAccessException();
            object old = obj.GetValue(index);
            if (old != null && value != null && old.GetType() != value.GetType() && !(old is object[]) && !(value is object[]))
                value = old is Enum ? Enum.ToObject(old.GetType(), Convert.ToInt64(value)) : GXCodec.ChangeType(value, GXCodec.GetDataType(old));
            obj.SetValue(index, value);
            PostWrite?.Invoke(obj, index);
        }
    }
}
