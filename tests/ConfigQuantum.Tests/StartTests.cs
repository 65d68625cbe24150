using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Models;
using Connection;
using Connection.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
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

        [Fact]
        public void ClosingPagesKeepsTheWindowAndTheirTreeEntriesOpenThemAgain()
        {
            using (ProgramSession session = ProgramSession.Start(AssociationType.Read, "--serial-number", "0112345678901", "--firmware", "x4.501"))
            {
                XtraTabControl tabs = session.Form.Controls.OfType<XtraTabControl>().Single();
                TreeView tree = session.Form.Controls.OfType<TreeView>().Single();
                TreeNode[] nodes = tree.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()).Take(3).ToArray();
                foreach (TreeNode node in nodes)
                {
                    tree.SelectedNode = node;
                    session.WaitIdle();
                }
                // Closing a tab that is not the last shows the page that takes its place.
                tabs.SelectedIndex = 1;
                session.WaitIdle();
                tabs.ContextMenuStrip.Items[0].PerformClick();
                session.WaitIdle();
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.True(tabs.SelectedTab.Controls[0].Visible && tabs.SelectedTab.Visible);

                // The right-most tab closed, its tree entry opens the page again.
                tree.SelectedNode = nodes[2];
                session.WaitIdle();
                tabs.ContextMenuStrip.Items[0].PerformClick();
                session.WaitIdle();
                tree.SelectedNode = nodes[2];
                session.WaitIdle();
                Assert.Equal(nodes[2].Tag, tabs.SelectedTab.Tag);

                // Disconnect with a control of the open page focused.
                tabs.SelectedIndex = 0;
                Assert.True(ProgramSession.AllControls(tabs.SelectedTab).OfType<CheckEdit>().First().Focus());
                session.Button("Disconnect").PerformClick();
                ProgramSession.Pump(() => session.Device.Status == DeviceState.Initialized && tabs.TabPages.Count == 0, "the disconnect");
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.False(session.Form.IsDisposed);
                Assert.Empty(session.Messages);
            }
        }
        [Fact]
        public void AFailingKeepAliveReportsOnceWhileItsErrorIsShown()
        {
            using (ProgramSession session = ProgramSession.Start(AssociationType.Read, "--serial-number", "0112345678901", "--firmware", "x4.501"))
            {
                // A keep-alive every half second that gives up after a second.
                session.Device.InactivityTimeout = 1;
                session.Device.WaitTime = 1;
                session.Device.InitializeConnection();
                int reports = 0;
                session.Device.OnException += (sender, description, reconnect) => reports++;
                // The error box stays open for four seconds (several keep-alive periods).
                DateTime? shown = null;
                session.AnswerForm = box => (shown = shown ?? DateTime.Now) > DateTime.Now.AddSeconds(-4);
                session.Meter.Pause();

                ProgramSession.Pump(() => shown != null && session.Device.Status == DeviceState.Initialized, "the disconnect after the error");
                Assert.Equal(1, reports);
            }
        }
    }
}
