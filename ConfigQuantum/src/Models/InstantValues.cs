/*
 * Builds a snapshot of a meter's instantaneous readings from one of four sources: a scaler and
 * value profile-generic pair, a logical-name-to-index map over a value row, a list of DLMS
 * objects, or the map and the list together. Each constructor collects readings into a dictionary
 * keyed by logical name, and FillObjects then copies the known codes into nullable properties.
 * Only the constructors that get a map or an object list set the meter time. Phase angles are not
 * stored; they are computed from active and reactive power each time they are read.
 */
using ConfigQuantum.Helpers;
using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;

namespace ConfigQuantum.Models
{
    public class InstantValues
    {
        /// <summary>
        /// Stays null when no clock value is found, and the profile-generic constructor never sets
        /// it.
        /// </summary>
        public DateTime? DtMeter { get; protected set; }
        public float? VoltageL1 { get; protected set; }
        public float? VoltageL2 { get; protected set; }
        public float? VoltageL3 { get; protected set; }
        public float? VoltageAverage { get; protected set; }
        public float? CurrentL1 { get; protected set; }
        public float? CurrentL2 { get; protected set; }
        public float? CurrentL3 { get; protected set; }
        public float? CurrentSum { get; protected set; }
        public float? CurrentNeutral { get; protected set; }
        public float? ActivePowerL1 { get; protected set; }
        public float? ActivePowerL2 { get; protected set; }
        public float? ActivePowerL3 { get; protected set; }
        public float? ActivePowerSum { get; protected set; }
        public float? ReactivePowerL1 { get; protected set; }
        public float? ReactivePowerL2 { get; protected set; }
        public float? ReactivePowerL3 { get; protected set; }
        public float? ReactivePowerSum { get; protected set; }
        public float? ApparentPowerL1 { get; protected set; }
        public float? ApparentPowerL2 { get; protected set; }
        public float? ApparentPowerL3 { get; protected set; }
        public float? ApparentPowerSum { get; protected set; }
        public float? PowerFactorL1 { get; protected set; }
        public float? PowerFactorL2 { get; protected set; }
        public float? PowerFactorL3 { get; protected set; }
        public float? PowerFactorSum { get; protected set; }
        public float? SupplyFrequency { get; protected set; }
        public float? LinearVoltagePhases12 { get; protected set; }
        public float? LinearVoltagePhases23 { get; protected set; }
        public float? LinearVoltagePhases31 { get; protected set; }
        public float? ReactivePowerFactor { get; protected set; }
        public float? DiffCurrentAbs { get; protected set; }
        public float? DiffCurrentProcent { get; protected set; }
        /// <summary>
        /// Computed on every read from the stored sums; the numbered variants use the matching
        /// per-phase powers instead.
        /// </summary>
        public float? AnglePhaseCommon => GetAnglePhase(ActivePowerSum, ReactivePowerSum);
        public float? AnglePhaseCommon1 => GetAnglePhase(ActivePowerL1, ReactivePowerL1);
        public float? AnglePhaseCommon2 => GetAnglePhase(ActivePowerL2, ReactivePowerL2);
        public float? AnglePhaseCommon3 => GetAnglePhase(ActivePowerL3, ReactivePowerL3);
        /// <summary>
        /// Returns the angle in radians of the point (p, q), from -π to π, and treats missing
        /// inputs as zero. For p = -3 and q = 4: s = 5 and a = acos(0.6) ≈ 0.927. Because p is
        /// negative, the angle becomes π - a ≈ 2.214, and because q is non-negative, the result is
        /// +2.214.
        /// </summary>
        private float? GetAnglePhase(float? p, float? q)
        {
            var pValue = p.GetValueOrDefault();
            var qValue = q.GetValueOrDefault();

            // When p and q are both zero, s is 0, the division gives NaN, and so does the result,
            // which is therefore never null.
            var s = Math.Sqrt(Math.Pow(pValue, 2) + Math.Pow(qValue, 2));
            var a = (float)Math.Acos(Math.Abs(pValue) / s);
            return (qValue >= 0 ? 1 : -1) * (pValue >= 0 ? a : (float)(Math.PI - a));
        }
        /// <summary>
        /// Pairs column i of the first value row with column i of the first scaler row, whose first
        /// element is the decimal exponent. For exponent -2 and raw value 23012, the scale is 10^-2
        /// and the stored reading is 230.12. A column is stored only when both the scale and the
        /// value convert to float.
        /// </summary>
        public InstantValues(GXDLMSProfileGeneric scalers, GXDLMSProfileGeneric values)
        {
            Dictionary<string, float?> dictValues = new Dictionary<string, float?>();
            for (int i = 0; i < values.CaptureObjects.Count; i++)
            {
                float scale;
                float value;

                if (ParameterHelper.TryConvertToFloat(Math.Pow(10, Convert.ToInt32(((object[])scalers.Buffer[0][i])[0])), out scale) &&
                    ParameterHelper.TryConvertToFloat(values.Buffer[0][i], out value))
                    dictValues[values.CaptureObjects[i].Key.LogicalName] = scale * value;
            }
            FillObjects(dictValues);
        }
        public InstantValues(Dictionary<string, int> dictCaptObjects, IList<object> values)
        {
            // The clock entry is cast directly, so the value at its index must be a GXDateTime or
            // the cast throws.
            if (dictCaptObjects.TryGetValue("0.0.1.0.0.255", out int index)) DtMeter = (Gurux.DLMS.GXDateTime)values[index];
            var dictValues = new Dictionary<string, float?>();
            // Each map entry gives a logical name and its position in values. Entries whose value
            // won't convert to float are left out of the dictionary.
            foreach (var item in dictCaptObjects)
            {
                if (!ParameterHelper.TryConvertToFloat(values[item.Value], out float result))
                    continue;
                dictValues[item.Key] = result;
            }
            FillObjects(dictValues);
        }
        public InstantValues(List<GXDLMSObject> gxObjects)
        {
            if (ParameterHelper.TryFindDateTime(gxObjects, out DateTime dt))
                DtMeter = dt;

            var dictValues = ParameterHelper.GetDictionaryValues(gxObjects);

            FillObjects(dictValues);
        }
        public InstantValues(Dictionary<string, int> dictCaptObjects, IList<object> values, List<GXDLMSObject> gxObjects)
        {
            // Time from the captured clock wins, and the object list is searched only when that
            // entry is absent.
            if (dictCaptObjects.TryGetValue("0.0.1.0.0.255", out int index)) DtMeter = (Gurux.DLMS.GXDateTime)values[index];
            else
            {
                if (ParameterHelper.TryFindDateTime(gxObjects, out DateTime dt))
                    DtMeter = dt;
            }

            var dictValues = new Dictionary<string, float?>();
            foreach (var item in dictCaptObjects)
            {
                if (!ParameterHelper.TryConvertToFloat(values[item.Value], out float result))
                    continue;
                dictValues[item.Key] = result;
            }
            var dictGxValues = ParameterHelper.GetDictionaryValues(gxObjects);
            // Readings from the object list only fill codes that the captured row lacks, so for a
            // shared code the row value is kept.
            foreach (var item in dictGxValues)
            {
                if (dictValues.ContainsKey(item.Key))
                    continue;
                dictValues[item.Key] = item.Value;
            }
            FillObjects(dictValues);
        }

