using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using ConfigQuantum.Models;
using ConfigQuantum.Views;
using Connection;
using Connection.Enums;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The program as a user drives it: the main window connected to a meter stand-in, pages
    /// opened from its tree, Read and Write through its tool bar. Message boxes shown meanwhile
    /// are answered with Answer (closed when no button gives it) and their texts collected.
    /// </summary>
    public sealed class ProgramSession : IDisposable
    {
        public const string LowPassword = "12345678";
        public const string HighPassword = "1234567812345678";

        private readonly Timer _boxTimer = new Timer { Interval = 100 };

        public MeterProcess Meter { get; }
        public MainForm Form { get; }
        public ObbezoDlmsDevice Device => Form.Device;
        public List<string> Messages { get; } = new List<string>();
        public DialogResult Answer { get; set; } = DialogResult.OK;
        /// <summary>Answers a modal form itself when it returns true (a choice form, a file dialog).</summary>
        public Func<Form, bool> AnswerForm { get; set; }

        private ProgramSession(MeterProcess meter, AssociationType association, string password)
        {
            Meter = meter;
            _boxTimer.Tick += (s, e) => AnswerBoxes();
            _boxTimer.Start();
            string paramsPath = Path.GetTempFileName();
            File.WriteAllText(paramsPath, "<ConnectionParams><Net><HostName>127.0.0.1</HostName><Port>" + meter.Port + "</Port></Net>" +
                "<Dlms><Association>" + association + "</Association></Dlms><MediaType>Net</MediaType></ConnectionParams>");
            Form = new MainForm(paramsPath);
            File.Delete(paramsPath);
            // The password is never saved; the user types it in the settings each session.
            Form.Params.Dlms.Password = password;
            Form.Show();
            Form.Connect();
            Pump(() => Device.Status == DeviceState.Connected && Pages.Any(), "the connected meter's page tree");
        }

        /// <summary>
        /// Starts a meter stand-in with the given options and connects the program to it.
        /// </summary>
        public static ProgramSession Start(AssociationType association, params string[] meterOptions)
        {
            MeterProcess meter = MeterProcess.StartNet(meterOptions);
            try
            {
                return new ProgramSession(meter, association,
                    association == AssociationType.Read ? LowPassword : association == AssociationType.Public ? "" : HighPassword);
            }
            catch
            {
                meter.Dispose();
                throw;
            }
        }

        public IEnumerable<Item> Pages => Form.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
            .SelectMany(x => x.Nodes.Cast<TreeNode>()).Select(x => (Item)x.Tag);

        /// <summary>
        /// Opens the page of the tree that shows T and waits for the read it may start at once.
        /// </summary>
        public T Open<T>() where T : MainView
        {
            Item item = Pages.FirstOrDefault(x => x.View == typeof(T).Name);
            Assert.True(item != null, typeof(T).Name + " is not in the page tree");
            T view = (T)Form.OpenPage(item);
            WaitIdle();
            return view;
        }

        public void Read() => Click("Read");

        public void Write() => Click("Write");

        /// <summary>
        /// Presses a tool bar button (MainForm_&lt;name&gt;) and waits until the device is idle
        /// again and the page has been refreshed.
        /// </summary>
        public void Click(string name)
        {
            ToolStripItem button = Button(name);
            Assert.True(button.Enabled, name + " is disabled");
            button.PerformClick();
            WaitIdle();
        }

        public ToolStripItem Button(string name) => Form.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>())
            .Single(x => x.Text == Localization.GetLocalizedString("MainForm_" + name));

        /// <summary>
        /// Disconnects, then connects the same window with another association and password;
        /// false when the meter refuses them (the error box is answered and collected).
        /// </summary>
        public bool Reconnect(AssociationType association, string password)
        {
            Button("Disconnect").PerformClick();
            Pump(() => Device.Status == DeviceState.Initialized, "the disconnect");
            Form.Params.Dlms.Association = association;
            Form.Params.Dlms.Password = password;
            int messages = Messages.Count;
            Button("Connect").PerformClick();
            Pump(() => Device.Status == DeviceState.Connected && Pages.Any() || Device.Status == DeviceState.Initialized && Messages.Count > messages,
                "the connection");
            return Device.Status == DeviceState.Connected;
        }

        public void WaitIdle()
        {
            Pump(() => Device.Status == DeviceState.Connected, "the device to become idle");
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> condition, string what, int seconds = 30)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "Timed out waiting for " + what + ".");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private void AnswerBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                if (AnswerForm?.Invoke(box) == true)
                    continue;
                Messages.Add(string.Join(" ", AllControls(box).Where(x => !(x is Button)).Select(x => x.Text)).Trim());
                Button button = AllControls(box).OfType<Button>().FirstOrDefault(x => x.DialogResult == Answer);
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            }
        }

        public void Dispose()
        {
            _boxTimer.Dispose();
            Form.Dispose();
            Meter.Dispose();
        }
    }
}
