/*
 * Shows a meter's identification and configuration parameters and writes back the few that may be
 * changed. GetUseObjects builds a list of UseObject entries, one per parameter. It picks entries
 * by authentication, V5 flag, firmware version and meter type. InitForm runs each entry's
 * InitAction, which creates its DLMS object and sets up its control. GetObjectsForRead and
 * GetObjectsForWrite then gather the non-null requests from that list, so InitForm must run first.
 * Each read callback fills its control and enables it. Editable controls are unlocked only when
 * IsWritable is true, and port speed and address writes go through helpers that write the
 * attribute and then read it back.
 */
using System;
using System.Linq;
using Connection;
using Connection.Enums;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using ConfigQuantum.Helpers;
using DataType = Gurux.DLMS.Enums.DataType;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Text;

namespace ConfigQuantum.Views
{
    public class DeviceParametersView : MainView
    {
        #region Fields

        /// <summary>
        /// Each DLMS object is created only inside the InitAction of its UseObject, so the field of
        /// a parameter that GetUseObjects left out stays null.
        /// </summary>
        private GXDLMSData _serialNumber;
        private GXDLMSData _identData;
        private GXDLMSData _identSw;
        private GXDLMSData _versionSw;
        private GXDLMSData _idSw;
        private GXDLMSData _notMetrologicalFwId;
        private GXDLMSData _algoritmIdSw;
        private GXDLMSData _manufacturer;
        private GXDLMSData _logicalDeviceName;
        private GXDLMSData _transferRatioImpulses;
        private GXDLMSData _ktt;
        private GXDLMSData _ktn;
        private GXDLMSData _intervalLoadProfile;
        private GXDLMSData _intervalInstantValues;
        /// <summary>
        /// Port 1 speed has its own HDLC setup object; it is read and written only through
        /// attribute 2 (CommunicationSpeed).
        /// </summary>
        private GXDLMSHdlcSetup _hdlcSetupPort1Speed;
        /// <summary>
        /// Port 2 speed and port 2 address are separate GXDLMSHdlcSetup instances built from the
        /// same logical name, so a write to one does not update the other's cached values.
        /// </summary>
        private GXDLMSHdlcSetup _hdlcSetupPort2Speed;
        private GXDLMSHdlcSetup _hdlcSetupPort2Address;
        private GXDLMSData _loadIndicatorMode;

        /// <summary>
        /// Holds the parameter entries built by GetUseObjects; their order is the order of init,
        /// read and write requests.
        /// </summary>
        private List<UseObject> _useObjects;
        #endregion

        #region Local consts

        /// <summary>
        /// Resource keys for labels and messages; Localize and the message boxes resolve them at
        /// run time.
        /// </summary>
        private const string RES_STR_DEVICE_DATA = "DeviceParametersView_DeviceData";
        private const string RES_STR_IDENT_DATA = "DeviceParametersView_IdentData";
        private const string RES_STR_IDENT_SW = "DeviceParametersView_IdentSW";
        private const string RES_STR_VERSION_SW = "DeviceParametersView_VersionSW";
        private const string RES_STR_ID_SW = "DeviceParametersView_IdSW";
        private const string RES_NOT_METROLOGICAL_FW_ID = "DeviceParametersView_NotMetrologicalFwId";
        private const string RES_STR_ALGORITM_ID_SW = "DeviceParametersView_AlgoritmIdSW";
        private const string RES_STR_MANUFACTURER = "DeviceParametersView_Manufacturer";
        private const string RES_STR_LOGICAL_DEVICE_NAME = "DeviceParametersView_LogicalDeviceName";
        private const string RES_STR_TRANSFER_RATIO_IMPULSES = "DeviceParametersView_TransferRatioImpulses";
        private const string RES_STR_RATIOS = "DeviceParametersView_Ratios";
        private const string RES_STR_KTN = "DeviceParametersView_Ktn";
        private const string RES_STR_KTT = "DeviceParametersView_Ktt";
        private const string RES_STR_PROFILE_INTERVALS = "DeviceParametersView_ProfileIntervals";
        private const string RES_STR_INTERVAL_LOAD_PROFILE = "DeviceParametersView_IntervalLoadProfile";
        private const string RES_STR_INTERVAL_INSTANT_VALUES = "DeviceParametersView_IntervalInstantValues";
        private const string RES_STR_PORT_SETTINGS = "DeviceParametersView_PortSettings";
        private const string RES_STR_PORT1_SPEED = "DeviceParametersView_Port1Speed";
        private const string RES_STR_PORT2_SPEED = "DeviceParametersView_Port2Speed";
        private const string RES_STR_PORT2_ADDRESS = "DeviceParametersView_Port2Address";
        private const string RES_STR_VERIFICATION_OUTPUT_SETTINGS = "DeviceParametersView_VerificationOutputSettings";
        private const string RES_STR_VERIFICATION_OUTPUT_MODE = "DeviceParametersView_VerificationOutputMode";
        private const string RES_STR_VERIFICATION_OUTPUT_ACTIVE = "DeviceParametersView_VerificationOutputMode_Active";
        private const string RES_STR_VERIFICATION_OUTPUT_REACTIVE = "DeviceParametersView_VerificationOutputMode_Reactive";
        private const string RES_STR_INVALID_SERIAL_NUMBER = "DeviceParametersView_InvalidSerialNumber";
        private const string RES_STR_ERROR_NEED_TO_RECONNECT = "DeviceParametersView_NeedToReconnect";
        /// <summary>
        /// Used both as the editor's MaxLength and as the exact length a serial number must have
        /// before it is written.
        /// </summary>
        private const int SERIAL_NUMBER_LENGTH = 13;
        #endregion

        /// <summary>
        /// Only creates the controls; the parameter list and DLMS objects are built later in
        /// InitForm, because they depend on Device.
        /// </summary>
        public DeviceParametersView()
        {
            InitializeComponent();
        }
        #region Overrides

        protected override void InitForm()
        {
            _useObjects = GetUseObjects();
            // Meters that are not V5 get no load indicator entry, so their verification output
            // group is hidden and the minimum height drops by 65 pixels.
            if (!Device.IsV5)
            {
                gcVerificationOutputSettings.Visible = false;
                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - 65);
            }

