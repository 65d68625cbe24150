// Stand-in for the DLMS library: Activity calendar (class 20) and Special days table (class 11)
// with their table entries.
using System;
using System.Linq;
using System.Text;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSDayProfileAction
    {
        public GXDLMSDayProfileAction()
        {
        }

        public GXDLMSDayProfileAction(GXTime startTime, string scriptLogicalName, ushort scriptSelector)
        {
            StartTime = startTime;
            ScriptLogicalName = scriptLogicalName;
            ScriptSelector = scriptSelector;
        }

        public GXTime StartTime { get; set; }
        public string ScriptLogicalName { get; set; }
        public ushort ScriptSelector { get; set; }
    }

    public class GXDLMSDayProfile
    {
        public GXDLMSDayProfile()
        {
        }

        public GXDLMSDayProfile(int dayId, GXDLMSDayProfileAction[] schedules)
        {
            DayId = dayId;
            DaySchedules = schedules;
        }

        public int DayId { get; set; }
        public GXDLMSDayProfileAction[] DaySchedules { get; set; }
    }

    public class GXDLMSWeekProfile
    {
        public GXDLMSWeekProfile()
        {
        }

        public GXDLMSWeekProfile(string name, int monday, int tuesday, int wednesday, int thursday, int friday, int saturday, int sunday)
        {
            Name = Encoding.UTF8.GetBytes(name);
            Monday = monday;
            Tuesday = tuesday;
            Wednesday = wednesday;
            Thursday = thursday;
            Friday = friday;
            Saturday = saturday;
            Sunday = sunday;
        }

        public byte[] Name { get; set; }
        public int Monday { get; set; }
        public int Tuesday { get; set; }
        public int Wednesday { get; set; }
        public int Thursday { get; set; }
        public int Friday { get; set; }
        public int Saturday { get; set; }
        public int Sunday { get; set; }
    }

    public class GXDLMSSeasonProfile
    {
        public GXDLMSSeasonProfile()
        {
        }

        public GXDLMSSeasonProfile(string name, GXDateTime start, string weekName)
        {
            Name = Encoding.UTF8.GetBytes(name);
            Start = start;
            WeekName = Encoding.UTF8.GetBytes(weekName);
        }

        public byte[] Name { get; set; }
        public GXDateTime Start { get; set; }
        public byte[] WeekName { get; set; }
    }

    public class GXDLMSActivityCalendar : GXDLMSObject
    {
        public GXDLMSActivityCalendar() : this("0.0.13.0.0.255")
        {
        }

        public GXDLMSActivityCalendar(string ln) : base(ObjectType.ActivityCalendar, ln)
        {
        }

        public string CalendarNameActive { get; set; }
        public GXDLMSSeasonProfile[] SeasonProfileActive { get; set; }
        public GXDLMSWeekProfile[] WeekProfileTableActive { get; set; }
        public GXDLMSDayProfile[] DayProfileTableActive { get; set; }
        public string CalendarNamePassive { get; set; }
        public GXDLMSSeasonProfile[] SeasonProfilePassive { get; set; }
        public GXDLMSWeekProfile[] WeekProfileTablePassive { get; set; }
        public GXDLMSDayProfile[] DayProfileTablePassive { get; set; }
        /// <summary>When the passive calendar becomes active (attribute 10).</summary>
        public GXDateTime Time { get; set; }

        /// <summary>Encoded day profile table, as it travels to the meter.</summary>
        public static byte[] GetDayProfileTable(GXDLMSSettings settings, GXDLMSDayProfile[] table) => GXCodec.Encode(DaysToWire(table));

        public static byte[] GetWeekProfileTable(GXDLMSSettings settings, GXDLMSWeekProfile[] table) => GXCodec.Encode(WeeksToWire(table));

        public static byte[] GetSeasonProfile(GXDLMSSettings settings, GXDLMSSeasonProfile[] table) => GXCodec.Encode(SeasonsToWire(table));

        /// <summary>
        /// This stub's GetValue takes only the attribute index and returns decoded values: names as
        /// UTF-8 byte arrays, tables as nested object arrays and the activation time as a
        /// GXDateTime. The library's GetValue instead takes settings and a ValueEventArgs and
        /// returns structured attributes already encoded as bytes.
        /// </summary>
        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return NameToWire(CalendarNameActive);
                case 3: return SeasonsToWire(SeasonProfileActive);
                case 4: return WeeksToWire(WeekProfileTableActive);
                case 5: return DaysToWire(DayProfileTableActive);
                case 6: return NameToWire(CalendarNamePassive);
                case 7: return SeasonsToWire(SeasonProfilePassive);
                case 8: return WeeksToWire(WeekProfileTablePassive);
                case 9: return DaysToWire(DayProfileTablePassive);
                case 10: return Time;
                default: return base.GetValue(index);
            }
        }

        /// <summary>
        /// Likewise takes the already decoded value and an index, rather than the library's
        /// settings and ValueEventArgs.
        /// </summary>
        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2: CalendarNameActive = NameFromWire(value); break;
                case 3: SeasonProfileActive = SeasonsFromWire(value); break;
                case 4: WeekProfileTableActive = WeeksFromWire(value); break;
                case 5: DayProfileTableActive = DaysFromWire(value); break;
                case 6: CalendarNamePassive = NameFromWire(value); break;
                case 7: SeasonProfilePassive = SeasonsFromWire(value); break;
                case 8: WeekProfileTablePassive = WeeksFromWire(value); break;
                case 9: DayProfileTablePassive = DaysFromWire(value); break;
                case 10: Time = (GXDateTime)value; break;
                default: base.SetValue(index, value); break;
            }
        }

        private static object NameToWire(string name) => name == null ? null : Encoding.UTF8.GetBytes(name);

        private static string NameFromWire(object value) => value is byte[] b ? Encoding.UTF8.GetString(b) : (string)value;

        private static object[] SeasonsToWire(GXDLMSSeasonProfile[] table) =>
            table?.Select(x => (object)new object[] { x.Name, x.Start, x.WeekName }).ToArray();

        private static GXDLMSSeasonProfile[] SeasonsFromWire(object value) =>
            ((object[])value)?.Cast<object[]>().Select(x => new GXDLMSSeasonProfile { Name = (byte[])x[0], Start = (GXDateTime)x[1], WeekName = (byte[])x[2] }).ToArray();

        private static object[] WeeksToWire(GXDLMSWeekProfile[] table) =>
            table?.Select(x => (object)new object[] { x.Name, (byte)x.Monday, (byte)x.Tuesday, (byte)x.Wednesday, (byte)x.Thursday, (byte)x.Friday, (byte)x.Saturday, (byte)x.Sunday }).ToArray();

        private static GXDLMSWeekProfile[] WeeksFromWire(object value) =>
            ((object[])value)?.Cast<object[]>().Select(x => new GXDLMSWeekProfile
            {
                Name = (byte[])x[0],
                Monday = Convert.ToInt32(x[1]),
                Tuesday = Convert.ToInt32(x[2]),
                Wednesday = Convert.ToInt32(x[3]),
                Thursday = Convert.ToInt32(x[4]),
                Friday = Convert.ToInt32(x[5]),
                Saturday = Convert.ToInt32(x[6]),
                Sunday = Convert.ToInt32(x[7])
            }).ToArray();

        private static object[] DaysToWire(GXDLMSDayProfile[] table) =>
            table?.Select(x => (object)new object[]
            {
                (byte)x.DayId,
                x.DaySchedules.Select(a => (object)new object[] { a.StartTime, LogicalNameToBytes(a.ScriptLogicalName), a.ScriptSelector }).ToArray()
            }).ToArray();

        private static GXDLMSDayProfile[] DaysFromWire(object value) =>
            ((object[])value)?.Cast<object[]>().Select(x => new GXDLMSDayProfile(Convert.ToInt32(x[0]),
                ((object[])x[1]).Cast<object[]>().Select(a => new GXDLMSDayProfileAction((GXTime)a[0], LogicalNameFromBytes((byte[])a[1]), Convert.ToUInt16(a[2]))).ToArray())).ToArray();
    }

    public class GXDLMSSpecialDay
    {
        public ushort Index { get; set; }
        public GXDate Date { get; set; }
        public byte DayId { get; set; }
    }

    public class GXDLMSSpecialDaysTable : GXDLMSObject
    {
        public GXDLMSSpecialDaysTable() : this("0.0.11.0.0.255")
        {
        }

        public GXDLMSSpecialDaysTable(string ln) : base(ObjectType.SpecialDaysTable, ln)
        {
        }

        public GXDLMSSpecialDay[] Entries { get; set; }

        /// <summary>Encoded entries, as they travel to the meter.</summary>
        public static byte[] GetEntries(GXDLMSSettings settings, GXDLMSSpecialDay[] entries) => GXCodec.Encode(EntriesToWire(entries));

        public override object GetValue(int index) => index == 2 ? EntriesToWire(Entries) : base.GetValue(index);

        public override void SetValue(int index, object value)
        {
            if (index == 2)
                Entries = ((object[])value)?.Cast<object[]>().Select(x => new GXDLMSSpecialDay
                {
                    Index = Convert.ToUInt16(x[0]),
                    Date = (GXDate)x[1],
                    DayId = Convert.ToByte(x[2])
                }).ToArray();
            else
                base.SetValue(index, value);
        }

        private static object[] EntriesToWire(GXDLMSSpecialDay[] entries) =>
            entries?.Select(x => (object)new object[] { x.Index, x.Date, x.DayId }).ToArray();
    }
}
