using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Models;
using Connection;
using Connection.Enums;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The program's start as a user runs it: the main window connects to the meter stand-in with
    /// the saved settings, builds the page tree for the meter that answers, and opens pages.
    /// </summary>
    public class StartTests
    {
        [Theory]
        // Pre-V5 single-phase meter (model code 12), minor firmware 417, Read association: the
        // pre-V5 pages of that firmware, none that needs Configurator or a newer firmware.
        [InlineData("0112345678901", "x4.417", AssociationType.Read,
            "DateTimeView501,InstantValuesView417,ElectricityQualityView,ControlElectricityParametersView,CurrentValuesView,LoadProfileView,MonthlyProfileView,EventsVoltageView",
            "LoadRelayView501,ResetsView,SecurityView,ServiceFunctionsView,InstantValuesViewV2,CurrentValuesView_v5")]
        // V5 three-phase meter (model code 31), Configurator association: the _v5 pages and the
        // Configurator pages, no pre-V5 page and no factory-mode page outside factory mode.
        [InlineData("0131234567890", "x5.101", AssociationType.Configurator,
            "InstantValuesViewV2,CurrentValuesView_v5,EventsVoltageView_v5,LoadRelayView_v5,DeviceIndicatorsView_v5,PushSetupView_v5,ResetsView,SecurityView,TariffScheduleView",
            "InstantValuesView417,CurrentValuesView,LoadRelayView501,PushSetupView,ServiceFunctionsView")]
        public void PageTreeFollowsTheConnectedMeter(string serialNumber, string firmware, AssociationType association,
            string shown, string hidden)
        {
            using (ProgramSession session = ProgramSession.Start(association, "--serial-number", serialNumber, "--firmware", firmware))
            {
                List<string> pages = session.Pages.Select(x => x.View).ToList();
                Assert.Empty(shown.Split(',').Except(pages));
                Assert.Empty(hidden.Split(',').Intersect(pages));
                // Every page of the tree names a screen class of the program.
                Assert.All(pages, view => Assert.NotNull(typeof(MainForm).Assembly.GetType("ConfigQuantum.Views." + view)));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void OpeningAPageReadsTheMeterAndShowsItsValue()
        {
            using (ProgramSession session = ProgramSession.Start(AssociationType.Read, "--serial-number", "0112345678901", "--firmware", "x4.501"))
            {
                Item item = session.Pages.Single(x => x.View == "DeviceParametersView");
                Control view = session.Form.OpenPage(item);

                ProgramSession.Pump(() => session.Device.Status == DeviceState.Connected
                    && ProgramSession.AllControls(view).Any(x => x.Text == "0112345678901"), "the serial number read from the meter");
                Assert.Empty(session.Messages);
            }
        }
    }
}
