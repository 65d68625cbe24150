/*
 * Opens the embedded XML association table for a device, building the resource name from a fixed
 * prefix, the meter type and a firmware suffix; a null or V5 device throws instead.
 */
using System;
using System.IO;
using System.Reflection;

namespace Connection.Helpers
{
    public class Utils
    {
        private const string RES_PATH_TABLES = "Connection.Resources.";

        public static Stream GetAssociationTableStream(ObbezoDlmsDevice device)
        {
            return Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(RES_PATH_TABLES + GetAssociationTableFileName(device) + ".xml");
        }

        private static string GetAssociationTableFileName(ObbezoDlmsDevice device)
        {
            if(device == null)
                throw new Exception("Device not found!");
            if(device.IsV5)
                throw new Exception("Новым типам устройств не требуется таблица ассоциации.");
            var meterTypeName = device.MeterType.ToString();
            // Thresholds are checked from highest down, so firmware 520 gets _501, 450 gets _417,
            // and 300 no suffix.
            if(device.MinorFwVersion >= 501)
                return meterTypeName + "_501";

            if(device.MinorFwVersion >= 417)
                return meterTypeName + "_417";

            return meterTypeName;
        }
    }
}
