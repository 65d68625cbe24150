/*
 * Shows and edits a meter's load relay settings over DLMS: the disconnect control's mode and
 * state, six limiters (power, current, voltage, magnetic field, temperature, differential current)
 * and two cover-opening flags. InitForm creates the COSEM objects by logical name and takes the
 * scaling factors from Device.DictScalers. GetObjectsForRead lists the attributes to fetch, and
 * RefreshData copies them into the check boxes and limiter groups, multiplying each raw threshold
 * by its scaler. GetObjectsForWrite turns edited controls back into attribute writes. The Connect
 * and Disconnect buttons invoke relay methods directly and mark the following refresh as
 * state-only.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using Connection;
using Connection.Enums;
using ConfigQuantum.Localizations;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using LimiterGroupControl = ConfigQuantum.Controls.LimiterGroupControl;

namespace ConfigQuantum.Views
{
    public partial class LoadRelayView501 : MainView
    {
        #region Localize resource names

        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString in Localize and
        /// GetLocalizedControlStateText.
        /// </summary>
        private const string RES_STR_CONTROL_MODE_SELECT_CAPTION = "LoadRelayView_ControlModeSelect";
        private const string RES_STR_RELAY_STATE = "LoadRelayView_RelayState";
        private const string RES_STR_STATE_CONNECTED = "LoadRelayView_StateConnected";
        private const string RES_STR_STATE_READY_FOR_CONNECTION = "LoadRelayView_StateReadyForConnection";
        private const string RES_STR_STATE_DISCONNECTED = "LoadRelayView_StateDisconnected";
        private const string RES_STR_ALWAYS_CONNECTED = "LoadRelayView_AlwaysConnected";
        private const string RES_STR_CONNECT_BY_BUTTON = "LoadRelayView_ConnectByButton";
        private const string RES_STR_CONNECT_BY_DEVICE = "LoadRelayView_ConnectByDevice";
        
        private const string RES_STR_POWER_LIMITER = "LoadRelayView_PowerLimiter";
        private const string RES_STR_CURRENT_LIMITER = "LoadRelayView_CurrentLimiter";
        private const string RES_STR_VOLTAGE_LIMITER = "LoadRelayView_VoltageLimiter";
        private const string RES_STR_MAGNETIC_FIELD_LIMITER = "LoadRelayView_MagneticFieldLimiter";
        private const string RES_STR_TEMPERATURE_LIMITER = "LoadRelayView_TemperatureLimiter";
        private const string RES_STR_DIFF_CURRENT_LIMITER = "LoadRelayView_DiffCurrentLimiter";
        private const string RES_STR_EXTERNAL_IMPACT_CAPTION = "LoadRelayView_ExternalImpactCaption";
        private const string RES_STR_CASE_COVER = "LoadRelayView_OpeningCaseCover";
        private const string RES_STR_TERMINAL_COVER = "LoadRelayView_OpeningTerminalCover";
        private const string RES_STR_CONTROL_LOAD_RELAY_CAPTION = "LoadRelayView_LoadRelayCaption";
        private const string RES_STR_TO_ENABLE = "LoadRelayView_ToConnect";
        private const string RES_STR_TO_DISABLE = "LoadRelayView_ToDisconnect";

        #endregion

        /// <summary>
        /// Disconnect control object; attribute 3 holds the control state shown in lcState and
        /// attribute 4 the control mode mapped to the three check boxes.
        /// </summary>
        private GXDLMSDisconnectControl _relayControl;

        /// <summary>
        /// Limiter objects whose attributes 3, 6 and 7 feed ThresholdActive,
        /// MinOverThresholdDuration and MinUnderThresholdDuration in RefreshData.
        /// </summary>
        private GXDLMSLimiter _limiterByPower;
        private GXDLMSLimiter _limiterByCurrent;
        private GXDLMSLimiter _limiterByVoltage;
        private GXDLMSLimiter _limiterByMagneticField;
        private GXDLMSLimiter _limiterByDiffCurrent;
        private GXDLMSLimiter _limiterByTemp;
        /// <summary>
        /// Data objects whose attribute 2 is 0xFF when the matching cover check box is on and 0x00
        /// when it is off.
        /// </summary>
        private GXDLMSData _limiterByCaseCover;
        private GXDLMSData _limiterByTerminalCover;

        /// <summary>
        /// Factors between raw limiter thresholds and displayed values: RefreshData multiplies by
        /// them, and the limiter groups receive the same factor for Init and for writing back.
        /// </summary>
        private double _scalerPower;
        private double _scalerCurrent;
        private double _scalerVoltage;
        private double _scalerMagneticField;
        private double _scalerDiffCurrent;
        private double _scalerTemp;

        /// <summary>
        /// Set by the Connect and Disconnect handlers so that the next RefreshData updates only the
        /// state label and leaves unsaved edits in the other controls untouched; RefreshData clears
        /// it again.
        /// </summary>
        private bool _refreshOnlyControlState;

        public LoadRelayView501()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            // Logical names are passed unchanged to the Gurux constructors and must match the
            // objects present on the meter.
            _relayControl = new GXDLMSDisconnectControl("0.0.96.3.10.255");

            _limiterByPower = new GXDLMSLimiter("0.0.17.0.0.255");
            _limiterByCurrent = new GXDLMSLimiter("0.0.17.0.1.255");
            _limiterByVoltage = new GXDLMSLimiter("0.0.17.0.2.255");
            _limiterByMagneticField = new GXDLMSLimiter("0.0.17.0.3.255");
            _limiterByTemp = new GXDLMSLimiter("0.0.17.0.5.255");
            _limiterByDiffCurrent = new GXDLMSLimiter("0.0.17.0.4.255");
            _limiterByCaseCover = new GXDLMSData("0.1.96.11.98.255");
            _limiterByTerminalCover = new GXDLMSData("0.1.96.11.99.255");

            // Scalers are looked up by these keys, so the device dictionary must contain each one
            // before the view is initialised.
            _scalerPower = Device.DictScalers["1.0.1.7.0.255"];
            _scalerCurrent = Device.DictScalers["1.0.11.7.0.255"];
            _scalerVoltage = Device.DictScalers["1.0.12.7.0.255"];
            _scalerMagneticField = Device.DictScalers["1.0.129.7.6.255"];
            _scalerTemp = Device.DictScalers["1.0.129.7.4.255"];
            _scalerDiffCurrent = Device.DictScalers["1.0.129.7.5.255"];

            // Each limiter group receives the same scaler that RefreshData and GetObjectsForWrite
            // use for it, so display and write stay consistent.
            lgcPower.Init(_scalerPower);
            lgcCurrent.Init(_scalerCurrent);
            lgcVoltage.Init(_scalerVoltage);
            lgcMagneticField.Init(_scalerMagneticField);
            lgcTemperature.Init(_scalerTemp);
            // На счетчике Квантум не используется.
            lgcMagneticField.HideLimitValue();

            // Differential current is only used on SinglePhase meters. Other types hide the group and
            // never read, write or localize it, so every later use checks the same condition.
            if (Device.MeterType == MeterType.SinglePhase)
                lgcDiffCurrent.Init(_scalerDiffCurrent);
            else
                lgcDiffCurrent.Visible = false;


            // Without high authentication every editor becomes read-only and both relay buttons
            // are disabled, so the view can only display values.
            if (!IsWritable())
            {
                ceAlwaysConnected.ReadOnly = true;
                ceConnectByButton.ReadOnly = true;
                ceConnectByDevice.ReadOnly = true;

                lgcPower.ReadOnly = true;
                lgcCurrent.ReadOnly = true;
                lgcVoltage.ReadOnly = true;
                lgcMagneticField.ReadOnly = true;
                lgcTemperature.ReadOnly = true;
                lgcDiffCurrent.ReadOnly = true;

                ceCaseCover.ReadOnly = true;
                ceTerminalCover.ReadOnly = true;

                sbConnect.Enabled = sbDisconnect.Enabled = false;
            }
        }

        public override void RefreshData()
        {
            // The state label is refreshed before the early return below, so a state-only refresh
            // still shows the new relay state.
            lcState.Text = GetLocalizedControlStateText(_relayControl.ControlState);

            // При чтении только текущего состояния, другие значения не обновляем
            if (_refreshOnlyControlState)
            {
                _refreshOnlyControlState = false;
                return;
            }

            // Maps the read control mode onto the check boxes; any mode other than the four
            // handled throws ArgumentOutOfRangeException.
            switch (_relayControl.ControlMode)
            {
                // Mode None means always connected: the two other options are cleared and
                // disabled, as ceAlwaysConnected_CheckedChanged would do.
                case ControlMode.None:
                    ceAlwaysConnected.RefreshData(true);
                    ceConnectByButton.RefreshData(false);
                    ceConnectByDevice.RefreshData(false);
                    ceConnectByButton.Enabled = ceConnectByDevice.Enabled = false;
                    break;
                // Mode3 sets only the button option.
                case ControlMode.Mode3:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByButton.RefreshData(true);
                    ceConnectByDevice.RefreshData(false);
                    break;
                // Mode4 clears all three boxes and disables the device option, the state
                // GetControlMode turns back into Mode4.
                case ControlMode.Mode4:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByButton.RefreshData(false);
                    ceConnectByDevice.RefreshData(false);
                    ceConnectByDevice.Enabled = false;
                    break;
                // Mode6 sets both the device and button options, since the device option is
                // enabled only while the button option is checked.
                case ControlMode.Mode6:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByDevice.RefreshData(true);
                    ceConnectByButton.RefreshData(true);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The raw threshold is cast to uint and scaled, for example a raw 500 with a scaler of
            // 0.1 is shown as 50.
            lgcPower.RefreshData((uint)_limiterByPower.ThresholdActive * _scalerPower,
                _limiterByPower.MinOverThresholdDuration, _limiterByPower.MinUnderThresholdDuration);
            lgcCurrent.RefreshData((uint)_limiterByCurrent.ThresholdActive * _scalerCurrent,
                _limiterByCurrent.MinOverThresholdDuration, _limiterByCurrent.MinUnderThresholdDuration);
            lgcVoltage.RefreshData((uint)_limiterByVoltage.ThresholdActive * _scalerVoltage,
                _limiterByVoltage.MinOverThresholdDuration, _limiterByVoltage.MinUnderThresholdDuration);
            // Attribute 3 is not read for this limiter, so ThresholdActive may still be null; the
            // fallback of 1 keeps the cast from failing while the limit value is hidden.
            lgcMagneticField.RefreshData((uint)(_limiterByMagneticField.ThresholdActive ?? 1u) * _scalerMagneticField,
                _limiterByMagneticField.MinOverThresholdDuration, _limiterByMagneticField.MinUnderThresholdDuration);
            lgcTemperature.RefreshData((uint)_limiterByTemp.ThresholdActive * _scalerTemp,
                _limiterByTemp.MinOverThresholdDuration, _limiterByTemp.MinUnderThresholdDuration);

            if (Device.MeterType == MeterType.SinglePhase)
                lgcDiffCurrent.RefreshData((uint)_limiterByDiffCurrent.ThresholdActive * _scalerDiffCurrent,
                    _limiterByDiffCurrent.MinOverThresholdDuration, _limiterByDiffCurrent.MinUnderThresholdDuration);

            // Only the byte 0xFF shows as checked; any other value shows as unchecked.
            ceCaseCover.RefreshData((byte)_limiterByCaseCover.Value == 0xFF);
            ceTerminalCover.RefreshData((byte)_limiterByTerminalCover.Value == 0xFF);
        }

        /// <summary>
        /// Returns the objects and attribute indexes to read; errorStr is always empty here.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";

            // The magnetic field limiter omits attribute 3, matching its hidden limit value.
            var res = new List<GxDlmsObjectRead>
            {
                new GxDlmsObjectRead(_relayControl, new int[] { 3, 4 }),
                new GxDlmsObjectRead(_limiterByCaseCover, new int[] { 2 }),
                new GxDlmsObjectRead(_limiterByTerminalCover, new int[] { 2 }),
                new GxDlmsObjectRead(_limiterByPower, new int[] { 3, 6, 7 }),
                new GxDlmsObjectRead(_limiterByCurrent, new int[] { 3, 6, 7 }), 
                new GxDlmsObjectRead(_limiterByVoltage, new int[] { 3, 6, 7 }), 
                new GxDlmsObjectRead(_limiterByMagneticField, new int[] { 6, 7 }),
                new GxDlmsObjectRead(_limiterByTemp, new int[] { 3, 6, 7 }),
            };

            if (Device.MeterType == MeterType.SinglePhase)
                res.Add(new GxDlmsObjectRead(_limiterByDiffCurrent, new int[] { 3, 6, 7 }));

            return res;
        }

        public override bool IsWritable()
        {
            // Пока только с паролем на запись
            return Device.Authentication == Authentication.High;
        }

        /// <summary>
        /// Priority follows the check boxes: always connected wins, then the device option, then
        /// the button option. For example, button and device both checked gives Mode6, and none
        /// checked gives Mode4.
        /// </summary>
        private ControlMode GetControlMode()
        {
            if (ceAlwaysConnected.Checked)
                return ControlMode.None;
            if (ceConnectByDevice.Checked)
                return ControlMode.Mode6;
            return ceConnectByButton.Checked ? ControlMode.Mode3 : ControlMode.Mode4;
        }

        /// <summary>
        /// Collects only changed settings; when nothing changed it returns null and sets errorStr,
        /// so callers must check for null.
        /// </summary>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";

            var res = new List<GxDlmsObjectWrite>();

            // A change in any of the three boxes rewrites the whole mode, because the mode is a
            // single attribute derived from all of them.
            if (ceAlwaysConnected.IsNeedToUpdateValue(out _) || ceConnectByButton.IsNeedToUpdateValue(out _) ||
                ceConnectByDevice.IsNeedToUpdateValue(out _))
            {
                // The new mode is stored in the object before the write entry for attribute 4 is
                // added.
                _relayControl.ControlMode = GetControlMode();
                res.Add(new GxDlmsObjectWrite(_relayControl, 4));
            }

            // Each limiter group builds its own write entries from its edited values and the
            // scaler.
            res.AddRange(lgcPower.GetLimiterWriteObjects(Device, _limiterByPower, _scalerPower));
            res.AddRange(lgcCurrent.GetLimiterWriteObjects(Device, _limiterByCurrent, _scalerCurrent));
            res.AddRange(lgcVoltage.GetLimiterWriteObjects(Device, _limiterByVoltage, _scalerVoltage));
            res.AddRange(lgcMagneticField.GetLimiterWriteObjects(Device, _limiterByMagneticField, _scalerMagneticField));
            res.AddRange(lgcTemperature.GetLimiterWriteObjects(Device, _limiterByTemp, _scalerTemp));

            if (Device.MeterType == MeterType.SinglePhase)
                res.AddRange(lgcDiffCurrent.GetLimiterWriteObjects(Device, _limiterByDiffCurrent, _scalerDiffCurrent));

            // The out variable nVal is reused for the terminal cover below.
            if (ceCaseCover.IsNeedToUpdateValue(out var nVal))
            {
                _limiterByCaseCover.Value = nVal ? 0xFF : 0x0;
                res.Add(new GxDlmsObjectWrite(_limiterByCaseCover, 2));
            }

            if (ceTerminalCover.IsNeedToUpdateValue(out nVal))
            {
                _limiterByTerminalCover.Value = nVal ? 0xFF : 0x0;
                res.Add(new GxDlmsObjectWrite(_limiterByTerminalCover, 2));
            }

            // An empty list counts as no change, so the caller receives null instead of an empty
            // list.
            if (res.Count > 0)
                return res;

            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        /// <summary>
        /// Returning true asks the base view to read values when the view is created.
        /// </summary>
        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// Builds the label text as the state caption, a colon and the state name; any state other
        /// than the three listed throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetLocalizedControlStateText(ControlState controlState)
        {
            switch (controlState)
            {
                case ControlState.Connected:
                    return $"{Localization.GetLocalizedString(RES_STR_RELAY_STATE)}: {Localization.GetLocalizedString(RES_STR_STATE_CONNECTED)}";
                case ControlState.ReadyForReconnection:
                    return $"{Localization.GetLocalizedString(RES_STR_RELAY_STATE)}: {Localization.GetLocalizedString(RES_STR_STATE_READY_FOR_CONNECTION)}";
                case ControlState.Disconnected:
                    return $"{Localization.GetLocalizedString(RES_STR_RELAY_STATE)}: {Localization.GetLocalizedString(RES_STR_STATE_DISCONNECTED)}";
                default:
                    throw new ArgumentOutOfRangeException(nameof(controlState), controlState, null);
            }
        }

        /// <summary>
        /// Diff current text is set only for single-phase meters, matching the visibility rule set
        /// in InitForm.
        /// </summary>
        public override void Localize()
        {
            gcControlMode.Text = Localization.GetLocalizedString(RES_STR_CONTROL_MODE_SELECT_CAPTION);
            // Uses the same formatter as RefreshData, so it throws if the control state is outside
            // the three handled values.
            lcState.Text = GetLocalizedControlStateText(_relayControl.ControlState);
            ceAlwaysConnected.Text = Localization.GetLocalizedString(RES_STR_ALWAYS_CONNECTED);
            ceConnectByButton.Text = Localization.GetLocalizedString(RES_STR_CONNECT_BY_BUTTON);
            ceConnectByDevice.Text = Localization.GetLocalizedString(RES_STR_CONNECT_BY_DEVICE);

            gcExternal.Text = Localization.GetLocalizedString(RES_STR_EXTERNAL_IMPACT_CAPTION);
            ceCaseCover.Text = Localization.GetLocalizedString(RES_STR_CASE_COVER);
            ceTerminalCover.Text = Localization.GetLocalizedString(RES_STR_TERMINAL_COVER);

            gcControl.Text = Localization.GetLocalizedString(RES_STR_CONTROL_LOAD_RELAY_CAPTION);
            sbConnect.Text = Localization.GetLocalizedString(RES_STR_TO_ENABLE);
            sbDisconnect.Text = Localization.GetLocalizedString(RES_STR_TO_DISABLE);

            lgcPower.Localize(RES_STR_POWER_LIMITER, "Common_Watt");
            lgcCurrent.Localize(RES_STR_CURRENT_LIMITER, "Common_Amp");
            lgcVoltage.Localize(RES_STR_VOLTAGE_LIMITER, "Common_Volt");
            // An empty unit key is passed because no unit is shown for the magnetic field limit.
            lgcMagneticField.Localize(RES_STR_MAGNETIC_FIELD_LIMITER, string.Empty);
            lgcTemperature.Localize(RES_STR_TEMPERATURE_LIMITER, "Common_Celsius");

            if(Device.MeterType == MeterType.SinglePhase)
                lgcDiffCurrent.Localize(RES_STR_DIFF_CURRENT_LIMITER, "Common_Procent");
        }

        /// <summary>
        /// Invokes method 2 to connect or method 1 to disconnect, waits, then rereads attribute 3
        /// so the control state reflects the result. Any failed call throws with the device's error
        /// text.
        /// </summary>
        private static void ConnectDisconnectRelay(ObbezoDlmsDevice device, GXDLMSObject gxObject,
            bool connect)
        {
            if (!device.Comm.TryMethod(gxObject, connect ? 2 : 1))
                throw new Exception(device.GetErrorWriteDataFailedString());
            // Gives the relay time to switch before its state is read back; this blocks the
            // calling thread for 1.5 seconds.
            Thread.Sleep(1500);

            if (!device.Comm.TryRead(gxObject, 3))
                throw new Exception(device.GetErrorReadDataFailedString());
        }

        /// <summary>
        /// The flag is set before the write so the refresh that follows updates only the state
        /// label.
        /// </summary>
        private void sbConnect_Click(object sender, EventArgs e)
        {
            _refreshOnlyControlState = true;

            // The write entry wraps an action instead of an attribute, so the relay method runs
            // through the same write path as attribute writes.
            DoWriteEvent(new List<GxDlmsObjectWrite>
                { new GxDlmsObjectWrite(() => ConnectDisconnectRelay(Device, _relayControl, true)) });
        }

        private void sbDisconnect_Click(object sender, EventArgs e)
        {
            _refreshOnlyControlState = true;

            DoWriteEvent(new List<GxDlmsObjectWrite>
                { new GxDlmsObjectWrite(() => ConnectDisconnectRelay(Device, _relayControl, false)) });
        }

        /// <summary>
        /// Unchecking the button option here also fires ceConnectByButton_CheckedChanged, which in
        /// turn clears and disables the device option.
        /// </summary>
        private void ceAlwaysConnected_CheckedChanged(object sender, EventArgs e)
        {
            if (ceAlwaysConnected.Checked)
                ceConnectByButton.Enabled = ceConnectByButton.Checked = false;
            else
                ceConnectByButton.Enabled = true;
        }

        /// <summary>
        /// Keeps the device option available only while the button option is checked, matching the
        /// order GetControlMode checks them in.
        /// </summary>
        private void ceConnectByButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceConnectByButton.Checked)
                ceConnectByDevice.Enabled = ceConnectByDevice.Checked = false;
            else
                ceConnectByDevice.Enabled = true;
        }
    }
}
