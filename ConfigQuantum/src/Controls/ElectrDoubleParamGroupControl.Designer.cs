namespace ConfigQuantum.Controls
{
    partial class ElectrDoubleParamGroupControl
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

        private void InitializeComponent()
        {
            this.gcParameter = new DevExpress.XtraEditors.GroupControl();
            this.lcTime = new DevExpress.XtraEditors.LabelControl();
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.seTime = new DevExpress.XtraEditors.SpinEdit();
            this.seValue = new DevExpress.XtraEditors.SpinEdit();
            this.ceParameter = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParameter)).BeginInit();
            this.gcParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParameter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcParameter
            // 
            this.gcParameter.AppearanceCaption.Options.UseTextOptions = true;
            this.gcParameter.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcParameter.Controls.Add(this.lcTime);
            this.gcParameter.Controls.Add(this.lcValue);
            this.gcParameter.Controls.Add(this.seTime);
            this.gcParameter.Controls.Add(this.seValue);
            this.gcParameter.Controls.Add(this.ceParameter);
            this.gcParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcParameter.Location = new System.Drawing.Point(0, 0);
            this.gcParameter.Name = "gcParameter";
            this.gcParameter.Size = new System.Drawing.Size(215, 105);
            this.gcParameter.TabIndex = 9;
            // 
            // lcTime
            // 
            this.lcTime.Enabled = false;
            this.lcTime.Location = new System.Drawing.Point(10, 78);
            this.lcTime.Name = "lcTime";
            this.lcTime.Size = new System.Drawing.Size(22, 13);
            this.lcTime.TabIndex = 8;
            this.lcTime.Text = "Time";
            // 
            // lcValue
            // 
            this.lcValue.Enabled = false;
            this.lcValue.Location = new System.Drawing.Point(10, 52);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(26, 13);
            this.lcValue.TabIndex = 7;
            this.lcValue.Text = "Value";
            // 
            // seTime
            // 
            this.seTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seTime.Enabled = false;
            this.seTime.Location = new System.Drawing.Point(98, 75);
            this.seTime.Name = "seTime";
            this.seTime.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seTime.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seTime.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seTime.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seTime.Properties.IsFloatValue = false;
            this.seTime.Properties.Mask.EditMask = "D";
            this.seTime.Properties.MaxLength = 4;
            this.seTime.Size = new System.Drawing.Size(105, 20);
            this.seTime.TabIndex = 6;
            this.seTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seTime_EditValueChanging);
            // 
            // seValue
            // 
            this.seValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seValue.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seValue.Enabled = false;
            this.seValue.Location = new System.Drawing.Point(98, 49);
            this.seValue.Name = "seValue";
            this.seValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seValue.Size = new System.Drawing.Size(105, 20);
            this.seValue.TabIndex = 5;
            this.seValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seValue_EditValueChanging);
            // 
            // ceParameter
            // 
            this.ceParameter.Location = new System.Drawing.Point(8, 24);
            this.ceParameter.Name = "ceParameter";
            this.ceParameter.Properties.Caption = "Enabled";
            this.ceParameter.Size = new System.Drawing.Size(198, 19);
            this.ceParameter.TabIndex = 4;
            this.ceParameter.CheckedChanged += new System.EventHandler(this.ceParameter_CheckedChanged);
            this.ceParameter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceParameter_EditValueChanging);
            // 
            // ElectrDoubleParamGroupControl
            // 
            this.Controls.Add(this.gcParameter);
            this.Name = "ElectrDoubleParamGroupControl";
            this.Size = new System.Drawing.Size(215, 105);
            ((System.ComponentModel.ISupportInitialize)(this.gcParameter)).EndInit();
            this.gcParameter.ResumeLayout(false);
            this.gcParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParameter.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl gcParameter;
        private DevExpress.XtraEditors.LabelControl lcTime;
        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.SpinEdit seTime;
        private DevExpress.XtraEditors.SpinEdit seValue;
        private DevExpress.XtraEditors.CheckEdit ceParameter;
    }
}
