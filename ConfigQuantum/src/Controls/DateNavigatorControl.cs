/*
 * Colours each calendar day of one selected year by its tariff day profile, and shows that
 * profile's tariff switch times in a tooltip on hover. Callers load profile tables through the Set
 * methods and pick the year with SetYear, NextYear or PreviousYear. FindIndexOfDayCategory maps a
 * date to a day-profile index: special days take precedence, otherwise it uses the latest season
 * started by that date and that season's week entry for the weekday. Dates before the activation
 * date use the active tables, and later dates use the passive ones, both for cell colours and for
 * tooltips. DateNavigatorPainter replaces the month header drawing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraScheduler;

namespace ConfigQuantum.Controls
{
    public class DateNavigatorControl : DateNavigator
    {
        /// <summary>
        /// Starts at the current year, but the scheduler limits follow it only after SetYear,
        /// NextYear or PreviousYear has called ChangeYear.
        /// </summary>
        private int _year;
        /// <summary>
        /// Dates strictly before this use the active tables; this date and later use the passive
        /// ones. Until it is set it stays DateTime.MinValue, so every date uses the passive tables.
        /// </summary>
        private DateTime _activationDate;
        public int CurrentYear { get { return _year; } }

        /// <summary>
        /// Maps a day-profile index to a cell fill colour. The setters store the caller's
        /// dictionary by reference, so later changes to it show up here.
        /// </summary>
        private Dictionary<int, Color> _dictActiveDaysColors = new Dictionary<int, Color>();
        private Dictionary<int, Color> _dictPassiveDaysColors = new Dictionary<int, Color>();

        /// <summary>
        /// Maps a day-profile index to its (switch time, tariff) pairs; the tooltip shows only the
        /// time of day of each DateTime.
        /// </summary>
        private readonly Dictionary<int, List<Tuple<DateTime, int>>> _dictActiveDaysTariffs
            = new Dictionary<int, List<Tuple<DateTime, int>>>();

        private readonly Dictionary<int, List<Tuple<DateTime, int>>> _dictPassiveDaysTariffs
            = new Dictionary<int, List<Tuple<DateTime, int>>>();

        /// <summary>
        /// Maps a week name to seven day-profile indices, Monday first, with -1 where the row's
        /// cell is DBNull.
        /// </summary>
        private readonly Dictionary<string, int[]> _dictActiveWeeks
            = new Dictionary<string, int[]>();

        private readonly Dictionary<string, int[]> _dictPassiveWeeks
            = new Dictionary<string, int[]>();

        /// <summary>
        /// Each season is stored as (season name, start, week name or null).
        /// </summary>
        private readonly List<Tuple<string, DateTime, string>> _listActiveSeasons
            = new List<Tuple<string, DateTime, string>>();

        private readonly List<Tuple<string, DateTime, string>> _listPassiveSeasons
            = new List<Tuple<string, DateTime, string>>();

        /// <summary>
        /// Maps a date to a day-profile index, for both the active and passive sides. A lookup must
        /// match the key exactly, time part included.
        /// </summary>
        private readonly Dictionary<DateTime, int> _dictSpecialDays
            = new Dictionary<DateTime, int>();

        /// <summary>
        /// The last date hovered, so that moving inside the same cell does not rebuild a tooltip
        /// that is already shown.
        /// </summary>
        private DateTime _oldDate = DateTime.MinValue;

        public DateNavigatorControl()
        {
            _year = DateTime.Now.Year;

            // ChangeYear and the tooltip handling both work through this scheduler's LimitInterval
            // and ToolTipController.
            SchedulerControl = new SchedulerControl();
            CustomDrawDayNumberCell += DrawDayNumberCell;
            MouseMove += DateNavigatorControl_MouseMove;
        }

        public void SetActiveDaysColors(Dictionary<int, Color> dictActiveDaysColors)
        {
            _dictActiveDaysColors = dictActiveDaysColors;
        }

        public void SetPassiveDaysColors(Dictionary<int, Color> dictPassiveDaysColors)
        {
            _dictPassiveDaysColors = dictPassiveDaysColors;
        }

        /// <summary>
        /// Rebuilds the active day-profile table. Rows whose tariff is DBNull are skipped, so a
        /// profile can end up with an empty list; its tooltip then shows only the date header.
        /// </summary>
        public void SetActiveDays(Dictionary<int, DataTable> dictActiveDaysProfile)
        {
            _dictActiveDaysTariffs.Clear();
            foreach (var pair in dictActiveDaysProfile)
            {
                var listTariffs = new List<Tuple<DateTime, int>>();
                foreach (DataRow row in pair.Value.Rows)
                {
                    var objArr = row.ItemArray;
                    if (objArr[ (int) EDayProfileInfo.Tariff] is DBNull)
                        continue;
                    listTariffs.Add(new Tuple<DateTime, int>(
                                        (DateTime) objArr[(int) EDayProfileInfo.Time],
                                        (int) objArr[(int) EDayProfileInfo.Tariff]));
                }
                _dictActiveDaysTariffs.Add(pair.Key, listTariffs);
            }
        }

        /// <summary>
        /// Same as SetActiveDays, but fills the table used for dates on or after the activation
        /// date.
        /// </summary>
        public void SetPassiveDays(Dictionary<int, DataTable> dictPassiveDaysProfile)
        {
            _dictPassiveDaysTariffs.Clear();
            foreach (var pair in dictPassiveDaysProfile)
            {
                var listTariffs = new List<Tuple<DateTime, int>>();
                foreach (DataRow row in pair.Value.Rows)
                {
                    var objArr = row.ItemArray;
                    if (objArr[(int)EDayProfileInfo.Tariff] is DBNull)
                        continue;
                    listTariffs.Add(new Tuple<DateTime, int>(
                                        (DateTime)objArr[(int)EDayProfileInfo.Time],
                                        (int)objArr[(int)EDayProfileInfo.Tariff]));
                }
                _dictPassiveDaysTariffs.Add(pair.Key, listTariffs);
            }
        }

        /// <summary>
        /// Each row becomes one week entry. The table is cleared first, so a repeated week name
        /// makes Add throw after the earlier rows are already stored.
        /// </summary>
        public void SetActiveWeeks(DataTable activeWeekProfiles)
        {
            _dictActiveWeeks.Clear();
            foreach (DataRow row in activeWeekProfiles.Rows)
            {
                var objArr = row.ItemArray;
                _dictActiveWeeks.Add((string) objArr[(int) EWeekProfileInfo.WeekName], new[]
                                                                                            {
                                                                                                (objArr[(int) EWeekProfileInfo.Day1] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day1],
                                                                                                (objArr[(int) EWeekProfileInfo.Day2] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day2],
                                                                                                (objArr[(int) EWeekProfileInfo.Day3] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day3],
                                                                                                (objArr[(int) EWeekProfileInfo.Day4] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day4],
                                                                                                (objArr[(int) EWeekProfileInfo.Day5] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day5],
                                                                                                (objArr[(int) EWeekProfileInfo.Day6] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day6],
                                                                                                (objArr[(int) EWeekProfileInfo.Day7] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day7],
                                                                                            });
            }
        }

        /// <summary>
        /// Same layout as SetActiveWeeks, for dates on or after the activation date.
        /// </summary>
        public void SetPassiveWeeks(DataTable passiveWeekProfiles)
        {
            _dictPassiveWeeks.Clear();
            foreach (DataRow row in passiveWeekProfiles.Rows)
            {
                var objArr = row.ItemArray;
                _dictPassiveWeeks.Add((string)objArr[(int)EWeekProfileInfo.WeekName], new[]
                                                                                            {
                                                                                                (objArr[(int) EWeekProfileInfo.Day1] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day1],
                                                                                                (objArr[(int) EWeekProfileInfo.Day2] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day2],
                                                                                                (objArr[(int) EWeekProfileInfo.Day3] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day3],
                                                                                                (objArr[(int) EWeekProfileInfo.Day4] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day4],
                                                                                                (objArr[(int) EWeekProfileInfo.Day5] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day5],
                                                                                                (objArr[(int) EWeekProfileInfo.Day6] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day6],
                                                                                                (objArr[(int) EWeekProfileInfo.Day7] is DBNull)?-1:(int) objArr[(int) EWeekProfileInfo.Day7],
                                                                                            });
            }
        }

        /// <summary>
        /// Rows are kept in table order. The lookup sorts by start time, so order matters only when
        /// two seasons start at the same time, and then the earlier row wins.
        /// </summary>
        public void SetActiveSeasons(DataTable activeSeasonProfiles)
        {
            _listActiveSeasons.Clear();

            foreach (DataRow row in activeSeasonProfiles.Rows)
            {
                var objArr = row.ItemArray;
                _listActiveSeasons.Add(new Tuple<string, DateTime, string>(
                                           (string) objArr[(int) ESeasonProfileInfo.SeasonName],
                                           (DateTime) objArr[(int) ESeasonProfileInfo.Time],
                                           (objArr[(int) ESeasonProfileInfo.WeekName] is DBNull)?
                                                 null:(string) objArr[(int) ESeasonProfileInfo.WeekName]));
            }
        }

        public void SetPassiveSeasons(DataTable passiveSeasonProfiles)
        {
            _listPassiveSeasons.Clear();

            foreach (DataRow row in passiveSeasonProfiles.Rows)
            {
                var objArr = row.ItemArray;
                _listPassiveSeasons.Add(new Tuple<string, DateTime, string>(
                                           (string)objArr[(int)ESeasonProfileInfo.SeasonName],
                                           (DateTime)objArr[(int)ESeasonProfileInfo.Time],
                                           (objArr[(int)ESeasonProfileInfo.WeekName] is DBNull) ?
                                                 null : (string)objArr[(int)ESeasonProfileInfo.WeekName]));
            }
        }

        /// <summary>
        /// Rows without a day profile are dropped, so such a date falls back to the season lookup.
        /// A repeated date makes Add throw.
        /// </summary>
        public void SetSpecialDays(DataTable specialDays)
        {
            _dictSpecialDays.Clear();

            foreach (DataRow row in specialDays.Rows)
            {
                var objArr = row.ItemArray;
                if (objArr[(int)ESpecialDaysInfo.DayProfile] is DBNull)
                    continue;
                _dictSpecialDays.Add((DateTime) objArr[(int) ESpecialDaysInfo.Date],
                                     (int) objArr[(int) ESpecialDaysInfo.DayProfile]);
            }
        }

        public void SetActivationDate(DateTime activationDate)
        {
            _activationDate = activationDate;
        }

        public void SetYear(int year)
        {
            _year = year;
            // Each year change goes through ChangeYear, which moves both the scheduler limits and
            // the first shown date.
            ChangeYear(_year);
        }

        /// <summary>
        /// No range check is made here; a year that the DateTime constructor or AddYears in
        /// ChangeYear cannot represent throws there.
        /// </summary>
        public void NextYear()
        {
            _year++;
            ChangeYear(_year);
        }

        public void PreviousYear()
        {
            _year--;
            ChangeYear(_year);
        }

        private void ChangeYear(int year)
        {
            var date = new DateTime(year, 1, 1);

            // The limit is first set two years wide around January 1, then narrowed to the year
            // itself. For 2024 it becomes 2023-01-01 to 2025-01-01, then 2024-01-01 to 2024-12-31.
            SchedulerControl.LimitInterval.Start = date.AddYears(-1);
            SchedulerControl.LimitInterval.End = date.AddYears(1);
            SchedulerControl.LimitInterval.Start = date;
            SchedulerControl.LimitInterval.End = date.AddYears(1).AddDays(-1);
            // Moves the calendar's first shown date to January 1 of the new year.
            fStartDate = date;
        }

        /// <summary>
        /// Returns null when no season has started by the date, when that season has no week name,
        /// or when the week name is unknown. Example: seasons start 1 Jan with week W1 and 1 Jun
        /// with W2, and the date is Wednesday 3 Jul. Both seasons qualify, 1 Jun is the latest, so
        /// the result is W2's entry at index 2.
        /// </summary>
        private int? FindIndexOfDayCategory(DateTime dateTime)
        {

            List<Tuple<string, DateTime, string>> list;
            Dictionary<string, int[]> dictWeeks;
            // The active or passive side is chosen before the special-day check, and that check
            // uses the same dictionary for both sides.
            if (dateTime < _activationDate)
            {
                list = _listActiveSeasons;
                dictWeeks = _dictActiveWeeks;
            }
            else
            {
                list = _listPassiveSeasons;
                dictWeeks = _dictPassiveWeeks;
            }

            if (_dictSpecialDays.ContainsKey(dateTime))
                return _dictSpecialDays[dateTime];
            // Keeps the seasons started on or before the date, latest first. OrderByDescending is
            // stable, so among equal start times the earlier row stays first.
            var listOfDateWeeks = list.Where(x => x.Item2 <= dateTime).OrderByDescending(x => x.Item2).ToList();
            if (!listOfDateWeeks.Any() || listOfDateWeeks.First().Item3 == null || !dictWeeks.ContainsKey(listOfDateWeeks.First().Item3))
                return null;

            int result;
            // DayOfWeek counts from Sunday, so this switch converts it to the week array's
            // Monday-first order. A -1 entry is returned as is; it finds no colour or tariff later
            // unless a -1 key was supplied.
            switch (dateTime.DayOfWeek)
            {
                case DayOfWeek.Monday:
                        result = dictWeeks[listOfDateWeeks.First().Item3][0];
                    break;
                case DayOfWeek.Tuesday:
                        result = dictWeeks[listOfDateWeeks.First().Item3][1];
                    break;
                case DayOfWeek.Wednesday:
                    result = dictWeeks[listOfDateWeeks.First().Item3][2];
                    break;
                case DayOfWeek.Thursday:
                    result = dictWeeks[listOfDateWeeks.First().Item3][3];
                    break;
                case DayOfWeek.Friday:
                    result = dictWeeks[listOfDateWeeks.First().Item3][4];
                    break;
                case DayOfWeek.Saturday:
                    result = dictWeeks[listOfDateWeeks.First().Item3][5];
                    break;
                case DayOfWeek.Sunday:
                    result = dictWeeks[listOfDateWeeks.First().Item3][6];
                    break;
                default:
                    return null;
            }

            return result;
        }

        /// <summary>
        /// Builds a tooltip with the date in short format as a bold header, then a separator, then
        /// one line per tariff switch sorted by time, such as "08:00:00: 1" followed by "20:00:00:
        /// 2".
        /// </summary>
        private SuperToolTip GetSuperToolTipInfo(DateTime date, List<Tuple<DateTime, int>> listTariffs)
        {
            var superToolTip = new SuperToolTip();

            var toolTipItem = new ToolTipItem {Text = date.ToString("d") + ":", Font = new Font("Tahoma", 8f, FontStyle.Bold)};
            toolTipItem.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            superToolTip.Items.Add(toolTipItem);
            superToolTip.Items.AddSeparator();

            toolTipItem = new ToolTipItem { Font = new Font("Tahoma", 8f, FontStyle.Regular) };
            foreach (var tuple in listTariffs.OrderBy(x=>x.Item1))
            {
                // All switches go into one item, and each line ends with a newline.
                toolTipItem.Text += tuple.Item1.ToString("HH:mm:ss")+": "+tuple.Item2 + Environment.NewLine;
            }
            superToolTip.Items.Add(toolTipItem);
            return superToolTip;
        }

        private void DateNavigatorControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test uses the current cursor position converted to client coordinates, not
            // the event's own coordinates.
            var position = PointToClient(MousePosition);
            var p = new MouseEventArgs(e.Button, e.Clicks, position.X, position.Y, e.Delta);
            var cellInfo = GetHitInfo(p);
            // Over a date cell a tooltip is built; anywhere else the existing tooltip is hidden
            // and its controller dropped.
            if (cellInfo.HitObject != null)
            {
                var date = cellInfo.HitDate;

                if (date.Equals(_oldDate) && SchedulerControl.ToolTipController != null)
                    return;
                // Recorded before the lookups, so a date that produces no tooltip is looked up
                // again on every move within its cell.
                _oldDate = date;

                var dayIndex = FindIndexOfDayCategory(date);

                if (dayIndex == null)
                    return;

                // Tariffs come from the same side, active or passive, that FindIndexOfDayCategory
                // used for this date.
                var dict = date < _activationDate ? _dictActiveDaysTariffs : _dictPassiveDaysTariffs;

                List<Tuple<DateTime, int>> listTariffs;
                if (!dict.TryGetValue(dayIndex.Value, out listTariffs))
                    return;

                // The previous controller is hidden and dropped before a new one is created for
                // this date.
                if (SchedulerControl.ToolTipController != null)
                {
                    SchedulerControl.ToolTipController.HideHint();
                    SchedulerControl.ToolTipController = null;
                }
                // AutoPopDelay of 20000 ms keeps the hint up for 20 s, and the Interval of 500 ms
                // waits half a second before showing it.
                SchedulerControl.ToolTipController = new ToolTipController {AutoPopDelay = 20000};
                var info = new ToolTipControlInfo
                               {
                                   ToolTipType = ToolTipType.SuperTip,
                                   SuperTip = GetSuperToolTipInfo(date, listTariffs),
                                   ToolTipPosition = MousePosition,
                                   Interval = 500,
                                   Object = date
                               };
                SchedulerControl.ToolTipController.ShowHint(info);
            }
            else
            {
                if (SchedulerControl.ToolTipController == null)
                    return;
                SchedulerControl.ToolTipController.HideHint();
                SchedulerControl.ToolTipController = null;
            }
        }

        /// <summary>
        /// Paints only days of the selected year whose profile has a colour. All other cells,
        /// including days of adjacent months outside the year, keep the default drawing.
        /// </summary>
        private void DrawDayNumberCell(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            var firstDay = new DateTime(_year, 1, 1);
            if (e.Date < firstDay || e.Date >= firstDay.AddYears(1))
                return;
            var dayIndex = FindIndexOfDayCategory(e.Date);

            if (dayIndex == null)
                return;

            var dict = e.Date < _activationDate ? _dictActiveDaysColors : _dictPassiveDaysColors;

            Color color;
            if (!dict.TryGetValue(dayIndex.Value, out color))
                return;
            // The fill starts 3 px right of and 1 px below the cell bounds, and is 2 px smaller in
            // each dimension.
            var rect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(new SolidBrush(color), rect);
            // The day number is drawn in white, right-aligned inside the filled rectangle.
            e.Graphics.DrawString(e.Date.Day.ToString(), e.Style.Font, new SolidBrush(Color.White), rect, new StringFormat
                                                                                                                      {
                                                                                                                          Alignment = StringAlignment.Far
                                                                                                                      });
            // Setting Handled stops the default cell drawing from painting over this.
            e.Handled = true;
        }

        /// <summary>
        /// Installs the painter below so that the month header uses its layout.
        /// </summary>
        protected override DateEditPainter CreatePainter()
        {
            return new DateNavigatorPainter(this);
        }
    }

    /// <summary>
    /// Draws the header buttons, then centres the month and year in a band 20 px high that starts
    /// 20 px from the left and ends 8 px before the right edge.
    /// </summary>
    class DateNavigatorPainter : DateEditPainter
    {
        public DateNavigatorPainter(DateNavigator nav) : base(nav) { }

        protected override void DrawHeader(CalendarObjectInfoArgs info)
        {
            DrawHeaderButton(info);
            var args = info as DateEditInfoArgs;
            args.HeaderAppearance.DrawString(args.Cache, args.CurrentMonth.ToString("MMMM yyyy", args.DateFormat),
                                             new Rectangle(args.Bounds.X + 20, args.Bounds.Y, args.Bounds.Width - 28, 20),
                                             new StringFormat
                                                 {
                                                     Alignment = StringAlignment.Center,
                                                     LineAlignment = StringAlignment.Center
                                                 });
        }
    }
}
