/*
 * Tells a meter-indicators view which DLMS objects to read and how to caption them. A static table
 * maps each OBIS logical-name string to a COSEM object type, the number 2 and a delegate that
 * builds a localized caption from a resource key and, where needed, a phase or tariff suffix.
 * ObjectsList builds a fresh ordered list of logical names on each read: the clock and serial
 * number, then instantaneous readings chosen by Device.MeterType, then a fixed block of energy,
 * counter and status objects. The table and the list meet only through their key strings, so each
 * item's key must match its table key character for character.
 */
using System;
using System.Collections.Generic;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection.Enums;
using Gurux.DLMS.Enums;

namespace ConfigQuantum.Views
{
    /// <summary>
    /// Keeps no instance fields: the caption table is static and shared, and the only varying input
    /// is Device.MeterType, read each time ObjectsList is evaluated. Both overrides hand
    /// BaseDeviceIndicatorsView data rather than behaviour, so changing what is shown means editing
    /// the table and the list together. Of the table's 104 entries, 93 are typed Register, 8 Data
    /// and 3 Clock; the Clock ones are the device clock and the two last-event date and time
    /// entries.
    /// </summary>
    public class DeviceIndicatorsView_v5 : BaseDeviceIndicatorsView
    {
        /// <summary>
        /// Resource keys used only as arguments to Localization.GetLocalizedIndicationString inside
        /// the caption delegates. Changing a value changes which resource text is requested;
        /// renaming a constant has no effect at run time. Several keys are shared by five entries,
        /// the sum and four tariffs, each with a different suffix. For example
        /// RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH followed by ", " and the Common_Tariff3 text
        /// gives the caption for 1.0.2.8.3.101. Tariff suffixes are lowered whole with
        /// string.ToLower, which follows the current culture, while phase suffixes go through
        /// ToFirstLower instead.
        /// </summary>
        private const string RES_STR_DATE_AND_TIME = "DateAndTime";
        private const string RES_STR_SERIAL_NUMBER = "SerialNumber";
        private const string RES_STR_VOLTAGE = "Voltage";
        private const string RES_STR_CURRENT = "Current";
        private const string RES_STR_NEUTRAL_CURRENT = "NeutralCurrent";
        private const string RES_STR_FREQUENCY = "Frequency";
        private const string RES_STR_POWER_FACTOR = "PowerFactor";
        private const string RES_STR_APPARENT_POWER = "ApparentPower";
        private const string RES_STR_ACTIVE_POWER = "ActivePower";
        private const string RES_STR_REACTIVE_POWER = "ReactivePower";
        private const string RES_STR_ACTIVE_ABS = "ActiveAbs";
        private const string RES_STR_ACTIVE_FORWARD = "ActiveForward";
        private const string RES_STR_ACTIVE_REVERSE = "ActiveReverse";
        private const string RES_STR_REACTIVE_FORWARD = "ReactiveForward";
        private const string RES_STR_REACTIVE_REVERSE = "ReactiveReverse";
        private const string RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH = "ActiveForwardCurrentStartMonth";
        private const string RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH = "ActiveReverseCurrentStartMonth";
        private const string RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH = "ReactiveForwardCurrentStartMonth";
        private const string RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH = "ReactiveReverseCurrentStartMonth";
        private const string RES_STR_ACTIVE_FORWARD_CURRENT_MONTH = "ActiveForwardCurrentMonth";
        private const string RES_STR_ACTIVE_REVERSE_CURRENT_MONTH = "ActiveReverseCurrentMonth";
        private const string RES_STR_ACTIVE_FORWARD_PREV_MONTH = "ActiveForwardPrevMonth";
        private const string RES_STR_ACTIVE_REVERSE_PREV_MONTH = "ActiveReversePrevMonth";
        private const string RES_STR_REACTIVE_FORWARD_PREV_MONTH = "ReactiveForwardPrevMonth";
        private const string RES_STR_REACTIVE_REVERSE_PREV_MONTH = "ReactiveReversePrevMonth";
        private const string RES_STR_CURRENT_TARIFF = "CurrentTariff";
        private const string RES_STR_ENERGY_DIRECTION = "EnergyDirection";
        private const string RES_STR_PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR = "PkeErrorsCountAfterLastLogClear";
        private const string RES_STR_LAST_PKE_EVENT_DATE = "LastPkeEventDate";
        private const string RES_STR_LAST_PKE_EVENT_TIME = "LastPkeEventTime";
        private const string RES_STR_CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR = "CasesOrTerminalCoverOpenedCountAfterLastLogClear";
        private const string RES_STR_MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR = "MagneticInfluenceCountAfterLastLogClear";
        private const string RES_STR_BATTERY_VOLTAGE_INDICATION = "BatteryVoltageIndication";
        private const string RES_STR_DIAGNOSTIC_STATUS_BITMASK = "DiagnosticStatusBitmask";

