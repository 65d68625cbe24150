/*
 * Shows and edits two DLMS push setup objects, one per port, as a grid of meter events with one
 * checkbox column per port, plus a settings group for each port. InitForm builds a DataTable keyed
 * by event logical name from a device-dependent list, sizes the grid to fit it and locks editing
 * unless authentication is High. After GetObjectsForRead has the two objects filled, RefreshData
 * copies their settings and push object lists into the groups and checkboxes. GetObjectsForWrite
 * goes the other way: it changes only the attributes whose values differ and returns them for
 * writing. Localize fills column captions and each row's event text from a dictionary of lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Gurux.DLMS.Objects;
using Connection;
using Connection.Enums;
using DevExpress.XtraGrid.Columns;
using ConfigQuantum.Localizations;

// v5

namespace ConfigQuantum.Views
{
	public partial class PushSetupView_v5 : MainView
	{
		#region Objects

		/// <summary>
		/// Push setup object for port 1. It is created in InitForm, filled by the read of
		/// attributes 2, 5, 6 and 7, shown by RefreshData and changed in place by
		/// GetObjectsForWrite before it is returned for writing.
		/// </summary>
		private GXDLMSPushSetup _pushSetupPort1;
		/// <summary>
		/// Push setup object for port 2, handled the same way as the port 1 object but with its own
		/// logical name.
		/// </summary>
		private GXDLMSPushSetup _pushSetupPort2;

		#endregion

		#region Resources

		/// <summary>
		/// Resource keys, not display text; each one is resolved through
		/// Localization.GetLocalizedString at the time Localize or an event lookup runs.
		/// </summary>
		private const string RES_STR_SETTINGS_PORT_1 = "PushSetupView_SettingsPort1";
		private const string RES_STR_SETTINGS_PORT_2 = "PushSetupView_SettingsPort2";
		private const string RES_STR_EVENT = "PushSetupView_Event";
		private const string RES_STR_PORT_1 = "PushSetupView_Port1";
		private const string RES_STR_PORT_2 = "PushSetupView_Port2";
		private const string RES_STR_PORT_1_TOOLTIP = "PushSetupView_Port1_ToolTip";
		private const string RES_STR_PORT_2_TOOLTIP = "PushSetupView_Port2_ToolTip";
		/// <summary>
		/// Keys for event names; the dictionary below joins each with the Start or End key, so one
		/// name key serves both rows of a pair.
		/// </summary>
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
		/// <summary>
		/// Suffixes appended after " - " to the paired event names, giving texts of the form name -
		/// start or name - end.
		/// </summary>
		private const string RES_STR_START = "PushSetupView_Start";
		private const string RES_STR_END = "PushSetupView_End";

		#endregion

		public PushSetupView_v5()
		{
			// Only builds the designer controls; the data table, push setup objects and rows are
			// set up later in InitForm.
			InitializeComponent();
		}

		protected override void InitForm()
		{
			// The logical name given here decides which meter object the port's reads and writes
			// go to.
			_pushSetupPort1 = new GXDLMSPushSetup("0.0.25.9.0.255");
			_pushSetupPort2 = new GXDLMSPushSetup("0.1.25.9.0.255");

			// Table init
			_dt.Columns.Add(Obis.FieldName);
			// Event holds display text only and stays empty until Localize fills it; Obis, added
			// just above, holds the logical name that identifies the row.
			_dt.Columns.Add(Event.FieldName);
			// Typed as bool so the check edits bind to them and the (bool) casts in
			// GetObjectsForWrite succeed; rows are always added with false, so these cells never
			// hold DBNull.
			_dt.Columns.Add(Port1.FieldName, typeof (bool));
			_dt.Columns.Add(Port2.FieldName, typeof (bool));

			// Making the logical name the primary key lets Rows.Find look up a row by name in
			// RefreshData and GetObjectsForWrite; it also means a duplicate name in the event list
			// would make Rows.Add throw.
			_dt.PrimaryKey = new[] {_dt.Columns[Obis.FieldName]};

			// The list order becomes the row order in the grid, and its length drives the resizing
			// below.
			var eventsForRead = GetEventsList(Device);

			foreach (var key in eventsForRead)
			{
				// Argument order follows the column order added above: logical name, empty event
				// text, port 1 off, port 2 off.
				_dt.Rows.Add(key, "", false, false);
			}

			// Resizing form
			int delta = eventsForRead.Count*19;
			// Each row adds 19 pixels to the panel. For example, a single-phase meter with a relay
			// has 36 events, so delta is 684 and the panel grows from 25 to 709 pixels high.
			pcGridControl.Size = new System.Drawing.Size(pcGridControl.Size.Width, pcGridControl.Size.Height + delta);

			// The minimum size only ever grows: with 36 rows minHeight is 50 + 684 = 734, which is
			// above the designer's 440, so the minimum becomes 940 by 734; a short list leaves 440
			// in place.
			int minHeight = 50 + delta;
			if (minHeight > MinimumSize.Height)
				MinimumSize = new System.Drawing.Size(MinimumSize.Width, minHeight);

			// Bound only after all rows exist, so the grid shows the full table at once.
			gcPushSetup.DataSource = _dt;
			// Both groups start blank; they receive values only when RefreshData runs.
			settingsPort1.ClearFields();
			settingsPort2.ClearFields();

			// A resource key, not text.
			settingsPort1.LocalizableGroupCaption = RES_STR_SETTINGS_PORT_1;
			settingsPort2.LocalizableGroupCaption = RES_STR_SETTINGS_PORT_2;

			// Without High authentication the view becomes read-only, matching the check in
			// gvPushSetup_Click so header clicks cannot toggle the columns either.
			if (!IsWritable())
			{
				settingsPort2.ReadOnly = settingsPort1.ReadOnly = true;
				// Both edit and focus are turned off on both port columns, so their checkboxes
				// cannot be entered at all.
				Port2.OptionsColumn.AllowEdit = Port1.OptionsColumn.AllowFocus = Port2.OptionsColumn.AllowFocus = Port1.OptionsColumn.AllowEdit = false;
				Port2.OptionsColumn.ReadOnly = Port1.OptionsColumn.ReadOnly = true;
			}
		}

		/// <summary>
		/// As a field initializer this runs before the constructor body, so the table already
		/// exists when InitForm adds its columns.
		/// </summary>
		private readonly DataTable _dt = new DataTable("Table1");

		/// <summary>
		/// Sets every checkbox to false and then marks only the names found in each port's push
		/// object list; entries whose logical name has no row are skipped.
		/// </summary>
		public override void RefreshData()
		{
			// Settings
			settingsPort1.RefreshData(_pushSetupPort1.RandomisationStartInterval,
									  _pushSetupPort1.NumberOfRetries,
									  _pushSetupPort1.RepetitionDelay);

			// Each group gets its port's three settings, the same values held in attributes 5, 6
			// and 7.
			settingsPort2.RefreshData(_pushSetupPort2.RandomisationStartInterval,
									  _pushSetupPort2.NumberOfRetries,
									  _pushSetupPort2.RepetitionDelay);

			// PushObjectLists
			foreach (DataRow row in _dt.Rows)
			{
				// Cleared first so a name that was dropped from a port's list does not stay
				// checked from an earlier refresh.
				row[Port1.FieldName] = false;
				row[Port2.FieldName] = false;
			}

			foreach (var pushObject in _pushSetupPort1.PushObjectList)
			{
				// Lookup by primary key; it returns null for meter objects that are not among the
				// listed events.
				var row = _dt.Rows.Find(pushObject.Key.LogicalName);

				if (row != null)
					row[Port1.FieldName] = true;
			}

			foreach (var pushObject in _pushSetupPort2.PushObjectList)
			{
				var row = _dt.Rows.Find(pushObject.Key.LogicalName);

				if (row != null)
					row[Port2.FieldName] = true;
			}
		}

		/// <summary>
		/// Returning true asks for the values to be read as soon as the view is created.
		/// </summary>
		public override bool ReadValuesOnCreate()
		{
			return true;
		}

		public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
		{
			errorStr = "";

			var objectsForRead = new List<GxDlmsObjectRead>();

			// Reads attribute 2 (push object list) and 5, 6 and 7 (the three settings), the same
			// attributes GetObjectsForWrite may write, at the Advanced access level.
			objectsForRead.Add(new GxDlmsObjectRead(_pushSetupPort1, new[] {2, 5, 6, 7}, (int) MeterAccessLevel.Advanced));
			objectsForRead.Add(new GxDlmsObjectRead(_pushSetupPort2, new[] {2, 5, 6, 7}, (int) MeterAccessLevel.Advanced));
			
			return objectsForRead;
		}

		public override bool IsWritable()
		{
			// Writing needs High authentication; any other level makes the view read-only in
			// InitForm and makes the header click do nothing.
			return Device.Authentication == Gurux.DLMS.Enums.Authentication.High;
		}

		/// <summary>
		/// Returns the attributes to write, each queued only when its value differs, or null with
		/// errorStr set when nothing changed; the push setup objects are updated in place before
		/// being queued.
		/// </summary>
		public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
		{
			errorStr = "";

			// Commits a checkbox that is still in edit into the data table; without it the last
			// click might not be seen in the rows read below.
			gvPushSetup.PostEditor();

			List<GxDlmsObjectWrite> objectsForWrite = new List<GxDlmsObjectWrite>();

			#region Part 1. Update settings.

			// Reused for every ushort setting of both ports; each IsNeedToUpdate call sets it
			// through its out parameter before it is used.
			ushort settingUshortVal;

			if (settingsPort1.IsNeedToUpdateStartInterval(out settingUshortVal))
			{
				_pushSetupPort1.RandomisationStartInterval = settingUshortVal;
				// Attribute 5 is queued right after RandomisationStartInterval is set, so the
				// write sends the new value.
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort1, 5, (int) MeterAccessLevel.Advanced));
			}

			byte settingUbyteVal;

			if (settingsPort1.IsNeedToUpdateNumberOfRetries(out settingUbyteVal))
			{
				_pushSetupPort1.NumberOfRetries = settingUbyteVal;
				// Attribute 6 matches NumberOfRetries.
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort1, 6, (int) MeterAccessLevel.Advanced));
			}

			if (settingsPort1.IsNeedToUpdateRepetitionDelay(out settingUshortVal))
			{
				_pushSetupPort1.RepetitionDelay = settingUshortVal;
				// Attribute 7 matches RepetitionDelay.
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort1, 7, (int) MeterAccessLevel.Advanced));
			}
			// Port 2 repeats the same three checks on its own group and object, so each port is
			// queued on its own.
			if (settingsPort2.IsNeedToUpdateStartInterval(out settingUshortVal))
			{
				_pushSetupPort2.RandomisationStartInterval = settingUshortVal;
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort2, 5, (int) MeterAccessLevel.Advanced));
			}

			if (settingsPort2.IsNeedToUpdateNumberOfRetries(out settingUbyteVal))
			{
				_pushSetupPort2.NumberOfRetries = settingUbyteVal;
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort2, 6, (int) MeterAccessLevel.Advanced));
			}

			if (settingsPort2.IsNeedToUpdateRepetitionDelay(out settingUshortVal))
			{
				_pushSetupPort2.RepetitionDelay = settingUshortVal;
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort2, 7, (int) MeterAccessLevel.Advanced));
			}

			#endregion

			#region Part 2. Update PushObjectsList

			// Built in table row order, so the names follow the grid order.
			var newPushObjectsList1 = new List<string>();
			var newPushObjectsList2 = new List<string>();
            string logicalName;

		    foreach (DataRow row in _dt.Rows) 
			{
			    // Obis never holds DBNull, since every row was added with a logical name, so the
			    // cast is only used for the value type.
			    logicalName = (string) row[Obis.FieldName];
                if ((bool) row[Port1.FieldName]) newPushObjectsList1.Add(logicalName);
                if ((bool) row[Port2.FieldName]) newPushObjectsList2.Add(logicalName);
			}

		    // Both sides are sorted before comparing, so a different order alone does not count as
		    // a change. Meter objects that have no row in the table are left out of the comparison,
		    // and the write below keeps them as they were read.
		    if (!_pushSetupPort1.PushObjectList.Select(x => x.Key.LogicalName).Where(x => _dt.Rows.Find(x) != null).OrderBy(x => x)
		        .SequenceEqual(newPushObjectsList1.OrderBy(x => x)))
			{
				// Remove old values and create new from _dt datatable
				_pushSetupPort1.PushObjectList =
					newPushObjectsList1.Select(
						x =>
							{
								// Each checked row becomes a new data object with that logical
								// name, captured with attribute index 2 and data index 0.
								var data = new GXDLMSData { LogicalName = x };
								return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
							}).Concat(_pushSetupPort1.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				// Example: if the meter read gives [X, A] with X not in the table and the user
				// checks A and B, the compared lists are [A] and [A, B], so the new list [A, B, X]
				// is set and attribute 2 is queued.
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort1, 2, (int) MeterAccessLevel.Advanced));
			}

			// Same comparison and rebuild for port 2, using its own list built from the Port2
			// column.
			if (!_pushSetupPort2.PushObjectList.Select(x => x.Key.LogicalName).Where(x => _dt.Rows.Find(x) != null).OrderBy(x => x)
				.SequenceEqual(newPushObjectsList2.OrderBy(x => x)))
			{
				// Remove old values and create new from _dt datatable
				_pushSetupPort2.PushObjectList =
					newPushObjectsList2.Select(
						x =>
							{
								// Same new entry shape as for port 1.
								var data = new GXDLMSData { LogicalName = x };
								return new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(data, new GXDLMSCaptureObject(2, 0));
							}).Concat(_pushSetupPort2.PushObjectList.Where(x => _dt.Rows.Find(x.Key.LogicalName) == null)).ToList();
				// Attribute 2 is the push object list, so only a real change to the port 2 list
				// queues this write.
				objectsForWrite.Add(new GxDlmsObjectWrite(_pushSetupPort2, 2, (int) MeterAccessLevel.Advanced));
			}

			#endregion

			// A non-empty list means at least one setting or list change was queued.
			if (objectsForWrite.Count > 0)
				return objectsForWrite;

			// Null with a message, rather than an empty list, means there is nothing to write.
			errorStr = Localization.GetLocalizedString("Common_NoChangesError");
			return null;
		}

		/// <summary>
		/// Can run at any time after InitForm; it rewrites the captions and every row's event text
		/// for the current language.
		/// </summary>
		public override void Localize()
		{
			settingsPort1.Localize();
			settingsPort2.Localize();

			// Localize sets the header captions here, replacing the fixed captions from the
			// designer.
			Event.Caption = Localization.GetLocalizedString(RES_STR_EVENT);
			Port1.Caption = Localization.GetLocalizedString(RES_STR_PORT_1);
			Port2.Caption = Localization.GetLocalizedString(RES_STR_PORT_2);
			Port1.ToolTip = Localization.GetLocalizedString(RES_STR_PORT_1_TOOLTIP);
			Port2.ToolTip = Localization.GetLocalizedString(RES_STR_PORT_2_TOOLTIP);

			foreach (DataRow row in _dt.Rows)
			{
				RowLocalizationDelegate localization;
				// Rows with no dictionary entry keep their current text; each name the event list
				// can add has an entry.
				if (EventsLocalizationDict.TryGetValue((string) row[Obis.FieldName], out localization))
					row[Event.FieldName] = localization();
			}
		}

		/// <summary>
		/// Builds the logical names of the events shown for this device: 24 always, plus pairs that
		/// depend on the relay and meter type, then the common tail, and three per-phase entries
		/// for polyphase meters.
		/// </summary>
		private static List<string> GetEventsList(ObbezoDlmsDevice device)
		{
			var eventsForRead = new List<string>
				{
					"0.1.96.11.0.255",	//  1	Power down - Start 
					"0.1.96.11.1.255",	//  2	Power down - End
					"0.1.96.11.2.255",	//  3	Power revert - Start 
					"0.1.96.11.3.255",	//  4	Power revert - End
					"0.1.96.11.4.255",	//  5 	Overload - Start
					"0.1.96.11.5.255",	//  6	Overload - End
					"0.1.96.11.6.255",	//  7	Reverse current in load circuit - Start
					"0.1.96.11.7.255",	//  8	Reverse current in load circuit - End
					"0.1.96.11.8.255",	//  9 	Neutral circuit fault - Start
					"0.1.96.11.9.255",	// 10	Neutral circuit fault - End
					"0.1.96.11.10.255",	// 11	Overvoltage (AC voltage overlimit) - Start
					"0.1.96.11.11.255",	// 12	Overvoltage (AC voltage overlimit) - End
					"0.1.96.11.12.255",	// 13	Undervoltage - Start
					"0.1.96.11.13.255",	// 14	Undervoltage - End
					"0.1.96.11.14.255",	// 15	Frequency overlimit -  Start
					"0.1.96.11.15.255",	// 16	Frequency overlimit - End 
					"0.1.96.11.16.255",	// 17	Frequency underlimit - Start
					"0.1.96.11.17.255",	// 18	Frequency underlimit - End
					"0.1.96.11.18.255",	// 19   Magnetic disturbance - Start
					"0.1.96.11.19.255",	// 20 	Magnetic disturbance - End
					"0.1.96.11.22.255",	//  	Open cover - Start
					"0.1.96.11.23.255",	// 	    Open cover - End
					"0.1.96.11.20.255",	// 	    Open case - Start
					"0.1.96.11.21.255",	// 	    Open case - End
				};

			// The relay pair is added only when the device has a relay.
			if (!device.NoRelay)
			{
				eventsForRead.Add("0.1.96.11.27.255");	//	 Load when relay is off - Start
				eventsForRead.Add("0.1.96.11.28.255");	//	 Load when relay is off - End
			}

			// Polyphase meters get the phase pair here and three more entries at the end;
			// single-phase meters get the L and N pair instead; a meter of neither type gets none
			// of these.
			if (device.MeterType == MeterType.PolyPhase)
			{
				eventsForRead.Add("0.1.96.11.29.255");	//	 Reverse phases - Start
				eventsForRead.Add("0.1.96.11.30.255");	//	 Reverse phases - End
			}

			eventsForRead.Add("0.1.96.11.31.255");	//	 Change of settings - Start
			eventsForRead.Add("0.1.96.11.32.255");	//	 Change of settings - End

			if (device.MeterType == MeterType.SinglePhase)
			{
				eventsForRead.Add("0.1.96.11.33.255");	//	 Current unbalance between L and N - Start
				eventsForRead.Add("0.1.96.11.34.255");	//	 Current unbalance between L and N - End
			}

			eventsForRead.Add("0.1.96.11.35.255");	//	 Inside temperature - Start
			eventsForRead.Add("0.1.96.11.36.255");	//	 Inside temperature - End
			eventsForRead.Add("0.1.96.11.37.255");	//	 End of CE events journal - Start
			eventsForRead.Add("0.1.96.11.38.255");	//	 End of CE events journal - End
			eventsForRead.Add("0.1.96.11.39.255");	//	 Over tangents Q
			eventsForRead.Add("0.1.96.11.40.255");	//	 Low battery voltage
			
			if (device.MeterType == MeterType.PolyPhase)
			{
				eventsForRead.Add("0.1.96.11.41.255");	//	 Current and no voltage in phase A
				eventsForRead.Add("0.1.96.11.42.255");	//	 Current and no voltage in phase B
				eventsForRead.Add("0.1.96.11.43.255");	//	 Current and no voltage in phase C
			}

			// For example, a polyphase meter with a relay gets 24 + 2 + 2 + 2 + 6 + 3 = 39 names,
			// which is 39 rows.
			return eventsForRead;
		}
		
		#region Static fileds

		/// <summary>
		/// Returns display text on each call, so the text follows the language active when Localize
		/// runs.
		/// </summary>
		private delegate string RowLocalizationDelegate();

		/// <summary>
		/// Maps each logical name to a lookup that builds its row text; most join a name and Start
		/// or End, while the last three pass a phase letter into a format string.
		/// </summary>
		private static readonly Dictionary<string, RowLocalizationDelegate> EventsLocalizationDict =
			new Dictionary<string, RowLocalizationDelegate>
			{
				{ "0.1.96.11.0.255", () => Localization.GetLocalizedString(RES_STR_EVNT_PWR_DOWN) + " - " + Localization.GetLocalizedString(RES_STR_START) },
				{ "0.1.96.11.1.255", () => Localization.GetLocalizedString(RES_STR_EVNT_PWR_DOWN) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.2.255", () => Localization.GetLocalizedString(RES_STR_EVNT_REVERT) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.3.255", () => Localization.GetLocalizedString(RES_STR_EVNT_REVERT) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.4.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVERLOAD) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.5.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVERLOAD) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.6.255", () => Localization.GetLocalizedString(RES_STR_EVNT_REVERT_STL) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.7.255", () => Localization.GetLocalizedString(RES_STR_EVNT_REVERT_STL) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.8.255", () => Localization.GetLocalizedString(RES_STR_EVNT_N_GND_STL) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.9.255", () => Localization.GetLocalizedString(RES_STR_EVNT_N_GND_STL) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.10.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVER_VOLTAGE) + " - " + Localization.GetLocalizedString(RES_STR_START) },	
				{ "0.1.96.11.11.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVER_VOLTAGE) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.12.255", () => Localization.GetLocalizedString(RES_STR_EVNT_UNDER_VOLTAGE) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.13.255", () => Localization.GetLocalizedString(RES_STR_EVNT_UNDER_VOLTAGE) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.14.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVER_FREQUENCY) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.15.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVER_FREQUENCY) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.16.255", () => Localization.GetLocalizedString(RES_STR_EVNT_UNDER_FREQUENCY) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.17.255", () => Localization.GetLocalizedString(RES_STR_EVNT_UNDER_FREQUENCY) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.18.255", () => Localization.GetLocalizedString(RES_STR_EVNT_MAG_DISTURB) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.19.255", () => Localization.GetLocalizedString(RES_STR_EVNT_MAG_DISTURB) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.22.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OPEN_COVER) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.23.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OPEN_COVER) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.20.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OPEN_CASE) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.21.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OPEN_CASE) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.27.255", () => Localization.GetLocalizedString(RES_STR_EVNT_LOAD_WHEN_RELAY_OFF) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.28.255", () => Localization.GetLocalizedString(RES_STR_EVNT_LOAD_WHEN_RELAY_OFF) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.29.255", () => Localization.GetLocalizedString(RES_STR_EVNT_PHASE_ROTATION) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.30.255", () => Localization.GetLocalizedString(RES_STR_EVNT_PHASE_ROTATION) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.31.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CHANGE_SETTINGS) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.32.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CHANGE_SETTINGS) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.33.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CURR_UNBALANCE_LN) + " - " + Localization.GetLocalizedString(RES_STR_START) },
				{ "0.1.96.11.34.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CURR_UNBALANCE_LN) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.35.255", () => Localization.GetLocalizedString(RES_STR_EVNT_INSIDE_TEMP) + " - " + Localization.GetLocalizedString(RES_STR_START) },
				{ "0.1.96.11.36.255", () => Localization.GetLocalizedString(RES_STR_EVNT_INSIDE_TEMP) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.37.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CE_EVENTS_JOURNAL) + " - " + Localization.GetLocalizedString(RES_STR_START) }, 
				{ "0.1.96.11.38.255", () => Localization.GetLocalizedString(RES_STR_EVNT_CE_EVENTS_JOURNAL) + " - " + Localization.GetLocalizedString(RES_STR_END) }, 
				{ "0.1.96.11.39.255", () => Localization.GetLocalizedString(RES_STR_EVNT_OVER_TANGENT) },
				{ "0.1.96.11.40.255", () => Localization.GetLocalizedString(RES_STR_EVNT_LOW_BATTERY) },
				{ "0.1.96.11.41.255", () => string.Format(Localization.GetLocalizedString(RES_STR_EVNT_CURRENT_NO_VOLTAGE), "A") },
				{ "0.1.96.11.42.255", () => string.Format(Localization.GetLocalizedString(RES_STR_EVNT_CURRENT_NO_VOLTAGE), "B") },
				{ "0.1.96.11.43.255", () => string.Format(Localization.GetLocalizedString(RES_STR_EVNT_CURRENT_NO_VOLTAGE), "C") }
			};
		
		#endregion

		#region Click

		/// <summary>
		/// Select-all state for each port column, changed on each header click; it starts false, so
		/// the first click checks every row.
		/// </summary>
		private bool _selectAllPort1;
		private bool _selectAllPort2;

		/// <summary>
		/// Clicking the Port1 or Port2 header sets every row of that column to the toggled state;
		/// clicks anywhere else do nothing.
		/// </summary>
		private void gvPushSetup_Click(object sender, EventArgs e)
		{
			// Same condition as IsWritable, so a read-only view ignores header clicks.
			if (Device.Authentication != Gurux.DLMS.Enums.Authentication.High)
				return;

			GridView view = sender as GridView;
			// Click carries no position, so the current mouse position is turned into grid client
			// coordinates for the hit test.
			System.Drawing.Point point = view.GridControl.PointToClient(Control.MousePosition);
			GridHitInfo hitInfo = view.CalcHitInfo(point);

			// Only a click on a column header counts; clicks on cells are left to the checkbox
			// editors.
			if (hitInfo.HitTest == GridHitTest.Column)
			{
				if (hitInfo.Column.FieldName == Port1.FieldName)
				{
					// The state flips before use, so clicks alternate between checking and
					// clearing the whole column.
					_selectAllPort1 = !_selectAllPort1;

					foreach (DataRow row in _dt.Rows)
						row[Port1.FieldName] = _selectAllPort1;
				}
				else if (hitInfo.Column.FieldName == Port2.FieldName)
				{
					// Port 2 has its own state, so toggling one column does not affect the other.
					_selectAllPort2 = !_selectAllPort2;

					foreach (DataRow row in _dt.Rows)
						row[Port2.FieldName] = _selectAllPort2;
				}
			}
		}
		#endregion
	}
}
