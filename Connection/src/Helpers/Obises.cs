/*
 * Defines OBIS logical names of meter objects as public const strings in the six-group dotted form
 * A.B.C.D.E.F, such as "0.0.96.1.0.255" for SERIAL_NUMBER. There are no methods, no mutable state
 * and no call order to keep: code passes these strings wherever an object must be addressed by
 * logical name. Constants are grouped by the comment headings and by naming, and the suffixes _OLD
 * and _V5 mark alternative codes for the same quantity on different device generations. Several
 * names share one value, so mapping a code string back to a single name is not one-to-one.
 */
namespace Connection.Helpers {
    /// <summary>
    /// Only public const string members, so each value is a compile-time constant copied into every
    /// assembly that uses it. Changing a value here takes effect elsewhere only after those
    /// assemblies are rebuilt. Because some names share a value, a switch with case labels for two
    /// such names does not compile. A dictionary keyed by these values throws on the second Add of
    /// a repeated string.
    /// </summary>
    public class Obises {

        //MODEL obises
        public const string LOGICAL_NAME = "0.0.42.0.0.255";
        public const string FACTORY_MODE = "1.2.3.4.5.255";
        /// <summary>
        /// The three association objects differ only in the fifth group. By their names, 1 is the
        /// association without security, 2 is LLS and 3 is HLS. Choosing the wrong one targets a
        /// different association object, even though all three strings look almost alike.
        /// </summary>
        public const string NO_SECURITY_ASSOCIATION_LN = "0.0.40.0.1.255";
        public const string LLS_ASSOCIATION_LN = "0.0.40.0.2.255";
        public const string HLS_ASSOCIATION_LN = "0.0.40.0.3.255";
        /// <summary>
        /// Differs from INSTANT_VALUES_PROFILE and MONTHLY_PROFILE_SCALERS ("1.0.94.7.1.255") only
        /// in the first group, 0 against 1. A typo in that one digit addresses a different object
        /// without any error here.
        /// </summary>
        public const string DEVICE_INFORMATION = "0.0.94.7.1.255";

        //SOFTWARE obises
        public const string SERIAL_NUMBER = "0.0.96.1.0.255";
        public const string IDENT_DATA = "0.0.96.1.1.255";
        public const string IDENT_SW = "0.0.96.1.2.255";
        public const string VERSION_SW = "0.0.96.1.3.255";
        /// <summary>
        /// Each _V5 constant is the alternative code for the unsuffixed name above it, for example
        /// VERSION_SW "0.0.96.1.3.255" against VERSION_SW_V5 "0.0.96.75.1.255". The class does not
        /// pick between them; the caller must choose the variant that matches the device it talks
        /// to.
        /// </summary>
        public const string VERSION_SW_V5 = "0.0.96.75.1.255";
        public const string ID_SW = "0.0.96.1.4.255";
        public const string ID_SW_V5 = "0.0.96.75.2.255";
        public const string ALGORITM_ID_SW = "0.0.96.1.5.255";
        public const string ALGORITM_ID_SW_V5 = "0.0.96.75.3.255";
        public const string MANUFACTURER = "0.0.96.1.6.255";
        /// <summary>
        /// Has the same value, "0.0.96.1.3.255", as VERSION_SW. A code read back from a device
        /// cannot show which of the two was meant unless the device generation is known.
        /// </summary>
        public const string MANUFACTURER_V5 = "0.0.96.1.3.255";
        public const string TRANSFER_RATIO_IMPULSES = "0.0.96.1.7.255";
        public const string TRANSFER_RATIO_IMPULSES_V5 = "0.0.96.75.4.255";
        public const string NOT_METROLOGICAL_FW_ID = "0.0.96.1.8.255";

        public const string CURRENT_TRANFORMATION_COEF = "1.0.0.4.2.255";
        public const string VOLTAGE_TRANFORMATION_COEF = "1.0.0.4.3.255";
        public const string ACCOUNTING_POINT_DATA = "0.0.96.1.10.255";
        public const string NOMINAL_VALUE_VOLTAGE = "1.0.0.6.0.255";
        public const string NOMINAL_VALUE_CURRENT = "1.0.0.6.1.255";
        public const string NOMINAL_VALUE_FREQUENCY = "1.0.0.6.2.255";
        public const string MAX_CURRENT = "1.0.0.6.3.255";
        public const string QUALITY_ENERGY_VOLTAGE = "1.0.0.6.4.255";
        public const string QUALITY_ENERGY_FREQUENCY = "1.0.0.6.6.255";
        public const string CONSTANT_FOR_ACTIVE_ENERGY = "1.0.0.3.3.255";
        public const string CONSTANT_FOR_REACTIVE_ENERGY = "1.0.0.3.4.255";
        /// <summary>
        /// The two port settings objects differ only in the second group, 0 against 1. By the same
        /// convention, the push setups further down run from 0 to 3 in that group.
        /// </summary>
        public const string SETTINGS_PORT1 = "0.0.22.0.0.255";
        public const string SETTINGS_PORT2 = "0.1.22.0.0.255";
        public const string LOAD_INDICATOR_MODE = "0.0.96.4.2.255";

        //PARAMETERS INSTAND VALUES
        public const string INSTANTANEOUS_VALUES = "1.0.94.7.0.255";
        /// <summary>
        /// Values and scalers are separate objects with separate codes. INSTANTANEOUS_VALUES pairs
        /// with INSTANTANEOUS_SCALERS, just as the load, daily and monthly profiles each have their
        /// own *_SCALERS constant. A reader that uses the scalers of the wrong profile would scale
        /// values from a different object.
        /// </summary>
        public const string INSTANTANEOUS_SCALERS = "1.0.94.7.3.255";
        public const string INTERVAL_INSTANT_VALUES = "1.0.0.8.7.255";
        public const string INSTANT_VALUES_PROFILE = "1.0.94.7.1.255";
        public const string STATUS_INSTANT_VALUES_PROFILE = "0.0.96.10.10.255";

