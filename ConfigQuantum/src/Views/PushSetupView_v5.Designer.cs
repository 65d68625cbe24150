namespace ConfigQuantum.Views
{
	partial class PushSetupView_v5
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
            this.riCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcPushSetup = new ConfigQuantum.Controls.GridControl();
            this.gvPushSetup = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Event = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Port1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Port2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Obis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
			this.settingsPort1 = new ConfigQuantum.Controls.PushSetupGroupControl();
			this.settingsPort2 = new ConfigQuantum.Controls.PushSetupGroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPushSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPushSetup)).BeginInit();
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
			// gcPushSetup
            // 
			this.gcPushSetup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcPushSetup.DrawLastHorizontalLine = false;
			this.gcPushSetup.DrawLastVerticalLine = false;
			this.gcPushSetup.Location = new System.Drawing.Point(2, 2);
			this.gcPushSetup.MainView = this.gvPushSetup;
			this.gcPushSetup.Name = "gcPushSetup";
			this.gcPushSetup.Size = new System.Drawing.Size(620, 21);
			this.gcPushSetup.TabIndex = 18;
			this.gcPushSetup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPushSetup});
            // 
			// gvPushSetup
            // 
			this.gvPushSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gvPushSetup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Event,
            this.Port1,
            this.Port2,
            this.Obis});
			this.gvPushSetup.GridControl = this.gcPushSetup;
			this.gvPushSetup.Name = "gvPushSetup";
            this.gvPushSetup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPushSetup.OptionsSelection.MultiSelect = true;
            this.gvPushSetup.OptionsView.ShowGroupPanel = false;
            this.gvPushSetup.OptionsView.ShowIndicator = false;
            this.gvPushSetup.Click += new System.EventHandler(this.gvPushSetup_Click);
            // 
            // Event
            // 
			this.Event.AppearanceHeader.Options.UseTextOptions = true;
			this.Event.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Event.Caption = "Event";
			this.Event.FieldName = "Event";
			this.Event.Name = "Event";
			this.Event.OptionsColumn.AllowEdit = false;
			this.Event.OptionsColumn.AllowFocus = false;
			this.Event.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.Event.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.Event.OptionsColumn.AllowMove = false;
			this.Event.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.Event.OptionsColumn.ReadOnly = true;
			this.Event.OptionsFilter.AllowFilter = false;
			this.Event.Visible = true;
			this.Event.VisibleIndex = 0;
			this.Event.Width = 420;
            // 
            // Port1
            // 
			this.Port1.AppearanceHeader.Options.UseTextOptions = true;
			this.Port1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Port1.Caption = "Port1";
			this.Port1.ColumnEdit = this.riCheckEdit;
			this.Port1.FieldName = "Port1";
			this.Port1.Name = "Port1";
			this.Port1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.Port1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.Port1.OptionsColumn.AllowMove = false;
			this.Port1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.Port1.OptionsFilter.AllowFilter = false;
			this.Port1.Visible = true;
			this.Port1.VisibleIndex = 1;
			this.Port1.Width = 50;
            // 
            // Port2
            // 
			this.Port2.AppearanceCell.Options.UseTextOptions = true;
			this.Port2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.Port2.AppearanceHeader.Options.UseTextOptions = true;
			this.Port2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Port2.Caption = "Port2";
			this.Port2.ColumnEdit = this.riCheckEdit;
			this.Port2.FieldName = "Port2";
			this.Port2.Name = "Port2";
			this.Port2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.Port2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.Port2.OptionsColumn.AllowMove = false;
			this.Port2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.Port2.OptionsFilter.AllowFilter = false;
			this.Port2.Visible = true;
			this.Port2.VisibleIndex = 2;
			this.Port2.Width = 50;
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
			this.pcGridControl.Controls.Add(this.gcPushSetup);
			this.pcGridControl.Location = new System.Drawing.Point(305, 12);
			this.pcGridControl.Name = "pcGridControl";
			this.pcGridControl.Size = new System.Drawing.Size(624, 25);
			this.pcGridControl.TabIndex = 19;
            // 
			// settingsPort1
			// 
			this.settingsPort1.Location = new System.Drawing.Point(12, 12);
			this.settingsPort1.Name = "settingsPort1";
			this.settingsPort1.ReadOnly = false;
			this.settingsPort1.Size = new System.Drawing.Size(287, 100);
			this.settingsPort1.TabIndex = 20;
			// 
			// settingsPort2
			// 
			this.settingsPort2.Location = new System.Drawing.Point(12, 118);
			this.settingsPort2.Name = "settingsPort2";
			this.settingsPort2.ReadOnly = false;
			this.settingsPort2.Size = new System.Drawing.Size(287, 100);
			this.settingsPort2.TabIndex = 21;
            // 
            // PushSetupView_v5
            // 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pcGridControl);
			this.Controls.Add(this.settingsPort1);
			this.Controls.Add(this.settingsPort2);
            this.MinimumSize = new System.Drawing.Size(940, 440);
			this.Name = "PushSetupView";
            this.Size = new System.Drawing.Size(940, 440);
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPushSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPushSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private DevExpress.XtraEditors.PanelControl pcGridControl;
		private ConfigQuantum.Controls.GridControl gcPushSetup;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPushSetup;
		private DevExpress.XtraGrid.Columns.GridColumn Event;
		private DevExpress.XtraGrid.Columns.GridColumn Port1;
		private DevExpress.XtraGrid.Columns.GridColumn Port2;
		private DevExpress.XtraGrid.Columns.GridColumn Obis;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckEdit;
		private ConfigQuantum.Controls.PushSetupGroupControl settingsPort1;
		private ConfigQuantum.Controls.PushSetupGroupControl settingsPort2;
	}
}
