// Stand-in for the DLMS library: the enumerations the project uses.
using System;

namespace Gurux.DLMS.Enums
{
    /// <summary>COSEM interface class ids.</summary>
    public enum ObjectType
    {
        None = 0,
        Data = 1,
        Register = 3,
        ProfileGeneric = 7,
        Clock = 8,
        SpecialDaysTable = 11,
        AssociationLogicalName = 15,
        ActivityCalendar = 20,
        IecHdlcSetup = 23,
        PushSetup = 40,
        DisconnectControl = 70,
        Limiter = 71
    }

    /// <summary>Tag byte in front of every encoded value.</summary>
    public enum DataType : byte
    {
        /// <summary>
        /// Only some tags are defined here, so this stub cannot name others that the DLMS standard
        /// and the library use, such as BitString (4) and Bcd (13).
        /// </summary>
        None = 0,
        Array = 1,
        Structure = 2,
        Boolean = 3,
        Int32 = 5,
        UInt32 = 6,
        OctetString = 9,
        String = 10,
        Int8 = 15,
        Int16 = 16,
        UInt8 = 17,
        UInt16 = 18,
        Int64 = 20,
        UInt64 = 21,
        Enum = 22,
        Float32 = 23,
        Float64 = 24,
        DateTime = 25,
        Date = 26,
        Time = 27
    }

    public enum Authentication
    {
        None = 0,
        Low = 1,
        High = 2
    }

    [Flags]
    public enum DateTimeSkips
    {
        None = 0,
        Year = 0x1,
        Month = 0x2,
        Day = 0x4,
        DayOfWeek = 0x8,
        Hour = 0x10,
        Minute = 0x20,
        Second = 0x40,
        Ms = 0x80,
        Deviation = 0x100,
        Status = 0x200
    }

    public enum AssociationResult
    {
        Accepted = 0,
        PermanentRejected = 1,
        TransientRejected = 2
    }

    public enum ServiceClass
    {
        UnConfirmed = 0,
        Confirmed = 0x40
    }

    public enum Priority
    {
        Normal = 0,
        High = 0x80
    }
}

namespace Gurux.DLMS.Objects.Enums
{
    public enum BaudRate
    {
        Baudrate300 = 0,
        Baudrate600,
        Baudrate1200,
        Baudrate2400,
        Baudrate4800,
        Baudrate9600,
        Baudrate19200,
        Baudrate38400,
        Baudrate57600,
        Baudrate115200
    }

    public enum ControlState
    {
        Disconnected = 0,
        Connected = 1,
        ReadyForReconnection = 2
    }

    public enum ControlMode
    {
        None = 0,
        Mode1,
        Mode2,
        Mode3,
        Mode4,
        Mode5,
        Mode6
    }
}

namespace Gurux.DLMS.ManufacturerSettings
{
    public enum StartProtocolType
    {
        IEC = 1,
        DLMS = 2
    }
}