        public const string DATE_TIME = "0.0.1.0.0.255";
        /// <summary>
        /// Per-phase codes follow a step of 20 in the third group. Current phases 1/2/3 are
        /// 31/51/71 with total 11, voltage 32/52/72 with average 12, and power factor 33/53/73 with
        /// total 13. Active power is 21/41/61 with total 1, reactive 23/43/63 with total 3, and
        /// apparent 29/49/69 with total 9. For example, ACTIVE_POWER_PHASE2 = 21 + 20 = 41, giving
        /// "1.0.41.7.0.255".
        /// </summary>
        public const string CURRENT_PHASE1 = "1.0.31.7.0.255";
        public const string CURRENT_PHASE2 = "1.0.51.7.0.255";
        public const string CURRENT_PHASE3 = "1.0.71.7.0.255";
        public const string CURRENT_SUM = "1.0.11.7.0.255";
        public const string CURRENT_NEUTRAL = "1.0.91.7.0.255";
        public const string VOLTAGE_PHASE1 = "1.0.32.7.0.255";
        public const string VOLTAGE_PHASE2 = "1.0.52.7.0.255";
        public const string VOLTAGE_PHASE3 = "1.0.72.7.0.255";
        public const string VOLTAGE_AVERAGE = "1.0.12.7.0.255";
        public const string POWER_FACTOR_PHASE1 = "1.0.33.7.0.255";
        public const string POWER_FACTOR_PHASE2 = "1.0.53.7.0.255";
        public const string POWER_FACTOR_PHASE3 = "1.0.73.7.0.255";
        public const string POWER_FACTOR = "1.0.13.7.0.255";
        public const string ACTIVE_POWER_TOTAL = "1.0.1.7.0.255";
        public const string ACTIVE_POWER_PHASE1 = "1.0.21.7.0.255";
        public const string ACTIVE_POWER_PHASE2 = "1.0.41.7.0.255";
        public const string ACTIVE_POWER_PHASE3 = "1.0.61.7.0.255";
        public const string REACTIVE_POWER_TOTAL = "1.0.3.7.0.255";
        public const string REACTIVE_POWER_PHASE1 = "1.0.23.7.0.255";
        public const string REACTIVE_POWER_PHASE2 = "1.0.43.7.0.255";
        public const string REACTIVE_POWER_PHASE3 = "1.0.63.7.0.255";
        public const string APPARENT_POWER_TOTAL = "1.0.9.7.0.255";
        public const string APPARENT_POWER_PHASE1 = "1.0.29.7.0.255";
        public const string APPARENT_POWER_PHASE2 = "1.0.49.7.0.255";
        public const string APPARENT_POWER_PHASE3 = "1.0.69.7.0.255";
        /// <summary>
        /// Energy totals use 8 in the fourth group, whereas the instantaneous values above use 7.
        /// APPARENT_ENERGY_TOTAL shares the third group 9 with APPARENT_POWER_TOTAL.
        /// </summary>
        public const string APPARENT_ENERGY_TOTAL = "1.0.9.8.0.255";
        public const string LOSSES_ENERGY_IN_CURRENT_CIRCUITS = "1.0.88.8.0.255";
        public const string LOSSES_ENERGY_IN_POWER_TRANS = "1.0.89.8.0.255";
        /// <summary>
        /// Linear voltages reuse the third group 12 of VOLTAGE_AVERAGE and set the fifth group to
        /// 1, 2 or 3 for the pairs 12, 23 and 31. Fifth group 4 in this series is
        /// OVERVOLTAGE_DEPTH.
        /// </summary>
        public const string LINEAR_VOLTAGE_PHASE12 = "1.0.12.7.1.255";
        public const string LINEAR_VOLTAGE_PHASE23 = "1.0.12.7.2.255";
        public const string LINEAR_VOLTAGE_PHASE31 = "1.0.12.7.3.255";
        public const string SUPPLY_FREQUENCY = "1.0.14.7.0.255";
        /// <summary>
        /// Has the same value as LIMITER_REGISTER_DIFF_CURR_V5, so on V5 the limiter monitors this
        /// register directly.
        /// </summary>
        public const string DIFF_CURRENT_ABS = "1.0.91.7.131.255";
        public const string DIFF_CURRENT_PROCENT = "1.0.91.7.132.255";
        public const string REAC_TO_ACT_POWER_RATIO = "1.0.131.7.0.255";
        public const string REAC_TO_ACT_POWER_RATIO_OLD = "1.0.131.7.0.225";
        public const string BATTERY_CHARGE_VALUE = "0.0.96.6.3.255";
        /// <summary>
        /// Has the same value as LIMITER_REGISTER_TEMP_V5.
        /// </summary>
        public const string TEMPERATURE = "0.0.96.9.0.255";

        //PARAMETERS INTEGRAL VALUES
        public const string ACTIVE_ENERGY_SUM = "1.0.15.8.0.255";
        /// <summary>
        /// In every integral energy block, the fifth group 0 is the SUM and 1 to 8 are TARIFF1 to
        /// TARIFF8. The third group selects the quantity: 15 active, 1 active forward, 2 active
        /// reverse, 16 reactive, 3 reactive forward and 4 reactive reverse. For example,
        /// REACTIVE_ENERGY_REVERSE_TARIFF5 is "1.0.4.8.5.255".
        /// </summary>
        public const string ACTIVE_ENERGY_TARIFF1 = "1.0.15.8.1.255";
        public const string ACTIVE_ENERGY_TARIFF2 = "1.0.15.8.2.255";
        public const string ACTIVE_ENERGY_TARIFF3 = "1.0.15.8.3.255";
        public const string ACTIVE_ENERGY_TARIFF4 = "1.0.15.8.4.255";
        public const string ACTIVE_ENERGY_TARIFF5 = "1.0.15.8.5.255";
        public const string ACTIVE_ENERGY_TARIFF6 = "1.0.15.8.6.255";
        public const string ACTIVE_ENERGY_TARIFF7 = "1.0.15.8.7.255";
        public const string ACTIVE_ENERGY_TARIFF8 = "1.0.15.8.8.255";

        public const string ACTIVE_ENERGY_FORWARD_SUM = "1.0.1.8.0.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF1 = "1.0.1.8.1.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF2 = "1.0.1.8.2.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF3 = "1.0.1.8.3.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF4 = "1.0.1.8.4.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF5 = "1.0.1.8.5.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF6 = "1.0.1.8.6.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF7 = "1.0.1.8.7.255";
        public const string ACTIVE_ENERGY_FORWARD_TARIFF8 = "1.0.1.8.8.255";

