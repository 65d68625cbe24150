// Stand-in for the DLMS library: Data (class 1), Register (class 3) and Clock (class 8).
using System;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSData : GXDLMSObject
    {
        public GXDLMSData() : this(null)
        {
        }

        public GXDLMSData(string ln) : base(ObjectType.Data, ln)
        {
        }

        public object Value { get; set; }

        public override object GetValue(int index) => index == 2 ? Value : base.GetValue(index);

        public override void SetValue(int index, object value)
        {
            if (index == 2)
                Value = value;
            else
                base.SetValue(index, value);
        }
    }

    /// <summary>
    /// Value holds what the attribute says; the client scales a raw wire value by Scaler
    /// (10^exponent) when it applies it and un-scales it when it writes.
    /// </summary>
    public class GXDLMSRegister : GXDLMSObject
    {
        public GXDLMSRegister() : this(null)
        {
        }

        public GXDLMSRegister(string ln) : base(ObjectType.Register, ln)
        {
        }

        public object Value { get; set; }

        public double Scaler { get; set; } = 1;

        public int Unit { get; set; }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return Value;
                case 3: return new object[] { (sbyte)Math.Round(Math.Log10(Scaler)), new GXTyped(DataType.Enum, Unit) };
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2:
                    Value = value;
                    break;
                case 3:
                    object[] scalerUnit = (object[])value;
                    Scaler = Math.Pow(10, Convert.ToInt32(scalerUnit[0]));
                    Unit = Convert.ToInt32(scalerUnit[1]);
                    break;
                default:
                    base.SetValue(index, value);
                    break;
            }
        }
    }

    public class GXDLMSClock : GXDLMSObject
    {
        public GXDLMSClock() : this("0.0.1.0.0.255")
        {
        }

        public GXDLMSClock(string ln) : base(ObjectType.Clock, ln)
        {
        }

        public GXDateTime Time { get; set; }

        /// <summary>
        /// Only attributes 1 and 2 of the clock are kept here, and any other index throws. A COSEM
        /// clock also has attributes for time zone, status, daylight-saving begin, end and
        /// deviation, daylight-saving enabled, and clock base.
        /// </summary>
        public override object GetValue(int index) => index == 2 ? Time : base.GetValue(index);

        public override void SetValue(int index, object value)
        {
            if (index == 2)
                Time = (GXDateTime)value;
            else
                base.SetValue(index, value);
        }
    }
}
