/*
 * Abstract base view that shows a meter's instantaneous values as a grid with one row per value
 * kind, together with two vector pictures and the meter and local time groups. Subclasses pick the
 * rows and the DLMS objects to read, and this class passes those choices on through its sealed
 * overrides. InitForm must run before Localize fills captions, because it creates the table
 * columns, adds one row per type and then grows the grid panel while moving the controls below it
 * down. Localize maps each row's Id back to its type to set the caption, and SaveToFile exports
 * the time groups, the grid and the vector bitmaps to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection;
using Connection.Enums;

namespace ConfigQuantum.Views
{
    public abstract partial class BaseInstantValuesView : MainView
    {
        #region Types

        /// <summary>
        /// Kinds of rows the grid can show. Each row's Id cell holds the member, and Localize reads
        /// it back as a string and parses it by name, so member names act as row keys.
        /// </summary>
        protected enum InstantValueType
        {
            ActivePower,
            ReactivePower,
            ApparentPower,
            PowerFactor,
            Voltage,
            Current,
            CurrentNeutral,
            LinearVoltage,
            Frequency,
            ReactivePowerFactor,
            DiffCurrentAbs,
            DiffCurrentProcent
        }
        #endregion

        #region Const

        /// <summary>
        /// Resource keys for the last column header: RES_STR_VALUE on single-phase meters,
        /// RES_STR_PHASE_SUM otherwise.
        /// </summary>
        private const string RES_STR_PHASE_SUM = "InstantValuesView_Phase_Sum";
        private const string RES_STR_VALUE = "InstantValuesView_Value";

        /// <summary>
        /// Resource keys for row captions that have no shared "Common_" entry.
        /// </summary>
        private const string RES_STR_LINEAR_VOLTAGE = "InstantValuesView_LinearVoltage";
        private const string RES_STR_REACTIVE_POWER_FACTOR = "InstantValuesView_ReactivePowerFactor";
        private const string RES_STR_DIFF_CURRENT_ABS = "InstantValuesView_DiffCurrentAbs";
        private const string RES_STR_DIFF_CURRENT_PROCENT = "InstantValuesView_DiffCurrentProcent";
        #endregion

        #region public

        /// <summary>
        /// Конструктор
        /// </summary>
        protected BaseInstantValuesView()
        {
            // Builds the designer layout, which InitForm later resizes to match the meter type and
            // the number of rows.
            InitializeComponent();

        }
        #endregion

        #region abstract

        /// <summary>
        /// Row types in display order, and each one becomes a single grid row. Because Id is the
        /// primary key, a duplicate type makes Rows.Add throw a ConstraintException.
        /// </summary>
        protected abstract List<InstantValueType> GetInstantValueTypes();

        /// <summary>
        /// Objects to read from the meter, passed through unchanged by GetObjectsForRead together
        /// with its error text.
        /// </summary>
        protected abstract List<GxDlmsObjectRead> GetGxDlmsReadObjectsList(out string errorStr);
        #endregion


        #region Fields

        /// <summary>
        /// Data bound to the grid. Its column names equal the grid columns' FieldName values, and
        /// it is keyed by Id.
        /// </summary>
        protected readonly DataTable Dt = new DataTable("table1");


        #endregion

        #region Override's
        /// <summary>
        /// Инициализация данных отображения
        /// </summary> 
        protected sealed override void InitForm()
        {
            // Polyphase meters get per-phase columns. Every other meter type takes the else branch
            // and keeps only the sum column.
            if (Device.MeterType == MeterType.PolyPhase)
            {
                Dt.Columns.Add(Id.FieldName);
                Dt.Columns.Add(Caption.FieldName);
                Dt.Columns.Add(PhaseL1.FieldName);
                Dt.Columns.Add(PhaseL2.FieldName);
                Dt.Columns.Add(PhaseL3.FieldName);
                Dt.Columns.Add(PhaseSum.FieldName);
            }
            else
            {
                Dt.Columns.Add(Id.FieldName);
                Dt.Columns.Add(Caption.FieldName);
                Dt.Columns.Add(PhaseSum.FieldName);

                PhaseL1.Visible = false;
                PhaseL2.Visible = false;
                PhaseL3.Visible = false;

                // The three phase columns are hidden, so the grid panel and the minimum size of
                // the view are both narrowed by 232 px.
                pcGridControl.Size = new Size(pcGridControl.Size.Width - 232, pcGridControl.Size.Height);
                MinimumSize = new Size(MinimumSize.Width - 232, MinimumSize.Height);
            }

            // Keying on Id lets each row be found by its type and rejects repeated types.
            Dt.PrimaryKey = new [] {Dt.Columns[Id.FieldName]};
            var instantValueTypes = GetInstantValueTypes();
            foreach (InstantValueType type in instantValueTypes)
            {
                // Only the Id cell is set here. Localize fills Caption, and the value cells stay
                // empty in this class.
                Dt.Rows.Add(new object[] {type});
            }

            // Each row adds 19 px. For 5 types the offset is 95, so the panel grows from 25 to
            // 120, the vector pictures move from Y 117 to 212, ceScale moves from 423 to 518, and
            // the minimum height rises from 445 to 540.
            int offset = instantValueTypes.Count * 19;

            pcGridControl.Size = new Size(pcGridControl.Size.Width, pcGridControl.Size.Height+offset);
            
            peCommonVector.Location = new Point(peCommonVector.Location.X, peCommonVector.Location.Y + offset);
            pePhaseVector.Location = new Point(pePhaseVector.Location.X, pePhaseVector.Location.Y + offset);
            ceScale.Location = new Point(ceScale.Location.X, ceScale.Location.Y + offset);

            MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height + offset);

            // The grid is bound only after its columns and rows exist, so it picks up the full
            // schema.
            gcInstantValues.DataSource = Dt;
            peCommonVector.DrawGraficPicture(false);
            // Only SinglePhase hides the phase picture and the scale checkbox. Other meter types
            // keep both visible.
            if (Device.MeterType == MeterType.SinglePhase)
            {
                pePhaseVector.Visible = false;
                ceScale.Visible = false;
            }
            else
            {
                // The phase picture takes the checkbox state before its first draw, so its first
                // image already matches the Scale option.
                pePhaseVector.ScaledDraw = ceScale.Checked;
                pePhaseVector.DrawGraficPicture(false);
            }
        }

        /// <summary>
        /// Необходимо ли производить первое чтение значений сразу после создания вида
        /// </summary>
        public sealed override bool ReadValuesOnCreate()
        {
            // Returning true makes the host read values as soon as the view is created.
            return true;
        }

        /// <summary>
        /// Задать перечень объектов доступных для чтения
        /// </summary>
        public sealed override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            return GetGxDlmsReadObjectsList(out errorStr);
        }

        /// <summary>
        /// Вид поддерживает сохранение в формате Excel
        /// </summary>
        public sealed override bool IsCanSaveToFile()
        {
            return true;
        }

        /// <summary>
        /// Сохранить данные отображения в файл
        /// </summary> 
        public sealed override void SaveToFile(String path)
        {
            // Single-phase meters export only the common vector image, since their phase picture
            // is hidden. Other meters export both images.
            Bitmap[] bitmaps = Device.MeterType == MeterType.SinglePhase
                ? new Bitmap[]
                {
                    peCommonVector.GetBitmap
                }
                : new Bitmap[]
                {
                    peCommonVector.GetBitmap, 
                    pePhaseVector.GetBitmap
                };

            
            
            // The export payload holds the two time groups, then the grid view, then the bitmaps.
            Utils.ExportViewToExcel(
                path,
                new object[]
                {
                    new TimeGroupControl[]
                    {
                        gcMeterTime,
                        gcLocalTime
                    },
                    gvInstantValues,
                    bitmaps 
                }
                );
        }

        /// <summary>
        /// Локализация отображения
        /// </summary>
        public sealed override void Localize()
        {
            Caption.Caption = Localization.GetLocalizedString("Common_Caption");
            PhaseL1.Caption = Localization.GetLocalizedString("Common_PhaseA");
            PhaseL2.Caption = Localization.GetLocalizedString("Common_PhaseB");
            PhaseL3.Caption = Localization.GetLocalizedString("Common_PhaseC");
            // On single-phase meters this column holds the only value, so it gets a plain "Value"
            // header instead of a sum header.
            PhaseSum.Caption = Localization.GetLocalizedString(Device.MeterType == MeterType.SinglePhase
                                                                   ? RES_STR_VALUE
                                                                   : RES_STR_PHASE_SUM);

            foreach (DataRow dataRow in Dt.Rows)
            {
                InstantValueType type;
                // Rows whose Id does not parse are skipped. A numeric Id such as "99" parses to an
                // undefined value, which falls through to default and throws.
                if (!Enum.TryParse((String) dataRow[Id.FieldName], out type))
                    continue;

                switch (type)
                {
                    case InstantValueType.ActivePower:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_ActivePower");
                    }
                        break;
                    case InstantValueType.ReactivePower:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_ReactivePower");
                    }
                        break;
                    case InstantValueType.ApparentPower:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_ApparentPower");
                    }
                        break;
                    case InstantValueType.PowerFactor:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_PowerFactor");
                    }
                        break;
                    case InstantValueType.Voltage:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_Voltage");
                    }
                        break;
                    case InstantValueType.Current:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_CurrentAmp");
                    }
                        break;
                    case InstantValueType.CurrentNeutral:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_CurrentNeutral");
                    }
                        break;
                    case InstantValueType.LinearVoltage:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString(RES_STR_LINEAR_VOLTAGE);
                    }
                        break;
                    case InstantValueType.Frequency:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString("Common_Frequency");
                    }
                        break;
                    case InstantValueType.ReactivePowerFactor:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString(RES_STR_REACTIVE_POWER_FACTOR);
                    }
                        break;
                    case InstantValueType.DiffCurrentAbs:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DIFF_CURRENT_ABS);
                    }
                        break;
                    case InstantValueType.DiffCurrentProcent:
                    {
                        dataRow[Caption.FieldName] = Localization.GetLocalizedString(RES_STR_DIFF_CURRENT_PROCENT);
                    }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }

            // Caption texts for the scale checkbox and the two time group boxes.
            ceScale.Text = Localization.GetLocalizedString("Common_VectorsScale");

            gcMeterTime.Text = Localization.GetLocalizedString("Common_MeterTime");
            gcLocalTime.Text = Localization.GetLocalizedString("Common_LocalTime");
        }
        #endregion

        /// <summary>
        /// Toggling Scale redraws both pictures with true, but only the phase picture takes the
        /// ScaledDraw setting from the checkbox.
        /// </summary>
        private void ceScale_CheckedChanged(object sender, EventArgs e)
        {
            peCommonVector.DrawGraficPicture(true);
            pePhaseVector.ScaledDraw = ceScale.Checked;
            pePhaseVector.DrawGraficPicture(true);
        }
    }
}