        public const string ACTIVE_ENERGY_REVERSE_SUM = "1.0.2.8.0.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF1 = "1.0.2.8.1.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF2 = "1.0.2.8.2.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF3 = "1.0.2.8.3.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF4 = "1.0.2.8.4.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF5 = "1.0.2.8.5.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF6 = "1.0.2.8.6.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF7 = "1.0.2.8.7.255";
        public const string ACTIVE_ENERGY_REVERSE_TARIFF8 = "1.0.2.8.8.255";

        public const string REACTIVE_ENERGY_SUM = "1.0.16.8.0.255";
        public const string REACTIVE_ENERGY_TARIFF1 = "1.0.16.8.1.255";
        public const string REACTIVE_ENERGY_TARIFF2 = "1.0.16.8.2.255";
        public const string REACTIVE_ENERGY_TARIFF3 = "1.0.16.8.3.255";
        public const string REACTIVE_ENERGY_TARIFF4 = "1.0.16.8.4.255";
        public const string REACTIVE_ENERGY_TARIFF5 = "1.0.16.8.5.255";
        public const string REACTIVE_ENERGY_TARIFF6 = "1.0.16.8.6.255";
        public const string REACTIVE_ENERGY_TARIFF7 = "1.0.16.8.7.255";
        public const string REACTIVE_ENERGY_TARIFF8 = "1.0.16.8.8.255";

        public const string REACTIVE_ENERGY_FORWARD_SUM = "1.0.3.8.0.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF1 = "1.0.3.8.1.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF2 = "1.0.3.8.2.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF3 = "1.0.3.8.3.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF4 = "1.0.3.8.4.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF5 = "1.0.3.8.5.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF6 = "1.0.3.8.6.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF7 = "1.0.3.8.7.255";
        public const string REACTIVE_ENERGY_FORWARD_TARIFF8 = "1.0.3.8.8.255";

        public const string REACTIVE_ENERGY_REVERSE_SUM = "1.0.4.8.0.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF1 = "1.0.4.8.1.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF2 = "1.0.4.8.2.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF3 = "1.0.4.8.3.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF4 = "1.0.4.8.4.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF5 = "1.0.4.8.5.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF6 = "1.0.4.8.6.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF7 = "1.0.4.8.7.255";
        public const string REACTIVE_ENERGY_REVERSE_TARIFF8 = "1.0.4.8.8.255";

        public const string REACTIVE_ENERGY_Q1_SUM = "1.0.5.8.0.255";
        /// <summary>
        /// The reactive quadrant energies Q1 to Q4 take the third groups 5 to 8 and are declared
        /// only as sums, with no per-tariff constants.
        /// </summary>
        public const string REACTIVE_ENERGY_Q2_SUM = "1.0.6.8.0.255";
        public const string REACTIVE_ENERGY_Q3_SUM = "1.0.7.8.0.255";
        public const string REACTIVE_ENERGY_Q4_SUM = "1.0.8.8.0.255";

        /// <summary>
        /// The monthly blocks differ from the running totals only in the sixth group, and they
        /// cover only the sum and tariffs 1 to 4. Here 121 marks START_CURRENT_MONTH_*_OLD, and
        /// these values are identical to the PREV_MONTH_* constants further down. For example,
        /// "1.0.1.8.0.121" is both ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_SUM_OLD and
        /// ACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM.
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_SUM_OLD = "1.0.1.8.0.121";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF1_OLD = "1.0.1.8.1.121";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF2_OLD = "1.0.1.8.2.121";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF3_OLD = "1.0.1.8.3.121";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF4_OLD = "1.0.1.8.4.121";

        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_SUM_OLD = "1.0.2.8.0.121";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF1_OLD = "1.0.2.8.1.121";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF2_OLD = "1.0.2.8.2.121";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF3_OLD = "1.0.2.8.3.121";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF4_OLD = "1.0.2.8.4.121";

        /// <summary>
        /// The sixth group 101 is used only by the START_CURRENT_MONTH constants without the _OLD
        /// suffix, so these values are not shared with any other name in the class.
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_SUM = "1.0.1.8.0.101";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF1 = "1.0.1.8.1.101";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF2 = "1.0.1.8.2.101";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF3 = "1.0.1.8.3.101";
        public const string ACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF4 = "1.0.1.8.4.101";

        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_SUM = "1.0.2.8.0.101";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF1 = "1.0.2.8.1.101";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF2 = "1.0.2.8.2.101";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF3 = "1.0.2.8.3.101";
        public const string ACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF4 = "1.0.2.8.4.101";

        public const string REACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_SUM = "1.0.3.8.0.101";
        public const string REACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF1 = "1.0.3.8.1.101";
        public const string REACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF2 = "1.0.3.8.2.101";
        public const string REACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF3 = "1.0.3.8.3.101";
        public const string REACTIVE_ENERGY_FORWARD_START_CURRENT_MONTH_TARIFF4 = "1.0.3.8.4.101";

        public const string REACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_SUM = "1.0.4.8.0.101";
        public const string REACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF1 = "1.0.4.8.1.101";
        public const string REACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF2 = "1.0.4.8.2.101";
        public const string REACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF3 = "1.0.4.8.3.101";
        public const string REACTIVE_ENERGY_REVERSE_START_CURRENT_MONTH_TARIFF4 = "1.0.4.8.4.101";

        /// <summary>
        /// The sixth group 111 is used both by PREV_MONTH_*_OLD and by CURRENT_MONTH_*. For
        /// example, "1.0.1.8.0.111" is both ACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM_OLD and
        /// ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_SUM.
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM_OLD = "1.0.1.8.0.111";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF1_OLD = "1.0.1.8.1.111";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF2_OLD = "1.0.1.8.2.111";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF3_OLD = "1.0.1.8.3.111";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF4_OLD = "1.0.1.8.4.111";

        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_SUM_OLD = "1.0.2.8.0.111";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF1_OLD = "1.0.2.8.1.111";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF2_OLD = "1.0.2.8.2.111";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF3_OLD = "1.0.2.8.3.111";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF4_OLD = "1.0.2.8.4.111";

        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM_OLD = "1.0.3.8.0.111";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF1_OLD = "1.0.3.8.1.111";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF2_OLD = "1.0.3.8.2.111";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF3_OLD = "1.0.3.8.3.111";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF4_OLD = "1.0.3.8.4.111";

        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_SUM_OLD = "1.0.4.8.0.111";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF1_OLD = "1.0.4.8.1.111";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF2_OLD = "1.0.4.8.2.111";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF3_OLD = "1.0.4.8.3.111";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF4_OLD = "1.0.4.8.4.111";

