// Stand-in for the DLMS library: the client side - settings, request frames, reply parsing and
// applying replies to objects.
using System;
using System.Linq;
using System.Text;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace Gurux.DLMS
{
    public class GXDLMSSettings
    {
        public int ClientAddress { get; set; } = 0x10;
        public int ServerAddress { get; set; } = 1;
        public Authentication Authentication { get; set; }
        public byte[] Password { get; set; }
        public bool UseLogicalNameReferencing { get; set; } = true;
        public ushort MaxInfoTX { get; set; } = 128;
        public ushort MaxInfoRX { get; set; } = 128;
        public byte WindowSizeTX { get; set; } = 1;
        public byte WindowSizeRX { get; set; } = 1;
        public ushort MaxPduSize { get; set; } = 0xFFFF;
        public ServiceClass ServiceClass { get; set; } = ServiceClass.Confirmed;
        public Priority Priority { get; set; } = Priority.High;
    }

    public class GXReplyData
    {
        public object Value { get; set; }

        public void Clear()
        {
            Value = null;
        }
    }

    public class GXDLMSException : Exception
    {
        /// <summary>An error result of a request (3 read/write denied, 4 object undefined, ...).</summary>
        public GXDLMSException(int errorCode) : base("DLMS error " + errorCode + ".")
        {
            ErrorCode = errorCode;
        }

        /// <summary>A refused association.</summary>
        public GXDLMSException(AssociationResult result, string message) : base(message)
        {
            Result = result;
        }

        public int ErrorCode { get; }
        public AssociationResult Result { get; }
    }

    public class GXDLMSClient
    {
        public GXDLMSSettings Settings { get; } = new GXDLMSSettings();

        /// <summary>HDLC-style server address: logical address above the physical one.</summary>
        public static int GetServerAddress(int logicalAddress, int physicalAddress) =>
            logicalAddress < 0x80 && physicalAddress < 0x80 ? (logicalAddress << 7) | physicalAddress : (logicalAddress << 14) | physicalAddress;

        private byte[] Frame(byte command, params object[] fields) =>
            GXFrame.Build(Settings.ClientAddress, Settings.ServerAddress, command, fields);

        /// <summary>
        /// In this stub the password travels as given for every Authentication level. With High
        /// authentication, the library instead sends a challenge here and completes the association
        /// with a later application-association request.
        /// </summary>
        public byte[] AARQRequest() => Frame(GXCommand.Aarq, (byte)Settings.Authentication, Settings.Password);

        /// <summary>
        /// This stub checks only the association result. The library's parser also reads the
        /// meter's negotiated values, such as the PDU size, into Settings.
        /// </summary>
        public void ParseAAREResponse(GXReplyData reply)
        {
            AssociationResult result = reply.Value is AssociationResult r ? r : AssociationResult.PermanentRejected;
            if (result != AssociationResult.Accepted)
                throw new GXDLMSException(result, "Association rejected.");
        }

        public byte[][] Read(GXDLMSObject obj, int attributeIndex) =>
            new[] { Frame(GXCommand.GetRequest, (ushort)obj.ObjectType, GXDLMSObject.LogicalNameToBytes(obj.LogicalName), (sbyte)attributeIndex, null) };

        /// <summary>Buffer rows whose first (clock) column lies in [start, end].</summary>
        public byte[][] ReadRowsByRange(GXDLMSProfileGeneric pg, GXDateTime start, GXDateTime end) =>
            new[] { Frame(GXCommand.GetRequest, (ushort)pg.ObjectType, GXDLMSObject.LogicalNameToBytes(pg.LogicalName), (sbyte)2, new object[] { start, end }) };

        /// <summary>Encodes the object's current attribute value, in the type the meter sent it.</summary>
        public byte[][] Write(GXDLMSObject obj, int attributeIndex)
        {
            object value = obj.GetValue(attributeIndex);
            if (obj is GXDLMSRegister register && attributeIndex == 2 && register.Scaler != 1 && IsNumber(value))
                value = Convert.ToDouble(value) / register.Scaler;
            DataType type = obj.GetDataType(attributeIndex);
            if (type != DataType.None && value != null && !(value is object[]) && !(value is GXTyped))
                value = new GXTyped(type, value);
            return new[] { Frame(GXCommand.SetRequest, (ushort)obj.ObjectType, GXDLMSObject.LogicalNameToBytes(obj.LogicalName), (sbyte)attributeIndex, value) };
        }

        public byte[][] Method(GXDLMSObject obj, int methodIndex, object data) =>
            new[] { Frame(GXCommand.ActionRequest, (ushort)obj.ObjectType, GXDLMSObject.LogicalNameToBytes(obj.LogicalName), (sbyte)methodIndex, data) };

        public byte[] ReleaseRequest() => Frame(GXCommand.Rlrq);

        /// <summary>
        /// Parses the bytes received so far. False while the reply is incomplete; true when it is
        /// complete, with reply.Value set. An error result throws GXDLMSException(errorCode).
        /// </summary>
        public bool GetData(byte[] data, GXReplyData reply)
        {
            // This stub treats each reply as one whole frame. Its GXReplyData has no IsMoreData,
            // so it has no counterpart to a long reply that the library receives in several
            // blocks.
            if (!GXFrame.TryParse(data, data.Length, out GXFrame frame, out int end))
                return false;
            if (frame == null)
                throw new GXDLMSException(-1);
            reply.Value = null;
            switch (frame.Command)
            {
                case GXCommand.Aare:
                    reply.Value = (AssociationResult)Convert.ToInt32(frame.Fields[0]);
                    break;
                case GXCommand.GetResponse:
                case GXCommand.SetResponse:
                case GXCommand.ActionResponse:
                    int result = Convert.ToInt32(frame.Fields[0]);
                    if (result != 0)
                        throw new GXDLMSException(result);
                    if (frame.Command == GXCommand.GetResponse)
                        reply.Value = frame.Fields[1];
                    break;
            }
            return true;
        }

        /// <summary>
        /// Applies a value read from the meter: registers (and profile cells of captured registers)
        /// are scaled by Scaler, an octet string shown as String becomes a string.
        /// </summary>
        public object UpdateValue(GXDLMSObject target, int attributeIndex, object value)
        {
            if (value != null && !(value is object[]))
                target.SetDataType(attributeIndex, GXCodec.GetDataType(value));
            if (target.GetUIDataType(attributeIndex) == DataType.String && value is byte[] bytes)
                value = Encoding.UTF8.GetString(bytes);
            if (target is GXDLMSRegister register && attributeIndex == 2)
                value = Scale(value, register.Scaler);
            else if (target is GXDLMSProfileGeneric pg && attributeIndex == 2 && value is object[] rows)
            {
                double[] scalers = pg.CaptureObjects.Select(x => (x.Key as GXDLMSRegister)?.Scaler ?? 1).ToArray();
                value = rows.Select(x =>
                {
                    object[] row = (object[])((object[])x).Clone();
                    for (int i = 0; i < row.Length && i < scalers.Length; i++)
                        row[i] = Scale(row[i], scalers[i]);
                    return (object)row;
                }).ToArray();
            }
            target.SetValue(attributeIndex, value);
            return value;
        }

        private static bool IsNumber(object value) =>
            value is IConvertible && !(value is string) && !(value is bool) && !(value is Enum) && !(value is GXDateTime);

        private static object Scale(object value, double scaler)
        {
            if (scaler == 1 || !IsNumber(value))
                return value;
            int digits = Math.Max(0, Math.Min(15, -(int)Math.Round(Math.Log10(scaler))));
            return Math.Round(Convert.ToDouble(value) * scaler, digits);
        }
    }
}