            // Runs every InitAction in list order; the read and write delegates use the fields
            // these actions assign.
            foreach (var useObject in _useObjects) useObject.InitAction?.Invoke();
        }

        public override bool ReadValuesOnCreate()
        {
            // Returning true tells the MainView base to read the values when the view is created.
            return true;
        }

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            // Entries without a read delegate, or whose delegate returns null, are dropped by the
            // null filter.
            return _useObjects.Select(x => x.GetReadObject?.Invoke()).Where(x => x != null).ToList();
        }

        public override bool IsWritable()
        {
            // Only High authentication counts as writable; the read callbacks check this before
            // making controls editable.
            return (Device.Authentication == Gurux.DLMS.Enums.Authentication.High);
        }

        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            // Each write delegate returns null when its control has no change or its input is
            // rejected. Building this list can also show message boxes, for a serial number of the
            // wrong length or the interval reset advice.
            var writeObjects = _useObjects.Select(x => x.GetWriteObject?.Invoke()).Where(x => x != null).ToList();
            // If no entry produced a request, the caller gets null together with the localized
            // no-changes error.
            if (writeObjects.Count > 0) return writeObjects;
            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        /// <summary>
        /// Sets every caption and label from its resource key; combo boxes are refilled so their
        /// item texts follow the current language.
        /// </summary>
        public override void Localize()
        {
            gcDeviceData.Text = Localization.GetLocalizedString(RES_STR_DEVICE_DATA);
            teSerialNumber.LabelText = Localization.GetLocalizedString("Common_SerialNumber");
            teIdentData.LabelText = Localization.GetLocalizedString(RES_STR_IDENT_DATA);
            teIdentSW.LabelText = Localization.GetLocalizedString(RES_STR_IDENT_SW);
            teVersionSW.LabelText = Localization.GetLocalizedString(RES_STR_VERSION_SW);
            teIdSW.LabelText = Localization.GetLocalizedString(RES_STR_ID_SW);
            teNotMetrologicalFwId.LabelText = Localization.GetLocalizedString(RES_NOT_METROLOGICAL_FW_ID);
            teAlgoritmIdSW.LabelText = Localization.GetLocalizedString(RES_STR_ALGORITM_ID_SW);
            teManufacturer.LabelText = Localization.GetLocalizedString(RES_STR_MANUFACTURER);
            teLogicalDeviceName.LabelText = Localization.GetLocalizedString(RES_STR_LOGICAL_DEVICE_NAME);
            teImpulsesTransferRatio.LabelText = Localization.GetLocalizedString(RES_STR_TRANSFER_RATIO_IMPULSES);
            gcRatios.Text = Localization.GetLocalizedString(RES_STR_RATIOS);
            seKtt.LabelText = Localization.GetLocalizedString(RES_STR_KTT);
            seKtn.LabelText = Localization.GetLocalizedString(RES_STR_KTN);
            gcIntervals.Text = Localization.GetLocalizedString(RES_STR_PROFILE_INTERVALS);
            cbeIntervalLoadProfile.LabelText = Localization.GetLocalizedString(RES_STR_INTERVAL_LOAD_PROFILE);
            cbeIntervalLoadProfile.LocalizeAndFillComboBox();
            teIntervalInstantValues.LabelText = Localization.GetLocalizedString(RES_STR_INTERVAL_INSTANT_VALUES);
            gcPortSettings.Text = Localization.GetLocalizedString(RES_STR_PORT_SETTINGS);
            cbePort1Speed.LabelText = Localization.GetLocalizedString(RES_STR_PORT1_SPEED);
            cbePort1Speed.LocalizeAndFillComboBox();
            cbePort2Speed.LabelText = Localization.GetLocalizedString(RES_STR_PORT2_SPEED);
            cbePort2Speed.LocalizeAndFillComboBox();
            sePort2Address.LabelText = Localization.GetLocalizedString(RES_STR_PORT2_ADDRESS);
            gcVerificationOutputSettings.Text = Localization.GetLocalizedString(RES_STR_VERIFICATION_OUTPUT_SETTINGS);
            cbeVerificationOutputMode.LabelText = Localization.GetLocalizedString(RES_STR_VERIFICATION_OUTPUT_MODE);
            cbeVerificationOutputMode.LocalizeAndFillComboBox();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// The serial number entry is always first; every other entry depends on the checks below.
        /// </summary>
        private List<UseObject> GetUseObjects()
        {
            
            var resList = new List<UseObject>
            {
                GetSerialNumberUseObject()
            };
            // With no authentication only the serial number is read, so all other controls stay
            // disabled.
            if (Device.Authentication == Gurux.DLMS.Enums.Authentication.None) return resList;
            resList.Add(GetIdentDataUseObject());
            resList.Add(GetIdentSwUseObject());
            resList.Add(GetVersionSwUseObject());
            resList.Add(GetIdSwUseObject());
            // The non-metrological firmware id is read only on V5 or when the minor firmware is at
            // least 610; for example, minor version 605 on a non-V5 meter skips it.
            if (Device.IsV5 || Device.MinorFwVersion >= 610) resList.Add(GetNotMetrologicalFwIdUseObject());
            resList.Add(GetAlgoritmIdSwUseObject());
            resList.Add(GetManufacturerUseObject());
            resList.Add(GetLogicalDeviceNameUseObject());
            resList.Add(GetTransferRatioImpulsesUseObject());
            // Ktt and Ktn exist only on PolyPhase meters that are V5 or have minor firmware 501 or
            // later. On other meters their spin edits are never limited, cleared or enabled.
            if ((Device.MeterType == MeterType.PolyPhase) && (Device.IsV5 || Device.MinorFwVersion >= 501))
            {
                resList.Add(GetKttUseObject());
                resList.Add(GetKtnUseObject());
            }
            resList.Add(GetIntervalLoadProfileUseObject());
            resList.Add(GetIntervalInstantValuesUseObject());
            resList.Add(GetHdlcSetupPort1SpeedUseObject());
            resList.Add(GetHdlcSetupPort2SpeedUseObject());
            resList.Add(GetHdlcSetupPort2AddressUseObject());
            // Matches InitForm, which hides the verification output group on meters that are not
            // V5.
            if (Device.IsV5) resList.Add(GetLoadIndicatorModeUseObject());
            return resList;
        }

        private string GetSerial()
        {
            // On V5 the value is a string because InitAction set attribute 2's UI type to String;
            // otherwise it is a byte array decoded as UTF-8. Both are trimmed, and the cast throws
            // if Value holds another type.
            return (Device.IsV5 ? (string)_serialNumber.Value : Encoding.UTF8.GetString((byte[])_serialNumber.Value)).Trim();
        }

        private UseObject GetSerialNumberUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _serialNumber = new GXDLMSData("0.0.96.1.0.255");
                    // Makes the value of attribute 2 arrive as a string on V5, which the cast in
                    // GetSerial relies on.
                    if (Device.IsV5) _serialNumber.SetUIDataType(2, DataType.String);
                    teSerialNumber.TextEdit.Properties.MaxLength = SERIAL_NUMBER_LENGTH;
                    // The regex mask and MaxLength together allow only up to 13 decimal digits, so
                    // the length check on write can only fail for shorter input.
                    teSerialNumber.TextEdit.Properties.Mask.MaskType = MaskType.RegEx;
                    teSerialNumber.TextEdit.Properties.Mask.EditMask = @"\d+";
                },
                GetReadObject = () => GetReadObject(_serialNumber, 2, () =>
                {
                    teSerialNumber.RefreshData(GetSerial());
                    teSerialNumber.Enabled = true;
                    // The serial number becomes editable only with High authentication and factory
                    // mode together; otherwise it stays read-only after being shown.
                    if (IsWritable() && Device.FactoryMode)
                        teSerialNumber.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    string serialNumber;
                    // No change in the editor means no write request for this entry.
                    if (!teSerialNumber.IsNeedToUpdateValue(out serialNumber)) return null;
                    // For example, "123456789012" has 12 digits, so it triggers the warning and no
                    // write request for this entry.
                    if (serialNumber.Length != SERIAL_NUMBER_LENGTH)
                    {
                        XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_INVALID_SERIAL_NUMBER), " ",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return null;
                    }
                    // The new text is stored in the object before the request is built, and the
                    // callback shows it again through GetSerial.
                    _serialNumber.Value = serialNumber;
                    return GetWriteObject(_serialNumber, 2, () => teSerialNumber.RefreshData(GetSerial()));
                }
            };
        }

        private UseObject GetIdentDataUseObject()
        {
            return new UseObject
            {
                InitAction = () => _identData = new GXDLMSData("0.0.96.1.1.255"),
                GetReadObject = () => GetReadObject(_identData, 2, () =>
                {
                    // Text parameters arrive as byte arrays, are decoded as UTF-8 and trimmed;
                    // these controls have no write delegate, so they stay read-only.
                    teIdentData.RefreshData(Encoding.UTF8.GetString((byte[])_identData.Value).Trim());
                    teIdentData.Enabled = true;
                })
            };
        }

        private UseObject GetIdentSwUseObject()
        {
            return new UseObject
            {
                InitAction = () => _identSw = new GXDLMSData("0.0.96.1.2.255"),
                GetReadObject = () => GetReadObject(_identSw, 2, () =>
                {
                    teIdentSW.RefreshData(Encoding.UTF8.GetString((byte[])_identSw.Value).Trim());
                    teIdentSW.Enabled = true;
                })
            };
        }

        private UseObject GetVersionSwUseObject()
        {
            return new UseObject

            {
                InitAction = () =>
                {
                    // The logical name depends on the V5 flag; the same pattern is used for the
                    // software id, algorithm id, manufacturer and impulse transfer ratio.
                    var ln = Device.IsV5 ? "0.0.96.75.1.255" : "0.0.96.1.3.255";
                    _versionSw = new GXDLMSData(ln);
                },
                GetReadObject = () => GetReadObject(_versionSw, 2, () =>
                {
                    teVersionSW.RefreshData(Encoding.UTF8.GetString((byte[])_versionSw.Value).Trim());
                    teVersionSW.Enabled = true;
                })
            };
        }

        private UseObject GetIdSwUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    var ln = Device.IsV5 ? "0.0.96.75.2.255" : "0.0.96.1.4.255";
                    _idSw = new GXDLMSData(ln);
                },
                GetReadObject = () => GetReadObject(_idSw, 2, () =>
                {
                    teIdSW.RefreshData(Encoding.UTF8.GetString((byte[])_idSw.Value).Trim());
                    teIdSW.Enabled = true;
                })
            };
        }

        private UseObject GetNotMetrologicalFwIdUseObject()
        {
            return new UseObject
            {
                InitAction = () => _notMetrologicalFwId = new GXDLMSData("0.0.96.1.8.255"),
                GetReadObject = () => GetReadObject(_notMetrologicalFwId, 2, () =>
                {
                    teNotMetrologicalFwId.RefreshData(Encoding.UTF8.GetString((byte[])_notMetrologicalFwId.Value).Trim());
                    teNotMetrologicalFwId.Enabled = true;
                })
            };
        }

        private UseObject GetAlgoritmIdSwUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    var ln = Device.IsV5 ? "0.0.96.75.3.255" : "0.0.96.1.5.255";
                    _algoritmIdSw = new GXDLMSData(ln);
                },
                GetReadObject = () => GetReadObject(_algoritmIdSw, 2, () =>
                {
                    teAlgoritmIdSW.RefreshData(Encoding.UTF8.GetString((byte[])_algoritmIdSw.Value).Trim());
                    teAlgoritmIdSW.Enabled = true;
                })
            };
        }

        private UseObject GetManufacturerUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    // The V5 manufacturer uses the logical name that non-V5 meters use for
                    // software version.
                    var ln = Device.IsV5 ? "0.0.96.1.3.255" : "0.0.96.1.6.255";
                    _manufacturer = new GXDLMSData(ln);
                },
                GetReadObject = () => GetReadObject(_manufacturer, 2, () =>
                {
                    teManufacturer.RefreshData(Encoding.UTF8.GetString((byte[])_manufacturer.Value).Trim());
                    teManufacturer.Enabled = true;
                })
            };
        }

        private UseObject GetLogicalDeviceNameUseObject()
        {
            return new UseObject
            {
                InitAction = () => _logicalDeviceName = new GXDLMSData("0.0.42.0.0.255"),
                GetReadObject = () => GetReadObject(_logicalDeviceName, 2, () =>
                {
                    teLogicalDeviceName.RefreshData(Encoding.UTF8.GetString((byte[])_logicalDeviceName.Value).Trim());
                    teLogicalDeviceName.Enabled = true;
                })
            };
        }

        private UseObject GetTransferRatioImpulsesUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    var ln = Device.IsV5 ? "0.0.96.75.4.255" : "0.0.96.1.7.255";
                    _transferRatioImpulses = new GXDLMSData(ln);
                },
                GetReadObject = () => GetReadObject(_transferRatioImpulses, 2, () =>
                {
                    // The value is cast to uint and shown as a decimal string, so another integer
                    // type in Value would throw here.
                    teImpulsesTransferRatio.RefreshData(((uint)_transferRatioImpulses.Value).ToString());
                    teImpulsesTransferRatio.Enabled = true;
                })
            };
        }

        private UseObject GetKttUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _ktt = new GXDLMSData("1.0.0.4.2.255");
                    // Four digits and the 1 to 9999 limit bound the editor; clearing it means
                    // nothing is shown until the read callback runs.
                    seKtt.SpinEdit.Properties.MaxLength = 4;
                    seKtt.SetLimitValue(1, 9999);
                    seKtt.ClearValue();
                },
                GetReadObject = () => GetReadObject(_ktt, 2, () =>
                {
                    // Convert.ToInt32 accepts whatever integer type the meter returns.
                    seKtt.RefreshData(Convert.ToInt32(_ktt.Value));
                    seKtt.Enabled = true;
                    // Ktt can be edited only with High authentication on a meter whose NoRelay
                    // flag is set.
                    if (IsWritable() && Device.NoRelay) seKtt.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    int ktt;
                    if (!seKtt.IsNeedToUpdateValue(out ktt)) return null;
                    _ktt.Value = ktt;
                    return GetWriteObject(_ktt, 2, () => seKtt.RefreshData(Convert.ToInt32(_ktt.Value)));
                }
            };
        }

        /// <summary>
        /// Ktn has no write delegate, so its editor is only filled and enabled, never made
        /// editable.
        /// </summary>
        private UseObject GetKtnUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _ktn = new GXDLMSData("1.0.0.4.3.255");
                    seKtn.SpinEdit.Properties.MaxLength = 4;
                    seKtn.SetLimitValue(1, 9999);
                    seKtn.ClearValue();
                },
                GetReadObject = () => GetReadObject(_ktn, 2, () =>
                {
                    seKtn.RefreshData(Convert.ToInt32(_ktn.Value));
                    seKtn.Enabled = true;
                })
            };
        }

        private UseObject GetIntervalLoadProfileUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _intervalLoadProfile = new GXDLMSData("1.0.0.8.4.255");
                    // Items show minutes but hold seconds as uint, for example "15" holds 900u;
                    // the read callback passes the stored seconds back to the combo box.
                    cbeIntervalLoadProfile.FillItems(new Dictionary<string, object>
                    {
                        {"1", 60u},
                        {"3", 180u},
                        {"5", 300u},
                        {"10", 600u},
                        {"15", 900u},
                        {"30", 1800u},
                        {"60", 3600u}
                    });
                },
                GetReadObject = () => GetReadObject(_intervalLoadProfile, 2, () =>
                {
                    cbeIntervalLoadProfile.RefreshData((uint)_intervalLoadProfile.Value);
                    cbeIntervalLoadProfile.Enabled = true;
                    if (IsWritable()) cbeIntervalLoadProfile.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    object newIntervalLoadProfile;
                    if (!cbeIntervalLoadProfile.IsNeedToUpdateValue(out newIntervalLoadProfile)) return null;
                    
                    // The advice box appears while the write list is being built, before the write
                    // is actually sent.
                    XtraMessageBox.Show(Localization.GetLocalizedString("Common_RecomendToResetProfile"),
                        " ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    // The selected item is the uint number of seconds, for example 1800 for "30".
                    _intervalLoadProfile.Value = (uint)newIntervalLoadProfile;
                    return GetWriteObject(_intervalLoadProfile, 2,
                        () => cbeIntervalLoadProfile.RefreshData((uint)_intervalLoadProfile.Value));
                }
            };
        }

        private UseObject GetIntervalInstantValuesUseObject()
        {
            return new UseObject
            {
                InitAction = () => _intervalInstantValues = new GXDLMSData("1.0.0.8.7.255"),
                GetReadObject = () => GetReadObject(_intervalInstantValues, 2, () =>
                {
                    // Seconds are divided by 60 using integer division, so 900 shows "15" and 90
                    // shows "1".
                    teIntervalInstantValues.RefreshData((((uint)_intervalInstantValues.Value)/60).ToString());
                    teIntervalInstantValues.Enabled = true;
                })
            };
        }

        private UseObject GetHdlcSetupPort1SpeedUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _hdlcSetupPort1Speed = new GXDLMSHdlcSetup("0.0.22.0.0.255");
                    // Combo items map the displayed rate to a BaudRate value; RefreshData receives
                    // CommunicationSpeed directly.
                    cbePort1Speed.FillItems(new Dictionary<string, object>
                        {
                            {"1200", BaudRate.Baudrate1200},
                            {"2400", BaudRate.Baudrate2400},
                            {"4800", BaudRate.Baudrate4800},
                            {"9600", BaudRate.Baudrate9600}
                        });
                },
                GetReadObject = () => GetReadObject(_hdlcSetupPort1Speed, 2, () =>
                {
                    cbePort1Speed.RefreshData(_hdlcSetupPort1Speed.CommunicationSpeed);
                    cbePort1Speed.Enabled = true;
                    if (IsWritable()) cbePort1Speed.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    object port1SpeedBaudRate;
                    // This write bypasses the inherited GetWriteObject helper. The request wraps
                    // WriteCommunicationSpeed, which captures the chosen BaudRate and runs only
                    // when the request executes. The combo box is refreshed through
                    // AsyncHelper.RunAsyncAction on this view.
                    return cbePort1Speed.IsNeedToUpdateValue(out port1SpeedBaudRate) ?
                        new GxDlmsObjectWrite(() => WriteCommunicationSpeed(Device, _hdlcSetupPort1Speed, (BaudRate)port1SpeedBaudRate, () =>
                            AsyncHelper.RunAsyncAction(this, () => cbePort1Speed.RefreshData(_hdlcSetupPort1Speed.CommunicationSpeed)))) 
                            : null;
                }
            };
        }

        private UseObject GetHdlcSetupPort2SpeedUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    // Uses the same logical name as the port 2 address object, but only attribute
                    // 2 (speed) is read and written through this instance.
                    _hdlcSetupPort2Speed = new GXDLMSHdlcSetup("0.1.22.0.0.255");
                    cbePort2Speed.FillItems(new Dictionary<string, object>
                        {
                            {"1200", BaudRate.Baudrate1200},
                            {"2400", BaudRate.Baudrate2400},
                            {"4800", BaudRate.Baudrate4800},
                            {"9600", BaudRate.Baudrate9600}
                        });
                },
                GetReadObject = () => GetReadObject(_hdlcSetupPort2Speed, 2, () =>
                {
                    cbePort2Speed.RefreshData(_hdlcSetupPort2Speed.CommunicationSpeed);
                    cbePort2Speed.Enabled = true;
                    if (IsWritable()) cbePort2Speed.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    object port2SpeedBaudRate;
                    return cbePort2Speed.IsNeedToUpdateValue(out port2SpeedBaudRate) ?
                    new GxDlmsObjectWrite(() => WriteCommunicationSpeed(Device, _hdlcSetupPort2Speed, (BaudRate)port2SpeedBaudRate, () =>
                        AsyncHelper.RunAsyncAction(this, () => cbePort2Speed.RefreshData(_hdlcSetupPort2Speed.CommunicationSpeed)))) 
                        : null;
                }
            };
        }

        private UseObject GetHdlcSetupPort2AddressUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    // Port 2 address reads and writes attribute 9 of this separate instance; the
                    // editor takes 0 to 9999 with at most four digits.
                    _hdlcSetupPort2Address = new GXDLMSHdlcSetup("0.1.22.0.0.255");
                    sePort2Address.SpinEdit.Properties.MaxLength = 4;
                    sePort2Address.SetLimitValue(0, 9999);
                    sePort2Address.ClearValue();
                },
                GetReadObject = () => GetReadObject(_hdlcSetupPort2Address, 9, () =>
                {
                    sePort2Address.RefreshData(_hdlcSetupPort2Address.DeviceAddress);
                    sePort2Address.Enabled = true;
                    if (IsWritable()) sePort2Address.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    int port2Address;
                    // Like the speed entries, the address write is wrapped in GxDlmsObjectWrite so
                    // it can write and then read back through WriteDeviceAddress.
                    return sePort2Address.IsNeedToUpdateValue(out port2Address) ?
                        new GxDlmsObjectWrite(() => WriteDeviceAddress(Device, _hdlcSetupPort2Address, port2Address, () =>
                            AsyncHelper.RunAsyncAction(this, () => sePort2Address.RefreshData(_hdlcSetupPort2Address.DeviceAddress)))) 
                            : null;
                }
            };
        }

        private UseObject GetLoadIndicatorModeUseObject()
        {
            return new UseObject
            {
                InitAction = () =>
                {
                    _loadIndicatorMode = new GXDLMSData("0.0.96.4.2.255");
                    // Item keys are the resource-name constants, and the values are the byte codes
                    // 0 and 1 written to the meter.
                    cbeVerificationOutputMode.FillItems(new Dictionary<string, object>
                        {
                            {RES_STR_VERIFICATION_OUTPUT_ACTIVE, (byte)0},
                            {RES_STR_VERIFICATION_OUTPUT_REACTIVE, (byte)1}
                        });
                },
                GetReadObject = () => GetReadObject(_loadIndicatorMode, 2, () =>
                {
                    // The value is cast to byte, which must match the byte values held by the
                    // combo items.
                    cbeVerificationOutputMode.RefreshData((byte)_loadIndicatorMode.Value);
                    cbeVerificationOutputMode.Enabled = true;
                    if (IsWritable()) cbeVerificationOutputMode.ReadOnly = false;
                }),
                GetWriteObject = () =>
                {
                    object loadIndicatorMode;
                    if (!cbeVerificationOutputMode.IsNeedToUpdateValue(out loadIndicatorMode)) return null;
                    // The selected byte is stored before the request is built; the callback shows
                    // the stored value again after the write.
                    _loadIndicatorMode.Value = (byte)loadIndicatorMode;
                    return GetWriteObject(_loadIndicatorMode, 2,
                        () => cbeVerificationOutputMode.RefreshData((byte)_loadIndicatorMode.Value));
                }
            };

        }


        /// <summary>
        /// Sets the speed on the shared HDLC object and writes attribute 2. A failed write throws
        /// ExceptionWithReconnect with the need-to-reconnect message. A failed read-back of
        /// attribute 2 throws a plain exception with the device's read-failure text, and the
        /// callback runs only after both steps succeed.
        /// </summary>
        private static void WriteCommunicationSpeed(ObbezoDlmsDevice device, GXDLMSHdlcSetup hdlcSetup,
            BaudRate baudRate, Action actionAfterWrite)
        {
            hdlcSetup.CommunicationSpeed = baudRate;
            if (!device.Comm.TryWrite(hdlcSetup, 2))
                throw new ExceptionWithReconnect(Localization.GetLocalizedString(RES_STR_ERROR_NEED_TO_RECONNECT));
            if (!device.Comm.TryRead(hdlcSetup, 2, 3)) throw new Exception(device.GetErrorReadDataFailedString());
            actionAfterWrite?.Invoke();
        }

        /// <summary>
        /// Writes attribute 9 after storing the new address. Here a failed write throws a plain
        /// exception with the device's write-failure text, while a failed read-back throws
        /// ExceptionWithReconnect. The callback runs only when both succeed.
        /// </summary>
        private static void WriteDeviceAddress(ObbezoDlmsDevice device, GXDLMSHdlcSetup hdlcSetup,
            int address, Action actionAfterWrite)
        {
            hdlcSetup.DeviceAddress = address;
            if (!device.Comm.TryWrite(hdlcSetup, 9))
                throw new Exception(device.GetErrorWriteDataFailedString());
            if (!device.Comm.TryRead(hdlcSetup, 9))
                throw new ExceptionWithReconnect(Localization.GetLocalizedString(RES_STR_ERROR_NEED_TO_RECONNECT));
            actionAfterWrite?.Invoke();
        }
        
        /// <summary>
        /// Any of the three delegates may be null. Read-only entries set no GetWriteObject, and the
        /// callers invoke them with ?. and filter out nulls.
        /// </summary>
        private class UseObject
        {
            internal Action InitAction;
            internal Func<GxDlmsObjectRead> GetReadObject;
            internal Func<GxDlmsObjectWrite> GetWriteObject;
        }
        #endregion

        #region Designer

        private GroupControl gcDeviceData;
        private TextEditControl teSerialNumber;
        private TextEditControl teAlgoritmIdSW;
        private TextEditControl teIdSW;
        private TextEditControl teVersionSW;
        private TextEditControl teIdentSW;
        private TextEditControl teIdentData;
        private TextEditControl teManufacturer;
        private GroupControl gcIntervals;
        private ComboBoxEditControl cbeIntervalLoadProfile;
        private TextEditControl teIntervalInstantValues;
        private ComboBoxEditControl cbePort1Speed;
        private ComboBoxEditControl cbePort2Speed;
        private GroupControl gcPortSettings;
        private SpinEditControl sePort2Address;
        private TextEditControl teImpulsesTransferRatio;
        private TextEditControl teLogicalDeviceName;
        private GroupControl gcVerificationOutputSettings;
        private ComboBoxEditControl cbeVerificationOutputMode;
        private GroupControl gcRatios;
        private SpinEditControl seKtt;
        private SpinEditControl seKtn;
        private TextEditControl teNotMetrologicalFwId;
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only during explicit disposal; the base Dispose
            // runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five group boxes of labelled editors. Every value control starts disabled and
        /// read-only until a read callback enables it. The verification output group sits last,
        /// which lets InitForm hide it and shrink the minimum height on non-V5 meters.
        /// </summary>
        private void InitializeComponent()
        {
            gcDeviceData = new GroupControl();
            teLogicalDeviceName = new TextEditControl();
            teImpulsesTransferRatio = new TextEditControl();
            teManufacturer = new TextEditControl();
            teAlgoritmIdSW = new TextEditControl();
            teIdSW = new TextEditControl();
            teVersionSW = new TextEditControl();
            teIdentSW = new TextEditControl();
            teIdentData = new TextEditControl();
            teSerialNumber = new TextEditControl();
            gcIntervals = new GroupControl();
            teIntervalInstantValues = new TextEditControl();
            cbeIntervalLoadProfile = new ComboBoxEditControl();
            cbePort1Speed = new ComboBoxEditControl();
            cbePort2Speed = new ComboBoxEditControl();
            gcPortSettings = new GroupControl();
            sePort2Address = new SpinEditControl();
            gcVerificationOutputSettings = new GroupControl();
            cbeVerificationOutputMode = new ComboBoxEditControl();
            gcRatios = new GroupControl();
            seKtn = new SpinEditControl();
            seKtt = new SpinEditControl();
            teNotMetrologicalFwId = new TextEditControl();
            ((System.ComponentModel.ISupportInitialize)gcDeviceData).BeginInit();
            gcDeviceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcIntervals).BeginInit();
            gcIntervals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcPortSettings).BeginInit();
            gcPortSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcVerificationOutputSettings).BeginInit();
            gcVerificationOutputSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcRatios).BeginInit();
            gcRatios.SuspendLayout();
            SuspendLayout();
            // 
            // gcDeviceData
            // 
            gcDeviceData.AppearanceCaption.Options.UseTextOptions = true;
            gcDeviceData.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcDeviceData.Controls.Add(teNotMetrologicalFwId);
            gcDeviceData.Controls.Add(teLogicalDeviceName);
            gcDeviceData.Controls.Add(teImpulsesTransferRatio);
            gcDeviceData.Controls.Add(teManufacturer);
            gcDeviceData.Controls.Add(teAlgoritmIdSW);
            gcDeviceData.Controls.Add(teIdSW);
            gcDeviceData.Controls.Add(teVersionSW);
            gcDeviceData.Controls.Add(teIdentSW);
            gcDeviceData.Controls.Add(teIdentData);
            gcDeviceData.Controls.Add(teSerialNumber);
            gcDeviceData.Location = new System.Drawing.Point(10, 12);
            gcDeviceData.Name = "gcDeviceData";
            gcDeviceData.Size = new System.Drawing.Size(395, 272);
            gcDeviceData.TabIndex = 0;
            gcDeviceData.Text = "Device's data";
            // 
            // teLogicalDeviceName
            // 
            teLogicalDeviceName.Enabled = false;
            teLogicalDeviceName.LabelText = "Value";
            teLogicalDeviceName.Location = new System.Drawing.Point(8, 219);
            teLogicalDeviceName.Name = "teLogicalDeviceName";
            teLogicalDeviceName.ReadOnly = true;
            teLogicalDeviceName.Size = new System.Drawing.Size(379, 20);
            teLogicalDeviceName.TabIndex = 9;
            // 
            // teImpulsesTransferRatio
            // 
            teImpulsesTransferRatio.Enabled = false;
            teImpulsesTransferRatio.LabelText = "Value";
            teImpulsesTransferRatio.Location = new System.Drawing.Point(8, 243);
            teImpulsesTransferRatio.Name = "teImpulsesTransferRatio";
            teImpulsesTransferRatio.ReadOnly = true;
            teImpulsesTransferRatio.Size = new System.Drawing.Size(379, 20);
            teImpulsesTransferRatio.TabIndex = 10;
            // 
            // teManufacturer
            // 
            teManufacturer.Enabled = false;
            teManufacturer.LabelText = "Value";
            teManufacturer.Location = new System.Drawing.Point(8, 195);
            teManufacturer.Name = "teManufacturer";
            teManufacturer.ReadOnly = true;
            teManufacturer.Size = new System.Drawing.Size(379, 20);
            teManufacturer.TabIndex = 8;
            // 
            // teAlgoritmIdSW
            // 
            teAlgoritmIdSW.Enabled = false;
            teAlgoritmIdSW.LabelText = "Value";
            teAlgoritmIdSW.Location = new System.Drawing.Point(8, 171);
            teAlgoritmIdSW.Name = "teAlgoritmIdSW";
            teAlgoritmIdSW.ReadOnly = true;
            teAlgoritmIdSW.Size = new System.Drawing.Size(379, 20);
            teAlgoritmIdSW.TabIndex = 7;
            // 
            // teIdSW
            // 
            teIdSW.Enabled = false;
            teIdSW.LabelText = "Value";
            teIdSW.Location = new System.Drawing.Point(8, 123);
            teIdSW.Name = "teIdSW";
            teIdSW.ReadOnly = true;
            teIdSW.Size = new System.Drawing.Size(379, 20);
            teIdSW.TabIndex = 5;
            // 
            // teVersionSW
            // 
            teVersionSW.Enabled = false;
            teVersionSW.LabelText = "Value";
            teVersionSW.Location = new System.Drawing.Point(8, 99);
            teVersionSW.Name = "teVersionSW";
            teVersionSW.ReadOnly = true;
            teVersionSW.Size = new System.Drawing.Size(379, 20);
            teVersionSW.TabIndex = 4;
            // 
            // teIdentSW
            // 
            teIdentSW.Enabled = false;
            teIdentSW.LabelText = "Value";
            teIdentSW.Location = new System.Drawing.Point(8, 75);
            teIdentSW.Name = "teIdentSW";
            teIdentSW.ReadOnly = true;
            teIdentSW.Size = new System.Drawing.Size(379, 20);
            teIdentSW.TabIndex = 3;
            // 
            // teIdentData
            // 
            teIdentData.Enabled = false;
            teIdentData.LabelText = "Value";
            teIdentData.Location = new System.Drawing.Point(8, 51);
            teIdentData.Name = "teIdentData";
            teIdentData.ReadOnly = true;
            teIdentData.Size = new System.Drawing.Size(379, 20);
            teIdentData.TabIndex = 2;
            // 
            // teSerialNumber
            // 
            teSerialNumber.Enabled = false;
            teSerialNumber.LabelText = "Value";
            teSerialNumber.Location = new System.Drawing.Point(8, 27);
            teSerialNumber.Name = "teSerialNumber";
            teSerialNumber.ReadOnly = true;
            teSerialNumber.Size = new System.Drawing.Size(379, 20);
            teSerialNumber.TabIndex = 1;
            // 
            // gcIntervals
            // 
            gcIntervals.AppearanceCaption.Options.UseTextOptions = true;
            gcIntervals.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcIntervals.Controls.Add(teIntervalInstantValues);
            gcIntervals.Controls.Add(cbeIntervalLoadProfile);
            gcIntervals.Location = new System.Drawing.Point(10, 376);
            gcIntervals.Name = "gcIntervals";
            gcIntervals.Size = new System.Drawing.Size(395, 80);
            gcIntervals.TabIndex = 14;
            gcIntervals.Text = "Profile intervals";
            // 
            // teIntervalInstantValues
            // 
            teIntervalInstantValues.Enabled = false;
            teIntervalInstantValues.LabelText = "Value";
            teIntervalInstantValues.Location = new System.Drawing.Point(8, 51);
            teIntervalInstantValues.Name = "teIntervalInstantValues";
            teIntervalInstantValues.ReadOnly = true;
            teIntervalInstantValues.Size = new System.Drawing.Size(379, 20);
            teIntervalInstantValues.TabIndex = 16;
            // 
            // cbeIntervalLoadProfile
            // 
            cbeIntervalLoadProfile.ComboBoxLocation = new System.Drawing.Point(249, 0);
            cbeIntervalLoadProfile.ComboBoxSize = new System.Drawing.Size(130, 20);
            cbeIntervalLoadProfile.Enabled = false;
            cbeIntervalLoadProfile.LabelText = "Value";
            cbeIntervalLoadProfile.Location = new System.Drawing.Point(8, 27);
            cbeIntervalLoadProfile.Name = "cbeIntervalLoadProfile";
            cbeIntervalLoadProfile.ReadOnly = true;
            cbeIntervalLoadProfile.Size = new System.Drawing.Size(379, 20);
            cbeIntervalLoadProfile.TabIndex = 15;
            // 
            // cbePort1Speed
            // 
            cbePort1Speed.ComboBoxLocation = new System.Drawing.Point(249, 0);
            cbePort1Speed.ComboBoxSize = new System.Drawing.Size(130, 20);
            cbePort1Speed.Enabled = false;
            cbePort1Speed.LabelText = "Value";
            cbePort1Speed.Location = new System.Drawing.Point(8, 27);
            cbePort1Speed.Name = "cbePort1Speed";
            cbePort1Speed.ReadOnly = true;
            cbePort1Speed.Size = new System.Drawing.Size(379, 20);
            cbePort1Speed.TabIndex = 18;
            // 
            // cbePort2Speed
            // 
            cbePort2Speed.ComboBoxLocation = new System.Drawing.Point(249, 0);
            cbePort2Speed.ComboBoxSize = new System.Drawing.Size(130, 20);
            cbePort2Speed.Enabled = false;
            cbePort2Speed.LabelText = "Value";
            cbePort2Speed.Location = new System.Drawing.Point(8, 51);
            cbePort2Speed.Name = "cbePort2Speed";
            cbePort2Speed.ReadOnly = true;
            cbePort2Speed.Size = new System.Drawing.Size(379, 20);
            cbePort2Speed.TabIndex = 19;
            // 
            // gcPortSettings
            // 
            gcPortSettings.AppearanceCaption.Options.UseTextOptions = true;
            gcPortSettings.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcPortSettings.Controls.Add(sePort2Address);
            gcPortSettings.Controls.Add(cbePort2Speed);
            gcPortSettings.Controls.Add(cbePort1Speed);
            gcPortSettings.Location = new System.Drawing.Point(10, 462);
            gcPortSettings.Name = "gcPortSettings";
            gcPortSettings.Size = new System.Drawing.Size(395, 104);
            gcPortSettings.TabIndex = 17;
            gcPortSettings.Text = "Port Settings";
            // 
            // sePort2Address
            // 
            sePort2Address.Enabled = false;
            sePort2Address.LabelText = "Value";
            sePort2Address.Location = new System.Drawing.Point(8, 75);
            sePort2Address.Name = "sePort2Address";
            sePort2Address.ReadOnly = true;
            sePort2Address.Size = new System.Drawing.Size(379, 20);
            sePort2Address.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Near;
            sePort2Address.SpinEditLocation = new System.Drawing.Point(249, 0);
            sePort2Address.SpinEditSize = new System.Drawing.Size(130, 20);
            sePort2Address.TabIndex = 20;
            // 
            // gcVerificationOutputSettings
            // 
            gcVerificationOutputSettings.AppearanceCaption.Options.UseTextOptions = true;
            gcVerificationOutputSettings.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcVerificationOutputSettings.Controls.Add(cbeVerificationOutputMode);
            gcVerificationOutputSettings.Location = new System.Drawing.Point(10, 572);
            gcVerificationOutputSettings.Name = "gcVerificationOutputSettings";
            gcVerificationOutputSettings.Size = new System.Drawing.Size(395, 56);
            gcVerificationOutputSettings.TabIndex = 21;
            gcVerificationOutputSettings.Text = "Verification Output Settings";
            // 
            // cbeVerificationOutputMode
            // 
            cbeVerificationOutputMode.ComboBoxLocation = new System.Drawing.Point(249, 0);
            cbeVerificationOutputMode.ComboBoxSize = new System.Drawing.Size(130, 20);
            cbeVerificationOutputMode.Enabled = false;
            cbeVerificationOutputMode.LabelText = "Value";
            cbeVerificationOutputMode.Location = new System.Drawing.Point(8, 27);
            cbeVerificationOutputMode.Name = "cbeVerificationOutputMode";
            cbeVerificationOutputMode.ReadOnly = true;
            cbeVerificationOutputMode.Size = new System.Drawing.Size(379, 20);
            cbeVerificationOutputMode.TabIndex = 22;
            // 
            // gcRatios
            // 
            gcRatios.AppearanceCaption.Options.UseTextOptions = true;
            gcRatios.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcRatios.Controls.Add(seKtn);
            gcRatios.Controls.Add(seKtt);
            gcRatios.Location = new System.Drawing.Point(10, 290);
            gcRatios.Name = "gcRatios";
            gcRatios.Size = new System.Drawing.Size(395, 80);
            gcRatios.TabIndex = 11;
            gcRatios.Text = "Ratios";
            // 
            // seKtn
            // 
            seKtn.Enabled = false;
            seKtn.LabelText = "Value";
            seKtn.Location = new System.Drawing.Point(8, 51);
            seKtn.Name = "seKtn";
            seKtn.ReadOnly = true;
            seKtn.Size = new System.Drawing.Size(379, 20);
            seKtn.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Near;
            seKtn.SpinEditLocation = new System.Drawing.Point(249, 0);
            seKtn.SpinEditSize = new System.Drawing.Size(130, 20);
            seKtn.TabIndex = 13;
            // 
            // seKtt
            // 
            seKtt.Enabled = false;
            seKtt.LabelText = "Value";
            seKtt.Location = new System.Drawing.Point(8, 27);
            seKtt.Name = "seKtt";
            seKtt.ReadOnly = true;
            seKtt.Size = new System.Drawing.Size(379, 20);
            seKtt.SpinEditAlignment = DevExpress.Utils.HorzAlignment.Near;
            seKtt.SpinEditLocation = new System.Drawing.Point(249, 0);
            seKtt.SpinEditSize = new System.Drawing.Size(130, 20);
            seKtt.TabIndex = 12;
            // 
            // teNotMetrologicalFwId
            // 
            teNotMetrologicalFwId.Enabled = false;
            teNotMetrologicalFwId.LabelText = "Value";
            teNotMetrologicalFwId.Location = new System.Drawing.Point(8, 147);
            teNotMetrologicalFwId.Name = "teNotMetrologicalFwId";
            teNotMetrologicalFwId.ReadOnly = true;
            teNotMetrologicalFwId.Size = new System.Drawing.Size(379, 20);
            teNotMetrologicalFwId.TabIndex = 6;
            // 
            // DeviceParametersView
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gcRatios);
            Controls.Add(gcVerificationOutputSettings);
            Controls.Add(gcPortSettings);
            Controls.Add(gcIntervals);
            Controls.Add(gcDeviceData);
            MinimumSize = new System.Drawing.Size(415, 639);
            Name = "DeviceParametersView";
            Size = new System.Drawing.Size(415, 639);
            ((System.ComponentModel.ISupportInitialize)gcDeviceData).EndInit();
            gcDeviceData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcIntervals).EndInit();
            gcIntervals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcPortSettings).EndInit();
            gcPortSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcVerificationOutputSettings).EndInit();
            gcVerificationOutputSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcRatios).EndInit();
            gcRatios.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
