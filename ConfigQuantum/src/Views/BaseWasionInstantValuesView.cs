/*
 * Abstract base view for Wasion meters that fills an instant-values table from one InstantValues
 * snapshot supplied by a subclass. RefreshData stamps the local time, runs the DoBeforeRefreshData
 * hook, fetches the snapshot, sets the meter time when the snapshot has one, and then walks the
 * rows of Dt. For each row it picks the phase and total values that match the row's Id and writes
 * them as single-phase or poly-phase cells according to Device.MeterType. The vector panes get the
 * same snapshot last.
 */
using System;
using System.Data;
using Connection.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Models;

namespace ConfigQuantum.Views
{
    /// <summary>
    /// Базовый класс представления мгновенных значений для счетчиков производства Wasion
    /// </summary>
    public abstract class BaseWasionInstantValuesView : BaseInstantValuesView
    {
        /// <summary>
        /// Получить структуру мгновенных значений
        /// </summary>
        protected abstract InstantValues GetInstantValues();

        /// <summary>
        /// Дополнительные действия перед обновлением данных
        /// </summary>
        protected virtual void DoBeforeRefreshData()
        {
        }

        /// <summary>
        /// Обновление значений
        /// </summary>
        public override void RefreshData()
        {
            // Local time is taken before the hook and the read, so it marks when the refresh began
            // rather than when the values arrived.
            gcLocalTime.DateEdit.DateTime = DateTime.Now;
            // The hook runs before GetInstantValues, so a subclass can prepare whatever the read
            // needs. The default does nothing.
            DoBeforeRefreshData();
            InstantValues values = GetInstantValues();
            // With no meter timestamp, the meter-time control keeps its previous value.
            if (values.DtMeter != null)
                gcMeterTime.DateEdit.DateTime = values.DtMeter.Value;
            foreach (DataRow row in Dt.Rows)
            {
                InstantValueType instantValueType;
                // Rows whose Id text does not parse as an InstantValueType are skipped, and their
                // cells are left as they were.
                if (!Enum.TryParse((string)row[Id.FieldName], out instantValueType))
                    continue;
                // Values left null here are still written through GetCellString. A mapped row
                // therefore has all its written cells overwritten, including phases with no data.
                float? l1 = null;
                float? l2 = null;
                float? l3 = null;
                float? sum = null;
                switch (instantValueType)
                {
                    case BaseInstantValuesView.InstantValueType.ActivePower:
                        l1 = values.ActivePowerL1;
                        l2 = values.ActivePowerL2;
                        l3 = values.ActivePowerL3;
                        sum = values.ActivePowerSum;
                        break;
                    case BaseInstantValuesView.InstantValueType.ReactivePower:
                        l1 = values.ReactivePowerL1;
                        l2 = values.ReactivePowerL2;
                        l3 = values.ReactivePowerL3;
                        sum = values.ReactivePowerSum;
                        break;
                    case BaseInstantValuesView.InstantValueType.ApparentPower:
                        l1 = values.ApparentPowerL1;
                        l2 = values.ApparentPowerL2;
                        l3 = values.ApparentPowerL3;
                        sum = values.ApparentPowerSum;
                        break;
                    case BaseInstantValuesView.InstantValueType.PowerFactor:
                        l1 = values.PowerFactorL1;
                        l2 = values.PowerFactorL2;
                        l3 = values.PowerFactorL3;
                        sum = values.PowerFactorSum;
                        break;
                    case BaseInstantValuesView.InstantValueType.Voltage:
                        l1 = values.VoltageL1;
                        l2 = values.VoltageL2;
                        l3 = values.VoltageL3;
                        // The voltage row shows the average, not a sum, in the total column.
                        sum = values.VoltageAverage;
                        break;
                    case BaseInstantValuesView.InstantValueType.Current:
                        l1 = values.CurrentL1;
                        l2 = values.CurrentL2;
                        l3 = values.CurrentL3;
                        sum = values.CurrentSum;
                        break;
                    // Linear voltage has no total, so on a single-phase meter only a null total is
                    // written for this row.
                    case BaseInstantValuesView.InstantValueType.LinearVoltage:
                        l1 = values.LinearVoltagePhases12;
                        l2 = values.LinearVoltagePhases23;
                        l3 = values.LinearVoltagePhases31;
                        break;
                    // These quantities have only one value. On poly-phase meters L1–L3 are written
                    // as null.
                    case BaseInstantValuesView.InstantValueType.CurrentNeutral:
                        sum = values.CurrentNeutral;
                        break;
                    case BaseInstantValuesView.InstantValueType.Frequency:
                        sum = values.SupplyFrequency;
                        break;
                    case BaseInstantValuesView.InstantValueType.ReactivePowerFactor:
                        sum = values.ReactivePowerFactor;
                        break;
                    case BaseInstantValuesView.InstantValueType.DiffCurrentAbs:
                        sum = values.DiffCurrentAbs;
                        break;
                    case BaseInstantValuesView.InstantValueType.DiffCurrentProcent:
                        sum = values.DiffCurrentProcent;
                        break;
                    // Unmapped types skip the row without writing, unlike mapped rows with null
                    // values.
                    default:
                        continue;
                }

                // For example, a Voltage row on a single-phase meter gets only VoltageAverage in
                // the total column, and its L1–L3 cells are not touched.
                if (Device.MeterType == MeterType.SinglePhase)
                    FillSinglePhaseRowValues(row, sum);
                else
                    FillPolyPhaseRowValues(row, l1, l2, l3, sum);
            }
            // The panes are updated after all rows are filled. The phase vector pane is skipped
            // for single-phase meters.
            peCommonVector.SetInstantValues(values);
            if (Device.MeterType != MeterType.SinglePhase)
                pePhaseVector.SetInstantValues(values);
        }

        /// <summary>
        /// Заполнить значения для однофазного счетчика
        /// </summary>
        private void FillSinglePhaseRowValues(DataRow row, float? sum)
        {
            // Only the total column is written. The phase columns keep whatever they held.
            row[PhaseSum.FieldName] = ParameterHelper.GetCellString(sum);
        }

        /// <summary>
        /// Заполнить значения для многофазного счетчика
        /// </summary>
        private void FillPolyPhaseRowValues(DataRow row, float? l1, float? l2, float? l3, float? sum)
        {
            // All four columns are written, so a null value replaces any earlier text in its cell.
            row[PhaseL1.FieldName] = ParameterHelper.GetCellString(l1);
            row[PhaseL2.FieldName] = ParameterHelper.GetCellString(l2);
            row[PhaseL3.FieldName] = ParameterHelper.GetCellString(l3);
            row[PhaseSum.FieldName] = ParameterHelper.GetCellString(sum);
        }        
    }
}
