/*
 * Shows a meter's load profile as a table of time spans with four energy columns, read over a
 * user-chosen date range. The host gets the read list from GetObjectsForRead; once the values
 * arrive, RefreshData turns the profile buffer into sorted records, and UpdateTable writes them
 * into a string DataTable bound to the grid. The two combo boxes only rescale and recaption the
 * records already held, so no new read is needed. InitForm must run before the table can get rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using Connection;
using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public partial class LoadProfileView : MainView
    {
        #region Fields

        #region private

        /// <summary>
        /// The value is used as a count of seconds: divided by 60 for the label, by 3600 for power,
        /// and subtracted from each record's time.
        /// </summary>
        private GXDLMSData _intervalProfile;

        private GXDLMSProfileGeneric _loadProfile;

        private const string RES_STR_PROFILE_INTERVAL = "LoadProfileView_ProfileInterval";

        #endregion

        #endregion

        #region Constructors

        #region public

        public LoadProfileView()
        {
            InitializeComponent();
        }


        #endregion

        #endregion

        #region Methods

        #region protected

        protected override void InitForm()
        {
            _intervalProfile = new GXDLMSData("1.0.0.8.4.255");
            _loadProfile = new GXDLMSProfileGeneric("1.0.99.1.0.255");

            // Columns are named after the grid FieldNames so the grid binds to them by name;
            // Add(string) makes string columns, which is why UpdateTable stores preformatted text.
            _dt.Columns.Add(DateAndTime.FieldName);
            _dt.Columns.Add(ActiveEnergyForward.FieldName);
            _dt.Columns.Add(ActiveEnergyReverse.FieldName);
            _dt.Columns.Add(ReactiveEnergyForward.FieldName);
            _dt.Columns.Add(ReactiveEnergyReverse.FieldName);

            gcLoadProfile.DataSource = _dt;
        }

        #endregion

        #region public

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            var listObjectForRead = new List<GxDlmsObjectRead>
                                        {
                                            new GxDlmsObjectRead(_intervalProfile, 2, 3) //value
                                        };
            //columns for read
            if (_loadProfile.CaptureObjects == null || _loadProfile.CaptureObjects.Count == 0)
                listObjectForRead.Add(new GxDlmsObjectRead(_loadProfile, 3, 3));
            //buffer for read
            listObjectForRead.Add(new GxDlmsObjectRead(_loadProfile, 2, gcInterval.GetBeginDt(), gcInterval.GetEndDt(), 3));
            return listObjectForRead;
        }

        public override bool IsCanSaveToFile()
        {
            return true;
        }

        public override void SaveToFile(string path)
        {
            Utils.ExportViewToExcel(path, gcInterval, gvLoadProfile);
        }

        public override void RefreshData()
        {
            // Runs first because the interval value may have changed with this read.
            LocalizeInterval();
            _listValues = GetListValues(_loadProfile, "0.0.96.10.7.255");
            UpdateTable();
        }

        #endregion

        #region private

        private void UpdateTable()
        {
            // Without an interval value the table keeps its old rows.
            if (_intervalProfile?.Value == null) return;
            _dt.Rows.Clear();

            float scale = 1;
            var parameterSelect = cbeParameter.ParameterSelect;
            if (parameterSelect == EnergyPowerSelectEnum.Power)
            {
                // Example: a 1800 s interval gives scale 2, so 0.5 per interval becomes 1; the
                // combo's ScaleValue then multiplies this.
                scale = 3600f / (uint)_intervalProfile.Value; // Wh => W
            }
            scale *= cbeScale.ScaleValue;

            foreach (var x in _listValues)
            {
                // The first cell is a span ending at the record time, e.g. a record at 10:30:00
                // with a 1800 s interval shows "dd.MM.yyyy 10:00:00-10:30:00".
                _dt.Rows.Add(
                x.DateTime.AddSeconds(-(long)(uint)_intervalProfile.Value).ToString("dd.MM.yyyy HH:mm:ss") + "-" + x.DateTime.ToString("HH:mm:ss"),
                ParameterHelper.GetCellString(x.ActForwardEnergy * scale),
                ParameterHelper.GetCellString(x.ActReverseEnergy * scale),
                ParameterHelper.GetCellString(x.ReactForwardEnergy * scale),
                ParameterHelper.GetCellString(x.ReactReverseEnergy * scale));
            }
        }

        /// <summary>
        /// Each buffer row is an array indexed through DictCaptureObjects, which maps a logical
        /// name to its column; every name used here must be present or the lookup throws.
        /// </summary>
        private static List<EnergyStruct> GetListValues(GXDLMSProfileGeneric loadProfile, string statusObis)
        {
            var listValues = new List<EnergyStruct>();
            var dict = loadProfile.DictCaptureObjects;

            foreach (var x in loadProfile.Buffer)
            {
                uint statusValue = Convert.ToUInt32(x[dict[statusObis]]);
                // Rows whose status value has bit 128 set are left out.
                if ((statusValue & 128) != 0)
                    continue;
                listValues.Add(new EnergyStruct(
                (DateTime)(GXDateTime)x[dict["0.0.1.0.0.255"]],
                Convert.ToSingle(x[dict["1.0.1.29.0.255"]]),
                Convert.ToSingle(x[dict["1.0.2.29.0.255"]]),
                Convert.ToSingle(x[dict["1.0.3.29.0.255"]]),
                Convert.ToSingle(x[dict["1.0.4.29.0.255"]])));
            }
            // Sorted by time so the table is in order whatever order the buffer came in.
            return listValues.OrderBy(x => x.DateTime).ToList();
        }

        #endregion

        #region public

        public override void Localize()
        {
            gcInterval.Localize();
            // The combos are filled before LocalizeColumns, which reads their current selection.
            cbeParameter.FillAndLocalize();
            cbeScale.FillAndLocalize();
            LocalizeColumns();
            LocalizeInterval();
            gcSettingsView.Text = Localization.GetLocalizedString("Common_SettingsView");
        }
        #endregion

        #region private

        private void LocalizeInterval()
        {
            if (_intervalProfile?.Value != null && (uint)_intervalProfile.Value != 0)
            {
                const int secondsPerMinute = 60;
                // Integer division, so 90 s shows as 1 minute.
                var interval = (uint)_intervalProfile.Value/secondsPerMinute;
                lcInterval.Text = Localization.GetLocalizedString(RES_STR_PROFILE_INTERVAL) + ": " + interval + " " + Localization.GetLocalizedString("Common_ShortMinute");
            }
            else
            {
                lcInterval.Text = "";
            }
        }

        private void LocalizeColumns()
        {
            string aeF = Localization.GetLocalizedString("Common_ActiveEnergyForward") + ", ";
            string aeR = Localization.GetLocalizedString("Common_ActiveEnergyReverse") + ", ";
            string reF = Localization.GetLocalizedString("Common_ReactiveEnergyForward") + ", ";
            string reR = Localization.GetLocalizedString("Common_ReactiveEnergyReverse") + ", ";

            // Captions take the form "name, " + scale text + unit; a ParameterSelect value other
            // than the two below leaves only the scale text.
            var scale = cbeScale.LocalizedScale;
            aeF += scale;
            aeR += scale;
            reF += scale;
            reR += scale;

            var parameterSelect = cbeParameter.ParameterSelect;

            switch (parameterSelect)
            {
                case EnergyPowerSelectEnum.Energy:
                    aeF += Localization.GetLocalizedString("Common_WattHour");
                    aeR += Localization.GetLocalizedString("Common_WattHour");
                    reF += Localization.GetLocalizedString("Common_VarHour");
                    reR += Localization.GetLocalizedString("Common_VarHour");
                    break;
                case EnergyPowerSelectEnum.Power:
                    aeF += Localization.GetLocalizedString("Common_Watt");
                    aeR += Localization.GetLocalizedString("Common_Watt");
                    reF += Localization.GetLocalizedString("Common_Var");
                    reR += Localization.GetLocalizedString("Common_Var");
                    break;
            }

            DateAndTime.Caption = Localization.GetLocalizedString("Common_DateAndTime");
            ActiveEnergyForward.Caption = aeF;
            ActiveEnergyReverse.Caption = aeR;
            ReactiveEnergyForward.Caption = reF;
            ReactiveEnergyReverse.Caption = reR;
        }

        /// <summary>
        /// Both combo boxes use this handler; the table is rebuilt from _listValues with the new
        /// scale and captions.
        /// </summary>
        private void cbe_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LocalizeColumns();
            UpdateTable();
        }

        #endregion

        #endregion
    }
}
