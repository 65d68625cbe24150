namespace ConfigQuantum.Controls
{
    partial class TimeGroupControl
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
            this.gcTime = new DevExpress.XtraEditors.GroupControl();
            this.dtTime = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).BeginInit();
            this.gcTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTime
            // 
            this.gcTime.AppearanceCaption.Options.UseTextOptions = true;
            this.gcTime.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcTime.Controls.Add(this.dtTime);
            this.gcTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTime.Location = new System.Drawing.Point(0, 0);
            this.gcTime.Name = "gcTime";
            this.gcTime.Size = new System.Drawing.Size(184, 70);
            this.gcTime.TabIndex = 13;
            this.gcTime.Text = "Time";
            // 
            // dtTime
            // 
            this.dtTime.EditValue = null;
            this.dtTime.Location = new System.Drawing.Point(17, 33);
            this.dtTime.Name = "dtTime";
            this.dtTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dtTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dtTime.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.dtTime.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dtTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTime.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtTime.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtTime.Properties.Mask.EditMask = "dd.MM.yyyy HH:mm:ss";
            this.dtTime.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.dtTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dtTime.Size = new System.Drawing.Size(151, 20);
            this.dtTime.TabIndex = 4;
            // 
            // TimeGroupControl
            // 
            this.Controls.Add(this.gcTime);
            this.Name = "TimeGroupControl";
            this.Size = new System.Drawing.Size(184, 70);
            ((System.ComponentModel.ISupportInitialize)(this.gcTime)).EndInit();
            this.gcTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTime.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcTime;
        private DevExpress.XtraEditors.DateEdit dtTime;

    }

}
