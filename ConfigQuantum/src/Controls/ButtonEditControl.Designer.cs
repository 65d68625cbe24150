namespace ConfigQuantum.Controls
{
    partial class ButtonEditControl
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
            this.beValue = new DevExpress.XtraEditors.ButtonEdit();
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.beValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // beValue
            // 
            this.beValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.beValue.EditValue = "";
            this.beValue.Location = new System.Drawing.Point(88, 0);
            this.beValue.Name = "beValue";
            this.beValue.Properties.Appearance.Options.UseTextOptions = true;
            this.beValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.beValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.beValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.beValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.beValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.beValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beValue.Properties.ReadOnly = true;
            this.beValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beValue.Size = new System.Drawing.Size(105, 20);
            this.beValue.TabIndex = 11;
            this.beValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beValue_ButtonClick);
            // 
            // lcValue
            // 
            this.lcValue.Location = new System.Drawing.Point(3, 3);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(26, 13);
            this.lcValue.TabIndex = 10;
            this.lcValue.Text = "Value";
            // 
            // ButtonEditControl
            // 
            this.Controls.Add(this.beValue);
            this.Controls.Add(this.lcValue);
            this.Name = "ButtonEditControl";
            this.Size = new System.Drawing.Size(193, 20);
            ((System.ComponentModel.ISupportInitialize)(this.beValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit beValue;
        private DevExpress.XtraEditors.LabelControl lcValue;

    }
}
