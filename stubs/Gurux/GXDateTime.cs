// Stand-in for the DLMS library: date-time values as they travel to and from the meter.
using System;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS
{
    /// <summary>A date and time with the fields the meter may skip.</summary>
    public class GXDateTime : IConvertible
    {
        public GXDateTime()
        {
        }

        public GXDateTime(DateTime value)
        {
            Value = ToOffset(value);
        }

        public GXDateTime(DateTimeOffset value)
        {
            Value = value;
        }

        public DateTimeOffset Value { get; set; }

        public DateTimeSkips Skip { get; set; }

        // A date near DateTime.MinValue cannot take a positive local offset; it keeps offset zero.
        internal static DateTimeOffset ToOffset(DateTime value)
        {
            try
            {
                return new DateTimeOffset(value);
            }
            catch (ArgumentOutOfRangeException)
            {
                return new DateTimeOffset(value.Ticks, TimeSpan.Zero);
            }
        }

        public static implicit operator DateTime(GXDateTime value) => value.Value.DateTime;

        public override string ToString() => Value.DateTime.ToString();

        #region IConvertible: a DataTable column of type DateTime takes the value through ToDateTime

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => Value.DateTime;
        string IConvertible.ToString(IFormatProvider provider) => ToString();
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DateTime))
                return Value.DateTime;
            if (conversionType == typeof(string))
                return ToString();
            if (conversionType.IsInstanceOfType(this))
                return this;
            throw new InvalidCastException();
        }
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new InvalidCastException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new InvalidCastException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new InvalidCastException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new InvalidCastException();
        double IConvertible.ToDouble(IFormatProvider provider) => throw new InvalidCastException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new InvalidCastException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new InvalidCastException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new InvalidCastException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new InvalidCastException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new InvalidCastException();
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new InvalidCastException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new InvalidCastException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new InvalidCastException();

        #endregion
    }

    /// <summary>A time of day; the date part is the first day of year 1.</summary>
    public class GXTime : GXDateTime
    {
        public GXTime()
        {
        }

        /// <summary>
        /// Here the date part is moved to the first day of year 1 and Skip is left unset, whereas
        /// the library's GXTime marks the date fields as skipped in Skip.
        /// </summary>
        public GXTime(DateTime value) : base(DateTime.MinValue + value.TimeOfDay)
        {
        }

        public GXTime(int hour, int minute, int second, int millisecond)
            : base(new DateTime(1, 1, 1, hour, minute, second, millisecond))
        {
        }

        public override string ToString() => Value.DateTime.ToLongTimeString();
    }

    /// <summary>A date without time of day.</summary>
    public class GXDate : GXDateTime
    {
        public GXDate()
        {
        }

        /// <summary>
        /// Skip is left unset here, while the library's GXDate marks the time-of-day fields as
        /// skipped.
        /// </summary>
        public GXDate(DateTime value) : base(value.Date)
        {
        }

        public override string ToString() => Value.DateTime.ToShortDateString();
    }
}
