using System;
using System.Collections.Generic;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace Connection
{
    /// <summary>
    /// Fixed table of data types for meter values, keyed by OBIS code and attribute index. It holds
    /// no state beyond the read-only table.
    /// </summary>
    public static class ObbezoObjectDataTypes
    {
        /// <summary>
        /// Returns false for any pair not listed, leaving type at its default value. The same OBIS
        /// code can map to different types per attribute, as 0.1.22.0.0.255 does for attributes 2
        /// and 9.
        /// </summary>
        public static bool TryFind(string obis, int attribute, out DataType type)
        {
            // Tuple compares by value, so a freshly built key matches a stored one. The OBIS
            // string must match exactly in its dotted six-group form, and a null code just misses.
            return DictionaryObjects.TryGetValue(new Tuple<string, int>(obis, attribute), out type);
        }

        



        /// <summary>
        /// A duplicate key makes this initializer throw, which fails the whole type on first use.
        /// </summary>
        private static readonly Dictionary<Tuple<string, int>, DataType> DictionaryObjects =
            new Dictionary<Tuple<string, int>, DataType>()
            {
                { new Tuple<string, int>("1.0.0.6.0.255", 2), DataType.UInt32 }, //Maximum power 
                { new Tuple<string, int>("1.0.32.141.0.255", 2), DataType.UInt32 }, //AS

                { new Tuple<string, int>("1.0.12.35.0.255", 2), DataType.UInt32 }, //SLPS
                { new Tuple<string, int>("1.0.12.44.0.255", 2), DataType.UInt32 }, //Instanteneous profile

                { new Tuple<string, int>("1.0.12.31.0.255", 2), DataType.UInt32 }, //SLPD
                { new Tuple<string, int>("1.0.12.43.0.255", 2), DataType.UInt32 }, //Profile generic delta

                { new Tuple<string, int>("1.0.14.35.0.255", 2), DataType.UInt32 }, //LPQS
                { new Tuple<string, int>("1.0.14.44.0.255", 2), DataType.UInt32 }, //Sag_Swell_Load_Profiles

                { new Tuple<string, int>("1.0.14.31.0.255", 2), DataType.UInt32 }, //LPQD
                { new Tuple<string, int>("1.0.14.43.0.255", 2), DataType.UInt32 }, //Sag_Swell_Load_Profiles DIFFERENC

                { new Tuple<string, int>("0.0.96.1.0.255", 2), DataType.OctetString }, //Date Time Sync Status

                { new Tuple<string, int>("1.0.0.8.4.255", 2), DataType.UInt32 }, // global event parameters collection profile


                { new Tuple<string, int>("0.0.22.0.0.255", 2), DataType.Enum }, //Non Volatile profile



                { new Tuple<string, int>("0.1.22.0.0.255", 2), DataType.Enum }, //Volatile  profile
                { new Tuple<string, int>("0.1.22.0.0.255", 9), DataType.UInt16 }, //Volatile  profile csv


                {new Tuple<string, int>("0.0.17.0.0.255", 3), DataType.UInt32}, //Disconnect Control Object
                {new Tuple<string, int>("0.0.17.0.0.255", 4), DataType.UInt32},  //Disconnect Control ObjectControl_State

            {new Tuple<string, int>("0.0.17.0.1.255", 3), DataType.UInt32}, //Disconnect Control Object 2
                {new Tuple<string, int>("0.0.17.0.1.255", 4), DataType.UInt32},  //Disconnect CODtrol ObjectControl_State2

           {new Tuple<string, int>("0.0.17.0.2.255", 4), DataType.UInt32},  //for Temper 1

           {new Tuple<string, int>("0.0.17.0.3.255", 4), DataType.UInt32},  //for Temper 2

        {new Tuple<string, int>("0.0.17.0.5.255", 4), DataType.UInt32},  //for Temper 3
           {new Tuple<string, int>("0.0.17.0.4.255", 4), DataType.UInt32},  //for Temper 4
 {new Tuple<string, int>("1.2.3.4.5.255", 2), DataType.UInt32},  //Pakistan time sync status
            };

    }
}
