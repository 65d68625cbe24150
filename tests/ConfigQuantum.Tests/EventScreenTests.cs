using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using ConfigQuantum.Views;
using Connection;
using Connection.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The event log pages as a user works them against the meter stand-in: open the page from the
    /// tree, choose a period, Read, and see one row per event the meter holds in that period.
    /// </summary>
    public class EventScreenTests
    {
        private const string Clock = "0.0.1.0.0.255";
        // Pre-V5 three-phase before 417, pre-V5 single-phase from 417, V5 three-phase.
        private const string Poly401 = "0131234567890 x4.401", Single417 = "0112345678901 x4.417", V5 = "0131234567890 x5.101";

        /// <summary>
        /// The period runs from ten days to one day ago; the meter's logs hold rows 9 days, 80, 50
        /// and 26 hours old inside it and older and newer ones outside. Expected rows are
        /// "k|cells...": k is the meter row (in time order within the period) that gives the time,
        /// {0} its first clock column. Where a log's resource set holds no text, the code is shown.
        /// </summary>
        [Theory]
        [InlineData(Poly401, "EventsVoltageView", "0.0.99.98.0.255", "EventDescription,Voltage,Depth,Duration",
            "0|22|230.120|18.400|00:00:44;1|1|230.120|18.400|00:00:57;2|8|230.120|18.400|00:01:10;3|15|230.120|18.400|00:01:23")]
        [InlineData(V5, "EventsVoltageView_v5", "0.0.99.98.0.255", "EventDescription,Voltage,Depth,Duration",
            "0|22|230.120|18.400|00:00:44;1|1|230.120|18.400|00:00:57;2|8|230.120|18.400|00:01:10;3|15|230.120|18.400|00:01:23")]
        [InlineData(V5, "EventsCurrentView", "0.0.99.98.1.255", "EventDescription",
            "0|Неверная позиция указателяInput;1|Фаза LP;2|Отменить;3|Состояние фаз")]
        [InlineData(Poly401, "EventsPowerOnOffView", "0.0.99.98.2.255", "EventDescription", "0|22;1|29;2|7;3|14")]
        [InlineData(Poly401, "EventsDataCorrectionView", "0.0.99.98.3.255", "EventDescription",
            "0|Значение до манипуляций. Time status prior to correction: {0};1|Энергия 3 тарифа;2|Выкл. из-за обратного хода;3|Обратно зафиксированая энергия фаза 3 на текущее число")]
        [InlineData(V5, "EventsDataCorrectionView_v5", "0.0.99.98.3.255", "EventDescription",
            "0|Значение до манипуляций;1|Энергия 3 тарифа;2|Выкл. из-за обратного хода;3|Обратно зафиксированая энергия фаза 3 на текущее число")]
        [InlineData(Poly401, "EventsExternalInfluencesView", "0.0.99.98.4.255", "EventDescription", "0|2;1|4;2|1;3|3")]
        // The source channel follows the meter type: three-phase, then single-phase.
        [InlineData(Poly401, "EventsAccessControlView", "0.0.99.98.6.255", "EventDescription",
            "0|Событие (Counter of interface modules-1);1|Время (Counter of RS485-1);2|Код ошибки (Counter of IR-port);3|Инициатор (Counter of RS485-2)")]
        [InlineData(Single417, "EventsAccessControlView", "0.0.99.98.6.255", "EventDescription",
            "0|Событие (Counter of interface modules-2);1|Время (Counter of interface modules-1);2|Код ошибки (Counter of RS485);3|Инициатор (Counter of IR-port)")]
        [InlineData(V5, "EventsAccessControlView_v5", "0.0.99.98.6.255", "EventDescription", "0|Событие;1|Время;2|Код ошибки;3|Инициатор")]
        [InlineData(Poly401, "EventsSelfDiagnosisView", "0.0.99.98.7.255", "EventDescription", "0|3;1|10;2|17;3|5")]
        [InlineData(V5, "EventsTangentView", "0.0.99.98.8.255", "EventDescription", "0|2;1|1;2|4;3|3")]
        // Bit masks: the first record of the period only seeds the comparison; one row per changed bit.
        [InlineData(Poly401, "EventsNetworkQualityParametersView", "0.0.99.98.9.255", "EventDescription",
            "1|1;1|8;2|1;2|64;2|128;3|16;3|64;3|128;3|16384")]
        [InlineData(V5, "EventsPowerControlView", "0.0.99.98.16.255", "EventDescription", "1|1;1|2;2|1")]
        [InlineData(V5, "EventsTimeCorrectionView", "0.0.99.98.13.255", "EventDescription",
            "0|Parameters do not correspond to the type of the event;1|Parameters do not correspond to the type of the event;" +
            "2|Parameters do not correspond to the type of the event;3|Parameters do not correspond to the type of the event")]
        [InlineData(Poly401, "EventsNetworkQualityOnBillingIntervalView", "0.0.99.98.15.255", "DeviationTime,OvervoltageCount",
            "0|180|3;1|240|4;2|300|5;3|360|6")]
        [InlineData(Poly401, "EventsLoadRelayBlockerControlView", "0.0.99.98.18.255", "EventDescription", "0|4;1|5;2|6;3|1")]
        public void LogPageShowsTheMeterRowsOfThePeriod(string meter, string view, string log, string columns, string rows)
        {
            DateTime begin = DateTime.Now.AddDays(-10), end = DateTime.Now.AddDays(-1);
            using (var session = Start(meter))
            {
                var page = OpenAndRead(session, view, begin, end);
                var meterRows = MeterRows(session, log, begin, end, out int all);
                Assert.True(all > meterRows.Count);

                var expected = rows.Split(';').Select(spec =>
                {
                    var cells = spec.Split('|');
                    var row = meterRows[int.Parse(cells[0])];
                    return new[] { (string)row[0] }.Concat(cells.Skip(1).Select(x => Number(string.Format(x, Time(row[1]))))).ToList();
                });
                Assert.Equal(("DateAndTime," + columns).Split(','), Columns(page).Select(x => x.FieldName));
                Assert.Equal(expected, Shown(page));
            }
        }

        [Fact]
        public void VoltageLogFromFirmware417ShowsTheEnergiesTheMeterCaptured()
        {
            DateTime begin = DateTime.Now.AddDays(-10), end = DateTime.Now.AddDays(-1);
            using (var session = Start(Single417))
            {
                var page = OpenAndRead(session, "EventsVoltageView", begin, end);
                var meterRows = MeterRows(session, "0.0.99.98.0.255", begin, end, out _);

                // After voltage, depth and duration come 1.0.{1,2,3,4}.8.{0..4}.255, as the meter
                // captures them after its first six columns, in the program's number format.
                Assert.Equal(25, Columns(page).Count);
                Assert.Equal(meterRows.Select(x => x.Skip(7).Select(c => ParameterHelper.GetCellString(c).Trim()).ToList()),
                    Shown(page).Select(x => x.Skip(5).ToList()));
            }
        }

        [Fact]
        public void PeriodWithoutEventsLeavesNoRowsOfTheReadBefore()
        {
            using (var session = Start(V5))
            {
                var page = OpenAndRead(session, "EventsCurrentView", DateTime.Now.AddDays(-10), DateTime.Now.AddDays(-1));
                Assert.Equal(4, Shown(page).Count);

                Choose(page, DateTime.Now.AddDays(-300), DateTime.Now.AddDays(-200));
                session.Read();
                Assert.Empty(Shown(page));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void ExportWritesThePeriodAndTheRowsAsShown()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var now = DateTime.Now;
            DateTime begin = now.Date.AddDays(-10), end = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerMinute)).AddDays(-1);
            try
            {
                using (var session = Start(V5))
                {
                    var page = OpenAndRead(session, "EventsVoltageView_v5", begin, end);
                    page.SaveToFile(file);

                    using (var workbook = new XLWorkbook(file))
                    {
                        var sheet = workbook.Worksheet(1);
                        Assert.Equal(new object[] { "Begin", begin, "End", end },
                            new object[] { sheet.Cell(1, 1).GetString(), sheet.Cell(1, 2).GetDateTime(), sheet.Cell(2, 1).GetString(), sheet.Cell(2, 2).GetDateTime() });
                        Assert.True(sheet.Row(3).IsEmpty());
                        var shown = new[] { Columns(page).Select(x => x.Caption).ToList() }.Concat(Shown(page)).ToList();
                        Assert.Equal(5, shown.Count);
                        Assert.Equal(shown, shown.Select((x, r) => x.Select((_, c) => sheet.Cell(r + 4, c + 1).GetString().Trim()).ToList()));
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static ProgramSession Start(string meter)
        {
            var options = meter.Split(' ');
            return ProgramSession.Start(AssociationType.Read, "--serial-number", options[0], "--firmware", options[1]);
        }

        /// <summary>
        /// Opens the page from the tree, chooses the user period in its interval group and reads.
        /// </summary>
        private static CommonEventsView OpenAndRead(ProgramSession session, string view, DateTime begin, DateTime end)
        {
            var item = session.Pages.FirstOrDefault(x => x.View == view);
            Assert.True(item != null, view + " is not in the page tree");
            var page = (CommonEventsView)session.Form.OpenPage(item);
            session.WaitIdle();
            Choose(page, begin, end);
            session.Read();
            Assert.Empty(session.Messages);
            return page;
        }

        private static void Choose(CommonEventsView page, DateTime begin, DateTime end)
        {
            var interval = ProgramSession.AllControls(page).OfType<IntervalGroupControl>().Single();
            var combo = ProgramSession.AllControls(interval).OfType<ComboBoxEdit>().Single();
            combo.SelectedIndex = combo.Properties.Items.Count - 1;
            var dates = ProgramSession.AllControls(interval).OfType<DateEdit>().ToList();
            dates.Single(x => x.Name == "dtBegin").DateTime = begin;
            dates.Single(x => x.Name == "dtEnd").DateTime = end;
        }

        /// <summary>
        /// The whole log as the meter holds it, read through the program's device; returns its rows
        /// whose event time (the last clock column) lies in the period, in time order, each led by
        /// that time as the pages show it.
        /// </summary>
        private static List<object[]> MeterRows(ProgramSession session, string ln, DateTime begin, DateTime end, out int all)
        {
            var log = new GXDLMSProfileGeneric(ln);
            session.Device.ReadObjects(new List<GxDlmsObjectRead> { new GxDlmsObjectRead(log, 3), new GxDlmsObjectRead(log, 2) });
            session.WaitIdle();
            int time = log.CaptureObjects.FindLastIndex(x => x.Key.LogicalName == Clock);
            all = log.Buffer.Count;
            return log.Buffer.Where(x => (DateTime)(GXDateTime)x[time] >= begin && (DateTime)(GXDateTime)x[time] <= end)
                .OrderBy(x => (DateTime)(GXDateTime)x[time]).Select(x => new object[] { Time(x[time]) }.Concat(x).ToArray()).ToList();
        }

        private static string Time(object clock)
        {
            return ((DateTime)(GXDateTime)clock).ToString("dd.MM.yyyy HH:mm:ss");
        }

        private static string Number(string cell)
        {
            return Regex.IsMatch(cell, @"^\d+\.\d+$") ? cell.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) : cell;
        }

        private static List<GridColumn> Columns(CommonEventsView page)
        {
            var view = (GridView)ProgramSession.AllControls(page).OfType<ConfigQuantum.Controls.GridControl>().Single().MainView;
            return view.Columns.Cast<GridColumn>().Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
        }

        /// <summary>
        /// The rows as the grid shows them: the visible columns in their order, cells trimmed.
        /// </summary>
        private static List<List<string>> Shown(CommonEventsView page)
        {
            var table = (DataTable)ProgramSession.AllControls(page).OfType<ConfigQuantum.Controls.GridControl>().Single().DataSource;
            var columns = Columns(page);
            return table.DefaultView.Cast<DataRowView>().Select(r => columns.Select(c => r[c.FieldName].ToString().Trim()).ToList()).ToList();
        }
    }
}
