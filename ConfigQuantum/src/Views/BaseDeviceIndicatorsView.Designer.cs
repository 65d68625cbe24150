namespace ConfigQuantum.Views
{
    partial class BaseDeviceIndicatorsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.riCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcIndicators = new ConfigQuantum.Controls.GridControl();
            this.gvIndicators = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Cyclical = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Users = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Obis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIndicators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndicators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // riCheckEdit
            // 
            this.riCheckEdit.AllowFocused = false;
            this.riCheckEdit.AutoHeight = false;
            this.riCheckEdit.Caption = "Check";
            this.riCheckEdit.Name = "riCheckEdit";
            // 
            // gcIndicators
            // 
            this.gcIndicators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcIndicators.DrawLastHorizontalLine = false;
            this.gcIndicators.DrawLastVerticalLine = false;
            this.gcIndicators.Location = new System.Drawing.Point(2, 2);
            this.gcIndicators.MainView = this.gvIndicators;
            this.gcIndicators.Name = "gcIndicators";
            this.gcIndicators.Size = new System.Drawing.Size(600, 21);
            this.gcIndicators.TabIndex = 18;
            this.gcIndicators.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIndicators});
            // 
            // gvIndicators
            // 
            this.gvIndicators.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvIndicators.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Cyclical,
            this.Users,
            this.Caption,
            this.Obis});
            this.gvIndicators.GridControl = this.gcIndicators;
            this.gvIndicators.Name = "gvIndicators";
            this.gvIndicators.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvIndicators.OptionsSelection.MultiSelect = true;
            this.gvIndicators.OptionsView.ShowGroupPanel = false;
            this.gvIndicators.OptionsView.ShowIndicator = false;
            this.gvIndicators.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvIndicators_CustomRowCellEdit);
            this.gvIndicators.Click += new System.EventHandler(this.gvIndicators_Click);
            // 
            // Cyclical
            // 
            this.Cyclical.AppearanceHeader.Options.UseTextOptions = true;
            this.Cyclical.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Cyclical.Caption = "Cyclical";
            this.Cyclical.ColumnEdit = this.riCheckEdit;
            this.Cyclical.FieldName = "Cyclical";
            this.Cyclical.Name = "Cyclical";
            this.Cyclical.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Cyclical.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Cyclical.OptionsColumn.AllowMove = false;
            this.Cyclical.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Cyclical.OptionsFilter.AllowFilter = false;
            this.Cyclical.Visible = true;
            this.Cyclical.VisibleIndex = 0;
            this.Cyclical.Width = 55;
            // 
            // Users
            // 
            this.Users.AppearanceCell.Options.UseTextOptions = true;
            this.Users.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Users.AppearanceHeader.Options.UseTextOptions = true;
            this.Users.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Users.Caption = "Users";
            this.Users.ColumnEdit = this.riCheckEdit;
            this.Users.FieldName = "Users";
            this.Users.Name = "Users";
            this.Users.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Users.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Users.OptionsColumn.AllowMove = false;
            this.Users.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Users.OptionsFilter.AllowFilter = false;
            this.Users.Visible = true;
            this.Users.VisibleIndex = 1;
            this.Users.Width = 54;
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
            this.Caption.VisibleIndex = 2;
            this.Caption.Width = 464;
            // 
            // Obis
            // 
            this.Obis.AppearanceCell.Options.UseTextOptions = true;
            this.Obis.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Obis.AppearanceHeader.Options.UseTextOptions = true;
            this.Obis.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Obis.Caption = "Obis";
            this.Obis.FieldName = "Obis";
            this.Obis.Name = "Obis";
            this.Obis.OptionsColumn.AllowEdit = false;
            this.Obis.OptionsColumn.AllowFocus = false;
            this.Obis.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Obis.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Obis.OptionsColumn.AllowMove = false;
            this.Obis.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Obis.OptionsColumn.ReadOnly = true;
            this.Obis.OptionsFilter.AllowFilter = false;
            this.Obis.Width = 112;
            // 
            // pcGridControl
            // 
            this.pcGridControl.Controls.Add(this.gcIndicators);
            this.pcGridControl.Location = new System.Drawing.Point(10, 12);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(604, 25);
            this.pcGridControl.TabIndex = 19;
            // 
            // BaseDeviceIndicatorsView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcGridControl);
            this.MinimumSize = new System.Drawing.Size(625, 45);
            this.Name = "DeviceIndicatorsView";
            this.Size = new System.Drawing.Size(625, 45);
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIndicators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndicators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ConfigQuantum.Controls.GridControl gcIndicators;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIndicators;
        private DevExpress.XtraGrid.Columns.GridColumn Cyclical;
        private DevExpress.XtraGrid.Columns.GridColumn Users;
        private DevExpress.XtraGrid.Columns.GridColumn Caption;
        private DevExpress.XtraGrid.Columns.GridColumn Obis;
        private DevExpress.XtraEditors.PanelControl pcGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckEdit;
    }
}
