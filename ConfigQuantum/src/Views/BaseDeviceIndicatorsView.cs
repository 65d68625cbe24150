/*
 * Shows a grid of indicator objects and maps each row's checkboxes to membership in two DLMS
 * profile-generic capture lists, one per checkbox column. InitForm creates both profiles and fills
 * a DataTable from ObjectsList, where each row carries hidden flags saying whether it may be
 * ticked in each column. GetObjectsForRead asks for attribute 3 of both profiles, and RefreshData
 * turns the capture objects the profiles hold into ticks. GetObjectsForWrite turns ticks back into
 * capture lists and returns only the profiles that changed. Subclasses supply the OBIS codes, the
 * row list and the per-OBIS type data through the virtual members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using Connection;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public partial class BaseDeviceIndicatorsView : MainView
    {
        /// <summary>
        /// One grid row as declared by a subclass; Cyclical and User say whether the row may be
        /// ticked in each column, not whether it is ticked.
        /// </summary>
        protected class IndicatorItem
        {
            internal readonly string Obis;
            internal readonly bool Cyclical;
            internal readonly bool User;

            internal IndicatorItem(string obis, bool cyclical, bool user)
            {
                Obis = obis;
                Cyclical = cyclical;
                User = user;
            }
        }

        /// <summary>
        /// Per-OBIS data: Type and AttributeId are used to build capture entries on write, and
        /// LocalizationFunc is called on every Localize to fill the Caption cell.
        /// </summary>
        protected class IndicatorDataInfo
        {
            internal ObjectType Type { get; private set; }

            internal int AttributeId { get; private set; }

            internal Func<string> LocalizationFunc { get; private set; }

            internal IndicatorDataInfo(ObjectType type, int attributeId, Func<string> localizationFunc)
            {
                Type = type;
                AttributeId = attributeId;
                LocalizationFunc = localizationFunc;
            }
        }

        /// <summary>
        /// Backing table of the grid, keyed on the OBIS column, so a duplicate OBIS in ObjectsList
        /// makes Rows.Add throw a ConstraintException.
        /// </summary>
        private readonly DataTable _dt = new DataTable("Table1");

        /// <summary>
        /// Both profiles are created in InitForm and stay null until then, so RefreshData and both
        /// GetObjects methods need InitForm to have run first.
        /// </summary>
        private GXDLMSProfileGeneric _profileCyclical;
        private GXDLMSProfileGeneric _profileUsers;

        /// <summary>
        /// Limit on ticked rows per column, checked only on the NewWriteMethod path.
        /// </summary>
        private const int MAX_COUNT_OBJECTS = 32;

        private const string RES_STR_CYCLICAL = "DeviceIndicatorsView_Cyclical";
        private const string RES_STR_USERS = "DeviceIndicatorsView_Users";
        private const string RES_STR_CYCLICAL_TOOLTIP = "DeviceIndicatorsView_CyclicalToolTip";
        private const string RES_STR_USERS_TOOLTIP = "DeviceIndicatorsView_UsersToolTip";
        private const string RES_STR_MAX_COUNT_OBJECTS_ERROR = "DeviceIndicatorsView_MaxCountObjectsError";

        /// <summary>
        /// Hidden table columns holding the per-row permission flags, read by
        /// gvIndicators_CustomRowCellEdit and by the header click.
        /// </summary>
        private const string CYCLICAL_USE_FIELD_NAME = "CyclicalUse";
        private const string USERS_USE_FIELD_NAME = "UsersUse";

        protected virtual string IndicatorCyclicalObis { get { return "0.0.21.0.1.255"; } }

        protected virtual string IndicatorUsersObis { get { return "0.0.21.0.2.255"; } }

        /// <summary>
        /// The base getter builds a new empty dictionary on every access, so without an override no
        /// caption is filled and no capture entry is built on write.
        /// </summary>
        protected virtual Dictionary<string, IndicatorDataInfo> IndicatorsDict { get { return new Dictionary<string, IndicatorDataInfo>(); } }

        protected virtual List<IndicatorItem> ObjectsList { get { return new List<IndicatorItem>(); } }

        /// <summary>
        /// True rebuilds the capture lists from the ticked rows; false only flips DataIndex between
        /// 0 and 1 on entries already present, and RefreshData then counts an entry as ticked only
        /// when DataIndex is nonzero.
        /// </summary>
        protected virtual bool NewWriteMethod { get { return true; } }

        /// <summary>
        /// A button editor with no buttons and text editing off; it replaces the check editor in
        /// cells the row may not tick, so those cells show no checkbox.
        /// </summary>
        private readonly RepositoryItemButtonEdit _emptyEditor;
        /// <summary>
        /// Header-click toggle state kept between clicks and not reset by RefreshData, so after
        /// loading mixed ticks a click sets every permitted row to the opposite of the previous
        /// click.
        /// </summary>
        private bool _selectAllCyclical;
        private bool _selectAllUsers;

        public BaseDeviceIndicatorsView()
        {
            InitializeComponent();

            _emptyEditor = new RepositoryItemButtonEdit();
            _emptyEditor.Buttons.Clear();
            _emptyEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            gcIndicators.RepositoryItems.Add(_emptyEditor);
        }

        protected override void InitForm()
        {
            _profileCyclical = new GXDLMSProfileGeneric(IndicatorCyclicalObis);
            _profileUsers = new GXDLMSProfileGeneric(IndicatorUsersObis);

            // The grid binds to these columns by FieldName, so the order here doesn't matter; the
            // two Use columns have no grid column and stay hidden.
            _dt.Columns.Add(Obis.FieldName);
            _dt.Columns.Add(Caption.FieldName);
            _dt.Columns.Add(CYCLICAL_USE_FIELD_NAME, typeof(bool));
            _dt.Columns.Add(Cyclical.FieldName, typeof(bool));
            _dt.Columns.Add(USERS_USE_FIELD_NAME, typeof(bool));
            _dt.Columns.Add(Users.FieldName, typeof(bool));

            _dt.PrimaryKey = new[] { _dt.Columns[Obis.FieldName] };

            var list = ObjectsList;
            foreach (var item in list)
            {
                var row = _dt.NewRow();
                row[Obis.FieldName] = item.Obis;
                // Left empty until Localize fills it from IndicatorsDict.
                row[Caption.FieldName] = "";
                row[CYCLICAL_USE_FIELD_NAME] = item.Cyclical;
                row[Cyclical.FieldName] = false;
                row[USERS_USE_FIELD_NAME] = item.User;
                row[Users.FieldName] = false;
                _dt.Rows.Add(row);
            }
            gcIndicators.DataSource = _dt;

            // Each row adds 19 pixels; with 5 rows the panel grows from 25 to 120 high and the
            // minimum height from 45 to 140.
            var height = list.Count * 19;
            pcGridControl.Size = new Size(pcGridControl.Size.Width, pcGridControl.Size.Height + height);
            MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height + height);

            // Without write rights the checkbox columns are locked; the header click has its own
            // authentication check.
            if (!IsWritable())
            {
                Cyclical.OptionsColumn.AllowEdit = Cyclical.OptionsColumn.AllowFocus = Users.OptionsColumn.AllowEdit =
                Users.OptionsColumn.AllowFocus = false;
                Cyclical.OptionsColumn.ReadOnly = Users.OptionsColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// Builds LogicalName-to-entry maps (ToDictionary throws if a profile lists one logical
        /// name twice), then ticks a row when its OBIS is present. On the old write method an entry
        /// with DataIndex 0 stays unticked even though it is listed.
        /// </summary>
        public override void RefreshData()
        {
            var cyclicalDict = _profileCyclical.CaptureObjects.ToDictionary(x => x.Key.LogicalName, x => x.Value);
            var usersDict = _profileUsers.CaptureObjects.ToDictionary(x => x.Key.LogicalName, x => x.Value);
            foreach (DataRow row in _dt.Rows)
            {
                var obis = (string)row[Obis.FieldName];
                GXDLMSCaptureObject location;
                row[Cyclical.FieldName] = cyclicalDict.TryGetValue(obis, out location) && (NewWriteMethod || location.DataIndex != 0);
                row[Users.FieldName] = usersDict.TryGetValue(obis, out location) && (NewWriteMethod || location.DataIndex != 0);
            }
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// Attribute 3 of a profile generic is its capture-object list; the scaler is not read for
        /// either profile.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            return new List<GxDlmsObjectRead>
            {
                new GxDlmsObjectRead(_profileCyclical, new List<GxAttributesRead>
                {
                    new GxAttributesRead(3, 3)
                    {
                        ReadScaler = false
                    }
                }),
                new GxDlmsObjectRead(_profileUsers, new List<GxAttributesRead>
                {
                    new GxAttributesRead(3, 3)
                    {
                        ReadScaler = false
                    }
                })
            };
        }

        /// <summary>
        /// Write access, both in the editors and in the header click, depends only on High
        /// authentication.
        /// </summary>
        public override bool IsWritable()
        {
            return Device.Authentication == Authentication.High;
        }

        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            // Commits a cell still being edited so its tick is in _dt before the rows are read.
            gvIndicators.PostEditor();
            var cyclicalDict = _profileCyclical.CaptureObjects.ToDictionary(x => x.Key.LogicalName, x => x.Value);
            var usersDict = _profileUsers.CaptureObjects.ToDictionary(x => x.Key.LogicalName, x => x.Value);
            var cyclicalChange = false;
            var usersChange = false;

            if (NewWriteMethod)
            {
                var cyclicalList = new List<string>();
                var userList = new List<string>();
                foreach (DataRow row in _dt.Rows)
                {
                    var obis = (string)row[Obis.FieldName];
                    if ((bool)row[Cyclical.FieldName]) cyclicalList.Add(obis);
                    if ((bool)row[Users.FieldName]) userList.Add(obis);
                }

                // For example, 33 ticked rows in either column give the error formatted with 32,
                // and nothing is written for either profile.
                if (cyclicalList.Count > MAX_COUNT_OBJECTS || userList.Count > MAX_COUNT_OBJECTS)
                {
                    errorStr = string.Format(Localization.GetLocalizedString(RES_STR_MAX_COUNT_OBJECTS_ERROR), MAX_COUNT_OBJECTS);
                    return null;
                }

                // Sorted OBIS lists are compared, so a different order alone is no change; when
                // they match, the existing list and its entries are kept as read.
                if (!_profileCyclical.CaptureObjects.Select(x => x.Key.LogicalName).OrderBy(x => x)
                    .SequenceEqual(cyclicalList.OrderBy(x => x)))
                {
                    // Each ticked OBIS becomes a fresh object of the dictionary's type, with a
                    // capture entry of that attribute id and data index 1. An OBIS without info or
                    // with an unsupported type gives an empty pair that the Where drops, so the
                    // written list can be shorter than the ticks.
                    _profileCyclical.CaptureObjects = cyclicalList.Select(x =>
                    {
                        IndicatorDataInfo dataInfo;
                        if (!IndicatorsDict.TryGetValue(x, out dataInfo) || dataInfo == null) return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>();
                        var obj = GetDlmsObject(dataInfo.Type);
                        if (obj == null) return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>();
                        obj.LogicalName = x;
                        return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(obj, new GXDLMSCaptureObject(dataInfo.AttributeId, 1));
                    }).Where(x => x.Key != null && x.Value != null).ToList();
                    cyclicalChange = true;
                }

                if (!_profileUsers.CaptureObjects.Select(x => x.Key.LogicalName).OrderBy(x => x)
                    .SequenceEqual(userList.OrderBy(x => x)))
                {
                    _profileUsers.CaptureObjects = userList.Select(x =>
                    {
                        IndicatorDataInfo dataInfo;
                        if (!IndicatorsDict.TryGetValue(x, out dataInfo) || dataInfo == null) return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>();
                        var obj = GetDlmsObject(dataInfo.Type);
                        if (obj == null) return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>();
                        obj.LogicalName = x;
                        return new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(obj, new GXDLMSCaptureObject(dataInfo.AttributeId, 1));
                    }).Where(x => x.Key != null && x.Value != null).ToList();
                    usersChange = true;
                }
            }
            else
            {
                // Only OBIS codes already in a profile's list can change here: a tick sets
                // DataIndex to 1 and no tick sets it to 0, while rows missing from the list are
                // ignored.
                foreach (DataRow row in _dt.Rows)
                {
                    var obis = (string)row[Obis.FieldName];
                    GXDLMSCaptureObject location;
                    if (cyclicalDict.TryGetValue(obis, out location))
                    {
                        var dataIndex = (bool)row[Cyclical.FieldName] ? 1 : 0;
                        if (location.DataIndex != dataIndex)
                        {
                            location.DataIndex = dataIndex;
                            cyclicalChange = true;
                        }
                    }
                    if (usersDict.TryGetValue(obis, out location))
                    {
                        var dataIndex = (bool)row[Users.FieldName] ? 1 : 0;
                        if (location.DataIndex != dataIndex)
                        {
                            location.DataIndex = dataIndex;
                            usersChange = true;
                        }
                    }
                }
            }

            // Attribute 3 is written only for the profiles that changed; an empty list returns
            // null with the no-changes error.
            var list =
                new List<GxDlmsObjectWrite>
                {
                    cyclicalChange
                        ? new GxDlmsObjectWrite(_profileCyclical, 3, 3)
                        : null,
                    usersChange
                        ? new GxDlmsObjectWrite(_profileUsers, 3, 3)
                        : null
                }.Where(x => x != null).ToList();

            if(list.Count > 0) return list;
            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        /// <summary>
        /// A row whose OBIS is absent from IndicatorsDict keeps its current caption.
        /// </summary>
        public override void Localize()
        {
            Cyclical.Caption = Localization.GetLocalizedString(RES_STR_CYCLICAL);
            Users.Caption = Localization.GetLocalizedString(RES_STR_USERS);
            Caption.Caption = Localization.GetLocalizedString("Common_Caption");
            Cyclical.ToolTip = Localization.GetLocalizedString(RES_STR_CYCLICAL_TOOLTIP);
            Users.ToolTip = Localization.GetLocalizedString(RES_STR_USERS_TOOLTIP);
            foreach (DataRow row in _dt.Rows)
            {
                IndicatorDataInfo dataInfo;
                if (IndicatorsDict.TryGetValue((string)row[Obis.FieldName], out dataInfo))
                    row[Caption.FieldName] = dataInfo.LocalizationFunc();
            }
        }

        /// <summary>
        /// Indexes _dt.Rows by row handle, which relies on the grid showing rows in table order;
        /// the designer turns off sorting and filtering on the columns.
        /// </summary>
        private void gvIndicators_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if ((e.Column.FieldName == Cyclical.FieldName && !(bool)_dt.Rows[e.RowHandle][CYCLICAL_USE_FIELD_NAME]) ||
                (e.Column.FieldName == Users.FieldName && !(bool)_dt.Rows[e.RowHandle][USERS_USE_FIELD_NAME]))
                e.RepositoryItem = _emptyEditor;
        }

        /// <summary>
        /// Hit-tests the mouse position in grid coordinates; only a header click on one of the two
        /// checkbox columns acts, and rows flagged not usable keep their value.
        /// </summary>
        private void gvIndicators_Click(object sender, EventArgs e)
        {
            if (Device.Authentication != Authentication.High) return;
            var view = sender as GridView;
            var clientPoint = view.GridControl.PointToClient(Control.MousePosition);
            var info = view.CalcHitInfo(clientPoint);
            if (info.HitTest == GridHitTest.Column)
            {
                if (info.Column.FieldName == Cyclical.FieldName)
                {
                    // The header click toggles every permitted row of that column. The flag starts
                    // false, so the first click ticks every permitted row.
                    _selectAllCyclical = !_selectAllCyclical;
                    foreach (DataRow row in _dt.Rows) if ((bool)row[CYCLICAL_USE_FIELD_NAME]) row[Cyclical.FieldName] = _selectAllCyclical;
                }
                else if (info.Column.FieldName == Users.FieldName)
                {
                    _selectAllUsers = !_selectAllUsers;
                    foreach (DataRow row in _dt.Rows) if ((bool)row[USERS_USE_FIELD_NAME]) row[Users.FieldName] = _selectAllUsers;
                }
            }
        }

        /// <summary>
        /// Only Data, Register and Clock objects are built; any other type gives null, and the
        /// write path then drops that OBIS.
        /// </summary>
        private GXDLMSObject GetDlmsObject(ObjectType type)
        {
            switch (type)
            {
                case ObjectType.Data:
                    return new GXDLMSData();
                case ObjectType.Register:
                    return new GXDLMSRegister();
                case ObjectType.Clock:
                    return new GXDLMSClock();
                default:
                    return null;
            }
        }
    }
}
