/*
 * Reads ten DLMS register values from the connected device, shows them in editors and writes back
 * only the ones the user changed. The values are a nominal voltage, an over/under-voltage counter,
 * and a limit value plus a time for each of over-voltage, under-voltage, over-frequency and
 * under-frequency. InitForm creates the registers, sets the editors' ranges and locks them when
 * the session cannot write. GetObjectsForRead returns read requests whose callbacks push the
 * results into the editors, and GetObjectsForWrite stages the edited values on the same register
 * objects. The counter reset skips that path and writes zero at once after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using Connection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class ControlElectricityParametersView_v5 : MainView
    {
        /// <summary>
        /// Register objects with fixed logical names, created in InitForm; their Value holds the
        /// last read result or the value staged for writing, so reads and writes share the same
        /// instances.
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

        /// <summary>
        /// Resource keys resolved through Localization in Localize and in the reset confirmation.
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
        /// Designer-created editors; InitForm and Localize assume InitializeComponent has already
        /// assigned them.
        /// </summary>
        private ElectrParamGroupControl gcOverVoltage;
        private ElectrParamGroupControl gcUnderVoltage;
        private ElectrDoubleParamGroupControl gcOverFrequency;
        private ElectrDoubleParamGroupControl gcUnderFrequency;
        private ButtonEditControl beCounterVoltage;
        private GroupControl gcCounterVoltage;
        private GroupControl gcNominalVoltage;
        private SpinEditControl seNominalVoltage;
        private System.ComponentModel.IContainer components = null;

        public ControlElectricityParametersView_v5()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the designer controls, so it must run after InitializeComponent has created them.
        /// </summary>
        protected override void InitForm()
        {
            _nominalValueVoltage = new GXDLMSRegister("1.0.0.6.0.255");
            _counterOverUnderVoltage = new GXDLMSRegister("1.0.32.141.0.255");
            _overVoltageValue = new GXDLMSRegister("1.0.12.35.0.255");
            _overVoltageTime = new GXDLMSRegister("1.0.12.44.0.255");
            _underVoltageValue = new GXDLMSRegister("1.0.12.31.0.255");
            _underVoltageTime = new GXDLMSRegister("1.0.12.43.0.255");
            _overFrequencyValue = new GXDLMSRegister("1.0.14.35.0.255");
            _overFrequencyTime = new GXDLMSRegister("1.0.14.44.0.255");
            _underFrequencyValue = new GXDLMSRegister("1.0.14.31.0.255");
            _underFrequencyTime = new GXDLMSRegister("1.0.14.43.0.255");

            // The reset handler is attached here rather than in the designer code, so the counter
            // can only be reset once InitForm has run.
            beCounterVoltage.OnButtonClick += ResetCounterButtonClick;
            
            // Voltage limits accept 1 to 500 and times 0 to 99; ClearFields then empties the
            // editors until a read fills them.
            gcOverVoltage.SetLimitParameterValue(1, 500);
            gcOverVoltage.SetLimitParameterTime(0, 99);
            gcOverVoltage.ClearFields();

            gcUnderVoltage.SetLimitParameterValue(1, 500);
            gcUnderVoltage.SetLimitParameterTime(0, 99);
            gcUnderVoltage.ClearFields();

            gcOverFrequency.SetLimitParameterValue(1, 100);
            gcOverFrequency.SetLimitParameterTime(0, 99);
            // One decimal digit with a 0.1 step lets a frequency limit be entered as, for example,
            // 50.1, which then steps to 50.2.
            gcOverFrequency.ParameterValue.Properties.Mask.EditMask = "##0.0";
            gcOverFrequency.ParameterValue.Properties.Increment = (decimal) 0.1;
            gcOverFrequency.ClearFields();

            gcUnderFrequency.SetLimitParameterValue(1, 100);
            gcUnderFrequency.SetLimitParameterTime(0, 99);
            gcUnderFrequency.ParameterValue.Properties.Mask.EditMask = "##0.0";
            gcUnderFrequency.ParameterValue.Properties.Increment = (decimal)0.1;
            gcUnderFrequency.ClearFields();

            seNominalVoltage.SetLimitValue(1, 500);
            seNominalVoltage.ClearValue();

            // A single chained assignment locks all six editors when IsWritable is false.
            if (!IsWritable())
            {
                gcOverVoltage.ReadOnly =
                gcUnderVoltage.ReadOnly = gcOverFrequency.ReadOnly = gcUnderFrequency.ReadOnly = 
                    seNominalVoltage.ReadOnly = beCounterVoltage.ReadOnly = true;
            }
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";

            return new List<GxDlmsObjectRead>{
                    GetReadObject(_nominalValueVoltage, 2, ()=>seNominalVoltage.RefreshData(Convert.ToInt32(_nominalValueVoltage.Value)), true),
                    GetReadObject(_counterOverUnderVoltage, 2, ()=>beCounterVoltage.RefreshData(Convert.ToUInt32(_counterOverUnderVoltage.Value)), true),
                    GetReadObject(_overVoltageValue, 2, null, true),
                    GetReadObject(_overVoltageTime, 2, ()=>gcOverVoltage.RefreshData(Convert.ToUInt32(_overVoltageValue.Value), Convert.ToUInt32(_overVoltageTime.Value)), true),
                    GetReadObject(_underVoltageValue, 2, null, true),
                    GetReadObject(_underVoltageTime, 2, ()=>gcUnderVoltage.RefreshData(Convert.ToUInt32(_underVoltageValue.Value), Convert.ToUInt32(_underVoltageTime.Value)), true),
                    GetReadObject(_overFrequencyValue, 2, null, true),
                    GetReadObject(_overFrequencyTime, 2, ()=>gcOverFrequency.RefreshData(Convert.ToDouble(_overFrequencyValue.Value), Convert.ToUInt32(_overFrequencyTime.Value)), true),
                    GetReadObject(_underFrequencyValue, 2, null, true),
                    GetReadObject(_underFrequencyTime, 2, ()=>gcUnderFrequency.RefreshData(Convert.ToDouble(_underFrequencyValue.Value), Convert.ToUInt32(_underFrequencyTime.Value)), true)
            };
        }

        public override bool IsWritable()
        {
            // Any authentication level other than High leaves the view read-only.
            return Device.Authentication == Gurux.DLMS.Enums.Authentication.High;
        }

        /// <summary>
        /// Adds a write of attribute 2 only for fields whose editor reports a change, so an
        /// untouched threshold is never sent.
        /// </summary>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            List<GxDlmsObjectWrite> objForWrite = new List<GxDlmsObjectWrite>();

            int intValue;
            // The spin editor yields an int, which is stored as uint before being queued.
            if (seNominalVoltage.IsNeedToUpdateValue(out intValue))
            {
                _nominalValueVoltage.Value = (uint)intValue;
                objForWrite.Add(new GxDlmsObjectWrite(_nominalValueVoltage, 2, 3));
            }
            
            // One uintValue is reused for every voltage field and every time; each out call
            // overwrites it before it is used, so no earlier value leaks into a later register.
            uint uintValue;
            if (gcOverVoltage.IsNeedToUpdateValue(out uintValue))
            {
                _overVoltageValue.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_overVoltageValue, 2, 3));
            }
            if (gcOverVoltage.IsNeedToUpdateTime(out uintValue))
            {
                _overVoltageTime.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_overVoltageTime, 2, 3));
            }

            if (gcUnderVoltage.IsNeedToUpdateValue(out uintValue))
            {
                _underVoltageValue.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_underVoltageValue, 2, 3));
            }
            if (gcUnderVoltage.IsNeedToUpdateTime(out uintValue))
            {
                _underVoltageTime.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_underVoltageTime, 2, 3));
            }

            // The frequency limits go through doubleValue, which matches the double conversion
            // used when they are read.
            double doubleValue;
            if (gcOverFrequency.IsNeedToUpdateValue(out doubleValue))
            {
                _overFrequencyValue.Value = doubleValue;
                objForWrite.Add(new GxDlmsObjectWrite(_overFrequencyValue, 2, 3));
            }
            // Frequency delays are whole numbers like the voltage delays, so they reuse the uint
            // value while the limit itself goes through the double value.
            if (gcOverFrequency.IsNeedToUpdateTime(out uintValue))
            {
                _overFrequencyTime.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_overFrequencyTime, 2, 3));
            }

            if (gcUnderFrequency.IsNeedToUpdateValue(out doubleValue))
            {
                _underFrequencyValue.Value = doubleValue;
                objForWrite.Add(new GxDlmsObjectWrite(_underFrequencyValue, 2, 3));
            }
            if (gcUnderFrequency.IsNeedToUpdateTime(out uintValue))
            {
                _underFrequencyTime.Value = uintValue;
                objForWrite.Add(new GxDlmsObjectWrite(_underFrequencyTime, 2, 3));
            }

            // When nothing changed, the method returns null instead of an empty list, and errorStr
            // carries the localized no-changes message for the caller.
            if (objForWrite.Count > 0)
            {
                return objForWrite;
            }
            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        /// <summary>
        /// Replaces the designer's placeholder captions. Voltage editors and the nominal voltage
        /// editor share one value caption, the frequency editors get a separate one, and every
        /// group shares the time and enabled captions.
        /// </summary>
        public override void Localize()
        {
            gcNominalVoltage.Text = Localization.GetLocalizedString(RES_STR_NOMINAL_VOLTAGE);
            gcCounterVoltage.Text = Localization.GetLocalizedString(RES_STR_COUNTER_VOLTAGE_OUT);
            beCounterVoltage.LabelText = Localization.GetLocalizedString("Common_Count");
            beCounterVoltage.LocalizeButtonToolTip();
            gcOverVoltage.Text = Localization.GetLocalizedString(RES_STR_OVER_VOLTAGE);
            gcUnderVoltage.Text = Localization.GetLocalizedString(RES_STR_UNDER_VOLTAGE);
            gcOverFrequency.Text = Localization.GetLocalizedString(RES_STR_OVER_FREQUENCY);
            gcUnderFrequency.Text = Localization.GetLocalizedString(RES_STR_UNDER_FREQUENCY);
            var localValue = Localization.GetLocalizedString(RES_STR_VOLTAGE_VALUE);
            var localFrequency = Localization.GetLocalizedString(RES_STR_FREQUENCY_VALUE);
            var localTime = Localization.GetLocalizedString(RES_STR_TIME);
            var localEnabled = Localization.GetLocalizedString("Common_Enabled");
            seNominalVoltage.LabelText = gcOverVoltage.ParameterValueText = gcUnderVoltage.ParameterValueText = localValue;
            gcOverFrequency.ParameterValueText = gcUnderFrequency.ParameterValueText = localFrequency;
            gcOverVoltage.ParameterTimeText = gcUnderVoltage.ParameterTimeText = gcOverFrequency.ParameterTimeText = gcUnderFrequency.ParameterTimeText = localTime;
            gcOverVoltage.ParameterEnabledText = gcUnderVoltage.ParameterEnabledText = gcOverFrequency.ParameterEnabledText =
                gcUnderFrequency.ParameterEnabledText = localEnabled;
        }

        /// <summary>
        /// Only a Yes answer leads to a write; any other answer leaves the counter untouched.
        /// </summary>
        private void ResetCounterButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_RESET_VOLTAGE_COUNTER), " ", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The counter is set to an unsigned zero and written on its own through
                // DoWriteEvent, without waiting for a GetObjectsForWrite pass.
                _counterOverUnderVoltage.Value = (uint) 0;
                DoWriteEvent(new List<GxDlmsObjectWrite> {new GxDlmsObjectWrite(_counterOverUnderVoltage, 2, 3)});
            }
        }

        /// <summary>
        /// Frees the designer component container, if one exists, before the base class disposes
        /// the view.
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
        /// Designer layout: nominal voltage and counter groups on the top row, voltage groups below
        /// them and frequency groups at the bottom. The BeginInit and SuspendLayout calls at the
        /// start are paired with the EndInit and ResumeLayout calls at the end, so layout runs once
        /// after every control is set up. The English captions set here are replaced by Localize.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcOverVoltage = new ElectrParamGroupControl();
            this.gcUnderVoltage = new ElectrParamGroupControl();
            this.gcOverFrequency = new ElectrDoubleParamGroupControl();
            this.gcUnderFrequency = new ElectrDoubleParamGroupControl();
            this.beCounterVoltage = new ButtonEditControl();
            this.gcCounterVoltage = new GroupControl();
            this.gcNominalVoltage = new GroupControl();
            this.seNominalVoltage = new SpinEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCounterVoltage)).BeginInit();
            this.gcCounterVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNominalVoltage)).BeginInit();
            this.gcNominalVoltage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcOverVoltage
            // 
            this.gcOverVoltage.Location = new Point(10, 82);
            this.gcOverVoltage.Name = "gcOverVoltage";
            this.gcOverVoltage.ParameterEnabled = false;
            this.gcOverVoltage.ParameterEnabledText = "Enabled";
            this.gcOverVoltage.ParameterTimeText = "Time";
            this.gcOverVoltage.ParameterValueText = "Value";
            this.gcOverVoltage.Size = new Size(215, 105);
            this.gcOverVoltage.TabIndex = 2;
            // 
            // gcUnderVoltage
            // 
            this.gcUnderVoltage.Location = new Point(231, 82);
            this.gcUnderVoltage.Name = "gcUnderVoltage";
            this.gcUnderVoltage.ParameterEnabled = false;
            this.gcUnderVoltage.ParameterEnabledText = "Enabled";
            this.gcUnderVoltage.ParameterTimeText = "Time";
            this.gcUnderVoltage.ParameterValueText = "Value";
            this.gcUnderVoltage.Size = new Size(215, 105);
            this.gcUnderVoltage.TabIndex = 3;
            // 
            // gcOverFrequency
            // 
            this.gcOverFrequency.Location = new Point(10, 193);
            this.gcOverFrequency.Name = "gcOverFrequency";
            this.gcOverFrequency.ParameterEnabled = false;
            this.gcOverFrequency.ParameterEnabledText = "Enabled";
            this.gcOverFrequency.ParameterTimeText = "Time";
            this.gcOverFrequency.ParameterValueText = "Value";
            this.gcOverFrequency.Size = new Size(215, 105);
            this.gcOverFrequency.TabIndex = 4;
            // 
            // gcUnderFrequency
            // 
            this.gcUnderFrequency.Location = new Point(231, 193);
            this.gcUnderFrequency.Name = "gcUnderFrequency";
            this.gcUnderFrequency.ParameterEnabled = false;
            this.gcUnderFrequency.ParameterEnabledText = "Enabled";
            this.gcUnderFrequency.ParameterTimeText = "Time";
            this.gcUnderFrequency.ParameterValueText = "Value";
            this.gcUnderFrequency.Size = new Size(215, 105);
            this.gcUnderFrequency.TabIndex = 5;
            // 
            // beCounterVoltage
            // 
            this.beCounterVoltage.LabelText = "Count";
            this.beCounterVoltage.Location = new Point(7, 31);
            this.beCounterVoltage.Name = "beCounterVoltage";
            this.beCounterVoltage.Size = new Size(196, 20);
            this.beCounterVoltage.TabIndex = 1;
            // 
            // gcCounterVoltage
            // 
            this.gcCounterVoltage.AppearanceCaption.Options.UseTextOptions = true;
            this.gcCounterVoltage.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            this.gcCounterVoltage.Controls.Add(this.beCounterVoltage);
            this.gcCounterVoltage.Location = new Point(231, 12);
            this.gcCounterVoltage.Name = "gcCounterVoltage";
            this.gcCounterVoltage.Size = new Size(215, 64);
            this.gcCounterVoltage.TabIndex = 6;
            // 
            // gcNominalVoltage
            // 
            this.gcNominalVoltage.AppearanceCaption.Options.UseTextOptions = true;
            this.gcNominalVoltage.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            this.gcNominalVoltage.Controls.Add(this.seNominalVoltage);
            this.gcNominalVoltage.Location = new Point(10, 12);
            this.gcNominalVoltage.Name = "gcNominalVoltage";
            this.gcNominalVoltage.Size = new Size(215, 64);
            this.gcNominalVoltage.TabIndex = 7;
            // 
            // seNominalVoltage
            // 
            this.seNominalVoltage.LabelText = "Value";
            this.seNominalVoltage.Location = new Point(7, 31);
            this.seNominalVoltage.Name = "seNominalVoltage";
            this.seNominalVoltage.Size = new Size(196, 20);
            this.seNominalVoltage.SpinEditLocation = new Point(91, 0);
            this.seNominalVoltage.SpinEditSize = new Size(105, 20);
            this.seNominalVoltage.TabIndex = 0;
            // 
            // ControlElectricityParametersView_v5
            // 
            this.Appearance.BackColor = SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gcNominalVoltage);
            this.Controls.Add(this.gcCounterVoltage);
            this.Controls.Add(this.gcUnderFrequency);
            this.Controls.Add(this.gcOverFrequency);
            this.Controls.Add(this.gcUnderVoltage);
            this.Controls.Add(this.gcOverVoltage);
            this.MinimumSize = new Size(455, 240);
            this.Name = "ControlElectricityParametersView";
            this.Size = new Size(455, 311);
            ((System.ComponentModel.ISupportInitialize)(this.gcCounterVoltage)).EndInit();
            this.gcCounterVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNominalVoltage)).EndInit();
            this.gcNominalVoltage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
