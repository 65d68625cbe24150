using System.Globalization;
using System.Resources;

namespace Connection.Localizations
{
    /// <summary>
    /// Texts of the device errors. Every lookup passes the culture set through CultureCode;
    /// until it is set, the thread UI culture is used.
    /// </summary>
    public static class Localization
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("Connection.Localizations.Resources", typeof(Localization).Assembly);
        private static CultureInfo _cultureInfo;
        private static string _cultureCode;

        /// <summary>
        /// An unknown code throws CultureNotFoundException and null throws ArgumentNullException.
        /// </summary>
        public static string CultureCode
        {
            get { return _cultureCode; }
            set
            {
                _cultureInfo = CultureInfo.GetCultureInfo(value);
                _cultureCode = value;
            }
        }

        /// <summary>
        /// A missing key returns the key itself.
        /// </summary>
        public static string GetLocalizedString(string key)
        {
            return TryGetLocalizedString(key, out string value) ? value : key;
        }

        /// <summary>
        /// Returns false for a null or missing key, so any message can be tried as a key.
        /// </summary>
        public static bool TryGetLocalizedString(string key, out string value)
        {
            value = string.IsNullOrEmpty(key) ? null : ResourceManager.GetString(key, _cultureInfo);
            return value != null;
        }
    }
}
