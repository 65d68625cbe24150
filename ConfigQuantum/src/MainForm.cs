/*
 * Connects to a meter over TCP or a serial port using saved parameters, builds a page tree from
 * the meter's navigation description once the device first reports Connected, and opens pages
 * (MainView subclasses found by name) in tabs. Device callbacks arrive on other threads; Post
 * queues them onto the UI thread, where reports from any device other than the current _device are
 * dropped. A read or write marks one page as busy and disables it until the device returns to
 * Connected; the page then refreshes and is enabled again, while an error clears the busy page and
 * either reconnects or disconnects. UpdateButtons derives every tool button's state from the
 * device status and the selected page, and runs after each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Helpers;
using ConfigQuantum.Localizations;
using ConfigQuantum.Models;
using ConfigQuantum.Views;
using Connection;
using Connection.Enums;
using Connection.Parameters;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Gurux.Common;
using Gurux.Net;
using Gurux.Serial;

namespace ConfigQuantum
{
    /// <summary>
    /// The main window: tool bar, the page tree of the connected meter, the open pages in tabs and
    /// a status line with the device state and progress.
    /// </summary>
    public class MainForm : Form
    {
        #region Fields

        private readonly ToolStrip _toolBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton _btSettings = new ToolStripButton();
        private readonly ToolStripButton _btConnect = new ToolStripButton();
        private readonly ToolStripButton _btDisconnect = new ToolStripButton();
        private readonly ToolStripButton _btRead = new ToolStripButton();
        private readonly ToolStripButton _btWrite = new ToolStripButton();
        private readonly ToolStripButton _btStop = new ToolStripButton();
        private readonly ToolStripButton _btExport = new ToolStripButton();
        private readonly ToolStripButton _btExit = new ToolStripButton();
        /// <summary>
        /// HideSelection false keeps the selected node highlighted when the tree loses focus.
        /// </summary>
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 280, HideSelection = false };
        private readonly XtraTabControl _tabs = new XtraTabControl { Dock = DockStyle.Fill };
        private readonly ContextMenuStrip _tabMenu = new ContextMenuStrip();
        private readonly ToolStripMenuItem _miCloseCurrentTab = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _miCloseAllTabs = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _miCloseAllTabsBesidesCurrent = new ToolStripMenuItem();
        private readonly StatusStrip _statusBar = new StatusStrip();
        private readonly ToolStripStatusLabel _lbConnection = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _lbState = new ToolStripStatusLabel();
        private readonly ToolStripProgressBar _progress = new ToolStripProgressBar();

        private readonly string _paramsPath;
        private readonly ConnectionParams _params;
        /// <summary>
        /// Null until the first Connect, then replaced by a new device on every Connect.
        /// </summary>
        private ObbezoDlmsDevice _device;
        // The page whose read or write runs; it is refreshed when the device is Connected again.
        private MainView _busyView;
        // Factory mode the tree was built for; null while there is no tree.
        private bool? _treeFactoryMode;

        #endregion

        #region Constructor

        /// <summary>
        /// Uses the default parameter file location from SettingsForm.
        /// </summary>
        public MainForm() : this(SettingsForm.ParamsPath)
        {
        }

        /// <summary>
        /// Parameters are read from paramsPath and written back there after the settings dialog.
        /// </summary>
        public MainForm(string paramsPath)
        {
            _paramsPath = paramsPath;
            _params = SettingsForm.LoadParams(paramsPath);
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            _toolBar.Items.AddRange(new ToolStripItem[] { _btSettings, new ToolStripSeparator(), _btConnect, _btDisconnect, new ToolStripSeparator(),
                _btRead, _btWrite, _btStop, _btExport, new ToolStripSeparator(), _btExit });
            _btSettings.Click += (s, e) => EditSettings();
            _btConnect.Click += (s, e) => Connect();
            // Disconnect is enabled only in a state other than None or Initialized, and without a
            // device the state counts as None, so _device is set here.
            _btDisconnect.Click += (s, e) => _device.Disconnect();
            // CurrentView is null when no tab is open; ReadPage, WritePage and Export return at
            // once on null.
            _btRead.Click += (s, e) => ReadPage(CurrentView);
            _btWrite.Click += (s, e) => WritePage(CurrentView);
            _btStop.Click += (s, e) => Stop();
            _btExport.Click += (s, e) => Export(CurrentView);
            _btExit.Click += (s, e) => Close();

            _tabMenu.Items.AddRange(new ToolStripItem[] { _miCloseCurrentTab, _miCloseAllTabs, _miCloseAllTabsBesidesCurrent });
            _miCloseCurrentTab.Click += (s, e) => CloseTabs(page => page == _tabs.SelectedTabPage);
            _miCloseAllTabs.Click += (s, e) => CloseTabs(page => true);
            _miCloseAllTabsBesidesCurrent.Click += (s, e) => CloseTabs(page => page != _tabs.SelectedTabPage);
            // The menu does not open without tabs or while a read or write runs, so the busy page
            // cannot be closed from it.
            _tabMenu.Opening += (s, e) => e.Cancel = _tabs.TabPages.Count == 0 || IsBusy;
            _tabs.ContextMenuStrip = _tabMenu;
            _tabs.SelectedIndexChanged += (s, e) => UpdateButtons();
            // Group nodes carry a Group tag and are skipped, so only page items open a tab.
            _tree.AfterSelect += (s, e) => { if (e.Node.Tag is Item item && item.View != null) OpenPage(item); };

            // The bar stays hidden until a progress report arrives while the device is busy.
            _progress.Visible = false;
            // Spring lets the connection label take the spare width, pushing the state label and
            // progress bar to the right.
            _lbConnection.Spring = true;
            _lbConnection.TextAlign = ContentAlignment.MiddleLeft;
            _statusBar.Items.AddRange(new ToolStripItem[] { _lbConnection, _lbState, _progress });

            // The Fill control is added first and the edge controls last, because WinForms docks
            // the last-added control first; so the status bar and tool bar take the edges, then
            // the tree and splitter, and the tabs fill the rest.
            Controls.Add(_tabs);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(_tree);
            Controls.Add(_toolBar);
            Controls.Add(_statusBar);

            // A static event; Dispose removes this handler again.
            Localization.OnLanguageChanged += Language_Changed;
            LocalizeForm();
            // With no device the state is None, so only Settings, Connect and Exit are enabled.
            UpdateButtons();
        }

        #endregion

        #region Properties

        public ObbezoDlmsDevice Device => _device;

        public ConnectionParams Params => _params;

        /// <summary>
        /// The page is the first MainView inside the selected tab.
        /// </summary>
        private MainView CurrentView => _tabs.SelectedTabPage?.Controls.OfType<MainView>().FirstOrDefault();

        private bool IsBusy => _device != null && (_device.Status == DeviceState.Reading || _device.Status == DeviceState.Writing);

        #endregion

        #region Connection

        private void EditSettings()
        {
            using (SettingsForm settingsForm = new SettingsForm(_params))
            {
                // Only an OK result saves the parameters and relocalizes, which also refreshes the
                // connection label.
                if (settingsForm.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            SettingsForm.SaveParams(_params, _paramsPath);
            LocalizeForm();
        }

        /// <summary>
        /// A new device is made from the current parameters for every connection, so changed
        /// settings apply; the page tree is built once the meter is identified.
        /// </summary>
        public void Connect()
        {
            // Open pages were set up with the previous device, so they are closed before a new one
            // is made.
            CloseTabs(page => true);
            IGXMedia media = _params.MediaType == MediaType.Net
                ? (IGXMedia)new GXNet(_params.Net.HostName, _params.Net.Port)
                : new GXSerial { PortName = _params.Serial.PortName, BaudRate = _params.Serial.BaudRate, DataBits = _params.Serial.DataBits, Parity = _params.Serial.Parity,
                    StopBits = _params.Serial.StopBits, DtrEnable = _params.Serial.DtrEnable, RtsEnable = _params.Serial.RtsEnable };
            _device = new ObbezoDlmsDevice(media, _params.Dlms);
            // For serial links the serial settings are also handed to the device as Modem.
            if (_params.MediaType == MediaType.Serial)
                _device.Modem = _params.Serial;
            _device.OnStatusChanged += Device_StatusChanged;
            _device.OnException += Device_Exception;
            _device.OnProgress += Device_Progress;
            // With no culture code the device keeps its own default language.
            if (Localization.CultureCode != null)
                _device.SetLocalization(Localization.CultureCode);
            // Starts the connection; its progress comes back through OnStatusChanged.
            _device.InitConnection();
        }

        /// <summary>
        /// The aborted read or write leaves the link associated, so the device goes back to
        /// Connected without refreshing the page.
        /// </summary>
        private void Stop()
        {
            // Clearing the busy page first re-enables it and keeps the following Connected report
            // from refreshing it.
            SetBusy(null);
            _device.StopReadWrite();
            // Reporting Connected hides the progress bar and updates the buttons through
            // Device_StatusChanged.
            _device.UpdateStatus(DeviceState.Connected);
        }

        private void Device_StatusChanged(object sender, DeviceState state)
        {
            Post(() =>
            {
                // A report from a device that Connect has since replaced is dropped.
                if (sender != _device)
                    return;
                // On the first Connected after connecting, _treeFactoryMode is null, which differs
                // from any FactoryMode value, so the tree gets built; after each read or write it
                // is rebuilt only when the mode changed.
                if (state == DeviceState.Connected)
                {
                    _progress.Visible = false;
                    // The busy page is taken and cleared before refreshing, so a repeated
                    // Connected report does not refresh it again.
                    MainView view = _busyView;
                    _busyView = null;
                    if (view != null && !view.IsDisposed)
                    {
                        view.RefreshData();
                        view.Enabled = true;
                    }
                    // A page may take the meter out of factory mode, which changes the tree.
                    if (_treeFactoryMode != _device.FactoryMode)
                        BuildTree();
                }
                else if (state == DeviceState.Initialized)
                {
                    // Initialized means the session has ended: its pages and tree are removed, and
                    // the null mode forces a rebuild on the next Connected.
                    _progress.Visible = false;
                    CloseTabs(page => true);
                    _tree.Nodes.Clear();
                    _treeFactoryMode = null;
                }
                UpdateButtons();
            });
        }

        private void Device_Progress(object sender, string description, int current, int maximum)
        {
            Post(() =>
            {
                // Reports arriving after the read or write ended are dropped so the bar does not
                // reappear.
                if (sender != _device || !IsBusy)
                    return;
                // Maximum is kept at least 1 and Value clamped to it: maximum 0 with current 3
                // gives Maximum 1 and Value 1.
                _progress.Maximum = Math.Max(1, maximum);
                _progress.Value = Math.Min(current, _progress.Maximum);
                _progress.Visible = true;
            });
        }

        /// <summary>
        /// The error is shown; then the device associates again when it asks for it, otherwise the
        /// link is closed.
        /// </summary>
        private void Device_Exception(object sender, string description, bool reconnect)
        {
            Post(() =>
            {
                if (sender != _device)
                    return;
                // Clearing the busy page enables it again without a refresh.
                SetBusy(null);
                _progress.Visible = false;
                // One box per failure: the keep-alive waits until the box is answered (a reconnect starts it again).
                _device.KeepAliveStop();
                XtraMessageBox.Show(description, L(Localization.RES_STR_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The device decides through reconnect whether the link is associated again or
                // closed.
                if (reconnect)
                    _device.ReconnectConnection();
                else
                    _device.Disconnect();
            });
        }

        #endregion

        #region Page tree

        /// <summary>
        /// Loads the tree for the connected meter (NavBar_v5.xml for firmware 5, otherwise
        /// NavBar.xml) and keeps the groups and pages whose settings the meter meets.
        /// </summary>
        private void BuildTree()
        {
            // BeginUpdate holds repainting until EndUpdate, so the tree is not redrawn for each
            // added node.
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            Groups groups = Item.Load(Utils.GetNavBarStream(_device));
            // A missing group list is treated as empty.
            foreach (Group group in groups.Items ?? new Group[0])
            {
                // A hidden group hides all its items.
                if (!IsVisible(group.VisibleSettings, _device))
                    continue;
                TreeNode groupNode = new TreeNode(L(group.Text)) { Tag = group };
                foreach (Item item in (group.Items ?? new Item[0]).Where(x => IsVisible(x.VisibleSettings, _device)))
                    groupNode.Nodes.Add(new TreeNode(L(item.Text)) { Tag = item });
                // Groups whose items are all hidden are left out.
                if (groupNode.Nodes.Count > 0)
                    _tree.Nodes.Add(groupNode);
            }
            _tree.ExpandAll();
            _tree.EndUpdate();
            // Recorded so Device_StatusChanged can tell when the factory mode changes.
            _treeFactoryMode = _device.FactoryMode;
        }

        /// <summary>
        /// A null setting does not matter. Authentication is the lowest level the page needs; the
        /// version range applies to the minor firmware version of the meter's phase type.
        /// </summary>
        public static bool IsVisible(VisibleSettings settings, ObbezoDlmsDevice device)
        {
            if (settings == null)
                return true;
            bool onePhase = device.MeterType == MeterType.SinglePhase;
            int? fromVersion = onePhase ? settings.OnePhaseVersion : settings.ThreePhaseVersion;
            int? toVersion = onePhase ? settings.OnePhaseEndVersion : settings.ThreePhaseEndVersion;
            // Each null setting imposes no limit and all the others must hold; e.g. a three-phase
            // meter with minor version 5 passes ThreePhaseVersion 3 with no end version, but fails
            // with minor version 2.
            return (settings.Authentication == null || device.Authentication >= settings.Authentication)
                && (fromVersion == null || device.MinorFwVersion >= fromVersion)
                && (toVersion == null || device.MinorFwVersion <= toVersion)
                && (settings.NeedRelay == null || settings.NeedRelay == !device.NoRelay)
                && (settings.NeedDisplay == null || settings.NeedDisplay == !device.NoDisplay)
                && (settings.NeedFactoryMode == null || settings.NeedFactoryMode == device.FactoryMode)
                && (settings.MeterType == null || settings.MeterType == device.MeterType);
        }

        #endregion

        #region Pages

        /// <summary>
        /// Shows the page of the item, creating it on first use: Init with the device, Localize,
        /// host in a tab, and read at once when the page asks for it.
        /// </summary>
        public MainView OpenPage(Item item)
        {
            // A tab belongs to an item when its Tag is the same Item object.
            XtraTabPage tabPage = _tabs.TabPages.Cast<XtraTabPage>().FirstOrDefault(x => x.Tag == item);
            if (tabPage != null)
            {
                _tabs.SelectedTabPage = tabPage;
                return (MainView)tabPage.Controls[0];
            }
            // The page type is looked up by its name in MainView's namespace in this assembly.
            Type type = typeof(MainView).Assembly.GetType(typeof(MainView).Namespace + "." + item.View);
            if (type == null || type.IsAbstract || !typeof(MainView).IsAssignableFrom(type))
            {
                XtraMessageBox.Show(string.Format(L("MainForm_ViewNotFoundError"), item.View), L(Localization.RES_STR_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // The true argument allows a non-public parameterless constructor.
            MainView view = (MainView)Activator.CreateInstance(type, true);
            view.Init(_device);
            view.Localize();
            tabPage = new XtraTabPage { Text = L(item.Text), Tag = item, AutoScroll = true };
            tabPage.Controls.Add(view);
            _tabs.TabPages.Add(tabPage);
            _tabs.SelectedTabPage = tabPage;
            // Sized after being added and selected, so the tab page already has its size; later
            // resizes follow through the handler below.
            view.ResizeView(tabPage);
            tabPage.Resize += (s, e) => view.ResizeView(tabPage);
            // Writes a page raises itself go through WriteObjects, so they also mark the page
            // busy.
            view.OnWriteEvent += list => WriteObjects(view, list);
            if (view.IsReadable() && view.ReadValuesOnCreate())
                ReadPage(view);
            UpdateButtons();
            return view;
        }

        private void ReadPage(MainView view)
        {
            // Only Connected allows a read, so no second read or write starts while one runs.
            if (view == null || _device?.Status != DeviceState.Connected)
                return;
            List<GxDlmsObjectRead> objects = view.GetObjectsForRead(out string error);
            if (!string.IsNullOrEmpty(error))
            {
                // A page error means its input is unusable; only a warning is shown and nothing is
                // read.
                XtraMessageBox.Show(error, " ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With nothing to read, the page is not marked busy.
            if (objects == null || objects.Count == 0)
                return;
            // The page is marked busy before the read starts, so the Connected report at its end
            // finds it.
            SetBusy(view);
            _device.ReadObjects(objects);
        }

        /// <summary>
        /// The page is disabled while its read or write runs; enabled again, it redraws what it
        /// draws (its vector diagrams clear when disabled).
        /// </summary>
        private void SetBusy(MainView view)
        {
            // The previously busy page, if still open, is enabled again.
            if (_busyView != null && !_busyView.IsDisposed)
                _busyView.Enabled = true;
            _busyView = view;
            if (view != null)
                view.Enabled = false;
        }

        private void WritePage(MainView view)
        {
            if (view == null)
                return;
            List<GxDlmsObjectWrite> objects = view.GetObjectsForWrite(out string error);
            if (!string.IsNullOrEmpty(error))
                XtraMessageBox.Show(error, " ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                WriteObjects(view, objects);
        }

        /// <summary>
        /// Also runs the immediate actions a page raises through OnWriteEvent, writable or not.
        /// </summary>
        private void WriteObjects(MainView view, List<GxDlmsObjectWrite> objects)
        {
            // Same guard as reading: writes start only in Connected, and an empty list does
            // nothing.
            if (objects == null || objects.Count == 0 || _device?.Status != DeviceState.Connected)
                return;
            SetBusy(view);
            _device.WriteObjects(objects);
        }

        private void Export(MainView view)
        {
            if (view == null)
                return;
            string fileName;
            // The default file name is the tab caption without trailing dots: "Settings..."
            // becomes "Settings.xlsx".
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "xlsx " + L(Localization.RES_STR_FILES) + " (*.xlsx)|*.xlsx", FileName = _tabs.SelectedTabPage.Text.TrimEnd('.') + ".xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            // Any error while saving is shown together with the file name instead of being passed
            // on.
            try
            {
                view.SaveToFile(fileName);
                XtraMessageBox.Show(L(Localization.RES_STR_FILE_SAVE_DONE) + " \"" + fileName + "\"", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(L(Localization.RES_STR_FILE_SAVE_ERROR) + " \"" + fileName + "\"!" + Environment.NewLine + ex.Message,
                    L(Localization.RES_STR_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposing a page also unsubscribes it from language changes.
        /// </summary>
        private void CloseTabs(Func<XtraTabPage, bool> which)
        {
            // ToList takes a copy, since tabs are removed from the collection inside the loop.
            foreach (XtraTabPage tabPage in _tabs.TabPages.Cast<XtraTabPage>().Where(which).ToList())
            {
                // A click on the page's tree entry opens it again only when the entry is not selected.
                if (_tree.SelectedNode?.Tag == tabPage.Tag)
                    _tree.SelectedNode = null;
                _tabs.TabPages.Remove(tabPage);
                tabPage.Dispose();
            }
            UpdateButtons();
        }

        #endregion

        #region Form

        private void UpdateButtons()
        {
            // Without a device the state counts as None.
            DeviceState state = _device?.Status ?? DeviceState.None;
            // Idle means no session, so the settings may change and a connection may start.
            bool idle = state == DeviceState.None || state == DeviceState.Initialized;
            MainView view = CurrentView;
            _btSettings.Enabled = _btConnect.Enabled = idle;
            // Disconnect stays available while connecting, connected or busy, but not while
            // already disconnecting.
            _btDisconnect.Enabled = !idle && state != DeviceState.Disconnecting;
            _btRead.Enabled = state == DeviceState.Connected && view != null && view.IsReadable();
            _btWrite.Enabled = state == DeviceState.Connected && view != null && view.IsWritable();
            _btStop.Enabled = IsBusy;
            // Export is blocked while a read or write runs.
            _btExport.Enabled = !IsBusy && view != null && view.IsCanSaveToFile();
            _lbState.Text = L(state);
        }

        private void LocalizeForm()
        {
            Text = L("MainForm_Text");
            // Each button is paired with a key suffix: "Read" reads the texts "MainForm_Read" and
            // "MainForm_ReadHint".
            foreach (var pair in new[] { (_btSettings, "Settings"), (_btConnect, "Connect"), (_btDisconnect, "Disconnect"), (_btRead, "Read"),
                (_btWrite, "Write"), (_btStop, "Stop"), (_btExport, "Export"), (_btExit, "Exit") })
            {
                pair.Item1.Text = L("MainForm_" + pair.Item2);
                pair.Item1.ToolTipText = L("MainForm_" + pair.Item2 + "Hint");
            }
            _miCloseCurrentTab.Text = L("MainForm_CloseCurrentTab");
            _miCloseAllTabs.Text = L("MainForm_CloseAllTabs");
            _miCloseAllTabsBesidesCurrent.Text = L("MainForm_CloseAllTabsBesidesCurrent");
            // The tree has two levels, so the groups and their items together are every node.
            foreach (TreeNode node in _tree.Nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(x.Nodes.Cast<TreeNode>())))
                node.Text = L(node.Tag is Group group ? group.Text : ((Item)node.Tag).Text);
            foreach (XtraTabPage tabPage in _tabs.TabPages)
                tabPage.Text = L(((Item)tabPage.Tag).Text);
            _lbConnection.Text = SettingsForm.GetConnectionLabel(_params);
            _lbState.Text = L(_device?.Status ?? DeviceState.None);
        }

        private void Language_Changed(string newCultureCode)
        {
            // Before the first Connect there is no device to relocalize.
            _device?.SetLocalization(newCultureCode);
            LocalizeForm();
        }

        /// <summary>
        /// Device reports come from its threads; they reach the window only while it exists.
        /// </summary>
        private void Post(Action action)
        {
            // BeginInvoke queues the action without waiting; before the handle exists or after
            // disposal the report is dropped.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(action);
        }

        /// <summary>
        /// The device stops reporting before it is disconnected, so its threads find no window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The static event would otherwise keep a reference to this form.
            Localization.OnLanguageChanged -= Language_Changed;
            if (disposing && _device != null)
            {
                // The handlers are cleared before Disconnect, so the reports it causes do not
                // reach the disposed form.
                _device.OnStatusChanged = null;
                _device.OnException = null;
                _device.OnProgress = null;
                _device.Disconnect();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Looks up a resource string by its key.
        /// </summary>
        private static string L(string key)
        {
            return Localization.GetLocalizedString(key);
        }

        /// <summary>
        /// Looks up the localized text of an enum value, such as a device state.
        /// </summary>
        private static string L(Enum value)
        {
            return Localization.GetLocalizedString(value);
        }

        #endregion
    }
}
