namespace ConfigQuantum.Controls
{
    partial class TextEditControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.beValue = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.beValue.Properties)).BeginInit();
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
            // beValue
            // 
            this.beValue.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beValue.EditValue = "";
            this.beValue.Location = new System.Drawing.Point(240, 0);
            this.beValue.Name = "beValue";
            this.beValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.beValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.beValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.beValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.beValue.Size = new System.Drawing.Size(130, 20);
            this.beValue.TabIndex = 12;
            this.beValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beValue_EditValueChanging);
            // 
            // TextEditControl
            // 
            this.Controls.Add(this.beValue);
            this.Controls.Add(this.lcValue);
            this.Name = "TextEditControl";
            this.Size = new System.Drawing.Size(370, 20);
            ((System.ComponentModel.ISupportInitialize)(this.beValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.ButtonEdit beValue;
    }

}
