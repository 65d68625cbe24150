#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

#endregion

namespace ConfigQuantum.Views
{
    public partial class LoadProfileView
    {
        #region Fields

        #region private

        private ConfigQuantum.Controls.GridControl gcLoadProfile;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLoadProfile;
        private DevExpress.XtraGrid.Columns.GridColumn DateAndTime;
        private DevExpress.XtraGrid.Columns.GridColumn ActiveEnergyForward;
        private DevExpress.XtraGrid.Columns.GridColumn ActiveEnergyReverse;
        private DevExpress.XtraGrid.Columns.GridColumn ReactiveEnergyForward;
        private DevExpress.XtraGrid.Columns.GridColumn ReactiveEnergyReverse;
        private DevExpress.XtraEditors.LabelControl lcInterval;
        private DevExpress.XtraEditors.GroupControl gcSettingsView;
        private ConfigQuantum.Controls.EnergyPowerComboBoxEdit cbeParameter;
        private ConfigQuantum.Controls.IntervalGroupControl gcInterval;
        private ConfigQuantum.Controls.ScaleComboBoxEdit cbeScale;
        private DevExpress.XtraEditors.PanelControl pcGridControl;

        private readonly DataTable _dt = new DataTable("Table1");

        private List<EnergyStruct> _listValues = new List<EnergyStruct>();

        private IContainer components = null;

        #endregion

        #region protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Nested Types

        private struct EnergyStruct
        {
            #region Properties

            #region public

            public System.DateTime DateTime { get; }

            public float ActForwardEnergy { get; }

            public float ActReverseEnergy { get; }

            public float ReactForwardEnergy { get; }

            public float ReactReverseEnergy { get; }

            #endregion

            #endregion

            #region Constructors

            #region public

            public EnergyStruct(System.DateTime dateTime, float actForwardEnergy, float actReverseEnergy, float reactForwardEnergy, float reactReverseEnergy)
            {
                DateTime = dateTime;
                ActForwardEnergy = actForwardEnergy;
                ActReverseEnergy = actReverseEnergy;
                ReactForwardEnergy = reactForwardEnergy;
                ReactReverseEnergy = reactReverseEnergy;
            }

            #endregion

            #endregion
        }

        #endregion

        #region Methods

        #region private


