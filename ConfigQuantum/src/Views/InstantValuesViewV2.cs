using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ConfigQuantum.Helpers;
using ConfigQuantum.Models;
using Connection;
using Connection.Enums;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class InstantValuesViewV2 : BaseInstantValuesView
    {
        /// <summary>
        /// Single-phase meters have no line voltage row; three-phase meters add LinearVoltage
        /// before Frequency. Any other meter type throws, so a new MeterType must get its own list
        /// here and in the read list below.
        /// </summary>
        protected override List<InstantValueType> GetInstantValueTypes() => 
            Device.MeterType switch
            {
                MeterType.SinglePhase => new List<InstantValueType>
                            {
                                InstantValueType.ActivePower,
                                InstantValueType.ReactivePower,
                                InstantValueType.ApparentPower,
                                InstantValueType.PowerFactor,
                                InstantValueType.ReactivePowerFactor,
                                InstantValueType.Voltage,
                                InstantValueType.Current,
                                InstantValueType.CurrentNeutral,
                                InstantValueType.DiffCurrentAbs,
                                InstantValueType.DiffCurrentProcent,
                                InstantValueType.Frequency
                            },
                MeterType.PolyPhase => new List<InstantValueType>
                                    {
                                        InstantValueType.ActivePower,
                                        InstantValueType.ReactivePower,
                                        InstantValueType.ApparentPower,
                                        InstantValueType.PowerFactor,
                                        InstantValueType.ReactivePowerFactor,
                                        InstantValueType.Voltage,
                                        InstantValueType.Current,
                                        InstantValueType.CurrentNeutral,
                                        InstantValueType.DiffCurrentAbs,
                                        InstantValueType.DiffCurrentProcent,
                                        InstantValueType.LinearVoltage,
                                        InstantValueType.Frequency,
                                    },
                _ => throw new ArgumentOutOfRangeException()
            };

        protected override List<GxDlmsObjectRead> GetGxDlmsReadObjectsList(out string errorStr)
        {
            errorStr = "";
            // The list is also kept in _readObjects because RefreshData builds InstantValues from
            // the same objects after the read, so the two must stay in step. Each register here
            // needs a matching entry in _obisesInDtDict or its value is read but never shown in
            // the table.
            return _readObjects = Device.MeterType switch
            {
                MeterType.SinglePhase => GetReadRegistersObjects(
                    new List<GXDLMSObject>
                    {
                        new GXDLMSRegister("1.0.1.7.0.255"), // Фазная активная мощность сумма фаз Ppsm
                        new GXDLMSRegister("1.0.3.7.0.255"), // Фазная реактивная мощность сумма фаз Qpsm
                        new GXDLMSRegister("1.0.9.7.0.255"), // Фазная полная мощность сумма фаз Spsm
                        new GXDLMSRegister("1.0.13.7.0.255"), // Фазный коэффициент мощности сумма фаз Κpsm
                        new GXDLMSRegister("1.0.131.7.0.255"), // Фазный коэффициент реактивной мощности Κ*psm
                        new GXDLMSRegister("1.0.12.7.0.255"), // Фазное напряжение сумма фаз Upsm
                        new GXDLMSRegister("1.0.11.7.0.255"), // Фазный ток сумма фаз Ipsm
                        new GXDLMSRegister("1.0.91.7.0.255"), // Фазный ток нейтрали Ipsn
                        new GXDLMSRegister("1.0.91.7.131.255"), // Дифференциальный ток фазный ∆Ipsm, A
                        new GXDLMSRegister("1.0.91.7.132.255"), // Дифференциальный ток фазный ∆Ipsm, %
                        new GXDLMSRegister("1.0.14.7.0.255"), // Частота сети F
                        new GXDLMSClock("0.0.1.0.0.255"), // Дата и время электросчетчика
                    }),
                MeterType.PolyPhase => GetReadRegistersObjects(
                    new List<GXDLMSObject>
                    {
                        new GXDLMSRegister("1.0.21.7.0.255"), // Фазная активная мощность фаза L1 PA
                        new GXDLMSRegister("1.0.41.7.0.255"), // Фазная активная мощность фаза L2 PB
                        new GXDLMSRegister("1.0.61.7.0.255"), // Фазная активная мощность фаза L3 PC
                        new GXDLMSRegister("1.0.1.7.0.255"), // Фазная активная мощность сумма фаз PΣ
                        new GXDLMSRegister("1.0.23.7.0.255"), // Фазная реактивная мощность фаза L1 QA
                        new GXDLMSRegister("1.0.43.7.0.255"), // Фазная реактивная мощность фаза L2 QB
                        new GXDLMSRegister("1.0.63.7.0.255"), // Фазная реактивная мощность фаза L3 QC
                        new GXDLMSRegister("1.0.3.7.0.255"), // Фазная реактивная мощность сумма фаз QΣ
                        new GXDLMSRegister("1.0.29.7.0.255"), // Фазная полная мощность фаза L1 SA
                        new GXDLMSRegister("1.0.49.7.0.255"), // Фазная полная мощность фаза L2 SB
                        new GXDLMSRegister("1.0.69.7.0.255"), // Фазная полная мощность фаза L3 SC
                        new GXDLMSRegister("1.0.9.7.0.255"), // Фазная полная мощность сумма фаз SΣ
                        new GXDLMSRegister("1.0.33.7.0.255"), // Фазный коэффициент мощности фаза L1 ΚA
                        new GXDLMSRegister("1.0.53.7.0.255"), // Фазный коэффициент мощности фаза L2 ΚB
                        new GXDLMSRegister("1.0.73.7.0.255"), // Фазный коэффициент мощности фаза L3 ΚC
                        new GXDLMSRegister("1.0.13.7.0.255"), // Фазный коэффициент мощности сумма фаз Κpsm
                        new GXDLMSRegister("1.0.131.7.0.255"), // Фазный коэффициент реактивной мощности Κ*psm
                        new GXDLMSRegister("1.0.32.7.0.255"), // Фазное напряжение фаза L1 UA
                        new GXDLMSRegister("1.0.52.7.0.255"), // Фазное напряжение фаза L2 UB
                        new GXDLMSRegister("1.0.72.7.0.255"), // Фазное напряжение фаза L3 UC
                        new GXDLMSRegister("1.0.31.7.0.255"), // Фазный ток фаза L1 IA
                        new GXDLMSRegister("1.0.51.7.0.255"), // Фазный ток фаза L2 IB
                        new GXDLMSRegister("1.0.71.7.0.255"), // Фазный ток фаза L3 IC
                        new GXDLMSRegister("1.0.91.7.0.255"), // Фазный ток нейтрали Ipsn
                        new GXDLMSRegister("1.0.91.7.131.255"), // Дифференциальный ток фазный ∆Ipsm, A
                        new GXDLMSRegister("1.0.91.7.132.255"), // Дифференциальный ток фазный ∆Ipsm, %
                        new GXDLMSRegister("1.0.12.7.1.255"), // Фазное линейное напряжение U12 U12
                        new GXDLMSRegister("1.0.12.7.2.255"), // Фазное линейное напряжение U23 U23
                        new GXDLMSRegister("1.0.12.7.3.255"), // Фазное линейное напряжение U31 U31
                        new GXDLMSRegister("1.0.14.7.0.255"), // Частота сети F
                        new GXDLMSClock("0.0.1.0.0.255"), // Дата и время электросчетчика
                    }),
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        public override void RefreshData()
        {
            // Local time is stamped when the table is refreshed, not when each value arrives, so
            // it can differ from the meter clock by the length of the read.
            gcLocalTime.DateEdit.DateTime = DateTime.Now;
            // _readObjects must already be set by GetGxDlmsReadObjectsList; calling this before
            // the first read would fail on a null list.
            var instantValues = new InstantValues(_readObjects.Select(x => x.GxObject).ToList());
            peCommonVector.SetInstantValues(instantValues);
            // The per-phase vector diagram only makes sense with three phases, so single-phase
            // meters update the common diagram alone.
            if (Device.MeterType != MeterType.SinglePhase)
                pePhaseVector.SetInstantValues(instantValues);
        }

        /// <summary>
        /// Each object gets one attribute read, attribute 2 (value) with 3 as the second argument.
        /// Only the clock read sets ThrowException, so a failed clock read stops the read while a
        /// failed register read does not.
        /// </summary>
        private List<GxDlmsObjectRead> GetReadRegistersObjects(List<GXDLMSObject> dlmsObjects) => 
            dlmsObjects.Select(x => new GxDlmsObjectRead(x, new List<GxAttributesRead>
            {
                new(2, 3)
                {
                    // The after-read handler goes through AsyncHelper with this view, because the
                    // grid and date edits it touches belong to the form.
                    ThrowException = (x is GXDLMSClock),
                    DoAfterRead = () => AsyncHelper.RunAsyncAction(this, () => DoAfterValueRead(x)),
                }
            })).ToList();

        /// <summary>
        /// Writes one freshly read value into its table cell or the meter clock field; objects of
        /// other types are ignored.
        /// </summary>
        private void DoAfterValueRead(GXDLMSObject obj)
        {
            switch (obj)
            {
                case GXDLMSRegister gxReg:
                {
                    // Registers with no entry in the dictionary are skipped without error, so a
                    // register added to the read list also needs a dictionary entry to appear.
                    if (!_obisesInDtDict.TryGetValue(gxReg.LogicalName, out var rowColumn)) return;
                    // Find looks up by primary key, so the table's key column must hold
                    // InstantValueType values; a type not listed for this meter has no row and the
                    // value is dropped.
                    var row = Dt.Rows.Find(rowColumn.Item1);
                    if (row == default) return;
                    // A value that cannot be converted to float clears the cell instead of leaving
                    // the previous reading.
                    row[rowColumn.Item2] = ParameterHelper.TryConvertToFloat(gxReg.Value, out var valueFloat) 
                        ? ParameterHelper.GetCellString(valueFloat) 
                        : null;
                    break;
                }
                case GXDLMSClock gxClock:
                    // The cast assumes Time converts to DateTime; the clock read is the one set to
                    // throw on failure, so this runs only after a successful read.
                    gcMeterTime.DateEdit.DateTime = (DateTime)gxClock.Time;
                    break;
            }
        }

        private const string SUM_COLUMN_NAME = "PhaseSum";
        private const string L1_COLUMN_NAME = "PhaseL1";
        private const string L2_COLUMN_NAME = "PhaseL2";
        private const string L3_COLUMN_NAME = "PhaseL3";
        private List<GxDlmsObjectRead> _readObjects;
        /// <summary>
        /// Maps each OBIS code to its table row (value type) and column (sum or phase).
        /// Single-phase meters use only the sum column. Line voltages U12, U23 and U31 go into the
        /// L1, L2 and L3 columns. Neutral current, frequency, reactive power factor and
        /// differential current have a sum column only.
        /// </summary>
        private readonly Dictionary<string, Tuple<InstantValueType, string>> _obisesInDtDict = new Dictionary<string, Tuple<InstantValueType, string>>
        { 
            { "1.0.1.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ActivePower,     SUM_COLUMN_NAME) }, // Фазная активная мощность сумма фаз Ppsm 
            { "1.0.21.7.0.255", new Tuple<InstantValueType,string>(InstantValueType.ActivePower,     L1_COLUMN_NAME) }, //Фазная активная мощность фаза L1 PA 
            { "1.0.41.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ActivePower,    L2_COLUMN_NAME) }, //Фазная активная мощность фаза L2 PB 
            { "1.0.61.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ActivePower,    L3_COLUMN_NAME) }, //Фазная активная мощность фаза L3 PC 
            { "1.0.3.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ReactivePower,   SUM_COLUMN_NAME) }, // Фазная реактивная мощность сумма фаз Qpsm 
            { "1.0.23.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ReactivePower,  L1_COLUMN_NAME) }, //Фазная реактивная мощность фаза L1 QA 
            { "1.0.43.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ReactivePower,  L2_COLUMN_NAME) }, //Фазная реактивная мощность фаза L2 QB 
            { "1.0.63.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ReactivePower,  L3_COLUMN_NAME) }, //Фазная реактивная мощность фаза L3 QC 
            { "1.0.9.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ApparentPower,   SUM_COLUMN_NAME) }, // Фазная полная мощность сумма фаз Spsm 
            { "1.0.29.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ApparentPower,  L1_COLUMN_NAME) }, //Фазная полная мощность фаза L1 SA 
            { "1.0.49.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ApparentPower,  L2_COLUMN_NAME) }, //Фазная полная мощность фаза L2 SB 
            { "1.0.69.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ApparentPower,  L3_COLUMN_NAME) }, //Фазная полная мощность фаза L3 SC 
            { "1.0.13.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.PowerFactor,    SUM_COLUMN_NAME) },// Фазный коэффициент мощности сумма фаз Κpsm 
            { "1.0.33.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.PowerFactor,    L1_COLUMN_NAME) },//Фазный коэффициент мощности фаза L1 ΚA 
            { "1.0.53.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.PowerFactor,    L2_COLUMN_NAME) },//Фазный коэффициент мощности фаза L2 ΚB 
            { "1.0.73.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.PowerFactor,    L3_COLUMN_NAME) },//Фазный коэффициент мощности фаза L3 ΚC 
            { "1.0.12.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Voltage,        SUM_COLUMN_NAME) },// Фазное напряжение сумма фаз Upsm 
            { "1.0.32.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Voltage,        L1_COLUMN_NAME) },//Фазное напряжение фаза L1 UA 
            { "1.0.52.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Voltage,        L2_COLUMN_NAME) },//Фазное напряжение фаза L2 UB 
            { "1.0.72.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Voltage,        L3_COLUMN_NAME) },//Фазное напряжение фаза L3 UC 
            { "1.0.11.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Current,        SUM_COLUMN_NAME) },// Фазный ток сумма фаз Ipsm 
            { "1.0.31.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Current,        L1_COLUMN_NAME) },//Фазный ток фаза L1 IA 
            { "1.0.51.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Current,        L2_COLUMN_NAME) },//Фазный ток фаза L2 IB 
            { "1.0.71.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Current,        L3_COLUMN_NAME) },//Фазный ток фаза L3 IC 
            { "1.0.91.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.CurrentNeutral, SUM_COLUMN_NAME) },// Фазный ток нейтрали Ipsn 
            { "1.0.12.7.1.255", new Tuple<InstantValueType, string>(InstantValueType.LinearVoltage,    L1_COLUMN_NAME) }, //Фазное линейное напряжение U12 U12 
            { "1.0.12.7.2.255", new Tuple<InstantValueType, string>(InstantValueType.LinearVoltage,    L2_COLUMN_NAME) }, //Фазное линейное напряжение U23 U23 
            { "1.0.12.7.3.255", new Tuple<InstantValueType, string>(InstantValueType.LinearVoltage,    L3_COLUMN_NAME) }, //Фазное линейное напряжение U31 U31 
            { "1.0.14.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.Frequency,        SUM_COLUMN_NAME) },// Частота сети F 
            { "1.0.131.7.0.255", new Tuple<InstantValueType, string>(InstantValueType.ReactivePowerFactor, SUM_COLUMN_NAME) },// Фазный коэффициент реактивной мощности Κ*psm 
            { "1.0.91.7.131.255", new Tuple<InstantValueType, string>(InstantValueType.DiffCurrentAbs, SUM_COLUMN_NAME) },// Дифференциальный ток фазный ∆Ipsm, A 
            { "1.0.91.7.132.255", new Tuple<InstantValueType, string>(InstantValueType.DiffCurrentProcent, SUM_COLUMN_NAME) },// Дифференциальный ток фазный ∆Ipsm, % 
        };
    }
}
