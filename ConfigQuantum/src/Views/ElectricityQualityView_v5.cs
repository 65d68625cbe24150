/*
 * Shows the voltage deviation for each phase and the frequency deviation, read from a DLMS meter,
 * in a four-row grid backed by a DataTable, next to the meter and local clock times. InitForm
 * builds the table's columns and four empty rows, and Localize writes into those rows, so InitForm
 * must run first. GetObjectsForRead picks registers by meter type and gives each a single read of
 * attribute 2. After each read, DoAfterValueRead runs through AsyncHelper and sends a register
 * value to its cell through the logical-name dictionary, or a clock value to the meter time box.
 * SaveToFile exports both time boxes and the grid.
 */
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection;
using Connection.Enums;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DateTime = System.DateTime;


namespace ConfigQuantum.Views
{
    public partial class ElectricityQualityView_v5 : MainView
    {
        #region Fields                
        
        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString for the row captions and column
        /// headers.
        /// </summary>
        private const string RES_STR_DEVIATION_VOLTAGE_PHASE1 = "ElectricityQualityView_DeviationVoltagePhase1";
        private const string RES_STR_DEVIATION_VOLTAGE_PHASE2 = "ElectricityQualityView_DeviationVoltagePhase2";
        private const string RES_STR_DEVIATION_VOLTAGE_PHASE3 = "ElectricityQualityView_DeviationVoltagePhase3";
        private const string RES_STR_DEVIATION_FREQUENCY = "ElectricityQualityView_DeviationFrequency";
        private const string RES_STR_POSITIVE = "ElectricityQualityView_Positive";
        private const string RES_STR_NEGATIVE = "ElectricityQualityView_Negative";

        /// <summary>
        /// Row indexes into _dt; each must stay below the four rows that InitForm adds.
        /// </summary>
        private const int ROW_DEVIATION_VOLTAGE_PHASE1 = 0;
        private const int ROW_DEVIATION_VOLTAGE_PHASE2 = 1;
        private const int ROW_DEVIATION_VOLTAGE_PHASE3 = 2;
        private const int ROW_DEVIATION_FREQUENCY = 3;

        private const string POSITIVE_COLUMN_NAME = "Positive";
        private const string NEGATIVE_COLUMN_NAME = "Negative";

        /// <summary>
        /// Shared by InitForm, Localize and DoAfterValueRead; it is the grid's data source, so
        /// writes to its cells show up in the grid.
        /// </summary>
        private readonly DataTable _dt = new DataTable("table1");
        
