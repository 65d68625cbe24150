namespace ConfigQuantum.Controls
{
    partial class LimiterGroupControl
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
            this.gcLimiter = new DevExpress.XtraEditors.GroupControl();
            this.seKvantTime = new ConfigQuantum.Controls.SpinEditUIntNullControl();
            this.seLimitTime = new ConfigQuantum.Controls.SpinEditUIntNullControl();
            this.seLimitValue = new ConfigQuantum.Controls.SpinEditDoubleControl();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceLoadTurningOn = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLimiter)).BeginInit();
            this.gcLimiter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoadTurningOn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcLimiter
            // 
            this.gcLimiter.AppearanceCaption.Options.UseTextOptions = true;
            this.gcLimiter.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLimiter.Controls.Add(this.ceLoadTurningOn);
            this.gcLimiter.Controls.Add(this.seKvantTime);
            this.gcLimiter.Controls.Add(this.seLimitTime);
            this.gcLimiter.Controls.Add(this.seLimitValue);
            this.gcLimiter.Controls.Add(this.ceEnabled);
            this.gcLimiter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLimiter.Location = new System.Drawing.Point(0, 0);
            this.gcLimiter.Name = "gcLimiter";
            this.gcLimiter.Size = new System.Drawing.Size(322, 152);
            this.gcLimiter.TabIndex = 0;
            // 
            // seKvantTime
            // 
            this.seKvantTime.LabelText = "Value";
            this.seKvantTime.Location = new System.Drawing.Point(24, 124);
            this.seKvantTime.Name = "seKvantTime";
            this.seKvantTime.ReadOnly = false;
            this.seKvantTime.Size = new System.Drawing.Size(290, 20);
            this.seKvantTime.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.seKvantTime.SpinEditLocation = new System.Drawing.Point(200, 0);
            this.seKvantTime.SpinEditSize = new System.Drawing.Size(90, 20);
            this.seKvantTime.TabIndex = 5;
            // 
            // seLimitTime
            // 
            this.seLimitTime.LabelText = "Value";
            this.seLimitTime.Location = new System.Drawing.Point(16, 73);
            this.seLimitTime.Name = "seLimitTime";
            this.seLimitTime.ReadOnly = false;
            this.seLimitTime.Size = new System.Drawing.Size(298, 20);
            this.seLimitTime.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.seLimitTime.SpinEditLocation = new System.Drawing.Point(208, 0);
            this.seLimitTime.SpinEditSize = new System.Drawing.Size(90, 20);
            this.seLimitTime.TabIndex = 3;
            // 
            // seLimitValue
            // 
            this.seLimitValue.LabelText = "Value";
            this.seLimitValue.Location = new System.Drawing.Point(16, 47);
            this.seLimitValue.Name = "seLimitValue";
            this.seLimitValue.ReadOnly = false;
            this.seLimitValue.Size = new System.Drawing.Size(298, 20);
            this.seLimitValue.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.seLimitValue.SpinEditLocation = new System.Drawing.Point(208, 0);
            this.seLimitValue.SpinEditSize = new System.Drawing.Size(90, 20);
            this.seLimitValue.TabIndex = 2;
            // 
            // ceEnabled
            // 
            this.ceEnabled.Location = new System.Drawing.Point(8, 24);
            this.ceEnabled.Name = "ceEnabled";
            this.ceEnabled.Properties.Caption = "Enabled";
            this.ceEnabled.Size = new System.Drawing.Size(306, 19);
            this.ceEnabled.TabIndex = 1;
            this.ceEnabled.CheckedChanged += new System.EventHandler(this.ceEnabled_CheckedChanged);
            this.ceEnabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceEnabled_EditValueChanging);
            // 
            // ceLoadTurningOn
            // 
            this.ceLoadTurningOn.Location = new System.Drawing.Point(16, 99);
            this.ceLoadTurningOn.Name = "ceLoadTurningOn";
            this.ceLoadTurningOn.Properties.Caption = "Load turning on";
            this.ceLoadTurningOn.Size = new System.Drawing.Size(298, 19);
            this.ceLoadTurningOn.TabIndex = 4;
            this.ceLoadTurningOn.CheckedChanged += new System.EventHandler(this.ceLoadTurningOn_CheckedChanged);
            this.ceLoadTurningOn.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceLoadTurningOn_EditValueChanging);
            // 
            // LimiterGroupControl
            // 
            this.Controls.Add(this.gcLimiter);
            this.Name = "LimiterGroupControl";
            this.Size = new System.Drawing.Size(322, 152);
            ((System.ComponentModel.ISupportInitialize)(this.gcLimiter)).EndInit();
            this.gcLimiter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoadTurningOn.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcLimiter;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private SpinEditUIntNullControl seKvantTime;
        private SpinEditUIntNullControl seLimitTime;
        private SpinEditDoubleControl seLimitValue;
        private DevExpress.XtraEditors.CheckEdit ceLoadTurningOn;
    }
}
