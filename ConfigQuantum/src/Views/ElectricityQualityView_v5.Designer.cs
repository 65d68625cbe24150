namespace ConfigQuantum.Views
{
    partial class ElectricityQualityView_v5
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
            this.gcElectricityQuality = new ConfigQuantum.Controls.GridControl();
            this.gvElectricityQuality = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Positive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Negative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMeterTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.gcLocalTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.pcElectricityQuality = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcElectricityQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvElectricityQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcElectricityQuality)).BeginInit();
            this.pcElectricityQuality.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcElectricityQuality
            // 
            this.gcElectricityQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcElectricityQuality.DrawLastHorizontalLine = false;
            this.gcElectricityQuality.DrawLastVerticalLine = false;
            this.gcElectricityQuality.Location = new System.Drawing.Point(2, 2);
            this.gcElectricityQuality.MainView = this.gvElectricityQuality;
            this.gcElectricityQuality.Name = "gcElectricityQuality";
            this.gcElectricityQuality.Size = new System.Drawing.Size(642, 97);
            this.gcElectricityQuality.TabIndex = 11;
            this.gcElectricityQuality.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvElectricityQuality});
            // 
            // gvElectricityQuality
            // 
            this.gvElectricityQuality.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvElectricityQuality.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Caption,
            this.Positive,
            this.Negative});
            this.gvElectricityQuality.GridControl = this.gcElectricityQuality;
            this.gvElectricityQuality.Name = "gvElectricityQuality";
            this.gvElectricityQuality.OptionsSelection.MultiSelect = true;
            this.gvElectricityQuality.OptionsView.ShowGroupPanel = false;
            this.gvElectricityQuality.OptionsView.ShowIndicator = false;

            #region Выводимые колонки

            // Caption
            this.Caption.AppearanceHeader.Options.UseTextOptions = true;
            this.Caption.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Caption.Caption = "Caption";
            this.Caption.FieldName = "Caption";
            this.Caption.Name = "Caption";
            this.Caption.OptionsColumn.AllowEdit = false;
            this.Caption.OptionsColumn.AllowFocus = false;
            this.Caption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.AllowMove = false;
            this.Caption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.ReadOnly = true;
            this.Caption.OptionsFilter.AllowFilter = false;
            this.Caption.Visible = true;
            this.Caption.VisibleIndex = 0;
            this.Caption.Width = 370;
            // 
            // Positive
            // 
            this.Positive.AppearanceCell.Options.UseTextOptions = true;
            this.Positive.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Positive.AppearanceHeader.Options.UseTextOptions = true;
            this.Positive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Positive.Caption = "Positive";
            this.Positive.FieldName = "Positive";
            this.Positive.Name = "Positive";
            this.Positive.OptionsColumn.AllowEdit = false;
            this.Positive.OptionsColumn.AllowFocus = false;
            this.Positive.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.Positive.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.Positive.OptionsColumn.AllowMove = false;
            this.Positive.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Positive.OptionsColumn.ReadOnly = true;
            this.Positive.OptionsFilter.AllowFilter = false;
            this.Positive.Visible = true;
            this.Positive.VisibleIndex = 1;
            this.Positive.Width = 110;
            // 
            // Negative
            // 
            this.Negative.AppearanceCell.Options.UseTextOptions = true;
            this.Negative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Negative.AppearanceHeader.Options.UseTextOptions = true;
            this.Negative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Negative.Caption = "Negative";
            this.Negative.FieldName = "Negative";
            this.Negative.Name = "Negative";
            this.Negative.OptionsColumn.AllowEdit = false;
            this.Negative.OptionsColumn.AllowFocus = false;
            this.Negative.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.Negative.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.Negative.OptionsColumn.AllowMove = false;
            this.Negative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Negative.OptionsColumn.ReadOnly = true;
            this.Negative.OptionsFilter.AllowFilter = false;
            this.Negative.Visible = true;
            this.Negative.VisibleIndex = 2;
            this.Negative.Width = 110;

            #endregion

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
            // pcElectricityQuality
            // 
            this.pcElectricityQuality.Controls.Add(this.gcElectricityQuality);
            this.pcElectricityQuality.Location = new System.Drawing.Point(12, 86);
            this.pcElectricityQuality.Name = "pcElectricityQuality";
            this.pcElectricityQuality.Size = new System.Drawing.Size(646, 101);
            this.pcElectricityQuality.TabIndex = 14;
            // 
            // ElectricityQualityView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcElectricityQuality);
            this.Controls.Add(this.gcLocalTime);
            this.Controls.Add(this.gcMeterTime);
            this.MinimumSize = new System.Drawing.Size(670, 200);
            this.Name = "ElectricityQualityView";
            this.Size = new System.Drawing.Size(670, 200);
            ((System.ComponentModel.ISupportInitialize)(this.gcElectricityQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvElectricityQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcElectricityQuality)).EndInit();
            this.pcElectricityQuality.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ConfigQuantum.Controls.GridControl gcElectricityQuality;
        private DevExpress.XtraGrid.Views.Grid.GridView gvElectricityQuality;
        private DevExpress.XtraGrid.Columns.GridColumn Caption;
        private DevExpress.XtraGrid.Columns.GridColumn Positive;
        private DevExpress.XtraGrid.Columns.GridColumn Negative;
        private ConfigQuantum.Controls.TimeGroupControl gcMeterTime;
        private ConfigQuantum.Controls.TimeGroupControl gcLocalTime;
        private DevExpress.XtraEditors.PanelControl pcElectricityQuality;
        
    }
}
