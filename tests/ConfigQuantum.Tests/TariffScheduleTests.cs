/*
 * Drives the tariff schedule page through a ProgramSession started with the Configurator
 * association. It finds controls by name, presses buttons, clicks grid cells and picks values from
 * their in-place lists, then reads the grids back as text through Shown. Writes go through Write,
 * which replaces session.AnswerForm only while the choice form is up, and a later session.Read
 * reloads the page so that the assertions check what the meter kept. File tests answer the save
 * and open dialogs with temporary paths and delete those files in finally blocks. Year calendar
 * colours are checked by hit-testing for a day's cell and sampling the drawn pixel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using ConfigQuantum.Views;
using ConfigQuantum.Views.Tariff;
using Connection.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The tariff schedule page against the meter stand-in, which holds a three-zone calendar in
    /// force, a four-zone one waiting for next year and eight holidays (day profile 3).
    /// </summary>
    public class TariffScheduleTests
    {
        /// <summary>
        /// Passed as the --firmware argument by most tests, including two InlineData rows, so it
        /// has to be a compile-time constant.
        /// </summary>
        private const string ThreePhaseV5 = "x5.101";
        /// <summary>
        /// Read once when the type is initialised. Every expected date string is built from it, so
        /// the expectations follow the year the tests run in.
        /// </summary>
        private static readonly int Year = DateTime.Today.Year;

        [Fact]
        public void ReadShowsBothCalendarsTheSpecialDaysAndColoursTheYear()
        {
            using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();

                Assert.Equal("3 zones", Find<Control>(view, "beActiveCalendarName").Text);
                // Shown writes Color cells by their name, so each row reads as the day id and then
                // its colour.
                Assert.Equal("1 DeepSkyBlue | 2 LightCoral | 3 LimeGreen | 4 RoyalBlue", Shown(view, "gcActiveDayIdTable"));
                Assert.Equal("00:00:00 2 | 07:00:00 1 | 10:00:00 3 | 17:00:00 1 | 21:00:00 3 | 23:00:00 2", Shown(view, "gcActiveDayTariffTable"));
                Assert.Equal("1 1 1 1 1 1 2 2 | 2 4 4 4 4 4 2 2", Shown(view, "gcActiveWeekTable"));
                Assert.Equal($"1 01.01.{Year} 1 | 2 01.04.{Year} 2 | 3 01.10.{Year} 1", Shown(view, "gcActiveSeasonTable"));
                // Index 1 of tcTariffSchedule is the waiting calendar's tab and index 2 the
                // special days tab, as the later Tab calls use them.
                Tab(view, 1);
                Assert.Equal("4 zones", Find<Control>(view, "bePassiveCalendarName").Text);
                Assert.Equal("1 DarkCyan | 2 DarkOrange | 3 Red", Shown(view, "gcPassiveDayIdTable"));
                Assert.Equal("1 1 1 1 1 1 2 2", Shown(view, "gcPassiveWeekTable"));
                Assert.Equal($"1 01.01.{Year + 1} 1", Shown(view, "gcPassiveSeasonTable"));
                Assert.Equal(new DateTime(Year + 1, 1, 1), Find<DateEdit>(view, "deActivationDate").DateTime);
                // Row index 1 is day 2. Selecting it makes the day tariff table list that day's
                // switches.
                Click(view, "gcPassiveDayIdTable", 1, "PassiveDayId");
                Assert.Equal("00:00:00 4 | 08:00:00 3 | 22:00:00 4", Shown(view, "gcPassiveDayTariffTable"));
                Assert.Equal($"01.01.{Year} 3 | 07.01.{Year} 3 | 23.02.{Year} 3 | 08.03.{Year} 3 | 01.05.{Year} 3 | 09.05.{Year} 3 | 12.06.{Year} 3 | 04.11.{Year} 3",
                    Shown(view, "gcSpecialDaysTable"));

                // The year calendar: winter and summer workdays, a weekend and a holiday this year
                // by the calendar in force, next year's workdays by the waiting one.
                DateNavigatorControl calendar = Find<DateNavigatorControl>(view, "dncTariff");
                // A February Wednesday falls in season 1 (from 01.01), week 1, whose workdays use
                // day 1, DeepSkyBlue. In July, season 2 (from 01.04) uses week 2: a Wednesday is
                // day 4, RoyalBlue, and a Saturday is day 2, LightCoral. 12 June is a special day
                // with profile 3, LimeGreen.
                Assert.Equal(Color.DeepSkyBlue.ToArgb(), DayColour(calendar, First(DayOfWeek.Wednesday, Year, 2)));
                Assert.Equal(Color.RoyalBlue.ToArgb(), DayColour(calendar, First(DayOfWeek.Wednesday, Year, 7)));
                Assert.Equal(Color.LightCoral.ToArgb(), DayColour(calendar, First(DayOfWeek.Saturday, Year, 7)));
                Assert.Equal(Color.LimeGreen.ToArgb(), DayColour(calendar, new DateTime(Year, 6, 12)));
                // After this press the calendar must show July of next year, or DayColour fails
                // with "is not shown". There the waiting calendar's week 1 gives a Wednesday day
                // 1, DarkCyan.
                Find<Button>(view, "sbNext").PerformClick();
                Assert.Equal(Color.DarkCyan.ToArgb(), DayColour(calendar, First(DayOfWeek.Wednesday, Year + 1, 7)));
                Assert.Empty(session.Messages);
            }
        }

        [Theory]
        // Pre-V5 three-phase meter: four tariffs. V5 meter: eight.
        [InlineData("0131234567890", "x4.501", 4)]
        [InlineData("0131234567890", ThreePhaseV5, 8)]
        public void WritesTheEditedPassiveCalendar(string serialNumber, string firmware, int tariffs)
        {
            using (ProgramSession session = Start(serialNumber, firmware))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 1);
                // Day 3 goes; a new day takes the free id 3: the highest tariff from midnight, the
                // first one from 06:30 (seconds dropped), a third switch added and deleted again.
                Click(view, "gcPassiveDayIdTable", 2, "PassiveDayId");
                Press(view, "sbDelPassiveDay");
                Press(view, "sbAddPassiveDay");
                Press(view, "sbAddPassiveDayTariff");
                // Pick returns the whole offered list, which must be exactly tariffs 1 to the
                // given count, and it selects the last one. So the switch at row 0 gets the
                // highest tariff.
                Assert.Equal(Enumerable.Range(1, tariffs).Cast<object>(), Pick(view, "gcPassiveDayTariffTable", 0, "PassiveDayTariff", tariffs));
                Press(view, "sbAddPassiveDayTariff");
                Edit(view, "gcPassiveDayTariffTable", 1, "PassiveDayTime", new DateTime(1, 1, 1, 6, 30, 45));
                Pick(view, "gcPassiveDayTariffTable", 1, "PassiveDayTariff", 1);
                // The delete right after this add removes the added row, which leaves the day with
                // the two switches checked after the read.
                Press(view, "sbAddPassiveDayTariff");
                Press(view, "sbDelPassiveDayTariff");
                // A second week of day 3 from July on.
                Press(view, "sbAddPassiveWeek");
                // Row 1 is the week just added. Every weekday gets day 3, which gives "2 3 3 3 3 3
                // 3 3" after the read.
                foreach (string day in new[] { "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su" })
                    Pick(view, "gcPassiveWeekTable", 1, "PassiveWeek" + day, 3);
                Press(view, "sbAddPassiveSeason");
                Edit(view, "gcPassiveSeasonTable", 1, "PassiveSeasonStart", new DateTime(Year + 1, 7, 1));
                // Pick looks the value up with IndexOf, so its type must match the list items.
                // Week ids are offered as strings here, while day and tariff ids are ints.
                Pick(view, "gcPassiveSeasonTable", 1, "PassiveSeasonWeekId", "2");

                // Writes only the waiting calendar. The special days box is cleared.
                Write(session, "cePassiveScheduleChoiceWrite", specialDays: false);
                // Reloads from the meter, so the asserts below see what was written, not what the
                // grids still held.
                session.Read();

                // The new day keeps the colour it was given.
                Assert.Equal("1 DarkCyan | 2 DarkOrange | 3 DeepSkyBlue", Shown(view, "gcPassiveDayIdTable"));
                Click(view, "gcPassiveDayIdTable", 2, "PassiveDayId");
                Assert.Equal($"00:00:00 {tariffs} | 06:30:00 1", Shown(view, "gcPassiveDayTariffTable"));
                Assert.Equal("1 1 1 1 1 1 2 2 | 2 3 3 3 3 3 3 3", Shown(view, "gcPassiveWeekTable"));
                Assert.Equal($"1 01.01.{Year + 1} 1 | 2 01.07.{Year + 1} 2", Shown(view, "gcPassiveSeasonTable"));
                // A plain write leaves the calendar in force untouched.
                Assert.Equal("3 zones", Find<Control>(view, "beActiveCalendarName").Text);
                Assert.Empty(session.Messages);
            }
        }

        [Theory]
        // Write and activate: the edited name is written, then the calendar activated.
        [InlineData("cePassiveScheduleChoiceWriteActivate", "5 zones")]
        // Activate alone: the calendar the meter holds becomes active, the edit is not written.
        [InlineData("cePassiveScheduleChoiceActivate", "4 zones")]
        public void ActivatingMakesThePassiveCalendarActive(string choice, string activeName)
        {
            using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 1);
                // Changes only the name, so the two cases differ just in whether the edit reaches
                // the meter before activation.
                Find<Control>(view, "bePassiveCalendarName").Text = "5 zones";

                Write(session, choice, specialDays: false);
                session.Read();

                Tab(view, 0);
                Assert.Equal(activeName, Find<Control>(view, "beActiveCalendarName").Text);
                // The activated days 1 to 3 show DeepSkyBlue, LightCoral and LimeGreen, the
                // colours the active table gave those ids before. They do not keep DarkCyan,
                // DarkOrange and Red from the waiting tab.
                Assert.Equal("1 DeepSkyBlue | 2 LightCoral | 3 LimeGreen", Shown(view, "gcActiveDayIdTable"));
                Assert.Equal("1 1 1 1 1 1 2 2", Shown(view, "gcActiveWeekTable"));
                // The activated calendar keeps its season start of 1 January next year.
                Assert.Equal($"1 01.01.{Year + 1} 1", Shown(view, "gcActiveSeasonTable"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void WritesTheSpecialDays()
        {
            using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 2);
                // Row 0 is 01.01. Selecting it makes the delete below remove that day, and the
                // read-back no longer lists it.
                Click(view, "gcSpecialDaysTable", 0, "SpecialDayDate");
                Press(view, "sbDelSpecialDay");
                Press(view, "sbAddSpecialDay");
                // The new row is found by its empty second cell, the day profile, rather than by
                // position. Once it is dated 31.12 it sits at row 7, where the Pick below and the
                // final read find it.
                Edit(view, "gcSpecialDaysTable", Rows(view, "gcSpecialDaysTable").FindIndex(x => x[1] is DBNull), "SpecialDayDate", new DateTime(Year, 12, 31));
                // The day profiles of both calendars are offered.
                Assert.Equal(new object[] { 1, 2, 3, 4 }, Pick(view, "gcSpecialDaysTable", 7, "SpecialDayId", 2));

                // A null choice leaves the waiting-calendar box unchecked, so only the special
                // days are written.
                Write(session, null, specialDays: true);
                session.Read();

                Assert.Equal($"07.01.{Year} 3 | 23.02.{Year} 3 | 08.03.{Year} 3 | 01.05.{Year} 3 | 09.05.{Year} 3 | 12.06.{Year} 3 | 04.11.{Year} 3 | 31.12.{Year} 2",
                    Shown(view, "gcSpecialDaysTable"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void ExportedScheduleAndSpecialDaysImportBack()
        {
            // These paths do not exist yet, so the save dialogs do not stop to ask about
            // overwriting.
            string active = TempXml(), passive = TempXml(), specialDays = TempXml();
            try
            {
                using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
                {
                    TariffScheduleView view = session.Open<TariffScheduleView>();
                    // Each AnswerForm set before a press answers the dialog that press opens, with
                    // that path.
                    session.AnswerForm = f => SaveOrOpen(f, active);
                    Press(view, "sbWriteActiveSchedule");
                    Tab(view, 1);
                    session.AnswerForm = f => SaveOrOpen(f, passive);
                    Press(view, "sbWritePassiveSchedule");
                    // The calendar in force loaded as the waiting one, without an activation date.
                    session.AnswerForm = f => SaveOrOpen(f, active);
                    // Loads the exported calendar in force into the waiting tab. That file has no
                    // activation date, so the date box is left empty.
                    Press(view, "sbReadPassiveSchedule");
                    Assert.Equal("3 zones", Find<Control>(view, "bePassiveCalendarName").Text);
                    Assert.Equal("1 DeepSkyBlue | 2 LightCoral | 3 LimeGreen | 4 RoyalBlue", Shown(view, "gcPassiveDayIdTable"));
                    Assert.Equal("1 1 1 1 1 1 2 2 | 2 4 4 4 4 4 2 2", Shown(view, "gcPassiveWeekTable"));
                    Assert.Equal($"1 01.01.{Year} 1 | 2 01.04.{Year} 2 | 3 01.10.{Year} 1", Shown(view, "gcPassiveSeasonTable"));
                    Assert.Equal("", Find<DateEdit>(view, "deActivationDate").Text);
                    // Row 3 is day 4 of the calendar in force. Its switches, unlike those of the
                    // day shown by default, prove that every day profile came through the file.
                    Click(view, "gcPassiveDayIdTable", 3, "PassiveDayId");
                    Assert.Equal("00:00:00 2 | 07:00:00 1 | 11:00:00 3 | 18:00:00 1 | 22:00:00 3 | 23:00:00 2", Shown(view, "gcPassiveDayTariffTable"));
                    // The waiting calendar back as it was saved.
                    session.AnswerForm = f => SaveOrOpen(f, passive);
                    Press(view, "sbReadPassiveSchedule");
                    Assert.Equal("4 zones", Find<Control>(view, "bePassiveCalendarName").Text);
                    Assert.Equal("1 DarkCyan | 2 DarkOrange | 3 Red", Shown(view, "gcPassiveDayIdTable"));
                    Assert.Equal("1 1 1 1 1 1 2 2", Shown(view, "gcPassiveWeekTable"));
                    Assert.Equal($"1 01.01.{Year + 1} 1", Shown(view, "gcPassiveSeasonTable"));
                    Assert.Equal(new DateTime(Year + 1, 1, 1), Find<DateEdit>(view, "deActivationDate").DateTime);

                    Tab(view, 2);
                    string before = Shown(view, "gcSpecialDaysTable");
                    session.AnswerForm = f => SaveOrOpen(f, specialDays);
                    // Saves, deletes the selected row, then reads the file back. Equality with
                    // before shows that the load replaces the table rather than adding to it.
                    Press(view, "sbWriteSpecialDay");
                    Press(view, "sbDelSpecialDay");
                    Press(view, "sbReadSpecialDay");
                    Assert.Equal(before, Shown(view, "gcSpecialDaysTable"));

                    // A file that does not parse changes nothing.
                    File.WriteAllText(specialDays, "<SpecialDays><SpecialDay><Date>31/12</Date></SpecialDay></SpecialDays>");
                    Press(view, "sbReadSpecialDay");
                    Assert.Equal(before, Shown(view, "gcSpecialDaysTable"));
                    // StartsWith is used because the message may carry more text after the
                    // localised part.
                    Assert.StartsWith(Localization.GetLocalizedString("Common_FileOpenError"), session.Messages.Last());
                }
            }
            finally
            {
                // File.Delete does not throw for a path that was never created, so an early
                // failure still reaches all three deletes.
                File.Delete(active);
                File.Delete(passive);
                File.Delete(specialDays);
            }
        }

        [Theory]
        // Single-phase meters: 8 seasons and 8 switches a day. Three-phase: 14 and 14.
        [InlineData("0111234567890", "x4.417", 8)]
        [InlineData("0131234567890", ThreePhaseV5, 14)]
        public void AddingPastTheLimitsIsRefused(string serialNumber, string firmware, int seasonsAndSwitches)
        {
            using (ProgramSession session = Start(serialNumber, firmware))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 1);
                // Day profiles and weeks stop at 8 on both meters. Switches and seasons use the
                // per-meter limit.
                AssertLimit(session, view, "sbAddPassiveDay", "gcPassiveDayIdTable", 8, "TariffScheduleView_ErrorDaysMaxCount");
                AssertLimit(session, view, "sbAddPassiveDayTariff", "gcPassiveDayTariffTable", seasonsAndSwitches, "TariffScheduleView_ErrorTariffsMaxCount");
                AssertLimit(session, view, "sbAddPassiveWeek", "gcPassiveWeekTable", 8, "TariffScheduleView_ErrorWeeksMaxCount");
                AssertLimit(session, view, "sbAddPassiveSeason", "gcPassiveSeasonTable", seasonsAndSwitches, "TariffScheduleView_ErrorSeasonsMaxCount");
                Tab(view, 2);
                // 39 is the most special days the page adds. The size test shows that 40 can
                // arrive through a file.
                AssertLimit(session, view, "sbAddSpecialDay", "gcSpecialDaysTable", 39, "TariffScheduleView_SpecialDaysMaxCount");
            }
        }

        [Fact]
        public void ASpecialDayDateInUseIsRefused()
        {
            using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 2);
                string before = Shown(view, "gcSpecialDaysTable");

                // 09.05 is already row 5. Moving 01.01 onto it must raise one message and leave
                // the table as it was.
                Edit(view, "gcSpecialDaysTable", 0, "SpecialDayDate", new DateTime(Year, 5, 9));

                Assert.Equal(Localization.GetLocalizedString("TariffScheduleView_ErrorDateAlreadyInUse"), session.Messages.Single());
                Assert.Equal(before, Shown(view, "gcSpecialDaysTable"));
            }
        }

        /// <summary>
        /// Each incomplete entry refuses the whole write with its message; the meter keeps what it
        /// had.
        /// </summary>
        [Fact]
        public void IncompleteEntriesRefuseTheWrite()
        {
            using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
            {
                TariffScheduleView view = session.Open<TariffScheduleView>();
                Tab(view, 1);
                // A switch without a tariff.
                Press(view, "sbAddPassiveDayTariff");
                AssertWriteRefused(session, "TariffScheduleView_NoChoiceTariff", false);
                Press(view, "sbDelPassiveDayTariff");
                // Deleting day 2 empties the weekend of week 1.
                Click(view, "gcPassiveDayIdTable", 1, "PassiveDayId");
                Press(view, "sbDelPassiveDay");
                // "-" is how Shown writes an empty cell: the weekend lost its day profile.
                Assert.Equal("1 1 1 1 1 1 - -", Shown(view, "gcPassiveWeekTable"));
                AssertWriteRefused(session, "TariffScheduleView_NoChoiceDayForWeek", false);
                // Deleting week 1 leaves season 1 without a week.
                Press(view, "sbDelPassiveWeek");
                // The season survives the deletion of its week with its week cell empty.
                Assert.Equal($"1 01.01.{Year + 1} -", Shown(view, "gcPassiveSeasonTable"));
                AssertWriteRefused(session, "TariffScheduleView_NoChoiceWeekForSeason", false);
                // A special day without a day profile.
                Tab(view, 2);
                Press(view, "sbAddSpecialDay");
                AssertWriteRefused(session, "TariffScheduleView_NoChoiceDayCategoryForDate", true);

                // After four refused writes the meter still holds days 1 to 3, week 1 and eight
                // special days.
                session.Read();
                Assert.Equal(new object[] { 1, 2, 3 }, Rows(view, "gcPassiveDayIdTable").Select(x => x[0]));
                Assert.Equal("1 1 1 1 1 1 2 2", Shown(view, "gcPassiveWeekTable"));
                Assert.Equal(8, Rows(view, "gcSpecialDaysTable").Count);
            }
        }

        /// <summary>
        /// Tables whose encoding passes 550 bytes are refused: 39 special days (the most the page
        /// adds) fit, 40 (possible through a file) do not; eight full day profiles do not.
        /// </summary>
        [Fact]
        public void TablesTooLargeForOneMessageAreRefused()
        {
            // GetTempFileName creates the file. That causes no trouble here because only open
            // dialogs are answered with it.
            string file = Path.GetTempFileName();
            try
            {
                using (ProgramSession session = Start("0131234567890", ThreePhaseV5))
                {
                    TariffScheduleView view = session.Open<TariffScheduleView>();
                    session.AnswerForm = f => SaveOrOpen(f, file);
                    Tab(view, 2);
                    // 40 consecutive dates from 1 January, each with profile 3, one more than the
                    // page's add limit.
                    File.WriteAllText(file, SpecialDaysXml(40));
                    Press(view, "sbReadSpecialDay");
                    // The page takes the 40 rows from the file, and only the write refuses them.
                    AssertWriteRefused(session, "TariffScheduleView_ExceededSpecialDaysSize", true);
                    File.WriteAllText(file, SpecialDaysXml(39));
                    Press(view, "sbReadSpecialDay");
                    Assert.Equal(39, Rows(view, "gcSpecialDaysTable").Count);
                    Write(session, null, specialDays: true);
                    session.Read();
                    // Any messages are joined into the failure text, to show why fewer than 39
                    // rows came back.
                    Assert.True(39 == Rows(view, "gcSpecialDaysTable").Count, string.Join("//", session.Messages));

                    Tab(view, 1);
                    // Eight days of 14 switches each. The row count is allowed, but the encoded
                    // day table is refused at write time.
                    File.WriteAllText(file, ScheduleXml(8, 14));
                    Press(view, "sbReadPassiveSchedule");
                    Assert.Equal(8, Rows(view, "gcPassiveDayIdTable").Count);
                    AssertWriteRefused(session, "TariffScheduleView_ExceededDayCategorySize", false);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        #region Driving the page

        /// <summary>
        /// Every test in this class connects with the Configurator association.
        /// </summary>
        private static ProgramSession Start(string serialNumber, string firmware) =>
            ProgramSession.Start(AssociationType.Configurator, "--serial-number", serialNumber, "--firmware", firmware);

        /// <summary>
        /// Single fails if a name is missing or appears twice anywhere in the control tree.
        /// </summary>
        private static T Find<T>(Control view, string name) where T : Control =>
            ProgramSession.AllControls(view).OfType<T>().Single(x => x.Name == name);

        private static void Tab(TariffScheduleView view, int index) => Find<TabControl>(view, "tcTariffSchedule").SelectedIndex = index;

        private static void Press(TariffScheduleView view, string button)
        {
            Button b = Find<Button>(view, button);
            // Fails the test rather than clicking a button the user could not reach.
            Assert.True(b.Enabled && b.Visible, button + " cannot be pressed");
            // The press takes the focus first, which closes a cell's editor.
            b.Focus();
            // Lets the focus change run its handlers, so a cell edit is committed before the click
            // acts on it.
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        /// <summary>A click on a cell: focuses its row and opens its in-place editor, if any.</summary>
        private static DataGridView Click(TariffScheduleView view, string grid, int row, string field)
        {
            DataGridView g = Find<DataGridView>(view, grid);
            g.CurrentCell = g.Rows[row].Cells[field];
            // The protected OnCellClick is reached by reflection so that the page's click handling
            // runs. Setting CurrentCell alone only moves the focus. Pick and Edit then look for
            // the editor this opens among the grid's controls.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[field].Index, row) });
            return g;
        }

        /// <summary>Opens a cell's list, picks a value from it and leaves the cell; returns the list.</summary>
        private static List<object> Pick(TariffScheduleView view, string grid, int row, string field, object value)
        {
            DataGridView g = Click(view, grid, row, field);
            // Exactly one list editor must be open in the grid: the one the click just opened.
            ComboBoxEdit box = g.Controls.OfType<ComboBoxEdit>().Single();
            box.DroppedDown = true;
            List<object> items = box.Properties.Items.Cast<object>().ToList();
            // IndexOf returns -1 for a value that is not offered or is of another type. The next
            // assert reports that case.
            box.SelectedIndex = items.IndexOf(value);
            Assert.True(box.SelectedIndex >= 0, value + " is not offered");
            box.DroppedDown = false;
            ((GridView)((DevExpress.XtraGrid.GridControl)g).MainView).PostEditor();
            return items;
        }

        /// <summary>Types a date or time into a cell's editor and leaves the cell.</summary>
        private static void Edit(TariffScheduleView view, string grid, int row, string field, DateTime value)
        {
            DataGridView g = Click(view, grid, row, field);
            ButtonEdit editor = g.Controls.OfType<ButtonEdit>().Single();
            // The value goes into the editor, as typing would put it there. It reaches the row
            // only once the editor is posted.
            editor.EditValue = value;
            ((GridView)((DevExpress.XtraGrid.GridControl)g).MainView).PostEditor();
            Application.DoEvents();
        }

        /// <summary>
        /// DefaultView yields rows in the view's order, which Shown and every row index in these
        /// tests rely on. ItemArray holds every column of the row.
        /// </summary>
        private static List<object[]> Rows(TariffScheduleView view, string grid) =>
            ((DataTable)Find<DataGridView>(view, grid).DataSource).DefaultView.Cast<DataRowView>().Select(x => x.Row.ItemArray).ToList();

        /// <summary>The rows of a grid in its order: cells apart by spaces, rows by " | ".</summary>
        private static string Shown(TariffScheduleView view, string grid) =>
            string.Join(" | ", Rows(view, grid).Select(row => string.Join(" ", row.Select(cell =>
                cell is DBNull ? "-" : cell is Color c ? c.Name : cell is DateTime d ? d.ToString(d.Year == 1 ? "HH:mm:ss" : "dd.MM.yyyy") : cell.ToString()))));

        /// <summary>Writes through the tool bar, answering the choice form with the given choice.</summary>
        private static void Write(ProgramSession session, string passiveChoice, bool specialDays)
        {
            // The answer in force, for example a SaveOrOpen, is kept and put back after the write,
            // so a test's file answers outlive the write.
            Func<Form, bool> other = session.AnswerForm;
            session.AnswerForm = f =>
            {
                // Only the choice form is filled in. Any other form gets false from this answer.
                if (!(f is TariffWriteChoiceForm))
                    return false;
                List<CheckEdit> checks = ProgramSession.AllControls(f).OfType<CheckEdit>().ToList();
                // The waiting calendar is written only when a choice is given, and that choice
                // names the option box to tick.
                checks.Single(x => x.Name == "cePassiveScheduleWrite").Checked = passiveChoice != null;
                if (passiveChoice != null)
                    checks.Single(x => x.Name == passiveChoice).Checked = true;
                checks.Single(x => x.Name == "ceSpecialDaysWrite").Checked = specialDays;
                // Confirms with the button whose DialogResult is OK, whatever its caption.
                ProgramSession.AllControls(f).OfType<Button>().Single(x => x.DialogResult == DialogResult.OK).PerformClick();
                return true;
            };
            session.Write();
            session.AnswerForm = other;
        }

        private static void AssertWriteRefused(ProgramSession session, string message, bool specialDays)
        {
            // A refused write must add exactly one message, and it must start with the expected
            // text.
            int before = session.Messages.Count;
            Write(session, specialDays ? null : "cePassiveScheduleChoiceWrite", specialDays);
            Assert.Equal(before + 1, session.Messages.Count);
            Assert.StartsWith(Localization.GetLocalizedString(message), session.Messages.Last());
        }

        /// <summary>Adds until the grid holds the limit; one more is refused with the message.</summary>
        private static void AssertLimit(ProgramSession session, TariffScheduleView view, string add, string grid, int limit, string message)
        {
            // Adds only the rows that are missing, so the page's existing rows count (3 waiting
            // days, 8 special days).
            while (Rows(view, grid).Count < limit)
                Press(view, add);
            // No message may appear while the grid is still below its limit.
            Assert.Empty(session.Messages);
            Press(view, add);
            Assert.Equal(limit, Rows(view, grid).Count);
            Assert.Equal(Localization.GetLocalizedString(message), session.Messages.Single());
            // Cleared so that the next call's Single sees only its own refusal.
            session.Messages.Clear();
        }

        /// <summary>A path for a file to save: an existing file would be asked about first.</summary>
        private static string TempXml() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        /// <summary>Answers a save or open file dialog with a path.</summary>
        private static bool SaveOrOpen(Form dialog, string path)
        {
            // The dialog's form class is nested in CommonDialog, and that is how a file dialog is
            // told apart from other forms.
            if (dialog.GetType().DeclaringType != typeof(CommonDialog))
                return false;
            // The file name box is the dialog's only ComboBox in DropDown style.
            ProgramSession.AllControls(dialog).OfType<ComboBox>().Single(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // The confirm button is found by its English caption, Save or Open.
            ProgramSession.AllControls(dialog).OfType<Button>().Single(x => x.Text == "Save" || x.Text == "Open").PerformClick();
            return true;
        }

        #endregion

        #region Year calendar

        /// <summary>
        /// Walks forward from the 1st, taking at most six steps. For example, if the 1st is a
        /// Monday, the first Wednesday is the 3rd.
        /// </summary>
        private static DateTime First(DayOfWeek day, int year, int month)
        {
            DateTime date = new DateTime(year, month, 1);
            while (date.DayOfWeek != day)
                date = date.AddDays(1);
            return date;
        }

        /// <summary>The colour the calendar paints a day's cell with, left of its number.</summary>
        private static int DayColour(DateNavigatorControl calendar, DateTime date)
        {
            Point? corner = null;
            // Scans every second pixel, row by row, and keeps the first point whose hit date is
            // the day. That point lies within two pixels of the cell's top-left corner.
            for (int y = 0; y < calendar.Height && corner == null; y += 2)
                for (int x = 0; x < calendar.Width && corner == null; x += 2)
                    if (calendar.GetHitInfo(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)).HitDate == date)
                        corner = new Point(x, y);
            Assert.True(corner != null, date.ToShortDateString() + " is not shown");
            using (Bitmap bitmap = new Bitmap(calendar.Width, calendar.Height))
            {
                calendar.DrawToBitmap(bitmap, new Rectangle(0, 0, calendar.Width, calendar.Height));
                // The point 5 right and 4 down from that corner falls inside the cell, ahead of
                // the day number, where the fill shows.
                return bitmap.GetPixel(corner.Value.X + 5, corner.Value.Y + 4).ToArgb();
            }
        }

        #endregion

        #region Files

        /// <summary>
        /// Consecutive dates from 1 January, all with profile 3. For example, a count of 40 runs
        /// from 01.01 to 09.02.
        /// </summary>
        private static string SpecialDaysXml(int count) =>
            "<SpecialDays>" + string.Concat(Enumerable.Range(0, count).Select(i =>
                $"<SpecialDay><Date>{new DateTime(Year, 1, 1).AddDays(i):dd.MM.yyyy}</Date><DayCategory>3</DayCategory></SpecialDay>")) + "</SpecialDays>";

        /// <summary>
        /// Each day 1 to the given count is coloured Red and has one switch per hour from 00:00,
        /// all to tariff 1. One week uses day 1 throughout, one season starts on 1 January next
        /// year, and activation is set for the same date.
        /// </summary>
        private static string ScheduleXml(int days, int switches) =>
            "<TariffSchedule><ScheduleName>big</ScheduleName><Days>" + string.Concat(Enumerable.Range(1, days).Select(d =>
                $"<Day><DayId>{d}</DayId><DayColor>Red</DayColor><Tariffs>" + string.Concat(Enumerable.Range(0, switches).Select(s =>
                    $"<Tariff><TariffTime>{s:00}:00:00</TariffTime><TariffNumber>1</TariffNumber></Tariff>")) + "</Tariffs></Day>")) +
            "</Days><Weeks><Week><WeekName>1</WeekName><Monday>1</Monday><Tuesday>1</Tuesday><Wednesday>1</Wednesday><Thursday>1</Thursday>" +
            "<Friday>1</Friday><Saturday>1</Saturday><Sunday>1</Sunday></Week></Weeks><Seasons><Season><SeasonName>1</SeasonName>" +
            $"<SeasonStartDate>01.01.{Year + 1}</SeasonStartDate><SeasonWeekId>1</SeasonWeekId></Season></Seasons><ActivationDate>01.01.{Year + 1}</ActivationDate></TariffSchedule>";

        #endregion
    }
}
