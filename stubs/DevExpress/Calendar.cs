// Stand-in for the DevExpress WinForms suite: the date navigator (DevExpress.XtraScheduler), an
// owner-drawn calendar of twelve months with a replaceable painter and per-day custom drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Calendar
{
    /// <summary>
    /// Lays out and paints a calendar of twelve months. BuildLayout runs again on every paint and
    /// every hit test, splitting the client area into month blocks and day cells. OnPaint has the
    /// painter draw each month header and writes the weekday names under it. It then raises
    /// CustomDrawDayNumberCell for each day inside the scheduler's LimitInterval before the default
    /// drawing. Setting Start or End of that interval redraws the navigator through its Changed
    /// event.
    /// </summary>
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);

    /// <summary>Raised for each day cell; setting Handled replaces the default drawing.</summary>
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public CustomDrawDayNumberCellEventArgs(DateTime date, Rectangle bounds, Graphics graphics, AppearanceObject style)
        {
            Date = date;
            Bounds = bounds;
            Graphics = graphics;
            Style = style;
        }

        public DateTime Date { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public AppearanceObject Style { get; }
        public bool Handled { get; set; }
    }

    public class CalendarObjectInfoArgs
    {
        public GraphicsCache Cache { get; internal set; }
        /// <summary>Bounds of the month; its header is the top HeaderHeight pixels.</summary>
        public Rectangle Bounds { get; internal set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class DateEditInfoArgs : CalendarObjectInfoArgs
    {
        public AppearanceObject HeaderAppearance { get; internal set; }
        public DateTime CurrentMonth { get; internal set; }
        public DateTimeFormatInfo DateFormat { get; internal set; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws the months of a DateNavigator; DrawHeader may be overridden.</summary>
    public class DateEditPainter
    {
        internal const int HeaderHeight = 20;

        public DateEditPainter(XtraScheduler.DateNavigator navigator) { Navigator = navigator; }

        protected XtraScheduler.DateNavigator Navigator { get; }

        /// <summary>Draws the header band and then the month title centred in it.</summary>
        protected virtual void DrawHeader(CalendarObjectInfoArgs info)
        {
            DrawHeaderButton(info);
            var args = (DateEditInfoArgs)info;
            args.HeaderAppearance.DrawString(args.Cache, args.CurrentMonth.ToString("MMMM yyyy", args.DateFormat),
                                             new Rectangle(args.Bounds.X, args.Bounds.Y, args.Bounds.Width, HeaderHeight),
                                             new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }

        /// <summary>Fills the header band of a month.</summary>
        protected void DrawHeaderButton(CalendarObjectInfoArgs info)
        {
            var header = new Rectangle(info.Bounds.X, info.Bounds.Y, info.Bounds.Width, HeaderHeight);
            info.Cache.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
        }

        internal void DrawMonth(GraphicsCache cache, DateTime month, Rectangle bounds, DateTimeFormatInfo format)
        {
            DrawHeader(new DateEditInfoArgs
                           {
                               Cache = cache, Bounds = bounds, CurrentMonth = month, DateFormat = format,
                               HeaderAppearance = new AppearanceObject { Font = Navigator.Font }
                           });
        }
    }
}

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        private DateTime _start = DateTime.MinValue, _end = DateTime.MaxValue;

        /// <summary>Raised when Start or End changes; a navigator showing the interval redraws.</summary>
        internal event Action Changed;

        /// <summary>Start later than End moves End to it.</summary>
        public DateTime Start
        {
            get { return _start; }
            set
            {
                _start = value;
                if (_end < _start) _end = _start;
                Changed?.Invoke();
            }
        }

        /// <summary>End earlier than Start moves Start to it.</summary>
        public DateTime End
        {
            get { return _end; }
            set
            {
                _end = value;
                if (_start > _end) _start = _end;
                Changed?.Invoke();
            }
        }

        internal bool Contains(DateTime date) { return date >= _start.Date && date <= _end; }
    }

    /// <summary>Holds the date range a navigator may show and the tooltip controller it uses.</summary>
    public class SchedulerControl : Control
    {
        public TimeInterval LimitInterval { get; } = new TimeInterval();
        public ToolTipController ToolTipController { get; set; }
    }

    public class DateNavigatorHitInfo
    {
        /// <summary>The day cell under the point, or null.</summary>
        public object HitObject { get; internal set; }
        public DateTime HitDate { get; internal set; }
    }

    /// <summary>
    /// Calendar of the twelve months from fStartDate, three or four to a row. Days outside the
    /// scheduler's LimitInterval are greyed and not custom-drawn.
    /// </summary>
    public class DateNavigator : Control, ISupportInitialize
    {
        protected DateTime fStartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        private DateEditPainter _painter;
        private readonly List<KeyValuePair<DateTime, Rectangle>> _cells = new List<KeyValuePair<DateTime, Rectangle>>();
        private readonly List<KeyValuePair<DateTime, Rectangle>> _months = new List<KeyValuePair<DateTime, Rectangle>>();
        private int _cellHeight;

        public DateNavigator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        private SchedulerControl _schedulerControl;

        public SchedulerControl SchedulerControl
        {
            get { return _schedulerControl; }
            set
            {
                if (_schedulerControl != null) _schedulerControl.LimitInterval.Changed -= Invalidate;
                _schedulerControl = value;
                if (value != null) value.LimitInterval.Changed += Invalidate;
            }
        }
        /// <summary>
        /// BorderStyle, HotDate, Multiselect, ShowTodayButton and ShowWeekNumbers are only stored
        /// in this stub and never affect drawing or hit testing. In DevExpress they change how the
        /// navigator looks and selects; ShowWeekNumbers, for example, adds a column of week
        /// numbers.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public DateTime? HotDate { get; set; }
        public bool Multiselect { get; set; }
        public bool ShowTodayButton { get; set; }
        public bool ShowWeekNumbers { get; set; }

        public event CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;

        protected virtual DateEditPainter CreatePainter() { return new DateEditPainter(this); }

        private TimeInterval Limit { get { return SchedulerControl?.LimitInterval ?? new TimeInterval(); } }

        private void BuildLayout()
        {
            _cells.Clear();
            _months.Clear();
            // Months per row: the choice that gives the largest day cells.
            int cols = new[] { 2, 3, 4, 6 }.OrderByDescending(c => Math.Min(ClientSize.Width / c / 7f,
                                                                              (ClientSize.Height / (12 / c) - DateEditPainter.HeaderHeight) / 7f * 1.4f)).First();
            int rows = 12 / cols;
            int monthWidth = Math.Max(1, ClientSize.Width / cols), monthHeight = Math.Max(1, ClientSize.Height / rows);
            var firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            var start = new DateTime(fStartDate.Year, fStartDate.Month, 1);
            for (int m = 0; m < 12; m++)
            {
                var month = start.AddMonths(m);
                var bounds = new Rectangle((m % cols) * monthWidth + 2, (m / cols) * monthHeight + 2, monthWidth - 4, monthHeight - 4);
                _months.Add(new KeyValuePair<DateTime, Rectangle>(month, bounds));
                int cellWidth = bounds.Width / 7;
                _cellHeight = Math.Max(1, (bounds.Height - DateEditPainter.HeaderHeight) / 7);
                int left = bounds.X + (bounds.Width - cellWidth * 7) / 2;
                int top = bounds.Y + DateEditPainter.HeaderHeight + _cellHeight;
                int offset = ((int)month.DayOfWeek - (int)firstDay + 7) % 7;
                for (int d = 0; d < DateTime.DaysInMonth(month.Year, month.Month); d++)
                {
                    int index = offset + d;
                    _cells.Add(new KeyValuePair<DateTime, Rectangle>(
                                   month.AddDays(d),
                                   new Rectangle(left + (index % 7) * cellWidth, top + (index / 7) * _cellHeight, cellWidth, _cellHeight)));
                }
            }
        }

        public DateNavigatorHitInfo GetHitInfo(MouseEventArgs e)
        {
            BuildLayout();
            var info = new DateNavigatorHitInfo();
            foreach (var cell in _cells)
            {
                if (cell.Value.Contains(e.Location) && Limit.Contains(cell.Key))
                {
                    info.HitObject = cell;
                    info.HitDate = cell.Key;
                    break;
                }
            }
            return info;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_painter == null) _painter = CreatePainter();
            BuildLayout();
            var cache = new GraphicsCache(e.Graphics);
            var format = CultureInfo.CurrentCulture.DateTimeFormat;
            var style = new AppearanceObject { Font = Font };
            var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            var firstDay = (int)format.FirstDayOfWeek;
            foreach (var month in _months)
            {
                _painter.DrawMonth(cache, month.Key, month.Value, format);
                int cellWidth = month.Value.Width / 7;
                int left = month.Value.X + (month.Value.Width - cellWidth * 7) / 2;
                for (int i = 0; i < 7; i++)
                    e.Graphics.DrawString(format.ShortestDayNames[(firstDay + i) % 7], Font, SystemBrushes.GrayText,
                                          new Rectangle(left + i * cellWidth, month.Value.Y + DateEditPainter.HeaderHeight, cellWidth, _cellHeight), centred);
            }
            foreach (var cell in _cells)
            {
                bool inLimit = Limit.Contains(cell.Key);
                if (inLimit && CustomDrawDayNumberCell != null)
                {
                    var args = new CustomDrawDayNumberCellEventArgs(cell.Key, cell.Value, e.Graphics, style);
                    CustomDrawDayNumberCell(this, args);
                    if (args.Handled) continue;
                }
                var brush = !inLimit ? SystemBrushes.GrayText
                            : cell.Key.DayOfWeek == DayOfWeek.Saturday || cell.Key.DayOfWeek == DayOfWeek.Sunday ? Brushes.Firebrick
                            : SystemBrushes.WindowText;
                e.Graphics.DrawString(cell.Key.Day.ToString(), Font, brush, cell.Value, centred);
                if (cell.Key == DateTime.Today) e.Graphics.DrawRectangle(SystemPens.Highlight, cell.Value.X, cell.Value.Y, cell.Value.Width - 1, cell.Value.Height - 1);
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike DevExpress, where updates are held
        /// back between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
