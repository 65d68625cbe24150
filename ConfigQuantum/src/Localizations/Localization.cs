/*
 * Resolves string keys, enum members and device event codes to text from compiled resource sets.
 * General text comes from a main set, event text from one set per event log type, and indicator
 * text from a separate set. Every lookup passes the culture chosen through CultureCode, which is
 * static state shared by all callers. Until CultureCode is first assigned, that culture is null,
 * so resource lookups use the thread's current UI culture. A missing entry yields a readable
 * fallback instead of null, while a null key gives null and an absent event code gives an empty
 * string. EnumValue wraps an enum so that anything showing it through ToString gets localized
 * text, and ListLocalizedEnumValues fills a list with such wrappers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Threading;
using System.Resources;
using ConfigQuantum.Localizations.Resources.Main;
using ConfigQuantum.Localizations.Resources.Events.AccessControl;
using ConfigQuantum.Localizations.Resources.Events.Current;
using ConfigQuantum.Localizations.Resources.Events.DataCorrection;
using ConfigQuantum.Localizations.Resources.Events.ExternalInfluences;
using ConfigQuantum.Localizations.Resources.Events.LoadRelayBlockerControl;
using ConfigQuantum.Localizations.Resources.Events.NetworkQualityParameters;
using ConfigQuantum.Localizations.Resources.Events.PowerControl;
using ConfigQuantum.Localizations.Resources.Events.PowerOnOff;
using ConfigQuantum.Localizations.Resources.Events.SelfDiagnosis;
using ConfigQuantum.Localizations.Resources.Events.Tangent;
using ConfigQuantum.Localizations.Resources.Events.Voltage;
using ConfigQuantum.Localizations.Resources.Indicators;

namespace ConfigQuantum.Localizations
{
    /// <summary>
    /// Looks up the display text again on every ToString call, so the text follows whatever culture
    /// is current when it is shown, not the culture when the wrapper was made.
    /// </summary>
    public class EnumValue
    {
        public Enum Value { get; set; }

        public EnumValue(Enum value)
        {
            Value = value;
        }

        public override string ToString()
        {
            // A null Value makes this throw, because the lookup builds its key from the value's
            // runtime type.
            return Localization.GetLocalizedString(Value);
        }

    }
    public class Localization            
    {
        #region Resources

        /// <summary>
        /// These are keys for GetLocalizedString(string). Nothing here checks that a resource entry
        /// exists, so a key with no entry is displayed as the key text itself.
        /// </summary>
        public const string RES_STR_OK = "Common_OK";
        public const string RES_STR_CANCEL = "Common_Cancel";
        public const string RES_STR_NO = "Common_No";
        public const string RES_STR_YES = "Common_Yes";
        public const string RES_STR_CLOSE = "Common_Close";
        public const string RES_STR_ERROR = "Common_Error";
        public const string RES_STR_FILE_SAVE_DONE = "Common_FileSaveDone";
        public const string RES_STR_FILE_SAVE_ERROR = "Common_FileSaveError";
        public const string RES_STR_FILE_OPEN_ERROR = "Common_FileOpenError";
        public const string RES_STR_FILES = "Common_Files";
        public const string RES_STR_CAPTION = "Common_Caption";
        public const string RES_STR_TARIFF1 = "Common_Tariff1";
        public const string RES_STR_TARIFF2 = "Common_Tariff2";
        public const string RES_STR_TARIFF3 = "Common_Tariff3";
        public const string RES_STR_TARIFF4 = "Common_Tariff4";
        public const string RES_STR_TARIFF5 = "Common_Tariff5";
        public const string RES_STR_TARIFF6 = "Common_Tariff6";
        public const string RES_STR_TARIFF7 = "Common_Tariff7";
        public const string RES_STR_TARIFF8 = "Common_Tariff8";
        public const string RES_STR_TARIFF_SUM = "Common_TariffSum";
        public const string RES_STR_PHASE_A = "Common_PhaseA";
        public const string RES_STR_PHASE_B = "Common_PhaseB";
        public const string RES_STR_PHASE_C = "Common_PhaseC";
        public const string RES_STR_DATETIME = "Common_DateAndTime";
        public const string RES_STR_DATE = "Common_Date";
        public const string RES_STR_SERIAL_NUMBER = "Common_SerialNumber";
        public const string RES_STR_BEGIN = "Common_Begin";
        public const string RES_STR_END = "Common_End";

        public const string RES_STR_ALL = "Common_All";
        public const string RES_STR_REQUEST_PERIOD = "Common_RequestPeriod";
        public const string RES_STR_EVENT_DESCRIPTION = "Common_EventDescription";
        public const string RES_STR_METER_WORK_TIME = "Common_MeterWorkTime";
        public const string RES_STR_ENERGY = "Common_Energy";
        public const string RES_STR_POWER = "Common_Power";

        public const string RES_STR_SHORT_MINUTE = "Common_ShortMinute";
        public const string RES_STR_SHORT_SECOND = "Common_ShortSecond";
        public const string RES_STR_SHORTEST_SECOND = "Common_ShortestSecond";

        public const string RES_STR_ENABLED = "Common_Enabled";

        public const string RES_STR_METER_TIME = "Common_MeterTime";
        public const string RES_STR_LOCAL_TIME = "Common_LocalTime";
        public const string RES_STR_INTERVAL = "Common_Interval";
        public const string RES_STR_ACTIVE_ENERGY = "Common_ActiveEnergy";
        public const string RES_STR_ACTIVE_ENERGY_FORWARD = "Common_ActiveEnergyForward";
        public const string RES_STR_ACTIVE_ENERGY_REVERSE = "Common_ActiveEnergyReverse";
        public const string RES_STR_REACTIVE_ENERGY = "Common_ReactiveEnergy";
        public const string RES_STR_REACTIVE_ENERGY_FORWARD = "Common_ReactiveEnergyForward";
        public const string RES_STR_REACTIVE_ENERGY_REVERSE = "Common_ReactiveEnergyReverse";
        public const string RES_STR_WATT = "Common_Watt";
        public const string RES_STR_AMP = "Common_Amp";
        public const string RES_STR_VOLT = "Common_Volt";
        public const string RES_STR_MILLI_AMP = "Common_MilliAmp";
        public const string RES_STR_CELSIUS = "Common_Celsius";
        public const string RES_STR_PROCENT = "Common_Procent";
        public const string RES_STR_VAR = "Common_Var";
        public const string RES_STR_WATT_HOUR = "Common_WattHour";
        public const string RES_STR_VAR_HOUR = "Common_VarHour";
        public const string RES_STR_KILO = "Common_Kilo";
        public const string RES_STR_MEGA = "Common_Mega";

        public const string RES_STR_SETTINGS_VIEW = "Common_SettingsView";
        public const string RES_STR_ON = "Common_On";
        public const string RES_STR_COPY = "Common_Copy";
        public const string RES_STR_CLEAR = "Common_Clear";
        public const string RES_STR_COUNT = "Common_Count";
        public const string RES_STR_RESET = "Common_Reset";

        public const string RES_STR_NO_CHANGES_ERROR = "Common_NoChangesError";

        public const string RES_STR_ACTIVE_POWER = "Common_ActivePower";
        public const string RES_STR_APPARENT_POWER = "Common_ApparentPower";
        public const string RES_STR_REACTIVE_POWER = "Common_ReactivePower";
        public const string RES_STR_VOLTAGE = "Common_Voltage";
        public const string RES_STR_CURRENT = "Common_Current";
        public const string RES_STR_CURRENT_AMP = "Common_CurrentAmp";
        public const string RES_STR_CURRENT_NEUTRAL = "Common_CurrentNeutral";
        public const string RES_STR_FREQUENCY = "Common_Frequency";
        public const string RES_STR_POWER_FACTOR = "Common_PowerFactor";
        public const string RES_STR_VECTORS_SCALE = "Common_VectorsScale";

        public const string RES_STR_DURABILITY = "Common_Durability";
        public const string RES_STR_RECOMEND_TO_RESET_PROFILE = "Common_RecomendToResetProfile";

        #endregion

        #region Methods

        #region Static methods

        /// <summary>
        /// Handlers receive the new culture name, for example "en-US", after the culture fields
        /// have already been updated.
        /// </summary>
        public delegate void LanguageChangedHandler(string newCultureCode);

        public static event LanguageChangedHandler OnLanguageChanged;

        /// <summary>
        /// _cultureInfo is passed to every resource lookup and stays null until CultureCode is
        /// first assigned. _cultureCode holds the name that _cultureInfo was built from.
        /// </summary>
        private static CultureInfo _cultureInfo;
        private static string _cultureCode;

        public static string CultureCode
        {
            get { return _cultureCode; }
            set
            {
                // Assigning the same name again does nothing: no culture rebuild and no event. The
                // comparison is ordinal and case-sensitive, so assigning "en-us" after "en-US"
                // counts as a change and raises the event.
                if (!Equals(_cultureCode, value))
                {
                    _cultureCode = value;
                    // GetCultureInfo throws ArgumentNullException for null and
                    // CultureNotFoundException for an unrecognized name.
                    _cultureInfo = CultureInfo.GetCultureInfo(_cultureCode);
                    // Only the calling thread's formatting culture changes, and CurrentUICulture
                    // and other threads are left as they were. The lookups here do not depend on
                    // either, because they pass _cultureInfo explicitly.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(_cultureCode);
                    // Subscribers run after both fields and the thread culture are updated, so
                    // reading CultureCode inside a handler gives the new name.
                    if (OnLanguageChanged != null)
                        OnLanguageChanged(_cultureCode);
                }
            }
        }

     

        /// <summary>
        /// Formats the code with format and uses that text as the key in the resource set chosen by
        /// eventLogType. For code 5 and format "D3" the key is "005"; if there is no entry, the
        /// result is the plain decimal "5", not the formatted key. A null code returns an empty
        /// string without selecting any resource set, so an unsupported log type only throws when a
        /// code is present.
        /// </summary>
        public static string GetLocalizedEventString(uint? eventCode, Enums.EventLogEnum eventLogType, string format)
        {
            return eventCode.HasValue ?
                GetEventsResourceManager(eventLogType).GetString(eventCode.Value.ToString(format), _cultureInfo) ?? eventCode.ToString() : string.Empty;
        }

        /// <summary>
        /// Indicator names resolve against their own resource set. A null name gives null, and a
        /// name with no entry is returned unchanged.
        /// </summary>
        public static string GetLocalizedIndicationString(string sResourceName)
        {
            return sResourceName == null ? null :
                ConfigQuantum.Localizations.Resources.Indicators.Resources.ResourceManager.GetString(sResourceName, _cultureInfo) ?? sResourceName;
        }


        /// <summary>
        /// Bit-mask events have a separate text for each value of start: the key appends _1 when
        /// start is true and _0 otherwise. For example, code 12 with format "D" and start true
        /// looks up "12_1". Null handling matches GetLocalizedEventString, and the fallback is the
        /// plain code without the suffix.
        /// </summary>
        public static string GetLocalizedBitMaskEventString(uint? eventCode, bool start,
            Enums.EventLogEnum eventLogType, string format)
        {
            return eventCode.HasValue ?
                GetEventsResourceManager(eventLogType).GetString(string.Format("{0}_{1}", eventCode.Value.ToString(format), start ? 1 : 0), _cultureInfo)
                ?? eventCode.ToString() : string.Empty;
        }

        /// <summary>
        /// Отыскивает локализацию для указанной строки.
        /// </summary>
        public static string GetLocalizedString(string sResourceName)
        {
            // A non-null key with no entry comes back as the key itself, and a null key passes
            // through as null.
            return sResourceName == null ? null :
                ConfigQuantum.Localizations.Resources.Main.Resources.ResourceManager.GetString(sResourceName, _cultureInfo) ?? sResourceName;
        }

        /// <summary>
        /// The key is the enum's type name, an underscore and the value's text, so member Bar of an
        /// enum Foo looks up "Foo_Bar". With no entry, the member name is returned. A value that
        /// matches no named member formats as its number, and a null item throws before any lookup.
        /// </summary>
        public static string GetLocalizedString(Enum item)
        {
            return ConfigQuantum.Localizations.Resources.Main.Resources.ResourceManager.GetString
                (item.GetType().Name + "_" + item, _cultureInfo) ?? item.ToString();
        }

        

        /// <summary>
        /// Осуществляет заполнение указанной коллекции локализованными значениями Enum'а.
        /// </summary>
        /// <param name="type">Перечисление, которое будем добавлять в коллекцию.</param>
        /// <param name="items"></param>
        /// <param name="skipObjects"></param>
        public static void ListLocalizedEnumValues(IList items, Type type, Enum[] skipObjects = null)
        {
            // The list is cleared before the type check, so passing a non-enum type leaves the
            // list empty rather than unchanged.
            items.Clear();
            if (!type.IsEnum) return;
            // Skip entries match through Equals on the boxed values, so a value is skipped only
            // when a skip entry has the same enum type and value. A null array skips nothing.
            List<Enum> skipObjList = skipObjects == null ? null : new List<Enum>(skipObjects);

            // Values come in Enum.GetValues order, which is sorted by the underlying value, not by
            // declaration order.
            foreach (object value in Enum.GetValues(type))
            {
                if (skipObjList != null && skipObjList.Contains((Enum)value))
                    continue;
                // The list holds wrappers, not the enum values themselves, so code reading it gets
                // EnumValue objects and must read Value to recover the member.
                items.Add(new EnumValue((Enum)value));
                
            }
        }

        #endregion

        #region Private methods

       

        /// <summary>
        /// Each of the eleven listed event log types has its own resource set, so the same code can
        /// resolve to different text depending on the log type. Any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ResourceManager GetEventsResourceManager(Enums.EventLogEnum eventLogType)
        {
            switch (eventLogType)
            {
                case Enums.EventLogEnum.AccessControl:
                    return ConfigQuantum.Localizations.Resources.Events.AccessControl.Resources.ResourceManager;
                case Enums.EventLogEnum.Current:
                    return ConfigQuantum.Localizations.Resources.Events.Current.Resources.ResourceManager;
                case Enums.EventLogEnum.DataCorrection:
                    return ConfigQuantum.Localizations.Resources.Events.DataCorrection.Resources.ResourceManager;
                case Enums.EventLogEnum.ExternalInfluences:
                    return ConfigQuantum.Localizations.Resources.Events.ExternalInfluences.Resources.ResourceManager;
                case Enums.EventLogEnum.LoadRelayBlockerControl:
                    return ConfigQuantum.Localizations.Resources.Events.LoadRelayBlockerControl.Resources.ResourceManager;
                case Enums.EventLogEnum.NetworkQualityParameters:
                    return ConfigQuantum.Localizations.Resources.Events.NetworkQualityParameters.Resources.ResourceManager;
                case Enums.EventLogEnum.PowerControl:
                    return ConfigQuantum.Localizations.Resources.Events.PowerControl.Resources.ResourceManager;
                case Enums.EventLogEnum.PowerOnOff:
                    return ConfigQuantum.Localizations.Resources.Events.PowerOnOff.Resources.ResourceManager;
                case Enums.EventLogEnum.SelfDiagnosis:
                    return ConfigQuantum.Localizations.Resources.Events.SelfDiagnosis.Resources.ResourceManager;
                case Enums.EventLogEnum.Tangent:
                    return ConfigQuantum.Localizations.Resources.Events.Tangent.Resources.ResourceManager;
                case Enums.EventLogEnum.Voltage:
                    return ConfigQuantum.Localizations.Resources.Events.Voltage.Resources.ResourceManager;
                default:
                    throw new ArgumentOutOfRangeException("eventLogType", eventLogType, null);
            }
        }

        #endregion

        #endregion
    }
}
