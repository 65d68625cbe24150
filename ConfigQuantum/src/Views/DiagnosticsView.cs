/*
 * Shows a meter's diagnostic counters and two instant readings in read-only fields. InitForm
 * creates one COSEM object per reading, addressed by logical name. GetObjectsForRead turns each
 * object into a read request, with a callback that writes the read value into its field. It relies
 * on InitForm having run first, because it uses those objects. Localize sets every caption and
 * label from resource keys.
 */
using System.Collections.Generic;
using Localization = ConfigQuantum.Localizations.Localization;
using Gurux.DLMS.Objects;
using Gurux.DLMS;

namespace ConfigQuantum.Views
{
    public partial class DiagnosticsView : MainView
    {
        #region Variables

        //External influences
        GXDLMSData _configuringsCounter; 
        /// <summary>
        /// These fields stay null until InitForm assigns them, and the read callbacks dereference
        /// them.
        /// </summary>
        GXDLMSData _openingCaseCounter; 
        GXDLMSData _openingTerminalCoverCounter; 
        GXDLMSData _magneticFieldCounter;
        GXDLMSData _relayDisconnectCounter;
        //Instant values
        GXDLMSRegister _temperature; 
        GXDLMSRegister _batteryChargeValue;

        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString in Localize, one for each
        /// caption or label.
        /// </summary>
        const string RES_STR_COUNTERS_OF_EXTERNAL_INFLUENCES = "DiagnosticsView_CountersOfExternalInfluences";
        const string RES_STR_COUNTER_OF_CONFIGURINGS = "DiagnosticsView_CounterOfConfigurings";
        const string RES_STR_COUNTER_OF_OPENING_CASE = "DiagnosticsView_CounterOfOpeningCase";
        const string RES_STR_COUNTER_OF_OPENING_TERMINAL_COVER = "DiagnosticsView_CounterOfOpeningTerminalCover";
        const string RES_STR_COUNTER_OF_MAGNETIC_FIELD_SENSOR = "DiagnosticsView_CounterOfMagneticFieldSensor";
        const string RES_STR_COUNTER_OF_RELAY_DISCONNECT = "DiagnosticsView_CounterOfRelayDisconnect";
        const string RES_STR_INSTANT_VALUES = "DiagnosticsView_InstantValues";
        const string RES_STR_TEMPERATURE_INSIDE_THE_CASE = "DiagnosticsView_TemperatureInsideTheCase";
        const string RES_STR_BATTERY_CHARGE_VALUE = "DiagnosticsView_BatteryChargeValue";

        #endregion

        #region Constructor

        public DiagnosticsView()
        {
            // Only builds the controls; the COSEM objects are created later, in InitForm.
            InitializeComponent();
        }

        #endregion

        #region Overridings

        protected override void InitForm()
        {
            //External influences
            _configuringsCounter = new GXDLMSData("0.0.96.2.0.255");
            // Each string is an OBIS logical name in dotted A.B.C.D.E.F form, naming one object on
            // the meter. The counters are Data objects and the two readings are Register objects.
            _openingCaseCounter = new GXDLMSData("0.0.96.20.0.255");
            _openingTerminalCoverCounter = new GXDLMSData("0.0.96.20.5.255");
            _magneticFieldCounter = new GXDLMSData("0.0.96.20.15.255");
            _relayDisconnectCounter = new GXDLMSData("0.0.96.15.0.255");
            //Instant values
            _temperature = new GXDLMSRegister("0.0.96.9.0.255");
            _batteryChargeValue = new GXDLMSRegister("0.0.96.6.3.255");
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        public override List<Connection.GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            // Attribute 2 is the value attribute of both Data and Register in COSEM. Each callback
            // runs with its object's Value already filled by the read, and shows it as text via
            // ToString. The list follows the fields' top-to-bottom order. An empty errorStr
            // reports that building the list raised no error.
            return new List<Connection.GxDlmsObjectRead>
            {
                GetReadObject(_configuringsCounter, 2, () => teConfiguringsCounter.RefreshData(_configuringsCounter.Value.ToString()), false),
                GetReadObject(_openingCaseCounter, 2, () => teOpeningCaseCounter.RefreshData(_openingCaseCounter.Value.ToString()), false),
                GetReadObject(_openingTerminalCoverCounter, 2, () => teOpeningTerminalCoverCounter.RefreshData(_openingTerminalCoverCounter.Value.ToString()), false),
                GetReadObject(_magneticFieldCounter, 2, () => teMagneticFieldSensorCounter.RefreshData(_magneticFieldCounter.Value.ToString()), false),
                GetReadObject(_relayDisconnectCounter, 2, () => teRelayDisconnectCounter.RefreshData(_relayDisconnectCounter.Value.ToString()), false),

                GetReadObject(_temperature, 2, () => teTemperature.RefreshData(_temperature.Value.ToString()), false),
                GetReadObject(_batteryChargeValue, 2, () => teBatteryChargeValue.RefreshData(_batteryChargeValue.Value.ToString()), false)
            };
        }

        public override void Localize()
        {
            // Overwrites the designer's placeholder "Value" labels and sets the two group
            // captions, so it must run after InitializeComponent has created these controls.
            gcExternalInfl.Text = Localization.GetLocalizedString(RES_STR_COUNTERS_OF_EXTERNAL_INFLUENCES);
            teConfiguringsCounter.LabelText = Localization.GetLocalizedString(RES_STR_COUNTER_OF_CONFIGURINGS);
            teOpeningCaseCounter.LabelText = Localization.GetLocalizedString(RES_STR_COUNTER_OF_OPENING_CASE);
            teOpeningTerminalCoverCounter.LabelText = Localization.GetLocalizedString(RES_STR_COUNTER_OF_OPENING_TERMINAL_COVER);
            teMagneticFieldSensorCounter.LabelText = Localization.GetLocalizedString(RES_STR_COUNTER_OF_MAGNETIC_FIELD_SENSOR);
            teRelayDisconnectCounter.LabelText = Localization.GetLocalizedString(RES_STR_COUNTER_OF_RELAY_DISCONNECT);
            gcInstantValues.Text = Localization.GetLocalizedString(RES_STR_INSTANT_VALUES);
            teTemperature.LabelText = Localization.GetLocalizedString(RES_STR_TEMPERATURE_INSIDE_THE_CASE);
            teBatteryChargeValue.LabelText = Localization.GetLocalizedString(RES_STR_BATTERY_CHARGE_VALUE);
        }

        #endregion
    }
}
