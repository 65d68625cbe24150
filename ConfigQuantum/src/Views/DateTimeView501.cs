/*
 * Shows a meter's clock next to the computer's clock and sets the meter clock to match. A read
 * pass requests the clock object and, for sessions above no authentication, an interval value.
 * RefreshData then records how long that read took and the meter-minus-computer offset, which
 * LocalizeStatus turns into a colored status line. On write, the view either queues a delegate
 * that shifts the clock by at most 15 minutes, or overwrites the clock with the computer time
 * after checking it against the profile interval marks. GetObjectsForRead must run before
 * RefreshData, and GetObjectsForWrite returns null until a refresh has happened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Connection;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class DateTimeView501 : MainView
    {
        /// <summary>
        /// Resource keys passed to Localization.GetLocalizedString to build the labels and status
        /// messages.
        /// </summary>
        private const string RES_STR_TIME_SYNCHRONOUS = "DateTimeView_TimeSynchronous";
        private const string RES_STR_DESYNCHRONIZATION_DEVICE = "DateTimeView_DesynchronizationDevice";
        private const string RES_STR_SYNCHRONIZATION_RECOMEND = "DateTimeView_SynchronizationRecomend";
        private const string RES_STR_SYNCHRONIZATION_NEED = "DateTimeView_SynchronizationNeed";
        private const string RES_STR_ERROR_CORRECTION_READER = "DateTimeView_ErrorCorrectionReader";
        private const string RES_STR_USE_SMOOTH_CORRECTION = "DateTimeView_UseSmoothCorrection";
        private const string RES_STR_CORRECTION_WARNING = "DateTimeView_CorrectionWarning";

        private GXDLMSClock _gxdlmsClock;
        private GXDLMSData _intervalProfile;

        /// <summary>
        /// Meter time minus computer time from the last refresh, positive when the meter is ahead.
        /// It stays null until the first refresh.
        /// </summary>
        private TimeSpan? _timeSpan;
        private DateTime _startDt;
        /// <summary>
        /// Time from building the read list to RefreshData. GetObjectsForWrite adds it to
        /// DateTime.Now to get the local time it checks and writes.
        /// </summary>
        private TimeSpan _shift;
        private bool _reading;
        private PanelControl pcInfoPanel;
        private LabelControl lcInfoText;
        private Controls.TimeGroupControl gcMeterTime;
        private Controls.TimeGroupControl gcLocalTime;
        private CheckEdit ceUseSmoothCorrection;

        public DateTimeView501()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            _intervalProfile = new GXDLMSData("1.0.0.8.4.255");
            _gxdlmsClock = new GXDLMSClock("0.0.1.0.0.255");
        }

        public override void RefreshData()
        {
            if (_reading)
            {
                // _reading makes sure only the first refresh after a read request measures the
                // elapsed time.
                _shift = DateTime.Now - _startDt;
                _reading = false;
            }
            UpdateData((DateTime)_gxdlmsClock.Time, DateTime.Now);
        }

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = string.Empty;

            _reading = true;
            _startDt = DateTime.Now;

            List<GxDlmsObjectRead> retList = new List<GxDlmsObjectRead>();

            // The interval value is requested only when authenticated. IsWritable requires at
            // least Low, so the non-smooth write path only runs after this value was requested.
            if (Device.Authentication > Authentication.None)
                retList.Add(new GxDlmsObjectRead(_intervalProfile, 2, 3));

            retList.Add(new GxDlmsObjectRead(_gxdlmsClock, 2, 3));

            return retList;
        }

        /// <summary>
        /// Плавная коррекция в диапазоне от -15 до +15 минут, без сбоя профиля
        /// </summary>
        private static void CorrectTime(ObbezoDlmsDevice device, GXDLMSClock gxdlmsClock)
        {
            // Вычисляем время до начала чтения
            var dtBefore = DateTime.Now;

            // Получаем время устройства учета
            if (!device.Comm.TryRead(gxdlmsClock, 2, 3))
                throw new Exception(device.GetErrorReadDataFailedString());

            // Вычисляем разницу между компьютером и устройством учета
            long sec = Convert.ToInt64((dtBefore - (DateTime)gxdlmsClock.Time).TotalSeconds);
            // Convert.ToInt64 rounds the seconds, so a difference under half a second gives zero
            // and nothing is sent. A positive value means the meter is behind the computer.
            if (sec == 0)
                return; // Корректировка не требуется

            // Если разница больше допустимой, то предупреждаем о сбросе
            if (sec > 900 || sec < -900)
            {
                // For example, PC 12:00:00 and meter 11:40:00 give sec = 1200, so the warning is
                // shown with "+". Answering No leaves the clock untouched.
                if (
                    XtraMessageBox.Show(
                        string.Format(Localization.GetLocalizedString(RES_STR_CORRECTION_WARNING),
                            sec > 900 ? "+" : "-")
                        , " ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
                // Once confirmed, the shift is clamped to ±900 seconds, so a 1200 s lag is only
                // partly corrected.
                sec = sec > 900 ? 900 : -900;
            }

            // Корректируем время устройства учета
            if (!device.Comm.TryMethod(gxdlmsClock, 6, (short)sec, 3))
                throw new Exception(device.GetErrorWriteDataFailedString());

            // Возращаем время устройства учета для корректного вычисления смещения
            if (!device.Comm.TryRead(gxdlmsClock, 2, 3))
                throw new Exception(device.GetErrorReadDataFailedString());
        }

        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = string.Empty;

            if (!_timeSpan.HasValue)
                return null;

            // In smooth mode the work runs inside a delegate at write time, so it reads a fresh
            // clock value instead of using the cached _timeSpan.
            if (ceUseSmoothCorrection.Checked)
            {
                return new List<GxDlmsObjectWrite>
                {
                    new GxDlmsObjectWrite(() => CorrectTime(Device, _gxdlmsClock), null)
                };
            }

            // Interval length in seconds, used to find the profile marks around the meter time.
            uint period = (uint)_intervalProfile.Value;
            DateTime localTime = DateTime.Now + _shift;             // Время компьютера
            DateTime meterTime = localTime + _timeSpan.Value;       // Время счётчика
            // For example, with period 1800 and meter time 10:47:20, lastMarkTime is 10:30:00 and
            // nextTime is 11:00:00.
            DateTime lastMarkTime = RoundDown(meterTime,
                TimeSpan.FromSeconds(period));                      // Время последней отметки
            DateTime nextTime = lastMarkTime.
                AddSeconds(period);                                 // Время следующей отметки счетчика

            switch (Device.Authentication)
            {
                // With those marks, a local time of 10:20 is before the last mark, so the write is
                // refused with an error string.
                case Authentication.Low:
                    // Время компьютера должно быть позже последней ячейки профиля, но раньше следующей
                    if (localTime < lastMarkTime || localTime > nextTime)
                    {
                        errorStr = Localization.GetLocalizedString(RES_STR_ERROR_CORRECTION_READER);
                        return null;
                    }
                    break;
                // High authentication only advises a profile reset and still writes the time.
                case Authentication.High:
                    if (localTime < lastMarkTime)
                        XtraMessageBox.Show(Localization.GetLocalizedString("Common_RecomendToResetProfile"), " ",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

            // Устанавливаем время устройства учета
            _gxdlmsClock.Time = new GXDateTime(DateTime.Now + _shift);

            // The value written is the shifted computer time, not the meter time plus the offset.
            return new List<GxDlmsObjectWrite> { new GxDlmsObjectWrite(_gxdlmsClock, 2, 3) };
        }

        public override bool IsWritable()
        {
            // Writing needs at least Low authentication, which matches the two cases handled in
            // GetObjectsForWrite.
            return Device.Authentication >= Authentication.Low;
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        private void UpdateData(DateTime meterTime, DateTime localTime)
        {
            gcMeterTime.DateEdit.DateTime = meterTime;
            gcLocalTime.DateEdit.DateTime = localTime;

            // Stored so that Localize can rebuild the status text and GetObjectsForWrite knows a
            // refresh happened.
            _timeSpan = meterTime - localTime;

            LocalizeStatus(_timeSpan.Value);
        }

        public override void Localize()
        {
            gcMeterTime.Text = Localization.GetLocalizedString("Common_MeterTime");
            gcLocalTime.Text = Localization.GetLocalizedString("Common_LocalTime");
            ceUseSmoothCorrection.Text = Localization.GetLocalizedString(RES_STR_USE_SMOOTH_CORRECTION);

            if (_timeSpan.HasValue)
                LocalizeStatus(_timeSpan.Value); // Обновляем статус синхронизации в соответствии с текущим языком
        }

        private void LocalizeStatus(TimeSpan timeSpan)
        {
            var absDiffMs = Math.Abs(timeSpan.TotalMilliseconds);

            string str;
            Color backColor;
            // Under 1 s the clocks count as synchronous (green). Under 60 s the status shows
            // seconds (yellow). Anything larger shows minutes and seconds (red).
            if (absDiffMs < 1000)
            {
                str = Localization.GetLocalizedString(RES_STR_TIME_SYNCHRONOUS);
                backColor = Color.Lime;
            }
            else if (absDiffMs < 60000)
            {
                int sec = Math.Abs((int)timeSpan.TotalSeconds);
                str = Localization.GetLocalizedString(RES_STR_DESYNCHRONIZATION_DEVICE) + " "
                    + sec + " " + Localization.GetLocalizedString("Common_ShortSecond") + ". "
                    + Localization.GetLocalizedString(RES_STR_SYNCHRONIZATION_RECOMEND);
                backColor = Color.Yellow;
            }
            else
            {
                // For example, an offset of -125.4 s gives sec 125 and min 2, and the remainder is
                // 125 - 120 = 5 seconds.
                int sec = Math.Abs((int)timeSpan.TotalSeconds);
                int min = Math.Abs((int)timeSpan.TotalMinutes);
                sec -= min * 60;
                str = Localization.GetLocalizedString(RES_STR_DESYNCHRONIZATION_DEVICE) + " "
                    + min + " " + Localization.GetLocalizedString("Common_ShortMinute") + ". "
                    + sec + " " + Localization.GetLocalizedString("Common_ShortSecond") + ". "
                    + Localization.GetLocalizedString(RES_STR_SYNCHRONIZATION_NEED);
                backColor = Color.Red;
            }

            lcInfoText.Text = str;
            lcInfoText.BackColor = backColor;
        }

        private static DateTime RoundDown(DateTime dt, TimeSpan d)
        {
            // Removes the remainder of the ticks modulo the interval. For example, 10:47:20 with
            // 30 minutes gives 10:30:00, and the Kind of the input is kept.
            long delta = dt.Ticks % d.Ticks;
            return new DateTime(dt.Ticks - delta, dt.Kind);
        }

        #region Component designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, then lets the base
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel, the status label, both time groups and the smooth-correction
        /// checkbox, which starts checked, and places them in a 400×165 layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcInfoPanel = new DevExpress.XtraEditors.PanelControl();
            this.lcInfoText = new DevExpress.XtraEditors.LabelControl();
            this.gcMeterTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.gcLocalTime = new ConfigQuantum.Controls.TimeGroupControl();
            this.ceUseSmoothCorrection = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pcInfoPanel)).BeginInit();
            this.pcInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceUseSmoothCorrection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pcInfoPanel
            // 
            this.pcInfoPanel.Controls.Add(this.lcInfoText);
            this.pcInfoPanel.Location = new System.Drawing.Point(12, 111);
            this.pcInfoPanel.Name = "pcInfoPanel";
            this.pcInfoPanel.Size = new System.Drawing.Size(374, 41);
            this.pcInfoPanel.TabIndex = 3;
            // 
            // lcInfoText
            // 
            this.lcInfoText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lcInfoText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lcInfoText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lcInfoText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcInfoText.Location = new System.Drawing.Point(2, 2);
            this.lcInfoText.Name = "lcInfoText";
            this.lcInfoText.Size = new System.Drawing.Size(370, 37);
            this.lcInfoText.TabIndex = 3;
            // 
            // gcMeterTime
            // 
            this.gcMeterTime.Location = new System.Drawing.Point(12, 10);
            this.gcMeterTime.Name = "gcMeterTime";
            this.gcMeterTime.Size = new System.Drawing.Size(184, 70);
            this.gcMeterTime.TabIndex = 0;
            // 
            // gcLocalTime
            // 
            this.gcLocalTime.Location = new System.Drawing.Point(202, 10);
            this.gcLocalTime.Name = "gcLocalTime";
            this.gcLocalTime.Size = new System.Drawing.Size(184, 70);
            this.gcLocalTime.TabIndex = 1;
            // 
            // ceUseSmoothCorrection
            // 
            this.ceUseSmoothCorrection.EditValue = true;
            this.ceUseSmoothCorrection.Location = new System.Drawing.Point(12, 86);
            this.ceUseSmoothCorrection.Name = "ceUseSmoothCorrection";
            this.ceUseSmoothCorrection.Properties.Caption = "Use smooth correction";
            this.ceUseSmoothCorrection.Size = new System.Drawing.Size(374, 19);
            this.ceUseSmoothCorrection.TabIndex = 2;
            // 
            // DateTimeView501
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ceUseSmoothCorrection);
            this.Controls.Add(this.gcLocalTime);
            this.Controls.Add(this.gcMeterTime);
            this.Controls.Add(this.pcInfoPanel);
            this.MinimumSize = new System.Drawing.Size(400, 165);
            this.Name = "DateTimeView501";
            this.Size = new System.Drawing.Size(400, 165);
            ((System.ComponentModel.ISupportInitialize)(this.pcInfoPanel)).EndInit();
            this.pcInfoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceUseSmoothCorrection.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
