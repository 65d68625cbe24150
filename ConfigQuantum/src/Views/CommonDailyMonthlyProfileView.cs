/*
 * Reads a DLMS profile-generic object from the meter for a chosen date interval and shows its rows
 * as a grid of energy values. InitForm first lets a subclass set ProfileObis and StatusObis
 * through InitParams, then builds the profile object and the grid's DataTable columns.
 * GetObjectsForRead requests the capture objects (attribute 3) only while none are known, plus the
 * buffer (attribute 2) limited to the interval. RefreshData parses the buffer into time-sorted
 * records, skipping rows with status bit 7, and UpdateTable projects them through the selected
 * tariff and scale. Changing the scale or tariff combo rebuilds captions and rows from the cached
 * records without a new read.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Gurux.DLMS;
using Gurux.DLMS.Objects;

#endregion

namespace ConfigQuantum.Views
{
	public class CommonDailyMonthlyProfileView : MainView
	{
		#region Поля

		/// <summary>
		/// Bound to gcProfile in InitForm; its column names are the grid columns' FieldNames, and
		/// every cell holds a string produced by UpdateTable.
		/// </summary>
		private readonly DataTable _dt = new DataTable("Table1");
		/// <summary>
		/// Created in InitForm from ProfileObis, so InitForm must run before GetObjectsForRead or
		/// RefreshData use it.
		/// </summary>
		private GXDLMSProfileGeneric _profile;
		/// <summary>
		/// Set by a subclass in InitParams; it must be set before InitForm constructs _profile.
		/// </summary>
		protected string ProfileObis;
		/// <summary>
		/// Last parsed buffer, kept so a scale or tariff change can redraw the table without
		/// reading the meter again.
		/// </summary>
		private List<EnergyStruct> _listValues = new List<EnergyStruct>();
		/// <summary>
		/// OBIS code of the status column, looked up in the profile's capture-object map by
		/// GetListValues; set in InitParams.
		/// </summary>
		protected string StatusObis;

		private ConfigQuantum.Controls.GridControl gcProfile;
		private GridView gvProfile;
		private GridColumn DateAndTime;
		private GridColumn Active;
		private GridColumn ActiveForward;
		private GridColumn ActiveReverse;
		private GridColumn Reactive;
		private GridColumn ReactiveForward;
		private GridColumn ReactiveReverse;
		private GroupControl gcSettingsView;
		private IntervalGroupControl gcInterval;
		private ScaleComboBoxEdit cbeScale;
		private TariffComboBoxEdit cbeTariff;
		private PanelControl pcGridControl;
		private IContainer components = null;

		#endregion

		#region Конструктор/деструктор

		/// <summary>
		/// Only builds the controls; the profile object and table columns come later in InitForm.
		/// </summary>
		public CommonDailyMonthlyProfileView()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Структуры

		/// <summary>
		/// One buffer row: its timestamp and six energy quantities, each split into total and four
		/// tariffs.
		/// </summary>
		private struct EnergyStruct
		{
			public DateTime DateTime { get; }
			public TariffStruct ActiveEnergy { get; }
			public TariffStruct ActiveForwardEnergy { get; }
			public TariffStruct ActiveReverseEnergy { get; }
			public TariffStruct ReactiveEnergy { get; }
			public TariffStruct ReactiveForwardEnergy { get; }
			public TariffStruct ReactiveReverseEnergy { get; }

			public EnergyStruct(DateTime dateTime, TariffStruct actEnergy, TariffStruct actForwardEnergy,
				TariffStruct actReverseEnergy, TariffStruct reactEnergy,
				TariffStruct reactForwardEnergy, TariffStruct reactReverseEnergy)
			{
				DateTime = dateTime;
				ActiveEnergy = actEnergy;
				ActiveForwardEnergy = actForwardEnergy;
				ActiveReverseEnergy = actReverseEnergy;
				ReactiveEnergy = reactEnergy;
				ReactiveForwardEnergy = reactForwardEnergy;
				ReactiveReverseEnergy = reactReverseEnergy;
			}
		}

		/// <summary>
		/// Raw values as read from the buffer; scaling is applied only when UpdateTable writes
		/// cells.
		/// </summary>
		private struct TariffStruct
		{
			public float Sum { get; }
			public float Tariff1 { get; }
			public float Tariff2 { get; }
			public float Tariff3 { get; }
			public float Tariff4 { get; }

			public TariffStruct(float sum, float tariff1, float tariff2, float tariff3, float tariff4)
			{
				Sum = sum;
				Tariff1 = tariff1;
				Tariff2 = tariff2;
				Tariff3 = tariff3;
				Tariff4 = tariff4;
			}
		}

		#endregion

		#region Методы

		/// <summary>
		/// Hook called first by InitForm; the base version does nothing, so subclasses use it to
		/// set ProfileObis and StatusObis.
		/// </summary>
		public virtual void InitParams(ObbezoDlmsDevice device)
		{
		}

		protected override void InitForm()
		{
			InitParams(Device);
			_profile = new GXDLMSProfileGeneric(ProfileObis);
			// Columns added by name only are string-typed, which matches the formatted strings
			// UpdateTable stores.
			_dt.Columns.Add(DateAndTime.FieldName);
			_dt.Columns.Add(Active.FieldName);
			_dt.Columns.Add(ActiveForward.FieldName);
			_dt.Columns.Add(ActiveReverse.FieldName);
			_dt.Columns.Add(Reactive.FieldName);
			_dt.Columns.Add(ReactiveForward.FieldName);
			_dt.Columns.Add(ReactiveReverse.FieldName);
			gcProfile.DataSource = _dt;
		}

		public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
		{
			errorStr = "";
			var result = new List<GxDlmsObjectRead>();
			// Capture objects are needed to map OBIS codes to row positions in GetListValues; once
			// the profile already holds them, only the buffer is requested.
			if (_profile.CaptureObjects == null || _profile.CaptureObjects.Count == 0)
			{
				result.Add(new GxDlmsObjectRead(_profile, 3, 3));
			}
			// The buffer is requested by range, from the interval control's begin to its end date.
			result.Add(new GxDlmsObjectRead(_profile, 2, gcInterval.GetBeginDt(), gcInterval.GetEndDt(), 3));
			return result;
		}

		public override bool IsCanSaveToFile()
		{
			return true;
		}

		public override void SaveToFile(string path)
		{
			Utils.ExportViewToExcel(path, gcInterval, gvProfile);
		}

		/// <summary>
		/// Parsing replaces the cached list, then the grid is rebuilt from it.
		/// </summary>
		public override void RefreshData()
		{
			_listValues = GetListValues(_profile, StatusObis);
			UpdateTable();
		}

		/// <summary>
		/// Rebuilds every row from _listValues using the current tariff and scale; for example,
		/// Tariff2 selected, a stored 12500 and a scale value of 0.001 give 12.5 in the cell.
		/// </summary>
		private void UpdateTable()
		{
			_dt.Rows.Clear();
			var scale = cbeScale.ScaleValue;
			foreach (var val in _listValues)
			{
				var row = _dt.NewRow();
				// The timestamp is stored as text here; rows keep the ascending order of
				// _listValues because grid sorting is disabled.
				row[DateAndTime.FieldName] = val.DateTime.ToString("dd.MM.yyyy HH:mm:ss");
				// These stay null if TariffSelect matches no case; null times scale stays null,
				// and that null is what GetCellString receives.
				float? energyVal = null;
				float? energyForwardVal = null;
				float? energyReverseVal = null;
				float? reactEnergyVal = null;
				float? reactEnergyForwardVal = null;
				float? reactEnergyReverseVal = null;
				switch (cbeTariff.TariffSelect)
				{
					case TariffEnum.Sum:
						energyVal = val.ActiveEnergy.Sum;
						energyForwardVal = val.ActiveForwardEnergy.Sum;
						energyReverseVal = val.ActiveReverseEnergy.Sum;
						reactEnergyVal = val.ReactiveEnergy.Sum;
						reactEnergyForwardVal = val.ReactiveForwardEnergy.Sum;
						reactEnergyReverseVal = val.ReactiveReverseEnergy.Sum;
						break;
					case TariffEnum.Tariff1:
						energyVal = val.ActiveEnergy.Tariff1;
						energyForwardVal = val.ActiveForwardEnergy.Tariff1;
						energyReverseVal = val.ActiveReverseEnergy.Tariff1;
						reactEnergyVal = val.ReactiveEnergy.Tariff1;
						reactEnergyForwardVal = val.ReactiveForwardEnergy.Tariff1;
						reactEnergyReverseVal = val.ReactiveReverseEnergy.Tariff1;
						break;
					case TariffEnum.Tariff2:
						energyVal = val.ActiveEnergy.Tariff2;
						energyForwardVal = val.ActiveForwardEnergy.Tariff2;
						energyReverseVal = val.ActiveReverseEnergy.Tariff2;
						reactEnergyVal = val.ReactiveEnergy.Tariff2;
						reactEnergyForwardVal = val.ReactiveForwardEnergy.Tariff2;
						reactEnergyReverseVal = val.ReactiveReverseEnergy.Tariff2;
						break;
					case TariffEnum.Tariff3:
						energyVal = val.ActiveEnergy.Tariff3;
						energyForwardVal = val.ActiveForwardEnergy.Tariff3;
						energyReverseVal = val.ActiveReverseEnergy.Tariff3;
						reactEnergyVal = val.ReactiveEnergy.Tariff3;
						reactEnergyForwardVal = val.ReactiveForwardEnergy.Tariff3;
						reactEnergyReverseVal = val.ReactiveReverseEnergy.Tariff3;
						break;
					case TariffEnum.Tariff4:
						energyVal = val.ActiveEnergy.Tariff4;
						energyForwardVal = val.ActiveForwardEnergy.Tariff4;
						energyReverseVal = val.ActiveReverseEnergy.Tariff4;
						reactEnergyVal = val.ReactiveEnergy.Tariff4;
						reactEnergyForwardVal = val.ReactiveForwardEnergy.Tariff4;
						reactEnergyReverseVal = val.ReactiveReverseEnergy.Tariff4;
						break;
				}
				row[Active.FieldName] = ParameterHelper.GetCellString(energyVal*scale);
				row[ActiveForward.FieldName] = ParameterHelper.GetCellString(energyForwardVal*scale);
				row[ActiveReverse.FieldName] = ParameterHelper.GetCellString(energyReverseVal*scale);
				row[Reactive.FieldName] = ParameterHelper.GetCellString(reactEnergyVal*scale);
				row[ReactiveForward.FieldName] = ParameterHelper.GetCellString(reactEnergyForwardVal*scale);
				row[ReactiveReverse.FieldName] = ParameterHelper.GetCellString(reactEnergyReverseVal *scale);
				_dt.Rows.Add(row);
			}
		}

		/// <summary>
		/// Builds records from each buffer row by looking up column positions by OBIS code, so
		/// every row must carry the clock, all 30 energy codes below and statusObis; the result is
		/// sorted by time.
		/// </summary>
		private static List<EnergyStruct> GetListValues(GXDLMSProfileGeneric profile, string statusObis)
		{
			var listValues = new List<EnergyStruct>();
			var dictCapObjects = profile.DictCaptureObjects;
			foreach (object[] row in profile.Buffer)
			{
				// Бит флага 7 "Метка времени, установленная в итоговый момент интегрирования" 
				var statusEnergy = Convert.ToUInt32(row[dictCapObjects[statusObis]]);
				// Mask 128 is bit 7: a status of 0x81 is skipped, 0x01 is kept.
				if ((statusEnergy & 128) != 0)
				{
					continue;
				}
				// Clock goes to DateTime; 15.8 fills ActiveEnergy, 1.8 ActiveForwardEnergy, 2.8
				// ActiveReverseEnergy, 16.8 ReactiveEnergy, 3.8 ReactiveForwardEnergy and 4.8
				// ReactiveReverseEnergy, and within each the fifth group 0 to 4 fills Sum, then
				// Tariff1 to Tariff4.
				var energy = new EnergyStruct((DateTime)(GXDateTime)row[dictCapObjects["0.0.1.0.0.255"]],
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.15.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.15.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.15.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.15.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.15.8.4.255"]])),
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.1.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.1.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.1.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.1.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.1.8.4.255"]])),
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.2.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.2.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.2.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.2.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.2.8.4.255"]])),
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.16.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.16.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.16.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.16.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.16.8.4.255"]])),
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.3.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.3.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.3.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.3.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.3.8.4.255"]])),
				                              new TariffStruct(Convert.ToSingle(row[dictCapObjects["1.0.4.8.0.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.4.8.1.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.4.8.2.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.4.8.3.255"]]),
				                                               Convert.ToSingle(row[dictCapObjects["1.0.4.8.4.255"]])));
				// Records are collected in buffer order; the time sort below fixes the order the
				// grid shows.
				listValues.Add(energy);
			}
			// Сортировка по возрастанию времени
			return listValues.OrderBy(x => x.DateTime).ToList();
		}

		/// <summary>
		/// The combos are refilled before LocalizeColumns, which reads their localized scale and
		/// tariff text for the captions.
		/// </summary>
		public override void Localize()
		{
			gcInterval.Localize();
			cbeScale.FillAndLocalize();
			cbeTariff.FillAndLocalize();
			LocalizeColumns();
			gcSettingsView.Text = Localization.GetLocalizedString("Common_SettingsView");
		}

		/// <summary>
		/// Each caption is quantity name, a comma, scale text, unit and the tariff in brackets;
		/// active columns use the watt-hour unit, reactive ones the var-hour unit.
		/// </summary>
		private void LocalizeColumns()
		{
			var localizedScale = cbeScale.LocalizedScale;
			DateAndTime.Caption = Localization.GetLocalizedString("Common_DateAndTime");
			var localizedTariff = cbeTariff.LocalizedTariff;
			Active.Caption = Localization.GetLocalizedString("Common_ActiveEnergy") + ", " + localizedScale +
			                 Localization.GetLocalizedString("Common_WattHour") + " (" + localizedTariff + ")";
			ActiveForward.Caption = Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", " + localizedScale +
			                        Localization.GetLocalizedString("Common_WattHour") + " (" + localizedTariff + ")";
			ActiveReverse.Caption = Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", " + localizedScale +
			                        Localization.GetLocalizedString("Common_WattHour") + " (" + localizedTariff + ")";
			Reactive.Caption = Localization.GetLocalizedString("Common_ReactiveEnergy") + ", " + localizedScale +
			                   Localization.GetLocalizedString("Common_VarHour") + " (" + localizedTariff + ")";
			ReactiveForward.Caption = Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", " + localizedScale +
			                          Localization.GetLocalizedString("Common_VarHour") + " (" + localizedTariff + ")";
			ReactiveReverse.Caption = Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", " + localizedScale +
			                          Localization.GetLocalizedString("Common_VarHour") + " (" + localizedTariff + ")";
		}

		#endregion

		#region Обработчики событий

		/// <summary>
		/// Captions are redone first because they embed the scale, then rows are recomputed from
		/// the cached list without a meter read.
		/// </summary>
		private void cbeScale_SelectedIndexChanged(object sender, EventArgs e)
		{
			LocalizeColumns();
			UpdateTable();
		}

		/// <summary>
		/// Same as the scale handler: tariff text is in the captions and the tariff picks which
		/// stored values fill the cells.
		/// </summary>
		private void cbeTariff_SelectedIndexChanged(object sender, EventArgs e)
		{
			LocalizeColumns();
			UpdateTable();
		}

		#endregion

		#region Разметка

		/// <summary>
		/// Lays out the interval, settings and grid panels and subscribes both combo handlers; all
		/// grid columns are read-only with sorting, grouping and filtering off.
		/// </summary>
		private void InitializeComponent()
		{
			gcProfile = new ConfigQuantum.Controls.GridControl();
			gvProfile = new GridView();
			DateAndTime = new GridColumn();
			Active = new GridColumn();
			ActiveForward = new GridColumn();
			ActiveReverse = new GridColumn();
			Reactive = new GridColumn();
			ReactiveForward = new GridColumn();
			ReactiveReverse = new GridColumn();
			gcSettingsView = new GroupControl();
			cbeScale = new ScaleComboBoxEdit();
			cbeTariff = new TariffComboBoxEdit();
			gcInterval = new IntervalGroupControl();
			pcGridControl = new PanelControl();
			((ISupportInitialize)gcProfile).BeginInit();
			((ISupportInitialize)gvProfile).BeginInit();
			((ISupportInitialize)gcSettingsView).BeginInit();
			gcSettingsView.SuspendLayout();
			((ISupportInitialize)cbeScale.Properties).BeginInit();
			((ISupportInitialize)cbeTariff.Properties).BeginInit();
			((ISupportInitialize)pcGridControl).BeginInit();
			pcGridControl.SuspendLayout();
			SuspendLayout();
			// 
			// gcProfile
			// 
			gcProfile.Dock = DockStyle.Fill;
			gcProfile.DrawLastHorizontalLine = true;
			gcProfile.DrawLastVerticalLine = false;
			gcProfile.Location = new Point(2, 2);
			gcProfile.MainView = gvProfile;
			gcProfile.Name = "gcProfile";
			gcProfile.Size = new Size(846, 339);
			gcProfile.TabIndex = 17;
			gcProfile.ViewCollection.AddRange(new BaseView[] {gvProfile});
			// 
			// gvProfile
			// 
			gvProfile.BorderStyle = BorderStyles.NoBorder;
			gvProfile.Columns.AddRange(new[]
			{
				DateAndTime, Active, ActiveForward, ActiveReverse, Reactive, ReactiveForward, ReactiveReverse
			});
			gvProfile.GridControl = gcProfile;
			gvProfile.Name = "gvProfile";
			gvProfile.OptionsSelection.MultiSelect = true;
			gvProfile.OptionsView.ShowGroupPanel = false;
			gvProfile.OptionsView.ShowIndicator = false;
			// 
			// DateAndTime
			// 
			DateAndTime.AppearanceCell.Options.UseTextOptions = true;
			DateAndTime.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			DateAndTime.AppearanceHeader.Options.UseTextOptions = true;
			DateAndTime.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DateAndTime.Caption = "DateAndTime";
			DateAndTime.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
			DateAndTime.DisplayFormat.FormatType = FormatType.Custom;
			DateAndTime.FieldName = "DateAndTime";
			DateAndTime.Name = "DateAndTime";
			DateAndTime.OptionsColumn.AllowEdit = false;
			DateAndTime.OptionsColumn.AllowFocus = false;
			DateAndTime.OptionsColumn.AllowGroup = DefaultBoolean.False;
			DateAndTime.OptionsColumn.AllowMerge = DefaultBoolean.False;
			DateAndTime.OptionsColumn.AllowMove = false;
			DateAndTime.OptionsColumn.AllowSort = DefaultBoolean.False;
			DateAndTime.OptionsColumn.ReadOnly = true;
			DateAndTime.OptionsFilter.AllowFilter = false;
			DateAndTime.Visible = true;
			DateAndTime.VisibleIndex = 0;
			DateAndTime.Width = 140;
			// 
			// Active
			// 
			Active.AppearanceCell.Options.UseTextOptions = true;
			Active.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			Active.AppearanceHeader.Options.UseTextOptions = true;
			Active.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			Active.Caption = "Active";
			Active.FieldName = "Active";
			Active.Name = "Active";
			Active.OptionsColumn.AllowEdit = false;
			Active.OptionsColumn.AllowFocus = false;
			Active.OptionsColumn.AllowGroup = DefaultBoolean.False;
			Active.OptionsColumn.AllowMerge = DefaultBoolean.False;
			Active.OptionsColumn.AllowMove = false;
			Active.OptionsColumn.AllowSort = DefaultBoolean.False;
			Active.OptionsColumn.ReadOnly = true;
			Active.OptionsFilter.AllowFilter = false;
			Active.Visible = true;
			Active.VisibleIndex = 1;
			Active.Width = 130;
			// 
			// ActiveForward
			// 
			ActiveForward.AppearanceCell.Options.UseTextOptions = true;
			ActiveForward.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ActiveForward.AppearanceHeader.Options.UseTextOptions = true;
			ActiveForward.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ActiveForward.Caption = "ActiveForward";
			ActiveForward.FieldName = "ActiveForward";
			ActiveForward.Name = "ActiveForward";
			ActiveForward.OptionsColumn.AllowEdit = false;
			ActiveForward.OptionsColumn.AllowFocus = false;
			ActiveForward.OptionsColumn.AllowGroup = DefaultBoolean.False;
			ActiveForward.OptionsColumn.AllowMerge = DefaultBoolean.False;
			ActiveForward.OptionsColumn.AllowMove = false;
			ActiveForward.OptionsColumn.AllowSort = DefaultBoolean.False;
			ActiveForward.OptionsColumn.ReadOnly = true;
			ActiveForward.OptionsFilter.AllowFilter = false;
			ActiveForward.Visible = true;
			ActiveForward.VisibleIndex = 2;
			ActiveForward.Width = 130;
			// 
			// ActiveReverse
			// 
			ActiveReverse.AppearanceCell.Options.UseTextOptions = true;
			ActiveReverse.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ActiveReverse.AppearanceHeader.Options.UseTextOptions = true;
			ActiveReverse.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ActiveReverse.Caption = "ActiveReverse";
			ActiveReverse.FieldName = "ActiveReverse";
			ActiveReverse.Name = "ActiveReverse";
			ActiveReverse.OptionsColumn.AllowEdit = false;
			ActiveReverse.OptionsColumn.AllowFocus = false;
			ActiveReverse.OptionsColumn.AllowGroup = DefaultBoolean.False;
			ActiveReverse.OptionsColumn.AllowMerge = DefaultBoolean.False;
			ActiveReverse.OptionsColumn.AllowMove = false;
			ActiveReverse.OptionsColumn.AllowSort = DefaultBoolean.False;
			ActiveReverse.OptionsColumn.ReadOnly = true;
			ActiveReverse.OptionsFilter.AllowFilter = false;
			ActiveReverse.Visible = true;
			ActiveReverse.VisibleIndex = 3;
			ActiveReverse.Width = 130;
			// 
			// Reactive
			// 
			Reactive.AppearanceCell.Options.UseTextOptions = true;
			Reactive.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			Reactive.AppearanceHeader.Options.UseTextOptions = true;
			Reactive.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			Reactive.Caption = "Reactive";
			Reactive.FieldName = "Reactive";
			Reactive.Name = "Reactive";
			Reactive.OptionsColumn.AllowEdit = false;
			Reactive.OptionsColumn.AllowFocus = false;
			Reactive.OptionsColumn.AllowGroup = DefaultBoolean.False;
			Reactive.OptionsColumn.AllowMerge = DefaultBoolean.False;
			Reactive.OptionsColumn.AllowMove = false;
			Reactive.OptionsColumn.AllowSort = DefaultBoolean.False;
			Reactive.OptionsColumn.ReadOnly = true;
			Reactive.OptionsFilter.AllowFilter = false;
			Reactive.Visible = true;
			Reactive.VisibleIndex = 4;
			Reactive.Width = 130;
			// 
			// ReactiveForward
			// 
			ReactiveForward.AppearanceCell.Options.UseTextOptions = true;
			ReactiveForward.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ReactiveForward.AppearanceHeader.Options.UseTextOptions = true;
			ReactiveForward.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ReactiveForward.Caption = "ReactiveForward";
			ReactiveForward.FieldName = "ReactiveForward";
			ReactiveForward.Name = "ReactiveForward";
			ReactiveForward.OptionsColumn.AllowEdit = false;
			ReactiveForward.OptionsColumn.AllowFocus = false;
			ReactiveForward.OptionsColumn.AllowGroup = DefaultBoolean.False;
			ReactiveForward.OptionsColumn.AllowMerge = DefaultBoolean.False;
			ReactiveForward.OptionsColumn.AllowMove = false;
			ReactiveForward.OptionsColumn.AllowSort = DefaultBoolean.False;
			ReactiveForward.OptionsColumn.ReadOnly = true;
			ReactiveForward.OptionsFilter.AllowFilter = false;
			ReactiveForward.Visible = true;
			ReactiveForward.VisibleIndex = 5;
			ReactiveForward.Width = 130;
			// 
			// ReactiveReverse
			// 
			ReactiveReverse.AppearanceCell.Options.UseTextOptions = true;
			ReactiveReverse.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ReactiveReverse.AppearanceHeader.Options.UseTextOptions = true;
			ReactiveReverse.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ReactiveReverse.Caption = "ReactiveReverse";
			ReactiveReverse.FieldName = "ReactiveReverse";
			ReactiveReverse.Name = "ReactiveReverse";
			ReactiveReverse.OptionsColumn.AllowEdit = false;
			ReactiveReverse.OptionsColumn.AllowFocus = false;
			ReactiveReverse.OptionsColumn.AllowGroup = DefaultBoolean.False;
			ReactiveReverse.OptionsColumn.AllowMerge = DefaultBoolean.False;
			ReactiveReverse.OptionsColumn.AllowMove = false;
			ReactiveReverse.OptionsColumn.AllowSort = DefaultBoolean.False;
			ReactiveReverse.OptionsColumn.ReadOnly = true;
			ReactiveReverse.OptionsFilter.AllowFilter = false;
			ReactiveReverse.Visible = true;
			ReactiveReverse.VisibleIndex = 6;
			ReactiveReverse.Width = 130;
			// 
			// gcSettingsView
			// 
			gcSettingsView.AppearanceCaption.Options.UseTextOptions = true;
			gcSettingsView.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
			gcSettingsView.Controls.Add(cbeScale);
			gcSettingsView.Controls.Add(cbeTariff);
			gcSettingsView.Location = new Point(372, 10);
			gcSettingsView.Name = "gcSettingsView";
			gcSettingsView.Size = new Size(292, 86);
			gcSettingsView.TabIndex = 17;
			gcSettingsView.Text = "View's settings";
			// 
			// cbeScale
			// 
			cbeScale.EditValue = "";
			cbeScale.Location = new Point(11, 28);
			cbeScale.Name = "cbeScale";
			cbeScale.Properties.AppearanceDisabled.BackColor = Color.White;
			cbeScale.Properties.AppearanceDisabled.Options.UseBackColor = true;
			cbeScale.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
			cbeScale.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			cbeScale.Size = new Size(270, 20);
			cbeScale.TabIndex = 1;
			cbeScale.SelectedIndexChanged += cbeScale_SelectedIndexChanged;
			// 
			// cbeTariff
			// 
			cbeTariff.EditValue = "";
			cbeTariff.Location = new Point(11, 54);
			cbeTariff.Name = "cbeTariff";
			cbeTariff.Properties.AppearanceDisabled.BackColor = Color.White;
			cbeTariff.Properties.AppearanceDisabled.Options.UseBackColor = true;
			cbeTariff.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
			cbeTariff.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			cbeTariff.Size = new Size(270, 20);
			cbeTariff.TabIndex = 1;
			cbeTariff.SelectedIndexChanged += cbeTariff_SelectedIndexChanged;
			// 
			// gcInterval
			// 
			gcInterval.Location = new Point(12, 10);
			gcInterval.Name = "gcInterval";
			gcInterval.Size = new Size(354, 86);
			gcInterval.TabIndex = 19;
			// 
			// pcGridControl
			// 
			pcGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			pcGridControl.Controls.Add(gcProfile);
			pcGridControl.Location = new Point(12, 102);
			pcGridControl.Name = "pcGridControl";
			pcGridControl.Size = new Size(850, 343);
			pcGridControl.TabIndex = 20;
			// 
			// CommonDailyMonthlyProfileView
			// 
			Appearance.BackColor = SystemColors.Control;
			Appearance.Options.UseBackColor = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			Controls.Add(pcGridControl);
			Controls.Add(gcInterval);
			Controls.Add(gcSettingsView);
			MinimumSize = new Size(875, 460);
			Name = "CommonDailyMonthlyProfileView";
			Size = new Size(875, 462);
			((ISupportInitialize)gcProfile).EndInit();
			((ISupportInitialize)gvProfile).EndInit();
			((ISupportInitialize)gcSettingsView).EndInit();
			gcSettingsView.ResumeLayout(false);
			((ISupportInitialize)cbeScale.Properties).EndInit();
			((ISupportInitialize)cbeTariff.Properties).EndInit();
			((ISupportInitialize)pcGridControl).EndInit();
			pcGridControl.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
