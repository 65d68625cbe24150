// Stand-in for the DLMS library: Limiter (71), Push setup (40), IEC HDLC setup (23),
// Disconnect control (70) and Association LN (15).
using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSLimiter : GXDLMSObject
    {
        public GXDLMSLimiter() : this(null)
        {
        }

        public GXDLMSLimiter(string ln) : base(ObjectType.Limiter, ln)
        {
        }

        public object ThresholdActive { get; set; }
        public object ThresholdNormal { get; set; }
        public object ThresholdEmergency { get; set; }
        public uint MinOverThresholdDuration { get; set; }
        public uint MinUnderThresholdDuration { get; set; }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 3: return ThresholdActive;
                case 4: return ThresholdNormal;
                case 5: return ThresholdEmergency;
                case 6: return MinOverThresholdDuration;
                case 7: return MinUnderThresholdDuration;
                // This Limiter lacks attribute 2, the monitored value, and attributes 8 to 11
                // (emergency profile, emergency profile group list, emergency profile active and
                // actions), so those indexes throw.
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 3: ThresholdActive = value; break;
                case 4: ThresholdNormal = value; break;
                case 5: ThresholdEmergency = value; break;
                case 6: MinOverThresholdDuration = Convert.ToUInt32(value); break;
                case 7: MinUnderThresholdDuration = Convert.ToUInt32(value); break;
                default: base.SetValue(index, value); break;
            }
        }
    }

    public class GXDLMSPushSetup : GXDLMSObject
    {
        public GXDLMSPushSetup() : this(null)
        {
        }

        public GXDLMSPushSetup(string ln) : base(ObjectType.PushSetup, ln)
        {
        }

        public List<KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> PushObjectList { get; set; } = new List<KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>();
        public ushort RandomisationStartInterval { get; set; }
        public byte NumberOfRetries { get; set; }
        public ushort RepetitionDelay { get; set; }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return PushObjectList.Select(x => (object)CaptureToWire(x.Key, x.Value)).ToArray();
                case 5: return RandomisationStartInterval;
                case 6: return NumberOfRetries;
                case 7: return RepetitionDelay;
                // Attributes 3 and 4 of push setup, the send destination and method and the
                // communication window, are not kept here and throw.
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2: PushObjectList = ((object[])value ?? new object[0]).Select(CaptureFromWire).ToList(); break;
                case 5: RandomisationStartInterval = Convert.ToUInt16(value); break;
                case 6: NumberOfRetries = Convert.ToByte(value); break;
                case 7: RepetitionDelay = Convert.ToUInt16(value); break;
                default: base.SetValue(index, value); break;
            }
        }
    }

    public class GXDLMSHdlcSetup : GXDLMSObject
    {
        public GXDLMSHdlcSetup() : this(null)
        {
        }

        public GXDLMSHdlcSetup(string ln) : base(ObjectType.IecHdlcSetup, ln)
        {
        }

        public BaudRate CommunicationSpeed { get; set; } = BaudRate.Baudrate9600;
        public int DeviceAddress { get; set; }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return CommunicationSpeed;
                case 9: return new GXTyped(DataType.UInt16, DeviceAddress);
                // Of the HDLC setup attributes, only the communication speed and device address
                // are kept. Attributes 3 to 8 (window sizes, maximum information field lengths,
                // and the inter-octet and inactivity timeouts) throw here.
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2: CommunicationSpeed = (BaudRate)Convert.ToInt32(value); break;
                case 9: DeviceAddress = Convert.ToInt32(value); break;
                default: base.SetValue(index, value); break;
            }
        }
    }

    public class GXDLMSDisconnectControl : GXDLMSObject
    {
        public GXDLMSDisconnectControl() : this(null)
        {
        }

        public GXDLMSDisconnectControl(string ln) : base(ObjectType.DisconnectControl, ln)
        {
        }

        public bool OutputState { get; set; }
        public ControlState ControlState { get; set; }
        public ControlMode ControlMode { get; set; }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return OutputState;
                case 3: return ControlState;
                case 4: return ControlMode;
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2: OutputState = Convert.ToBoolean(value); break;
                case 3: ControlState = (ControlState)Convert.ToInt32(value); break;
                case 4: ControlMode = (ControlMode)Convert.ToInt32(value); break;
                default: base.SetValue(index, value); break;
            }
        }
    }

    public class GXDLMSAssociationLogicalName : GXDLMSObject
    {
        public GXDLMSAssociationLogicalName() : this("0.0.40.0.0.255")
        {
        }

        public GXDLMSAssociationLogicalName(string ln) : base(ObjectType.AssociationLogicalName, ln)
        {
        }

        /// <summary>The association's password (attribute 7); a meter lets it be written, never read.</summary>
        public byte[] Secret { get; set; }

        public override object GetValue(int index) => index == 7 ? Secret : base.GetValue(index);

        public override void SetValue(int index, object value)
        {
            if (index == 7)
                Secret = (byte[])value;
            else
                base.SetValue(index, value);
        }
    }
}
