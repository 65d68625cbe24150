/*
 * Shows a meter's energy registers in a six-row grid, with one column per tariff (1 to 8) and a
 * sum column, next to the meter clock and the local time. InitForm builds the DataTable that backs
 * the grid: it has one column per grid FieldName and six empty rows. GetObjectsForRead builds the
 * DLMS read list and keeps it in _readObjects. Each object carries a DoAfterRead callback that
 * sends its value to DoAfterValueRead, which uses _obisesInDtDict to find the row and column for
 * that value. Changing the scale re-captions the rows and then re-runs every stored callback, so
 * cells are rescaled from the values already held in the register objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Connection;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using ConfigQuantum.Controls;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class CurrentValuesView_v5 : MainView
    {
        #region Fields

        /// <summary>
        /// Resource keys for the six row captions. LocalizeRows looks them up and appends the scale
        /// prefix and the unit.
        /// </summary>
        private const string RES_STR_ACTIVE_ENERGY = "CurrentValuesView_ActiveEnergy";
        private const string RES_STR_ACTIVE_ENERGY_FORWARD = "CurrentValuesView_ActiveEnergyForward";
        private const string RES_STR_ACTIVE_ENERGY_REVERSE = "CurrentValuesView_ActiveEnergyReverse";
        private const string RES_STR_REACTIVE_ENERGY = "CurrentValuesView_ReactiveEnergy";
        private const string RES_STR_REACTIVE_ENERGY_FORWARD = "CurrentValuesView_ReactiveEnergyForward";
        private const string RES_STR_REACTIVE_ENERGY_REVERSE = "CurrentValuesView_ReactiveEnergyReverse";

        /// <summary>
        /// Row indexes into _dt.Rows. They must stay within the six rows that InitForm adds, and
        /// they must match the row numbers used in _obisesInDtDict.
        /// </summary>
        private const int ROW_ACTIVE_ENERGY_NUM = 0;
        private const int ROW_ACTIVE_ENERGY_FORWARD_NUM = 1;
        private const int ROW_ACTIVE_ENERGY_REVERSE_NUM = 2;
        private const int ROW_REACTIVE_ENERGY_NUM = 3;
        private const int ROW_REACTIVE_ENERGY_FORWARD_NUM = 4;
        private const int ROW_REACTIVE_ENERGY_REVERSE_NUM = 5;

        /// <summary>
        /// Column names shared by the designer (FieldName) and the DataTable. Because InitForm
        /// names the table columns after the FieldNames, the names in _obisesInDtDict address table
        /// columns directly.
        /// </summary>
        private const string SUM_COLUMN_NAME = "Sum";
        private const string TARIFF1_COLUMN_NAME = "Tariff1";
        private const string TARIFF2_COLUMN_NAME = "Tariff2";
        private const string TARIFF3_COLUMN_NAME = "Tariff3";
        private const string TARIFF4_COLUMN_NAME = "Tariff4";
        private const string TARIFF5_COLUMN_NAME = "Tariff5";
        private const string TARIFF6_COLUMN_NAME = "Tariff6";
        private const string TARIFF7_COLUMN_NAME = "Tariff7";
        private const string TARIFF8_COLUMN_NAME = "Tariff8";

        /// <summary>
        /// Backing store for gcCurrentValues. Column 0 holds the row caption and the remaining ten
        /// columns hold formatted register values as strings.
        /// </summary>
        private readonly DataTable _dt = new DataTable("table1");

        /// <summary>
        /// Maps a register logical name to its (row, column) cell. For example, "1.0.2.8.3.255"
        /// maps to row 2 (ROW_ACTIVE_ENERGY_REVERSE_NUM), column Tariff3. A name ending in ".0.255"
        /// goes to the Sum column. Any register not listed here is ignored by DoAfterValueRead, so
        /// this table and CreateReadObjectsList must be changed together.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, string>> _obisesInDtDict
            = new Dictionary<string, Tuple<int, string>>
            {
                {"1.0.15.8.1.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.15.8.2.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.15.8.3.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.15.8.4.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.15.8.5.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.15.8.6.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.15.8.7.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.15.8.8.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.15.8.0.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_NUM, SUM_COLUMN_NAME)},
                {"1.0.1.8.1.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.1.8.2.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.1.8.3.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.1.8.4.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.1.8.5.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.1.8.6.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.1.8.7.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.1.8.8.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.1.8.0.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_FORWARD_NUM, SUM_COLUMN_NAME)},
                {"1.0.2.8.1.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.2.8.2.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.2.8.3.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.2.8.4.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.2.8.5.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.2.8.6.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.2.8.7.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.2.8.8.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.2.8.0.255", new Tuple<int, string>(ROW_ACTIVE_ENERGY_REVERSE_NUM, SUM_COLUMN_NAME)},
                {"1.0.16.8.1.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.16.8.2.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.16.8.3.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.16.8.4.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.16.8.5.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.16.8.6.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.16.8.7.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.16.8.8.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.16.8.0.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_NUM, SUM_COLUMN_NAME)},
                {"1.0.3.8.1.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.3.8.2.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.3.8.3.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.3.8.4.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.3.8.5.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.3.8.6.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.3.8.7.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.3.8.8.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.3.8.0.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_FORWARD_NUM, SUM_COLUMN_NAME)},
                {"1.0.4.8.1.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF1_COLUMN_NAME)},
                {"1.0.4.8.2.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF2_COLUMN_NAME)},
                {"1.0.4.8.3.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF3_COLUMN_NAME)},
                {"1.0.4.8.4.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF4_COLUMN_NAME)},
                {"1.0.4.8.5.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF5_COLUMN_NAME)},
                {"1.0.4.8.6.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF6_COLUMN_NAME)},
                {"1.0.4.8.7.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF7_COLUMN_NAME)},
                {"1.0.4.8.8.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, TARIFF8_COLUMN_NAME)},
                {"1.0.4.8.0.255", new Tuple<int, string>(ROW_REACTIVE_ENERGY_REVERSE_NUM, SUM_COLUMN_NAME)},
            };

        /// <summary>
        /// Last list handed out by GetObjectsForRead. It is null until that first call, and
        /// UpdateTable does nothing while it is null.
        /// </summary>
        private List<GxDlmsObjectRead> _readObjects;

        private GridControl gcCurrentValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCurrentValues;
        private DevExpress.XtraGrid.Columns.GridColumn Caption;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff1;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff2;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff3;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff4;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff5;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff6;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff7;
        private DevExpress.XtraGrid.Columns.GridColumn Tariff8;
        private DevExpress.XtraGrid.Columns.GridColumn Sum;
        /// <summary>
        /// Filled from the meter's clock object after a read. gcLocalTime is filled from the PC
        /// clock in RefreshData.
        /// </summary>
        private TimeGroupControl gcMeterTime;
        private TimeGroupControl gcLocalTime;
        private DevExpress.XtraEditors.GroupControl gcSettingsView;
        /// <summary>
        /// Supplies the ScaleValue multiplier applied to every register value and the
        /// LocalizedScale text placed in the row captions.
        /// </summary>
        private ScaleComboBoxEdit cbeScale;
        private DevExpress.XtraEditors.PanelControl pcGridControl;

        private IContainer components = null;

        #endregion

        /// <summary>
        /// Only creates the controls. The DataTable columns, its rows and the grid binding are set
        /// up in InitForm.
        /// </summary>
        public CurrentValuesView_v5()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Builds _dt from the grid's column FieldNames so that each grid column binds to the table
        /// column with the same name. The six rows added here must exist before LocalizeRows or
        /// DoAfterValueRead index into _dt.Rows; with fewer rows those indexers would throw.
        /// </summary>
        protected override void InitForm()
        {
            _dt.Columns.Add(Caption.FieldName);
            _dt.Columns.Add(Tariff1.FieldName);
            _dt.Columns.Add(Tariff2.FieldName);
            _dt.Columns.Add(Tariff3.FieldName);
            _dt.Columns.Add(Tariff4.FieldName);
            _dt.Columns.Add(Tariff5.FieldName);
            _dt.Columns.Add(Tariff6.FieldName);
            _dt.Columns.Add(Tariff7.FieldName);
            _dt.Columns.Add(Tariff8.FieldName);
            _dt.Columns.Add(Sum.FieldName);

            // numbers of rows
            for (int i = 0; i < 6; i++)
                _dt.Rows.Add();

            // The grid is bound only after the columns and rows exist, so it sees the full six-row
            // shape at once.
            gcCurrentValues.DataSource = _dt;
        }

        #region MainView abstract methods implementation

        /// <summary>
        /// Only the local time is refreshed here. Meter values reach the grid solely through the
        /// read callbacks.
        /// </summary>
        public override void RefreshData()
        {
            gcLocalTime.DateEdit.DateTime = DateTime.Now;
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// Builds a fresh set of read objects on each call and replaces _readObjects, so
        /// UpdateTable always replays the callbacks of the most recent list. errorStr is always
        /// returned empty.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            // The assignment and the return are one expression: the caller gets the same list
            // instance that UpdateTable later iterates.
            return _readObjects = GetReadRegistersObjects(CreateReadObjectsList());
        }

        public override bool IsCanSaveToFile()
        {
            return true;
        }

        public override void SaveToFile(string path)
        {
            // Exports the two time group controls, passed together as one inner array, followed by
            // the grid view.
            Utils.ExportViewToExcel(path, new object[] { new[] { gcMeterTime, gcLocalTime }, gvCurrentValues });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Обновляет данные в таблице после считывания с устройства с учетом выбранных масштабов.
        /// </summary>
        private void UpdateTable()
        {
            // Guards the case where the scale changes before any read list exists.
            if (_readObjects == null) return;

            // Flattens every attribute's DoAfterRead across all read objects. Each object built by
            // GetReadRegistersObjects has a single attribute, so this yields one callback per
            // object: 55 callbacks. No device read happens here; the callbacks reuse the values
            // already stored in the objects.
            var actions = _readObjects
                .Select(obj => obj.Attributes
                    .Where(x => x.DoAfterRead != null)
                    .Select(x => x.DoAfterRead))
                .SelectMany(items => items);

            foreach (var act in actions)
                act();
        }

        /// <summary>
        /// Fills the scale combo before LocalizeRows runs, because LocalizeRows reads
        /// cbeScale.LocalizedScale. The remaining lines replace the designer's placeholder column
        /// and group captions.
        /// </summary>
        public override void Localize()
        {
            cbeScale.FillAndLocalize();

            LocalizeRows();

            Caption.Caption = Localization.GetLocalizedString("Common_Caption");

            Tariff1.Caption = Localization.GetLocalizedString("Common_Tariff1");
            Tariff2.Caption = Localization.GetLocalizedString("Common_Tariff2");
            Tariff3.Caption = Localization.GetLocalizedString("Common_Tariff3");
            Tariff4.Caption = Localization.GetLocalizedString("Common_Tariff4");
            Tariff5.Caption = Localization.GetLocalizedString("Common_Tariff5");
            Tariff6.Caption = Localization.GetLocalizedString("Common_Tariff6");
            Tariff7.Caption = Localization.GetLocalizedString("Common_Tariff7");
            Tariff8.Caption = Localization.GetLocalizedString("Common_Tariff8");
            Sum.Caption = Localization.GetLocalizedString("Common_TariffSum");

            gcMeterTime.Text = Localization.GetLocalizedString("Common_MeterTime");
            gcLocalTime.Text = Localization.GetLocalizedString("Common_LocalTime");
            gcSettingsView.Text = Localization.GetLocalizedString("Common_SettingsView");
        }

        #endregion

        #region Localization helper methods

        /// <summary>
        /// Each caption is the row name, ", ", the scale prefix and the unit. For example, a name
        /// "Active energy", a prefix "k" and a unit "Wh" give "Active energy, kWh". Rows 0 to 2 use
        /// the watt-hour unit and rows 3 to 5 use the var-hour unit.
        /// </summary>
        private void LocalizeRows()
        {
            var localizedScale = cbeScale.LocalizedScale;

            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_WattHour");

            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY_FORWARD)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_WattHour");

            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY_REVERSE)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_WattHour");

            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_VarHour");

            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY_FORWARD)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_VarHour");

            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY_REVERSE)
                + ", " + localizedScale + Localization.GetLocalizedString("Common_VarHour");
        }

        #endregion

        /// <summary>
        /// Captions are updated first and then the values are rescaled, so both reflect the new
        /// scale selection.
        /// </summary>
        private void cbeScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            LocalizeRows();
            UpdateTable();
        }

        /// <summary>
        /// Lists 54 registers, nine per quantity (tariffs 1 to 8, then the sum with tariff index
        /// 0), followed by the clock. Each register logical name here has a matching key in
        /// _obisesInDtDict. A register added here without such a key would be read but never shown.
        /// </summary>
        private List<GXDLMSObject> CreateReadObjectsList()
        {
            return new List<GXDLMSObject>
            {
                new GXDLMSRegister("1.0.15.8.1.255"), // Tariff1 A+ 
                new GXDLMSRegister("1.0.15.8.2.255"), // Tariff2 A+
                new GXDLMSRegister("1.0.15.8.3.255"), // Tariff3 A+
                new GXDLMSRegister("1.0.15.8.4.255"), // Tariff4 A+
                new GXDLMSRegister("1.0.15.8.5.255"), // Tariff5 A+
                new GXDLMSRegister("1.0.15.8.6.255"), // Tariff6 A+
                new GXDLMSRegister("1.0.15.8.7.255"), // Tariff7 A+
                new GXDLMSRegister("1.0.15.8.8.255"), // Tariff8 A+
                new GXDLMSRegister("1.0.15.8.0.255"), // Sum A+

                new GXDLMSRegister("1.0.1.8.1.255"), // Tariff1 A+ forward
                new GXDLMSRegister("1.0.1.8.2.255"), // Tariff2 A+ forward
                new GXDLMSRegister("1.0.1.8.3.255"), // Tariff3 A+ forward
                new GXDLMSRegister("1.0.1.8.4.255"), // Tariff4 A+ forward
                new GXDLMSRegister("1.0.1.8.5.255"), // Tariff5 A+ forward
                new GXDLMSRegister("1.0.1.8.6.255"), // Tariff6 A+ forward
                new GXDLMSRegister("1.0.1.8.7.255"), // Tariff7 A+ forward
                new GXDLMSRegister("1.0.1.8.8.255"), // Tariff8 A+ forward
                new GXDLMSRegister("1.0.1.8.0.255"), // Sum A+ forward

                new GXDLMSRegister("1.0.2.8.1.255"), // Tariff1 A+ reverse
                new GXDLMSRegister("1.0.2.8.2.255"), // Tariff2 A+ reverse
                new GXDLMSRegister("1.0.2.8.3.255"), // Tariff3 A+ reverse
                new GXDLMSRegister("1.0.2.8.4.255"), // Tariff4 A+ reverse
                new GXDLMSRegister("1.0.2.8.5.255"), // Tariff5 A+ reverse
                new GXDLMSRegister("1.0.2.8.6.255"), // Tariff6 A+ reverse
                new GXDLMSRegister("1.0.2.8.7.255"), // Tariff7 A+ reverse
                new GXDLMSRegister("1.0.2.8.8.255"), // Tariff8 A+ reverse
                new GXDLMSRegister("1.0.2.8.0.255"), // Sum A+ reverse

                new GXDLMSRegister("1.0.16.8.1.255"), // Tariff1 R+
                new GXDLMSRegister("1.0.16.8.2.255"), // Tariff2 R+
                new GXDLMSRegister("1.0.16.8.3.255"), // Tariff3 R+
                new GXDLMSRegister("1.0.16.8.4.255"), // Tariff4 R+
                new GXDLMSRegister("1.0.16.8.5.255"), // Tariff5 R+
                new GXDLMSRegister("1.0.16.8.6.255"), // Tariff6 R+
                new GXDLMSRegister("1.0.16.8.7.255"), // Tariff7 R+
                new GXDLMSRegister("1.0.16.8.8.255"), // Tariff8 R+
                new GXDLMSRegister("1.0.16.8.0.255"), // Sum R+

                new GXDLMSRegister("1.0.3.8.1.255"), // Tariff1 R+ forward
                new GXDLMSRegister("1.0.3.8.2.255"), // Tariff2 R+ forward
                new GXDLMSRegister("1.0.3.8.3.255"), // Tariff3 R+ forward
                new GXDLMSRegister("1.0.3.8.4.255"), // Tariff4 R+ forward
                new GXDLMSRegister("1.0.3.8.5.255"), // Tariff5 R+ forward
                new GXDLMSRegister("1.0.3.8.6.255"), // Tariff6 R+ forward
                new GXDLMSRegister("1.0.3.8.7.255"), // Tariff7 R+ forward
                new GXDLMSRegister("1.0.3.8.8.255"), // Tariff8 R+ forward
                new GXDLMSRegister("1.0.3.8.0.255"), // Sum R+ forward

                new GXDLMSRegister("1.0.4.8.1.255"), // Tariff1 R+ reverse
                new GXDLMSRegister("1.0.4.8.2.255"), // Tariff2 R+ reverse
                new GXDLMSRegister("1.0.4.8.3.255"), // Tariff3 R+ reverse
                new GXDLMSRegister("1.0.4.8.4.255"), // Tariff4 R+ reverse
                new GXDLMSRegister("1.0.4.8.5.255"), // Tariff5 R+ reverse
                new GXDLMSRegister("1.0.4.8.6.255"), // Tariff6 R+ reverse
                new GXDLMSRegister("1.0.4.8.7.255"), // Tariff7 R+ reverse
                new GXDLMSRegister("1.0.4.8.8.255"), // Tariff8 R+ reverse
                new GXDLMSRegister("1.0.4.8.0.255"), // Sum R+ reverse

                new GXDLMSClock("0.0.1.0.0.255")
            };
        }

        /// <summary>
        /// Создает список объектов с установленными действиями после чтения значений.
        /// </summary>
        /// <returns>Список объектов с установленными действиями после чтения значений.</returns>
        private List<GxDlmsObjectRead> GetReadRegistersObjects(List<GXDLMSObject> dlmsObjects)
        {
            // Wraps each DLMS object so that only attribute 2 is read. The lambda captures x, so
            // its callback later formats that same object's value. AsyncHelper.RunAsyncAction is
            // given this view together with the work that DoAfterValueRead performs.
            return dlmsObjects.Select(
                x => new GxDlmsObjectRead(
                    x,
                    new List<GxAttributesRead>
                    {
                        new GxAttributesRead(2)
                        {
                            // The flag is set only for the clock object; for every register it is
                            // false.
                            ThrowException = x is GXDLMSClock,
                            DoAfterRead = () => AsyncHelper.RunAsyncAction(this, () => DoAfterValueRead(x))
                        }
                    })).ToList();
        }

        /// <summary>
        /// Dispatches on the runtime type of the object that was read. Any type other than a
        /// register or a clock is ignored.
        /// </summary>
        private void DoAfterValueRead(GXDLMSObject obj)
        {
            switch(obj)
            {
                case GXDLMSRegister reg:
                    // A register whose logical name has no cell in _obisesInDtDict is skipped
                    // without changing the table.
                    if (!_obisesInDtDict.TryGetValue(obj.LogicalName, out var cell)) return;
                    // The raw value is converted to a float, multiplied by the current scale
                    // multiplier and formatted for the cell. For example, 12345 with a ScaleValue
                    // of 0.001 gives 12.345 before formatting. If the conversion fails, the cell
                    // is set to null, which clears any earlier value.
                    _dt.Rows[cell.Item1][cell.Item2] =
                        ParameterHelper.TryConvertToFloat(reg.Value, out var val)
                            ? ParameterHelper.GetCellString(val * cbeScale.ScaleValue)
                            : null;
                    break;
                case GXDLMSClock clock:
                    // Copies the clock's Time, cast to DateTime, into the meter-time editor. This
                    // callback also runs again on each UpdateTable call.
                    gcMeterTime.DateEdit.DateTime = (DateTime)clock.Time;
                    break;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only during explicit disposal and then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every value column is read-only and non-focusable, with grouping,
        /// sorting, moving, merging and filtering switched off. The FieldName of each tariff column
        /// and of the sum column comes from the column-name constants that InitForm reuses for the
        /// DataTable. The scale combo's SelectedIndexChanged event is wired to
        /// cbeScale_SelectedIndexChanged, and the grid sits in pcGridControl below the two time
        /// groups and the settings group.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcCurrentValues = new GridControl();
            this.gvCurrentValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Caption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tariff8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMeterTime = new TimeGroupControl();
            this.gcLocalTime = new TimeGroupControl();
            this.gcSettingsView = new DevExpress.XtraEditors.GroupControl();
            this.cbeScale = new ScaleComboBoxEdit();
            this.pcGridControl = new DevExpress.XtraEditors.PanelControl();
            ((ISupportInitialize)(this.gcCurrentValues)).BeginInit();
            ((ISupportInitialize)(this.gvCurrentValues)).BeginInit();
            ((ISupportInitialize)(this.gcSettingsView)).BeginInit();
            this.gcSettingsView.SuspendLayout();
            ((ISupportInitialize)(this.cbeScale.Properties)).BeginInit();
            ((ISupportInitialize)(this.pcGridControl)).BeginInit();
            this.pcGridControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcCurrentValues
            // 
            this.gcCurrentValues.Dock = DockStyle.Fill;
            this.gcCurrentValues.DrawLastHorizontalLine = false;
            this.gcCurrentValues.DrawLastVerticalLine = false;
            this.gcCurrentValues.Location = new System.Drawing.Point(2, 2);
            this.gcCurrentValues.MainView = this.gvCurrentValues;
            this.gcCurrentValues.Name = "gcCurrentValues";
            this.gcCurrentValues.Size = new System.Drawing.Size(940, 135);
            this.gcCurrentValues.TabIndex = 11;
            this.gcCurrentValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrentValues});
            // 
            // gvCurrentValues
            // 
            this.gvCurrentValues.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvCurrentValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Caption,
            this.Tariff1,
            this.Tariff2,
            this.Tariff3,
            this.Tariff4,
            this.Tariff5,
            this.Tariff6,
            this.Tariff7,
            this.Tariff8,
            this.Sum});
            this.gvCurrentValues.GridControl = this.gcCurrentValues;
            this.gvCurrentValues.Name = "gvCurrentValues";
            this.gvCurrentValues.OptionsSelection.MultiSelect = true;
            this.gvCurrentValues.OptionsView.ShowGroupPanel = false;
            this.gvCurrentValues.OptionsView.ShowIndicator = false;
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
            this.Caption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.AllowMove = false;
            this.Caption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Caption.OptionsColumn.ReadOnly = true;
            this.Caption.OptionsFilter.AllowFilter = false;
            this.Caption.Visible = true;
            this.Caption.VisibleIndex = 0;
            this.Caption.Width = 220;
            // 
            // Tariff1
            // 
            this.Tariff1.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff1.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff1.Caption = TARIFF1_COLUMN_NAME;
            this.Tariff1.FieldName = TARIFF1_COLUMN_NAME;
            this.Tariff1.Name = TARIFF1_COLUMN_NAME;
            this.Tariff1.OptionsColumn.AllowEdit = false;
            this.Tariff1.OptionsColumn.AllowFocus = false;
            this.Tariff1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.AllowMove = false;
            this.Tariff1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff1.OptionsColumn.ReadOnly = true;
            this.Tariff1.OptionsFilter.AllowFilter = false;
            this.Tariff1.Visible = true;
            this.Tariff1.VisibleIndex = 1;
            this.Tariff1.Width = 80;
            // 
            // Tariff2
            // 
            this.Tariff2.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff2.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff2.Caption = TARIFF2_COLUMN_NAME;
            this.Tariff2.FieldName = TARIFF2_COLUMN_NAME;
            this.Tariff2.Name = TARIFF2_COLUMN_NAME;
            this.Tariff2.OptionsColumn.AllowEdit = false;
            this.Tariff2.OptionsColumn.AllowFocus = false;
            this.Tariff2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.AllowMove = false;
            this.Tariff2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff2.OptionsColumn.ReadOnly = true;
            this.Tariff2.OptionsFilter.AllowFilter = false;
            this.Tariff2.Visible = true;
            this.Tariff2.VisibleIndex = 2;
            this.Tariff2.Width = 80;
            // 
            // Tariff3
            // 
            this.Tariff3.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff3.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff3.Caption = TARIFF3_COLUMN_NAME;
            this.Tariff3.FieldName = TARIFF3_COLUMN_NAME;
            this.Tariff3.Name = TARIFF3_COLUMN_NAME;
            this.Tariff3.OptionsColumn.AllowEdit = false;
            this.Tariff3.OptionsColumn.AllowFocus = false;
            this.Tariff3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.AllowMove = false;
            this.Tariff3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff3.OptionsColumn.ReadOnly = true;
            this.Tariff3.OptionsFilter.AllowFilter = false;
            this.Tariff3.Visible = true;
            this.Tariff3.VisibleIndex = 3;
            this.Tariff3.Width = 80;
            // 
            // Tariff4
            // 
            this.Tariff4.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff4.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff4.Caption = TARIFF4_COLUMN_NAME;
            this.Tariff4.FieldName = TARIFF4_COLUMN_NAME;
            this.Tariff4.Name = TARIFF4_COLUMN_NAME;
            this.Tariff4.OptionsColumn.AllowEdit = false;
            this.Tariff4.OptionsColumn.AllowFocus = false;
            this.Tariff4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.AllowMove = false;
            this.Tariff4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff4.OptionsColumn.ReadOnly = true;
            this.Tariff4.OptionsFilter.AllowFilter = false;
            this.Tariff4.Visible = true;
            this.Tariff4.VisibleIndex = 4;
            this.Tariff4.Width = 80;
            // 
            // Tariff5
            // 
            this.Tariff5.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff5.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff5.Caption = TARIFF5_COLUMN_NAME;
            this.Tariff5.FieldName = TARIFF5_COLUMN_NAME;
            this.Tariff5.Name = TARIFF5_COLUMN_NAME;
            this.Tariff5.OptionsColumn.AllowEdit = false;
            this.Tariff5.OptionsColumn.AllowFocus = false;
            this.Tariff5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.AllowMove = false;
            this.Tariff5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff5.OptionsColumn.ReadOnly = true;
            this.Tariff5.OptionsFilter.AllowFilter = false;
            this.Tariff5.Visible = true;
            this.Tariff5.VisibleIndex = 5;
            this.Tariff5.Width = 80;
            // 
            // Tariff6
            // 
            this.Tariff6.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff6.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff6.Caption = TARIFF6_COLUMN_NAME;
            this.Tariff6.FieldName = TARIFF6_COLUMN_NAME;
            this.Tariff6.Name = TARIFF6_COLUMN_NAME;
            this.Tariff6.OptionsColumn.AllowEdit = false;
            this.Tariff6.OptionsColumn.AllowFocus = false;
            this.Tariff6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.AllowMove = false;
            this.Tariff6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff6.OptionsColumn.ReadOnly = true;
            this.Tariff6.OptionsFilter.AllowFilter = false;
            this.Tariff6.Visible = true;
            this.Tariff6.VisibleIndex = 6;
            this.Tariff6.Width = 80;
            // 
            // Tariff7
            // 
            this.Tariff7.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff7.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff7.Caption = TARIFF7_COLUMN_NAME;
            this.Tariff7.FieldName = TARIFF7_COLUMN_NAME;
            this.Tariff7.Name = TARIFF7_COLUMN_NAME;
            this.Tariff7.OptionsColumn.AllowEdit = false;
            this.Tariff7.OptionsColumn.AllowFocus = false;
            this.Tariff7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.AllowMove = false;
            this.Tariff7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff7.OptionsColumn.ReadOnly = true;
            this.Tariff7.OptionsFilter.AllowFilter = false;
            this.Tariff7.Visible = true;
            this.Tariff7.VisibleIndex = 7;
            this.Tariff7.Width = 80;
            // 
            // Tariff8
            // 
            this.Tariff8.AppearanceCell.Options.UseTextOptions = true;
            this.Tariff8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Tariff8.AppearanceHeader.Options.UseTextOptions = true;
            this.Tariff8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tariff8.Caption = TARIFF8_COLUMN_NAME;
            this.Tariff8.FieldName = TARIFF8_COLUMN_NAME;
            this.Tariff8.Name = TARIFF8_COLUMN_NAME;
            this.Tariff8.OptionsColumn.AllowEdit = false;
            this.Tariff8.OptionsColumn.AllowFocus = false;
            this.Tariff8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.AllowMove = false;
            this.Tariff8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Tariff8.OptionsColumn.ReadOnly = true;
            this.Tariff8.OptionsFilter.AllowFilter = false;
            this.Tariff8.Visible = true;
            this.Tariff8.VisibleIndex = 8;
            this.Tariff8.Width = 80;
            // 
            // Sum
            // 
            this.Sum.AppearanceCell.Options.UseTextOptions = true;
            this.Sum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Sum.AppearanceHeader.Options.UseTextOptions = true;
            this.Sum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Sum.Caption = SUM_COLUMN_NAME;
            this.Sum.FieldName = SUM_COLUMN_NAME;
            this.Sum.Name = SUM_COLUMN_NAME;
            this.Sum.OptionsColumn.AllowEdit = false;
            this.Sum.OptionsColumn.AllowFocus = false;
            this.Sum.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.AllowMove = false;
            this.Sum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Sum.OptionsColumn.ReadOnly = true;
            this.Sum.OptionsFilter.AllowFilter = false;
            this.Sum.Visible = true;
            this.Sum.VisibleIndex = 9;
            this.Sum.Width = 80;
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
            // gcSettingsView
            // 
            this.gcSettingsView.AppearanceCaption.Options.UseTextOptions = true;
            this.gcSettingsView.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcSettingsView.Controls.Add(this.cbeScale);
            this.gcSettingsView.Location = new System.Drawing.Point(392, 10);
            this.gcSettingsView.Name = "gcSettingsView";
            this.gcSettingsView.Size = new System.Drawing.Size(226, 70);
            this.gcSettingsView.TabIndex = 18;
            this.gcSettingsView.Text = "View's settings";
            // 
            // cbeScale
            // 
            this.cbeScale.EditValue = "";
            this.cbeScale.Location = new System.Drawing.Point(17, 33);
            this.cbeScale.Name = "cbeScale";
            this.cbeScale.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeScale.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeScale.Size = new System.Drawing.Size(193, 20);
            this.cbeScale.TabIndex = 1;
            this.cbeScale.SelectedIndexChanged += new EventHandler(this.cbeScale_SelectedIndexChanged);
            // 
            // pcGridControl
            // 
            this.pcGridControl.Controls.Add(this.gcCurrentValues);
            this.pcGridControl.Location = new System.Drawing.Point(12, 86);
            this.pcGridControl.Name = "pcGridControl";
            this.pcGridControl.Size = new System.Drawing.Size(944, 139);
            this.pcGridControl.TabIndex = 19;
            // 
            // CurrentValuesView_v5
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pcGridControl);
            this.Controls.Add(this.gcSettingsView);
            this.Controls.Add(this.gcLocalTime);
            this.Controls.Add(this.gcMeterTime);
            this.MinimumSize = new System.Drawing.Size(966, 235);
            this.Name = "CurrentValuesView";
            this.Size = new System.Drawing.Size(966, 235);
            ((ISupportInitialize)(this.gcCurrentValues)).EndInit();
            ((ISupportInitialize)(this.gvCurrentValues)).EndInit();
            ((ISupportInitialize)(this.gcSettingsView)).EndInit();
            this.gcSettingsView.ResumeLayout(false);
            ((ISupportInitialize)(this.cbeScale.Properties)).EndInit();
            ((ISupportInitialize)(this.pcGridControl)).EndInit();
            this.pcGridControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
