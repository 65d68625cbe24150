namespace ConfigQuantum.Views
{
    partial class CurrentValuesView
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
            this.gcCurrentValues = new ConfigQuantum.Controls.GridControl();
            this.gvCurrentValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMeterTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.gcLocalTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.gcSettingsView = new DevExpress.XtraEditors.GroupControl();
            this.cbeScale = new ConfigQuantum.Controls.ScaleComboBoxEdit();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrentValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrentValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSettingsView)).BeginInit();
            this.gcSettingsView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcCurrentValues
            // 
            this.gcCurrentValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCurrentValues.DrawLastHorizontalLine = false;
            this.gcCurrentValues.DrawLastVerticalLine = false;
            this.gcCurrentValues.Location = new System.Drawing.Point(2, 2);
            this.gcCurrentValues.MainView = this.gvCurrentValues;
            this.gcCurrentValues.Name = "gcCurrentValues";
            this.gcCurrentValues.Size = new System.Drawing.Size(940, 135);
            this.gcCurrentValues.TabIndex = 11;
            this.gcCurrentValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrentValues});
            // 
            // gvCurrentValues
            // 
            this.gvCurrentValues.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvCurrentValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Caption,
            this.Tariff1,
            this.Tariff2,
            this.Tariff3,
            this.Tariff4,
            this.Tariff5,
            this.Tariff6,
            this.Tariff7,
            this.Tariff8,
            this.Sum});
            this.gvCurrentValues.GridControl = this.gcCurrentValues;
            this.gvCurrentValues.Name = "gvCurrentValues";
            this.gvCurrentValues.OptionsSelection.MultiSelect = true;
            this.gvCurrentValues.OptionsView.ShowGroupPanel = false;
            this.gvCurrentValues.OptionsView.ShowIndicator = false;
            // 
            // Caption
            // 
            this.Caption.AppearanceHeader.Options.UseTextOptions = true;
            this.Caption.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Caption.Caption = "Caption";
            this.Caption.FieldName = "Caption";
            this.Caption.Name = "Caption";
            this.Caption.OptionsColumn.AllowEdit = false;
            this.Caption.OptionsColumn.AllowFocus = false;
            this.Caption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.AllowMove = false;
            this.Caption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.ReadOnly = true;
            this.Caption.OptionsFilter.AllowFilter = false;
            this.Caption.Visible = true;
            this.Caption.VisibleIndex = 0;
            this.Caption.Width = 220;
            // 
            // Tariff1
            // 
            this.Tariff1.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff1.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff1.Caption = "Tariff1";
            this.Tariff1.FieldName = "Tariff1";
            this.Tariff1.Name = "Tariff1";
            this.Tariff1.OptionsColumn.AllowEdit = false;
            this.Tariff1.OptionsColumn.AllowFocus = false;
            this.Tariff1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.AllowMove = false;
            this.Tariff1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.ReadOnly = true;
            this.Tariff1.OptionsFilter.AllowFilter = false;
            this.Tariff1.Visible = true;
            this.Tariff1.VisibleIndex = 1;
            this.Tariff1.Width = 80;
            // 
            // Tariff2
            // 
            this.Tariff2.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff2.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff2.Caption = "Tariff2";
            this.Tariff2.FieldName = "Tariff2";
            this.Tariff2.Name = "Tariff2";
            this.Tariff2.OptionsColumn.AllowEdit = false;
            this.Tariff2.OptionsColumn.AllowFocus = false;
            this.Tariff2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.AllowMove = false;
            this.Tariff2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.ReadOnly = true;
            this.Tariff2.OptionsFilter.AllowFilter = false;
            this.Tariff2.Visible = true;
            this.Tariff2.VisibleIndex = 2;
            this.Tariff2.Width = 80;
            // 
            // Tariff3
            // 
            this.Tariff3.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff3.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff3.Caption = "Tariff3";
            this.Tariff3.FieldName = "Tariff3";
            this.Tariff3.Name = "Tariff3";
            this.Tariff3.OptionsColumn.AllowEdit = false;
            this.Tariff3.OptionsColumn.AllowFocus = false;
            this.Tariff3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.AllowMove = false;
            this.Tariff3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.ReadOnly = true;
            this.Tariff3.OptionsFilter.AllowFilter = false;
            this.Tariff3.Visible = true;
            this.Tariff3.VisibleIndex = 3;
            this.Tariff3.Width = 80;
            // 
            // Tariff4
            // 
            this.Tariff4.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff4.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff4.Caption = "Tariff4";
            this.Tariff4.FieldName = "Tariff4";
            this.Tariff4.Name = "Tariff4";
            this.Tariff4.OptionsColumn.AllowEdit = false;
            this.Tariff4.OptionsColumn.AllowFocus = false;
            this.Tariff4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.AllowMove = false;
            this.Tariff4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.ReadOnly = true;
            this.Tariff4.OptionsFilter.AllowFilter = false;
            this.Tariff4.Visible = true;
            this.Tariff4.VisibleIndex = 4;
            this.Tariff4.Width = 80;
            // 
            // Tariff5
            // 
            this.Tariff5.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff5.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff5.Caption = "Tariff5";
            this.Tariff5.FieldName = "Tariff5";
            this.Tariff5.Name = "Tariff5";
            this.Tariff5.OptionsColumn.AllowEdit = false;
            this.Tariff5.OptionsColumn.AllowFocus = false;
            this.Tariff5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.AllowMove = false;
            this.Tariff5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.ReadOnly = true;
            this.Tariff5.OptionsFilter.AllowFilter = false;
            this.Tariff5.Visible = true;
            this.Tariff5.VisibleIndex = 5;
            this.Tariff5.Width = 80;
            // 
            // Tariff6
            // 
            this.Tariff6.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff6.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff6.Caption = "Tariff6";
            this.Tariff6.FieldName = "Tariff6";
            this.Tariff6.Name = "Tariff6";
            this.Tariff6.OptionsColumn.AllowEdit = false;
            this.Tariff6.OptionsColumn.AllowFocus = false;
            this.Tariff6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.AllowMove = false;
            this.Tariff6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.ReadOnly = true;
            this.Tariff6.OptionsFilter.AllowFilter = false;
            this.Tariff6.Visible = true;
            this.Tariff6.VisibleIndex = 6;
            this.Tariff6.Width = 80;
            // 
            // Tariff7
            // 
            this.Tariff7.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff7.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff7.Caption = "Tariff7";
            this.Tariff7.FieldName = "Tariff7";
            this.Tariff7.Name = "Tariff7";
            this.Tariff7.OptionsColumn.AllowEdit = false;
            this.Tariff7.OptionsColumn.AllowFocus = false;
            this.Tariff7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.AllowMove = false;
            this.Tariff7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.ReadOnly = true;
            this.Tariff7.OptionsFilter.AllowFilter = false;
            this.Tariff7.Visible = true;
            this.Tariff7.VisibleIndex = 7;
            this.Tariff7.Width = 80;
            // 
            // Tariff8
            // 
            this.Tariff8.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff8.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff8.Caption = "Tariff8";
            this.Tariff8.FieldName = "Tariff8";
            this.Tariff8.Name = "Tariff8";
            this.Tariff8.OptionsColumn.AllowEdit = false;
            this.Tariff8.OptionsColumn.AllowFocus = false;
            this.Tariff8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.AllowMove = false;
            this.Tariff8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.ReadOnly = true;
            this.Tariff8.OptionsFilter.AllowFilter = false;
            this.Tariff8.Visible = true;
            this.Tariff8.VisibleIndex = 8;
            this.Tariff8.Width = 80;
            // 
            // Sum
            // 
            this.Sum.AppearanceCell.Options.UseTextOptions = true;
            this.Sum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Sum.AppearanceHeader.Options.UseTextOptions = true;
            this.Sum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Sum.Caption = "Sum";
            this.Sum.FieldName = "Sum";
            this.Sum.Name = "Sum";
            this.Sum.OptionsColumn.AllowEdit = false;
            this.Sum.OptionsColumn.AllowFocus = false;
            this.Sum.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.AllowMove = false;
            this.Sum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.ReadOnly = true;
            this.Sum.OptionsFilter.AllowFilter = false;
            this.Sum.Visible = true;
            this.Sum.VisibleIndex = 9;
            this.Sum.Width = 80;
            // 
            // gcMeterTime
            // 
            this.gcMeterTime.Location = new System.Drawing.Point(12, 10);
            this.gcMeterTime.Name = "gcMeterTime";
            this.gcMeterTime.Size = new System.Drawing.Size(184, 70);
            this.gcMeterTime.TabIndex = 12;
            // 
            // gcLocalTime
            // 
            this.gcLocalTime.Location = new System.Drawing.Point(202, 10);
            this.gcLocalTime.Name = "gcLocalTime";
            this.gcLocalTime.Size = new System.Drawing.Size(184, 70);
            this.gcLocalTime.TabIndex = 13;
            // 
            // gcSettingsView
            // 
            this.gcSettingsView.AppearanceCaption.Options.UseTextOptions = true;
            this.gcSettingsView.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSettingsView.Controls.Add(this.cbeScale);
            this.gcSettingsView.Location = new System.Drawing.Point(392, 10);
            this.gcSettingsView.Name = "gcSettingsView";
            this.gcSettingsView.Size = new System.Drawing.Size(226, 70);
            this.gcSettingsView.TabIndex = 18;
            this.gcSettingsView.Text = "View's settings";
            // 
            // cbeScale
            // 
            this.cbeScale.EditValue = "";
            this.cbeScale.Location = new System.Drawing.Point(17, 33);
            this.cbeScale.Name = "cbeScale";
            this.cbeScale.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeScale.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeScale.Size = new System.Drawing.Size(193, 20);
            this.cbeScale.TabIndex = 1;
            this.cbeScale.SelectedIndexChanged += new System.EventHandler(this.cbeScale_SelectedIndexChanged);
            // 
            // pcGridControl
            // 
            this.pcGridControl.Controls.Add(this.gcCurrentValues);
            this.pcGridControl.Location = new System.Drawing.Point(12, 86);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(944, 139);
            this.pcGridControl.TabIndex = 19;
            // 
            // CurrentValuesView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcGridControl);
            this.Controls.Add(this.gcSettingsView);
            this.Controls.Add(this.gcLocalTime);
            this.Controls.Add(this.gcMeterTime);
            this.MinimumSize = new System.Drawing.Size(966, 235);
            this.Name = "CurrentValuesView";
            this.Size = new System.Drawing.Size(966, 235);
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrentValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrentValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSettingsView)).EndInit();
            this.gcSettingsView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ConfigQuantum.Controls.GridControl gcCurrentValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCurrentValues;
        private DevExpress.XtraGrid.Columns.GridColumn Caption;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff1;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff2;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff3;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff4;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff5;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff6;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff7;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff8;
        private DevExpress.XtraGrid.Columns.GridColumn Sum;
        private ConfigQuantum.Controls.TimeGroupControl gcMeterTime;
        private ConfigQuantum.Controls.TimeGroupControl gcLocalTime;
        private DevExpress.XtraEditors.GroupControl gcSettingsView;
        private ConfigQuantum.Controls.ScaleComboBoxEdit cbeScale;
        private DevExpress.XtraEditors.PanelControl pcGridControl;
    }
}