        /// <summary>
        /// Maps a register's logical name to its target row and column; names ending in .128.0.255
        /// go to Positive and .129.0.255 to Negative, for example "1.0.52.129.0.255" goes to row 1,
        /// Negative.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, string>> _obisesInDtDict = new Dictionary<string, Tuple<int, string>>
            {
                //obis                //row                      //column
                {"1.0.32.128.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE1, POSITIVE_COLUMN_NAME)},
                {"1.0.32.129.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE1, NEGATIVE_COLUMN_NAME)},
                {"1.0.52.128.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE2, POSITIVE_COLUMN_NAME)},
                {"1.0.52.129.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE2, NEGATIVE_COLUMN_NAME)},
                {"1.0.72.128.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE3, POSITIVE_COLUMN_NAME)},
                {"1.0.72.129.0.255", Tuple.Create(ROW_DEVIATION_VOLTAGE_PHASE3, NEGATIVE_COLUMN_NAME)},
                {"1.0.14.128.0.255", Tuple.Create(ROW_DEVIATION_FREQUENCY, POSITIVE_COLUMN_NAME)},
                {"1.0.14.129.0.255", Tuple.Create(ROW_DEVIATION_FREQUENCY, NEGATIVE_COLUMN_NAME)}
            };

        #endregion Fields        

        #region Ctor
        public ElectricityQualityView_v5()
        {
            InitializeComponent();
        }
        #endregion Ctor

        #region Methods

        protected override void InitForm()
        {
            // Column names come from the grid columns' FieldName values, so the table's fields
            // bind to those columns.
            _dt.Columns.Add(Caption.FieldName);
            _dt.Columns.Add(Positive.FieldName);
            _dt.Columns.Add(Negative.FieldName);

            // Four rows match the ROW_ constants 0 to 3; with fewer rows, Localize would index
            // past the end of Rows.
            for (int i = 0; i < 4; i++)
            {
                _dt.Rows.Add();
            }

            gcElectricityQuality.DataSource = _dt;
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";

            // Single-phase meters read only the phase 1 and frequency registers, so the phase 2
            // and phase 3 rows stay empty; any other MeterType throws ArgumentOutOfRangeException.
            switch (Device.MeterType)
            {
                case MeterType.SinglePhase:
                    return GetReadRegistersObjects(new List<GXDLMSObject>
                    {
                        new GXDLMSRegister("1.0.32.128.0.255"),
                        new GXDLMSRegister("1.0.32.129.0.255"),
                        new GXDLMSRegister("1.0.14.128.0.255"),
                        new GXDLMSRegister("1.0.14.129.0.255"),
                        new GXDLMSClock("0.0.1.0.0.255")
                    });

                case MeterType.PolyPhase:
                    return GetReadRegistersObjects(new List<GXDLMSObject>
                    {
                        new GXDLMSRegister("1.0.32.128.0.255"),
                        new GXDLMSRegister("1.0.32.129.0.255"),
                        new GXDLMSRegister("1.0.52.128.0.255"),
                        new GXDLMSRegister("1.0.52.129.0.255"),
                        new GXDLMSRegister("1.0.72.128.0.255"),
                        new GXDLMSRegister("1.0.72.129.0.255"),
                        new GXDLMSRegister("1.0.14.128.0.255"),
                        new GXDLMSRegister("1.0.14.129.0.255"),
                        new GXDLMSClock("0.0.1.0.0.255")
                    });

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void RefreshData()
        {
            // Local time is set only here, while the meter time comes from the clock read.
            gcLocalTime.DateEdit.DateTime = DateTime.Now;
        }

        public override bool IsCanSaveToFile()
        {
            return true;
        }

        public override void SaveToFile(string path)
        {
            // The first element groups the two time boxes in an array, and the grid view follows
            // it.
            path.ExportViewToExcel(new object[] {new[] {gcMeterTime, gcLocalTime}, gvElectricityQuality});
        }

        public override void Localize()
        {
            Caption.Caption = Localization.GetLocalizedString("Common_Caption");
            Positive.Caption = Localization.GetLocalizedString(RES_STR_POSITIVE);
            Negative.Caption = Localization.GetLocalizedString(RES_STR_NEGATIVE);

            // Caption cells are rewritten on each call, so switching language relabels the rows
            // without touching the read values.
            _dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE1][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE1);
            _dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE2][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE2);
            _dt.Rows[ROW_DEVIATION_VOLTAGE_PHASE3][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_VOLTAGE_PHASE3);
            _dt.Rows[ROW_DEVIATION_FREQUENCY][Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DEVIATION_FREQUENCY);

            gcMeterTime.Text = Localization.GetLocalizedString("Common_MeterTime");
            gcLocalTime.Text = Localization.GetLocalizedString("Common_LocalTime");                        
        }

        private List<GxDlmsObjectRead> GetReadRegistersObjects(List<GXDLMSObject> dlmsObjects)
        {
            // Each object gets one read of attribute 2 with a try count of 3.
            return dlmsObjects.Select(x => new GxDlmsObjectRead(x, new List<GxAttributesRead>
            {
                new GxAttributesRead(attribute: 2, tryCount: 3)
                {
                    // Only clock reads are marked to throw; register reads are not.
                    ThrowException = x is GXDLMSClock,
                    DoAfterRead = () => AsyncHelper.RunAsyncAction(this, () => DoAfterValueRead(x))
                }
            })).ToList();
        }

        private void DoAfterValueRead(GXDLMSObject obj)
        {
            switch (obj)
            {
                case GXDLMSRegister register:
                {
                    // Logical names that are missing from the dictionary are ignored and leave the
                    // table unchanged.
                    if (!_obisesInDtDict.TryGetValue(register.LogicalName, out var rowColumn)) return;

                    var row = _dt.Rows[rowColumn.Item1];
                    if (row == null) return;

                    // If the value converts to float, the cell gets it formatted by GetCellString;
                    // otherwise the cell is set to null, which clears any earlier value.
                    row[rowColumn.Item2] = register.Value.TryConvertToFloat(out float valueFloat) ? valueFloat.GetCellString() : null;
                    break;
                }
                case GXDLMSClock clock:
                    // The clock's Time is cast to DateTime and shown in the meter time box.
                    gcMeterTime.DateEdit.DateTime = (DateTime) clock.Time;
                    break;
            }
        }

        
        #endregion Methods
    }
}
