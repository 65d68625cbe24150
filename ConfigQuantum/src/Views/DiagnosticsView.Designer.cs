namespace ConfigQuantum.Views
{
    partial class DiagnosticsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcExternalInfl = new DevExpress.XtraEditors.GroupControl();
            this.teMagneticFieldSensorCounter = new ConfigQuantum.Controls.TextEditControl();
            this.teOpeningTerminalCoverCounter = new ConfigQuantum.Controls.TextEditControl();
            this.teOpeningCaseCounter = new ConfigQuantum.Controls.TextEditControl();
            this.teConfiguringsCounter = new ConfigQuantum.Controls.TextEditControl();
            this.gcInstantValues = new DevExpress.XtraEditors.GroupControl();
            this.teTemperature = new ConfigQuantum.Controls.TextEditControl();
            this.teBatteryChargeValue = new ConfigQuantum.Controls.TextEditControl();
            this.teRelayDisconnectCounter = new ConfigQuantum.Controls.TextEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternalInfl)).BeginInit();
            this.gcExternalInfl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInstantValues)).BeginInit();
            this.gcInstantValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcExternalInfl
            // 
            this.gcExternalInfl.AppearanceCaption.Options.UseTextOptions = true;
            this.gcExternalInfl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcExternalInfl.Controls.Add(this.teRelayDisconnectCounter);
            this.gcExternalInfl.Controls.Add(this.teMagneticFieldSensorCounter);
            this.gcExternalInfl.Controls.Add(this.teOpeningTerminalCoverCounter);
            this.gcExternalInfl.Controls.Add(this.teOpeningCaseCounter);
            this.gcExternalInfl.Controls.Add(this.teConfiguringsCounter);
            this.gcExternalInfl.Location = new System.Drawing.Point(10, 12);
            this.gcExternalInfl.Name = "gcExternalInfl";
            this.gcExternalInfl.Size = new System.Drawing.Size(410, 152);
            this.gcExternalInfl.TabIndex = 0;
            // 
            // teMagneticFieldSensorCounter
            // 
            this.teMagneticFieldSensorCounter.LabelText = "Value";
            this.teMagneticFieldSensorCounter.Location = new System.Drawing.Point(8, 99);
            this.teMagneticFieldSensorCounter.Name = "teMagneticFieldSensorCounter";
            this.teMagneticFieldSensorCounter.ReadOnly = true;
            this.teMagneticFieldSensorCounter.Size = new System.Drawing.Size(394, 20);
            this.teMagneticFieldSensorCounter.TabIndex = 4;
            // 
            // teOpeningTerminalCoverCounter
            // 
            this.teOpeningTerminalCoverCounter.LabelText = "Value";
            this.teOpeningTerminalCoverCounter.Location = new System.Drawing.Point(8, 75);
            this.teOpeningTerminalCoverCounter.Name = "teOpeningTerminalCoverCounter";
            this.teOpeningTerminalCoverCounter.ReadOnly = true;
            this.teOpeningTerminalCoverCounter.Size = new System.Drawing.Size(394, 20);
            this.teOpeningTerminalCoverCounter.TabIndex = 3;
            // 
            // teOpeningCaseCounter
            // 
            this.teOpeningCaseCounter.LabelText = "Value";
            this.teOpeningCaseCounter.Location = new System.Drawing.Point(8, 51);
            this.teOpeningCaseCounter.Name = "teOpeningCaseCounter";
            this.teOpeningCaseCounter.ReadOnly = true;
            this.teOpeningCaseCounter.Size = new System.Drawing.Size(394, 20);
            this.teOpeningCaseCounter.TabIndex = 2;
            // 
            // teConfiguringsCounter
            // 
            this.teConfiguringsCounter.LabelText = "Value";
            this.teConfiguringsCounter.Location = new System.Drawing.Point(8, 27);
            this.teConfiguringsCounter.Name = "teConfiguringsCounter";
            this.teConfiguringsCounter.ReadOnly = true;
            this.teConfiguringsCounter.Size = new System.Drawing.Size(394, 20);
            this.teConfiguringsCounter.TabIndex = 1;
            // 
            // gcInstantValues
            // 
            this.gcInstantValues.AppearanceCaption.Options.UseTextOptions = true;
            this.gcInstantValues.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcInstantValues.Controls.Add(this.teTemperature);
            this.gcInstantValues.Controls.Add(this.teBatteryChargeValue);
            this.gcInstantValues.Location = new System.Drawing.Point(10, 170);
            this.gcInstantValues.Name = "gcInstantValues";
            this.gcInstantValues.Size = new System.Drawing.Size(410, 80);
            this.gcInstantValues.TabIndex = 5;
            // 
            // teTemperature
            // 
            this.teTemperature.LabelText = "Value";
            this.teTemperature.Location = new System.Drawing.Point(8, 27);
            this.teTemperature.Name = "teTemperature";
            this.teTemperature.ReadOnly = true;
            this.teTemperature.Size = new System.Drawing.Size(394, 20);
            this.teTemperature.TabIndex = 6;
            // 
            // teBatteryChargeValue
            // 
            this.teBatteryChargeValue.LabelText = "Value";
            this.teBatteryChargeValue.Location = new System.Drawing.Point(8, 51);
            this.teBatteryChargeValue.Name = "teBatteryChargeValue";
            this.teBatteryChargeValue.ReadOnly = true;
            this.teBatteryChargeValue.Size = new System.Drawing.Size(394, 20);
            this.teBatteryChargeValue.TabIndex = 7;
            // 
            // teRelayDisconnectCounter
            // 
            this.teRelayDisconnectCounter.LabelText = "Value";
            this.teRelayDisconnectCounter.Location = new System.Drawing.Point(8, 123);
            this.teRelayDisconnectCounter.Name = "teRelayDisconnectCounter";
            this.teRelayDisconnectCounter.ReadOnly = true;
            this.teRelayDisconnectCounter.Size = new System.Drawing.Size(394, 20);
            this.teRelayDisconnectCounter.TabIndex = 5;
            // 
            // DiagnosticsView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcInstantValues);
            this.Controls.Add(this.gcExternalInfl);
            this.MinimumSize = new System.Drawing.Size(430, 259);
            this.Name = "DiagnosticsView";
            this.Size = new System.Drawing.Size(430, 259);
            ((System.ComponentModel.ISupportInitialize)(this.gcExternalInfl)).EndInit();
            this.gcExternalInfl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInstantValues)).EndInit();
            this.gcInstantValues.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcExternalInfl;
        private ConfigQuantum.Controls.TextEditControl teConfiguringsCounter;
        private ConfigQuantum.Controls.TextEditControl teMagneticFieldSensorCounter;
        private ConfigQuantum.Controls.TextEditControl teOpeningTerminalCoverCounter;
        private ConfigQuantum.Controls.TextEditControl teOpeningCaseCounter;
        private DevExpress.XtraEditors.GroupControl gcInstantValues;
        private ConfigQuantum.Controls.TextEditControl teBatteryChargeValue;
        private ConfigQuantum.Controls.TextEditControl teTemperature;
        private ConfigQuantum.Controls.TextEditControl teRelayDisconnectCounter;
    }
}
