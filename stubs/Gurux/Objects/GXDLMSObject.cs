// Stand-in for the DLMS library: the base of all COSEM objects. Attributes are got and set by
// their index in the form they travel on the wire.
using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSObject
    {
        private readonly Dictionary<int, DataType> _dataTypes = new Dictionary<int, DataType>();
        private readonly Dictionary<int, DataType> _uiDataTypes = new Dictionary<int, DataType>();

        public GXDLMSObject()
        {
        }

        protected GXDLMSObject(ObjectType type, string ln)
        {
            ObjectType = type;
            LogicalName = ln;
        }

        public string LogicalName { get; set; }

        public ObjectType ObjectType { get; protected set; }

        /// <summary>Type the attribute has on the wire (recorded on read, used on write).</summary>
        public DataType GetDataType(int index) => _dataTypes.TryGetValue(index, out DataType type) ? type : DataType.None;

        public void SetDataType(int index, DataType type) => _dataTypes[index] = type;

        /// <summary>Type the attribute is shown as (a String octet string becomes a string).</summary>
        public DataType GetUIDataType(int index) => _uiDataTypes.TryGetValue(index, out DataType type) ? type : DataType.None;

        public void SetUIDataType(int index, DataType type) => _uiDataTypes[index] = type;

        /// <summary>Attribute value in its wire form; an unknown attribute throws ArgumentOutOfRangeException.</summary>
        public virtual object GetValue(int index)
        {
            if (index == 1)
                return LogicalNameToBytes(LogicalName);
            // An unknown index throws here. In the Gurux library, GetValue and SetValue take the
            // settings and a ValueEventArgs, and an unsupported attribute is reported through that
            // argument's error code rather than by an exception.
            throw new ArgumentOutOfRangeException(nameof(index));
        }

        /// <summary>Sets an attribute from its wire form.</summary>
        public virtual void SetValue(int index, object value)
        {
            if (index != 1)
                throw new ArgumentOutOfRangeException(nameof(index));
            LogicalName = LogicalNameFromBytes((byte[])value);
        }

        public override string ToString() => ObjectType + " " + LogicalName;

        public static GXDLMSObject Create(ObjectType type, string ln)
        {
            switch (type)
            {
                case ObjectType.Data: return new GXDLMSData(ln);
                case ObjectType.Register: return new GXDLMSRegister(ln);
                case ObjectType.Clock: return new GXDLMSClock(ln);
                case ObjectType.ProfileGeneric: return new GXDLMSProfileGeneric(ln);
                case ObjectType.SpecialDaysTable: return new GXDLMSSpecialDaysTable(ln);
                case ObjectType.AssociationLogicalName: return new GXDLMSAssociationLogicalName(ln);
                case ObjectType.ActivityCalendar: return new GXDLMSActivityCalendar(ln);
                case ObjectType.IecHdlcSetup: return new GXDLMSHdlcSetup(ln);
                case ObjectType.PushSetup: return new GXDLMSPushSetup(ln);
                case ObjectType.DisconnectControl: return new GXDLMSDisconnectControl(ln);
                case ObjectType.Limiter: return new GXDLMSLimiter(ln);
                default: return new GXDLMSObject(type, ln);
            }
        }

        internal static byte[] LogicalNameToBytes(string ln) => ln.Split('.').Select(byte.Parse).ToArray();

        internal static string LogicalNameFromBytes(byte[] ln) => string.Join(".", ln);

        /// <summary>Wire form of an object list entry: class id, logical name, attribute, data index.</summary>
        internal static object[] CaptureToWire(GXDLMSObject obj, GXDLMSCaptureObject capture) =>
            new object[] { (ushort)obj.ObjectType, LogicalNameToBytes(obj.LogicalName), (sbyte)capture.AttributeIndex, (ushort)capture.DataIndex };

        internal static KeyValuePair<GXDLMSObject, GXDLMSCaptureObject> CaptureFromWire(object value)
        {
            object[] item = (object[])value;
            return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(
                Create((ObjectType)Convert.ToInt32(item[0]), LogicalNameFromBytes((byte[])item[1])),
                new GXDLMSCaptureObject(Convert.ToInt32(item[2]), Convert.ToInt32(item[3])));
        }
    }

    public class GXDLMSCaptureObject
    {
        public GXDLMSCaptureObject()
        {
        }

        public GXDLMSCaptureObject(int attributeIndex, int dataIndex)
        {
            AttributeIndex = attributeIndex;
            DataIndex = dataIndex;
        }

        public int AttributeIndex { get; set; }
        public int DataIndex { get; set; }
    }
}

namespace Gurux.DLMS
{
    public class GXKeyValuePair<TKey, TValue>
    {
        public GXKeyValuePair()
        {
        }

        public GXKeyValuePair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
