/*
 * Supplies the inherited indicator view with meter-specific data. A static table maps each dotted
 * logical-name string to a Gurux ObjectType, the value 2 and a deferred localized label. A
 * per-device item list is built from the connected meter's phase type and minor firmware version.
 * The base class reads both through the overridden IndicatorsDict and ObjectsList properties,
 * along with two fixed logical names and a write-mode flag. The table is built once and shared by
 * every instance, while the list is rebuilt on each read of ObjectsList, so it follows whatever
 * Device reports at that moment. Every string the list can yield is also a key in the table.
 */
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection.Enums;
using Gurux.DLMS.Enums;
using System;
using System.Collections.Generic;

namespace ConfigQuantum.Views
{
	/// <summary>
	/// Specializes the inherited view only through overrides, with no constructor or instance state
	/// of its own, so instances differ only by the Device they read.
	/// </summary>
	public class DeviceIndicatorsView : BaseDeviceIndicatorsView
	{
		#region Consts

		/// <summary>
		/// Resource keys passed to Localization.GetLocalizedIndicationString. Each is looked up by
		/// this exact text, so changing a constant's value changes which resource entry a label
		/// comes from.
		/// </summary>
		private const string RES_STR_DATE_AND_TIME = "DateAndTime";
		/// <summary>
		/// Labels 0.0.96.1.0.255, one of the two items every device gets regardless of meter type
		/// or firmware.
		/// </summary>
		private const string RES_STR_SERIAL_NUMBER = "SerialNumber";
		/// <summary>
		/// Shared by the single-phase voltage entry and the three per-phase voltage entries. The
		/// per-phase labels append a comma and a phase name run through ToFirstLower.
		/// </summary>
		private const string RES_STR_VOLTAGE = "Voltage";
		private const string RES_STR_CURRENT = "Current";
		private const string RES_STR_FREQUENCY = "Frequency";
		/// <summary>
		/// Both power labels belong to entries the list adds only when the minor firmware version
		/// is 901 or higher.
		/// </summary>
		private const string RES_STR_ACTIVE_POWER = "ActivePower";
		private const string RES_STR_REACTIVE_POWER = "ReactivePower";
		/// <summary>
		/// Combined with a tariff suffix to label the five entries keyed 1.0.15.8.0.255 through
		/// 1.0.15.8.4.255.
		/// </summary>
		private const string RES_STR_ACTIVE_ABS = "ActiveAbs";
		private const string RES_STR_ACTIVE_FORWARD = "ActiveForward";
		private const string RES_STR_ACTIVE_REVERSE = "ActiveReverse";
		/// <summary>
		/// Current-start-month keys. The active pair labels logical names ending in 121, while the
		/// reactive pair labels names ending in 101, and each labels five entries.
		/// </summary>
		private const string RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH = "ActiveForwardCurrentStartMonth";
		private const string RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH = "ActiveReverseCurrentStartMonth";
		private const string RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH = "ReactiveForwardCurrentStartMonth";
		private const string RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH = "ReactiveReverseCurrentStartMonth";
		/// <summary>
		/// Previous-month keys label the four groups whose logical names end in 111, five entries
		/// per group.
		/// </summary>
		private const string RES_STR_ACTIVE_FORWARD_PREV_MONTH = "ActiveForwardPrevMonth";
		private const string RES_STR_ACTIVE_REVERSE_PREV_MONTH = "ActiveReversePrevMonth";
		private const string RES_STR_REACTIVE_FORWARD_PREV_MONTH = "ReactiveForwardPrevMonth";
		private const string RES_STR_REACTIVE_REVERSE_PREV_MONTH = "ReactiveReversePrevMonth";
		/// <summary>
		/// Keys from here to the case-cover key label the entries numbered 1 to 13 in the third
		/// group of 0.0.x.1.1.255, in the same order as the constants.
		/// </summary>
		private const string RES_STR_ENERGY_DIRECTION = "EnergyDirection";
		private const string RES_STR_PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR = "PkeErrorsCountAfterLastLogClear";
		/// <summary>
		/// The date and time of the last event are separate entries, 0.0.3.1.1.255 and
		/// 0.0.4.1.1.255, and the table types both as Clock rather than Data.
		/// </summary>
		private const string RES_STR_LAST_PKE_EVENT_DATE = "LastPkeEventDate";
		private const string RES_STR_LAST_PKE_EVENT_TIME = "LastPkeEventTime";
		private const string RES_STR_CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR = "CasesOrTerminalCoverOpenedCountAfterLastLogClear";
		private const string RES_STR_MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR = "MagneticInfluenceCountAfterLastLogClear";
		private const string RES_STR_DIAGNOSTIC_ERROR_INDICATION = "DiagnosticErrorIndication";
		private const string RES_STR_BATTERY_VOLTAGE_INDICATION = "BatteryVoltageIndication";
		private const string RES_STR_VOLTAGE_INDICATION = "VoltageIndication";
		private const string RES_STR_CURRENT_ENERGY_QUADRANT = "CurrentEnergyQuadrant";
		private const string RES_STR_DIAGNOSTIC_STATUS_BITMASK = "DiagnosticStatusBitmask";
		private const string RES_STR_TERMINAL_COVER_OPENING_INDICATION = "TerminalCoverOpeningIndication";
		private const string RES_STR_CASE_COVER_OPENING_INDICATION = "CaseCoverOpeningIndication";
		/// <summary>
		/// These two keys label the only entries the list builds with false as the second
		/// IndicatorItem argument.
		/// </summary>
		private const string RES_STR_VOLTAGE_DEVIATION_COUNT = "VoltageDeviationCount";
		private const string RES_STR_LAST_VOLTAGE_DEVIATION_DATE_TIME = "LastVoltageDeviationDateTime";
		#endregion

