/*
 * Reads a meter's instant values over DLMS through one profile-generic object and, for poly-phase
 * meters, five extra registers, then packages them for display. The first call to
 * GetGxDlmsReadObjectsList creates the profile and asks for its capture objects (attribute 3)
 * before its buffer (attribute 2). Later calls reuse the cached list, so the capture-object layout
 * is read only once. GetInstantValues assumes a read has already filled the buffer with at least
 * one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connection;
using Connection.Enums;
using ConfigQuantum.Models;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class InstantValuesView417 : BaseWasionInstantValuesView
    {
        /// <summary>
        /// Both meter types show the same seven types; single-phase adds CurrentNeutral and
        /// poly-phase adds LinearVoltage instead. Any other meter type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected override List<InstantValueType> GetInstantValueTypes() =>
            Device.MeterType switch
            {
                MeterType.SinglePhase =>
                    new List<InstantValueType>
                    {
                        InstantValueType.ActivePower,
                        InstantValueType.ReactivePower,
                        InstantValueType.ApparentPower,
                        InstantValueType.PowerFactor,
                        InstantValueType.Voltage,
                        InstantValueType.Current,
                        InstantValueType.CurrentNeutral,
                        InstantValueType.Frequency
                    },
                MeterType.PolyPhase =>
                    new List<InstantValueType>
                    {
                        InstantValueType.ActivePower,
                        InstantValueType.ReactivePower,
                        InstantValueType.ApparentPower,
                        InstantValueType.PowerFactor,
                        InstantValueType.Voltage,
                        InstantValueType.Current,
                        InstantValueType.LinearVoltage,
                        InstantValueType.Frequency,
                    },
                _ => throw new ArgumentOutOfRangeException()
            };

        protected override List<GxDlmsObjectRead> GetGxDlmsReadObjectsList(out string errorStr)
        {
            // Errors are never reported here, so callers always get an empty error string.
            errorStr = "";
            // Clears rows left from the previous poll, so Buffer[0] in GetInstantValues holds the
            // newest capture. The null-conditional covers the first call, before the profile
            // exists.
            _instantValuesProfile?.Buffer.Clear();
            // Once cached, the list leaves out the attribute-3 read because the capture objects
            // are already known.
            if (_readObjects != null) return _readObjects;
            _instantValuesProfile = new GXDLMSProfileGeneric("1.0.94.7.0.255");

            // The _readObjects assignment sits inside Concat, so the cache holds only the buffer
            // read and the registers. On a poly-phase meter the first call returns 7 reads and
            // later calls return 6.
            return Device.MeterType switch
            {
                MeterType.SinglePhase =>
                    new List<GxDlmsObjectRead>
                    {
                        new GxDlmsObjectRead(_instantValuesProfile, 3, 3),
                    }.Concat(_readObjects = new List<GxDlmsObjectRead>
                    {
                        new GxDlmsObjectRead(_instantValuesProfile, 2, 3),
                    }).ToList(),
                MeterType.PolyPhase =>
                    new List<GxDlmsObjectRead>
                    {
                        new GxDlmsObjectRead(_instantValuesProfile, 3, 3),
                    }.Concat(_readObjects = new List<GxDlmsObjectRead>
                    {
                        new GxDlmsObjectRead(_instantValuesProfile, 2, 3),
                        new GxDlmsObjectRead(new GXDLMSRegister("1.0.1.7.0.255")
                        {
                            Scaler = Device.DictScalers["1.0.1.7.0.255"]
                        }, 2, 3),
                        new GxDlmsObjectRead(new GXDLMSRegister("1.0.3.7.0.255")
                        {
                            Scaler = Device.DictScalers["1.0.3.7.0.255"]
                        }, 2, 3),
                        new GxDlmsObjectRead(new GXDLMSRegister("1.0.9.7.0.255")
                        {
                            Scaler = Device.DictScalers["1.0.9.7.0.255"]
                        }, 2, 3),
                        new GxDlmsObjectRead(new GXDLMSRegister("1.0.13.7.0.255")
                        {
                            Scaler = Device.DictScalers["1.0.13.7.0.255"]
                        }, 2, 3),
                        new GxDlmsObjectRead(new GXDLMSRegister("1.0.11.7.0.255")
                        {
                            Scaler = Device.DictScalers["1.0.11.7.0.255"]
                        }, 2, 3),
                    }).ToList(),
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        protected override InstantValues GetInstantValues()
        {
            // The capture objects give the column layout and Buffer[0] gives the values. The
            // cached register objects, with their scalers, come last.
            return new InstantValues(_instantValuesProfile.DictCaptureObjects, _instantValuesProfile.Buffer[0], _readObjects.Select(x => x.GxObject).ToList());
        }
        private GXDLMSProfileGeneric _instantValuesProfile;
        /// <summary>
        /// Stays null until the first call to GetGxDlmsReadObjectsList, and stays set after that.
        /// </summary>
        private List<GxDlmsObjectRead> _readObjects ;
    }
}
