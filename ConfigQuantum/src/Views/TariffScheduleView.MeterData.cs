/*
 * Shows and edits a DLMS activity calendar (an active and a passive schedule) and a special days
 * table, and turns the edited passive data back into objects to write to the meter. RefreshData
 * copies the profile arrays of _activityCalendar and _specialDays into grid DataTables plus one
 * tariff table per day id, then hands them all to dncTariff for drawing. GetObjectsForWrite goes
 * the other way for the passive schedule and special days: it checks for blank cells and encoded
 * sizes before it assigns anything to the DLMS objects. The tariff grid is bound straight to the
 * dictionary table of the focused day, so grid edits land in the same tables that
 * GetObjectsForWrite later reads. RefreshData must run after a read, because it builds the id
 * table and the tariff dictionary that the write step expects to match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Connection;
using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public partial class TariffScheduleView : MainView
    {
        /// <summary>
        /// Обновление интерфейса
        /// </summary>
        public override void RefreshData()
        {
            // Активный календарь
            if (_activityCalendar.CalendarNameActive != null)
            {
                // The name is only replaced when the meter supplied one; when it is null the
                // editor keeps its previous text.
                beActiveCalendarName.Text = _activityCalendar.CalendarNameActive;
            }
            // Colors are taken from the rows of the previous fill before they are cleared, so each
            // day keeps its color across a refresh by row position, not by day id.
            List<Color> dayColors;
            // On the first refresh the id table is empty, so the default palette ActiveDaysColors
            // is used instead.
            if (_tableActiveDailyId.Rows.Count > 0)
            {
                dayColors = new List<Color>();
                foreach (DataRow row in _tableActiveDailyId.Rows)
                {
                    dayColors.Add((Color)row[ActiveDayColor.FieldName]);
                }
            }
            else
            {
                dayColors = ActiveDaysColors;
            }
            // Clearing must come after the colors were copied out of these rows.
            _tableActiveDailyId.Rows.Clear();
            // The dictionary is cleared together with the table; a stale key would make the Add
            // below throw for a day id that appears again.
            _dictTablesActiveDailyTariff.Clear();
            if (_activityCalendar.DayProfileTableActive != null)
            {
                for (int i = 0; i < _activityCalendar.DayProfileTableActive.Length; i++)
                {
                    // j wraps i into the palette range, the same as i modulo the color count: with
                    // 3 colors and i = 7, j goes 7 → 4 → 1.
                    int j = i;
                    while (j > dayColors.Count - 1)
                    {
                        j -= dayColors.Count;
                    }
                    GXDLMSDayProfile dayProfile = _activityCalendar.DayProfileTableActive[i];
                    // Each day profile gets its own table of start time and script selector rows,
                    // stored under its DayId; the tariff grid later binds to these tables.
                    DataTable table = Helpers.Utils.CreateTableDailyTariff(ActiveDayTime.FieldName, ActiveDayTariff.FieldName);
                    foreach (GXDLMSDayProfileAction tariff in _activityCalendar.DayProfileTableActive[i].DaySchedules)
                    {
                        table.Rows.Add(tariff.StartTime, tariff.ScriptSelector);
                    }
                    // Dictionary.Add throws if the meter reports the same DayId twice.
                    _dictTablesActiveDailyTariff.Add(dayProfile.DayId, table);
                    _tableActiveDailyId.Rows.Add(dayProfile.DayId, dayColors[j]);
                }
		// The first day row is highlighted so the day grid opens on a selected row.
		if (_tableActiveDailyId.Rows.Count > 0)
                {
                    gvActiveDayIdTable.SelectRow(0);
                }
            }
            _tableActiveWeekly.Rows.Clear();
            if (_activityCalendar.WeekProfileTableActive != null)
            {
                foreach (GXDLMSWeekProfile week in _activityCalendar.WeekProfileTableActive)
                {
                    // Week names arrive as byte arrays and are decoded as UTF-8; the seven day
                    // columns hold day ids that refer to the daily table.
                    _tableActiveWeekly.Rows.Add(System.Text.Encoding.UTF8.GetString(week.Name), week.Monday, week.Tuesday, week.Wednesday, week.Thursday, week.Friday, week.Saturday, week.Sunday);
                }
		if (_tableActiveWeekly.Rows.Count > 0)
                {
                    gvActiveWeekTable.SelectRow(0);
                }
            }
            _tableActiveSeason.Rows.Clear();
            if (_activityCalendar.SeasonProfileActive != null)
            {
                foreach (GXDLMSSeasonProfile season in _activityCalendar.SeasonProfileActive)
                {
                    // The season's week name is decoded the same way, so a season refers to a week
                    // by its name.
                    _tableActiveSeason.Rows.Add(System.Text.Encoding.UTF8.GetString(season.Name), season.Start, System.Text.Encoding.UTF8.GetString(season.WeekName));
                }
		if (_tableActiveSeason.Rows.Count > 0)
                {
                    gvActiveSeasonTable.SelectRow(0);
                }
            }

            // Пассивный календарь
            if (_activityCalendar.CalendarNamePassive != null)
	    {
	        bePassiveCalendarName.Text = _activityCalendar.CalendarNamePassive;
	    }
            // Same color carry-over as for the active days, using the passive palette when the
            // table is still empty.
            if (_tablePassiveDailyId.Rows.Count > 0)
            {
                dayColors = new List<Color>();
                foreach (DataRow row in _tablePassiveDailyId.Rows)
                {
                    dayColors.Add((Color)row[PassiveDayColor.FieldName]);
                }
            }
            else
            {
                dayColors = PassiveDaysColors;
            }
            _tablePassiveDailyId.Rows.Clear();
            _dictTablesPassiveDailyTariff.Clear();
            if (_activityCalendar.DayProfileTablePassive != null)
            {
                for (int i = 0; i < _activityCalendar.DayProfileTablePassive.Length; i++)
                {
                    int j = i;
                    while (j > dayColors.Count - 1)
                    {
                        j -= dayColors.Count;
                    }
                    GXDLMSDayProfile dayProfile = _activityCalendar.DayProfileTablePassive[i];
                    DataTable table = Helpers.Utils.CreateTableDailyTariff(PassiveDayTime.FieldName, PassiveDayTariff.FieldName);
                    foreach (GXDLMSDayProfileAction tariff in _activityCalendar.DayProfileTablePassive[i].DaySchedules)
                    {
                        table.Rows.Add(tariff.StartTime, tariff.ScriptSelector);
                    }
                    _dictTablesPassiveDailyTariff.Add(dayProfile.DayId, table);
                    _tablePassiveDailyId.Rows.Add(dayProfile.DayId, dayColors[j]);
                }
		if (_tablePassiveDailyId.Rows.Count > 0)
                {
                    gvPassiveDayIdTable.SelectRow(0);
                }
            }
            _tablePassiveWeekly.Rows.Clear();
            if (_activityCalendar.WeekProfileTablePassive != null)
            {
                foreach (GXDLMSWeekProfile week in _activityCalendar.WeekProfileTablePassive)
                {
                    _tablePassiveWeekly.Rows.Add(System.Text.Encoding.UTF8.GetString(week.Name), week.Monday, week.Tuesday, week.Wednesday, week.Thursday, week.Friday, week.Saturday, week.Sunday);
                }
		if (_tablePassiveWeekly.Rows.Count > 0)
                {
                    gvPassiveWeekTable.SelectRow(0);
                }
            }
            _tablePassiveSeason.Rows.Clear();
            if (_activityCalendar.SeasonProfilePassive != null)
            {
                foreach (GXDLMSSeasonProfile season in _activityCalendar.SeasonProfilePassive)
                {
                    _tablePassiveSeason.Rows.Add(System.Text.Encoding.UTF8.GetString(season.Name), season.Start, System.Text.Encoding.UTF8.GetString(season.WeekName));
                }
		if (_tablePassiveSeason.Rows.Count > 0)
                {
                    gvPassiveSeasonTable.SelectRow(0);
                }
            }
            // A null Time, or one whose text is blank, counts as "no activation date".
            if (!string.IsNullOrWhiteSpace(_activityCalendar.Time?.ToString()))
            {
                deActivationDate.DateTime = (DateTime)_activityCalendar.Time;
            }
            else
            {
                // MaxValue together with an empty Text leaves the editor blank instead of showing
                // a date.
                deActivationDate.DateTime = DateTime.MaxValue;
                deActivationDate.Text = "";
            }

            // Особые дни
            _tableSpecialDays.Rows.Clear();
            if (_specialDays.Entries != null)
            {
                foreach (GXDLMSSpecialDay specialDay in _specialDays.Entries)
                {
                    // Each special day row holds its date and the day id it switches to.
                    _tableSpecialDays.Rows.Add(specialDay.Date, specialDay.DayId);
                }
            }

            // Отрисовка
            dncTariff.SetActiveDaysColors(GetDictionaryActiveDaysColors());
            // The color dictionary passed just above is built from the freshly filled id table, so
            // these setters must run after the tables are rebuilt.
            dncTariff.SetActiveDays(_dictTablesActiveDailyTariff);
            dncTariff.SetActiveWeeks(_tableActiveWeekly);
            dncTariff.SetActiveSeasons(_tableActiveSeason);
            dncTariff.SetPassiveDaysColors(GetDictionaryPassiveDaysColors());
            dncTariff.SetPassiveDays(_dictTablesPassiveDailyTariff);
            dncTariff.SetPassiveWeeks(_tablePassiveWeekly);
            dncTariff.SetPassiveSeasons(_tablePassiveSeason);
            // The date comes from the editor, so it is MaxValue when the meter had no activation
            // time.
            dncTariff.SetActivationDate(deActivationDate.DateTime);
            dncTariff.SetSpecialDays(_tableSpecialDays);
            // Redraw only once, after every setter has run.
            dncTariff.Refresh();
        }

        /// <summary>
        /// Получение словаря с цветами суточных профилей для активного расписания
        /// </summary>
        private Dictionary<int, Color> GetDictionaryActiveDaysColors()
        {
            // Keys are day ids; two rows with the same id would make Add throw.
            Dictionary<int, Color> colors = new Dictionary<int, Color>();
            foreach (DataRow row in _tableActiveDailyId.Rows)
            {
                colors.Add((int)row[ActiveDayId.FieldName], (Color)row[ActiveDayColor.FieldName]);
            }
            return colors;
        }

        /// <summary>
        /// Получение словаря с цветами суточных профилей для пассивного расписания
        /// </summary>
        private Dictionary<int, Color> GetDictionaryPassiveDaysColors()
        {
            Dictionary<int, Color> colors = new Dictionary<int, Color>();
            foreach (DataRow row in _tablePassiveDailyId.Rows)
            {
                colors.Add((int)row[PassiveDayId.FieldName], (Color)row[PassiveDayColor.FieldName]);
            }
            return colors;
        }        

        /// <summary>
        /// Получение списка объектов для чтения
        /// </summary>
        /// <param name="errorStr">Строка с ошибкой, если готовить данные не удалось</param>
        /// <returns>Список объетов для чтения или null</returns>
        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            List<GxDlmsObjectRead> result = new List<GxDlmsObjectRead>();
            // Activity calendar attributes 2 through 10 cover both calendar names, the season,
            // week and day tables of each calendar, and the passive activation time.
            result.Add(new GxDlmsObjectRead(_activityCalendar, new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, 3));
            // Attribute 2 of the special days table is its entries array.
            result.Add(new GxDlmsObjectRead(_specialDays, 2, 3));
            return result;
        }

        /// <summary>
        /// Получить права на запись прибора
        /// </summary>
        public override bool IsWritable()
        {
            // Writing is allowed only when the device session uses High authentication.
            return Device.Authentication == Gurux.DLMS.Enums.Authentication.High;
        }

        /// <summary>
        /// Получение списка объектов для записи
        /// </summary>
        /// <param name="errorStr">Строка с ошибкой, если готовить данные не удалось</param>
        /// <returns>Список объетов для записи или null</returns>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            errorStr = "";
            List<GxDlmsObjectWrite> objects = new List<GxDlmsObjectWrite>();
            bool writePassiveSchedule, activatePassiveSchedule, writeSpecialDays;
            // The dialog picks three independent actions; on cancel an empty list is returned,
            // which means nothing to write, whereas null means a validation error described in
            // errorStr.
            using (Views.Tariff.TariffWriteChoiceForm form = new Views.Tariff.TariffWriteChoiceForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return objects;
                }
                writePassiveSchedule = form.WritePassiveSchedule;
                activatePassiveSchedule = form.ActivatePassiveSchedule;
                writeSpecialDays = form.WriteSpecialDays;
            }
            if (writePassiveSchedule)
            {                
                List<GXDLMSDayProfile> days = new List<GXDLMSDayProfile>();                
                // Day profiles are built in ascending day id order.
                foreach (DataRow row in _tablePassiveDailyId.Select().OrderBy(x => x[PassiveDayId.FieldName]))
                {
                    int dayId = (int)row[PassiveDayId.FieldName];
                    List<GXDLMSDayProfileAction> tariffs = new List<GXDLMSDayProfileAction>();
                    // Tariff rows are sorted by start time, so the action list is chronological
                    // whatever the grid order; the lookup throws if a day id has no tariff table.
                    foreach (DataRow dataRow in _dictTablesPassiveDailyTariff[dayId].Select().OrderBy(x => x[PassiveDayTime.FieldName]))
                    {
                        DateTime time = (DateTime)dataRow[PassiveDayTime.FieldName];
                        object tariff = dataRow[PassiveDayTariff.FieldName];
                        // One blank tariff cell aborts the whole write, and the message names the
                        // day id and the time.
                        if (tariff is DBNull)
                        {
                            errorStr = string.Format(Localizations.Localization.GetLocalizedString(RES_STR_ERROR_NO_CHOICE_TARIFF), dayId, time.ToString("HH:mm:ss"));
                            return null;
                        }
                        // Each action refers to the script object with this fixed logical name and
                        // uses the tariff value as its script selector; Convert.ToUInt16 throws
                        // for values outside 0–65535.
                        tariffs.Add(new GXDLMSDayProfileAction(new Gurux.DLMS.GXTime(time), "0.0.10.0.100.255", Convert.ToUInt16(tariff)));
                    }
                    days.Add(new GXDLMSDayProfile(dayId, tariffs.ToArray()));
                }
                days = days.OrderBy(x => x.DayId).ToList();
                List<GXDLMSWeekProfile> weeks = new List<GXDLMSWeekProfile>();
                // Weeks are sent in grid order, not sorted.
                foreach (DataRow row in _tablePassiveWeekly.Rows)
                {
                    string weekname = (string)row[PassiveWeekName.FieldName];
                    object mo = row[PassiveWeekMo.FieldName];
                    object tu = row[PassiveWeekTu.FieldName];
                    object we = row[PassiveWeekWe.FieldName];
                    object th = row[PassiveWeekTh.FieldName];
                    object fr = row[PassiveWeekFr.FieldName];
                    object sa = row[PassiveWeekSa.FieldName];
                    object su = row[PassiveWeekSu.FieldName];
                    // If any of the seven days is unset, the write is aborted with the week name
                    // in the message.
                    if (mo is DBNull ||
                        tu is DBNull ||
                        we is DBNull ||
                        th is DBNull ||
                        fr is DBNull ||
                        sa is DBNull ||
                        su is DBNull)
                    {
                        errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_NO_CHOICE_DAY_FOR_WEEK) + " \"" + weekname + "\"";
                        return null;
                    }
                    // The unboxing casts need the day columns to hold int values.
                    weeks.Add(new GXDLMSWeekProfile(weekname, (int)mo, (int)tu, (int)we, (int)th, (int)fr, (int)sa, (int)su));
                }
                List<GXDLMSSeasonProfile> seasons = new List<GXDLMSSeasonProfile>();
                // Seasons are sent in the order of their start dates.
                foreach (DataRow row in _tablePassiveSeason.Select().OrderBy(x => x[PassiveSeasonStart.FieldName]))
                {
                    // Seasons point to weeks by the text in the week column, not by a numeric id.
                    string seasonName = (string)row[PassiveSeasonName.FieldName];
                    DateTime startTime = (DateTime)row[PassiveSeasonStart.FieldName];
                    object weekId = row[PassiveSeasonWeekId.FieldName];
                    if (weekId is DBNull)
                    {
                        errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_NO_CHOICE_WEEK_FOR_SEASON) + " \"" + seasonName + "\"";
                        return null;
                    }
                    // The start date is marked so its deviation and clock status fields are
                    // skipped, that is, sent as not specified.
                    seasons.Add(new GXDLMSSeasonProfile(seasonName, new Gurux.DLMS.GXDateTime(startTime) { Skip = Gurux.DLMS.Enums.DateTimeSkips.Deviation | Gurux.DLMS.Enums.DateTimeSkips.Status }, (string)weekId));
                }
                // Each encoded table is measured separately with the client's settings, and each
                // must fit MAX_DLMS_PACKET_LENGTH. All checks run before any assignment, so a
                // failure leaves _activityCalendar unchanged.
                if (GXDLMSActivityCalendar.GetDayProfileTable(Device.Comm.client.Settings, days.ToArray()).Length > MAX_DLMS_PACKET_LENGTH)
                {
                    errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_EXCEEDED_DAY_CATEGORY_SIZE);
                    return null;
                }
                if (GXDLMSActivityCalendar.GetWeekProfileTable(Device.Comm.client.Settings, weeks.ToArray()).Length > MAX_DLMS_PACKET_LENGTH)
                {
                    errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_EXCEEDED_WEEKS_SIZE);
                    return null;
                }
                if (GXDLMSActivityCalendar.GetSeasonProfile(Device.Comm.client.Settings, seasons.ToArray()).Length > MAX_DLMS_PACKET_LENGTH)
                {
                    errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_EXCEEDED_SEASONS_SIZE);
                    return null;
                }
                // The passive fields are overwritten only once every check has passed.
                _activityCalendar.CalendarNamePassive = bePassiveCalendarName.Text.Trim();
		// The activation time uses the same skipped deviation and status fields as the season
		// starts.
		_activityCalendar.Time = new Gurux.DLMS.GXDateTime(deActivationDate.DateTime) { Skip = (Gurux.DLMS.Enums.DateTimeSkips.Deviation | Gurux.DLMS.Enums.DateTimeSkips.Status) };
                _activityCalendar.DayProfileTablePassive = days.ToArray();
                _activityCalendar.WeekProfileTablePassive = weeks.ToArray();
                _activityCalendar.SeasonProfilePassive = seasons.ToArray();
                // Attributes 6 to 10 are the passive name, seasons, weeks, days and activation
                // time.
                objects.Add(new GxDlmsObjectWrite(_activityCalendar, new int[] { 6, 7, 8, 9, 10 }, 3));
            }
            if (activatePassiveSchedule)
            {
                // Method 1 of the activity calendar activates the passive calendar. It is queued
                // apart from the passive write and comes after it in the list when both are
                // chosen.
                objects.Add(new GxDlmsObjectMethod(_activityCalendar, 1, (sbyte)0, -1, 3));
            }
            if (writeSpecialDays)
            {
                List<GXDLMSSpecialDay> days = new List<GXDLMSSpecialDay>();
                // Index numbers the entries in date order: the earliest date gets 0, the next one
                // 1, and so on.
                ushort i = 0;
                foreach (DataRow row in _tableSpecialDays.Select().OrderBy(x => x[SpecialDayDate.FieldName]))
                {
                    DateTime dayDate = (DateTime)row[SpecialDayDate.FieldName];
                    object dayId = row[SpecialDayId.FieldName];
                    if (dayId is DBNull)
                    {
                        // The date is shown in the short date pattern of the current culture.
                        errorStr = string.Format(Localizations.Localization.GetLocalizedString(RES_STR_ERROR_NO_CHOICE_DAY_CATEGORY_FOR_DATE), "\"" + dayDate.ToString("d") + "\"");
                        return null;
                    }
                    // Convert.ToByte throws when a day id is above 255.
                    days.Add(new GXDLMSSpecialDay() { Date = new Gurux.DLMS.GXDate(dayDate), DayId = Convert.ToByte(dayId), Index = i });
                    i++;
                }
                // The whole entries array is size-checked before _specialDays is changed.
                if (GXDLMSSpecialDaysTable.GetEntries(Device.Comm.client.Settings, days.ToArray()).Length > MAX_DLMS_PACKET_LENGTH)
                {
                    errorStr = Localizations.Localization.GetLocalizedString(RES_STR_ERROR_EXCEEDED_SPECIAL_DAYS_SIZE);
                    return null;
                }
                _specialDays.Entries = days.ToArray();
                // Only attribute 2, the entries, is written.
                objects.Add(new GxDlmsObjectWrite(_specialDays, 2, 3));
            }
            return objects;
        }

        /// <summary>
        /// Нужно ли читать значения при создании
        /// </summary>
        public override bool ReadValuesOnCreate()
        {
            // The view asks to read the meter as soon as it is created.
            return true;
        }

        /// <summary>
        /// Локализовать страницу
        /// </summary>
        public override void Localize()
        {
            // Tab indexes are fixed: 0 active, 1 passive, 2 special days; reordering the tabs
            // would put the wrong captions on them.
            tcTariffSchedule.TabPages[0].Text = Localizations.Localization.GetLocalizedString(RES_STR_ACTIVE_SCHEDULE);
            tcTariffSchedule.TabPages[1].Text = Localizations.Localization.GetLocalizedString(RES_STR_PASSIVE_SCHEDULE);
            tcTariffSchedule.TabPages[2].Text = Localizations.Localization.GetLocalizedString(RES_STR_SPECIAL_DAYS);
            // Active and passive grids share each caption, so both tabs stay in step.
            lcActiveCalendarName.Text = lcPassiveCalendarName.Text = Localizations.Localization.GetLocalizedString(RES_STR_CALENDAR_NAME) + ":";
            gcActiveDay.Text = gcPassiveDay.Text = Localizations.Localization.GetLocalizedString(RES_STR_DAILY_SCHEDULES);
            ActiveDayId.Caption = PassiveDayId.Caption = Localizations.Localization.GetLocalizedString(RES_STR_IDENTIFIER);
            ActiveDayColor.Caption = PassiveDayColor.Caption = Localizations.Localization.GetLocalizedString(RES_STR_COLOR);
            ActiveDayTime.Caption = PassiveDayTime.Caption = Localizations.Localization.GetLocalizedString(RES_STR_TIME);
            ActiveDayTariff.Caption = PassiveDayTariff.Caption = Localizations.Localization.GetLocalizedString(RES_STR_TARIFF);
            gcActiveWeek.Text = gcPassiveWeek.Text = Localizations.Localization.GetLocalizedString(RES_STR_WEEKLY_SCHEDULES);
            ActiveWeekName.Caption = PassiveWeekName.Caption = Localizations.Localization.GetLocalizedString("Common_Caption");
            ActiveWeekMo.Caption = PassiveWeekMo.Caption = Localizations.Localization.GetLocalizedString(RES_STR_MO);
            ActiveWeekTu.Caption = PassiveWeekTu.Caption = Localizations.Localization.GetLocalizedString(RES_STR_TU);
            ActiveWeekWe.Caption = PassiveWeekWe.Caption = Localizations.Localization.GetLocalizedString(RES_STR_WE);
            ActiveWeekTh.Caption = PassiveWeekTh.Caption = Localizations.Localization.GetLocalizedString(RES_STR_TH);
            ActiveWeekFr.Caption = PassiveWeekFr.Caption = Localizations.Localization.GetLocalizedString(RES_STR_FR);
            ActiveWeekSa.Caption = PassiveWeekSa.Caption = Localizations.Localization.GetLocalizedString(RES_STR_SA);
            ActiveWeekSu.Caption = PassiveWeekSu.Caption = Localizations.Localization.GetLocalizedString(RES_STR_SU);
            gcActiveSeason.Text = gcPassiveSeason.Text = Localizations.Localization.GetLocalizedString(RES_STR_SEASON_SCHEDULES);
            ActiveSeasonName.Caption = PassiveSeasonName.Caption = Localizations.Localization.GetLocalizedString("Common_Caption");
            ActiveSeasonStart.Caption = PassiveSeasonStart.Caption = Localizations.Localization.GetLocalizedString(RES_STR_START_TIME);
            ActiveSeasonWeekId.Caption = PassiveSeasonWeekId.Caption = Localizations.Localization.GetLocalizedString(RES_STR_WEEKLY_SCHEDULE);
            lcActivationDate.Text = Localizations.Localization.GetLocalizedString(RES_STR_ACTIVATION_DATE) + ":";
            gcSpecialDays.Text = Localizations.Localization.GetLocalizedString(RES_STR_SPECIAL_DAYS_LIST);
            SpecialDayDate.Caption = Localizations.Localization.GetLocalizedString("Common_Date");
            SpecialDayId.Caption = Localizations.Localization.GetLocalizedString(RES_STR_DAY_SCHEDULE);
            // The calendar control is redrawn after the captions change.
            dncTariff.Refresh();
        }

        /// <summary>
        /// Переход на следующий год
        /// </summary>
        private void sbNext_Click(object sender, EventArgs e)
        {
            dncTariff.NextYear();
            // The buttons show the years next to the new current year: after moving to year N they
            // read N+1 and N−1.
            sbNext.Text = (dncTariff.CurrentYear + 1).ToString();
            sbPrevious.Text = (dncTariff.CurrentYear - 1).ToString();
        }

        /// <summary>
        /// Переход на предыдущий год
        /// </summary>
        private void sbPrevious_Click(object sender, EventArgs e)
        {
            dncTariff.PreviousYear();
            // Same labelling as for the next year, applied after the step back.
            sbNext.Text = (dncTariff.CurrentYear + 1).ToString();
            sbPrevious.Text = (dncTariff.CurrentYear - 1).ToString();
        }

        /// <summary>
        /// Смена активного дня
        /// </summary>
        private void gvActiveDayIdTable_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With no day rows, an empty table with the right columns is bound so the tariff grid
            // still shows its layout.
            if (_tableActiveDailyId.Rows.Count == 0)
            {
                gcActiveDayTariffTable.DataSource = Helpers.Utils.CreateTableDailyTariff(ActiveDayTime.FieldName, ActiveDayTariff.FieldName);
            }
            else
            {
                // A negative handle (no focused data row) gets a fresh empty table; otherwise the
                // dictionary table itself is bound, so edits in the grid go straight into
                // _dictTablesActiveDailyTariff.
                gcActiveDayTariffTable.DataSource = e.FocusedRowHandle >= 0 ? _dictTablesActiveDailyTariff[(int)gvActiveDayIdTable.GetDataRow(e.FocusedRowHandle)[ActiveDayId.FieldName]] : Helpers.Utils.CreateTableDailyTariff(ActiveDayTime.FieldName, ActiveDayTariff.FieldName);
		if (gvActiveDayTariffTable.RowCount > 0)
                {
                    gvActiveDayTariffTable.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// Смена пассивного дня
        /// </summary>
        private void gvPassiveDayIdTable_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_tablePassiveDailyId.Rows.Count == 0)
            {
                gcPassiveDayTariffTable.DataSource = Helpers.Utils.CreateTableDailyTariff(PassiveDayTime.FieldName, PassiveDayTariff.FieldName);
            }
            else
            {
                // Binding the dictionary table here is what lets the time and tariff edit handlers
                // below change the data that GetObjectsForWrite sends.
                gcPassiveDayTariffTable.DataSource = e.FocusedRowHandle >= 0 ? _dictTablesPassiveDailyTariff[(int)gvPassiveDayIdTable.GetDataRow(e.FocusedRowHandle)[PassiveDayId.FieldName]] : Helpers.Utils.CreateTableDailyTariff(PassiveDayTime.FieldName, PassiveDayTariff.FieldName);
		if (gvPassiveDayTariffTable.RowCount > 0)
                {
                    gvPassiveDayTariffTable.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// Изменение времени пассивного дня
        /// </summary>
        private void riPassiveDayTime_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.TimeEdit editor = (DevExpress.XtraEditors.TimeEdit)sender;
            // Seconds are dropped, so 08:30:45 becomes 08:30:00; only hours and minutes are kept
            // in the schedule.
            editor.Time -= TimeSpan.FromSeconds(editor.Time.Second);
            // The value is pushed into the focused cell at once, so the redraw below already sees
            // the new time.
            gvPassiveDayTariffTable.SetFocusedValue(editor.EditValue);
            dncTariff.SetPassiveDays(_dictTablesPassiveDailyTariff);
            dncTariff.Refresh();
        }

        /// <summary>
        /// Изменение тарифа пассивного дня
        /// </summary>
        private void riPassiveDayTariff_EditValueChanged(object sender, EventArgs e)
        {
            // The chosen tariff is written to the focused cell straight away, and the calendar is
            // redrawn from the dictionary without waiting for the cell to lose focus.
            gvPassiveDayTariffTable.SetFocusedValue(((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue);
            dncTariff.SetPassiveDays(_dictTablesPassiveDailyTariff);
            dncTariff.Refresh();
        }
    }
}
