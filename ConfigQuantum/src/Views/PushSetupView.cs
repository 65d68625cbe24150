/*
 * Shows and edits four push setup objects of a meter, one per channel (RS485, IR port, Interface1,
 * Interface2). Each channel has a checkbox column in an event grid and a settings group of its
 * own. InitForm creates the objects and builds one grid row per event name, choosing the events by
 * firmware, relay and meter type, then hides the channel the meter model lacks. GetObjectsForRead
 * requests attributes 2, 5, 6 and 7 of each shown channel, and RefreshData copies those values
 * into the groups and ticks a row when the channel's push list holds the row's name.
 * GetObjectsForWrite turns the edits back into object values and a list of attribute writes, and
 * Localize fills each row's event text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using Connection;
using Connection.Enums;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
	/// <summary>
	/// Channel state lives in three places that must stay in step, always in the order 485, Ir,
	/// Interface1, Interface2: the four GXDLMSPushSetup fields, the four bool columns of _dt, and
	/// the four settings group controls.
	/// </summary>
	public class PushSetupView : MainView
	{
		/// <summary>
		/// Each object holds the values from the last read. After GetObjectsForWrite it holds the
		/// edited values, because that method sets properties on these same objects before listing
		/// them for writing.
		/// </summary>
		private GXDLMSPushSetup _pushSetup485;
		private GXDLMSPushSetup _pushSetupIr;
		private GXDLMSPushSetup _pushSetupInterface1;
		private GXDLMSPushSetup _pushSetupInterface2;

		/// <summary>
		/// Resource keys for the four group captions, assigned in InitForm before the switch that
		/// may hide a group.
		/// </summary>
		private const string RES_STR_SETTINGS_485 = "PushSetupView_Settings485";
		private const string RES_STR_SETTINGS_IR = "PushSetupView_SettingsIr";
		private const string RES_STR_SETTINGS_INTERFACE1 = "PushSetupView_SettingsInterface1";
		private const string RES_STR_SETTINGS_INTERFACE2 = "PushSetupView_SettingsInterface2";

		/// <summary>
		/// Values are functions rather than strings so that each call to Localize looks up the text
		/// in the current language. Most events come as start/end pairs: up to 23 the start has the
		/// even index (4 gives overload start, 5 gives overload end), and from 27 on the start has
		/// the odd index (27 and 28). Indices 39 and 40 have no start/end suffix. Indices 41 to 43
		/// put the phase letters A, B and C into the same format string.
		/// </summary>
		private static readonly Dictionary<string, Func<string>> EventsLocalizationDict =
			new Dictionary<string, Func<string>>
			{
				{"0.1.96.11.0.255", () => Localization.GetLocalizedString("PushSetupView_EvntPwrDown") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.1.255", () => Localization.GetLocalizedString("PushSetupView_EvntPwrDown") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.2.255", () => Localization.GetLocalizedString("PushSetupView_EvntRevert") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.3.255", () => Localization.GetLocalizedString("PushSetupView_EvntRevert") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.4.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverload") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.5.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverload") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.6.255", () => Localization.GetLocalizedString("PushSetupView_EvntRvertStl") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.7.255", () => Localization.GetLocalizedString("PushSetupView_EvntRvertStl") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.8.255", () => Localization.GetLocalizedString("PushSetupView_EvntNGndStl") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.9.255", () => Localization.GetLocalizedString("PushSetupView_EvntNGndStl") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.10.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverVoltage") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.11.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverVoltage") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.12.255", () => Localization.GetLocalizedString("PushSetupView_EvntUnderVoltage") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.13.255", () => Localization.GetLocalizedString("PushSetupView_EvntUnderVoltage") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.14.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverFrequency") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.15.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverFrequency") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.16.255", () => Localization.GetLocalizedString("PushSetupView_EvntUnderFrequency") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.17.255", () => Localization.GetLocalizedString("PushSetupView_EvntUnderFrequency") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.18.255", () => Localization.GetLocalizedString("PushSetupView_EvntMagDisturb") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.19.255", () => Localization.GetLocalizedString("PushSetupView_EvntMagDisturb") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.20.255", () => Localization.GetLocalizedString("PushSetupView_EvntOpenCase") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.21.255", () => Localization.GetLocalizedString("PushSetupView_EvntOpenCase") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.22.255", () => Localization.GetLocalizedString("PushSetupView_EvntOpenCover") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.23.255", () => Localization.GetLocalizedString("PushSetupView_EvntOpenCover") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.27.255", () => Localization.GetLocalizedString("PushSetupView_EvntLoadWhenRelayOff") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.28.255", () => Localization.GetLocalizedString("PushSetupView_EvntLoadWhenRelayOff") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.29.255", () => Localization.GetLocalizedString("PushSetupView_EvntPhaseRotation") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.30.255", () => Localization.GetLocalizedString("PushSetupView_EvntPhaseRotation") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.31.255", () => Localization.GetLocalizedString("PushSetupView_EvntChangeSettings") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.32.255", () => Localization.GetLocalizedString("PushSetupView_EvntChangeSettings") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.33.255", () => Localization.GetLocalizedString("PushSetupView_EvntCurrUnbalanceLn") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.34.255", () => Localization.GetLocalizedString("PushSetupView_EvntCurrUnbalanceLn") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.35.255", () => Localization.GetLocalizedString("PushSetupView_EvntInsideTemp") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.36.255", () => Localization.GetLocalizedString("PushSetupView_EvntInsideTemp") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.37.255", () => Localization.GetLocalizedString("PushSetupView_EvntCeEventsJournal") + " - " + Localization.GetLocalizedString("PushSetupView_Start")},
				{"0.1.96.11.38.255", () => Localization.GetLocalizedString("PushSetupView_EvntCeEventsJournal") + " - " + Localization.GetLocalizedString("PushSetupView_End")},
				{"0.1.96.11.39.255", () => Localization.GetLocalizedString("PushSetupView_EvntOverTangent")},
				{"0.1.96.11.40.255", () => Localization.GetLocalizedString("PushSetupView_EvntLowBattery")},
				{"0.1.96.11.41.255", () => string.Format(Localization.GetLocalizedString("PushSetupView_EvntCurrentNoVoltage"), "A")},
				{"0.1.96.11.42.255", () => string.Format(Localization.GetLocalizedString("PushSetupView_EvntCurrentNoVoltage"), "B")},
				{"0.1.96.11.43.255", () => string.Format(Localization.GetLocalizedString("PushSetupView_EvntCurrentNoVoltage"), "C")}
			};

		/// <summary>
		/// Keys for the column captions and tooltips that Localize sets; RS485 gets a caption but
		/// no tooltip.
		/// </summary>
		private const string RES_STR_EVENT = "PushSetupView_Event";
		private const string RES_STR_RS485 = "PushSetupView_RS485";
		private const string RES_STR_IR_PORT = "PushSetupView_IrPort";
		private const string RES_STR_INTERFACE1 = "PushSetupView_Interface1";
		private const string RES_STR_INTERFACE2 = "PushSetupView_Interface2";
		private const string RES_STR_IR_PORT_TOOLTIP = "PushSetupView_IrPort_ToolTip";
		private const string RES_STR_INTERFACE1_TOOLTIP = "PushSetupView_Interface1ToolTip";
		private const string RES_STR_INTERFACE2_TOOLTIP = "PushSetupView_Interface2ToolTip";

		private const string RES_STR_EVNT_PWR_DOWN = "PushSetupView_EvntPwrDown";
		private const string RES_STR_EVNT_REVERT = "PushSetupView_EvntRevert";
		private const string RES_STR_EVNT_OVERLOAD = "PushSetupView_EvntOverload";
		private const string RES_STR_EVNT_REVERT_STL = "PushSetupView_EvntRvertStl";
		private const string RES_STR_EVNT_N_GND_STL = "PushSetupView_EvntNGndStl";
		private const string RES_STR_EVNT_MAG_DISTURB = "PushSetupView_EvntMagDisturb";
		private const string RES_STR_EVNT_OVER_VOLTAGE = "PushSetupView_EvntOverVoltage";
		private const string RES_STR_EVNT_UNDER_VOLTAGE = "PushSetupView_EvntUnderVoltage";
		private const string RES_STR_EVNT_OVER_FREQUENCY = "PushSetupView_EvntOverFrequency";
		private const string RES_STR_EVNT_UNDER_FREQUENCY = "PushSetupView_EvntUnderFrequency";
		private const string RES_STR_EVNT_OPEN_COVER = "PushSetupView_EvntOpenCover";
		private const string RES_STR_EVNT_OPEN_CASE = "PushSetupView_EvntOpenCase";
		private const string RES_STR_EVNT_CE_EVENTS_JOURNAL = "PushSetupView_EvntCeEventsJournal";
		private const string RES_STR_EVNT_CHANGE_SETTINGS = "PushSetupView_EvntChangeSettings";
		private const string RES_STR_EVNT_CURRENT_NO_VOLTAGE = "PushSetupView_EvntCurrentNoVoltage";
		private const string RES_STR_EVNT_CURR_UNBALANCE_LN = "PushSetupView_EvntCurrUnbalanceLn";
		private const string RES_STR_EVNT_INSIDE_TEMP = "PushSetupView_EvntInsideTemp";
		private const string RES_STR_EVNT_LOAD_WHEN_RELAY_OFF = "PushSetupView_EvntLoadWhenRelayOff";
		private const string RES_STR_EVNT_LOW_BATTERY = "PushSetupView_EvntLowBattery";
		private const string RES_STR_EVNT_OVER_TANGENT = "PushSetupView_EvntOverTangent";
		private const string RES_STR_EVNT_PHASE_ROTATION = "PushSetupView_EvntPhaseRotation";
		private const string RES_STR_START = "PushSetupView_Start";
		private const string RES_STR_END = "PushSetupView_End";

		/// <summary>
		/// Serves as the width of each channel column and as the amount by which the panel and view
		/// shrink when one channel column is hidden. InitForm also adds it to the event height when
		/// it works out the minimum height.
		/// </summary>
		private const int COLUMN_WIDTH = 50;

		/// <summary>
		/// One row per event, keyed on the Obis column. It is the grid's data source and the only
		/// store of checkbox state between reads and writes.
		/// </summary>
		private readonly DataTable _dt = new DataTable("Table1");

		/// <summary>
		/// Select-all toggles for the header click handler, one per channel. They start false and
		/// are never synced from the cells, so the first header click on a column always ticks
		/// every row.
		/// </summary>
		private bool _selectAllRs485;
		private bool _selectAllIr;
		private bool _selectAllInterface1;
		private bool _selectAllInterface2;

		private GridControl gcPushSetup;
		private GridView gvPushSetup;
		private GridColumn Event;
		private GridColumn RS485;
		private GridColumn Ir;
		private GridColumn Interface1;
		private GridColumn Interface2;
		private GridColumn Obis;
		private DevExpress.XtraEditors.PanelControl pcGridControl;
		private RepositoryItemCheckEdit riCheckEdit;
		private PushSetupGroupControl settings485;
		private PushSetupGroupControl settingsIr;
		private PushSetupGroupControl settingsInterface1;
		private PushSetupGroupControl settingsInterface2;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. The push objects and grid rows are set up later by InitForm.
		/// </summary>
		public PushSetupView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Relies on InitializeComponent having already set each grid column's FieldName, because
		/// those names become the DataTable column names and are used to index rows throughout the
		/// class.
		/// </summary>
		protected override void InitForm()
		{
			// The four logical names differ only in their second field (0, 1, 2, 3), which is what
			// ties each object to its channel.
			_pushSetup485 = new GXDLMSPushSetup("0.0.25.9.0.255");
			_pushSetupIr = new GXDLMSPushSetup("0.1.25.9.0.255");
			_pushSetupInterface1 = new GXDLMSPushSetup("0.2.25.9.0.255");
			_pushSetupInterface2 = new GXDLMSPushSetup("0.3.25.9.0.255");

			// Columns added without a type are string columns, which the (string) casts elsewhere
			// expect. The channel columns are typed bool so that the shared check editor binds to
			// them and the (bool) casts in RefreshData and GetObjectsForWrite succeed.
			_dt.Columns.Add(Obis.FieldName);
			_dt.Columns.Add(Event.FieldName);
			_dt.Columns.Add(RS485.FieldName, typeof(bool));
			_dt.Columns.Add(Ir.FieldName, typeof(bool));
			_dt.Columns.Add(Interface1.FieldName, typeof(bool));
			_dt.Columns.Add(Interface2.FieldName, typeof(bool));

			// Rows.Find in GetObjectsForWrite needs this primary key, and DataTable throws on Find
			// without one. The key also makes a duplicate event name fail at Rows.Add.
			_dt.PrimaryKey = new[] { _dt.Columns[Obis.FieldName] };

			// The list order becomes the grid row order, because the grid has sorting turned off
			// on every column.
			var eventsList = GetEventsList(Device);

			foreach (var obis in eventsList)
			{
				var row = _dt.NewRow();
				row[Obis.FieldName] = obis;
				// Event text stays empty until Localize runs, which fills it from
				// EventsLocalizationDict.
				row[Event.FieldName] = "";
				row[RS485.FieldName] = false;
				row[Ir.FieldName] = false;
				row[Interface1.FieldName] = false;
				row[Interface2.FieldName] = false;
				_dt.Rows.Add(row);
			}

			// Each event row adds 19 px. With the 24 base events this is 456 px, and 50 + 456 =
			// 506 raises the 440 minimum height. With the longest list (39 events for PolyPhase) it is
			// 741 px, giving a minimum height of 791.
			var additionalEventHeight = eventsList.Count * 19;
			// The grid is docked to fill this panel, so the extra panel height is what makes room
			// for the rows.
			pcGridControl.Size = new Size(pcGridControl.Size.Width, pcGridControl.Size.Height + additionalEventHeight);
			var additionalHeight = COLUMN_WIDTH + additionalEventHeight;
			if (additionalHeight > MinimumSize.Height)
				MinimumSize = new Size(MinimumSize.Width, additionalHeight);

			// The source is bound only after every row exists, so the grid first shows the
			// complete list.
			gcPushSetup.DataSource = _dt;

			settings485.ClearFields();
			settingsIr.ClearFields();
			settingsInterface1.ClearFields();
			settingsInterface2.ClearFields();

			settings485.LocalizableGroupCaption = RES_STR_SETTINGS_485;
			settingsIr.LocalizableGroupCaption = RES_STR_SETTINGS_IR;
			settingsInterface1.LocalizableGroupCaption = RES_STR_SETTINGS_INTERFACE1;
			settingsInterface2.LocalizableGroupCaption = RES_STR_SETTINGS_INTERFACE2;

			// W2 models lose the RS485 channel and D models lose Interface1; any other model keeps
			// all four. The 106 px shift is the spacing of the group controls (Y 12, 118, 224,
			// 330), so each control below a hidden one moves up one slot. For example, settingsIr
			// moves from 118 to 12 once settings485 is hidden.
			switch (Device.MeterModel)
			{
				case MeterModel.ST10009W2:
				case MeterModel.ST200012W2:
					settings485.Visible = false;
					settingsIr.Location = new Point(settingsIr.Location.X, settingsIr.Location.Y - 106);
					settingsInterface1.Location = new Point(settingsInterface1.Location.X, settingsInterface1.Location.Y - 106);
					settingsInterface2.Location = new Point(settingsInterface2.Location.X, settingsInterface2.Location.Y - 106);

					RS485.Visible = false;
					// With the designer sizes this takes the panel from 624 to 574 wide and the
					// view from 940 to 890. The view height stays at its current value.
					pcGridControl.Width = pcGridControl.Width - COLUMN_WIDTH;
					MinimumSize = new Size(Size.Width - COLUMN_WIDTH, Size.Height);
					Size = MinimumSize;
					break;
				case MeterModel.ST301D:
				case MeterModel.ST10009D:
				case MeterModel.ST200012D:
					settingsInterface1.Visible = false;
					// Only Interface2 lies below Interface1, so it alone moves up, from 330 to
					// 224.
					settingsInterface2.Location = new Point(settingsInterface2.Location.X, settingsInterface2.Location.Y - 106);

					Interface1.Visible = false;
					pcGridControl.Width = pcGridControl.Width - COLUMN_WIDTH;
					MinimumSize = new Size(Size.Width - COLUMN_WIDTH, Size.Height);
					Size = MinimumSize;
					break;
			}

			// Without High authentication every group becomes read-only and no checkbox column can
			// be focused or edited. The header click handler checks the same authentication level
			// on its own.
			if (!IsWritable())
			{
				settings485.ReadOnly = settingsIr.ReadOnly = settingsInterface1.ReadOnly = settingsInterface2.ReadOnly = true;
				RS485.OptionsColumn.AllowEdit = RS485.OptionsColumn.AllowFocus = Ir.OptionsColumn.AllowEdit = Ir.OptionsColumn.AllowFocus = Interface1.OptionsColumn.AllowEdit = Interface1.OptionsColumn.AllowFocus = Interface2.OptionsColumn.AllowEdit = Interface2.OptionsColumn.AllowFocus = false;
				RS485.OptionsColumn.ReadOnly = Ir.OptionsColumn.ReadOnly = Interface1.OptionsColumn.ReadOnly = Interface2.OptionsColumn.ReadOnly = true;
			}
		}

		public override void RefreshData()
		{
			// The settings groups take the values exactly as they sit on the push setup objects.
			// Channels that GetObjectsForRead skipped keep the defaults from construction.
			settings485.RefreshData(_pushSetup485.RandomisationStartInterval, _pushSetup485.NumberOfRetries, _pushSetup485.RepetitionDelay);
			settingsIr.RefreshData(_pushSetupIr.RandomisationStartInterval, _pushSetupIr.NumberOfRetries, _pushSetupIr.RepetitionDelay);
			settingsInterface1.RefreshData(_pushSetupInterface1.RandomisationStartInterval, _pushSetupInterface1.NumberOfRetries, _pushSetupInterface1.RepetitionDelay);
			settingsInterface2.RefreshData(_pushSetupInterface2.RandomisationStartInterval, _pushSetupInterface2.NumberOfRetries, _pushSetupInterface2.RepetitionDelay);

			// Only logical names are compared. A name in a push list with no grid row has no
			// effect on the grid.
			var rs485ObisSet = new HashSet<string>(_pushSetup485.PushObjectList.Select(x => x.Key.LogicalName).Distinct());
			var irObisSet = new HashSet<string>(_pushSetupIr.PushObjectList.Select(x => x.Key.LogicalName).Distinct());
			var interface1ObisSet = new HashSet<string>(_pushSetupInterface1.PushObjectList.Select(x => x.Key.LogicalName).Distinct());
			var interface2ObisSet = new HashSet<string>(_pushSetupInterface2.PushObjectList.Select(x => x.Key.LogicalName).Distinct());

			// Every row is rewritten from the meter lists, so any unsaved checkbox edits are
			// replaced. A name missing from a list clears that cell.
			foreach (DataRow row in _dt.Rows)
			{
				var obis = (string)row[Obis.FieldName];
				row[RS485.FieldName] = rs485ObisSet.Contains(obis);
				row[Ir.FieldName] = irObisSet.Contains(obis);
				row[Interface1.FieldName] = interface1ObisSet.Contains(obis);
				row[Interface2.FieldName] = interface2ObisSet.Contains(obis);
			}
		}

		/// <summary>
		/// Returns true for every device and authentication level.
		/// </summary>
		public override bool ReadValuesOnCreate()
		{
			return true;
		}

		public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
		{
			errorStr = "";

			// Each branch reads the same channels that InitForm leaves visible for that model. The
			// read list always covers attributes 2, 5, 6 and 7, the same attributes that
			// GetObjectsForWrite can queue.
			switch (Device.MeterModel)
			{
				case MeterModel.ST10009W2:
				case MeterModel.ST200012W2:
					return new List<GxDlmsObjectRead>
					{
						new GxDlmsObjectRead(_pushSetupIr, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupInterface1, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupInterface2, new int[] {2, 5, 6, 7}, 3)
					};
				case MeterModel.ST301D:
				case MeterModel.ST10009D:
				case MeterModel.ST200012D:
					return new List<GxDlmsObjectRead>
					{
						new GxDlmsObjectRead(_pushSetup485, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupIr, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupInterface2, new int[] {2, 5, 6, 7}, 3)
					};
				default:
					return new List<GxDlmsObjectRead>
					{
						new GxDlmsObjectRead(_pushSetup485, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupIr, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupInterface1, new int[] {2, 5, 6, 7}, 3),
						new GxDlmsObjectRead(_pushSetupInterface2, new int[] {2, 5, 6, 7}, 3)
					};
			}
		}

		public override bool IsWritable()
		{
			// Only High authentication counts as writable. InitForm uses this result to make the
			// view read-only.
			return Device.Authentication == Authentication.High;
		}

		public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
		{
			errorStr = "";
			// Commits the value of a checkbox still being edited into _dt. Without this call, the
			// last toggled cell would be missing from the row scan below.
			gvPushSetup.PostEditor();

			var items = new List<GxDlmsObjectWrite>();

			// One ushort and one byte variable are reused as out targets for every group.
			ushort value;
			// Each check that reports a change stores the value on the push setup object and
			// queues that single attribute. Attribute 5 holds the start interval, 6 the number of
			// retries and 7 the repetition delay, for each channel in turn, so the list holds only
			// the attributes that changed.
			if (settings485.IsNeedToUpdateStartInterval(out value))
			{
				_pushSetup485.RandomisationStartInterval = value;
				items.Add(new GxDlmsObjectWrite(_pushSetup485, 5, 3));
			}

			byte bvalue;
			if (settings485.IsNeedToUpdateNumberOfRetries(out bvalue))
			{
				_pushSetup485.NumberOfRetries = bvalue;
				items.Add(new GxDlmsObjectWrite(_pushSetup485, 6, 3));
			}

			if (settings485.IsNeedToUpdateRepetitionDelay(out value))
			{
				_pushSetup485.RepetitionDelay = value;
				items.Add(new GxDlmsObjectWrite(_pushSetup485, 7, 3));
			}

			if (settingsIr.IsNeedToUpdateStartInterval(out value))
			{
				_pushSetupIr.RandomisationStartInterval = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupIr, 5, 3));
			}

			if (settingsIr.IsNeedToUpdateNumberOfRetries(out bvalue))
			{
				_pushSetupIr.NumberOfRetries = bvalue;
				items.Add(new GxDlmsObjectWrite(_pushSetupIr, 6, 3));
			}

			if (settingsIr.IsNeedToUpdateRepetitionDelay(out value))
			{
				_pushSetupIr.RepetitionDelay = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupIr, 7, 3));
			}

			if (settingsInterface1.IsNeedToUpdateStartInterval(out value))
			{
				_pushSetupInterface1.RandomisationStartInterval = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface1, 5, 3));
			}

			if (settingsInterface1.IsNeedToUpdateNumberOfRetries(out bvalue))
			{
				_pushSetupInterface1.NumberOfRetries = bvalue;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface1, 6, 3));
			}

			if (settingsInterface1.IsNeedToUpdateRepetitionDelay(out value))
			{
				_pushSetupInterface1.RepetitionDelay = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface1, 7, 3));
			}

			if (settingsInterface2.IsNeedToUpdateStartInterval(out value))
			{
				_pushSetupInterface2.RandomisationStartInterval = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface2, 5, 3));
			}

			if (settingsInterface2.IsNeedToUpdateNumberOfRetries(out bvalue))
			{
				_pushSetupInterface2.NumberOfRetries = bvalue;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface2, 6, 3));
			}

			if (settingsInterface2.IsNeedToUpdateRepetitionDelay(out value))
			{
				_pushSetupInterface2.RepetitionDelay = value;
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface2, 7, 3));
			}

			// Ticked names are gathered per channel in grid row order, and that order is kept in
			// any list written below.
			var rs485List = new List<string>();
			var irList = new List<string>();
			var ifaceList1 = new List<string>();
			var ifaceList2 = new List<string>();
			foreach (DataRow row in _dt.Rows)
			{
				var obis = (string) row[Obis.FieldName];
				if ((bool) row[RS485.FieldName]) rs485List.Add(obis);
				if ((bool) row[Ir.FieldName]) irList.Add(obis);
				if ((bool) row[Interface1.FieldName]) ifaceList1.Add(obis);
				if ((bool)row[Interface2.FieldName]) ifaceList2.Add(obis);
			}

			// The comparison is order-insensitive, so a meter list that only differs in order is
			// not rewritten. Duplicate names in the meter's list never match. Names the grid has
			// no row for are left out of the comparison, and the write below keeps them as read.
			if (!_pushSetup485.PushObjectList
				.Select(x => x.Key.LogicalName)
				.Where(x => _dt.Rows.Find(x) != null)
				.OrderBy(x => x)
				.SequenceEqual(rs485List.OrderBy(x => x)))
			{
				// The new list puts each ticked name first, in row order, as a GXDLMSData with
				// that logical name and a GXDLMSCaptureObject(2, 0). The old entries whose names
				// have no grid row follow in their old order. Example: a meter list [A, X, B]
				// where X has no row, with only A ticked, becomes [A, X], and attribute 2 is
				// queued.
				_pushSetup485.PushObjectList = rs485List.Select(x =>
				{
					var data = new GXDLMSData();
					data.LogicalName = x;
					return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
				}).Concat(_pushSetup485.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				// Push list writes are queued after all the attribute 5 to 7 writes.
				items.Add(new GxDlmsObjectWrite(_pushSetup485, 2, 3));
			}

			if (!_pushSetupIr.PushObjectList
				.Select(x => x.Key.LogicalName)
				.Where(x => _dt.Rows.Find(x) != null)
				.OrderBy(x => x)
				.SequenceEqual(irList.OrderBy(x => x)))
			{
				// Same rebuild as for RS485, applied to the IR channel's list and column.
				_pushSetupIr.PushObjectList = irList.Select(x =>
				{
					var data = new GXDLMSData();
					data.LogicalName = x;
					return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
				}).Concat(_pushSetupIr.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				items.Add(new GxDlmsObjectWrite(_pushSetupIr, 2, 3));
			}

			if (!_pushSetupInterface1.PushObjectList
				.Select(x => x.Key.LogicalName)
				.Where(x => _dt.Rows.Find(x) != null)
				.OrderBy(x => x)
				.SequenceEqual(ifaceList1.OrderBy(x => x)))
			{
				// Same rebuild, for Interface1.
				_pushSetupInterface1.PushObjectList = ifaceList1.Select(x =>
				{
					var data = new GXDLMSData();
					data.LogicalName = x;
					return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
				}).Concat(_pushSetupInterface1.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface1, 2, 3));
			}

			if (!_pushSetupInterface2.PushObjectList
				.Select(x => x.Key.LogicalName)
				.Where(x => _dt.Rows.Find(x) != null)
				.OrderBy(x => x)
				.SequenceEqual(ifaceList2.OrderBy(x => x)))
			{
				// Same rebuild, for Interface2.
				_pushSetupInterface2.PushObjectList = ifaceList2.Select(x =>
				{
					var data = new GXDLMSData();
					data.LogicalName = x;
					return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
				}).Concat(_pushSetupInterface2.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				items.Add(new GxDlmsObjectWrite(_pushSetupInterface2, 2, 3));
			}

			// With nothing changed, the method returns null and sets errorStr instead of returning
			// an empty list.
			if (items.Count > 0)
			{
				return items;
			}

			errorStr = Localization.GetLocalizedString("Common_NoChangesError");
			return null;
		}

		public override void Localize()
		{
			// Each group localizes its own captions, using the resource key set in InitForm.
			settings485.Localize();
			settingsIr.Localize();
			settingsInterface1.Localize();
			settingsInterface2.Localize();

			Event.Caption = Localization.GetLocalizedString(RES_STR_EVENT);
			RS485.Caption = Localization.GetLocalizedString(RES_STR_RS485);
			Ir.Caption = Localization.GetLocalizedString(RES_STR_IR_PORT);
			Interface1.Caption = Localization.GetLocalizedString(RES_STR_INTERFACE1);
			Interface2.Caption = Localization.GetLocalizedString(RES_STR_INTERFACE2);
			Ir.ToolTip = Localization.GetLocalizedString(RES_STR_IR_PORT_TOOLTIP);
			Interface1.ToolTip = Localization.GetLocalizedString(RES_STR_INTERFACE1_TOOLTIP);
			Interface2.ToolTip = Localization.GetLocalizedString(RES_STR_INTERFACE2_TOOLTIP);

			// Event text is recomputed for every row on each call, so switching language updates
			// the grid.
			foreach (DataRow dataRow in _dt.Rows)
			{
				Func<string> val;
				// Every name that GetEventsList can produce has a key here, so each row gets text.
				// A row without a key would keep its previous text.
				if (EventsLocalizationDict.TryGetValue((string)dataRow[Obis.FieldName], out val))
					dataRow[Event.FieldName] = val();
			}
		}

		/// <summary>
		/// The row order in the grid is the order in which names are added here. Firmware below
		/// minor version 501 gets only the 24 base events (indices 0 to 23). Indices 24 to 26 are
		/// never listed. PolyPhase and SinglePhase each add their own pairs, and PolyPhase also adds the three per-phase
		/// events 41 to 43.
		/// </summary>
		private static List<string> GetEventsList(ObbezoDlmsDevice device)
		{
			// Indices 0 to 23 form the base list that every device gets.
			var list = new List<string>
			{
				"0.1.96.11.0.255",
				"0.1.96.11.1.255",
				"0.1.96.11.2.255",
				"0.1.96.11.3.255",
				"0.1.96.11.4.255",
				"0.1.96.11.5.255",
				"0.1.96.11.6.255",
				"0.1.96.11.7.255",
				"0.1.96.11.8.255",
				"0.1.96.11.9.255",
				"0.1.96.11.10.255",
				"0.1.96.11.11.255",
				"0.1.96.11.12.255",
				"0.1.96.11.13.255",
				"0.1.96.11.14.255",
				"0.1.96.11.15.255",
				"0.1.96.11.16.255",
				"0.1.96.11.17.255",
				"0.1.96.11.18.255",
				"0.1.96.11.19.255",
				"0.1.96.11.20.255",
				"0.1.96.11.21.255",
				"0.1.96.11.22.255",
				"0.1.96.11.23.255"
			};

			// Firmware at 500 or below stops here with 24 rows.
			if (device.MinorFwVersion < 501)
				return list;

			// For firmware 501 or later the count depends on the options. A SinglePhase meter with
			// a relay gets 24 + 2 + 2 + 2 + 6 = 36 rows, and without a relay 34.
			if (!device.NoRelay)
			{
				list.Add("0.1.96.11.27.255");
				list.Add("0.1.96.11.28.255");
			}
			// A meter that is neither PolyPhase nor SinglePhase gets neither the phase-rotation
			// pair nor the 33/34 pair.
			if (device.MeterType == MeterType.PolyPhase)
			{
				list.Add("0.1.96.11.29.255");
				list.Add("0.1.96.11.30.255");
			}
			list.Add("0.1.96.11.31.255");
			list.Add("0.1.96.11.32.255");
			if (device.MeterType == MeterType.SinglePhase)
			{
				list.Add("0.1.96.11.33.255");
				list.Add("0.1.96.11.34.255");
			}
			list.Add("0.1.96.11.35.255");
			list.Add("0.1.96.11.36.255");
			list.Add("0.1.96.11.37.255");
			list.Add("0.1.96.11.38.255");
			list.Add("0.1.96.11.39.255");
			list.Add("0.1.96.11.40.255");
			// These three per-phase events, one for each phase letter in the dictionary, make up
			// the last rows of a PolyPhase list.
			if (device.MeterType == MeterType.PolyPhase)
			{
				list.Add("0.1.96.11.41.255");
				list.Add("0.1.96.11.42.255");
				list.Add("0.1.96.11.43.255");
			}

			return list;
		}

		private void gvPushSetup_Click(object sender, EventArgs e)
		{
			// The handler repeats the IsWritable rule, so header clicks can't change cells in a
			// read-only view.
			if (Device.Authentication != Authentication.High)
				return;
			var view = sender as GridView;
			// MousePosition is in screen coordinates, and CalcHitInfo expects coordinates relative
			// to the grid control, so the point is converted first.
			var gridCoordinates = view.GridControl.PointToClient(MousePosition);
			var info = view.CalcHitInfo(gridCoordinates);
			// Only clicks on a column header act; clicks on cells are left to the check editor.
			if (info.HitTest != GridHitTest.Column) return;

			if (info.Column.FieldName == RS485.FieldName)
			{
				// The flag flips and then sets every row, whatever the cells held before. A column
				// that is already fully ticked therefore stays ticked on the first click and
				// clears on the second.
				_selectAllRs485 = !_selectAllRs485;
				foreach (var row in _dt.Rows.Cast<DataRow>())
					row[RS485.FieldName] = _selectAllRs485;
			}
			else if (info.Column.FieldName == Ir.FieldName)
			{
				_selectAllIr = !_selectAllIr;
				foreach (var row in _dt.Rows.Cast<DataRow>())
					row[Ir.FieldName] = _selectAllIr;
			}
			else if (info.Column.FieldName == Interface1.FieldName)
			{
				_selectAllInterface1 = !_selectAllInterface1;
				foreach (var row in _dt.Rows.Cast<DataRow>())
					row[Interface1.FieldName] = _selectAllInterface1;
			}
			else if (info.Column.FieldName == Interface2.FieldName)
			{
				_selectAllInterface2 = !_selectAllInterface2;
				foreach (var row in _dt.Rows.Cast<DataRow>())
					row[Interface2.FieldName] = _selectAllInterface2;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The four settings groups stack at X 12 in 106 px steps, and the grid panel sits to their
		/// right at X 305. The grid is docked to fill the panel, and one check editor is shared by
		/// the four channel columns. Obis is never made visible; it only carries each row's key.
		/// The base size of 940 by 440 fits the last group, whose bottom is at 330 + 100 = 430.
		/// </summary>
		private void InitializeComponent()
		{
			riCheckEdit = new RepositoryItemCheckEdit();
			gcPushSetup = new GridControl();
			gvPushSetup = new GridView();
			Event = new GridColumn();
			RS485 = new GridColumn();
			Ir = new GridColumn();
			Interface1 = new GridColumn();
			Interface2 = new GridColumn();
			Obis = new GridColumn();
			pcGridControl = new DevExpress.XtraEditors.PanelControl();
			settings485 = new PushSetupGroupControl();
			settingsIr = new PushSetupGroupControl();
			settingsInterface1 = new PushSetupGroupControl();
			settingsInterface2 = new PushSetupGroupControl();
			((System.ComponentModel.ISupportInitialize)(riCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gcPushSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvPushSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pcGridControl)).BeginInit();
			pcGridControl.SuspendLayout();
			SuspendLayout();

			riCheckEdit.AllowFocused = false;
			riCheckEdit.AutoHeight = false;
			riCheckEdit.Caption = "Check";
			riCheckEdit.Name = "riCheckEdit";

			gcPushSetup.Dock = System.Windows.Forms.DockStyle.Fill;
			gcPushSetup.DrawLastHorizontalLine = false;
			gcPushSetup.DrawLastVerticalLine = false;
			gcPushSetup.Location = new Point(2, 2);
			gcPushSetup.MainView = gvPushSetup;
			gcPushSetup.Name = "gcPushSetup";
			gcPushSetup.Size = new Size(620, 21);
			gcPushSetup.TabIndex = 18;
			gcPushSetup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPushSetup });

			gvPushSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			gvPushSetup.Columns.AddRange(new GridColumn[] { Event, RS485, Ir, Interface1, Interface2, Obis });
			gvPushSetup.GridControl = gcPushSetup;
			gvPushSetup.Name = "gvPushSetup";
			gvPushSetup.OptionsSelection.EnableAppearanceFocusedCell = false;
			gvPushSetup.OptionsSelection.MultiSelect = true;
			gvPushSetup.OptionsView.ShowGroupPanel = false;
			gvPushSetup.OptionsView.ShowIndicator = false;
			gvPushSetup.Click += gvPushSetup_Click;

			Event.AppearanceHeader.Options.UseTextOptions = true;
			Event.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Event.Caption = "Event";
			Event.FieldName = "Event";
			Event.Name = "Event";
			Event.OptionsColumn.AllowEdit = false;
			Event.OptionsColumn.AllowFocus = false;
			Event.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			Event.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			Event.OptionsColumn.AllowMove = false;
			Event.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			Event.OptionsColumn.ReadOnly = true;
			Event.OptionsFilter.AllowFilter = false;
			Event.Visible = true;
			Event.VisibleIndex = 0;
			Event.Width = 420;

			RS485.AppearanceHeader.Options.UseTextOptions = true;
			RS485.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			RS485.Caption = "RS485";
			RS485.ColumnEdit = riCheckEdit;
			RS485.FieldName = "RS485";
			RS485.Name = "RS485";
			RS485.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			RS485.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			RS485.OptionsColumn.AllowMove = false;
			RS485.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			RS485.OptionsFilter.AllowFilter = false;
			RS485.Visible = true;
			RS485.VisibleIndex = 1;
			RS485.Width = COLUMN_WIDTH;

			Ir.AppearanceCell.Options.UseTextOptions = true;
			Ir.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Ir.AppearanceHeader.Options.UseTextOptions = true;
			Ir.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Ir.Caption = "Ir";
			Ir.ColumnEdit = riCheckEdit;
			Ir.FieldName = "Ir";
			Ir.Name = "Ir";
			Ir.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			Ir.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			Ir.OptionsColumn.AllowMove = false;
			Ir.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			Ir.OptionsFilter.AllowFilter = false;
			Ir.Visible = true;
			Ir.VisibleIndex = 2;
			Ir.Width = COLUMN_WIDTH;

			Interface1.AppearanceCell.Options.UseTextOptions = true;
			Interface1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Interface1.AppearanceHeader.Options.UseTextOptions = true;
			Interface1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Interface1.Caption = "Interface1";
			Interface1.ColumnEdit = riCheckEdit;
			Interface1.FieldName = "Interface1";
			Interface1.Name = "Interface1";
			Interface1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			Interface1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			Interface1.OptionsColumn.AllowMove = false;
			Interface1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			Interface1.OptionsFilter.AllowFilter = false;
			Interface1.Visible = true;
			Interface1.VisibleIndex = 3;
			Interface1.Width = COLUMN_WIDTH;

			Interface2.AppearanceCell.Options.UseTextOptions = true;
			Interface2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Interface2.AppearanceHeader.Options.UseTextOptions = true;
			Interface2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Interface2.Caption = "Interface2";
			Interface2.ColumnEdit = riCheckEdit;
			Interface2.FieldName = "Interface2";
			Interface2.Name = "Interface2";
			Interface2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			Interface2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			Interface2.OptionsColumn.AllowMove = false;
			Interface2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			Interface2.OptionsFilter.AllowFilter = false;
			Interface2.Visible = true;
			Interface2.VisibleIndex = 4;
			Interface2.Width = COLUMN_WIDTH;

			Obis.AppearanceCell.Options.UseTextOptions = true;
			Obis.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Obis.AppearanceHeader.Options.UseTextOptions = true;
			Obis.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Obis.Caption = "Obis";
			Obis.FieldName = "Obis";
			Obis.Name = "Obis";
			Obis.OptionsColumn.AllowEdit = false;
			Obis.OptionsColumn.AllowFocus = false;
			Obis.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			Obis.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			Obis.OptionsColumn.AllowMove = false;
			Obis.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			Obis.OptionsColumn.ReadOnly = true;
			Obis.OptionsFilter.AllowFilter = false;
			Obis.Width = 112;

			pcGridControl.Controls.Add(gcPushSetup);
			pcGridControl.Location = new Point(305, 12);
			pcGridControl.Name = "pcGridControl";
			pcGridControl.Size = new Size(624, 25);
			pcGridControl.TabIndex = 19;

			settings485.Location = new Point(12, 12);
			settings485.Name = "settings485";
			settings485.ReadOnly = false;
			settings485.Size = new Size(287, 100);
			settings485.TabIndex = 20;

			settingsIr.Location = new Point(12, 118);
			settingsIr.Name = "settingsIr";
			settingsIr.ReadOnly = false;
			settingsIr.Size = new Size(287, 100);
			settingsIr.TabIndex = 21;

			settingsInterface1.Location = new Point(12, 224);
			settingsInterface1.Name = "settingsInterface1";
			settingsInterface1.ReadOnly = false;
			settingsInterface1.Size = new Size(287, 100);
			settingsInterface1.TabIndex = 22;

			settingsInterface2.Location = new Point(12, 330);
			settingsInterface2.Name = "settingsInterface2";
			settingsInterface2.ReadOnly = false;
			settingsInterface2.Size = new Size(287, 100);
			settingsInterface2.TabIndex = 23;

			Appearance.BackColor = SystemColors.Control;
			Appearance.Options.UseBackColor = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(settingsInterface2);
			Controls.Add(settingsInterface1);
			Controls.Add(pcGridControl);
			Controls.Add(settingsIr);
			Controls.Add(settings485);
			MinimumSize = new Size(940, 440);
			Name = "PushSetupView";
			Size = new Size(940, 440);
			((System.ComponentModel.ISupportInitialize)(riCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gcPushSetup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvPushSetup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pcGridControl)).EndInit();
			pcGridControl.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
