namespace ConfigQuantum.Controls
{
    partial class PushSetupGroupControl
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
            this.gcPushSetup = new DevExpress.XtraEditors.GroupControl();
            this.lcRepetitionDelay = new DevExpress.XtraEditors.LabelControl();
            this.seRepetitionDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lcNumberOfRetries = new DevExpress.XtraEditors.LabelControl();
            this.seNumberOfRetries = new DevExpress.XtraEditors.SpinEdit();
            this.lcStartInterval = new DevExpress.XtraEditors.LabelControl();
            this.seStartInterval = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPushSetup)).BeginInit();
            this.gcPushSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRepetitionDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfRetries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seStartInterval.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPushSetup
            // 
            this.gcPushSetup.AppearanceCaption.Options.UseTextOptions = true;
            this.gcPushSetup.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcPushSetup.Controls.Add(this.lcRepetitionDelay);
            this.gcPushSetup.Controls.Add(this.seRepetitionDelay);
            this.gcPushSetup.Controls.Add(this.lcNumberOfRetries);
            this.gcPushSetup.Controls.Add(this.seNumberOfRetries);
            this.gcPushSetup.Controls.Add(this.lcStartInterval);
            this.gcPushSetup.Controls.Add(this.seStartInterval);
            this.gcPushSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPushSetup.Location = new System.Drawing.Point(0, 0);
            this.gcPushSetup.Name = "gcPushSetup";
            this.gcPushSetup.Size = new System.Drawing.Size(287, 100);
            this.gcPushSetup.TabIndex = 0;
            // 
            // lcRepetitionDelay
            // 
            this.lcRepetitionDelay.Location = new System.Drawing.Point(10, 75);
            this.lcRepetitionDelay.Name = "lcRepetitionDelay";
            this.lcRepetitionDelay.Size = new System.Drawing.Size(76, 13);
            this.lcRepetitionDelay.TabIndex = 5;
            this.lcRepetitionDelay.Text = "RepetitionDelay";
            // 
            // seRepetitionDelay
            // 
            this.seRepetitionDelay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seRepetitionDelay.Location = new System.Drawing.Point(211, 72);
            this.seRepetitionDelay.Name = "seRepetitionDelay";
            this.seRepetitionDelay.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seRepetitionDelay.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seRepetitionDelay.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seRepetitionDelay.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seRepetitionDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.seRepetitionDelay.Properties.IsFloatValue = false;
            this.seRepetitionDelay.Properties.Mask.EditMask = "D";
            this.seRepetitionDelay.Properties.MaxLength = 5;
            this.seRepetitionDelay.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.seRepetitionDelay.Size = new System.Drawing.Size(68, 20);
            this.seRepetitionDelay.TabIndex = 6;
            this.seRepetitionDelay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seRepetitionDelay_EditValueChanging);
            // 
            // lcNumberOfRetries
            // 
            this.lcNumberOfRetries.Location = new System.Drawing.Point(10, 52);
            this.lcNumberOfRetries.Name = "lcNumberOfRetries";
            this.lcNumberOfRetries.Size = new System.Drawing.Size(83, 13);
            this.lcNumberOfRetries.TabIndex = 3;
            this.lcNumberOfRetries.Text = "NumberOfRetries";
            // 
            // seNumberOfRetries
            // 
            this.seNumberOfRetries.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seNumberOfRetries.Location = new System.Drawing.Point(211, 49);
            this.seNumberOfRetries.Name = "seNumberOfRetries";
            this.seNumberOfRetries.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seNumberOfRetries.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seNumberOfRetries.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seNumberOfRetries.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seNumberOfRetries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.seNumberOfRetries.Properties.IsFloatValue = false;
            this.seNumberOfRetries.Properties.Mask.EditMask = "D";
            this.seNumberOfRetries.Properties.MaxLength = 3;
            this.seNumberOfRetries.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.seNumberOfRetries.Size = new System.Drawing.Size(68, 20);
            this.seNumberOfRetries.TabIndex = 4;
            this.seNumberOfRetries.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seNumberOfRetries_EditValueChanging);
            // 
            // lcStartInterval
            // 
            this.lcStartInterval.Location = new System.Drawing.Point(10, 29);
            this.lcStartInterval.Name = "lcStartInterval";
            this.lcStartInterval.Size = new System.Drawing.Size(62, 13);
            this.lcStartInterval.TabIndex = 1;
            this.lcStartInterval.Text = "StartInterval";
            // 
            // seStartInterval
            // 
            this.seStartInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seStartInterval.Location = new System.Drawing.Point(211, 26);
            this.seStartInterval.Name = "seStartInterval";
            this.seStartInterval.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seStartInterval.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seStartInterval.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seStartInterval.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seStartInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.seStartInterval.Properties.IsFloatValue = false;
            this.seStartInterval.Properties.Mask.EditMask = "D";
            this.seStartInterval.Properties.MaxLength = 5;
            this.seStartInterval.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.seStartInterval.Size = new System.Drawing.Size(68, 20);
            this.seStartInterval.TabIndex = 2;
            this.seStartInterval.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seStartInterval_EditValueChanging);
            // 
            // PushSetupGroupControl
            // 
            this.Controls.Add(this.gcPushSetup);
            this.Name = "PushSetupGroupControl";
            this.Size = new System.Drawing.Size(287, 100);
            ((System.ComponentModel.ISupportInitialize)(this.gcPushSetup)).EndInit();
            this.gcPushSetup.ResumeLayout(false);
            this.gcPushSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRepetitionDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfRetries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seStartInterval.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcPushSetup;
        private DevExpress.XtraEditors.LabelControl lcStartInterval;
        private DevExpress.XtraEditors.SpinEdit seStartInterval;
        private DevExpress.XtraEditors.LabelControl lcRepetitionDelay;
        private DevExpress.XtraEditors.SpinEdit seRepetitionDelay;
        private DevExpress.XtraEditors.LabelControl lcNumberOfRetries;
        private DevExpress.XtraEditors.SpinEdit seNumberOfRetries;
    }
}