        /// <summary>
        /// These 121 values repeat the START_CURRENT_MONTH_*_OLD strings one for one. Which meaning
        /// applies depends on the device generation the caller has chosen, not on the code string.
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM = "1.0.1.8.0.121";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF1 = "1.0.1.8.1.121";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF2 = "1.0.1.8.2.121";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF3 = "1.0.1.8.3.121";
        public const string ACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF4 = "1.0.1.8.4.121";

        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_SUM = "1.0.2.8.0.121";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF1 = "1.0.2.8.1.121";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF2 = "1.0.2.8.2.121";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF3 = "1.0.2.8.3.121";
        public const string ACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF4 = "1.0.2.8.4.121";

        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_SUM = "1.0.3.8.0.121";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF1 = "1.0.3.8.1.121";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF2 = "1.0.3.8.2.121";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF3 = "1.0.3.8.3.121";
        public const string REACTIVE_ENERGY_FORWARD_PREV_MONTH_TARIFF4 = "1.0.3.8.4.121";

        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_SUM = "1.0.4.8.0.121";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF1 = "1.0.4.8.1.121";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF2 = "1.0.4.8.2.121";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF3 = "1.0.4.8.3.121";
        public const string REACTIVE_ENERGY_REVERSE_PREV_MONTH_TARIFF4 = "1.0.4.8.4.121";

        /// <summary>
        /// CURRENT_MONTH is declared only for active energy, forward and reverse, and its values
        /// repeat the PREV_MONTH_*_OLD strings.
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_SUM = "1.0.1.8.0.111";
        public const string ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_TARIFF1 = "1.0.1.8.1.111";
        public const string ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_TARIFF2 = "1.0.1.8.2.111";
        public const string ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_TARIFF3 = "1.0.1.8.3.111";
        public const string ACTIVE_ENERGY_FORWARD_CURRENT_MONTH_TARIFF4 = "1.0.1.8.4.111";

        public const string ACTIVE_ENERGY_REVERSE_CURRENT_MONTH_SUM = "1.0.2.8.0.111";
        public const string ACTIVE_ENERGY_REVERSE_CURRENT_MONTH_TARIFF1 = "1.0.2.8.1.111";
        public const string ACTIVE_ENERGY_REVERSE_CURRENT_MONTH_TARIFF2 = "1.0.2.8.2.111";
        public const string ACTIVE_ENERGY_REVERSE_CURRENT_MONTH_TARIFF3 = "1.0.2.8.3.111";
        public const string ACTIVE_ENERGY_REVERSE_CURRENT_MONTH_TARIFF4 = "1.0.2.8.4.111";




        //обоерудование профилем нагрузки
        public const string LOAD_PROFILE1_VALUES = "1.0.99.1.0.255";
        /// <summary>
        /// LOAD_PROFILE2_VALUES has the same value as DAILY_PROFILE_VALUES_ONE_PHASE_V1.
        /// </summary>
        public const string LOAD_PROFILE2_VALUES = "1.0.99.2.0.255";
        public const string LOAD_PROFILE_SCALERS = "1.0.94.7.4.255";
        /// <summary>
        /// The profile settings follow one pattern. The interval objects are 1.0.0.8.N with N = 4
        /// for load, 5 for daily, 6 for monthly and 7 for instant values. The status objects are
        /// 0.0.96.10.M with M = 7, 8, 9 and 10 in the same order.
        /// </summary>
        public const string INTERVAL_LOAD_PROFILE1 = "1.0.0.8.4.255";
        public const string STATUS_LOAD_PROFILE = "0.0.96.10.7.255";

        /// <summary>
        /// Per-period values reuse the third group of the matching instantaneous quantity and set
        /// the fourth group to 29 for energies or 27 for voltages and currents. For example,
        /// VOLTAGE_PHASE2 "1.0.52.7.0.255" becomes "1.0.52.27.0.255".
        /// </summary>
        public const string ACTIVE_ENERGY_FORWARD_TOTAL_FOR_PERIOD = "1.0.1.29.0.255";
        public const string ACTIVE_ENERGY_REVERSE_TOTAL_FOR_PERIOD = "1.0.2.29.0.255";
        public const string REACTIVE_ENERGY_FORWARD_TOTAL_FOR_PERIOD = "1.0.3.29.0.255";
        public const string REACTIVE_ENERGY_REVERSE_TOTAL_FOR_PERIOD = "1.0.4.29.0.255";
        public const string VOLTAGE_PHASE1_FOR_PERIOD = "1.0.32.27.0.255";
        public const string VOLTAGE_PHASE2_FOR_PERIOD = "1.0.52.27.0.255";
        public const string VOLTAGE_PHASE3_FOR_PERIOD = "1.0.72.27.0.255";
        public const string APPARENT_ENERGY_TOTAL_FOR_PERIOD = "1.0.9.29.0.255";
        public const string CURRENT_PHASE_FOR_PERIOD = "1.0.11.27.0.255";
        public const string CURRENT_NEUTRAL_CONDUCTOR_FOR_PERIOD = "1.0.91.27.0.255";
        public const string VOLTAGE_FOR_PERIOD = "1.0.12.27.0.255";

        public const string DAILY_PROFILE_VALUES = "1.0.98.2.0.255";
        /// <summary>
        /// Same value as LOAD_PROFILE2_VALUES.
        /// </summary>
        public const string DAILY_PROFILE_VALUES_ONE_PHASE_V1 = "1.0.99.2.0.255";
        public const string DAILY_PROFILE_SCALERS = "1.0.94.2.1.255";
        public const string INTERVAL_DAILY_PROFILE = "1.0.0.8.5.255";
        public const string STATUS_DAILY_PROFILE = "0.0.96.10.8.255";

        public const string TIME_OF_FAULT_FREQUENCY = "0.0.96.8.1.255";
        public const string STATUS_FAULT_ENERGY = "0.0.96.5.1.255";
        /// <summary>
        /// TIME_OF_OPERATION and TIME_OF_FAULT_FREQUENCY differ only in the fifth group, 0 against
        /// 1.
        /// </summary>
        public const string TIME_OF_OPERATION = "0.0.96.8.0.255";