        /// <summary>
        /// Assigns every listed property from the dictionary by its logical name, so calling it
        /// again replaces all earlier readings.
        /// </summary>
        private void FillObjects(Dictionary<string, float?> dictValues)
        {
            ActivePowerL1 = ParameterHelper.TryGetValue(dictValues, "1.0.21.7.0.255");
            ActivePowerL2 = ParameterHelper.TryGetValue(dictValues, "1.0.41.7.0.255");
            ActivePowerL3 = ParameterHelper.TryGetValue(dictValues, "1.0.61.7.0.255");
            ActivePowerSum = ParameterHelper.TryGetValue(dictValues, "1.0.1.7.0.255");
            ReactivePowerL1 = ParameterHelper.TryGetValue(dictValues, "1.0.23.7.0.255");
            ReactivePowerL2 = ParameterHelper.TryGetValue(dictValues, "1.0.43.7.0.255");
            ReactivePowerL3 = ParameterHelper.TryGetValue(dictValues, "1.0.63.7.0.255");
            ReactivePowerSum = ParameterHelper.TryGetValue(dictValues, "1.0.3.7.0.255");
            ApparentPowerL1 = ParameterHelper.TryGetValue(dictValues, "1.0.29.7.0.255");
            ApparentPowerL2 = ParameterHelper.TryGetValue(dictValues, "1.0.49.7.0.255");
            ApparentPowerL3 = ParameterHelper.TryGetValue(dictValues, "1.0.69.7.0.255");
            ApparentPowerSum = ParameterHelper.TryGetValue(dictValues, "1.0.9.7.0.255");
            VoltageL1 = ParameterHelper.TryGetValue(dictValues, "1.0.32.7.0.255");
            VoltageL2 = ParameterHelper.TryGetValue(dictValues, "1.0.52.7.0.255");
            VoltageL3 = ParameterHelper.TryGetValue(dictValues, "1.0.72.7.0.255");
            VoltageAverage = ParameterHelper.TryGetValue(dictValues, "1.0.12.7.0.255");
            CurrentL1 = ParameterHelper.TryGetValue(dictValues, "1.0.31.7.0.255");
            CurrentL2 = ParameterHelper.TryGetValue(dictValues, "1.0.51.7.0.255");
            CurrentL3 = ParameterHelper.TryGetValue(dictValues, "1.0.71.7.0.255");
            CurrentSum = ParameterHelper.TryGetValue(dictValues, "1.0.11.7.0.255");
            PowerFactorL1 = ParameterHelper.TryGetValue(dictValues, "1.0.33.7.0.255");
            PowerFactorL2 = ParameterHelper.TryGetValue(dictValues, "1.0.53.7.0.255");
            PowerFactorL3 = ParameterHelper.TryGetValue(dictValues, "1.0.73.7.0.255");
            PowerFactorSum = ParameterHelper.TryGetValue(dictValues, "1.0.13.7.0.255");
            CurrentNeutral = ParameterHelper.TryGetValue(dictValues, "1.0.91.7.0.255");
            SupplyFrequency = ParameterHelper.TryGetValue(dictValues, "1.0.14.7.0.255");
            // These share group 12 with the average voltage at 1.0.12.7.0.255 and are told apart
            // only by the fifth group, 1 to 3.
            LinearVoltagePhases12 = ParameterHelper.TryGetValue(dictValues, "1.0.12.7.1.255");
            LinearVoltagePhases23 = ParameterHelper.TryGetValue(dictValues, "1.0.12.7.2.255");
            LinearVoltagePhases31 = ParameterHelper.TryGetValue(dictValues, "1.0.12.7.3.255");
            // If the first code gives null, the code ending in 225 instead of 255 is tried.
            ReactivePowerFactor = ParameterHelper.TryGetValue(dictValues, "1.0.131.7.0.255") ?? ParameterHelper.TryGetValue(dictValues, "1.0.131.7.0.225");
            // The differential current codes share group 91 with the neutral current and differ
            // only in the fifth group, 131 or 132.
            DiffCurrentAbs = ParameterHelper.TryGetValue(dictValues, "1.0.91.7.131.255");
            DiffCurrentProcent = ParameterHelper.TryGetValue(dictValues, "1.0.91.7.132.255");
        }

    }
}
