namespace ConfigQuantum.Views
{
    partial class LoadRelayView501
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            // LoadRelayView501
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

        #endregion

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