        //история максимумов мощности
        public const string MONTHLY_PROFILE_VALUES = "1.0.98.1.0.255";
        /// <summary>
        /// Same value as INSTANT_VALUES_PROFILE. It differs from DEVICE_INFORMATION only in the
        /// first group.
        /// </summary>
        public const string MONTHLY_PROFILE_SCALERS = "1.0.94.7.1.255";
        public const string INTERVAL_MONTHLY_PROFILE = "1.0.0.8.6.255";
        public const string STATUS_MONTHLY_PROFILE = "0.0.96.10.9.255";
        /// <summary>
        /// Shares the third group 1 with PERIOD_INTEGRATION_MAX_POWER and differs from it in the
        /// fourth group, 6 against 4.
        /// </summary>
        public const string MAXIMUM_POWER_PER_MONTH = "1.0.1.6.0.255";

        public const string TELEMETRY_PROFILE_VALUES = "1.0.94.7.5.255";
        public const string TELESIGNALING_PROFILE_VALUES = "1.0.94.7.6.255";


        //Переменные настройки
        public const string PERIOD_INTEGRATION_MAX_POWER = "1.0.1.4.0.255";
        /// <summary>
        /// Two of these threshold constants sit in the vendor range of the third group, 131 and
        /// 133. REACTIVE_POWER_FACTOR_THRESHOLD shares 131 with REAC_TO_ACT_POWER_RATIO.
        /// </summary>
        public const string THRESHOLD_VOLTAGE_FOR_FIXING_POWER_FAILURE = "1.0.12.39.0.255";
        public const string REACTIVE_POWER_FACTOR_THRESHOLD = "1.0.131.35.0.255";
        public const string THRESHOLD_FOR_FIXING_VOLTAGE_ASYMMETRY_COEF = "1.0.133.35.0.255";

        /// <summary>
        /// Each event log is 0.0.99.98.N.255 and is declared next to a companion register. For N =
        /// 0 to 8, the companion is 0.0.96.11.N with the same N. Network quality, discrete I/O,
        /// power control and load relay logs use other companions. The time-correction log and the
        /// billing-interval log are paired with value registers rather than a code-event register.
        /// </summary>
        public const string EVENT_LOG_VOLTAGE = "0.0.99.98.0.255";
        /// <summary>
        /// Same value as LAST_VOLTAGE_DEVIATION_DATE_TIME.
        /// </summary>
        public const string EVENT_LOG_VOLTAGE_CODE_EVENT = "0.0.96.11.0.255";
        public const string OVERVOLTAGE_DEPTH = "1.0.12.7.4.255";

        public const string EVENT_LOG_CURRENT = "0.0.99.98.1.255";
        public const string EVENT_LOG_CURRENT_CODE_EVENT = "0.0.96.11.1.255";

        public const string EVENT_LOG_POWER_ON_OFF = "0.0.99.98.2.255";
        public const string EVENT_LOG_POWER_ON_OFF_CODE_EVENT = "0.0.96.11.2.255";

        public const string EVENT_LOG_DATA_CORRECTION = "0.0.99.98.3.255";
        public const string EVENT_LOG_DATA_CORRECTION_CODE_EVENT = "0.0.96.11.3.255";

        public const string EVENT_LOG_EXTERNAL_INFLUENCES = "0.0.99.98.4.255";
        public const string EVENT_LOG_EXTERNAL_INFLUENCES_CODE_EVENT = "0.0.96.11.4.255";

        public const string EVENT_LOG_COMMUNICATION_EVENTS = "0.0.99.98.5.255";
        public const string EVENT_LOG_COMMUNICATION_EVENTS_CODE_EVENT = "0.0.96.11.5.255";

        public const string EVENT_LOG_ACCESS_CONTROL = "0.0.99.98.6.255";
        public const string EVENT_LOG_ACCESS_CONTROL_CODE_EVENT = "0.0.96.11.6.255";

        public const string EVENT_LOG_SELF_DIAGNOSIS = "0.0.99.98.7.255";
        /// <summary>
        /// Same value as DIAGNOSTIC_STATUS_BITMASK.
        /// </summary>
        public const string EVENT_LOG_SELF_DIAGNOSIS_CODE_EVENT = "0.0.96.11.7.255";

        public const string EVENT_LOG_EXCESS_TANGENT = "0.0.99.98.8.255";
        public const string EVENT_LOG_EXCESS_TANGENT_CODE_EVENT = "0.0.96.11.8.255";

        public const string EVENT_LOG_NETWORK_QUALITY = "0.0.99.98.9.255";
        /// <summary>
        /// The companion of N = 9 breaks the 0.0.96.11.N pattern. It uses 0.0.96.5.4, which sits
        /// next to STATUS_FAULT_ENERGY (0.0.96.5.1) and EVENT_LOG_POWER_CONTROL_CODE_EVENT
        /// (0.0.96.5.2).
        /// </summary>
        public const string EVENT_LOG_NETWORK_QUALITY_CODE_EVENT = "0.0.96.5.4.255";

        public const string EVENT_LOG_DISCRET_IN_OUT = "0.0.99.98.10.255";
        public const string EVENT_LOG_DISCRET_IN_OUT_CODE_EVENT = "0.0.96.3.0.255";

        public const string EVENT_LOG_TIME_CORRECTION = "0.0.99.98.13.255";
        /// <summary>
        /// This log is paired with a second clock object that differs from DATE_TIME only in the
        /// fifth group, 1 against 0.
        /// </summary>
        public const string EVENT_LOG_TIME_CORRECTION_OLD_TIME = "0.0.1.0.1.255";

        public const string EVENT_LOG_NETWORK_QUALITY_ON_BILLING_INTERVAL = "0.0.99.98.15.255";
        /// <summary>
        /// The billing-interval log has two companion registers instead of one code-event register.
        /// </summary>
        public const string EVENT_LOG_NETWORK_QUALITY_ON_BILLING_INTERVAL_DEVIATION_TIME = "1.0.147.133.0.255";
        public const string EVENT_LOG_NETWORK_QUALITY_ON_BILLING_INTERVAL_OVERVOLTAGE_COUNT = "1.0.148.36.0.255";

