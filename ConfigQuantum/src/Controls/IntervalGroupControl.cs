/*
 * Lets the user pick a reporting interval, either from a localized list of preset periods or by
 * typing begin and end dates, and hands the chosen dates and label texts to the caller. Localize
 * sets the captions and calls FillAndLocalizeMenu, which maps each localized preset name to a
 * fixed code in _menuDictionary and fills the combo box with those names. When the selection
 * changes, cbeSelect_SelectedValueChanged looks the shown text up in _menuDictionary, turns the
 * code into a begin and an end, writes them into the two date editors, and enables the editors
 * only for the user-defined code. Localize has to run before the combo box selection changes,
 * because the handler reads _menuDictionary.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;

#endregion

namespace ConfigQuantum.Controls
{
    /// <summary>
    ///     Контрол для отображения интервала. Используется в окнах для чтения часовых интервалов архивов событий,
    ///     суточных интервалов архивов профиля потребления и др.
    /// </summary>
    public partial class IntervalGroupControl : XtraUserControl
    {
        #region Строковые константы

        private const string RES_STR_LAST_DAY = "IntervalGroupControl_LastDay";
        private const string RES_STR_CURRENT_DAY = "IntervalGroupControl_CurrentDay";

        private const string RES_STR_LAST_3_DAYS = "IntervalGroupControl_Last3Days";
        private const string RES_STR_LAST_7_DAYS = "IntervalGroupControl_Last7Days";
        private const string RES_STR_LAST_30_DAYS = "IntervalGroupControl_Last30Days";

        private const string RES_STR_LAST_WEEK = "IntervalGroupControl_LastWeek";
        private const string RES_STR_CURRENT_WEEK = "IntervalGroupControl_CurrentWeek";

        private const string RES_STR_LAST_MONTH = "IntervalGroupControl_LastMonth";
        private const string RES_STR_CURRENT_MONTH = "IntervalGroupControl_CurrentMonth";

        private const string RES_STR_LAST_YEAR = "IntervalGroupControl_LastYear";
        private const string RES_STR_CURRENT_YEAR = "IntervalGroupControl_CurrentYear";

        private const string RES_STR_USER = "IntervalGroupControl_User";

        #endregion

        /// <summary>
        /// Maps each localized preset name shown in the combo box to its code 0–11, which the
        /// handler's switch uses. It stays null until FillAndLocalizeMenu runs and is rebuilt on
        /// every Localize call.
        /// </summary>
        private Dictionary<string, int> _menuDictionary;

        #region Конструктор контрола интов

        /// <summary>
        ///     Конструктор контрола выбора интервала.
        /// </summary>
        public IntervalGroupControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Заполнение меню и локализация

        private void FillAndLocalizeMenu()
        {
            // The localized strings are the keys, so if two resources translate to the same text,
            // this initializer throws on the duplicate key.
            _menuDictionary = new Dictionary<string, int>
            {
                {
                   Localization.GetLocalizedString( RES_STR_LAST_DAY), 0
                },
                {
                     Localization.GetLocalizedString (RES_STR_CURRENT_DAY), 1
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_3_DAYS), 2
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_7_DAYS), 3
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_30_DAYS), 4
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_WEEK), 5
                },
                {
                     Localization.GetLocalizedString (RES_STR_CURRENT_WEEK), 6
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_MONTH), 7
                },
                {
                     Localization.GetLocalizedString (RES_STR_CURRENT_MONTH), 8
                },
                {
                     Localization.GetLocalizedString (RES_STR_LAST_YEAR), 9
                },
                {
                     Localization.GetLocalizedString (RES_STR_CURRENT_YEAR), 10
                },
                {
                     Localization.GetLocalizedString (RES_STR_USER), 11
                }
            };

            // Clearing first keeps repeated Localize calls from appending a second set of names to
            // the combo box.
            cbeSelect.Properties.Items.Clear();

            foreach (var item in _menuDictionary)
            {
                cbeSelect.Properties.Items.Add(item.Key);
            }

            // Selecting the first entry, last day, gives the date editors a preset interval as
            // soon as the menu is filled, through the SelectedValueChanged handler.
            cbeSelect.SelectedIndex = 0;
        }

        /// <summary>
        ///     Локализация контрола согласно тегам.
        /// </summary>
        public void Localize()
        {
            gcInterval.Text = Localization.GetLocalizedString("Common_Interval");
            lcInterval.Text = Localization.GetLocalizedString("Common_Interval");
            lcBegin.Text = Localization.GetLocalizedString("Common_Begin");
            lcEnd.Text = Localization.GetLocalizedString("Common_End");

            // Runs after the captions are set, so the menu names come from the same localization.
            // It also resets the selection to the first preset.
            FillAndLocalizeMenu();
        }
        #endregion

        #region Получение данных

        /// <summary>
        ///     Получение даты начала интервала.
        /// </summary>
        /// <returns>дата начала интервала</returns>
        public DateTime GetBeginDt()
        {
            // Returns whatever the editor holds, whether a preset wrote it or the user typed it in
            // the user-defined mode.
            return dtBegin.DateTime;
        }
        /// <summary>
        ///     Получение даты окончания интервала.
        /// </summary>
        /// <returns>дата окончания интервала</returns>
        public DateTime GetEndDt()
        {
            return dtEnd.DateTime;
        }
        /// <summary>
        ///     Получение текста "Начало".
        /// </summary>
        /// <returns>текст "Начало"</returns>
        public string GetBeginText()
        {
            return lcBegin.Text;
        }
        /// <summary>
        ///     Получение текста "Конец".
        /// </summary>
        /// <returns>текст "Конец"</returns>
        public string GetEndText()
        {
            return lcEnd.Text;
        }
        #endregion

        #region Обработчики событий

        private void cbeSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            int value;

            // The lookup only succeeds for names produced by the current _menuDictionary. An
            // unknown text leaves the dates and the enabled state untouched.
            if (_menuDictionary.TryGetValue((string) cbeSelect.SelectedItem, out value))
            {
                DateTime now = DateTime.Now;
                DateTime nextDay = now.AddDays(1);
                // This is midnight at the start of tomorrow. The "current" presets end here, so
                // the whole of today falls inside the interval. The "last" presets end at today's
                // midnight, so end is an exclusive boundary in both kinds.
                DateTime currentDay = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day);

                DateTime begin, end;

                switch (value)
                {
                    case 0:
                        end = new DateTime(now.Year, now.Month, now.Day);
                        begin = end.AddDays(-1);
                        break;
                    case 1:
                        end = currentDay;
                        begin = new DateTime(now.Year, now.Month, now.Day);
                        break;
                    case 2:
                        end = new DateTime(now.Year, now.Month, now.Day);
                        begin = end.AddDays(-3);
                        break;
                    case 3:
                        end = new DateTime(now.Year, now.Month, now.Day);
                        begin = end.AddDays(-7);
                        break;
                    case 4:
                        end = new DateTime(now.Year, now.Month, now.Day);
                        begin = end.AddDays(-30);
                        break;
                    case 5:
                        // Maps DayOfWeek, where Sunday is 0, to days since Monday. For Wednesday,
                        // (3+6)%7 = 2; for Sunday, (0+6)%7 = 6. So end is this week's Monday at
                        // midnight and begin is the Monday before.
                        end = new DateTime(now.Year, now.Month, now.Day).AddDays(-(((int) now.DayOfWeek + 6) % 7));
                        begin = end.AddDays(-7);
                        break;
                    case 6:
                        end = currentDay;
                        begin = new DateTime(now.Year, now.Month, now.Day).AddDays(-(((int) now.DayOfWeek + 6) % 7));
                        break;
                    case 7:
                        // The previous month runs from the first of last month to the first of
                        // this month. On the first of January, AddMonths(-1) gives the first of
                        // December of the previous year.
                        end = new DateTime(now.Year, now.Month, 1);
                        begin = end.AddMonths(-1);
                        break;
                    case 8:
                        end = currentDay;
                        begin = new DateTime(now.Year, now.Month, 1);
                        break;
                    case 9:
                        end = new DateTime(now.Year, 1, 1);
                        begin = end.AddYears(-1);
                        break;
                    case 10:
                        end = currentDay;
                        begin = new DateTime(now.Year, 1, 1);
                        break;
                    case 11:
                        // The user-defined code keeps the dates already in the editors rather than
                        // computing new ones.
                        begin = dtBegin.DateTime;
                        end = dtEnd.DateTime;
                        break;
                    default:
                        begin = now;
                        end = now;
                        break;
                }

                dtBegin.DateTime = begin;
                dtEnd.DateTime = end;

                // Only the user-defined code (11) lets the user edit the dates. Every preset locks
                // both editors to its computed values.
                dtBegin.Enabled = dtEnd.Enabled = value == 11;
            }
        }
        #endregion
    }
}