		#region IndicatorDataInfoDic

        /// <summary>
        /// Built once when the class is first used and shared by all instances. The collection
        /// initializer calls Add for each pair, so a repeated key would throw during type
        /// initialization and make the class unusable; keep each logical name unique. Labels are
        /// lambdas so the text is produced when invoked, picking up the language active then rather
        /// than at startup. Example: 1.0.32.7.0.255 yields the voltage indication text, then ", ",
        /// then the Common_PhaseA text passed through ToFirstLower.
        /// </summary>
        private static readonly Dictionary<string, IndicatorDataInfo> _indicatorsDict = new Dictionary<string, IndicatorDataInfo>
			{
				{"0.0.1.0.0.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_DATE_AND_TIME))},
                {"0.0.96.1.0.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_SERIAL_NUMBER))},

				//Voltage
				{"1.0.12.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE))},
				{"1.0.11.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT))},
				{"1.0.32.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
				{"1.0.52.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
				{"1.0.72.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},
				{"1.0.31.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseA").ToFirstLower())},
				{"1.0.51.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseB").ToFirstLower())},
				{"1.0.71.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT) + ", " + Localization.GetLocalizedString("Common_PhaseC").ToFirstLower())},

				{"1.0.14.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_FREQUENCY))},

				{"1.0.1.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_POWER))},
				{"1.0.3.7.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_POWER))},

				//AbsEnergy
				{"1.0.15.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.15.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.15.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.15.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.15.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_ABS) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ActiveForward
				{"1.0.1.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.1.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.1.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.1.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.1.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ActiveReverse
				{"1.0.2.8.0.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.2.8.1.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.2.8.2.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.2.8.3.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.2.8.4.255", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ActiveForward Start Month
				{"1.0.1.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.1.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.1.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.1.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.1.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},
				//ActiveReverse Start Month

				{"1.0.2.8.0.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.2.8.1.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.2.8.2.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.2.8.3.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.2.8.4.121", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ReactiveForward Start Month
				{"1.0.3.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.3.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.3.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.3.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.3.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},


				//ReactiveReverse Start Month
				{"1.0.4.8.0.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.4.8.1.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.4.8.2.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.4.8.3.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.4.8.4.101", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_CURRENT_START_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ActiveForward Prev Month
				{"1.0.1.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.1.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.1.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.1.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.1.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ActiveReverse Prev Month
				{"1.0.2.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.2.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.2.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.2.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.2.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ReactiveForward Prev Month
				{"1.0.3.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.3.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.3.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.3.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.3.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_FORWARD_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//ReactiveReverse Prev Month
				{"1.0.4.8.0.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_TariffSum").ToFirstLower())},
				{"1.0.4.8.1.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff1").ToFirstLower())},
				{"1.0.4.8.2.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff2").ToFirstLower())},
				{"1.0.4.8.3.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff3").ToFirstLower())},
				{"1.0.4.8.4.111", new IndicatorDataInfo(ObjectType.Register, 2, () => Localization.GetLocalizedIndicationString(RES_STR_REACTIVE_REVERSE_PREV_MONTH) + ", " + Localization.GetLocalizedString("Common_Tariff4").ToFirstLower())},

				//Журнал событий
				{"0.0.1.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_ENERGY_DIRECTION))},
				{"0.0.2.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR))},
				{"0.0.3.1.1.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_LAST_PKE_EVENT_DATE))},
				{"0.0.4.1.1.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_LAST_PKE_EVENT_TIME))},
				{"0.0.5.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR))},
				{"0.0.6.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR))},

				{"0.0.7.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_DIAGNOSTIC_ERROR_INDICATION))},
				{"0.0.8.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_BATTERY_VOLTAGE_INDICATION))},
				{"0.0.9.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE_INDICATION))},
				{"0.0.10.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CURRENT_ENERGY_QUADRANT))},
				{"0.0.11.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_DIAGNOSTIC_STATUS_BITMASK))},
				{"0.0.12.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_TERMINAL_COVER_OPENING_INDICATION))},
				{"0.0.13.1.1.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_CASE_COVER_OPENING_INDICATION))},

				

				{"1.0.32.141.0.255", new IndicatorDataInfo(ObjectType.Data, 2, () => Localization.GetLocalizedIndicationString(RES_STR_VOLTAGE_DEVIATION_COUNT))},
				{"0.0.96.11.0.255", new IndicatorDataInfo(ObjectType.Clock, 2, () => Localization.GetLocalizedIndicationString(RES_STR_LAST_VOLTAGE_DEVIATION_DATE_TIME))}
			};
        #endregion

        /// <summary>
        /// Fixed logical name handed to the base class. It and IndicatorUsersObis differ only in
        /// the fifth group (1 versus 2), and neither is a key in the table or among the items
        /// GetObjectsList returns.
        /// </summary>
        protected override string IndicatorCyclicalObis => "0.0.15.0.1.255";
        protected override string IndicatorUsersObis => "0.0.15.0.2.255";
        /// <summary>
        /// Evaluated on every read, so it tracks the current Device. It uses the same threshold as
        /// both firmware checks in GetObjectsList: a minor version of 900 gives false, and 901 or
        /// above gives true and also unlocks the extra list items.
        /// </summary>
        protected override bool NewWriteMethod => Device.MinorFwVersion >= 901;

        /// <summary>
        /// Returns the shared static table itself rather than a copy, so any change made through it
        /// is seen by every instance.
        /// </summary>
        protected override Dictionary<string, IndicatorDataInfo> IndicatorsDict
        {
            get { return _indicatorsDict; }
        }

        /// <summary>
        /// Builds a fresh list on every get instead of caching one. Each read allocates new items
        /// and reflects Device's current MeterType and firmware, and edits a caller makes to one
        /// returned list do not carry into the next.
        /// </summary>
        protected override List<IndicatorItem> ObjectsList
        {
            get { return GetObjectsList(); }
        }

        /// <summary>
        /// Assembles items in a fixed order. Clock and serial come first, then phase-dependent
        /// voltage and current, frequency, optional power, and the energy groups; the newer groups
        /// are appended only at minor firmware 901 or above. Worked counts: single-phase below 901
        /// gives 2+2+1+15 = 20 items and poly-phase gives 24. At 901 or above, single-phase gives
        /// 77 and poly-phase gives 81.
        /// </summary>
        private List<IndicatorItem> GetObjectsList()
        {
            // Added unconditionally. Even a MeterType matching neither switch case yields 18 items
            // below firmware 901: these two, frequency and the fifteen energy registers.
            var indicatorItems = new List<IndicatorItem>
            {
                new IndicatorItem("0.0.1.0.0.255", true, true),
                new IndicatorItem("0.0.96.1.0.255", true, true),
            };
            // There is no default branch, so a MeterType other than SinglePhase or PolyPhase adds
            // no voltage or current items and continues straight to frequency.
            switch (Device.MeterType)
            {
                // Single-phase meters get one voltage and one current item, the keys whose table
                // labels carry no phase suffix.
                case MeterType.SinglePhase:
                    indicatorItems.Add(new IndicatorItem("1.0.12.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.11.7.0.255", true, true));
                    break;
                // Poly-phase meters get the three voltages first, then the three currents, each in
                // phase A, B, C order as labelled in the table. The phase-less single-phase keys
                // are not added on this path.
                case MeterType.PolyPhase:
                    indicatorItems.Add(new IndicatorItem("1.0.32.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.52.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.72.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.31.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.51.7.0.255", true, true));
                    indicatorItems.Add(new IndicatorItem("1.0.71.7.0.255", true, true));
                    break;
            }

            // Frequency is added for every meter type and firmware version, right after the
            // phase-dependent block.
            indicatorItems.Add(new IndicatorItem("1.0.14.7.0.255", true, true));

            // Same 901 threshold as NewWriteMethod. At 900 these two power items are skipped and
            // the list goes straight to the energy registers.
            if (Device.MinorFwVersion >= 901)
            {
                indicatorItems.Add(new IndicatorItem("1.0.1.7.0.255", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.7.0.255", true, true));
            }
            // Fifteen energy registers follow for every firmware version, in three groups of five.
            // Each group runs tariff sum first, then tariffs 1 to 4, matching the Common_TariffSum
            // and Common_Tariff labels in the table.
            indicatorItems.Add(new IndicatorItem("1.0.15.8.0.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.15.8.1.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.15.8.2.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.15.8.3.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.15.8.4.255", true, true));
            // Second unconditional group, again the tariff sum before tariffs 1 to 4.
            indicatorItems.Add(new IndicatorItem("1.0.1.8.0.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.1.8.1.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.1.8.2.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.1.8.3.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.1.8.4.255", true, true));

            // Third unconditional group. Together with the two above, these fifteen are the only
            // energy items a device below firmware 901 is offered.
            indicatorItems.Add(new IndicatorItem("1.0.2.8.0.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.2.8.1.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.2.8.2.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.2.8.3.255", true, true));
            indicatorItems.Add(new IndicatorItem("1.0.2.8.4.255", true, true));

            // Second gate with the same 901 threshold. Below it, everything up to the return is
            // skipped, removing 55 items: 40 energy, 13 event and diagnostic, and 2
            // voltage-deviation entries.
            if (Device.MinorFwVersion >= 901)
            {
                // Keys ending in 121 for the active forward and reverse groups, which the table
                // labels as current start-month values, sum first then tariffs 1 to 4.
                indicatorItems.Add(new IndicatorItem("1.0.1.8.0.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.1.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.2.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.3.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.4.121", true, true));

                indicatorItems.Add(new IndicatorItem("1.0.2.8.0.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.1.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.2.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.3.121", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.4.121", true, true));

                // The reactive start-month groups end in 101 rather than 121, matching the suffix
                // the table uses. Changing the suffix in one place but not the other would leave
                // an item with no matching table key.
                indicatorItems.Add(new IndicatorItem("1.0.3.8.0.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.1.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.2.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.3.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.4.101", true, true));

                indicatorItems.Add(new IndicatorItem("1.0.4.8.0.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.1.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.2.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.3.101", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.4.101", true, true));

                // Four previous-month groups ending in 111 follow, active forward, active reverse,
                // reactive forward and reactive reverse, each five items in the sum-then-tariff
                // order.
                indicatorItems.Add(new IndicatorItem("1.0.1.8.0.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.1.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.2.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.3.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.1.8.4.111", true, true));

                indicatorItems.Add(new IndicatorItem("1.0.2.8.0.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.1.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.2.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.3.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.2.8.4.111", true, true));

                indicatorItems.Add(new IndicatorItem("1.0.3.8.0.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.1.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.2.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.3.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.3.8.4.111", true, true));

                indicatorItems.Add(new IndicatorItem("1.0.4.8.0.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.1.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.2.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.3.111", true, true));
                indicatorItems.Add(new IndicatorItem("1.0.4.8.4.111", true, true));

                // Event items keyed 0.0.1.1.1.255 to 0.0.6.1.1.255, where only the third group
                // changes. The entries numbered 3 and 4 are Clock objects in the table; the rest
                // are Data.
                indicatorItems.Add(new IndicatorItem("0.0.1.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.2.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.3.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.4.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.5.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.6.1.1.255", true, true));

                // Seven more items continue the same sequence from 7 to 13 with no gap, matching
                // the table entries from the diagnostic error indication through the case cover
                // opening indication.
                indicatorItems.Add(new IndicatorItem("0.0.7.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.8.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.9.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.10.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.11.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.12.1.1.255", true, true));
                indicatorItems.Add(new IndicatorItem("0.0.13.1.1.255", true, true));

                // The only two items built with false as the second argument; every other item
                // passes true for both. Their table entries are one Data object and one Clock
                // object.
                indicatorItems.Add(new IndicatorItem("1.0.32.141.0.255", false, true));
                indicatorItems.Add(new IndicatorItem("0.0.96.11.0.255", false, true));
            }
            // The caller receives a new list on every call; nothing is cached or stored on the
            // instance.
            return indicatorItems;
        }
    }
}