        public const string EVENT_LOG_POWER_CONTROL = "0.0.99.98.16.255";
        public const string EVENT_LOG_POWER_CONTROL_CODE_EVENT = "0.0.96.5.2.255";

        public const string EVENT_LOG_LOAD_RELAY_BLOCKER_CONTROL = "0.0.99.98.18.255";
        /// <summary>
        /// The load relay companion 0.0.96.4.3 sits next to LOAD_INDICATOR_MODE (0.0.96.4.2).
        /// </summary>
        public const string EVENT_LOG_LOAD_RELAY_BLOCKER_CONTROL_CODE_EVENT = "0.0.96.4.3.255";

        public const string DURATION_UNDER_OVER = "0.0.96.8.10.255";
        public const string CHANNEL_NUMBER = "0.0.96.12.4.255";
        public const string ASYMMETRY_COEFFICIENT = "1.0.129.7.1.255";
        /// <summary>
        /// Limit codes combine the third group 12 for voltage or 14 for frequency with a fourth
        /// group of 35 (over value), 31 (under value), 44 (over time) or 43 (under time). For
        /// example, UNDER_FREQUENCY_LIMIT_TIME = 14 with 43, which gives "1.0.14.43.0.255".
        /// </summary>
        public const string OVER_VOLTAGE_LIMIT_VALUE = "1.0.12.35.0.255";
        public const string UNDER_VOLTAGE_LIMIT_VALUE = "1.0.12.31.0.255";
        public const string OVER_VOLTAGE_LIMIT_TIME = "1.0.12.44.0.255";
        public const string UNDER_VOLTAGE_LIMIT_TIME = "1.0.12.43.0.255";
        public const string OVER_FREQUENCY_LIMIT_VALUE = "1.0.14.35.0.255";
        public const string UNDER_FREQUENCY_LIMIT_VALUE = "1.0.14.31.0.255";
        public const string OVER_FREQUENCY_LIMIT_TIME = "1.0.14.44.0.255";
        public const string UNDER_FREQUENCY_LIMIT_TIME = "1.0.14.43.0.255";

        /// <summary>
        /// Deviations use the fourth group 128 for positive and 129 for negative. The third group
        /// is 16 for the aggregate and 32, 52 or 72 for phases 1 to 3, the same values as the phase
        /// voltages.
        /// </summary>
        public const string POSITIVE_VOLTAGE_DEVIATION = "1.0.16.128.0.255";
        public const string NEGATIVE_VOLTAGE_DEVIATION = "1.0.16.129.0.255";
        public const string POSITIVE_VOLTAGE_DEVIATION_PHASE1 = "1.0.32.128.0.255";
        public const string NEGATIVE_VOLTAGE_DEVIATION_PHASE1 = "1.0.32.129.0.255";
        public const string POSITIVE_VOLTAGE_DEVIATION_PHASE2 = "1.0.52.128.0.255";
        public const string NEGATIVE_VOLTAGE_DEVIATION_PHASE2 = "1.0.52.129.0.255";
        public const string POSITIVE_VOLTAGE_DEVIATION_PHASE3 = "1.0.72.128.0.255";
        public const string NEGATIVE_VOLTAGE_DEVIATION_PHASE3 = "1.0.72.129.0.255";

        /// <summary>
        /// Linear deviations use the third group 12 and carry the pair in the fifth group, as the
        /// linear voltages do: 1 for 12, 2 for 23 and 3 for 31.
        /// </summary>
        public const string POSITIVE_LINEAR_VOLTAGE_DEVIATION12 = "1.0.12.128.1.255";
        public const string NEGATIVE_LINEAR_VOLTAGE_DEVIATION12 = "1.0.12.129.1.255";
        public const string POSITIVE_LINEAR_VOLTAGE_DEVIATION23 = "1.0.12.128.2.255";
        public const string NEGATIVE_LINEAR_VOLTAGE_DEVIATION23 = "1.0.12.129.2.255";
        public const string POSITIVE_LINEAR_VOLTAGE_DEVIATION31 = "1.0.12.128.3.255";
        public const string NEGATIVE_LINEAR_VOLTAGE_DEVIATION31 = "1.0.12.129.3.255";

        public const string POSITIVE_FREQUENCY_DEVIATION = "1.0.14.128.0.255";
        public const string NEGATIVE_FREQUENCY_DEVIATION = "1.0.14.129.0.255";
        /// <summary>
        /// FREQUENCY_DEVIATION takes 130 in the fourth group, next to 128 (positive) and 129
        /// (negative) above.
        /// </summary>
        public const string FREQUENCY_DEVIATION = "1.0.14.130.0.255";

        /// <summary>
        /// Phases A, B and C map to the third groups 32, 52 and 72, the same values used for phases
        /// 1 to 3 elsewhere.
        /// </summary>
        public const string VOLTAGE_DISTORTION_FACTOR_PHASE_A = "1.0.32.130.124.255";
        public const string VOLTAGE_DISTORTION_FACTOR_PHASE_B = "1.0.52.130.124.255";
        public const string VOLTAGE_DISTORTION_FACTOR_PHASE_C = "1.0.72.130.124.255";

        public const string COUNTER_OF_CONFIGURINGS = "0.0.96.2.0.255";
        public const string DATE_OF_LAST_CONFIGURATION = "0.0.96.2.1.255";
        public const string DATE_OF_LAST_CALIBRATION = "0.0.96.2.5.255";
        public const string DATE_OF_LAST_ACTIVATION_CALENDAR = "0.0.96.2.7.255";
        public const string DATE_OF_LAST_DATE_CORRECTION = "0.0.96.2.12.255";
        public const string DATE_OF_LAST_CHANGE_FIRMWARE = "0.0.96.2.13.255";
        
