namespace ConfigQuantum.Controls
{
    partial class SpinEditDoubleControl
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.SpinEdit seValue;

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
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.seValue = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lcValue
            // 
            this.lcValue.Location = new System.Drawing.Point(3, 3);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(26, 13);
            this.lcValue.TabIndex = 0;
            this.lcValue.Text = "Value";
            // 
            // seValue
            // 
            this.seValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seValue.Location = new System.Drawing.Point(240, 0);
            this.seValue.Name = "seValue";
            this.seValue.Properties.Appearance.Options.UseTextOptions = true;
            this.seValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seValue.Size = new System.Drawing.Size(130, 20);
            this.seValue.TabIndex = 1;
            this.seValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seValue_EditValueChanging);
            // 
            // SpinEditDoubleControl
            // 
            this.Controls.Add(this.seValue);
            this.Controls.Add(this.lcValue);
            this.Name = "SpinEditDoubleControl";
            this.Size = new System.Drawing.Size(370, 20);
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
