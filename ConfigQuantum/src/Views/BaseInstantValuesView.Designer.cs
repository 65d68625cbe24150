using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ConfigQuantum.Views
{
    public abstract partial class BaseInstantValuesView
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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

        #region Component Designer generated code
    
        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ceScale = new DevExpress.XtraEditors.CheckEdit();
            this.gcInstantValues = new ConfigQuantum.Controls.GridControl();
            this.gvInstantValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PhaseL1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PhaseL2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PhaseL3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PhaseSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.peCommonVector = new ConfigQuantum.Controls.CommonVectorPictureEdit();
            this.pePhaseVector = new ConfigQuantum.Controls.PhaseVectorPictureEdit();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            this.gcMeterTime = new ConfigQuantum.Controls.TimeGroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.ceScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInstantValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstantValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ceScale
            // 
            this.ceScale.Location = new System.Drawing.Point(10, 423);
            this.ceScale.Name = "ceScale";
            this.ceScale.Properties.AutoWidth = true;
            this.ceScale.Properties.Caption = "Scale";
            this.ceScale.Size = new System.Drawing.Size(47, 19);
            this.ceScale.TabIndex = 7;
            this.ceScale.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // gcInstantValues
            // 
            this.gcInstantValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInstantValues.DrawLastHorizontalLine = false;
            this.gcInstantValues.DrawLastVerticalLine = false;
            this.gcInstantValues.Location = new System.Drawing.Point(2, 2);
            this.gcInstantValues.MainView = this.gvInstantValues;
            this.gcInstantValues.Name = "gcInstantValues";
            this.gcInstantValues.Size = new System.Drawing.Size(602, 21);
            this.gcInstantValues.TabIndex = 10;
            this.gcInstantValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInstantValues});
            // 
            // gvInstantValues
            // 
            this.gvInstantValues.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvInstantValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.Caption,
            this.PhaseL1,
            this.PhaseL2,
            this.PhaseL3,
            this.PhaseSum});
            this.gvInstantValues.GridControl = this.gcInstantValues;
            this.gvInstantValues.Name = "gvInstantValues";
            this.gvInstantValues.OptionsSelection.MultiSelect = true;
            this.gvInstantValues.OptionsView.ShowGroupPanel = false;
            this.gvInstantValues.OptionsView.ShowIndicator = false;
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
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
            this.Caption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.AllowMove = false;
            this.Caption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Caption.OptionsColumn.ReadOnly = true;
            this.Caption.OptionsFilter.AllowFilter = false;
            this.Caption.Visible = true;
            this.Caption.VisibleIndex = 0;
            this.Caption.Width = 268;
            // 
            // PhaseL1
            // 
            this.PhaseL1.AppearanceCell.Options.UseTextOptions = true;
            this.PhaseL1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PhaseL1.AppearanceHeader.Options.UseTextOptions = true;
            this.PhaseL1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PhaseL1.Caption = "PhaseL1";
            this.PhaseL1.FieldName = "PhaseL1";
            this.PhaseL1.Name = "PhaseL1";
            this.PhaseL1.OptionsColumn.AllowEdit = false;
            this.PhaseL1.OptionsColumn.AllowFocus = false;
            this.PhaseL1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL1.OptionsColumn.AllowMove = false;
            this.PhaseL1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL1.OptionsColumn.ReadOnly = true;
            this.PhaseL1.OptionsFilter.AllowFilter = false;
            this.PhaseL1.Visible = true;
            this.PhaseL1.VisibleIndex = 1;
            this.PhaseL1.Width = 90;
            // 
            // PhaseL2
            // 
            this.PhaseL2.AppearanceCell.Options.UseTextOptions = true;
            this.PhaseL2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PhaseL2.AppearanceHeader.Options.UseTextOptions = true;
            this.PhaseL2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PhaseL2.Caption = "PhaseL2";
            this.PhaseL2.FieldName = "PhaseL2";
            this.PhaseL2.Name = "PhaseL2";
            this.PhaseL2.OptionsColumn.AllowEdit = false;
            this.PhaseL2.OptionsColumn.AllowFocus = false;
            this.PhaseL2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL2.OptionsColumn.AllowMove = false;
            this.PhaseL2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL2.OptionsColumn.ReadOnly = true;
            this.PhaseL2.OptionsFilter.AllowFilter = false;
            this.PhaseL2.Visible = true;
            this.PhaseL2.VisibleIndex = 2;
            this.PhaseL2.Width = 90;
            // 
            // PhaseL3
            // 
            this.PhaseL3.AppearanceCell.Options.UseTextOptions = true;
            this.PhaseL3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PhaseL3.AppearanceHeader.Options.UseTextOptions = true;
            this.PhaseL3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PhaseL3.Caption = "PhaseL3";
            this.PhaseL3.FieldName = "PhaseL3";
            this.PhaseL3.Name = "PhaseL3";
            this.PhaseL3.OptionsColumn.AllowEdit = false;
            this.PhaseL3.OptionsColumn.AllowFocus = false;
            this.PhaseL3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL3.OptionsColumn.AllowMove = false;
            this.PhaseL3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseL3.OptionsColumn.ReadOnly = true;
            this.PhaseL3.OptionsFilter.AllowFilter = false;
            this.PhaseL3.Visible = true;
            this.PhaseL3.VisibleIndex = 3;
            this.PhaseL3.Width = 90;
            // 
            // PhaseSum
            // 
            this.PhaseSum.AppearanceCell.Options.UseTextOptions = true;
            this.PhaseSum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PhaseSum.AppearanceHeader.Options.UseTextOptions = true;
            this.PhaseSum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PhaseSum.Caption = "PhaseSum";
            this.PhaseSum.FieldName = "PhaseSum";
            this.PhaseSum.Name = "PhaseSum";
            this.PhaseSum.OptionsColumn.AllowEdit = false;
            this.PhaseSum.OptionsColumn.AllowFocus = false;
            this.PhaseSum.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseSum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseSum.OptionsColumn.AllowMove = false;
            this.PhaseSum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.PhaseSum.OptionsColumn.ReadOnly = true;
            this.PhaseSum.OptionsFilter.AllowFilter = false;
            this.PhaseSum.Visible = true;
            this.PhaseSum.VisibleIndex = 4;
            this.PhaseSum.Width = 90;
            // 
            // gcLocalTime
            // 
            this.gcLocalTime.Location = new System.Drawing.Point(202, 10);
            this.gcLocalTime.Name = "gcLocalTime";
            this.gcLocalTime.Size = new System.Drawing.Size(184, 70);
            this.gcLocalTime.TabIndex = 16;
            // 
            // peCommonVector
            // 
            this.peCommonVector.Location = new System.Drawing.Point(12, 117);
            this.peCommonVector.Name = "peCommonVector";
            this.peCommonVector.Size = new System.Drawing.Size(300, 300);
            this.peCommonVector.TabIndex = 17;
            // 
            // pePhaseVector
            // 
            this.pePhaseVector.Location = new System.Drawing.Point(318, 117);
            this.pePhaseVector.Name = "pePhaseVector";
            this.pePhaseVector.Size = new System.Drawing.Size(300, 300);
            this.pePhaseVector.TabIndex = 18;
            // 
            // pcGridControl
            // 
            this.pcGridControl.Controls.Add(this.gcInstantValues);
            this.pcGridControl.Location = new System.Drawing.Point(12, 86);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(606, 25);
            this.pcGridControl.TabIndex = 19;
            // 
            // gcMeterTime
            // 
            this.gcMeterTime.Location = new System.Drawing.Point(12, 10);
            this.gcMeterTime.Name = "gcMeterTime";
            this.gcMeterTime.Size = new System.Drawing.Size(184, 70);
            this.gcMeterTime.TabIndex = 15;
            // 
            // BaseInstantValuesView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcGridControl);
            this.Controls.Add(this.pePhaseVector);
            this.Controls.Add(this.peCommonVector);
            this.Controls.Add(this.gcLocalTime);
            this.Controls.Add(this.gcMeterTime);
            this.Controls.Add(this.ceScale);
            this.MinimumSize = new System.Drawing.Size(630, 445);
            this.Name = "BaseInstantValuesView";
            this.Size = new System.Drawing.Size(630, 445);
            ((System.ComponentModel.ISupportInitialize)(this.ceScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInstantValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstantValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ceScale;
        private Controls.GridControl gcInstantValues;
        private GridView gvInstantValues;
        protected GridColumn Id;
        private GridColumn Caption;
        protected GridColumn PhaseL1;
        protected GridColumn PhaseL2;
        protected GridColumn PhaseL3;
        protected GridColumn PhaseSum;
        protected TimeGroupControl gcLocalTime;
        protected CommonVectorPictureEdit peCommonVector;
        protected PhaseVectorPictureEdit pePhaseVector;
        private DevExpress.XtraEditors.PanelControl pcGridControl;
        protected TimeGroupControl gcMeterTime;
    }
}