        public const string COUNTER_OPENING_CASE = "0.0.96.20.0.255";
        /// <summary>
        /// Same value as VOLTAGE_DEVIATION_COUNT.
        /// </summary>
        public const string COUNTER_OVER_UNDER_VOLTAGE = "1.0.32.141.0.255";
        public const string DATE_OF_LAST_OPENING_CASE = "0.0.96.20.1.255";
        public const string DURATION_OF_LAST_OPENING_CASE = "0.0.96.20.2.255";
        public const string TOTAL_DURATION_OF_OPENING_CASE = "0.0.96.20.3.255";
        /// <summary>
        /// Same value as CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR.
        /// </summary>
        public const string COUNTER_OF_TERMINAL_COVER_COVERS = "0.0.96.20.5.255";
        public const string DATE_OF_LAST_TERMINAL_COVER_COVERS = "0.0.96.20.6.255";
        public const string DURATION_OF_LAST_TERMINAL_COVER_COVERS = "0.0.96.20.7.255";
        public const string TOTAL_DURATION_OF_TERMINAL_COVER_COVERS = "0.0.96.20.8.255";
        /// <summary>
        /// Same value as MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR.
        /// </summary>
        public const string COUNTER_OF_TRIGGERING_SENSOR_MAGNETIC_FIELD = "0.0.96.20.15.255";
        public const string COUNTER_OF_RELAY_DISCONNECT = "0.0.96.15.0.255";
        public const string DATE_OF_LAST_TRIGGERING_SENSOR_MAGNETIC_FIELD = "0.0.96.20.16.255";
        public const string DURATION_OF_LAST_TRIGGERING_SENSOR_MAGNETIC_FIELD = "0.0.96.20.17.255";
        public const string TOTAL_DURATION_OF_TRIGGERING_SENSOR_MAGNETIC_FIELD = "0.0.96.20.18.255";
        public const string DISCONNECT_CONTROL = "0.0.96.3.10.255";

        /// <summary>
        /// Limiters are 0.0.17.0.N with N = 0 to 5. The _OLD limiters reuse N = 2, 3 and 4:
        /// MAGNETIC_FIELD_OLD equals LIMITER_BY_VOLTAGE, CASE_COVER_OLD equals
        /// LIMITER_BY_MAGNETIC_FIELD, and TERMINAL_COVER_OLD equals LIMITER_BY_DIFF_CURRENT. The
        /// meaning of such a code therefore depends on the device generation.
        /// </summary>
        public const string LIMITER_BY_POWER = "0.0.17.0.0.255";
        public const string LIMITER_BY_CURRENT = "0.0.17.0.1.255";
        public const string LIMITER_BY_VOLTAGE = "0.0.17.0.2.255";
        public const string LIMITER_BY_MAGNETIC_FIELD = "0.0.17.0.3.255";
        public const string LIMITER_BY_DIFF_CURRENT = "0.0.17.0.4.255";
        public const string LIMITER_BY_TEMP = "0.0.17.0.5.255";
        public const string LIMITER_REGISTER_MAGNETIC_FIELD = "1.0.129.7.6.255";
        public const string LIMITER_REGISTER_DIFF_CURR = "1.0.129.7.5.255";
        public const string LIMITER_REGISTER_DIFF_CURR_V5 = "1.0.91.7.131.255";
        public const string LIMITER_REGISTER_TEMP = "1.0.129.7.4.255";
        public const string LIMITER_REGISTER_TEMP_V5 = "0.0.96.9.0.255";
        public const string LIMITER_BY_MAGNETIC_FIELD_OLD = "0.0.17.0.2.255";
        /// <summary>
        /// The new case and terminal cover limiters use fifth groups 98 and 99 under 0.1.96.11.
        /// That is the prefix of the EVNT_* constants, which in this class take fifth groups 0 to
        /// 43, so the two sets do not collide.
        /// </summary>
        public const string LIMITER_BY_CASE_COVER = "0.1.96.11.98.255";
        public const string LIMITER_BY_TERMINAL_COVER = "0.1.96.11.99.255";
        public const string LIMITER_BY_CASE_COVER_OLD = "0.0.17.0.3.255";
        public const string LIMITER_BY_TERMINAL_COVER_OLD = "0.0.17.0.4.255";

        public const string INDICATOR_CYCLICAL_OLD = "0.0.15.0.1.255";
        public const string INDICATOR_USERS_OLD = "0.0.15.0.2.255";
        public const string INDICATOR_CYCLICAL = "0.0.21.0.1.255";
        public const string INDICATOR_USERS = "0.0.21.0.2.255";

        /// <summary>
        /// The _OLD codes in this block form the series 0.0.N.1.1.255 with N = 1 to 13, in
        /// declaration order. Each has a new counterpart under 0.0.96 except N = 7, 9, 10, 12 and
        /// 13, which are declared only once without a suffix.
        /// </summary>
        public const string ENERGY_DIRECTION_OLD = "0.0.1.1.1.255";
        public const string ENERGY_DIRECTION = "0.0.96.100.2.255";
        public const string PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR_OLD = "0.0.2.1.1.255";
        public const string PKE_ERRORS_COUNT_AFTER_LAST_LOG_CLEAR = "0.0.96.100.0.255";
        public const string LAST_PKE_EVENT_DATE_OLD = "0.0.3.1.1.255";
        public const string LAST_PKE_EVENT_DATE = "0.0.96.100.1.255";
        public const string LAST_PKE_EVENT_TIME_OLD = "0.0.4.1.1.255";
        public const string LAST_PKE_EVENT_TIME = "0.0.96.30.2.255";
        public const string CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR_OLD = "0.0.5.1.1.255";
        /// <summary>
        /// Same value as COUNTER_OF_TERMINAL_COVER_COVERS.
        /// </summary>
        public const string CASES_OR_TERMINAL_COVER_OPENED_COUNT_AFTER_LAST_LOG_CLEAR = "0.0.96.20.5.255";
        public const string MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR_OLD = "0.0.6.1.1.255";
        /// <summary>
        /// Same value as COUNTER_OF_TRIGGERING_SENSOR_MAGNETIC_FIELD.
        /// </summary>
        public const string MAGNETIC_INFLUENCE_COUNT_AFTER_LAST_LOG_CLEAR = "0.0.96.20.15.255";
        public const string DIAGNOSTIC_ERROR_INDICATION = "0.0.7.1.1.255";
        public const string BATTERY_VOLTAGE_INDICATION_OLD = "0.0.8.1.1.255";
        public const string BATTERY_VOLTAGE_INDICATION = "0.0.96.6.1.255";
        public const string VOLTAGE_INDICATION = "0.0.9.1.1.255";
        public const string CURRENT_ENERGY_QUADRANT = "0.0.10.1.1.255";
        public const string DIAGNOSTIC_STATUS_BITMASK_OLD = "0.0.11.1.1.255";
        /// <summary>
        /// Same value as EVENT_LOG_SELF_DIAGNOSIS_CODE_EVENT.
        /// </summary>
        public const string DIAGNOSTIC_STATUS_BITMASK = "0.0.96.11.7.255";
        public const string TERMINAL_COVER_OPENING_INDICATION = "0.0.12.1.1.255";
        public const string CASE_COVER_OPENING_INDICATION = "0.0.13.1.1.255";

