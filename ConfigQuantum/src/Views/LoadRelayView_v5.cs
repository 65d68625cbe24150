/*
 * Shows a meter's load relay and lets the user edit it: the relay control mode, limiters by power,
 * current, voltage, magnetic field, temperature and, on SinglePhase meters, differential current,
 * and two cover-opening triggers. It also connects or disconnects the relay on demand. InitForm
 * creates the DLMS objects by logical name. GetObjectsForRead pairs each attribute with a Refresh
 * method that copies the value read into its control, and GetObjectsForWrite turns changed
 * controls back into writes that reuse the same Refresh methods. Limiter thresholds are converted
 * with the scaler of a matching register, so those registers must be read before limiter values
 * are shown or written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using ConfigQuantum.Localizations;
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using Gurux.DLMS.Enums;
using Connection;
using Connection.Enums;

namespace ConfigQuantum.Views
{
    /// <summary>
    /// Реле(501 метод)
    /// </summary>
    public class LoadRelayView_v5 : MainView
    {
        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString in Localize and
        /// GetLocalizedControlStateText; unit keys such as Common_Watt are passed as literals
        /// instead.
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

        /// <summary>
        /// Attribute 3 of this object feeds the state label and attribute 4 the control-mode boxes;
        /// the connect and disconnect buttons invoke methods on it.
        /// </summary>
        private GXDLMSDisconnectControl _relayControl;
        /// <summary>
        /// One limiter per quantity; attributes 3, 6 and 7 are read for each, except the magnetic
        /// field limiter, which has no editable threshold and gets only 6 and 7.
        /// </summary>
        private GXDLMSLimiter _limiterByPower;
        private GXDLMSLimiter _limiterByCurrent;
        private GXDLMSLimiter _limiterByVoltage;
        private GXDLMSLimiter _limiterByMagneticField;
        private GXDLMSLimiter _limiterByDiffCurrent;
        private GXDLMSLimiter _limiterByTemp;
        /// <summary>
        /// Cover triggers held as plain data objects whose value is 255 when the trigger is on and
        /// 0 when it is off.
        /// </summary>
        private GXDLMSData _limiterByCaseCover;
        private GXDLMSData _limiterByTerminalCover;
        /// <summary>
        /// These registers are read only for attribute 3, the scaler, which converts the matching
        /// limiter's raw threshold to and from the displayed value; the magnetic field limiter has
        /// no register and uses a scaler of 1.
        /// </summary>
        private GXDLMSRegister _activePowerReg;
        private GXDLMSRegister _currentReg;
        private GXDLMSRegister _voltageReg;
        private GXDLMSRegister _tempReg;
        private GXDLMSRegister _diffCurrReg;

        /// <summary>
        /// Only the designer layout is built here; the DLMS objects are created in InitForm.
        /// </summary>
        public LoadRelayView_v5()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            // Only logical names are set here; values arrive through the reads listed in
            // GetObjectsForRead.
            _relayControl = new GXDLMSDisconnectControl("0.0.96.3.10.255");

            _limiterByPower = new GXDLMSLimiter("0.0.17.0.0.255");
            _limiterByCurrent = new GXDLMSLimiter("0.0.17.0.1.255");
            _limiterByVoltage = new GXDLMSLimiter("0.0.17.0.2.255");
            _limiterByMagneticField = new GXDLMSLimiter("0.0.17.0.3.255");
            _limiterByTemp = new GXDLMSLimiter("0.0.17.0.5.255");
            _limiterByDiffCurrent = new GXDLMSLimiter("0.0.17.0.4.255");
            _limiterByCaseCover = new GXDLMSData("0.1.96.11.98.255");
            _limiterByTerminalCover = new GXDLMSData("0.1.96.11.99.255");

            _activePowerReg = new GXDLMSRegister("1.0.1.7.0.255");
            _currentReg = new GXDLMSRegister("1.0.11.7.0.255");
            _voltageReg = new GXDLMSRegister("1.0.12.7.0.255");
            _tempReg = new GXDLMSRegister("0.0.96.9.0.255");
            _diffCurrReg = new GXDLMSRegister("1.0.91.7.131.255");

            // The magnetic field limiter has no threshold to edit, matching the read list that
            // skips attribute 3 for it and the refresh that passes a fixed 1.
            lgcMagneticField.HideLimitValue();

            // Blanks each limiter group so no value shows until its refresh runs after a read.
            lgcPower.ClearValue();
            lgcCurrent.ClearValue();
            lgcVoltage.ClearValue();
            lgcMagneticField.ClearValue();
            lgcTemperature.ClearValue();
            lgcDiffCurrent.ClearValue();

            // Differential current exists only on SinglePhase meters. The same check guards the read
            // list, the write list and localisation.
            if (Device.MeterType != MeterType.SinglePhase)
                lgcDiffCurrent.Visible = false;

            // Without High authentication every editor becomes read-only and both relay buttons
            // are disabled.
            if (!IsWritable())
            {
                lgcTemperature.ReadOnly = lgcDiffCurrent.ReadOnly = lgcMagneticField.ReadOnly = lgcVoltage.ReadOnly = 
                    lgcCurrent.ReadOnly = lgcPower.ReadOnly = ceTerminalCover.ReadOnly = ceCaseCover.ReadOnly = ceConnectByDevice.ReadOnly = 
                    ceConnectByButton.ReadOnly = ceAlwaysConnected.ReadOnly = true;
                sbConnect.Enabled = sbDisconnect.Enabled = false;
            }
        }

        /// <summary>
        /// Most entries carry a Refresh callback that copies the value read into its control; the
        /// registers are added as bare GxDlmsObjectRead entries because only their scaler is used,
        /// later, by the limiter refreshes.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            var objList = new List<GxDlmsObjectRead>();

            objList.Add(GetReadObject(_relayControl, 3, RefreshControlState));
            objList.Add(GetReadObject(_relayControl, 4, RefreshControlMode));
            objList.Add(GetReadObject(_limiterByCaseCover, 2, RefreshLimiterByCaseCover));
            objList.Add(GetReadObject(_limiterByTerminalCover, 2, RefreshLimiterByTerminalCover));

            // Registers are listed before the limiters so that, if entries are read in list order,
            // each scaler is already loaded when a limiter refresh multiplies by it.
            objList.Add(new GxDlmsObjectRead(_activePowerReg, 3, 3));
            objList.Add(new GxDlmsObjectRead(_currentReg, 3, 3));
            objList.Add(new GxDlmsObjectRead(_voltageReg, 3, 3));
            objList.Add(new GxDlmsObjectRead(_tempReg, 3, 3));

            // Meters that are not SinglePhase get a null entry here instead of the
            // differential-current register.
            objList.Add(Device.MeterType == MeterType.SinglePhase ? new GxDlmsObjectRead(_diffCurrReg, 3, 3) : null);

            // Attribute 3 holds the active threshold and attributes 6 and 7 the minimum over- and
            // under-threshold durations, the three values each limiter refresh passes on.
            objList.Add(GetReadObject(_limiterByPower, new [] { 3, 6, 7 }, RefreshPowerLimiter));
            objList.Add(GetReadObject(_limiterByCurrent, new [] { 3, 6, 7 }, RefreshCurrentLimiter));
            objList.Add(GetReadObject(_limiterByVoltage, new [] { 3, 6, 7 }, RefreshVoltageLimiter));
            objList.Add(GetReadObject(_limiterByMagneticField, new[] { 6, 7 }, RefreshMagneticFieldLimiter));
            objList.Add(GetReadObject(_limiterByTemp, new[] { 3, 6, 7 }, RefreshTemperatureLimiter));
            objList.Add(Device.MeterType == MeterType.SinglePhase ? GetReadObject(_limiterByDiffCurrent, new[] { 3, 6, 7 }, RefreshDiffCurrentLimiter) : null);

            // Drops the null entries added for meters that are not SinglePhase, so the caller never
            // receives null items.
            return objList.Where(x => x != null).ToList();
        }

        /// <summary>
        /// InitForm uses this result to lock the editors and buttons when authentication is
        /// anything but High.
        /// </summary>
        public override bool IsWritable()
        {
            return Device.Authentication == Authentication.High;
        }

        /// <summary>
        /// Builds writes only for controls whose value changed; when nothing changed it returns
        /// null with a localized error, so callers must handle a null list.
        /// </summary>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            var objList = new List<GxDlmsObjectWrite>();

            bool isChecked;
            // Any changed control-mode box triggers a single write of attribute 4. The out value
            // is ignored here because GetControlMode reads all three boxes itself, and
            // short-circuiting means later boxes are not asked once one reports a change.
            if (ceAlwaysConnected.IsNeedToUpdateValue(out isChecked) || ceConnectByButton.IsNeedToUpdateValue(out isChecked) || ceConnectByDevice.IsNeedToUpdateValue(out isChecked))
            {
                _relayControl.ControlMode = GetControlMode();
                objList.Add(GetWriteObject(_relayControl, 4, RefreshControlMode));
            }

            // Each limiter group receives the same scaler used to display its threshold, so the
            // entered value is converted back with it; the magnetic field group gets 1.
            objList.AddRange(GetWriteObjects(lgcPower.GetLimiterWriteObjects(Device, _limiterByPower, _activePowerReg.Scaler), RefreshPowerLimiter));
            objList.AddRange(GetWriteObjects(lgcCurrent.GetLimiterWriteObjects(Device, _limiterByCurrent, _currentReg.Scaler), RefreshCurrentLimiter));
            objList.AddRange(GetWriteObjects(lgcVoltage.GetLimiterWriteObjects(Device, _limiterByVoltage, _voltageReg.Scaler), RefreshVoltageLimiter));
            objList.AddRange(GetWriteObjects(lgcMagneticField.GetLimiterWriteObjects(Device, _limiterByMagneticField, 1), RefreshMagneticFieldLimiter));
            objList.AddRange(GetWriteObjects(lgcTemperature.GetLimiterWriteObjects(Device, _limiterByTemp, _tempReg.Scaler), RefreshTemperatureLimiter));
            // Mirrors the read list: on other meter types the hidden differential-current group is
            // never written.
            if (Device.MeterType == MeterType.SinglePhase)
                objList.AddRange(GetWriteObjects(lgcDiffCurrent.GetLimiterWriteObjects(Device, _limiterByDiffCurrent, _diffCurrReg.Scaler), RefreshDiffCurrentLimiter));

            if (ceCaseCover.IsNeedToUpdateValue(out isChecked))
            {
                // 255 enables the trigger and 0 disables it, and 255 is the value the refresh method
                // tests for to tick the box.
                _limiterByCaseCover.Value = isChecked ? 255 : 0;
                objList.Add(GetWriteObject(_limiterByCaseCover, 2, RefreshLimiterByCaseCover));
            }

            if (ceTerminalCover.IsNeedToUpdateValue(out isChecked))
            {
                _limiterByTerminalCover.Value = isChecked ? 255 : 0;
                objList.Add(GetWriteObject(_limiterByTerminalCover, 2, RefreshLimiterByTerminalCover));
            }

            if (objList.Count > 0)
                return objList;

            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// Also rebuilds the relay-state label, because its text is composed from two localized
        /// strings rather than set once.
        /// </summary>
        public override void Localize()
        {
            gcControlMode.Text = Localization.GetLocalizedString(RES_STR_CONTROL_MODE_SELECT_CAPTION);

            RefreshControlState();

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
            // The magnetic field group gets an empty unit key since it shows no threshold value.
            lgcMagneticField.Localize(RES_STR_MAGNETIC_FIELD_LIMITER, "");
            lgcTemperature.Localize(RES_STR_TEMPERATURE_LIMITER, "Common_Celsius");

            if (Device.MeterType == MeterType.SinglePhase)
                lgcDiffCurrent.Localize(RES_STR_DIFF_CURRENT_LIMITER, "Common_Procent");
        }

        /// <summary>
        /// Priority is AlwaysConnected, then ConnectByDevice, then ConnectByButton. For example,
        /// with only ConnectByButton ticked the result is Mode3, and with no box ticked it is
        /// Mode4. The checked-changed handlers keep ConnectByDevice disabled unless ConnectByButton
        /// is ticked.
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
        /// Reverse of GetControlMode: Mode6 ticks both ConnectByDevice and ConnectByButton,
        /// matching the dependency between those boxes. Any mode outside the four handled ones
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void RefreshControlMode()
        {
            switch (_relayControl.ControlMode)
            {
                case ControlMode.None:
                    ceAlwaysConnected.RefreshData(true);
                    ceConnectByButton.RefreshData(false);
                    ceConnectByDevice.RefreshData(false);
                    // In None mode both dependent boxes are disabled as well as cleared, as the
                    // AlwaysConnected handler does for a user edit.
                    ceConnectByButton.Enabled = ceConnectByDevice.Enabled = false;
                    break;
                case ControlMode.Mode3:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByButton.RefreshData(true);
                    ceConnectByDevice.RefreshData(false);
                    break;
                case ControlMode.Mode4:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByButton.RefreshData(false);
                    ceConnectByDevice.RefreshData(false);
                    // Mode4 clears all three boxes, but only ConnectByDevice is disabled, because
                    // it depends on the now unticked ConnectByButton.
                    ceConnectByDevice.Enabled = false;
                    break;
                case ControlMode.Mode6:
                    ceAlwaysConnected.RefreshData(false);
                    ceConnectByDevice.RefreshData(true);
                    ceConnectByButton.RefreshData(true);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void RefreshControlState()
        {
            lcState.Text = GetLocalizedControlStateText(_relayControl.ControlState);
        }

        /// <summary>
        /// Init runs only on the first refresh, using the scaler read at that point. The threshold
        /// is shown as raw value times scaler, so a raw 2300 with a scaler of 0.1 is shown as 230.
        /// </summary>
        private void RefreshPowerLimiter()
        {
            if (!lgcPower.IsInit)
                lgcPower.Init(_activePowerReg.Scaler);
            lgcPower.RefreshData((uint)_limiterByPower.ThresholdActive * _activePowerReg.Scaler, _limiterByPower.MinOverThresholdDuration, _limiterByPower.MinUnderThresholdDuration);
        }

        private void RefreshCurrentLimiter()
        {
            if (!lgcCurrent.IsInit)
                lgcCurrent.Init(_currentReg.Scaler);
            lgcCurrent.RefreshData((uint)_limiterByCurrent.ThresholdActive * _currentReg.Scaler, _limiterByCurrent.MinOverThresholdDuration, _limiterByCurrent.MinUnderThresholdDuration);
        }

        private void RefreshVoltageLimiter()
        {
            if (!lgcVoltage.IsInit)
                lgcVoltage.Init(_voltageReg.Scaler);
            lgcVoltage.RefreshData((uint)_limiterByVoltage.ThresholdActive * _voltageReg.Scaler, _limiterByVoltage.MinOverThresholdDuration, _limiterByVoltage.MinUnderThresholdDuration);
        }

        /// <summary>
        /// Passes a fixed threshold of 1 and a scaler of 1, as attribute 3 is never read for this
        /// limiter; only the two durations come from the meter.
        /// </summary>
        private void RefreshMagneticFieldLimiter()
        {
            if (!lgcMagneticField.IsInit)
                lgcMagneticField.Init(1);
            lgcMagneticField.RefreshData(1, _limiterByMagneticField.MinOverThresholdDuration, _limiterByMagneticField.MinUnderThresholdDuration);
        }

        private void RefreshTemperatureLimiter()
        {
            if (!lgcTemperature.IsInit)
                lgcTemperature.Init(_tempReg.Scaler);
            lgcTemperature.RefreshData((uint)_limiterByTemp.ThresholdActive * _tempReg.Scaler, _limiterByTemp.MinOverThresholdDuration, _limiterByTemp.MinUnderThresholdDuration);
        }

        private void RefreshDiffCurrentLimiter()
        {
            if (!lgcDiffCurrent.IsInit)
                lgcDiffCurrent.Init(_diffCurrReg.Scaler);
            lgcDiffCurrent.RefreshData((uint)_limiterByDiffCurrent.ThresholdActive * _diffCurrReg.Scaler, _limiterByDiffCurrent.MinOverThresholdDuration, _limiterByDiffCurrent.MinUnderThresholdDuration);
        }

        /// <summary>
        /// The box is ticked only when the value read is exactly 255; 0 or any other byte leaves it
        /// unticked.
        /// </summary>
        private void RefreshLimiterByCaseCover()
        {
            ceCaseCover.RefreshData((byte)_limiterByCaseCover.Value == 255);
        }

        private void RefreshLimiterByTerminalCover()
        {
            ceTerminalCover.RefreshData((byte)_limiterByTerminalCover.Value == 255);
        }

        /// <summary>
        /// Joins the relay-state caption, a colon and the localized state name; a state other than
        /// the three handled ones throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetLocalizedControlStateText(ControlState controlState)
        {
            switch (controlState)
            {
                case ControlState.Connected:
                    return Localization.GetLocalizedString(RES_STR_RELAY_STATE) + ": " + Localization.GetLocalizedString(RES_STR_STATE_CONNECTED);
                case ControlState.ReadyForReconnection:
                    return Localization.GetLocalizedString(RES_STR_RELAY_STATE) + ": " + Localization.GetLocalizedString(RES_STR_STATE_READY_FOR_CONNECTION);
                case ControlState.Disconnected:
                    return Localization.GetLocalizedString(RES_STR_RELAY_STATE) + ": " + Localization.GetLocalizedString(RES_STR_STATE_DISCONNECTED);
                default:
                    throw new ArgumentOutOfRangeException("controlState", controlState, null);
            }
        }

        /// <summary>
        /// Invokes method 2 of the disconnect control to connect or method 1 to disconnect, then
        /// rereads attribute 3 so the label shows the state the meter reports rather than the one
        /// requested. Either failure throws with the device's error text before the label is
        /// touched.
        /// </summary>
        private void ConnectDisconnectRelay(bool connect)
        {
            if (!Device.Comm.TryMethod(_relayControl, connect ? 2 : 1, null, 3))
                throw new Exception(Device.GetErrorWriteDataFailedString());

            if (!Device.Comm.TryRead(_relayControl, 3, 3))
                throw new Exception(Device.GetErrorReadDataFailedString());

            // The label update is handed to AsyncHelper.RunAsyncAction with this view rather than
            // called directly, since this method runs inside a write action.
            AsyncHelper.RunAsyncAction(this, RefreshControlState);
        }

        /// <summary>
        /// The relay command is wrapped as a GxDlmsObjectWrite holding a lambda, so it goes through
        /// the same DoWriteEvent path as attribute writes.
        /// </summary>
        private void sbConnect_Click(object sender, EventArgs e)
        {
            DoWriteEvent(new List<GxDlmsObjectWrite>
            {
                new GxDlmsObjectWrite(() => ConnectDisconnectRelay(true))
            });
        }

        private void sbDisconnect_Click(object sender, EventArgs e)
        {
            DoWriteEvent(new List<GxDlmsObjectWrite>
            {
                new GxDlmsObjectWrite(() => ConnectDisconnectRelay(false))
            });
        }

        /// <summary>
        /// Ticking AlwaysConnected clears and disables ConnectByButton; unticking only re-enables
        /// it and leaves it clear.
        /// </summary>
        private void ceAlwaysConnected_CheckedChanged(object sender, EventArgs e)
        {
            if (ceAlwaysConnected.Checked)
                ceConnectByButton.Enabled = ceConnectByButton.Checked = false;
            else
                ceConnectByButton.Enabled = true;
        }

        /// <summary>
        /// Unticking ConnectByButton clears and disables ConnectByDevice, so an AlwaysConnected
        /// tick that clears ConnectByButton can cascade to ConnectByDevice through this handler.
        /// </summary>
        private void ceConnectByButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceConnectByButton.Checked)
                ceConnectByDevice.Enabled = ceConnectByDevice.Checked = false;
            else
                ceConnectByDevice.Enabled = true;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then defers to the base
        /// view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates three group boxes, six limiter groups and the two relay buttons. CheckedChanged
        /// is wired only for AlwaysConnected and ConnectByButton, the two boxes that others depend
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcControlMode = new DevExpress.XtraEditors.GroupControl();
            this.ceConnectByDevice = new ConfigQuantum.Controls.CheckEditControl();
            this.ceConnectByButton = new ConfigQuantum.Controls.CheckEditControl();
            this.ceAlwaysConnected = new ConfigQuantum.Controls.CheckEditControl();
            this.lcState = new DevExpress.XtraEditors.LabelControl();
            this.gcExternal = new DevExpress.XtraEditors.GroupControl();
            this.ceTerminalCover = new ConfigQuantum.Controls.CheckEditControl();
            this.ceCaseCover = new ConfigQuantum.Controls.CheckEditControl();
            this.gcControl = new DevExpress.XtraEditors.GroupControl();
            this.sbDisconnect = new DevExpress.XtraEditors.SimpleButton();
            this.sbConnect = new DevExpress.XtraEditors.SimpleButton();
            this.lgcPower = new ConfigQuantum.Controls.LimiterGroupControl();
            this.lgcCurrent = new ConfigQuantum.Controls.LimiterGroupControl();
            this.lgcTemperature = new ConfigQuantum.Controls.LimiterGroupControl();
            this.lgcVoltage = new ConfigQuantum.Controls.LimiterGroupControl();
            this.lgcMagneticField = new ConfigQuantum.Controls.LimiterGroupControl();
            this.lgcDiffCurrent = new ConfigQuantum.Controls.LimiterGroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcControlMode)).BeginInit();
            this.gcControlMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceConnectByDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConnectByButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAlwaysConnected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternal)).BeginInit();
            this.gcExternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceTerminalCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCaseCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControl)).BeginInit();
            this.gcControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcControlMode
            // 
            this.gcControlMode.AppearanceCaption.Options.UseTextOptions = true;
            this.gcControlMode.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcControlMode.Controls.Add(this.ceConnectByDevice);
            this.gcControlMode.Controls.Add(this.ceConnectByButton);
            this.gcControlMode.Controls.Add(this.ceAlwaysConnected);
            this.gcControlMode.Controls.Add(this.lcState);
            this.gcControlMode.Location = new System.Drawing.Point(10, 12);
            this.gcControlMode.Name = "gcControlMode";
            this.gcControlMode.Size = new System.Drawing.Size(322, 144);
            this.gcControlMode.TabIndex = 0;
            // 
            // ceConnectByDevice
            // 
            this.ceConnectByDevice.Location = new System.Drawing.Point(10, 106);
            this.ceConnectByDevice.Name = "ceConnectByDevice";
            this.ceConnectByDevice.Properties.Caption = "Auto connect device";
            this.ceConnectByDevice.ReadOnly = false;
            this.ceConnectByDevice.Size = new System.Drawing.Size(323, 19);
            this.ceConnectByDevice.TabIndex = 3;
            // 
            // ceConnectByButton
            // 
            this.ceConnectByButton.Location = new System.Drawing.Point(10, 81);
            this.ceConnectByButton.Name = "ceConnectByButton";
            this.ceConnectByButton.Properties.Caption = "Need click button";
            this.ceConnectByButton.ReadOnly = false;
            this.ceConnectByButton.Size = new System.Drawing.Size(323, 19);
            this.ceConnectByButton.TabIndex = 2;
            this.ceConnectByButton.CheckedChanged += new System.EventHandler(this.ceConnectByButton_CheckedChanged);
            // 
            // ceAlwaysConnected
            // 
            this.ceAlwaysConnected.Location = new System.Drawing.Point(10, 56);
            this.ceAlwaysConnected.Name = "ceAlwaysConnected";
            this.ceAlwaysConnected.Properties.Caption = "Always connected";
            this.ceAlwaysConnected.ReadOnly = false;
            this.ceAlwaysConnected.Size = new System.Drawing.Size(323, 19);
            this.ceAlwaysConnected.TabIndex = 1;
            this.ceAlwaysConnected.CheckedChanged += new System.EventHandler(this.ceAlwaysConnected_CheckedChanged);
            // 
            // lcState
            // 
            this.lcState.Location = new System.Drawing.Point(16, 33);
            this.lcState.Name = "lcState";
            this.lcState.Size = new System.Drawing.Size(26, 13);
            this.lcState.TabIndex = 0;
            this.lcState.Text = "State";
            // 
            // gcExternal
            // 
            this.gcExternal.AppearanceCaption.Options.UseTextOptions = true;
            this.gcExternal.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcExternal.Controls.Add(this.ceTerminalCover);
            this.gcExternal.Controls.Add(this.ceCaseCover);
            this.gcExternal.Location = new System.Drawing.Point(338, 78);
            this.gcExternal.Name = "gcExternal";
            this.gcExternal.Size = new System.Drawing.Size(322, 78);
            this.gcExternal.TabIndex = 7;
            this.gcExternal.Text = "External impact";
            // 
            // ceTerminalCover
            // 
            this.ceTerminalCover.Location = new System.Drawing.Point(10, 50);
            this.ceTerminalCover.Name = "ceTerminalCover";
            this.ceTerminalCover.Properties.Caption = "Terminal cover";
            this.ceTerminalCover.ReadOnly = false;
            this.ceTerminalCover.Size = new System.Drawing.Size(261, 19);
            this.ceTerminalCover.TabIndex = 7;
            // 
            // ceCaseCover
            // 
            this.ceCaseCover.Location = new System.Drawing.Point(10, 25);
            this.ceCaseCover.Name = "ceCaseCover";
            this.ceCaseCover.Properties.Caption = "Case cover";
            this.ceCaseCover.ReadOnly = false;
            this.ceCaseCover.Size = new System.Drawing.Size(261, 19);
            this.ceCaseCover.TabIndex = 6;
            // 
            // gcControl
            // 
            this.gcControl.AppearanceCaption.Options.UseTextOptions = true;
            this.gcControl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcControl.Controls.Add(this.sbDisconnect);
            this.gcControl.Controls.Add(this.sbConnect);
            this.gcControl.Location = new System.Drawing.Point(338, 12);
            this.gcControl.Name = "gcControl";
            this.gcControl.Size = new System.Drawing.Size(322, 60);
            this.gcControl.TabIndex = 8;
            // 
            // sbDisconnect
            // 
            this.sbDisconnect.Location = new System.Drawing.Point(171, 28);
            this.sbDisconnect.Name = "sbDisconnect";
            this.sbDisconnect.Size = new System.Drawing.Size(110, 23);
            this.sbDisconnect.TabIndex = 5;
            this.sbDisconnect.Text = "Disconnect";
            this.sbDisconnect.Click += new System.EventHandler(this.sbDisconnect_Click);
            // 
            // sbConnect
            // 
            this.sbConnect.Location = new System.Drawing.Point(41, 28);
            this.sbConnect.Name = "sbConnect";
            this.sbConnect.Size = new System.Drawing.Size(110, 23);
            this.sbConnect.TabIndex = 4;
            this.sbConnect.Text = "Connect";
            this.sbConnect.Click += new System.EventHandler(this.sbConnect_Click);
            // 
            // lgcPower
            // 
            this.lgcPower.Location = new System.Drawing.Point(10, 162);
            this.lgcPower.Name = "lgcPower";
            this.lgcPower.ReadOnly = false;
            this.lgcPower.Size = new System.Drawing.Size(322, 152);
            this.lgcPower.TabIndex = 8;
            // 
            // lgcCurrent
            // 
            this.lgcCurrent.Location = new System.Drawing.Point(338, 162);
            this.lgcCurrent.Name = "lgcCurrent";
            this.lgcCurrent.ReadOnly = false;
            this.lgcCurrent.Size = new System.Drawing.Size(322, 152);
            this.lgcCurrent.TabIndex = 9;
            // 
            // lgcTemperature
            // 
            this.lgcTemperature.Location = new System.Drawing.Point(10, 478);
            this.lgcTemperature.Name = "lgcTemperature";
            this.lgcTemperature.ReadOnly = false;
            this.lgcTemperature.Size = new System.Drawing.Size(322, 152);
            this.lgcTemperature.TabIndex = 12;
            // 
            // lgcVoltage
            // 
            this.lgcVoltage.Location = new System.Drawing.Point(10, 320);
            this.lgcVoltage.Name = "lgcVoltage";
            this.lgcVoltage.ReadOnly = false;
            this.lgcVoltage.Size = new System.Drawing.Size(322, 152);
            this.lgcVoltage.TabIndex = 10;
            // 
            // lgcMagneticField
            // 
            this.lgcMagneticField.Location = new System.Drawing.Point(338, 320);
            this.lgcMagneticField.Name = "lgcMagneticField";
            this.lgcMagneticField.ReadOnly = false;
            this.lgcMagneticField.Size = new System.Drawing.Size(322, 152);
            this.lgcMagneticField.TabIndex = 11;
            // 
            // lgcDiffCurrent
            // 
            this.lgcDiffCurrent.Location = new System.Drawing.Point(338, 478);
            this.lgcDiffCurrent.Name = "lgcDiffCurrent";
            this.lgcDiffCurrent.ReadOnly = false;
            this.lgcDiffCurrent.Size = new System.Drawing.Size(322, 152);
            this.lgcDiffCurrent.TabIndex = 13;
            // 
            // LoadRelayView_v5
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lgcDiffCurrent);
            this.Controls.Add(this.lgcMagneticField);
            this.Controls.Add(this.lgcVoltage);
            this.Controls.Add(this.lgcTemperature);
            this.Controls.Add(this.lgcCurrent);
            this.Controls.Add(this.lgcPower);
            this.Controls.Add(this.gcControl);
            this.Controls.Add(this.gcExternal);
            this.Controls.Add(this.gcControlMode);
            this.MinimumSize = new System.Drawing.Size(670, 640);
            this.Name = "LoadRelayView501";
            this.Size = new System.Drawing.Size(670, 640);
            ((System.ComponentModel.ISupportInitialize)(this.gcControlMode)).EndInit();
            this.gcControlMode.ResumeLayout(false);
            this.gcControlMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceConnectByDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConnectByButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAlwaysConnected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternal)).EndInit();
            this.gcExternal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceTerminalCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCaseCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControl)).EndInit();
            this.gcControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created in InitializeComponent; each lgc field is a limiter editor paired with
        /// one limiter and, except the magnetic field one, one scaler register.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl gcControlMode;
        private DevExpress.XtraEditors.LabelControl lcState;
        private DevExpress.XtraEditors.GroupControl gcExternal;
        private ConfigQuantum.Controls.CheckEditControl ceTerminalCover;
        private ConfigQuantum.Controls.CheckEditControl ceCaseCover;
        private ConfigQuantum.Controls.CheckEditControl ceAlwaysConnected;
        private ConfigQuantum.Controls.CheckEditControl ceConnectByDevice;
        private ConfigQuantum.Controls.CheckEditControl ceConnectByButton;
        private DevExpress.XtraEditors.GroupControl gcControl;
        private DevExpress.XtraEditors.SimpleButton sbDisconnect;
        private DevExpress.XtraEditors.SimpleButton sbConnect;
        private ConfigQuantum.Controls.LimiterGroupControl lgcPower;
        private ConfigQuantum.Controls.LimiterGroupControl lgcCurrent;
        private ConfigQuantum.Controls.LimiterGroupControl lgcTemperature;
        private ConfigQuantum.Controls.LimiterGroupControl lgcVoltage;
        private ConfigQuantum.Controls.LimiterGroupControl lgcMagneticField;
        private ConfigQuantum.Controls.LimiterGroupControl lgcDiffCurrent;
    }
}
