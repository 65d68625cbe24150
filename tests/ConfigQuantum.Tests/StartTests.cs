using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum;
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
        private const string LowPassword = "12345678";
        private const string HighPassword = "1234567812345678";

        [Theory]
        // Pre-V5 single-phase meter (model code 12), minor firmware 417, Read association: the
        // pre-V5 pages of that firmware, none that needs Configurator or a newer firmware.
        [InlineData("0112345678901", "x4.417", AssociationType.Read, LowPassword,
            "DateTimeView501,InstantValuesView417,ElectricityQualityView,ControlElectricityParametersView,CurrentValuesView,LoadProfileView,MonthlyProfileView,EventsVoltageView",
            "LoadRelayView501,ResetsView,SecurityView,ServiceFunctionsView,InstantValuesViewV2,CurrentValuesView_v5")]
        // V5 three-phase meter (model code 31), Configurator association: the _v5 pages and the
        // Configurator pages, no pre-V5 page and no factory-mode page outside factory mode.
        [InlineData("0131234567890", "x5.101", AssociationType.Configurator, HighPassword,
            "InstantValuesViewV2,CurrentValuesView_v5,EventsVoltageView_v5,LoadRelayView_v5,DeviceIndicatorsView_v5,PushSetupView_v5,ResetsView,SecurityView,TariffScheduleView",
            "InstantValuesView417,CurrentValuesView,LoadRelayView501,PushSetupView,ServiceFunctionsView")]
        public void PageTreeFollowsTheConnectedMeter(string serialNumber, string firmware, AssociationType association, string password,
            string shown, string hidden)
        {
            using (MeterProcess meter = MeterProcess.StartNet("--serial-number", serialNumber, "--firmware", firmware))
            using (MainForm form = ConnectedForm(meter.Port, association, password))
            {
                List<string> pages = Pages(form).Select(x => x.View).ToList();
                Assert.Empty(shown.Split(',').Except(pages));
                Assert.Empty(hidden.Split(',').Intersect(pages));
                // Every page of the tree names a screen class of the program.
                Assert.All(pages, view => Assert.NotNull(typeof(MainForm).Assembly.GetType("ConfigQuantum.Views." + view)));
            }
        }

        [Fact]
        public void OpeningAPageReadsTheMeterAndShowsItsValue()
        {
            using (MeterProcess meter = MeterProcess.StartNet("--serial-number", "0112345678901", "--firmware", "x4.501"))
            using (MainForm form = ConnectedForm(meter.Port, AssociationType.Read, LowPassword))
            {
                Item item = Pages(form).Single(x => x.View == "DeviceParametersView");
                Control view = form.OpenPage(item);

                Pump(() => form.Device.Status == DeviceState.Connected && AllControls(view).Any(x => x.Text == "0112345678901"),
                    "the serial number read from the meter");
            }
        }

        private static MainForm ConnectedForm(int port, AssociationType association, string password)
        {
            string paramsPath = Path.GetTempFileName();
            File.WriteAllText(paramsPath, "<ConnectionParams><Net><HostName>127.0.0.1</HostName><Port>" + port + "</Port></Net>" +
                "<Dlms><Association>" + association + "</Association></Dlms><MediaType>Net</MediaType></ConnectionParams>");
            MainForm form = new MainForm(paramsPath);
            File.Delete(paramsPath);
            // The password is never saved; the user types it in the settings each session.
            form.Params.Dlms.Password = password;
            form.Show();
            form.Connect();
            Pump(() => form.Device.Status == DeviceState.Connected && Pages(form).Any(), "the connected meter's page tree");
            return form;
        }

        private static IEnumerable<Item> Pages(MainForm form)
        {
            TreeView tree = form.Controls.OfType<TreeView>().Single();
            return tree.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()).Select(x => (Item)x.Tag);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds; a message box the program
        /// shows meanwhile is closed and fails the test with its text.
        /// </summary>
        private static void Pump(Func<bool> condition, string what)
        {
            string message = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    {
                        message = string.Join(" ", AllControls(box).Select(x => x.Text));
                        box.Close();
                    }
                };
                timer.Start();
                DateTime deadline = DateTime.Now.AddSeconds(30);
                while (!condition())
                {
                    Assert.Null(message);
                    Assert.True(DateTime.Now < deadline, "Timed out waiting for " + what + ".");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
        }
    }
}
