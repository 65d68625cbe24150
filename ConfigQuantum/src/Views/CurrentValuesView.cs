/*
 * Displays register totals read through Gurux DLMS objects in a six-row, per-tariff grid, next to
 * the device clock time and the machine's local time. InitForm must run before anything else
 * touches the view. It builds the list of register and clock objects to read, sized for four or
 * eight tariffs, and shapes the backing DataTable and the grid to match. GetObjectsForRead hands
 * out that same list, and RefreshData takes the objects back from it, extracts the clock time and
 * a logical-name-to-value dictionary, and fills the cells through UpdateTable. The scale combo
 * drives both the cell values and the unit prefix in the row captions, so its change handler
 * reruns LocalizeRows and UpdateTable on the stored dictionary without a new read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Connection;
using Connection.Enums;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using Gurux.DLMS.Objects;
using ConfigQuantum.Helpers;

namespace ConfigQuantum.Views
{
    public partial class CurrentValuesView : MainView
    {
        /// <summary>
        /// Backing table for gcCurrentValues, bound in InitForm. It gets one column per shown grid
        /// column, named by the grid column's FieldName, and exactly six rows indexed by the ROW_*
        /// constants. Columns added by name alone default to string type, so cells hold the text
        /// from GetCellString and the caption text from LocalizeRows.
        /// </summary>
        private readonly DataTable _dt = new DataTable("table1");
        /// <summary>
        /// Latest register values keyed by logical-name string. RefreshData replaces this whole
        /// dictionary on each refresh; UpdateTable only reads it. It starts empty, so an
        /// UpdateTable run before the first refresh works from no data.
        /// </summary>
        private Dictionary<string, float?> _dictValues = new Dictionary<string, float?>(); 
        /// <summary>
        /// Built once in InitForm and then shared by reference. GetObjectsForRead returns this
        /// exact list, and RefreshData reads the GxObject of each entry, so both methods see the
        /// same object instances. It stays null until InitForm runs.
        /// </summary>
        private List<GxDlmsObjectRead> _readObjects; 
        
        /// <summary>
        /// Resource keys for the six row captions, resolved through Localization.GetLocalizedString
        /// in LocalizeRows; each key pairs with the ROW_* constant of the same name.
        /// </summary>
        private const string RES_STR_ACTIVE_ENERGY = "CurrentValuesView_ActiveEnergy";
        private const string RES_STR_ACTIVE_ENERGY_FORWARD = "CurrentValuesView_ActiveEnergyForward";
        private const string RES_STR_ACTIVE_ENERGY_REVERSE = "CurrentValuesView_ActiveEnergyReverse";
        private const string RES_STR_REACTIVE_ENERGY = "CurrentValuesView_ReactiveEnergy";
        private const string RES_STR_REACTIVE_ENERGY_FORWARD = "CurrentValuesView_ReactiveEnergyForward";
        private const string RES_STR_REACTIVE_ENERGY_REVERSE = "CurrentValuesView_ReactiveEnergyReverse";
        
        /// <summary>
        /// Row indexes into _dt. InitForm adds exactly six rows, so each constant must stay within
        /// 0–5; UpdateTable and LocalizeRows both index rows through these constants, never by
        /// literal numbers.
        /// </summary>
        private const int ROW_ACTIVE_ENERGY_NUM = 0;
        private const int ROW_ACTIVE_ENERGY_FORWARD_NUM = 1;
        private const int ROW_ACTIVE_ENERGY_REVERSE_NUM = 2;
        private const int ROW_REACTIVE_ENERGY_NUM = 3;
        private const int ROW_REACTIVE_ENERGY_FORWARD_NUM = 4;
        private const int ROW_REACTIVE_ENERGY_REVERSE_NUM = 5;
        
        /// <summary>
        /// Only builds the designer controls. The read list, table columns and rows are created
        /// later in InitForm, which must run before RefreshData, UpdateTable or LocalizeRows use
        /// _readObjects or _dt.Rows.
        /// </summary>
        public CurrentValuesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the read list and the table layout from Device. The register list has six
        /// logical-name groups, and each group takes final-field indexes 0–4 in every case, plus
        /// 5–8 when the device has eight tariffs. The clock object is then appended last. That
        /// gives 31 objects for four tariffs and 55 for eight. The table gets Caption, the tariff
        /// columns that apply, and Sum, followed by six empty rows.
        /// </summary>
        protected override void InitForm()
        {
            // Every register's Scaler is looked up with the dictionary indexer, so DictScalers
            // must hold every logical name listed below (30 keys, or 54 for eight tariffs); a
            // missing key throws KeyNotFoundException and InitForm stops partway.
            Dictionary<string, double> dictScalers = Device.DictScalers;
            // Entries come in groups of five per logical-name family. UpdateTable maps final index
            // 0 of a family to the Sum column and indexes 1–4 to Tariff1–Tariff4. Example:
            // "1.0.1.8.3.255" lands in row ROW_ACTIVE_ENERGY_FORWARD_NUM, column Tariff3. Each
            // register has its Scaler set from the device dictionary before it is read.
            _readObjects =
                new List<GxDlmsObjectRead>
                {
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.0.255")
                    {
                        Scaler = dictScalers["1.0.15.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.1.255")
                    {
                        Scaler = dictScalers["1.0.15.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.2.255")
                    {
                        Scaler = dictScalers["1.0.15.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.3.255")
                    {
                        Scaler = dictScalers["1.0.15.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.4.255")
                    {
                        Scaler = dictScalers["1.0.15.8.4.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.0.255")
                    {
                        Scaler = dictScalers["1.0.1.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.1.255")
                    {
                        Scaler = dictScalers["1.0.1.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.2.255")
                    {
                        Scaler = dictScalers["1.0.1.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.3.255")
                    {
                        Scaler = dictScalers["1.0.1.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.4.255")
                    {
                        Scaler = dictScalers["1.0.1.8.4.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.0.255")
                    {
                        Scaler = dictScalers["1.0.2.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.1.255")
                    {
                        Scaler = dictScalers["1.0.2.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.2.255")
                    {
                        Scaler = dictScalers["1.0.2.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.3.255")
                    {
                        Scaler = dictScalers["1.0.2.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.4.255")
                    {
                        Scaler = dictScalers["1.0.2.8.4.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.0.255")
                    {
                        Scaler = dictScalers["1.0.16.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.1.255")
                    {
                        Scaler = dictScalers["1.0.16.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.2.255")
                    {
                        Scaler = dictScalers["1.0.16.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.3.255")
                    {
                        Scaler = dictScalers["1.0.16.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.4.255")
                    {
                        Scaler = dictScalers["1.0.16.8.4.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.0.255")
                    {
                        Scaler = dictScalers["1.0.3.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.1.255")
                    {
                        Scaler = dictScalers["1.0.3.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.2.255")
                    {
                        Scaler = dictScalers["1.0.3.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.3.255")
                    {
                        Scaler = dictScalers["1.0.3.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.4.255")
                    {
                        Scaler = dictScalers["1.0.3.8.4.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.0.255")
                    {
                        Scaler = dictScalers["1.0.4.8.0.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.1.255")
                    {
                        Scaler = dictScalers["1.0.4.8.1.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.2.255")
                    {
                        Scaler = dictScalers["1.0.4.8.2.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.3.255")
                    {
                        Scaler = dictScalers["1.0.4.8.3.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.4.255")
                    {
                        Scaler = dictScalers["1.0.4.8.4.255"]
                    })
                };
            // Adds indexes 5–8 for the same six families. This must be guarded by the same
            // TariffCount.Eight test used for the table columns and in UpdateTable, so that every
            // value read has a column to land in.
            if (Device.TariffCount == TariffCount.Eight)
            {
                _readObjects.AddRange(new List<GxDlmsObjectRead>
                {
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.5.255")
                    {
                        Scaler = dictScalers["1.0.15.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.6.255")
                    {
                        Scaler = dictScalers["1.0.15.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.7.255")
                    {
                        Scaler = dictScalers["1.0.15.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.15.8.8.255")
                    {
                        Scaler = dictScalers["1.0.15.8.8.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.5.255")
                    {
                        Scaler = dictScalers["1.0.1.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.6.255")
                    {
                        Scaler = dictScalers["1.0.1.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.7.255")
                    {
                        Scaler = dictScalers["1.0.1.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.8.8.255")
                    {
                        Scaler = dictScalers["1.0.1.8.8.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.5.255")
                    {
                        Scaler = dictScalers["1.0.2.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.6.255")
                    {
                        Scaler = dictScalers["1.0.2.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.7.255")
                    {
                        Scaler = dictScalers["1.0.2.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.2.8.8.255")
                    {
                        Scaler = dictScalers["1.0.2.8.8.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.5.255")
                    {
                        Scaler = dictScalers["1.0.16.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.6.255")
                    {
                        Scaler = dictScalers["1.0.16.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.7.255")
                    {
                        Scaler = dictScalers["1.0.16.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.16.8.8.255")
                    {
                        Scaler = dictScalers["1.0.16.8.8.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.5.255")
                    {
                        Scaler = dictScalers["1.0.3.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.6.255")
                    {
                        Scaler = dictScalers["1.0.3.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.7.255")
                    {
                        Scaler = dictScalers["1.0.3.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.8.8.255")
                    {
                        Scaler = dictScalers["1.0.3.8.8.255"]
                    }),

                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.5.255")
                    {
                        Scaler = dictScalers["1.0.4.8.5.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.6.255")
                    {
                        Scaler = dictScalers["1.0.4.8.6.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.7.255")
                    {
                        Scaler = dictScalers["1.0.4.8.7.255"]
                    }),
                    new GxDlmsObjectRead(new GXDLMSRegister("1.0.4.8.8.255")
                    {
                        Scaler = dictScalers["1.0.4.8.8.255"]
                    }),

                });
            }
            
            // The clock goes last and takes no scaler. RefreshData finds its time through
            // ParameterHelper.TryFindDateTime over the whole list, so its position does not matter
            // to that lookup.
            _readObjects.Add(
                new GxDlmsObjectRead(new GXDLMSClock("0.0.1.0.0.255")));
            
            // Column names are taken from the designer columns' FieldName values, so the grid
            // binds each GridColumn to the table column of the same name. A renamed FieldName
            // stays consistent here and in UpdateTable.
            _dt.Columns.Add(Caption.FieldName);
            _dt.Columns.Add(Tariff1.FieldName);
            _dt.Columns.Add(Tariff2.FieldName);
            _dt.Columns.Add(Tariff3.FieldName);
            _dt.Columns.Add(Tariff4.FieldName);
            // Only an eight-tariff device gets table columns Tariff5–Tariff8. Without this branch
            // those names do not exist in _dt, and UpdateTable's matching guard keeps it from
            // writing to them.
            if (Device.TariffCount == TariffCount.Eight)
            {
                _dt.Columns.Add(Tariff5.FieldName);
                _dt.Columns.Add(Tariff6.FieldName);
                _dt.Columns.Add(Tariff7.FieldName);
                _dt.Columns.Add(Tariff8.FieldName);
            }
            else
            {
                // With four tariffs the grid columns 5–8 have no data column behind them, so they
                // are hidden instead of showing as empty.
                Tariff5.Visible 
                    = Tariff6.Visible 
                    = Tariff7.Visible
                    = Tariff8.Visible
                    = false;
                // Shrinks the grid panel by the four hidden column widths. With the designer's 80
                // each, the width goes from 944 to 944 − 320 = 624, and the height of 139 is
                // unchanged.
                pcGridControl.Size =
                    new System.Drawing.Size(
                        pcGridControl.Width 
                        - Tariff5.Width 
                        - Tariff6.Width
                        - Tariff7.Width 
                        - Tariff8.Width, 
                        pcGridControl.Height);
                // Lowers the view's minimum width by the same 320 pixels (966 to 646) so the
                // narrower panel doesn't leave a forced empty margin; the minimum height of 235 is
                // kept.
                MinimumSize =
                    new System.Drawing.Size(
                        MinimumSize.Width 
                        - Tariff5.Width
                        - Tariff6.Width
                        - Tariff7.Width
                        - Tariff8.Width, 
                        MinimumSize.Height);
            }

            // Sum is added after the optional tariff columns in either branch, so the table's
            // column order mirrors the grid's visible order with Sum at the end.
            _dt.Columns.Add(Sum.FieldName);

            // One row per ROW_* constant. The cells stay DBNull until LocalizeRows writes the
            // captions and UpdateTable writes the values.
            for (int i = 0; i < 6; i++)
            {
                _dt.Rows.Add();
            }
            // Binding happens after all columns and rows exist, so the grid sees the final layout
            // at once.
            gcCurrentValues.DataSource = _dt;
        }

        /// <summary>
        /// Turns the objects in _readObjects into display data. It collects each wrapper's
        /// GxObject, stamps the local time, copies the clock time if one is found, rebuilds
        /// _dictValues, and redraws the cells through UpdateTable. It fails if InitForm has not
        /// filled _readObjects yet.
        /// </summary>
        public override void RefreshData()
        {
            var readed = _readObjects.Select(x => x.GxObject).ToList();

            // Local time is taken at refresh time, so the two time boxes show the meter clock and
            // the machine clock as of the same refresh.
            gcLocalTime.DateEdit.DateTime = DateTime.Now;

            DateTime dateTime;
            // When no date-time is found among the objects, gcMeterTime keeps whatever it showed
            // before instead of being cleared.
            if (ParameterHelper.TryFindDateTime(readed, out dateTime))
            {
                gcMeterTime.DateEdit.DateTime = dateTime;
            }

            // The dictionary is replaced, not merged, so a value missing from this read is no
            // longer available to UpdateTable.
            _dictValues = ParameterHelper.GetDictionaryValues(readed);

            UpdateTable();
        }

        /// <summary>
        /// Answers true in every case; the objects to read come from GetObjectsForRead.
        /// </summary>
        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        /// <summary>
        /// errorStr is always empty and no check can fail here. The returned list is _readObjects
        /// itself, not a copy, so anything filled into its objects is what RefreshData later reads.
        /// </summary>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            return _readObjects;
        }

        /// <summary>
        /// Export is always offered for this view.
        /// </summary>
        public override bool IsCanSaveToFile()
        {
            return true;
        }

        /// <summary>
        /// Hands the exporter the two time boxes as one array, followed by the grid view, in that
        /// order.
        /// </summary>
        public override void SaveToFile(string path)
        {
            Utils.ExportViewToExcel(path, new object[]
            {
                new TimeGroupControl[] { gcMeterTime, gcLocalTime },
                gvCurrentValues
            });
        }

        /// <summary>
        /// Writes every value cell of _dt from _dictValues. Each cell is the stored value times the
        /// current scale, formatted by GetCellString. Example: with 12345 stored for
        /// "1.0.1.8.2.255" and a scale of 0.001, the Tariff2 cell of row
        /// ROW_ACTIVE_ENERGY_FORWARD_NUM gets GetCellString(about 12.345). If TryGetValue yields a
        /// null float?, lifted multiplication keeps it null.
        /// </summary>
        private void UpdateTable()
        {
            // The scale is read fresh on each call, so a scale change only needs this method to
            // rescale the stored values, with no new read from the device.
            float scale = cbeScale.ScaleValue;

            // Row 1
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.1.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.2.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.3.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.4.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.0.255") * scale);

            // Row 2
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.1.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.2.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.3.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.4.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.0.255") * scale);

            // Row 3
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.1.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.2.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.3.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.4.255") * scale);
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.0.255") * scale);

            // Row 4
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.1.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.2.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.3.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.4.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.0.255") * scale);

            // Row 5
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.1.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.2.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.3.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.4.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.0.255") * scale);

            // Row 6
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff1.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.1.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff2.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.2.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff3.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.3.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff4.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.4.255") * scale);
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Sum.FieldName] =
                ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.0.255") * scale);

            // The guard must match InitForm: columns Tariff5–Tariff8 exist in _dt only for eight
            // tariffs, and writing to an absent column name through the DataRow indexer throws
            // ArgumentException.
            if (Device.TariffCount == TariffCount.Eight)
            {
                // Row 1
                _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.5.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.6.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.7.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.15.8.8.255") * scale);

                // Row 2
                _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.5.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.6.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.7.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.1.8.8.255") * scale);

                // Row 3
                _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.5.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.6.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.7.255") * scale);
                _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.2.8.8.255") * scale);

                // Row 4
                _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.5.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.6.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.7.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.16.8.8.255") * scale);

                // Row 5
                _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.5.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.6.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.7.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.3.8.8.255") * scale);

                // Row 6
                _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff5.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.5.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff6.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.6.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff7.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.7.255") * scale);
                _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Tariff8.FieldName] =
                    ParameterHelper.GetCellString(ParameterHelper.TryGetValue(_dictValues, "1.0.4.8.8.255") * scale);
            }
        }

        /// <summary>
        /// FillAndLocalize runs first so that LocalizedScale is current when LocalizeRows builds
        /// the captions. Because the captions go into _dt rows, InitForm must already have created
        /// them. Tariff5–Tariff8 captions are set even when those columns are hidden, so they are
        /// ready if the columns are shown.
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

        /// <summary>
        /// Each row caption is the localized row name, a comma and space, the scale's localized
        /// prefix, and a unit string. The first three rows use the Common_WattHour unit and the
        /// last three use Common_VarHour. Example: if the name resolves to "Active energy", the
        /// prefix to "k" and the unit to "Wh", the caption reads "Active energy, kWh".
        /// </summary>
        private void LocalizeRows()
        {
            string scale = cbeScale.LocalizedScale;
            _dt.Rows[ROW_ACTIVE_ENERGY_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY) 
                + ", " 
                + scale 
                + Localization.GetLocalizedString("Common_WattHour");
            _dt.Rows[ROW_ACTIVE_ENERGY_FORWARD_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY_FORWARD) 
                + ", " 
                + scale 
                + Localization.GetLocalizedString("Common_WattHour");
            _dt.Rows[ROW_ACTIVE_ENERGY_REVERSE_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_ACTIVE_ENERGY_REVERSE) 
                + ", " 
                + scale
                + Localization.GetLocalizedString("Common_WattHour");
            _dt.Rows[ROW_REACTIVE_ENERGY_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY) 
                + ", " 
                + scale 
                + Localization.GetLocalizedString("Common_VarHour");
            _dt.Rows[ROW_REACTIVE_ENERGY_FORWARD_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY_FORWARD) 
                + ", "
                + scale
                + Localization.GetLocalizedString("Common_VarHour");
            _dt.Rows[ROW_REACTIVE_ENERGY_REVERSE_NUM][Caption.FieldName] =
                Localization.GetLocalizedString(RES_STR_REACTIVE_ENERGY_REVERSE) 
                + ", "
                + scale
                + Localization.GetLocalizedString("Common_VarHour");
        }
        
        /// <summary>
        /// Both steps are needed because the scale appears in the caption prefix and in the
        /// multiplied values. Running only one would leave captions and numbers on different
        /// scales. UpdateTable works from the stored _dictValues, so nothing is reread from the
        /// device.
        /// </summary>
        private void cbeScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            LocalizeRows();
            UpdateTable();
        }
    }
}
