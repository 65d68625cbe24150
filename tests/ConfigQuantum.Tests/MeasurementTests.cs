/*
 * Drives the program's measurement pages end to end through ProgramSession. Each test starts a
 * session for a serial and firmware pair, opens one page, sets its editors, then calls Write and
 * Read. It checks the values the controls show and the texts gathered in session.Messages. Where a
 * page exports, it also checks the workbook read back with ClosedXML. The helpers find controls by
 * name anywhere in a page's control tree, read the visible grid cells as trimmed formatted text,
 * and parse numbers in invariant culture. Every session sits in a using block, so it is disposed
 * when its test ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using ConfigQuantum.Views;
using Connection.Enums;
using DevExpress.XtraEditors;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The measurement pages as a user works them from the program's start against the meter
    /// stand-in: clock, instant values, energy, quality, network limits, profiles, diagnostics.
    /// </summary>
    public class MeasurementTests
    {
        /// <summary>
        /// Each constant is a serial number and a firmware text separated by one space, which Start
        /// splits apart. The tests expect two vector diagrams, two quality values for phase B and
        /// three-phase layouts only for the serials starting with "0131".
        /// </summary>
        private const string Single417 = "0111234567890 x4.417", Single501 = "0111234567890 x4.501", Poly417 = "0131234567890 x4.417",
            Poly501 = "0131234567890 x4.501", SingleV5 = "0111234567890 x5.101", PolyV5 = "0131234567890 x5.101";

        /// <summary>
        /// Splits the meter text on spaces and passes the two parts as command-line options,
        /// followed by any extra options. For example, Single417 with "--clock-offset", "2400"
        /// gives "--serial-number 0111234567890 --firmware x4.417 --clock-offset 2400". A meter
        /// text without a space fails on parts[1].
        /// </summary>
        private static ProgramSession Start(string meter, AssociationType association = AssociationType.Configurator, params string[] options)
        {
            string[] parts = meter.Split(' ');
            return ProgramSession.Start(association, new[] { "--serial-number", parts[0], "--firmware", parts[1] }.Concat(options).ToArray());
        }

        #region Date and time

        [Theory]
        [InlineData(Single417)]
        [InlineData(PolyV5)]
        public void DateTimeComparesTheClocksAndSetsTheMeterToTheComputer(string meter)
        {
            // The offset reappears as a gap of about 2400 seconds between the meter clock and the
            // local clock on the page, so it is taken as seconds.
            using (ProgramSession session = Start(meter, AssociationType.Configurator, "--clock-offset", "2400"))
            {
                DateTimeView501 view = session.Open<DateTimeView501>();
                // The five-second margin allows for the time that passes between starting the
                // session and reading the clocks.
                Assert.InRange(ClockGap(view), 2395, 2405);
                Assert.EndsWith(L("DateTimeView_SynchronizationNeed"), Find<LabelControl>(view, "lcInfoText").Text);

                // With smooth correction off, one write moves the clock the whole way. The next
                // test shows that with it on, each write moves the clock by at most 900 seconds.
                Find<CheckEdit>(view, "ceUseSmoothCorrection").Checked = false;
                session.Write();
                session.Read();

                // The meter ran past the next profile mark: Configurator is told to reset the profile, the clock is set anyway.
                Assert.Contains(session.Messages, x => x.Contains(L("Common_RecomendToResetProfile")));
                // After the write and a fresh read, the clocks agree within three seconds even
                // though the reset advice was shown.
                Assert.InRange(ClockGap(view), -3, 3);
            }
        }

        [Fact]
        public void DateTimeShiftsTheMeterClockSmoothlyByAtMostFifteenMinutes()
        {
            // The meter starts 1500 s behind. Answering No leaves it at -1500. Answering Yes moves
            // it 900 s forward to -600. The next write covers the remaining 600 s, which is within
            // one 900 s step, and brings the gap to 0.
            using (ProgramSession session = Start(Poly501, AssociationType.Configurator, "--clock-offset", "-1500"))
            {
                DateTimeView501 view = session.Open<DateTimeView501>();
                // The warning is formatted with "+" because the meter is behind and has to be
                // moved forward.
                string warning = string.Format(L("DateTimeView_CorrectionWarning"), "+");

                session.Answer = DialogResult.No;
                session.Write();
                session.Read();
                Assert.Contains(session.Messages, x => x.Contains(warning));
                Assert.InRange(ClockGap(view), -1505, -1495);

                session.Answer = DialogResult.Yes;
                session.Write();
                session.Read();
                Assert.InRange(ClockGap(view), -605, -595);

                session.Write();
                session.Read();
                Assert.InRange(ClockGap(view), -3, 3);
                Assert.Equal(L("DateTimeView_TimeSynchronous"), Find<LabelControl>(view, "lcInfoText").Text);
            }
        }

        [Fact]
        public void DateTimeRefusesReaderToSetTheClockPastAProfileMark()
        {
            // A Read association with the clock 2400 s behind and smooth correction off asks for a
            // jump in one step. The page refuses, and the gap stays near -2400.
            using (ProgramSession session = Start(SingleV5, AssociationType.Read, "--clock-offset", "-2400"))
            {
                DateTimeView501 view = session.Open<DateTimeView501>();
                Find<CheckEdit>(view, "ceUseSmoothCorrection").Checked = false;
                session.Write();
                session.Read();

                Assert.Contains(session.Messages, x => x.Contains(L("DateTimeView_ErrorCorrectionReader")));
                Assert.InRange(ClockGap(view), -2405, -2395);
            }
        }

        /// <summary>Meter time minus local time as the page shows them, in seconds.</summary>
        private static double ClockGap(MainView view) =>
            (Find<TimeGroupControl>(view, "gcMeterTime").DateEdit.DateTime - Find<TimeGroupControl>(view, "gcLocalTime").DateEdit.DateTime).TotalSeconds;

        #endregion

        #region Instant values, energy, quality

        [Theory]
        [InlineData(Single417, typeof(InstantValuesView417), "0.963")]
        [InlineData(Poly501, typeof(InstantValuesView417), "0.962|0.961|0.960|0.963")]
        [InlineData(SingleV5, typeof(InstantValuesViewV2), "0.963")]
        [InlineData(PolyV5, typeof(InstantValuesViewV2), "0.962|0.961|0.960|0.963")]
        public void InstantValuesShowTheMeterValuesAndExportThemWithTheDiagrams(string meter, Type page, string powerFactor)
        {
            using (ProgramSession session = Start(meter))
            {
                MainView view = Open(session, page);
                // Row drops the caption cell and keeps only the visible cells. A one-phase meter
                // gives one power factor, and a "0131" meter gives four values joined by "|".
                Assert.Equal(powerFactor, string.Join("|", Row(view, "Power factor")));
                Assert.Equal("230.120", Row(view, "Voltage")[0]);
                // The instant values page shows both clocks too. Just after start they differ by
                // at most three seconds in either direction.
                Assert.InRange(Math.Abs(ClockGap(view)), 0, 3);
                // The current vectors are drawn in colour over the grey axes, on the phase diagram too on three phases.
                List<CommonVectorPictureEdit> diagrams = ProgramSession.AllControls(view).OfType<CommonVectorPictureEdit>().Where(x => x.Visible).ToList();
                // One diagram is expected for single-phase serials. "0131" serials also show the
                // phase diagram, which makes two.
                Assert.Equal(meter.StartsWith("0131") ? 2 : 1, diagrams.Count);
                // HasRedStroke passes when at least one strongly red pixel is found, which stands
                // for the coloured current vectors.
                Assert.All(diagrams, x => Assert.True(HasRedStroke(x.GetBitmap)));
                // The page scales the diagrams with its font; each is drawn on the whole picture, centred and not clipped.
                Assert.All(diagrams, x => Assert.Equal(ProgramSession.AllControls(x).OfType<PictureEdit>().Single().Size, x.GetBitmap.Size));

                // In the export, the last cell of the power factor row is 0.963 in all four cases.
                // The sheet holds one picture per visible diagram.
                Export(view, sheet =>
                {
                    Assert.Equal("0.963", Cell(sheet, "Power factor").Last());
                    Assert.Equal(meter.StartsWith("0131") ? 2 : 1, sheet.Pictures.Count);
                });
            }
        }

        [Theory]
        [InlineData(Single417, typeof(CurrentValuesView), 4)]
        [InlineData(Single501, typeof(CurrentValuesView), 8)]
        [InlineData(Poly501, typeof(CurrentValuesView), 4)]
        [InlineData(PolyV5, typeof(CurrentValuesView_v5), 8)]
        public void EnergyShowsEachTariffOfTheMeterInTheChosenScaleAndExportsIt(string meter, Type page, int tariffs)
        {
            using (ProgramSession session = Start(meter))
            {
                MainView view = Open(session, page);
                string[] positive = Row(view, "Counter of positive active energy");
                // The row has one cell per tariff plus the total as its last cell. For example,
                // four tariffs give five cells.
                Assert.Equal(tariffs + 1, positive.Length);
                double sum = Number(positive.Last());
                // The meter books 40/30/20/10 % of its energy to tariffs 1-4.
                Assert.InRange(Number(positive[0]) / sum, 0.399, 0.401);
                // Tariffs 1-4 take 40+30+20+10 = 100 %. On eight-tariff meters, tariffs 5-8
                // therefore add nothing, and the tariff cells sum to the total within 0.01 %.
                Assert.InRange(positive.Take(tariffs).Sum(Number) / sum, 0.9999, 1.0001);

                // Scale index 1 shows the total divided by 1000. For example, 12345.678 becomes
                // about 12.346, checked within ±0.01.
                Find<ScaleComboBoxEdit>(view, "cbeScale").SelectedIndex = 1;
                Assert.InRange(Number(Row(view, "Counter of positive active energy").Last()), sum / 1000 - 0.01, sum / 1000 + 0.01);
                // The exported total must match the text on the page in the chosen scale, not the
                // unscaled value.
                Export(view, sheet => Assert.Equal(Row(view, "Counter of positive active energy").Last(), Cell(sheet, "Counter of positive active energy").Last()));
            }
        }

        [Theory]
        [InlineData(Single417, typeof(ElectricityQualityView), "|")]
        [InlineData(Poly501, typeof(ElectricityQualityView), "0.250|0.250")]
        [InlineData(SingleV5, typeof(ElectricityQualityView_v5), "|")]
        [InlineData(PolyV5, typeof(ElectricityQualityView_v5), "0.250|0.250")]
        public void QualityShowsTheDeviationsOfEachPhaseAndExportsThem(string meter, Type page, string phaseB)
        {
            using (ProgramSession session = Start(meter))
            {
                MainView view = Open(session, page);
                Assert.Equal("0.120|3.400", string.Join("|", Row(view, "Maximum deviation of phase A")));
                // On single-phase meters the phase B row still exists, but both of its visible
                // cells are empty. Joining two empty strings gives "|".
                Assert.Equal(phaseB, string.Join("|", Row(view, "Maximum deviation of phase B")));
                Assert.Equal("0.020|0.050", string.Join("|", Row(view, "Deviation of network frequency")));
                Export(view, sheet => Assert.Equal("3.400", Cell(sheet, "Maximum deviation of phase A").Last()));
            }
        }

        #endregion

        #region Network limits

        [Theory]
        [InlineData(Single501, typeof(ControlElectricityParametersView))]
        [InlineData(PolyV5, typeof(ControlElectricityParametersView_v5))]
        public void NetworkLimitsAreWrittenAndReadBackAndTheCounterIsReset(string meter, Type page)
        {
            using (ProgramSession session = Start(meter))
            {
                MainView view = Open(session, page);
                // These editors are changed. gcUnderVoltage is left untouched so the test can
                // check that a limit it never set reads back unchanged as 196.
                Find<ElectrParamGroupControl>(view, "gcOverVoltage").ParameterValue.Value = 250;
                Find<ElectrParamGroupControl>(view, "gcOverVoltage").ParameterTime.Value = 20;
                Find<ElectrDoubleParamGroupControl>(view, "gcOverFrequency").ParameterValue.Value = 50.5m;
                Find<ElectrDoubleParamGroupControl>(view, "gcUnderFrequency").ParameterEnabled = false;
                session.Write();
                session.Read();

                Assert.Equal(250, Find<ElectrParamGroupControl>(view, "gcOverVoltage").ParameterValue.Value);
                Assert.Equal(20, Find<ElectrParamGroupControl>(view, "gcOverVoltage").ParameterTime.Value);
                Assert.Equal(50.5m, Find<ElectrDoubleParamGroupControl>(view, "gcOverFrequency").ParameterValue.Value);
                Assert.False(Find<ElectrDoubleParamGroupControl>(view, "gcUnderFrequency").ParameterEnabled);
                Assert.Equal(196, Find<ElectrParamGroupControl>(view, "gcUnderVoltage").ParameterValue.Value);

                // The voltage event counter reads 3 before the reset.
                ButtonEdit counter = Find<ButtonEditControl>(view, "beCounterVoltage").ButtonEdit;
                Assert.Equal("3", counter.Text);
                session.Answer = DialogResult.Yes;
                // The user presses the editor's reset button.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(counter.Controls[0], new object[] { EventArgs.Empty });
                // WaitIdle lets the reset finish before the messages are checked.
                session.WaitIdle();
                Assert.Contains(session.Messages, x => x.Contains(L("ControlElectricityParametersView_ResetVoltageCounter")));
                // The editor only shows the new counter value after a fresh Read.
                session.Read();
                Assert.Equal("0", counter.Text);
            }
        }

        [Fact]
        public void NetworkLimitsRefuseAWriteWithoutChanges()
        {
            using (ProgramSession session = Start(Poly417))
            {
                session.Open<ControlElectricityParametersView>();
                session.Write();
                // Writing with nothing edited reports the no-changes error, so no Read follows.
                Assert.Contains(session.Messages, x => x.Contains(L("Common_NoChangesError")));
            }
        }

        [Theory]
        [InlineData(Poly501, typeof(ControlElectricityParametersView))]
        [InlineData(PolyV5, typeof(ControlElectricityParametersView_v5))]
        public void NetworkLimitsAndResetsLeaveEveryEditorAndButtonUncovered(string meter, Type page)
        {
            using (ProgramSession session = Start(meter))
            {
                // The labels' long texts (set by the pages) must not lie over the editor or button beside them.
                IEnumerable<Control> controls = ProgramSession.AllControls(Open(session, page)).Concat(ProgramSession.AllControls(session.Open<ResetsView>()))
                    .Where(x => x is TextEdit || x is SpinEdit || x is CheckEdit || x is SimpleButton);
                // Left and Top are relative to the parent, so the control's centre is given in the
                // parent's coordinates. GetChildAtPoint returns the topmost child there. If a
                // label lies above the control at that point, the label is returned and
                // Assert.Same fails.
                Assert.All(controls, x => Assert.Same(x, x.Parent.GetChildAtPoint(new Point(x.Left + x.Width / 2, x.Top + x.Height / 2))));
            }
        }

        #endregion

        #region Profiles and diagnostics

        [Theory]
        [InlineData(Poly417)]
        [InlineData(SingleV5)]
        public void LoadProfileShowsThePeriodAsEnergyOrPowerAndExportsIt(string meter)
        {
            using (ProgramSession session = Start(meter))
            {
                LoadProfileView view = session.Open<LoadProfileView>();
                session.Read();
                DataGridView grid = Grid(view);
                DateTime today = DateTime.Today;
                // The previous day: one row per 30 minutes, each ending at its mark.
                Assert.Equal(today.AddDays(-1).AddMinutes(-30).ToString("dd.MM.yyyy HH:mm:ss") + "-00:00:00", Cells(grid.Rows[0])[0]);
                Assert.Equal(today.AddMinutes(-30).ToString("dd.MM.yyyy HH:mm:ss") + "-00:00:00", Cells(grid.Rows[grid.Rows.Count - 1])[0]);
                // With 30-minute rows, one day gives 48 rows. The range also allows 49, in case
                // both boundary rows are listed.
                Assert.InRange(grid.Rows.Count, 48, 49);
                double energy = Number(Cells(grid.Rows[0])[1]);
                Assert.InRange(energy, 1, 1000);

                Find<EnergyPowerComboBoxEdit>(view, "cbeParameter").SelectedIndex = 1;
                // Switching to power turns the energy of a 30-minute row into a rate per hour.
                // This doubles the value, checked to three decimal places.
                Assert.Equal(energy * 2, Number(Cells(grid.Rows[0])[1]), 3);
                Export(view, sheet => Assert.Contains(sheet.CellsUsed(), x => x.GetString() == Cells(grid.Rows[0])[0]));
            }
        }

        [Fact]
        public void MonthlyProfileShowsEachMonthByTariffAndExportsIt()
        {
            using (ProgramSession session = Start(Single501))
            {
                MonthlyProfileView view = session.Open<MonthlyProfileView>();
                // The interval combo sits inside the group control, so it is found with a
                // recursive Controls.Find rather than by Find.
                Find<IntervalGroupControl>(view, "gcInterval").Controls.Find("cbeSelect", true).OfType<ComboBoxEdit>().Single().SelectedIndex = 10;
                session.Read();
                DataGridView grid = Grid(view);
                // The grid has one row per month from January to the current month. For example,
                // in March it has three rows.
                Assert.Equal(DateTime.Today.Month, grid.Rows.Count);
                Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1).ToString("dd.MM.yyyy HH:mm:ss"), Cells(grid.Rows[0])[0]);
                // Index 2 is the third visible cell of the January row.
                double sum = Number(Cells(grid.Rows[0])[2]);
                Assert.True(sum > 0);

                Find<TariffComboBoxEdit>(view, "cbeTariff").SelectedIndex = 1;
                // Tariff index 1 shows tariff 1, which takes 40 % of the total, the same share as
                // on the energy page.
                Assert.InRange(Number(Cells(grid.Rows[0])[2]) / sum, 0.399, 0.401);
                Export(view, sheet => Assert.Contains(sheet.CellsUsed(), x => x.GetString() == Cells(grid.Rows[0])[2]));
            }
        }

        [Theory]
        [InlineData(Single417)]
        [InlineData(PolyV5)]
        public void DiagnosticsShowTheMeterCounters(string meter)
        {
            using (ProgramSession session = Start(meter, AssociationType.Read))
            {
                DiagnosticsView view = session.Open<DiagnosticsView>();
                string Value(string name) => Find<TextEditControl>(view, name).TextEdit.Text;
                // Each expected text is matched, in order, with the editor of the same position in
                // the name list.
                Assert.Equal(new[] { "7", "2", "1", "0", "4", "24", "3.62" }, new[] { "teConfiguringsCounter", "teOpeningCaseCounter",
                    "teOpeningTerminalCoverCounter", "teMagneticFieldSensorCounter", "teRelayDisconnectCounter", "teTemperature", "teBatteryChargeValue" }.Select(Value));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Expected texts are looked up in the current localization, so the asserts follow the
        /// active language.
        /// </summary>
        private static string L(string key) => Localization.GetLocalizedString(key);

        /// <summary>
        /// The page type is only known at run time, so the generic Open&lt;T&gt; is closed over it
        /// by reflection before it is invoked.
        /// </summary>
        private static MainView Open(ProgramSession session, Type page) =>
            (MainView)typeof(ProgramSession).GetMethod("Open").MakeGenericMethod(page).Invoke(session, null);

        /// <summary>
        /// Searches the whole control tree and takes the first control of that type with the name.
        /// It throws when there is none.
        /// </summary>
        private static T Find<T>(Control view, string name) where T : Control =>
            ProgramSession.AllControls(view).OfType<T>().First(x => x.Name == name);

        /// <summary>
        /// Takes the first grid found in the page's control tree.
        /// </summary>
        private static DataGridView Grid(Control view) => ProgramSession.AllControls(view).OfType<DataGridView>().First();

        /// <summary>
        /// Cells of hidden columns are skipped, so indexes count visible columns only. A null
        /// formatted value becomes an empty string.
        /// </summary>
        private static string[] Cells(DataGridViewRow row) =>
            row.Cells.Cast<DataGridViewCell>().Where(x => x.OwningColumn.Visible).Select(x => Convert.ToString(x.FormattedValue).Trim()).ToArray();

        /// <summary>The visible values of the grid row whose caption starts with the text.</summary>
        private static string[] Row(Control view, string caption) =>
            Cells(Grid(view).Rows.Cast<DataGridViewRow>().Single(x => Cells(x)[0].StartsWith(caption))).Skip(1).ToArray();

        /// <summary>
        /// Walks every pixel through one index, with x = i % width and y = i / width. It stops at
        /// the first pixel with red above 200 and green and blue below 60.
        /// </summary>
        private static bool HasRedStroke(Bitmap bitmap) => Enumerable.Range(0, bitmap.Width * bitmap.Height)
            .Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width)).Any(c => c.R > 200 && c.G < 60 && c.B < 60);

        /// <summary>
        /// Spaces are removed before parsing, so "12 345.678" reads as 12345.678 with a dot as the
        /// decimal sign.
        /// </summary>
        private static double Number(string text) => double.Parse(text.Replace(" ", ""), CultureInfo.InvariantCulture);

        /// <summary>Saves the page as Export does and checks the workbook read back.</summary>
        private static void Export(MainView view, Action<IXLWorksheet> check)
        {
            // SaveToFile is only called if the page reports that it can save.
            Assert.True(view.IsCanSaveToFile());
            // A GUID name in the temp folder keeps parallel runs from writing to the same file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            try
            {
                view.SaveToFile(file);
                using (XLWorkbook workbook = new XLWorkbook(file))
                    check(workbook.Worksheet(1));
            }
            finally
            {
                // The workbook is closed when its using block ends, before this runs. The file is
                // deleted even when the check fails.
                File.Delete(file);
            }
        }

        /// <summary>The trimmed texts after the first cell of the sheet row whose first cell starts with the caption.</summary>
        private static IEnumerable<string> Cell(IXLWorksheet sheet, string caption) =>
            sheet.RowsUsed().Single(x => x.Cell(1).GetString().StartsWith(caption)).CellsUsed().Skip(1).Select(x => x.GetString().Trim());

        #endregion
    }
}