        /// <summary>
        /// Built once when the type is first used, and shared by every instance. Entries go through
        /// Dictionary.Add, so a repeated key throws during type initialization, and every later use
        /// of the class then fails with TypeInitializationException. Keys are compared with the
        /// default ordinal string comparer, so a stray space or different digit makes a separate
        /// key. Each caption is a delegate, so Localization is consulted every time the delegate is
        /// invoked rather than once here. Every entry passes 2, the DLMS value attribute of Data
        /// and Register and the time attribute of Clock.
        /// </summary>
        private static readonly Dictionary<string, IndicatorDataInfo> _indicatorsDict = new Dictionary<string, IndicatorDataInfo>
        {
            {"0.0.1.0.0.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_DATE_AND_TIME))},
            {"0.0.96.1.0.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_SERIAL_NUMBER))},
            {"1.0.12.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE))},
            {"1.0.32.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.52.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.72.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.11.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT))},
            {"1.0.31.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.51.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.71.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.91.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_NEUTRAL_CURRENT))},
            {"1.0.14.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_FREQUENCY))},
            {"1.0.13.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_POWER_FACTOR))},
            {"1.0.33.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_POWER_FACTOR) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.53.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_POWER_FACTOR) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.73.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_POWER_FACTOR) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.9.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_APPARENT_POWER))},
            {"1.0.29.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_APPARENT_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.49.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_APPARENT_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.69.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_APPARENT_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.1.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_POWER))},
            {"1.0.21.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.41.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.61.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.3.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_POWER))},
            {"1.0.23.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
            {"1.0.43.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
            {"1.0.63.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_POWER) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
            {"1.0.15.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.15.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.15.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.15.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.15.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.1.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.1.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.1.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.1.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.1.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.2.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.2.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.2.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.2.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.2.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.3.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.4.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.1.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.1.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.1.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.1.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.1.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.2.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.2.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.2.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.2.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.2.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.3.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.3.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.3.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.3.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.3.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.4.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.4.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.4.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.4.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.4.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.1.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.1.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.1.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.1.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.1.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.2.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.2.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.2.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.2.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.2.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.1.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.1.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.1.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.1.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.1.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.2.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.2.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.2.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.2.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.2.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.3.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.3.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.3.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.3.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.3.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"1.0.4.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToLower())},
            {"1.0.4.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToLower())},
            {"1.0.4.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToLower())},
            {"1.0.4.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToLower())},
            {"1.0.4.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToLower())},
            {"0.0.96.14.0.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT_TARIFF))},
            {"0.0.96.100.0.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR))},
            {"0.0.96.100.1.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_LAST_PKE_EVENT_DATE))},
            {"0.0.96.30.2.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_LAST_PKE_EVENT_TIME))},
            {"0.0.96.20.5.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR))},
            {"0.0.96.20.15.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR))},
            {"0.0.96.11.7.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_DIAGNOSTIC_STATUS_BITMASK))},
            {"0.0.96.100.2.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ENERGY_DIRECTION))},
            {"0.0.96.6.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_BATTERY_VOLTAGE_INDICATION))}
        };

        /// <summary>
        /// Empty: beyond the base constructor it does nothing. Constructing the view therefore
        /// reads neither Device nor Localization; both are touched only when ObjectsList is read or
        /// a caption delegate is invoked.
        /// </summary>
        public DeviceIndicatorsView_v5()
        {

        }

        /// <summary>
        /// Hands back the static dictionary itself, not a copy. Any caller that adds, removes or
        /// replaces an entry through this property changes captions for every instance of this view
        /// for the rest of the process.
        /// </summary>
        protected override Dictionary<string, IndicatorDataInfo> IndicatorsDict
        {
            // Returns the same reference on every read; the table is never rebuilt after type
            // initialization.
            get { return _indicatorsDict; }
        }

        /// <summary>
        /// Recomputed on each read: the getter calls GetObjectsList, so every access allocates a
        /// new list and re-reads Device.MeterType. Callers that need one stable list should keep
        /// the returned reference rather than read the property twice. Changes made to a returned
        /// list are not seen by later reads.
        /// </summary>
        protected override List<IndicatorItem> ObjectsList
        {
            // Nothing is cached, so a list taken before Device.MeterType changes keeps the old set
            // of items, and the next read reflects the new type.
            get { return GetObjectsList(); }
        }

        /// <summary>
        /// Appends in three stages after two fixed leading items, so positions stay the same for a
        /// given meter type. Totals: SinglePhase gives 2 + 8 + 76 = 86 items, PolyPhase 2 + 23 + 76
        /// = 101, and any other MeterType 2 + 76 = 78. Every key added on any path has an entry in
        /// _indicatorsDict. A new item needs a table entry with the identical string. Every item is
        /// created with the same two flag arguments, true and true.
        /// </summary>
        private List<IndicatorItem> GetObjectsList()
        {
            // The clock and serial number come first for every meter type, so they hold indexes 0
            // and 1 whatever the switch adds; List<T> keeps insertion order.
            var list = new List<IndicatorItem>
            {
                new IndicatorItem("0.0.1.0.0.255", true, true),
                new IndicatorItem("0.0.96.1.0.255", true, true),
            };

            // Only SinglePhase and PolyPhase add instantaneous readings. Any other MeterType
            // value falls through the switch with nothing added. The list then holds the clock,
            // the serial number and the common energy and status items only, with no exception
            // raised.
            switch (Device.MeterType)
            {
                // Eight items with no per-phase split: voltage, current, neutral current,
                // frequency, power factor, and apparent, active and reactive power. The table
                // captions each of them without a phase suffix. Neutral current (1.0.91.7.0.255)
                // is added only in this branch.
                case MeterType.SinglePhase:
                    // Lands at indexes 2 to 9, directly after the two leading items, so the common
                    // block then starts at index 10.
                    list.AddRange(
                        new List<IndicatorItem>
                        {
                            new IndicatorItem("1.0.12.7.0.255", true, true),
                            new IndicatorItem("1.0.11.7.0.255", true, true),
                            new IndicatorItem("1.0.91.7.0.255", true, true),
                            new IndicatorItem("1.0.14.7.0.255", true, true),
                            new IndicatorItem("1.0.13.7.0.255", true, true),
                            new IndicatorItem("1.0.9.7.0.255", true, true),
                            new IndicatorItem("1.0.1.7.0.255", true, true),
                            new IndicatorItem("1.0.3.7.0.255", true, true)
                        }
                    );
                    // C# forbids falling from one non-empty case into the next, so this break is
                    // required. Without it the file does not compile; the two branches are not
                    // merged.
                    break;
                // Twenty-three per-phase items. Voltage and current appear only as phases A, B and
                // C, with no overall or neutral value. Frequency is a single total. Power factor
                // and apparent, active and reactive power each give the total, then phases A, B
                // and C. Within a quantity the third group rises by 20 per phase, which matches
                // the phase captions in the table. For example, active power is 1.0.1.7.0.255 for
                // the total, then 21, 41 and 61 for phases A, B and C.
                case MeterType.PolyPhase:
                    // Lands at indexes 2 to 24, so the common block that follows starts at index
                    // 25.
                    list.AddRange(
                        new List<IndicatorItem>
                        {
                            new IndicatorItem("1.0.32.7.0.255", true, true),
                            new IndicatorItem("1.0.52.7.0.255", true, true),
                            new IndicatorItem("1.0.72.7.0.255", true, true),
                            new IndicatorItem("1.0.31.7.0.255", true, true),
                            new IndicatorItem("1.0.51.7.0.255", true, true),
                            new IndicatorItem("1.0.71.7.0.255", true, true),
                            new IndicatorItem("1.0.14.7.0.255", true, true),
                            new IndicatorItem("1.0.13.7.0.255", true, true),
                            new IndicatorItem("1.0.33.7.0.255", true, true),
                            new IndicatorItem("1.0.53.7.0.255", true, true),
                            new IndicatorItem("1.0.73.7.0.255", true, true),
                            new IndicatorItem("1.0.9.7.0.255", true, true),
                            new IndicatorItem("1.0.29.7.0.255", true, true),
                            new IndicatorItem("1.0.49.7.0.255", true, true),
                            new IndicatorItem("1.0.69.7.0.255", true, true),
                            new IndicatorItem("1.0.1.7.0.255", true, true),
                            new IndicatorItem("1.0.21.7.0.255", true, true),
                            new IndicatorItem("1.0.41.7.0.255", true, true),
                            new IndicatorItem("1.0.61.7.0.255", true, true),
                            new IndicatorItem("1.0.3.7.0.255", true, true),
                            new IndicatorItem("1.0.23.7.0.255", true, true),
                            new IndicatorItem("1.0.43.7.0.255", true, true),
                            new IndicatorItem("1.0.63.7.0.255", true, true)
                        }
                    );
                    // Ends the PolyPhase branch. The block below is appended by the same code for
                    // both branches and for any other MeterType, so a quantity that every meter
                    // needs belongs there rather than in a case.
                    break;
            }

            // Appended on every path, after whatever the switch added: from index 10 for
            // SinglePhase, 25 for PolyPhase and 2 otherwise. Its 76 items run in this order. First
            // come 17 running totals: absolute, forward and reverse active energy as the sum and
            // tariffs 1 to 4, plus reactive forward and reverse as sums only. Then 20
            // start-of-current-month values (sixth group 101), 10 current-month active values
            // (111), 20 previous-month values (121), and 9 status and counter objects. In the
            // energy keys the fifth group picks the caption suffix: 0 gives Common_TariffSum, and
            // 1 to 4 give Common_Tariff1 to 4.
            list.AddRange(
                new List<IndicatorItem>
                {
                    new IndicatorItem("1.0.15.8.0.255", true, true),
                    new IndicatorItem("1.0.15.8.1.255", true, true),
                    new IndicatorItem("1.0.15.8.2.255", true, true),
                    new IndicatorItem("1.0.15.8.3.255", true, true),
                    new IndicatorItem("1.0.15.8.4.255", true, true),
                    new IndicatorItem("1.0.1.8.0.255", true, true),
                    new IndicatorItem("1.0.1.8.1.255", true, true),
                    new IndicatorItem("1.0.1.8.2.255", true, true),
                    new IndicatorItem("1.0.1.8.3.255", true, true),
                    new IndicatorItem("1.0.1.8.4.255", true, true),
                    new IndicatorItem("1.0.2.8.0.255", true, true),
                    new IndicatorItem("1.0.2.8.1.255", true, true),
                    new IndicatorItem("1.0.2.8.2.255", true, true),
                    new IndicatorItem("1.0.2.8.3.255", true, true),
                    new IndicatorItem("1.0.2.8.4.255", true, true),
                    new IndicatorItem("1.0.3.8.0.255", true, true),
                    new IndicatorItem("1.0.4.8.0.255", true, true),
                    new IndicatorItem("1.0.1.8.0.101", true, true),
                    new IndicatorItem("1.0.1.8.1.101", true, true),
                    new IndicatorItem("1.0.1.8.2.101", true, true),
                    new IndicatorItem("1.0.1.8.3.101", true, true),
                    new IndicatorItem("1.0.1.8.4.101", true, true),
                    new IndicatorItem("1.0.2.8.0.101", true, true),
                    new IndicatorItem("1.0.2.8.1.101", true, true),
                    new IndicatorItem("1.0.2.8.2.101", true, true),
                    new IndicatorItem("1.0.2.8.3.101", true, true),
                    new IndicatorItem("1.0.2.8.4.101", true, true),
                    new IndicatorItem("1.0.3.8.0.101", true, true),
                    new IndicatorItem("1.0.3.8.1.101", true, true),
                    new IndicatorItem("1.0.3.8.2.101", true, true),
                    new IndicatorItem("1.0.3.8.3.101", true, true),
                    new IndicatorItem("1.0.3.8.4.101", true, true),
                    new IndicatorItem("1.0.4.8.0.101", true, true),
                    new IndicatorItem("1.0.4.8.1.101", true, true),
                    new IndicatorItem("1.0.4.8.2.101", true, true),
                    new IndicatorItem("1.0.4.8.3.101", true, true),
                    new IndicatorItem("1.0.4.8.4.101", true, true),
                    new IndicatorItem("1.0.1.8.0.111", true, true),
                    new IndicatorItem("1.0.1.8.1.111", true, true),
                    new IndicatorItem("1.0.1.8.2.111", true, true),
                    new IndicatorItem("1.0.1.8.3.111", true, true),
                    new IndicatorItem("1.0.1.8.4.111", true, true),
                    new IndicatorItem("1.0.2.8.0.111", true, true),
                    new IndicatorItem("1.0.2.8.1.111", true, true),
                    new IndicatorItem("1.0.2.8.2.111", true, true),
                    new IndicatorItem("1.0.2.8.3.111", true, true),
                    new IndicatorItem("1.0.2.8.4.111", true, true),
                    new IndicatorItem("1.0.1.8.0.121", true, true),
                    new IndicatorItem("1.0.1.8.1.121", true, true),
                    new IndicatorItem("1.0.1.8.2.121", true, true),
                    new IndicatorItem("1.0.1.8.3.121", true, true),
                    new IndicatorItem("1.0.1.8.4.121", true, true),
                    new IndicatorItem("1.0.2.8.0.121", true, true),
                    new IndicatorItem("1.0.2.8.1.121", true, true),
                    new IndicatorItem("1.0.2.8.2.121", true, true),
                    new IndicatorItem("1.0.2.8.3.121", true, true),
                    new IndicatorItem("1.0.2.8.4.121", true, true),
                    new IndicatorItem("1.0.3.8.0.121", true, true),
                    new IndicatorItem("1.0.3.8.1.121", true, true),
                    new IndicatorItem("1.0.3.8.2.121", true, true),
                    new IndicatorItem("1.0.3.8.3.121", true, true),
                    new IndicatorItem("1.0.3.8.4.121", true, true),
                    new IndicatorItem("1.0.4.8.0.121", true, true),
                    new IndicatorItem("1.0.4.8.1.121", true, true),
                    new IndicatorItem("1.0.4.8.2.121", true, true),
                    new IndicatorItem("1.0.4.8.3.121", true, true),
                    new IndicatorItem("1.0.4.8.4.121", true, true),
                    new IndicatorItem("0.0.96.14.0.255", true, true),
                    new IndicatorItem("0.0.96.100.0.255", true, true),
                    new IndicatorItem("0.0.96.100.1.255", true, true),
                    new IndicatorItem("0.0.96.30.2.255", true, true),
                    new IndicatorItem("0.0.96.20.5.255", true, true),
                    new IndicatorItem("0.0.96.20.15.255", true, true),
                    new IndicatorItem("0.0.96.11.7.255", true, true),
                    new IndicatorItem("0.0.96.100.2.255", true, true),
                    new IndicatorItem("0.0.96.6.1.255", true, true)
                }
            );

            // Never null and never empty: the two leading items and the 76 common items are added
            // on every path, so even an unmatched MeterType yields 78 items. The list is new on
            // each call and no reference to it is kept here, so the caller owns it.
            return list;
        }
    }
}
