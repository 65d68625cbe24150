/*
 * Edits a ConnectionParams object in a dialog and keeps it in an XML file. The static LoadParams
 * and SaveParams read and write that file, and GetConnectionLabel describes the chosen link; the
 * dialog itself never touches the file. The constructor lays out two groups of labelled editors,
 * fills them from the passed object with LoadFields, then wires the change handlers and calls
 * UpdateEnabled once. Pressing OK runs SaveFields, which writes every editor back into the same
 * object the caller passed in, so the caller sees the edits without any return value; closing any
 * other way leaves the object as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Connection.Enums;
using Connection.Parameters;
using ConfigQuantum.Localizations;

namespace ConfigQuantum
{
    /// <summary>
    /// Connection settings dialog. The fields are copied into the ConnectionParams only on OK; the
    /// parameters are kept as XML beside the program, the password only in memory.
    /// </summary>
    public class SettingsForm : Form
    {
        #region Fields

        /// <summary>
        /// The file lives in the program's base directory, so SaveParams needs write access there.
        /// </summary>
        public static readonly string ParamsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectionParams.xml");

        /// <summary>
        /// This is the caller's own object, not a copy; SaveFields overwrites its members in place.
        /// </summary>
        private readonly ConnectionParams _params;
        /// <summary>
        /// Enum combos hold localized EnumValue items; SelectEnum and SelectedEnum translate
        /// between those items and enum values.
        /// </summary>
        private readonly ComboBox cbMediaType = EnumCombo(typeof(MediaType));
        /// <summary>
        /// The port combo keeps the editable default style, so a port not listed by the system can
        /// be typed in; SaveFields reads its Text, not SelectedItem.
        /// </summary>
        private readonly ComboBox cbPortName = new ComboBox();
        /// <summary>
        /// The items are boxed ints, so LoadFields matches the stored rate by Equals and SaveFields
        /// unboxes SelectedItem with an int cast.
        /// </summary>
        private readonly ComboBox cbBaudRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbDataBits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbParity = EnumCombo(typeof(Parity));
        private readonly ComboBox cbStopBits = EnumCombo(typeof(StopBits));
        private readonly CheckBox chDtrEnable = new CheckBox();
        private readonly CheckBox chRtsEnable = new CheckBox();
        private readonly CheckBox chModem = new CheckBox();
        private readonly TextBox tbPhoneNumber = new TextBox();
        /// <summary>
        /// NumericUpDown throws when Value is set outside Minimum..Maximum, which is why LoadFields
        /// passes stored values through Clamp for these editors.
        /// </summary>
        private readonly NumericUpDown nuConnectionTimeOut = Number(1, 600);
        private readonly NumericUpDown nuCommandTimeOut = Number(1, 600);
        private readonly TextBox tbHostName = new TextBox();
        /// <summary>
        /// The range 1..65535 is the span of TCP port numbers.
        /// </summary>
        private readonly NumericUpDown nuPort = Number(1, ushort.MaxValue);
        private readonly ComboBox cbAssociation = EnumCombo(typeof(AssociationType));
        private readonly TextBox tbPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly Button btShowPassword = new Button();
        /// <summary>
        /// The ranges match the ushort casts in SaveFields, so those casts never overflow.
        /// </summary>
        private readonly NumericUpDown nuPhysicalAddress = Number(0, ushort.MaxValue);
        private readonly NumericUpDown nuLogicalAddress = Number(0, ushort.MaxValue);
        /// <summary>
        /// Both byte-sized fields stay within 255 for the byte casts in SaveFields.
        /// </summary>
        private readonly NumericUpDown nuMaxWaitTime = Number(1, byte.MaxValue);
        private readonly NumericUpDown nuDelay = Number(0, ushort.MaxValue);
        private readonly CheckBox chLimitPacketSize = new CheckBox();
        /// <summary>
        /// A stored packet size below 32, e.g. 16, is lifted to 32 by Clamp and is saved as 32 on
        /// OK.
        /// </summary>
        private readonly NumericUpDown nuPacketSize = Number(32, byte.MaxValue);

        #endregion

        #region Constructor

        public SettingsForm(ConnectionParams connectionParams)
        {
            _params = connectionParams;
            Text = L("SettingsForm_Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            // The port list is a snapshot taken when the dialog is created.
            cbPortName.Items.AddRange(SerialPort.GetPortNames());
            cbBaudRate.Items.AddRange(new object[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            cbDataBits.Items.AddRange(new object[] { 7, 8 });

            // A row with a null key gets no label, so the media type combo stands alone in the
            // first row.
            GroupBox common = Group("SettingsForm_CommonParameters", 8, new (string, Control)[] { (null, cbMediaType),
                ("SettingsForm_SerialPortName", cbPortName), ("SettingsForm_SerialBaudRate", cbBaudRate), ("SettingsForm_SerialDataBits", cbDataBits),
                ("SettingsForm_SerialParity", cbParity), ("SettingsForm_SerialStopBits", cbStopBits), ("SettingsForm_DtrEnable", chDtrEnable),
                ("SettingsForm_RtsEnable", chRtsEnable), ("SettingsForm_ModemConnection", chModem), ("SettingsForm_PhoneNumber", tbPhoneNumber),
                ("SettingsForm_ConnectionTimeOut", nuConnectionTimeOut), ("SettingsForm_CommandTimeOut", nuCommandTimeOut),
                ("SettingsForm_NetHostName", tbHostName), ("SettingsForm_NetPort", nuPort) });
            // The second group starts 8 px right of the first: 8 + 360 + 8 = 376, so its Right is
            // 736 and the client width becomes 744.
            GroupBox access = Group("SettingsForm_AccessParameters", common.Right + 8, new (string, Control)[] { ("SettingsForm_Association", cbAssociation),
                ("SettingsForm_Password", tbPassword), (null, btShowPassword), ("SettingsForm_PhysicalAddress", nuPhysicalAddress),
                ("SettingsForm_LogicalAddress", nuLogicalAddress), ("SettingsForm_MaxWaitTime", nuMaxWaitTime), ("SettingsForm_Delay", nuDelay),
                ("SettingsForm_LimitPacketSize", chLimitPacketSize), (null, nuPacketSize) });

            // Both buttons are aligned to the right edge of the access group and sit 8 px below
            // the groups.
            Button btOk = new Button { Text = L(Localization.RES_STR_OK), DialogResult = DialogResult.OK, Location = new Point(access.Right - 170, common.Bottom + 8) };
            Button btCancel = new Button { Text = L(Localization.RES_STR_CANCEL), DialogResult = DialogResult.Cancel, Location = new Point(access.Right - 80, common.Bottom + 8) };
            AcceptButton = btOk;
            CancelButton = btCancel;
            // SaveFields runs from the Click event, before ShowDialog returns with
            // DialogResult.OK.
            btOk.Click += (s, e) => SaveFields();
            Controls.AddRange(new Control[] { common, access, btOk, btCancel });
            ClientSize = new Size(access.Right + 8, btOk.Bottom + 8);

            // The handlers are attached only after LoadFields, so filling the editors does not
            // call UpdateEnabled once per field; the call below sets the initial state once.
            LoadFields();
            cbMediaType.SelectedIndexChanged += (s, e) => UpdateEnabled();
            chModem.CheckedChanged += (s, e) => UpdateEnabled();
            cbAssociation.SelectedIndexChanged += (s, e) => UpdateEnabled();
            chLimitPacketSize.CheckedChanged += (s, e) => UpdateEnabled();
            btShowPassword.Click += (s, e) => { tbPassword.UseSystemPasswordChar = !tbPassword.UseSystemPasswordChar; UpdateEnabled(); };
            UpdateEnabled();
        }

        #endregion

        #region Parameters file

        /// <summary>
        /// Reads the saved parameters; a new install connects over the network to the meter on this
        /// computer (127.0.0.1, port 4059).
        /// </summary>
        public static ConnectionParams LoadParams(string path)
        {
            // Only MediaType is chosen here; everything else keeps what the ConnectionParams
            // constructor gives.
            if (!File.Exists(path))
                return new ConnectionParams { MediaType = MediaType.Net };
            using (Stream stream = File.OpenRead(path))
                return (ConnectionParams)new XmlSerializer(typeof(ConnectionParams)).Deserialize(stream);
        }

        /// <summary>
        /// Writes the parameters; DlmsParams.Password is not serialized, so it stays in memory.
        /// </summary>
        public static void SaveParams(ConnectionParams connectionParams, string path)
        {
            // File.Create truncates an existing file, so the old contents are replaced entirely.
            using (Stream stream = File.Create(path))
                new XmlSerializer(typeof(ConnectionParams)).Serialize(stream, connectionParams);
        }

        /// <summary>
        /// The link in use as shown in the status line, e.g. "Ethernet 127.0.0.1:4059".
        /// </summary>
        public static string GetConnectionLabel(ConnectionParams connectionParams)
        {
            // Any medium other than Net is described as a serial port.
            ICustomLocalize localizator = connectionParams.MediaType == MediaType.Net ? (ICustomLocalize)new NetLocalizator() : new SerialPortLocalizator();
            object media = connectionParams.MediaType == MediaType.Net ? (object)connectionParams.Net : connectionParams.Serial;
            return Localization.GetLocalizedString(connectionParams.MediaType) + " " + localizator.Localize(media);
        }

        #endregion

        #region Methods

        private void LoadFields()
        {
            SelectEnum(cbMediaType, _params.MediaType);
            cbPortName.Text = _params.Serial.PortName;
            cbBaudRate.SelectedItem = _params.Serial.BaudRate;
            cbDataBits.SelectedItem = _params.Serial.DataBits;
            SelectEnum(cbParity, _params.Serial.Parity);
            SelectEnum(cbStopBits, _params.Serial.StopBits);
            chDtrEnable.Checked = _params.Serial.DtrEnable;
            chRtsEnable.Checked = _params.Serial.RtsEnable;
            chModem.Checked = _params.Serial.IsModemConnection;
            tbPhoneNumber.Text = _params.Serial.PhoneNumber;
            nuConnectionTimeOut.Value = Clamp(nuConnectionTimeOut, _params.Serial.ConnectionTimeOut);
            nuCommandTimeOut.Value = Clamp(nuCommandTimeOut, _params.Serial.CommandTimeOut);
            tbHostName.Text = _params.Net.HostName;
            nuPort.Value = Clamp(nuPort, _params.Net.Port);
            SelectEnum(cbAssociation, _params.Dlms.Association);
            tbPassword.Text = _params.Dlms.Password;
            nuPhysicalAddress.Value = _params.Dlms.PhysicalId;
            nuLogicalAddress.Value = _params.Dlms.LogicalId;
            nuMaxWaitTime.Value = Clamp(nuMaxWaitTime, _params.Dlms.MaxWaitTime);
            nuDelay.Value = _params.Dlms.Delay;
            chLimitPacketSize.Checked = _params.Dlms.LimitPacketSize;
            nuPacketSize.Value = Clamp(nuPacketSize, _params.Dlms.PacketSize);
        }

        private void SaveFields()
        {
            // Every field is written, including disabled ones, so the serial settings survive
            // while Net is chosen, and vice versa.
            _params.MediaType = (MediaType)SelectedEnum(cbMediaType);
            _params.Serial.PortName = cbPortName.Text;
            _params.Serial.BaudRate = (int)cbBaudRate.SelectedItem;
            _params.Serial.DataBits = (int)cbDataBits.SelectedItem;
            _params.Serial.Parity = (Parity)SelectedEnum(cbParity);
            _params.Serial.StopBits = (StopBits)SelectedEnum(cbStopBits);
            _params.Serial.DtrEnable = chDtrEnable.Checked;
            _params.Serial.RtsEnable = chRtsEnable.Checked;
            _params.Serial.IsModemConnection = chModem.Checked;
            _params.Serial.PhoneNumber = tbPhoneNumber.Text;
            _params.Serial.ConnectionTimeOut = (int)nuConnectionTimeOut.Value;
            _params.Serial.CommandTimeOut = (int)nuCommandTimeOut.Value;
            // The host name is trimmed, but the port name and phone number are stored as typed.
            _params.Net.HostName = tbHostName.Text.Trim();
            _params.Net.Port = (int)nuPort.Value;
            _params.Dlms.Association = (AssociationType)SelectedEnum(cbAssociation);
            _params.Dlms.Password = tbPassword.Text;
            _params.Dlms.PhysicalId = (ushort)nuPhysicalAddress.Value;
            _params.Dlms.LogicalId = (ushort)nuLogicalAddress.Value;
            _params.Dlms.MaxWaitTime = (byte)nuMaxWaitTime.Value;
            _params.Dlms.Delay = (ushort)nuDelay.Value;
            _params.Dlms.LimitPacketSize = chLimitPacketSize.Checked;
            _params.Dlms.PacketSize = (byte)nuPacketSize.Value;
        }

        /// <summary>
        /// Only the fields of the chosen medium are editable; the password is not used by the
        /// public association.
        /// </summary>
        private void UpdateEnabled()
        {
            bool serial = (MediaType)SelectedEnum(cbMediaType) == MediaType.Serial;
            foreach (Control control in new Control[] { cbPortName, cbBaudRate, cbDataBits, cbParity, cbStopBits, chDtrEnable, chRtsEnable, chModem })
                control.Enabled = serial;
            // The phone number and timeouts are only editable on a serial link with the modem box
            // checked.
            tbPhoneNumber.Enabled = nuConnectionTimeOut.Enabled = nuCommandTimeOut.Enabled = serial && chModem.Checked;
            tbHostName.Enabled = nuPort.Enabled = !serial;
            tbPassword.Enabled = btShowPassword.Enabled = (AssociationType)SelectedEnum(cbAssociation) != AssociationType.Public;
            nuPacketSize.Enabled = chLimitPacketSize.Checked;
            // The text names the next action: while the password is masked, the button offers to
            // show it.
            btShowPassword.Text = L(tbPassword.UseSystemPasswordChar ? "SettingsForm_ShowPassword" : "SettingsForm_HidePassword");
        }

        private static string L(string key)
        {
            return Localization.GetLocalizedString(key);
        }

        private static ComboBox EnumCombo(Type type)
        {
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            Localization.ListLocalizedEnumValues(comboBox.Items, type);
            return comboBox;
        }

        private static void SelectEnum(ComboBox comboBox, Enum value)
        {
            // When no item matches, FirstOrDefault gives null and the combo is left without a
            // selection.
            comboBox.SelectedItem = comboBox.Items.Cast<EnumValue>().FirstOrDefault(x => x.Value.Equals(value));
        }

        private static Enum SelectedEnum(ComboBox comboBox)
        {
            // With nothing selected, the first listed value is reported instead, so callers get a
            // value rather than null.
            return ((EnumValue)comboBox.SelectedItem ?? (EnumValue)comboBox.Items[0]).Value;
        }

        private static NumericUpDown Number(int min, int max)
        {
            return new NumericUpDown { Minimum = min, Maximum = max };
        }

        private static decimal Clamp(NumericUpDown number, int value)
        {
            // Example: Clamp(nuPacketSize, 300) gives Min(255, 300) = 255, then Max(32, 255) =
            // 255.
            return Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        /// <summary>
        /// A group of labelled rows, one editor under the other.
        /// </summary>
        private static GroupBox Group(string key, int left, (string key, Control editor)[] rows)
        {
            GroupBox groupBox = new GroupBox { Text = L(key), Location = new Point(left, 8) };
            // Rows start 22 px down, below the group caption.
            int top = 22;
            foreach (var row in rows)
            {
                if (row.key != null)
                    groupBox.Controls.Add(new Label { Text = L(row.key), AutoSize = true, Location = new Point(10, top + 4) });
                row.editor.Location = new Point(180, top);
                // Checkboxes keep their own width; every other editor is stretched to 170 px,
                // ending at x = 350 inside the 360 px group.
                if (!(row.editor is CheckBox))
                    row.editor.Width = 170;
                groupBox.Controls.Add(row.editor);
                // Rows are 28 px apart, so 14 rows end at 22 + 14 × 28 = 414, and the 8 px margin
                // below gives the fixed height of 422.
                top += 28;
            }
            // Both groups are as tall as the longer one (14 rows).
            groupBox.Size = new Size(360, 22 + 14 * 28 + 8);
            return groupBox;
        }

        #endregion
    }
}
