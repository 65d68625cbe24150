// Stand-in for the DLMS library: the value codec. Every value travels as a DataType tag byte and
// its content, so the reader gets back the same runtime type (uint, byte[], GXDateTime, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS
{
    /// <summary>A value that must travel with a given tag (an enum byte, a uint16 address...).</summary>
    internal sealed class GXTyped
    {
        public GXTyped(DataType type, object value)
        {
            Type = type;
            Value = value;
        }

        public DataType Type { get; }
        public object Value { get; }
    }

    internal static class GXCodec
    {
        public static DataType GetDataType(object value)
        {
            switch (value)
            {
                case null: return DataType.None;
                case GXTyped t: return t.Type;
                case Enum _: return DataType.Enum;
                case bool _: return DataType.Boolean;
                case sbyte _: return DataType.Int8;
                case byte _: return DataType.UInt8;
                case short _: return DataType.Int16;
                case ushort _: return DataType.UInt16;
                case int _: return DataType.Int32;
                case uint _: return DataType.UInt32;
                case long _: return DataType.Int64;
                case ulong _: return DataType.UInt64;
                case float _: return DataType.Float32;
                case double _: return DataType.Float64;
                case string _: return DataType.String;
                case byte[] _: return DataType.OctetString;
                case GXTime _: return DataType.Time;
                case GXDate _: return DataType.Date;
                case GXDateTime _: return DataType.DateTime;
                // Here any list goes out under the Array tag and never under Structure. DLMS sends
                // composite values such as a register's scaler-unit pair as structures (tag 2).
                case IList _: return DataType.Array;
                default: throw new ArgumentException("Value of type " + value.GetType() + " cannot be encoded.");
            }
        }

        /// <summary>Converts a value to the runtime type that stands for a tag.</summary>
        public static object ChangeType(object value, DataType type)
        {
            if (value == null || type == DataType.None || GetDataType(value) == type)
                return value;
            switch (type)
            {
                case DataType.OctetString:
                    return value is string s ? Encoding.UTF8.GetBytes(s) : value;
                case DataType.String:
                    return value is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(value);
                case DataType.Boolean: return Convert.ToBoolean(value);
                case DataType.Int8: return Convert.ToSByte(value);
                case DataType.UInt8:
                case DataType.Enum: return Convert.ToByte(value);
                case DataType.Int16: return Convert.ToInt16(value);
                case DataType.UInt16: return Convert.ToUInt16(value);
                case DataType.Int32: return Convert.ToInt32(value);
                case DataType.UInt32: return Convert.ToUInt32(value);
                case DataType.Int64: return Convert.ToInt64(value);
                case DataType.UInt64: return Convert.ToUInt64(value);
                case DataType.Float32: return Convert.ToSingle(value);
                case DataType.Float64: return Convert.ToDouble(value);
                default: return value;
            }
        }

        public static byte[] Encode(object value)
        {
            List<byte> buff = new List<byte>();
            Write(buff, value);
            return buff.ToArray();
        }

        public static void Write(List<byte> buff, object value)
        {
            DataType type = GetDataType(value);
            if (value is GXTyped typed)
                value = ChangeType(typed.Value, type);
            buff.Add((byte)type);
            switch (type)
            {
                case DataType.None:
                    break;
                case DataType.Array:
                case DataType.Structure:
                    IList list = (IList)value;
                    WriteLength(buff, list.Count);
                    foreach (object item in list)
                        Write(buff, item);
                    break;
                case DataType.Boolean:
                    buff.Add((byte)((bool)value ? 1 : 0));
                    break;
                case DataType.Int8:
                case DataType.UInt8:
                case DataType.Enum:
                    buff.Add(value is sbyte sb ? (byte)sb : Convert.ToByte(value));
                    break;
                case DataType.Int16:
                case DataType.UInt16:
                    WriteNumber(buff, Convert.ToUInt64(value is short sh ? (ushort)sh : value), 2);
                    break;
                case DataType.Int32:
                case DataType.UInt32:
                    WriteNumber(buff, value is int i ? (uint)i : (uint)value, 4);
                    break;
                case DataType.Int64:
                    WriteNumber(buff, (ulong)(long)value, 8);
                    break;
                case DataType.UInt64:
                    WriteNumber(buff, (ulong)value, 8);
                    break;
                case DataType.Float32:
                    WriteNumber(buff, BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0), 4);
                    break;
                case DataType.Float64:
                    WriteNumber(buff, (ulong)BitConverter.DoubleToInt64Bits((double)value), 8);
                    break;
                case DataType.OctetString:
                case DataType.String:
                    byte[] bytes = value as byte[] ?? Encoding.UTF8.GetBytes((string)value);
                    WriteLength(buff, bytes.Length);
                    buff.AddRange(bytes);
                    break;
                // Dates and times carry the length byte of the octet string they are on a meter's line,
                // so that encoded sizes are those of the line (date-time 12, date 5, time 4 bytes).
                case DataType.DateTime:
                    // In a standard DLMS date-time, the 12 bytes are year (2), month, day,
                    // weekday, hour, minute, second, hundredths, deviation (2) and clock status.
                    // This stub fills them with the tick count, the UTC offset in minutes and the
                    // skip flags, so only this codec's Read decodes them.
                    GXDateTime dt = (GXDateTime)value;
                    buff.Add(12);
                    WriteNumber(buff, (ulong)dt.Value.DateTime.Ticks, 8);
                    WriteNumber(buff, (ushort)(short)dt.Value.Offset.TotalMinutes, 2);
                    WriteNumber(buff, (ushort)dt.Skip, 2);
                    break;
                case DataType.Date:
                    DateTime d = ((GXDateTime)value).Value.DateTime;
                    buff.Add(5);
                    WriteNumber(buff, (ulong)d.Year, 2);
                    buff.Add((byte)d.Month);
                    buff.Add((byte)d.Day);
                    buff.Add((byte)(d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek));
                    break;
                case DataType.Time:
                    DateTime t = ((GXDateTime)value).Value.DateTime;
                    buff.Add(4);
                    buff.Add((byte)t.Hour);
                    buff.Add((byte)t.Minute);
                    buff.Add((byte)t.Second);
                    buff.Add((byte)(t.Millisecond / 10));
                    break;
            }
        }

        public static object Read(byte[] buff, ref int pos)
        {
            DataType type = (DataType)buff[pos++];
            switch (type)
            {
                case DataType.None:
                    return null;
                case DataType.Array:
                case DataType.Structure:
                    object[] items = new object[ReadLength(buff, ref pos)];
                    for (int i = 0; i < items.Length; i++)
                        items[i] = Read(buff, ref pos);
                    return items;
                case DataType.Boolean: return buff[pos++] != 0;
                case DataType.Int8: return (sbyte)buff[pos++];
                case DataType.UInt8:
                case DataType.Enum: return buff[pos++];
                case DataType.Int16: return (short)ReadNumber(buff, ref pos, 2);
                case DataType.UInt16: return (ushort)ReadNumber(buff, ref pos, 2);
                case DataType.Int32: return (int)ReadNumber(buff, ref pos, 4);
                case DataType.UInt32: return (uint)ReadNumber(buff, ref pos, 4);
                case DataType.Int64: return (long)ReadNumber(buff, ref pos, 8);
                case DataType.UInt64: return ReadNumber(buff, ref pos, 8);
                case DataType.Float32: return BitConverter.ToSingle(BitConverter.GetBytes((uint)ReadNumber(buff, ref pos, 4)), 0);
                case DataType.Float64: return BitConverter.Int64BitsToDouble((long)ReadNumber(buff, ref pos, 8));
                case DataType.OctetString:
                case DataType.String:
                    int length = ReadLength(buff, ref pos);
                    byte[] bytes = new byte[length];
                    Array.Copy(buff, pos, bytes, 0, length);
                    pos += length;
                    return type == DataType.String ? (object)Encoding.UTF8.GetString(bytes) : bytes;
                case DataType.DateTime:
                    pos++;
                    long ticks = (long)ReadNumber(buff, ref pos, 8);
                    short offset = (short)ReadNumber(buff, ref pos, 2);
                    DateTimeSkips skip = (DateTimeSkips)ReadNumber(buff, ref pos, 2);
                    return new GXDateTime(new DateTimeOffset(ticks, TimeSpan.FromMinutes(offset))) { Skip = skip };
                case DataType.Date:
                    pos++;
                    int year = (int)ReadNumber(buff, ref pos, 2);
                    int month = buff[pos++];
                    int day = buff[pos++];
                    pos++;
                    return new GXDate(new DateTime(year, month, day));
                case DataType.Time:
                    GXTime time = new GXTime(buff[pos + 1], buff[pos + 2], buff[pos + 3], buff[pos + 4] * 10);
                    pos += 5;
                    return time;
                default:
                    throw new ArgumentException("Unknown data type " + (byte)type + ".");
            }
        }

        private static void WriteNumber(List<byte> buff, ulong value, int size)
        {
            for (int i = size - 1; i >= 0; i--)
                buff.Add((byte)(value >> (8 * i)));
        }

        private static ulong ReadNumber(byte[] buff, ref int pos, int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++)
                value = (value << 8) | buff[pos++];
            return value;
        }

        // Lengths below 0x80 take one byte, others 0x84 and four bytes.
        private static void WriteLength(List<byte> buff, int length)
        {
            if (length < 0x80)
                buff.Add((byte)length);
            else
            {
                buff.Add(0x84);
                WriteNumber(buff, (ulong)length, 4);
            }
        }

        private static int ReadLength(byte[] buff, ref int pos)
        {
            byte first = buff[pos++];
            return first < 0x80 ? first : (int)ReadNumber(buff, ref pos, first & 0x7F);
        }
    }
}