        private void InitializeComponent()
        {
            this.gcLoadProfile = new ConfigQuantum.Controls.GridControl();
            this.gvLoadProfile = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DateAndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActiveEnergyForward = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActiveEnergyReverse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReactiveEnergyForward = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReactiveEnergyReverse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lcInterval = new DevExpress.XtraEditors.LabelControl();
            this.gcSettingsView = new DevExpress.XtraEditors.GroupControl();
            this.cbeScale = new ConfigQuantum.Controls.ScaleComboBoxEdit();
            this.cbeParameter = new ConfigQuantum.Controls.EnergyPowerComboBoxEdit();
            this.gcInterval = new ConfigQuantum.Controls.IntervalGroupControl();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcLoadProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoadProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSettingsView)).BeginInit();
            this.gcSettingsView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcLoadProfile
            // 
            this.gcLoadProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLoadProfile.DrawLastHorizontalLine = true;
            this.gcLoadProfile.DrawLastVerticalLine = false;
            this.gcLoadProfile.Location = new System.Drawing.Point(2, 2);
            this.gcLoadProfile.MainView = this.gvLoadProfile;
            this.gcLoadProfile.Name = "gcLoadProfile";
            this.gcLoadProfile.Size = new System.Drawing.Size(648, 322);
            this.gcLoadProfile.TabIndex = 17;
            this.gcLoadProfile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLoadProfile});
            // 
            // gvLoadProfile
            // 
            this.gvLoadProfile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvLoadProfile.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DateAndTime,
            this.ActiveEnergyForward,
            this.ActiveEnergyReverse,
            this.ReactiveEnergyForward,
            this.ReactiveEnergyReverse});
            this.gvLoadProfile.GridControl = this.gcLoadProfile;
            this.gvLoadProfile.Name = "gvLoadProfile";
            this.gvLoadProfile.OptionsSelection.MultiSelect = true;
            this.gvLoadProfile.OptionsView.ShowGroupPanel = false;
            this.gvLoadProfile.OptionsView.ShowIndicator = false;

            // 
            // DateAndTime
            // 
            this.DateAndTime.AppearanceCell.Options.UseTextOptions = true;
            this.DateAndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateAndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.DateAndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateAndTime.Caption = "DateAndTime";
            this.DateAndTime.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.DateAndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.DateAndTime.FieldName = "DateAndTime";
            this.DateAndTime.Name = "DateAndTime";
            this.DateAndTime.OptionsColumn.AllowEdit = false;
            this.DateAndTime.OptionsColumn.AllowFocus = false;
            this.DateAndTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.DateAndTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.DateAndTime.OptionsColumn.AllowMove = false;
            this.DateAndTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.DateAndTime.OptionsColumn.ReadOnly = true;
            this.DateAndTime.OptionsFilter.AllowFilter = false;
            this.DateAndTime.Visible = true;
            this.DateAndTime.VisibleIndex = 0;
            this.DateAndTime.Width = 188;
            // 
            // ActiveEnergyForward
            // 
            this.ActiveEnergyForward.AppearanceCell.Options.UseTextOptions = true;
            this.ActiveEnergyForward.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ActiveEnergyForward.AppearanceHeader.Options.UseTextOptions = true;
            this.ActiveEnergyForward.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ActiveEnergyForward.Caption = "ActiveEnergyForward";
            this.ActiveEnergyForward.FieldName = "ActiveEnergyForward";
            this.ActiveEnergyForward.Name = "ActiveEnergyForward";
            this.ActiveEnergyForward.OptionsColumn.AllowEdit = false;
            this.ActiveEnergyForward.OptionsColumn.AllowFocus = false;
            this.ActiveEnergyForward.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyForward.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyForward.OptionsColumn.AllowMove = false;
            this.ActiveEnergyForward.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyForward.OptionsColumn.ReadOnly = true;
            this.ActiveEnergyForward.OptionsFilter.AllowFilter = false;
            this.ActiveEnergyForward.Visible = true;
            this.ActiveEnergyForward.VisibleIndex = 1;
            this.ActiveEnergyForward.Width = 100;
            // 
            // ActiveEnergyReverse
            // 
            this.ActiveEnergyReverse.AppearanceCell.Options.UseTextOptions = true;
            this.ActiveEnergyReverse.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ActiveEnergyReverse.AppearanceHeader.Options.UseTextOptions = true;
            this.ActiveEnergyReverse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ActiveEnergyReverse.Caption = "ActiveEnergyReverse";
            this.ActiveEnergyReverse.FieldName = "ActiveEnergyReverse";
            this.ActiveEnergyReverse.Name = "ActiveEnergyReverse";
            this.ActiveEnergyReverse.OptionsColumn.AllowEdit = false;
            this.ActiveEnergyReverse.OptionsColumn.AllowFocus = false;
            this.ActiveEnergyReverse.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyReverse.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyReverse.OptionsColumn.AllowMove = false;
            this.ActiveEnergyReverse.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ActiveEnergyReverse.OptionsColumn.ReadOnly = true;
            this.ActiveEnergyReverse.OptionsFilter.AllowFilter = false;
            this.ActiveEnergyReverse.Visible = true;
            this.ActiveEnergyReverse.VisibleIndex = 2;
            this.ActiveEnergyReverse.Width = 100;
            // 
            // ReactiveEnergyForward
            // 
            this.ReactiveEnergyForward.AppearanceCell.Options.UseTextOptions = true;
            this.ReactiveEnergyForward.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReactiveEnergyForward.AppearanceHeader.Options.UseTextOptions = true;
            this.ReactiveEnergyForward.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ReactiveEnergyForward.Caption = "ReactiveEnergyForward";
            this.ReactiveEnergyForward.FieldName = "ReactiveEnergyForward";
            this.ReactiveEnergyForward.Name = "ReactiveEnergyForward";
            this.ReactiveEnergyForward.OptionsColumn.AllowEdit = false;
            this.ReactiveEnergyForward.OptionsColumn.AllowFocus = false;
            this.ReactiveEnergyForward.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyForward.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyForward.OptionsColumn.AllowMove = false;
            this.ReactiveEnergyForward.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyForward.OptionsColumn.ReadOnly = true;
            this.ReactiveEnergyForward.OptionsFilter.AllowFilter = false;
            this.ReactiveEnergyForward.Visible = true;
            this.ReactiveEnergyForward.VisibleIndex = 3;
            this.ReactiveEnergyForward.Width = 100;
            // 
            // ReactiveEnergyReverse
            // 
            this.ReactiveEnergyReverse.AppearanceCell.Options.UseTextOptions = true;
            this.ReactiveEnergyReverse.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReactiveEnergyReverse.AppearanceHeader.Options.UseTextOptions = true;
            this.ReactiveEnergyReverse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ReactiveEnergyReverse.Caption = "ReactiveEnergyReverse";
            this.ReactiveEnergyReverse.FieldName = "ReactiveEnergyReverse";
            this.ReactiveEnergyReverse.Name = "ReactiveEnergyReverse";
            this.ReactiveEnergyReverse.OptionsColumn.AllowEdit = false;
            this.ReactiveEnergyReverse.OptionsColumn.AllowFocus = false;
            this.ReactiveEnergyReverse.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyReverse.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyReverse.OptionsColumn.AllowMove = false;
            this.ReactiveEnergyReverse.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ReactiveEnergyReverse.OptionsColumn.ReadOnly = true;
            this.ReactiveEnergyReverse.OptionsFilter.AllowFilter = false;
            this.ReactiveEnergyReverse.Visible = true;
            this.ReactiveEnergyReverse.VisibleIndex = 4;
            this.ReactiveEnergyReverse.Width = 100;
            // 
            // lcInterval
            // 
            this.lcInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lcInterval.Location = new System.Drawing.Point(12, 434);
            this.lcInterval.Name = "lcInterval";
            this.lcInterval.Size = new System.Drawing.Size(0, 13);
            this.lcInterval.TabIndex = 18;
            // 
            // gcSettingsView
            // 
            this.gcSettingsView.AppearanceCaption.Options.UseTextOptions = true;
            this.gcSettingsView.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSettingsView.Controls.Add(this.cbeScale);
            this.gcSettingsView.Controls.Add(this.cbeParameter);
            this.gcSettingsView.Location = new System.Drawing.Point(372, 10);
            this.gcSettingsView.Name = "gcSettingsView";
            this.gcSettingsView.Size = new System.Drawing.Size(292, 86);
            this.gcSettingsView.TabIndex = 17;
            this.gcSettingsView.Text = "View\'s settings";
            // 
            // cbeScale
            // 
            this.cbeScale.EditValue = "";
            this.cbeScale.Location = new System.Drawing.Point(11, 28);
            this.cbeScale.Name = "cbeScale";
            this.cbeScale.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeScale.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeScale.Size = new System.Drawing.Size(270, 20);
            this.cbeScale.TabIndex = 1;
            this.cbeScale.SelectedIndexChanged += new System.EventHandler(this.cbe_SelectedIndexChanged);
            // 
            // cbeParameter
            // 
            this.cbeParameter.EditValue = "";
            this.cbeParameter.Location = new System.Drawing.Point(11, 54);
            this.cbeParameter.Name = "cbeParameter";
            this.cbeParameter.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeParameter.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeParameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeParameter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeParameter.Size = new System.Drawing.Size(270, 20);
            this.cbeParameter.TabIndex = 0;
            this.cbeParameter.SelectedIndexChanged += new System.EventHandler(this.cbe_SelectedIndexChanged);
            // 
            // gcInterval
            // 
            this.gcInterval.Location = new System.Drawing.Point(12, 10);
            this.gcInterval.Name = "gcInterval";
            this.gcInterval.Size = new System.Drawing.Size(354, 86);
            this.gcInterval.TabIndex = 19;
            // 
            // pcGridControl
            // 
            this.pcGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pcGridControl.Controls.Add(this.gcLoadProfile);
            this.pcGridControl.Location = new System.Drawing.Point(12, 102);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(652, 326);
            this.pcGridControl.TabIndex = 20;
            // 
            // LoadProfileView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pcGridControl);
            this.Controls.Add(this.gcInterval);
            this.Controls.Add(this.gcSettingsView);
            this.Controls.Add(this.lcInterval);
            this.MinimumSize = new System.Drawing.Size(680, 460);
            this.Name = "LoadProfileView";
            this.Size = new System.Drawing.Size(680, 460);
            ((System.ComponentModel.ISupportInitialize)(this.gcLoadProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoadProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSettingsView)).EndInit();
            this.gcSettingsView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
