/*
 * Edits the settings of one DLMS limiter: threshold value, minimum time over the threshold, and
 * the time before the load is reconnected. Callers are expected to call Init with the device
 * scaler, then RefreshData with the values read from the device, and later GetLimiterWriteObjects,
 * which compares the editors against the values stored by RefreshData. It returns writes only for
 * attributes that changed. Throughout, uint.MaxValue in either time means that feature is switched
 * off, and the two check boxes turn bold while their state differs from the loaded one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using Connection;
using DevExpress.XtraEditors.Mask;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Controls
{
    public partial class LimiterGroupControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Определения

        /// <summary>
        /// Надпись на группе контроллов (Активный порог {0})
        /// </summary>
        private const string RES_STR_ACTIVE_THRESHOLD = "LoadRelayView_ActiveThresholdWithParam";

        /// <summary>
        /// Надпись для ввода ограничения времени превышения порогового значения
        /// </summary>
        private const string RES_STR_OVER_THRESHOLD_DURATION = "LoadRelayView_OverThresholdDuration";

        /// <summary>
        /// Разрешить включение нагрузки в случае срабатывания ограничителя
        /// </summary>
        private const string RES_STR_LOAD_TURNING_ON = "LoadRelayView_LoadTurningOn";

        /// <summary>
        /// Разрешить автоматическое  включение нагрузки по истечении времени смены тарифа на устройстве
        /// </summary>
        private const string RES_STR_CONNECT_TIME_DEVICE = "LoadRelayView_ConnectTimeDevice";

        /// <summary>
        /// Init looks up its scaler argument here by exact double equality, so any other scaler
        /// makes Init throw. Scaler 1 gets the integer mask "D". Scaler 0.01 allows up to two
        /// decimal places.
        /// </summary>
        private static readonly Dictionary<double, string> EditMasksDictionary = new Dictionary<double, string>
            {
                {1, "D"},
                {0.1, "########0.0"},
                {0.01, "#######0.0#"},
                {0.001, "######0.0##"},
                {0.0001, "#####0.0###"},
                {0.00001, "####0.0####"}
            };

        #endregion

        #region Свойства

        /// <summary>
        /// Set to true only at the end of Init, and nothing here sets it back to false.
        /// </summary>
        public bool IsInit { get; private set; }

        /// <summary>
        /// Контроллы не доступны для редактирования
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            // One assignment chain applies the flag to all five editors and the backing field. The
            // three spin edits also switch to HideTextEditor while read-only and back to Standard
            // otherwise.
            set
            {
                seLimitValue.ReadOnly =
                    ceEnabled.Properties.ReadOnly =
                    seLimitTime.ReadOnly =
                    ceLoadTurningOn.Properties.ReadOnly =
                    seKvantTime.ReadOnly
                    = _readOnly = value;

                seLimitTime.SpinEdit.Properties.TextEditStyle =
                    seKvantTime.SpinEdit.Properties.TextEditStyle =
                    seLimitValue.SpinEdit.Properties.TextEditStyle 
                    = value ? DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor :  DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }

        #endregion

        #region Поля

        /// <summary>
        /// Доступен ли лимитер
        /// </summary>
        private bool _startEnabled;

        /// <summary>
        /// Порог ограничителя
        /// </summary>
        private double _startLimitValue;

        /// <summary>
        /// Порог по времени
        /// </summary>
        private uint _startLimitTime;

        /// <summary>
        /// Переподключение нагрузки
        /// </summary>
        private bool _startLoadTurningOn;

        /// <summary>
        /// Время переподключения нагрузки
        /// </summary>
        private uint _startKvantTime;

        private bool _readOnly;

        #endregion

        #region Конструктор

        public LimiterGroupControl()
        {
            InitializeComponent();

            // The value editors stay disabled until RefreshData or the Enabled check box turns
            // them on. The load-turning-on check box is not disabled here.
            seLimitValue.Enabled = seLimitTime.Enabled = seKvantTime.Enabled = false;
        }

        #endregion

        #region Дополнительные функции

        /// <summary>
        /// A null bound leaves the existing bound unchanged. The double bounds are cast to decimal
        /// because the spin edit keeps its limits as decimal.
        /// </summary>
        private void SetLimitValueLimits(double? min, double? max)
        {
            if (min != null)
                seLimitValue.SpinEdit.Properties.MinValue = (decimal)min;
            if (max != null)
                seLimitValue.SpinEdit.Properties.MaxValue = (decimal)max;
        }

        private void SetLimitTimeLimits(uint? min, uint? max)
        {
            if (min != null)
                seLimitTime.SpinEdit.Properties.MinValue = min.Value;
            if (max != null)
                seLimitTime.SpinEdit.Properties.MaxValue = max.Value;
        }

        private void SetKvantTimeLimits(uint? min, uint? max)
        {
            if (min != null)
                seKvantTime.SpinEdit.Properties.MinValue = min.Value;
            if (max != null)
                seKvantTime.SpinEdit.Properties.MaxValue = max.Value;
        }

        /// <summary>
        /// Возвращает значение - нуждается ли порог срабатывания лимитера в обновлении.
        /// </summary>
        private bool IsNeedToUpdateLimitValue(out double limitValue)
        {
            // The value is clamped into the editor range first. Differences up to 1e-05 count as
            // unchanged: a start of 12.5 against 12.500004 gives no write.
            limitValue = Convert.ToDouble(GetNewValue(seLimitValue.SpinEdit));
            return Math.Abs(_startLimitValue - limitValue) > 1e-05;
        }

        /// <summary>
        /// Возвращает значение - нуждается ли минимальное время, в течение которого значение должно быть выше порога, в обновлении.
        /// </summary>
        private bool IsNeedToUpdateLimitTime(out uint limitTime)
        {
            // An unchecked Enabled box yields the off sentinel. So a start of 30 followed by
            // unchecking gives uint.MaxValue, which differs from 30 and is written.
            limitTime = ceEnabled.Checked ? Convert.ToUInt32(GetNewValue(seLimitTime.SpinEdit)) : uint.MaxValue;
            return _startLimitTime != limitTime;
        }

        /// <summary>
        /// Возвращает значение - нуждается ли время перезагрузки нагрузки после автоматического сброса в обновлении.
        /// </summary>
        private bool IsNeedToUpdateKvantTime(out uint kvantTime)
        {
            // This depends only on the load-turning-on box, not on Enabled. If Enabled is
            // unchecked while this box stays checked, the edited time is still compared.
            kvantTime = ceLoadTurningOn.Checked ? Convert.ToUInt32(GetNewValue(seKvantTime.SpinEdit)) : uint.MaxValue;
            return _startKvantTime != kvantTime;
        }

        /// <summary>
        /// Clamps the typed value into the editor range. With MinValue 0.1, a value of 0 yields
        /// 0.1.
        /// </summary>
        private static decimal GetNewValue(DevExpress.XtraEditors.SpinEdit spinEdit)
        {
            return spinEdit.Value < spinEdit.Properties.MinValue ? spinEdit.Properties.MinValue :
                (spinEdit.Value > spinEdit.Properties.MaxValue ? spinEdit.Properties.MaxValue : spinEdit.Value);
        }

        #endregion

        #region Функции

        /// <summary>
        /// Спрятать порог ограничителя (делает его порого времени верхним)
        /// </summary>
        public void HideLimitValue()
        {
            seLimitValue.Visible = false;
            // The 26-pixel step is the gap between seLimitValue (y 47) and seLimitTime (y 73).
            // Each call moves the lower controls up by another 26, because no flag records an
            // earlier call.
            seLimitTime.Location = new Point(seLimitTime.Location.X, seLimitTime.Location.Y - 26);
            ceLoadTurningOn.Location = new Point(ceLoadTurningOn.Location.X, ceLoadTurningOn.Location.Y - 26);
            seKvantTime.Location = new Point(seKvantTime.Location.X, seKvantTime.Location.Y - 26);
        }

        public void ClearValue()
        {
            seLimitValue.ClearValue();
            seLimitTime.ClearValue();
            seKvantTime.ClearValue();
        }

        #endregion

        #region Подготовка и отображение

        /// <summary>
        /// With scaler 1 the spin edit accepts only whole numbers. The mask lookup below can throw
        /// after this flag is already set.
        /// </summary>
        public void Init(double scaler)
        {
            if (scaler == 1)
                seLimitValue.SpinEdit.Properties.IsFloatValue = false;

            MaskProperties mask = seLimitValue.SpinEdit.Properties.Mask;
            string editMask;
            if (!EditMasksDictionary.TryGetValue(scaler, out editMask))
                throw new Exception("Не найдена маска для редактирования в словаре");

            mask.EditMask = editMask;

            // The threshold range runs from one scaler step to uint.MaxValue steps. For scaler 0.1
            // that is 0.1 to 429496729.5. Both times stop at uint.MaxValue - 1, which keeps the
            // off sentinel out of the editable range.
            SetLimitValueLimits(scaler, uint.MaxValue * scaler);
            SetLimitTimeLimits(0, uint.MaxValue - 1);
            SetKvantTimeLimits(0, uint.MaxValue - 1);

            ClearValue();
            IsInit = true;
        }

        /// <summary>
        /// Заполнение полей
        /// </summary>
        public void RefreshData(double limitValue, uint limitTime, uint kvantTime)
        {
            // A time equal to uint.MaxValue marks that feature as off. These start values are what
            // the IsNeedToUpdate methods and the check-box handlers compare against.
            _startEnabled = limitTime != uint.MaxValue;
            _startLoadTurningOn = kvantTime != uint.MaxValue;
            _startLimitValue = limitValue;
            _startKvantTime = kvantTime;
            _startLimitTime = limitTime;

            seLimitValue.Enabled = 
                seLimitTime.Enabled =
                    ceLoadTurningOn.Enabled = _startEnabled;
            // The reconnect time is editable only when both the limiter and load turning on are
            // active.
            seKvantTime.Enabled = _startEnabled && _startLoadTurningOn;

            seLimitValue.RefreshData(limitValue);
            // The off sentinel is shown as an empty editor rather than as 4294967295.
            seLimitTime.RefreshData(limitTime == uint.MaxValue ? (uint?)null : limitTime);
            seKvantTime.RefreshData(kvantTime == uint.MaxValue ? (uint?)null : kvantTime);
            // If the checked state changes here, CheckedChanged rewrites the time editor from the
            // start fields just stored. It rewrites it to the same value shown above, and
            // EditValueChanging compares against the new start, so the font is not bolded.
            ceEnabled.Checked = _startEnabled;
            ceLoadTurningOn.Checked = _startLoadTurningOn;

            //Под жирненький вариант, если был изменен один из параметров (Используется при группировании)
            ceEnabled.Properties.Appearance.Font = new Font(ceEnabled.Properties.Appearance.Font,
                                                            FontStyle.Regular);
            ceLoadTurningOn.Properties.Appearance.Font = new Font(ceLoadTurningOn.Properties.Appearance.Font,
                                                                  FontStyle.Regular);
        }

        /// <summary>
        /// Changed values are stored into the limiter object before each write is queued, and an
        /// empty list means nothing changed. The threshold is converted to raw device units by
        /// dividing by the scaler: 12.5 with scaler 0.1 becomes 125. Convert.ToUInt32 rounds rather
        /// than truncates. The threshold write is deferred as a delegate, and the two times are
        /// written as attributes 6 and 7.
        /// </summary>
        public List<GxDlmsObjectWrite> GetLimiterWriteObjects(ObbezoDlmsDevice device, GXDLMSLimiter limiter, double scaler)
        {
            var list = new List<GxDlmsObjectWrite>();

            double limitValue;
            if (IsNeedToUpdateLimitValue(out limitValue))
            {
                limiter.ThresholdNormal = Convert.ToUInt32(limitValue / scaler);
                list.Add(new GxDlmsObjectWrite(() => WriteLimiterThresholdNormal(device, limiter), null));
            }

            uint limitTime;
            if (IsNeedToUpdateLimitTime(out limitTime))
            {
                limiter.MinOverThresholdDuration = limitTime;
                list.Add(new GxDlmsObjectWrite(limiter, 6, 3));
            }

            uint kvantTime;
            if (IsNeedToUpdateKvantTime(out kvantTime))
            {
                limiter.MinUnderThresholdDuration = kvantTime;
                list.Add(new GxDlmsObjectWrite(limiter, 7, 3));
            }

            return list;
        }

        #endregion

        /// <summary>
        /// Локализация
        /// </summary>
        /// <param name="limiterNameLk">Название ограничителя в словаре Конфигуратора</param>
        /// <param name="valueUnitLk">ЕИ порога ограничителя (загруженное из устройства)</param>
        public void Localize(string limiterNameLk, string valueUnitLk)
        {
            gcLimiter.Text = Localization.GetLocalizedString(limiterNameLk);
            ceEnabled.Text = Localization.GetLocalizedString("Common_Enabled");
            // The threshold resource is a format string with one parameter. It is filled with the
            // localized unit, and the formatted result is passed through the localizer once more.
            seLimitValue.LabelText = Localization.GetLocalizedString(string.Format(
                Localization.GetLocalizedString(RES_STR_ACTIVE_THRESHOLD), Localization.GetLocalizedString(valueUnitLk)));
            seLimitTime.LabelText = Localization.GetLocalizedString(RES_STR_OVER_THRESHOLD_DURATION);
            ceLoadTurningOn.Text = Localization.GetLocalizedString(RES_STR_LOAD_TURNING_ON);
            seKvantTime.LabelText = Localization.GetLocalizedString(RES_STR_CONNECT_TIME_DEVICE);
        }

        #region События

        private void ceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            seLimitValue.Enabled =
                seLimitTime.Enabled =
                    ceLoadTurningOn.Enabled = ceEnabled.Checked;

            seKvantTime.Enabled = ceEnabled.Checked && ceLoadTurningOn.Checked;
            // Checking Enabled restores the loaded time. If the loaded time was the off sentinel,
            // 0 is shown instead, so a disabled limiter that is checked shows 0. Unchecking
            // empties the editor.
            seLimitTime.SpinEdit.EditValue = ceEnabled.Checked ? _startLimitTime != uint.MaxValue ? _startLimitTime : 0 : (uint?)null;
        }

        private void ceEnabled_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Bold marks a pending difference from the loaded state. NewValue is used because this
            // event runs before Checked is updated.
            ceEnabled.Properties.Appearance.Font =
                    (bool)e.NewValue != _startEnabled
                        ? new Font(ceEnabled.Properties.Appearance.Font, FontStyle.Bold)
                        : new Font(ceEnabled.Properties.Appearance.Font, FontStyle.Regular);
        }

        private void ceLoadTurningOn_CheckedChanged(object sender, EventArgs e)
        {
            seKvantTime.Enabled = ceEnabled.Checked && ceLoadTurningOn.Checked;
            // Works like the Enabled handler: the loaded reconnect time is restored, or 0 if it
            // was off, and the editor is emptied when unchecked.
            seKvantTime.SpinEdit.EditValue = ceLoadTurningOn.Checked ?
                _startKvantTime != uint.MaxValue ?
                    _startKvantTime : 0 : (uint?)null;
        }

        private void ceLoadTurningOn_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Bold while the new state differs from the state loaded by RefreshData, regular once
            // it matches again.
            ceLoadTurningOn.Properties.Appearance.Font =
                    (bool)e.NewValue != _startLoadTurningOn
                        ? new Font(ceLoadTurningOn.Properties.Appearance.Font, FontStyle.Bold)
                        : new Font(ceLoadTurningOn.Properties.Appearance.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Записывает  объект соответствующий активному порогу срабатывания лимитера.
        /// </summary>
        private static void WriteLimiterThresholdNormal(ObbezoDlmsDevice device, GXDLMSObject gxObject)
        {
            // Writes attribute 4 and then reads attribute 3 back. Either failure throws with the
            // device's error text, and the read is skipped if the write fails.
            if (!device.Comm.TryWrite(gxObject, 4, 3))
                throw new Exception(device.GetErrorWriteDataFailedString());
            if (!device.Comm.TryRead(gxObject, 3, 3))
                throw new Exception(device.GetErrorReadDataFailedString());
        }

        #endregion
    }
}
