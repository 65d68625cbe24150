/*
 * Shows and edits a meter's voltage and frequency limits, its nominal voltage and a voltage event
 * counter over DLMS. InitForm builds one Gurux register per quantity, each with a scaler from the
 * device's dictionary, then sets limits on the editor controls and locks them unless the
 * connection uses high authentication. GetObjectsForRead lists those registers for reading, and
 * RefreshData copies their loaded values into the controls. GetObjectsForWrite copies only the
 * changed fields back into the same register objects and lists them for writing. The counter reset
 * asks for confirmation and then writes on its own through DoWriteEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using Connection;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Gurux.DLMS.Objects;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Views
{
    public class ControlElectricityParametersView : MainView
    {
        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString, in Localize and in the reset
        /// confirmation prompt.
        /// </summary>
        private const string RES_STR_NOMINAL_VOLTAGE = "ControlElectricityParametersView_NominalVoltage";

        private const string RES_STR_COUNTER_VOLTAGE_OUT = "ControlElectricityParametersView_CounterVoltageOut";

        private const string RES_STR_OVER_VOLTAGE = "ControlElectricityParametersView_OverVoltageParameters";

        private const string RES_STR_UNDER_VOLTAGE = "ControlElectricityParametersView_UnderVoltageParameters";

        private const string RES_STR_OVER_FREQUENCY = "ControlElectricityParametersView_OverFrequencyParameters";

        private const string RES_STR_UNDER_FREQUENCY = "ControlElectricityParametersView_UnderFrequencyParameters";
        
        private const string RES_STR_VOLTAGE_VALUE = "ControlElectricityParametersView_VoltageValue";

        private const string RES_STR_FREQUENCY_VALUE = "ControlElectricityParametersView_FrequencyValue";

        private const string RES_STR_TIME = "ControlElectricityParametersView_Time";

        private const string RES_STR_RESET_VOLTAGE_COUNTER = "ControlElectricityParametersView_ResetVoltageCounter";

        /// <summary>
        /// The register fields stay null until InitForm runs. After that they are reused both as
        /// read targets and as write sources.
        /// </summary>
        private GXDLMSRegister _overVoltageValue;
        private GXDLMSRegister _overVoltageTime;
        private GXDLMSRegister _underVoltageValue;
        private GXDLMSRegister _underVoltageTime;
        private GXDLMSRegister _overFrequencyValue;
        private GXDLMSRegister _overFrequencyTime;
        private GXDLMSRegister _underFrequencyValue;
        private GXDLMSRegister _underFrequencyTime;
        private GXDLMSRegister _counterOverUnderVoltage;
        private GXDLMSRegister _nominalValueVoltage;

        public ControlElectricityParametersView()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// This must run before GetObjectsForRead, RefreshData or GetObjectsForWrite, because all
        /// three dereference the register fields created here.
        /// </summary>
        protected override void InitForm()
        {
            // Each register's scaler is looked up under its own logical name, so the key string
            // and the constructor string have to stay identical.
            var scalers = Device.DictScalers;

            _nominalValueVoltage = new GXDLMSRegister("1.0.0.6.0.255") { Scaler = scalers["1.0.0.6.0.255"] };

            _counterOverUnderVoltage = new GXDLMSRegister("1.0.32.141.0.255") { Scaler = scalers["1.0.32.141.0.255"] };
            
            _overVoltageValue = new GXDLMSRegister("1.0.12.35.0.255") { Scaler = scalers["1.0.12.35.0.255"] };
            _overVoltageTime = new GXDLMSRegister("1.0.12.44.0.255") { Scaler = scalers["1.0.12.44.0.255"] };
            
            _underVoltageValue = new GXDLMSRegister("1.0.12.31.0.255") { Scaler = scalers["1.0.12.31.0.255"] };
            _underVoltageTime = new GXDLMSRegister("1.0.12.43.0.255") { Scaler = scalers["1.0.12.43.0.255"] };
            
            _overFrequencyValue = new GXDLMSRegister("1.0.14.35.0.255") { Scaler = scalers["1.0.14.35.0.255"] };
            _overFrequencyTime = new GXDLMSRegister("1.0.14.44.0.255") { Scaler = scalers["1.0.14.44.0.255"] };
            
            _underFrequencyValue = new GXDLMSRegister("1.0.14.31.0.255") { Scaler = scalers["1.0.14.31.0.255"] };
            _underFrequencyTime = new GXDLMSRegister("1.0.14.43.0.255") { Scaler = scalers["1.0.14.43.0.255"] };
            
            // Clicking the counter's button triggers the confirmed reset instead of a normal
            // edit-and-write cycle.
            beCounterVoltage.OnButtonClick += ResetCounterButtonClick;
            
            // Voltage limits take a value from 1 to 500 and a time from 0 to 99. ClearFields
            // leaves the editor empty until RefreshData fills it.
            gcOverVoltage.SetLimitParameterValue(1, 500);
            gcOverVoltage.SetLimitParameterTime(0, 99);
            gcOverVoltage.ClearFields();
            
            gcUnderVoltage.SetLimitParameterValue(1, 500);
            gcUnderVoltage.SetLimitParameterTime(0, 99);
            gcUnderVoltage.ClearFields();
            
            gcOverFrequency.SetLimitParameterValue(1, 100);
            gcOverFrequency.SetLimitParameterTime(0, 99);
            // The mask allows up to three integer digits and one decimal, and the 0.1 increment
            // makes one spin step go from 50.0 to 50.1.
            gcOverFrequency.ParameterValue.Properties.Mask.EditMask = "##0.0";
            gcOverFrequency.ParameterValue.Properties.Increment = 0.1M;
            gcOverFrequency.ClearFields();
            
            gcUnderFrequency.SetLimitParameterValue(1, 100);
            gcUnderFrequency.SetLimitParameterTime(0, 99);
            gcUnderFrequency.ParameterValue.Properties.Mask.EditMask = "##0.0";
            gcUnderFrequency.ParameterValue.Properties.Increment = 0.1M;
            gcUnderFrequency.ClearFields();
            
            seNominalVoltage.SetLimitValue(1, 500);
            seNominalVoltage.ClearValue();

            // Read-only is applied once, from the authentication in effect at initialisation, so a
            // later change of authentication is not reflected here.
            if (!IsWritable())
            {
                gcOverVoltage.ReadOnly = gcUnderVoltage.ReadOnly = gcOverFrequency.ReadOnly =
                gcUnderFrequency.ReadOnly = seNominalVoltage.ReadOnly = beCounterVoltage.ReadOnly =  true;
            }
        }

        /// <summary>
        /// The nominal voltage is converted to Int32 for the spin control, the other integer values
        /// to UInt32, and the frequencies to double. If a Value is still null, Convert returns 0
        /// and the control shows zero.
        /// </summary>
        public override void RefreshData()
        {
            seNominalVoltage.RefreshData(Convert.ToInt32(_nominalValueVoltage.Value));
            
            beCounterVoltage.RefreshData(Convert.ToUInt32(_counterOverUnderVoltage.Value));
            
            gcOverVoltage.RefreshData(Convert.ToUInt32(_overVoltageValue.Value), Convert.ToUInt32(_overVoltageTime.Value));
            gcUnderVoltage.RefreshData(Convert.ToUInt32(_underVoltageValue.Value), Convert.ToUInt32(_underVoltageTime.Value));
            
            gcOverFrequency.RefreshData(Convert.ToDouble(_overFrequencyValue.Value), Convert.ToUInt32(_overFrequencyTime.Value));
            gcUnderFrequency.RefreshData(Convert.ToDouble(_underFrequencyValue.Value), Convert.ToUInt32(_underFrequencyTime.Value));
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// The list is built new on every call and is never null, and errorStr is always empty.
        /// Every register uses the same pair of arguments, 2 and 3, as GetObjectsForWrite does.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            return new List<GxDlmsObjectRead>
            {
                new GxDlmsObjectRead(_nominalValueVoltage, 2, 3),
                new GxDlmsObjectRead(_counterOverUnderVoltage, 2, 3),

                new GxDlmsObjectRead(_overVoltageValue, 2, 3),
                new GxDlmsObjectRead(_overVoltageTime, 2, 3),
               
                new GxDlmsObjectRead(_underVoltageValue, 2, 3),
                new GxDlmsObjectRead(_underVoltageTime, 2, 3),

                new GxDlmsObjectRead(_overFrequencyValue, 2, 3),
                new GxDlmsObjectRead(_overFrequencyTime, 2, 3),

                new GxDlmsObjectRead(_underFrequencyValue, 2, 3),
                new GxDlmsObjectRead(_underFrequencyTime, 2, 3)

            };
        }

        /// <summary>
        /// Editing needs high-level authentication on the current connection.
        /// </summary>
        public override bool IsWritable()
        {
            // Only this exact enum value enables editing; any other Authentication value returns
            // false.
            return Device.Authentication == Gurux.DLMS.Enums.Authentication.High;
        }

        /// <summary>
        /// Each IsNeedToUpdate call tells whether its field should be written and returns the value
        /// to write. That value is stored into the register before the register is queued, so the
        /// register objects hold unsent values until the write completes. For example, if only the
        /// over-voltage time is edited from 5 to 10, the list holds just _overVoltageTime with
        /// Value 10.
        /// </summary>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            List<GxDlmsObjectWrite> changes = new List<GxDlmsObjectWrite>();
            int intValue;
            if (seNominalVoltage.IsNeedToUpdateValue(out intValue))
            {
                // The spin control yields an int, which is stored as uint like the other integer
                // registers.
                _nominalValueVoltage.Value = (uint)intValue;
                changes.Add(new GxDlmsObjectWrite(_nominalValueVoltage, 2, 3));
            }
            uint uintValue;
            // uintValue is reused for the over-voltage value and then for the over-voltage time.
            // Each check assigns it before it is read.
            if (gcOverVoltage.IsNeedToUpdateValue(out uintValue))
            {
                _overVoltageValue.Value = uintValue;
                changes.Add(new GxDlmsObjectWrite(_overVoltageValue, 2, 3));
            }
            if (gcOverVoltage.IsNeedToUpdateTime(out uintValue))
            {
                _overVoltageTime.Value = uintValue;
                changes.Add(new GxDlmsObjectWrite(_overVoltageTime, 2, 3));
            }
            if (gcUnderVoltage.IsNeedToUpdateValue(out uint underVoltageValue))
            {
                _underVoltageValue.Value = underVoltageValue;
                changes.Add(new GxDlmsObjectWrite(_underVoltageValue, 2, 3));
            }
            if (gcUnderVoltage.IsNeedToUpdateTime(out uint underVoltageTime))
            {
                _underVoltageTime.Value = underVoltageTime;
                changes.Add(new GxDlmsObjectWrite(_underVoltageTime, 2, 3));
            }
            // Frequency values come back as double, matching the one-decimal editor set up in
            // InitForm.
            if (gcOverFrequency.IsNeedToUpdateValue(out double overFrequencyValue))
            {
                _overFrequencyValue.Value = overFrequencyValue;
                changes.Add(new GxDlmsObjectWrite(_overFrequencyValue, 2, 3));
            }
            if (gcOverFrequency.IsNeedToUpdateTime(out uint overFrequencyTime))
            {
                _overFrequencyTime.Value = overFrequencyTime;
                changes.Add(new GxDlmsObjectWrite(_overFrequencyTime, 2, 3));
            }
            if (gcUnderFrequency.IsNeedToUpdateValue(out double underFrequencyValue))
            {
                _underFrequencyValue.Value = underFrequencyValue;
                changes.Add(new GxDlmsObjectWrite(_underFrequencyValue, 2, 3));
            }
            if (gcUnderFrequency.IsNeedToUpdateTime(out uint underFrequencyTime))
            {
                _underFrequencyTime.Value = underFrequencyTime;
                changes.Add(new GxDlmsObjectWrite(_underFrequencyTime, 2, 3));
            }
            
            // When nothing changed, the method returns null and sets a localized error instead of
            // an empty list, so callers have to check for null.
            if (changes.Count > 0)
            {
                return changes;
            }

            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        public override void Localize()
        {
            // Group captions and field labels are refreshed from the resource keys. The chained
            // assignments below give several labels the same translated text.
            gcNominalVoltage.Text = Localization.GetLocalizedString(RES_STR_NOMINAL_VOLTAGE);
            gcCounterVoltage.Text = Localization.GetLocalizedString(RES_STR_COUNTER_VOLTAGE_OUT);
            beCounterVoltage.LabelText = Localization.GetLocalizedString("Common_Count");
            // The button tooltip is localized by the control itself, separately from its label.
            beCounterVoltage.LocalizeButtonToolTip();
            
            gcOverVoltage.Text = Localization.GetLocalizedString(RES_STR_OVER_VOLTAGE);
            gcUnderVoltage.Text = Localization.GetLocalizedString(RES_STR_UNDER_VOLTAGE);
            gcOverFrequency.Text = Localization.GetLocalizedString(RES_STR_OVER_FREQUENCY);
            gcUnderFrequency.Text = Localization.GetLocalizedString(RES_STR_UNDER_FREQUENCY);
            seNominalVoltage.LabelText = gcOverVoltage.ParameterValueText = gcUnderVoltage.ParameterValueText
                                       = Localization.GetLocalizedString(RES_STR_VOLTAGE_VALUE); 
            gcOverFrequency.ParameterValueText = gcUnderFrequency.ParameterValueText
                                               = Localization.GetLocalizedString(RES_STR_FREQUENCY_VALUE);
            
            gcOverVoltage.ParameterTimeText = gcUnderVoltage.ParameterTimeText = gcOverFrequency.ParameterTimeText
                                            = gcUnderFrequency.ParameterTimeText = Localization.GetLocalizedString(RES_STR_TIME);

            gcOverVoltage.ParameterEnabledText = gcUnderVoltage.ParameterEnabledText = gcOverFrequency.ParameterEnabledText
                = gcUnderFrequency.ParameterEnabledText = Localization.GetLocalizedString("Common_Enabled");
        }

        /// <summary>
        /// Declining the prompt returns before the register is touched, so its current Value is
        /// kept.
        /// </summary>
        private void ResetCounterButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_RESET_VOLTAGE_COUNTER), " ",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            
            // The value is a uint literal, matching the unsigned conversion RefreshData applies to
            // this register. The write is sent at once through DoWriteEvent, independent of the
            // list built by GetObjectsForWrite.
            _counterOverUnderVoltage.Value = 0u;
            DoWriteEvent(new List<GxDlmsObjectWrite> { new GxDlmsObjectWrite(_counterOverUnderVoltage, 2, 3) });
        }

        #region Windows Designer
        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base class
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out two rows of limit groups below the nominal-voltage and counter groups. The
        /// ISupportInitialize Begin and End calls bracket the setup of the two plain group
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcOverVoltage = new ConfigQuantum.Controls.ElectrParamGroupControl();
            this.gcUnderVoltage = new ConfigQuantum.Controls.ElectrParamGroupControl();
            this.gcOverFrequency = new ConfigQuantum.Controls.ElectrDoubleParamGroupControl();
            this.gcUnderFrequency = new ConfigQuantum.Controls.ElectrDoubleParamGroupControl();
            this.beCounterVoltage = new ConfigQuantum.Controls.ButtonEditControl();
            this.gcCounterVoltage = new DevExpress.XtraEditors.GroupControl();
            this.gcNominalVoltage = new DevExpress.XtraEditors.GroupControl();
            this.seNominalVoltage = new ConfigQuantum.Controls.SpinEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCounterVoltage)).BeginInit();
            this.gcCounterVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNominalVoltage)).BeginInit();
            this.gcNominalVoltage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcOverVoltage
            // 
            this.gcOverVoltage.Location = new System.Drawing.Point(10, 82);
            this.gcOverVoltage.Name = "gcOverVoltage";
            this.gcOverVoltage.ParameterEnabled = false;
            this.gcOverVoltage.ParameterEnabledText = "Enabled";
            this.gcOverVoltage.ParameterTimeText = "Time";
            this.gcOverVoltage.ParameterValueText = "Value";
            this.gcOverVoltage.Size = new System.Drawing.Size(215, 105);
            this.gcOverVoltage.TabIndex = 2;
            // 
            // gcUnderVoltage
            // 
            this.gcUnderVoltage.Location = new System.Drawing.Point(231, 82);
            this.gcUnderVoltage.Name = "gcUnderVoltage";
            this.gcUnderVoltage.ParameterEnabled = false;
            this.gcUnderVoltage.ParameterEnabledText = "Enabled";
            this.gcUnderVoltage.ParameterTimeText = "Time";
            this.gcUnderVoltage.ParameterValueText = "Value";
            this.gcUnderVoltage.Size = new System.Drawing.Size(215, 105);
            this.gcUnderVoltage.TabIndex = 3;
            // 
            // gcOverFrequency
            // 
            this.gcOverFrequency.Location = new System.Drawing.Point(10, 193);
            this.gcOverFrequency.Name = "gcOverFrequency";
            this.gcOverFrequency.ParameterEnabled = false;
            this.gcOverFrequency.ParameterEnabledText = "Enabled";
            this.gcOverFrequency.ParameterTimeText = "Time";
            this.gcOverFrequency.ParameterValueText = "Value";
            this.gcOverFrequency.Size = new System.Drawing.Size(215, 105);
            this.gcOverFrequency.TabIndex = 4;
            // 
            // gcUnderFrequency
            // 
            this.gcUnderFrequency.Location = new System.Drawing.Point(231, 193);
            this.gcUnderFrequency.Name = "gcUnderFrequency";
            this.gcUnderFrequency.ParameterEnabled = false;
            this.gcUnderFrequency.ParameterEnabledText = "Enabled";
            this.gcUnderFrequency.ParameterTimeText = "Time";
            this.gcUnderFrequency.ParameterValueText = "Value";
            this.gcUnderFrequency.Size = new System.Drawing.Size(215, 105);
            this.gcUnderFrequency.TabIndex = 5;
            // 
            // beCounterVoltage
            // 
            this.beCounterVoltage.LabelText = "Count";
            this.beCounterVoltage.Location = new System.Drawing.Point(7, 31);
            this.beCounterVoltage.Name = "beCounterVoltage";
            this.beCounterVoltage.Size = new System.Drawing.Size(196, 20);
            this.beCounterVoltage.TabIndex = 1;
            // 
            // gcCounterVoltage
            // 
            this.gcCounterVoltage.AppearanceCaption.Options.UseTextOptions = true;
            this.gcCounterVoltage.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcCounterVoltage.Controls.Add(this.beCounterVoltage);
            this.gcCounterVoltage.Location = new System.Drawing.Point(231, 12);
            this.gcCounterVoltage.Name = "gcCounterVoltage";
            this.gcCounterVoltage.Size = new System.Drawing.Size(215, 64);
            this.gcCounterVoltage.TabIndex = 6;
            // 
            // gcNominalVoltage
            // 
            this.gcNominalVoltage.AppearanceCaption.Options.UseTextOptions = true;
            this.gcNominalVoltage.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcNominalVoltage.Controls.Add(this.seNominalVoltage);
            this.gcNominalVoltage.Location = new System.Drawing.Point(10, 12);
            this.gcNominalVoltage.Name = "gcNominalVoltage";
            this.gcNominalVoltage.Size = new System.Drawing.Size(215, 64);
            this.gcNominalVoltage.TabIndex = 7;
            // 
            // seNominalVoltage
            // 
            this.seNominalVoltage.LabelText = "Value";
            this.seNominalVoltage.Location = new System.Drawing.Point(7, 31);
            this.seNominalVoltage.Name = "seNominalVoltage";
            this.seNominalVoltage.Size = new System.Drawing.Size(196, 20);
            this.seNominalVoltage.SpinEditLocation = new System.Drawing.Point(91, 0);
            this.seNominalVoltage.SpinEditSize = new System.Drawing.Size(105, 20);
            this.seNominalVoltage.TabIndex = 0;
            // 
            // ControlElectricityParametersView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcNominalVoltage);
            this.Controls.Add(this.gcCounterVoltage);
            this.Controls.Add(this.gcUnderFrequency);
            this.Controls.Add(this.gcOverFrequency);
            this.Controls.Add(this.gcUnderVoltage);
            this.Controls.Add(this.gcOverVoltage);
            this.MinimumSize = new System.Drawing.Size(455, 240);
            this.Name = "ControlElectricityParametersView";
            this.Size = new System.Drawing.Size(455, 311);
            ((System.ComponentModel.ISupportInitialize)(this.gcCounterVoltage)).EndInit();
            this.gcCounterVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNominalVoltage)).EndInit();
            this.gcNominalVoltage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The frequency groups use the double-valued control type so their values can carry a
        /// decimal part.
        /// </summary>
        private ConfigQuantum.Controls.ElectrParamGroupControl gcOverVoltage;
        private ConfigQuantum.Controls.ElectrParamGroupControl gcUnderVoltage;
        private ConfigQuantum.Controls.ElectrDoubleParamGroupControl gcOverFrequency;
        private ConfigQuantum.Controls.ElectrDoubleParamGroupControl gcUnderFrequency;
        private ConfigQuantum.Controls.ButtonEditControl beCounterVoltage;
        private DevExpress.XtraEditors.GroupControl gcCounterVoltage;
        private DevExpress.XtraEditors.GroupControl gcNominalVoltage;
        private ConfigQuantum.Controls.SpinEditControl seNominalVoltage;

        #endregion
    }
}
