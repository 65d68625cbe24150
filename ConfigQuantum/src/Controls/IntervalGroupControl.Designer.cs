namespace ConfigQuantum.Controls
{
    partial class IntervalGroupControl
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
            this.gcInterval = new DevExpress.XtraEditors.GroupControl();
            this.cbeSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcEnd = new DevExpress.XtraEditors.LabelControl();
            this.lcBegin = new DevExpress.XtraEditors.LabelControl();
            this.dtEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtBegin = new DevExpress.XtraEditors.DateEdit();
            this.lcInterval = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcInterval)).BeginInit();
            this.gcInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBegin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcInterval
            // 
            this.gcInterval.AppearanceCaption.Options.UseTextOptions = true;
            this.gcInterval.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcInterval.Controls.Add(this.lcInterval);
            this.gcInterval.Controls.Add(this.cbeSelect);
            this.gcInterval.Controls.Add(this.lcEnd);
            this.gcInterval.Controls.Add(this.lcBegin);
            this.gcInterval.Controls.Add(this.dtEnd);
            this.gcInterval.Controls.Add(this.dtBegin);
            this.gcInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInterval.Location = new System.Drawing.Point(0, 0);
            this.gcInterval.Name = "gcInterval";
            this.gcInterval.Size = new System.Drawing.Size(354, 86);
            this.gcInterval.TabIndex = 13;
            this.gcInterval.Text = "Interval";
            // 
            // cbeSelect
            // 
            this.cbeSelect.EditValue = "";
            this.cbeSelect.Location = new System.Drawing.Point(11, 54);
            this.cbeSelect.Name = "cbeSelect";
            this.cbeSelect.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeSelect.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSelect.Properties.DropDownRows = 12;
            this.cbeSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeSelect.Size = new System.Drawing.Size(135, 20);
            this.cbeSelect.TabIndex = 17;
            this.cbeSelect.SelectedValueChanged += new System.EventHandler(this.cbeSelect_SelectedValueChanged);
            // 
            // lcEnd
            // 
            this.lcEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcEnd.Location = new System.Drawing.Point(155, 57);
            this.lcEnd.Name = "lcEnd";
            this.lcEnd.Size = new System.Drawing.Size(59, 13);
            this.lcEnd.TabIndex = 16;
            this.lcEnd.Text = "End";
            // 
            // lcBegin
            // 
            this.lcBegin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcBegin.Location = new System.Drawing.Point(155, 31);
            this.lcBegin.Name = "lcBegin";
            this.lcBegin.Size = new System.Drawing.Size(59, 13);
            this.lcBegin.TabIndex = 15;
            this.lcBegin.Text = "Begin";
            // 
            // dtEnd
            // 
            this.dtEnd.EditValue = null;
            this.dtEnd.Location = new System.Drawing.Point(217, 54);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.dtEnd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.dtEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEnd.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtEnd.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtEnd.Properties.Mask.EditMask = "dd.MM.yyyy HH:mm:ss";
            this.dtEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtEnd.Size = new System.Drawing.Size(125, 20);
            this.dtEnd.TabIndex = 4;
            // 
            // dtBegin
            // 
            this.dtBegin.EditValue = null;
            this.dtBegin.Location = new System.Drawing.Point(217, 28);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.dtBegin.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dtBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.dtBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBegin.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtBegin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtBegin.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtBegin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtBegin.Properties.Mask.EditMask = "dd.MM.yyyy HH:mm:ss";
            this.dtBegin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtBegin.Size = new System.Drawing.Size(125, 20);
            this.dtBegin.TabIndex = 3;
            // 
            // lcInterval
            // 
            this.lcInterval.Location = new System.Drawing.Point(11, 31);
            this.lcInterval.Name = "lcInterval";
            this.lcInterval.Size = new System.Drawing.Size(38, 13);
            this.lcInterval.TabIndex = 18;
            this.lcInterval.Text = "Interval";
            // 
            // IntervalGroupControl
            // 
            this.Controls.Add(this.gcInterval);
            this.Name = "IntervalGroupControl";
            this.Size = new System.Drawing.Size(354, 86);
            ((System.ComponentModel.ISupportInitialize)(this.gcInterval)).EndInit();
            this.gcInterval.ResumeLayout(false);
            this.gcInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBegin.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcInterval;
        private DevExpress.XtraEditors.LabelControl lcEnd;
        private DevExpress.XtraEditors.LabelControl lcBegin;
        private DevExpress.XtraEditors.DateEdit dtEnd;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSelect;
        private DevExpress.XtraEditors.DateEdit dtBegin;
        private DevExpress.XtraEditors.LabelControl lcInterval;
    }

}