        /// <summary>
        /// Same value as COUNTER_OVER_UNDER_VOLTAGE.
        /// </summary>
        public const string VOLTAGE_DEVIATION_COUNT = "1.0.32.141.0.255";
        /// <summary>
        /// Same value as EVENT_LOG_VOLTAGE_CODE_EVENT.
        /// </summary>
        public const string LAST_VOLTAGE_DEVIATION_DATE_TIME = "0.0.96.11.0.255";

        public const string CURRENT_TARIFF = "0.0.96.14.0.255";

        /// <summary>
        /// The activity calendar and the special days table differ only in the third group, 13
        /// against 11.
        /// </summary>
        public const string ACTIVITY_CALENDAR = "0.0.13.0.0.255";
        public const string SPECIAL_DAYS_TABLE = "0.0.11.0.0.255";

        /// <summary>
        /// The four push setups differ only in the second group, which runs 0 to 3 in the order
        /// 485, IR, interface 1 and interface 2.
        /// </summary>
        public const string PUSH_SETUP_485 = "0.0.25.9.0.255";
        public const string PUSH_SETUP_IR = "0.1.25.9.0.255";
        public const string PUSH_SETUP_INTERFACE_1 = "0.2.25.9.0.255";
        public const string PUSH_SETUP_INTERFACE_2 = "0.3.25.9.0.255";

        /// <summary>
        /// Event pairs take consecutive fifth groups, where END is START + 1. For fifth groups 0 to
        /// 23, starts are even, such as OVER_FREQ 14/15. Groups 24 to 26 are not declared, and from
        /// LOAD_WHEN_RELAY_OFF at 27/28 onward starts are odd. A change that assumes one parity
        /// across the whole list would break for the later pairs.
        /// </summary>
        public const string EVNT_PWR_DOWN_START = "0.1.96.11.0.255";
        public const string EVNT_PWR_DOWN_END = "0.1.96.11.1.255";
        public const string EVNT_REVERT_START = "0.1.96.11.2.255";
        public const string EVNT_REVERT_END = "0.1.96.11.3.255";
        public const string EVNT_OVERLOAD_START = "0.1.96.11.4.255";
        public const string EVNT_OVERLOAD_END = "0.1.96.11.5.255";
        public const string EVNT_REVERT_STL_START = "0.1.96.11.6.255";
        public const string EVNT_REVERT_STL_END = "0.1.96.11.7.255";
        public const string EVNT_N_GND_STL_START = "0.1.96.11.8.255";
        public const string EVNT_N_GND_STL_END = "0.1.96.11.9.255";
        public const string EVNT_OVER_VOLTAGE_START = "0.1.96.11.10.255";
        public const string EVNT_OVER_VOLTAGE_END = "0.1.96.11.11.255";
        public const string EVNT_UNDER_VOLTAGE_START = "0.1.96.11.12.255";
        public const string EVNT_UNDER_VOLTAGE_END = "0.1.96.11.13.255";
        public const string EVNT_OVER_FREQ_START = "0.1.96.11.14.255";
        public const string EVNT_OVER_FREQ_END = "0.1.96.11.15.255";
        public const string EVNT_UNDER_FREQ_START = "0.1.96.11.16.255";
        public const string EVNT_UNDER_FREQ_END = "0.1.96.11.17.255";
        public const string EVNT_MAG_DISTURB_START = "0.1.96.11.18.255";
        public const string EVNT_MAG_DISTURB_END = "0.1.96.11.19.255";
        public const string EVNT_OPEN_CASE_START = "0.1.96.11.20.255";
        public const string EVNT_OPEN_CASE_END = "0.1.96.11.21.255";
        public const string EVNT_OPEN_COVER_START = "0.1.96.11.22.255";
        public const string EVNT_OPEN_COVER_END = "0.1.96.11.23.255";
        /// <summary>
        /// This START is odd at 27. The pairs from here on keep the START + 1 rule but not the even
        /// starts of the earlier ones.
        /// </summary>
        public const string EVNT_LOAD_WHEN_RELAY_OFF_START = "0.1.96.11.27.255";
        public const string EVNT_LOAD_WHEN_RELAY_OFF_END = "0.1.96.11.28.255";
        public const string EVNT_PHASE_ROTATION_START = "0.1.96.11.29.255";
        public const string EVNT_PHASE_ROTATION_END = "0.1.96.11.30.255";
        public const string EVNT_CHANGE_SETTINGS_START = "0.1.96.11.31.255";
        public const string EVNT_CHANGE_SETTINGS_END = "0.1.96.11.32.255";
        public const string EVNT_CURR_UNBALANCE_LN_START = "0.1.96.11.33.255";
        public const string EVNT_CURR_UNBALANCE_LN_END = "0.1.96.11.34.255";
        public const string EVNT_INSIDE_TEMP_START = "0.1.96.11.35.255";
        public const string EVNT_INSIDE_TEMP_END = "0.1.96.11.36.255";
        public const string EVNT_CE_EVENTS_JOURNAL_START = "0.1.96.11.37.255";
        public const string EVNT_CE_EVENTS_JOURNAL_END = "0.1.96.11.38.255";
        /// <summary>
        /// From 39 onward, events have a single code with no START/END pair.
        /// </summary>
        public const string EVNT_OVER_TANGENT = "0.1.96.11.39.255";
        public const string EVNT_LOW_BATTERY = "0.1.96.11.40.255";
        /// <summary>
        /// The three per-phase events take fifth groups 41, 42 and 43 for L1, L2 and L3.
        /// </summary>
        public const string EVNT_CURR_NO_VOLT_L1 = "0.1.96.11.41.255";
        public const string EVNT_CURR_NO_VOLT_L2 = "0.1.96.11.42.255";
        public const string EVNT_CURR_NO_VOLT_L3 = "0.1.96.11.43.255";
    }
}
