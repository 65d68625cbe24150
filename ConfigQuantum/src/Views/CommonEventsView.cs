using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using ConfigQuantum.Models;
using Connection;
using DevExpress.XtraGrid.Columns;
using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    /// <summary>
    /// Base of the event log screens. A screen names its log in AccessoryInitForm; this view reads
    /// the log's capture objects once, then its buffer over the chosen interval, turns every record
    /// into an Event and shows one row per event: time, description and the extra columns.
    /// </summary>
    public partial class CommonEventsView : MainView
    {
        #region Fields

        #region protected

        /// <summary>
        /// The event resources are keyed by the code in three decimal digits: "001", "002", ...
        /// </summary>
        protected const string DEFAULT_FORMAT = "D3";

        /// <summary>
        /// Chooses the resource set of the event texts.
        /// </summary>
        protected EventLogEnum LogType;

        /// <summary>
        /// OBIS code of the event log (profile generic).
        /// </summary>
        protected string ProfileObis;

        /// <summary>
        /// OBIS code of the captured object holding the event code; null when the log has none.
        /// </summary>
        protected string CodeEventObis;

        /// <summary>
        /// Extra columns: key = column field name, value = the captured object shown there.
        /// </summary>
        protected readonly Dictionary<string, AccessoryObject> DictAccObjects = new Dictionary<string, AccessoryObject>();

        /// <summary>
        /// Grid rows: column 0 the time, column 1 the description, then one column per extra
        /// object.
        /// </summary>
        protected readonly DataTable Dt = new DataTable("Table1");

        #endregion

        #region private

        private const string CLOCK_OBIS = "0.0.1.0.0.255";
        private const string TIME_OF_OPERATION_OBIS = "0.0.96.8.0.255";

        private GXDLMSProfileGeneric _eventProfile;

        /// <summary>
        /// Events of the last read, kept so a language change can rebuild the rows.
        /// </summary>
        private List<Event> _events = new List<Event>();

        private readonly Dictionary<string, GridColumn> _accessoryColumns = new Dictionary<string, GridColumn>();

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Whether the description column is shown.
        /// </summary>
        protected virtual bool ShowDescriptionColumn => true;

        #endregion

        #region Constructors

        public CommonEventsView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region protected

        /// <summary>
        /// Sets LogType, ProfileObis, CodeEventObis and the extra columns of the log. Runs in
        /// InitForm, when Device is already set.
        /// </summary>
        protected virtual void AccessoryInitForm()
        {
        }

        protected override void InitForm()
        {
            AccessoryInitForm();
            _eventProfile = new GXDLMSProfileGeneric(ProfileObis);

            Dt.Columns.Add(DateAndTime.FieldName);
            Dt.Columns.Add(EventDescription.FieldName);
            EventDescription.Visible = ShowDescriptionColumn;

            foreach (var item in DictAccObjects)
            {
                var column = new GridColumn
                {
                    FieldName = item.Key,
                    Name = item.Key,
                    Caption = item.Key,
                    Width = item.Value.Width,
                    Visible = true,
                    VisibleIndex = gvEvents.Columns.Count
                };
                column.AppearanceCell.Options.UseTextOptions = true;
                column.AppearanceCell.TextOptions.HAlignment = item.Value.HorzAlignment;
                column.AppearanceHeader.Options.UseTextOptions = true;
                column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = false;
                column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                column.OptionsColumn.ReadOnly = true;
                gvEvents.Columns.Add(column);
                _accessoryColumns[item.Key] = column;
                Dt.Columns.Add(item.Key);
            }

            gcEvents.DataSource = Dt;
        }

        /// <summary>
        /// One event per buffer record, sorted by time: the clock gives the time, CodeEventObis the
        /// code, the optional operating time its column, and every extra object present in the
        /// capture list its raw value.
        /// </summary>
        protected virtual List<Event> GetListValues(GXDLMSProfileGeneric eventProfile)
        {
            var dictCaptureObjects = eventProfile.DictCaptureObjects;
            var dtIndex = dictCaptureObjects[CLOCK_OBIS];
            var codeIndex = CodeEventObis != null ? dictCaptureObjects[CodeEventObis] : (int?)null;
            int timeOfOperationIndex;
            var hasTimeOfOperation = dictCaptureObjects.TryGetValue(TIME_OF_OPERATION_OBIS, out timeOfOperationIndex);
            var accessoryIndexes = DictAccObjects.Values.Select(x => x.Obis).Distinct()
                .Where(dictCaptureObjects.ContainsKey).ToDictionary(x => x, x => dictCaptureObjects[x]);

            return (from x in eventProfile.Buffer
                    select new Event(
                        (DateTime)(GXDateTime)x[dtIndex],
                        codeIndex != null ? Convert.ToUInt32(x[codeIndex.Value]) : (uint?)null,
                        hasTimeOfOperation ? Convert.ToUInt32(x[timeOfOperationIndex]) : (uint?)null)
                    {
                        AccessoryObjects = accessoryIndexes.ToDictionary(item => item.Key, item => x[item.Value])
                    }).OrderBy(x => x.DateTime).ToList();
        }

        /// <summary>
        /// Rebuilds the rows; a null or empty list leaves the table empty.
        /// </summary>
        protected virtual void UpdateDataTable(List<Event> listEvents)
        {
            Dt.Rows.Clear();
            if (listEvents == null || listEvents.Count == 0) return;

            foreach (var evt in listEvents)
            {
                var row = Dt.NewRow();
                row[DateAndTime.FieldName] = evt.DateTime.ToString("dd.MM.yyyy HH:mm:ss");
                row[EventDescription.FieldName] = evt.GetEventTextFunc != null
                    ? evt.GetEventTextFunc()
                    : Localization.GetLocalizedEventString(evt.EventCode, LogType, DEFAULT_FORMAT);
                foreach (var item in DictAccObjects)
                {
                    row[item.Key] = evt.AccessoryObjects.TryGetValue(item.Value.Obis, out object value)
                        ? item.Value.GetValueFunc(value)
                        : string.Empty;
                }
                Dt.Rows.Add(row);
            }
        }

        #endregion

        #region public

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            var result = new List<GxDlmsObjectRead>();
            // The capture objects (columns) are read once, before the buffer, so the records can
            // be mapped to them.
            if (_eventProfile.CaptureObjects == null || _eventProfile.CaptureObjects.Count == 0)
                result.Add(new GxDlmsObjectRead(_eventProfile, 3, 3));
            result.Add(new GxDlmsObjectRead(_eventProfile, 2, gcInterval.GetBeginDt(), gcInterval.GetEndDt(), 3));
            return result;
        }

        public override void RefreshData()
        {
            _events = GetListValues(_eventProfile);
            UpdateDataTable(_events);
        }

        public override bool IsCanSaveToFile()
        {
            return true;
        }

        public override void SaveToFile(string path)
        {
            Utils.ExportViewToExcel(path, gcInterval, gvEvents);
        }

        public override void Localize()
        {
            gcInterval.Localize();
            DateAndTime.Caption = Localization.GetLocalizedString(Localization.RES_STR_DATETIME);
            EventDescription.Caption = Localization.GetLocalizedString(Localization.RES_STR_EVENT_DESCRIPTION);
            foreach (var item in DictAccObjects)
            {
                _accessoryColumns[item.Key].Caption = item.Value.LocalizationFunc();
            }
            // The descriptions come from the resources, so the rows are rebuilt in the new
            // language.
            UpdateDataTable(_events);
        }

        #endregion

        #endregion
    }
}
