/*
 * Shows a meter's power-quality deviation readings in a three-column grid: one caption column and
 * positive and negative value columns. InitForm picks the registers to poll from the meter type,
 * then builds four empty table rows and binds them to the grid. The host reads the list returned
 * by GetObjectsForRead; RefreshData then moves the read values into the row cells by their code
 * string. Localize fills the caption cells, so it and RefreshData both need InitForm to have
 * created the rows first.
 */
using System.Linq;
using System.Collections.Generic;
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection;
using Connection.Enums;
using System;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
	public class ElectricityQualityView : MainView
	{
		#region Поля

		/// <summary>
		/// Shared between InitForm, GetObjectsForRead and RefreshData; it stays null until InitForm
		/// has run.
		/// </summary>
		private List<GxDlmsObjectRead> _readObjects;

		#endregion

		#region Ресурсные строки

		private const string RES_STR_DEVIATION_VOLTAGE_PHASE1 = "ElectricityQualityView_DeviationVoltagePhase1";
		private const string RES_STR_DEVIATION_VOLTAGE_PHASE2 = "ElectricityQualityView_DeviationVoltagePhase2";
		private const string RES_STR_DEVIATION_VOLTAGE_PHASE3 = "ElectricityQualityView_DeviationVoltagePhase3";
		private const string RES_STR_DEVIATION_FREQUENCY = "ElectricityQualityView_DeviationFrequency";
		private const string RES_STR_POSITIVE = "ElectricityQualityView_Positive";
		private const string RES_STR_NEGATIVE = "ElectricityQualityView_Negative";

		#endregion

		#region Строки таблицы

		/// <summary>
		/// Indexes into _dt.Rows; these must stay below the four rows added in InitForm.
		/// </summary>
		private const int ROW_DEVIATION_VOLTAGE_PHASE1 = 0;
		private const int ROW_DEVIATION_VOLTAGE_PHASE2 = 1;
		private const int ROW_DEVIATION_VOLTAGE_PHASE3 = 2;
		private const int ROW_DEVIATION_FREQUENCY = 3;

		#endregion

		#region Конструкторы

		public ElectricityQualityView()
		{
			InitializeComponent();
		}

		#endregion

		#region Методы

		protected override void InitForm()
		{
			// Each register's Scaler is looked up by its own code string, so every code listed
			// below must be a key in this dictionary.
			var dict = Device.DictScalers;
			switch (Device.MeterType)
			{
				// Single-phase meters poll only the phase-1 pair and the frequency pair plus the
				// clock, so the phase 2 and 3 rows are never given read values.
				case MeterType.SinglePhase:
					_readObjects = new List<GxDlmsObjectRead>
					{
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.32.128.0.255") { Scaler = dict["1.0.32.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.32.129.0.255") { Scaler = dict["1.0.32.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.14.128.0.255") { Scaler = dict["1.0.14.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.14.129.0.255") { Scaler = dict["1.0.14.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSClock("0.0.1.0.0.255"), 2, 3)
					};
					break;
				case MeterType.PolyPhase:
					_readObjects = new List<GxDlmsObjectRead>
					{
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.32.128.0.255") { Scaler = dict["1.0.32.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.32.129.0.255") { Scaler = dict["1.0.32.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.52.128.0.255") { Scaler = dict["1.0.52.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.52.129.0.255") { Scaler = dict["1.0.52.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.72.128.0.255") { Scaler = dict["1.0.72.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.72.129.0.255") { Scaler = dict["1.0.72.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.14.128.0.255") { Scaler = dict["1.0.14.128.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSRegister("1.0.14.129.0.255") { Scaler = dict["1.0.14.129.0.255"] }, 2, 3),
						new GxDlmsObjectRead(new GXDLMSClock("0.0.1.0.0.255"), 2, 3)
					};
					break;
				// Any other meter type stops form setup here, before the table or grid exist.
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Columns are named by the grid columns' FieldName, which is how the grid matches
			// table data to its columns.
			_dt.Columns.Add(Caption.FieldName);
			_dt.Columns.Add(Positive.FieldName);
			_dt.Columns.Add(Negative.FieldName);
			// Four blank rows, one per ROW_ constant; UpdData and Localize write into them by
			// index and never add rows.
			for (var i = 0; i < 4; i++)
				_dt.Rows.Add();
			gcElectricityQuality.DataSource = _dt;
		}

		public override void RefreshData()
		{
			// Passes on the same objects handed out by GetObjectsForRead, so the values read into
			// them are what UpdData displays.
			UpdData(_readObjects.Select(x => x.GxObject).ToList());
		}

		public override bool ReadValuesOnCreate()
		{
			return true;
		}

		public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
		{
			errorStr = "";
			// Returns the shared list itself rather than a copy, with an empty error string.
			return _readObjects;
		}

		public override bool IsCanSaveToFile()
		{
			return true;
		}

		public override void SaveToFile(string path)
		{
			// The two time controls go in as one inner array, followed by the grid view.
			Utils.ExportViewToExcel(path, new object[] { new TimeGroupControl[] { gcMeterTime, gcLocalTime }, gvElectricityQuality });
		}

		private void UpdData(List<GXDLMSObject> gxObjects)
		{
			// Local time is set on every refresh; meter time changes only when a clock value is
			// found, so otherwise the previous value stays.
			gcLocalTime.DateEdit.DateTime = DateTime.Now;
			DateTime meterTime;
			if (gxObjects.TryFindDateTime(out meterTime))
				gcMeterTime.DateEdit.DateTime = meterTime;

			// Cells are keyed by code string, not by position in _readObjects. For single-phase
			// meters the phase 2 and 3 codes below are absent, so those cells get whatever
			// GetCellString returns for a lookup that found nothing.
			var dictValues = gxObjects.GetDictionaryValues();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE1][Positive.FieldName] = dictValues
				.TryGetValue("1.0.32.128.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE1][Negative.FieldName] = dictValues
				.TryGetValue("1.0.32.129.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE2][Positive.FieldName] = dictValues
				.TryGetValue("1.0.52.128.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE2][Negative.FieldName] = dictValues
				.TryGetValue("1.0.52.129.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE3][Positive.FieldName] = dictValues
				.TryGetValue("1.0.72.128.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE3][Negative.FieldName] = dictValues
				.TryGetValue("1.0.72.129.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_FREQUENCY][Positive.FieldName] = dictValues
				.TryGetValue("1.0.14.128.0.255")
				.GetCellString();
			_dt.Rows[ROW_DEVIATION_FREQUENCY][Negative.FieldName] = dictValues
				.TryGetValue("1.0.14.129.0.255")
				.GetCellString();
		}

		public override void Localize()
		{
			Caption.Caption = Localization.GetLocalizedString("Common_Caption");
			Positive.Caption = Localization.GetLocalizedString(RES_STR_POSITIVE);
			Negative.Caption = Localization.GetLocalizedString(RES_STR_NEGATIVE);
			// Writes only the Caption column, so it does not overwrite values written by UpdData.
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE1][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE1);
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE2][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE2);
			_dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE3][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE3);
			_dt.Rows[ROW_DEVIATION_FREQUENCY][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_FREQUENCY);

			gcMeterTime.Text = Localization.GetLocalizedString("Common_MeterTime");
			gcLocalTime.Text = Localization.GetLocalizedString("Common_LocalTime");
		}

		#endregion

		#region Utils

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gcElectricityQuality = new GridControl();
			this.gvElectricityQuality = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Positive = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Negative = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcMeterTime = new TimeGroupControl();
			this.gcLocalTime = new TimeGroupControl();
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

		private GridControl gcElectricityQuality;
		private DevExpress.XtraGrid.Views.Grid.GridView gvElectricityQuality;
		private DevExpress.XtraGrid.Columns.GridColumn Caption;
		private DevExpress.XtraGrid.Columns.GridColumn Positive;
		private DevExpress.XtraGrid.Columns.GridColumn Negative;
		/// <summary>
		/// Readonly and created with the view; InitForm adds its columns and rows, and the grid is
		/// bound to this instance.
		/// </summary>
		private readonly System.Data.DataTable _dt = new System.Data.DataTable("table1");
		private System.ComponentModel.IContainer components = null;
		private TimeGroupControl gcMeterTime;
		private TimeGroupControl gcLocalTime;
		private DevExpress.XtraEditors.PanelControl pcElectricityQuality;
		#endregion
	}
}
