#region

using System.ComponentModel;

#endregion

namespace ConfigQuantum.Views
{
    public partial class CommonEventsView
    {
        #region Fields

        #region private

        private ConfigQuantum.Controls.GridControl gcEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEvents;
        private DevExpress.XtraGrid.Columns.GridColumn DateAndTime;
        private DevExpress.XtraGrid.Columns.GridColumn EventDescription;
        private ConfigQuantum.Controls.IntervalGroupControl gcInterval;
        private DevExpress.XtraEditors.PanelControl pcGridControl;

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

        #region Methods

        #region private

        private void InitializeComponent()
        {
            this.gcEvents = new ConfigQuantum.Controls.GridControl();
            this.gvEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DateAndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInterval = new ConfigQuantum.Controls.IntervalGroupControl();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcEvents
            // 
            this.gcEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEvents.DrawLastHorizontalLine = true;
            this.gcEvents.DrawLastVerticalLine = false;
            this.gcEvents.Location = new System.Drawing.Point(2, 2);
            this.gcEvents.MainView = this.gvEvents;
            this.gcEvents.Name = "gcEvents";
            this.gcEvents.Size = new System.Drawing.Size(648, 322);
            this.gcEvents.TabIndex = 17;
            this.gcEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEvents});
            // 
            // gvEvents
            // 
            this.gvEvents.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvEvents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DateAndTime,
            this.EventDescription});
            this.gvEvents.GridControl = this.gcEvents;
            this.gvEvents.Name = "gvEvents";
            this.gvEvents.OptionsSelection.MultiSelect = true;
            this.gvEvents.OptionsView.ShowGroupPanel = false;
            this.gvEvents.OptionsView.ShowIndicator = false;
            // 
            // DateAndTime
            // 
            this.DateAndTime.AppearanceCell.Options.UseTextOptions = true;
            this.DateAndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateAndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.DateAndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DateAndTime.Caption = "DateAndTime";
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
            this.DateAndTime.Width = 140;
            // 
            // EventDescription
            // 
            this.EventDescription.AppearanceCell.Options.UseTextOptions = true;
            this.EventDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.EventDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.EventDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.EventDescription.Caption = "EventDescription";
            this.EventDescription.FieldName = "EventDescription";
            this.EventDescription.Name = "EventDescription";
            this.EventDescription.OptionsColumn.AllowEdit = false;
            this.EventDescription.OptionsColumn.AllowFocus = false;
            this.EventDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.EventDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.EventDescription.OptionsColumn.AllowMove = false;
            this.EventDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.EventDescription.OptionsColumn.ReadOnly = true;
            this.EventDescription.OptionsFilter.AllowFilter = false;
            this.EventDescription.Visible = true;
            this.EventDescription.VisibleIndex = 1;
            this.EventDescription.Width = 500;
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
            this.pcGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pcGridControl.Controls.Add(this.gcEvents);
            this.pcGridControl.Location = new System.Drawing.Point(12, 102);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(652, 346);
            this.pcGridControl.TabIndex = 20;
            // 
            // CommonEventsView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcGridControl);
            this.Controls.Add(this.gcInterval);
            this.MinimumSize = new System.Drawing.Size(680, 460);
            this.Name = "CommonEventsView";
            this.Size = new System.Drawing.Size(680, 460);
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
