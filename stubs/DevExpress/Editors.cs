// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors, the value editors. Each keeps
// an EditValue and raises EditValueChanging (cancellable) before and EditValueChanged after every
// real change, whether made by code or by the user; an unchanged value raises nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What a grid needs of an editor it places over a cell.</summary>
    internal interface IEdit
    {
        RepositoryItem Item { get; }
        object EditValue { get; set; }
        /// <summary>Shows a value without raising events and makes it the OldEditValue.</summary>
        void Load(object value);
        /// <summary>Takes pending typed text into EditValue.</summary>
        void Commit();
        void PropertiesChanged();
    }

    internal static class EditHelper
    {
        /// <summary>
        /// Stores a new value in field: raises the Changing events (a handler may cancel or replace
        /// the value), runs apply and raises the Changed events. False when equal or cancelled.
        /// </summary>
        public static bool Change(object editor, RepositoryItem item, ChangingEventHandler changing, EventHandler changed,
                                  ref object field, object value, Func<object, object> normalize, Action apply)
        {
            value = normalize(value);
            if (Equals(field, value)) return false;
            var args = new ChangingEventArgs(field, value);
            changing?.Invoke(editor, args);
            if (!args.Cancel) item.RaiseEditValueChanging(editor, args);
            if (args.Cancel) return false;
            field = normalize(args.NewValue);
            apply?.Invoke();
            changed?.Invoke(editor, EventArgs.Empty);
            item.RaiseEditValueChanged(editor);
            return true;
        }

        public static object Normalize(object value) { return value is DBNull ? null : value; }
    }

    /// <summary>Text box editor; the base of the button, date, time and colour editors.</summary>
    public class TextEdit : TextBox, IEdit
    {
        internal readonly RepositoryItemTextEdit Item;
        private object _editValue;
        private bool _showing;
        private bool _typed;
        private bool _inPlace;

        public TextEdit() : this(null) { }

        internal TextEdit(RepositoryItemTextEdit item)
        {
            Item = item ?? CreateItem();
            Item.Attach(this);
            ShowValue();
        }

        internal virtual RepositoryItemTextEdit CreateItem() { return new RepositoryItemTextEdit(); }

        RepositoryItem IEdit.Item { get { return Item; } }

        public RepositoryItemTextEdit Properties { get { return Item; } }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>The value when the current edit began.</summary>
        public object OldEditValue { get; private set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Item == null || _showing) { base.Text = value; return; }
                bool ok;
                var parsed = ParseText(value ?? "", out ok);
                if (ok) SetEditValue(parsed);
                else Display(value ?? "");
            }
        }

        internal virtual object Normalize(object value) { return EditHelper.Normalize(value); }

        /// <summary>Value of a text, or ok = false when the text is not a valid value.</summary>
        internal virtual object ParseText(string text, out bool ok)
        {
            ok = true;
            if (Item.Mask.MaskType == MaskType.RegEx && text.Length > 0 && !FullMatch(text)) ok = false;
            return text;
        }

        internal virtual string FormatValue(object value) { return Item.GetDisplayText(value); }

        /// <summary>Whether typed text becomes the value at each keystroke (else on Enter or leaving).</summary>
        internal virtual bool CommitsWhileTyping { get { return true; } }

        internal bool SetEditValue(object value)
        {
            if (EditHelper.Change(this, Item, EditValueChanging, EditValueChanged, ref _editValue, value, Normalize,
                                  () => { ShowValue(); OnValueChanged(); }))
                return true;
            ShowValue();
            return false;
        }

        internal virtual void OnValueChanged() { }

        internal void ShowValue() { Display(FormatValue(_editValue)); }

        private void Display(string text)
        {
            _typed = false;
            if (base.Text == text) return;
            _showing = true;
            try { base.Text = text; }
            finally { _showing = false; }
        }

        public void Load(object value)
        {
            _editValue = Normalize(value);
            OldEditValue = _editValue;
            _inPlace = true;
            ShowValue();
        }

        public void Commit()
        {
            if (!_typed) return;
            _typed = false;
            bool ok;
            var value = ParseText(base.Text, out ok);
            if (ok) SetEditValue(value);
            else ShowValue();
        }

        public virtual void PropertiesChanged()
        {
            // A MaxLength of 0 caps the text at 32767 characters here, whereas in DevExpress 0
            // means no limit.
            MaxLength = Item.MaxLength > 0 ? Item.MaxLength : 32767;
            UseSystemPasswordChar = Item.UseSystemPasswordChar;
            var buttonItem = Item as RepositoryItemButtonEdit;
            ReadOnly = Item.ReadOnly || (buttonItem != null && buttonItem.TextEditStyle != TextEditStyles.Standard);
            BackColor = SystemColors.Window;
            ShowValue();
        }

        private bool FullMatch(string text)
        {
            try { return Regex.IsMatch(text, "^(?:" + Item.Mask.EditMask + ")$"); }
            catch (ArgumentException) { return true; }
        }

        /// <summary>A RegEx mask accepts a key only if the text stays a match; a date mask accepts digits and its separators.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !ReadOnly)
            {
                // Only RegEx and date masks filter keys here; numeric and other mask types accept
                // any key and format nothing, unlike DevExpress, which enforces them.
                var mask = Item.Mask;
                var text = base.Text.Substring(0, SelectionStart) + e.KeyChar + base.Text.Substring(SelectionStart + SelectionLength);
                if (mask.MaskType == MaskType.RegEx && mask.EditMask.Length > 0 && !FullMatch(text))
                    e.Handled = true;
                else if ((mask.MaskType == MaskType.DateTime || mask.MaskType == MaskType.DateTimeAdvancingCaret) && mask.EditMask.Length > 0
                         && !char.IsDigit(e.KeyChar) && mask.EditMask.IndexOf(e.KeyChar) < 0)
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_showing)
            {
                _typed = true;
                if (CommitsWhileTyping)
                {
                    bool ok;
                    var value = ParseText(base.Text, out ok);
                    if (ok)
                    {
                        _showing = true;
                        try { SetEditValue(value); }
                        finally { _showing = false; }
                    }
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Commit();
            base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // An in-place editor keeps the cell's value as OldEditValue for its whole edit.
            if (!_inPlace) OldEditValue = _editValue;
            base.OnEnter(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }
    }

    /// <summary>Text editor with buttons at its right edge.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public ButtonEdit() : this(null) { }

        internal ButtonEdit(RepositoryItemButtonEdit item) : base(item) { }

        internal override RepositoryItemTextEdit CreateItem() { return new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)Item; } }

        /// <summary>Raised when an enabled button is clicked, also while the editor is read-only.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        public override void PropertiesChanged()
        {
            base.PropertiesChanged();
            var buttons = Properties.Buttons.ToList();
            var shown = Controls.OfType<GlyphButton>().ToList();
            if (!shown.Select(b => b.Button).SequenceEqual(buttons))
            {
                foreach (var b in shown)
                {
                    Controls.Remove(b);
                    b.Dispose();
                }
                foreach (var editorButton in buttons)
                {
                    var eb = editorButton;
                    var b = new GlyphButton(eb) { Dock = DockStyle.Right, Width = eb.Kind == ButtonPredefines.OK ? 26 : 17 };
                    b.Click += (s, e) => { if (eb.Enabled) OnButtonClick(eb); };
                    eb.Changed += (s, e) => UpdateButton(b);
                    UpdateButton(b);
                    Controls.Add(b);
                }
            }
        }

        private void UpdateButton(GlyphButton b)
        {
            b.Enabled = b.Button.Enabled;
            b.Invalidate();
            _toolTip.SetToolTip(b, b.Button.ToolTip);
        }

        /// <summary>An editor button drawn as a flat button with its glyph.</summary>
        private class GlyphButton : Control
        {
            public GlyphButton(EditorButton button)
            {
                Button = button;
                Cursor = Cursors.Default;
                TabStop = false;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            public EditorButton Button { get; }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                var brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoClip })
                    e.Graphics.DrawString(Button.Glyph, Font, brush, ClientRectangle, format);
            }
        }

        internal virtual void OnButtonClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Date editor: text in the mask's format and a month calendar opened by its first button.</summary>
    public class DateEdit : ButtonEdit
    {
        public DateEdit() : this(null) { }

        internal DateEdit(RepositoryItemDateEdit item) : base(item) { }

        internal override RepositoryItemTextEdit CreateItem() { return new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)Item; } }

        /// <summary>The date; DateTime.MinValue when empty. Text may be blanked without changing it.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override bool CommitsWhileTyping { get { return false; } }

        private ToolStripDropDown _dropDown;

        /// <summary>True while the calendar is open.</summary>
        internal bool PopupOpen { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _dropDown?.Dispose();
            base.Dispose(disposing);
        }

        internal override object ParseText(string text, out bool ok)
        {
            if (text.Trim().Length == 0)
            {
                // A blank text is only a value where nulls are allowed; blanking from code keeps the date.
                ok = Properties.AllowNullInput != Utils.DefaultBoolean.False && Focused;
                return null;
            }
            DateTime date;
            ok = DateTime.TryParseExact(text, Properties.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                 || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
            return date;
        }

        internal override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            if (Properties.ReadOnly || Properties.ShowDropDown == ShowDropDown.Never || Properties.Buttons.Count == 0
                || button != Properties.Buttons[0])
                return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Properties.ShowToday };
            if (EditValue is DateTime && DateTime >= calendar.MinDate && DateTime <= calendar.MaxDate)
                calendar.SetDate(DateTime);
            // The drop-down's own font and size: the calendar does not draw its days in small fonts.
            _dropDown?.Dispose();
            var dropDown = _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            PopupOpen = true;
            calendar.DateSelected += (s, e) =>
            {
                var time = EditValue is DateTime ? DateTime.TimeOfDay : TimeSpan.Zero;
                dropDown.Close();
                SetEditValue(e.Start.Date + time);
            };
            dropDown.Closed += (s, e) => PopupOpen = false;
            dropDown.Show(this, new Point(0, Height));
        }
    }

    /// <summary>Time editor: a DateTime shown and typed in the mask's time format.</summary>
    public class TimeEdit : ButtonEdit
    {
        public TimeEdit() : this(null) { }

        internal TimeEdit(RepositoryItemTimeEdit item) : base(item) { }

        internal override RepositoryItemTextEdit CreateItem() { return new RepositoryItemTimeEdit(); }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)Item; } }

        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override bool CommitsWhileTyping { get { return false; } }

        internal override object ParseText(string text, out bool ok)
        {
            DateTime time;
            ok = DateTime.TryParseExact(text.Trim(), Properties.TimeFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out time)
                 || DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out time);
            return ok ? Time.Date + time.TimeOfDay : (object)null;
        }
    }

    /// <summary>Colour editor: shows the colour, its button opens a colour dialog.</summary>
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit() : this(null) { }

        internal ColorEdit(RepositoryItemColorEdit item) : base(item) { ReadOnly = true; }

        internal override RepositoryItemTextEdit CreateItem() { return new RepositoryItemColorEdit(); }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)Item; } }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        internal override string FormatValue(object value) { return ""; }

        public override void PropertiesChanged()
        {
            base.PropertiesChanged();
            ReadOnly = true;
            BackColor = Color.IsEmpty ? SystemColors.Window : Color;
        }

        internal override void OnValueChanged()
        {
            BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            Properties.RaiseColorChanged(this);
        }

        /// <summary>
        /// Opens the system colour dialog, whereas DevExpress's ColorEdit drops down its own colour
        /// palette.
        /// </summary>
        internal override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            if (Properties.ReadOnly) return;
            using (var dialog = new ColorDialog { Color = Color, AllowFullOpen = Properties.ShowCustomColors, SolidColorOnly = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Properties.Buttons.Count > 0 && Properties.Buttons[0].Enabled) OnButtonClick(Properties.Buttons[0]);
        }
    }

    /// <summary>
    /// Numeric editor. EditValue is a decimal or null (empty); Value reads 0 when empty. The mask
    /// decides the decimals accepted ("D": none, "##0.0": one...). Min/MaxValue limit the spin
    /// buttons and typed input when they differ; code may set any value.
    /// </summary>
    public class SpinEdit : NumericUpDown, IEdit
    {
        internal readonly RepositoryItemSpinEdit Item;
        private object _editValue;
        private bool _showing;
        private bool _typed;
        private readonly TextBox _textBox;

        public SpinEdit() : this(null) { }

        internal SpinEdit(RepositoryItemSpinEdit item)
        {
            _textBox = Controls.OfType<TextBox>().FirstOrDefault();
            if (_textBox != null)
            {
                _textBox.KeyPress += TextBoxKeyPress;
                _textBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); };
                _textBox.TextChanged += (s, e) => { if (!_showing) _typed = true; };
                _textBox.Leave += (s, e) => Commit();
            }
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            Item = item ?? new RepositoryItemSpinEdit();
            Item.Attach(this);
        }

        RepositoryItem IEdit.Item { get { return Item; } }

        public RepositoryItemSpinEdit Properties { get { return Item; } }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value); }
        }

        public new decimal Value
        {
            get { return _editValue == null ? 0m : (decimal)_editValue; }
            set { SetEditValue(value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Item == null || _showing) base.Text = value;
                else SetEditValue(string.IsNullOrWhiteSpace(value) ? null : Parse(value));
            }
        }

        private static object Normalize(object value)
        {
            value = EditHelper.Normalize(value);
            if (value == null || value is string && ((string)value).Trim().Length == 0) return null;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        private object Parse(string text)
        {
            decimal value;
            text = text.Trim();
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                return Math.Round(value, Item.DecimalPlaces);
            return null;
        }

        private decimal Limit(decimal value)
        {
            if (Item.MaxValue > Item.MinValue) value = Math.Max(Item.MinValue, Math.Min(Item.MaxValue, value));
            return value;
        }

        internal bool SetEditValue(object value)
        {
            if (EditHelper.Change(this, Item, EditValueChanging, EditValueChanged, ref _editValue, value, Normalize, ShowValue))
                return true;
            ShowValue();
            return false;
        }

        private string Format(object value)
        {
            if (value == null) return "";
            var d = (decimal)value;
            var mask = Item.Mask.EditMask ?? "";
            if (mask.StartsWith("D", StringComparison.OrdinalIgnoreCase)) return Math.Round(d).ToString("0");
            if (mask.IndexOfAny(new[] { '#', '0' }) >= 0) return d.ToString(mask);
            return Item.IsFloatValue ? d.ToString("0.############") : Math.Round(d).ToString("0");
        }

        private void ShowValue()
        {
            _typed = false;
            if (Item == null) return;
            var text = Format(_editValue);
            if (base.Text == text) return;
            _showing = true;
            try { base.Text = text; }
            finally { _showing = false; }
        }

        public void Load(object value)
        {
            _editValue = Normalize(value);
            ShowValue();
        }

        public void Commit()
        {
            if (!_typed) return;
            _typed = false;
            var text = base.Text;
            if (text.Trim().Length == 0) { SetEditValue(null); return; }
            var value = Parse(text);
            if (value == null) ShowValue();
            else SetEditValue(Limit((decimal)value));
        }

        public void PropertiesChanged()
        {
            ReadOnly = Item.ReadOnly || Item.TextEditStyle != TextEditStyles.Standard;
            BackColor = SystemColors.Window;
            ShowValue();
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || ReadOnly) return;
            var sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool allowed = char.IsDigit(e.KeyChar) || e.KeyChar == '-'
                           || (Item.DecimalPlaces > 0 && (sep.IndexOf(e.KeyChar) >= 0 || e.KeyChar == '.' || e.KeyChar == ','));
            if (allowed && Item.MaxLength > 0 && _textBox.Text.Length - _textBox.SelectionLength >= Item.MaxLength) allowed = false;
            if (!allowed) e.Handled = true;
        }

        private void Spin(decimal step)
        {
            if (Item == null || Item.ReadOnly) return;
            Commit();
            SetEditValue(Limit(Value + step));
        }

        public override void UpButton() { Spin(Item.Increment); }

        public override void DownButton() { Spin(-Item.Increment); }

        protected override void UpdateEditText() { ShowValue(); }

        protected override void ValidateEditText() { Commit(); }

        protected override void OnValidating(CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }
    }

    /// <summary>
    /// Drop-down list. EditValue is the chosen item object; choosing by code or by the user raises
    /// SelectedIndexChanged and SelectedValueChanged. Except with the Standard text style only list
    /// items can be chosen.
    /// </summary>
    public class ComboBoxEdit : ComboBox, IEdit
    {
        internal readonly RepositoryItemComboBox Item;
        private object _editValue;
        private bool _syncing;
        private bool _byCode;

        public ComboBoxEdit() : this(null) { }

        internal ComboBoxEdit(RepositoryItemComboBox item)
        {
            Item = item ?? new RepositoryItemComboBox();
            Item.Attach(this);
        }

        RepositoryItem IEdit.Item { get { return Item; } }

        public RepositoryItemComboBox Properties { get { return Item; } }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                SetEditValue(value);
                Show(_editValue);
            }
        }

        private bool SetEditValue(object value)
        {
            return EditHelper.Change(this, Item, EditValueChanging, EditValueChanged, ref _editValue, value, EditHelper.Normalize, null);
        }

        /// <summary>Selects the item equal to a value, or shows it as text, without raising events.</summary>
        private void Show(object value)
        {
            _syncing = true;
            try
            {
                int index = value == null ? -1 : Item.Items.IndexOf(value);
                if (index < 0 && value != null)
                    index = Item.Items.Cast<object>().ToList().FindIndex(x => Equals(x?.ToString(), value.ToString()));
                base.SelectedIndex = index;
                if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown) base.Text = value?.ToString() ?? "";
            }
            finally { _syncing = false; }
        }

        public void Load(object value)
        {
            _editValue = EditHelper.Normalize(value);
            Show(_editValue);
        }

        public void Commit()
        {
            if (DropDownStyle == ComboBoxStyle.DropDown && SelectedIndex < 0 && !Equals(base.Text, _editValue?.ToString() ?? ""))
                SetEditValue(base.Text);
        }

        public void PropertiesChanged()
        {
            DropDownStyle = Item.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = Math.Max(1, Item.DropDownRows);
            _syncing = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                foreach (var item in Item.Items) Items.Add(item);
                EndUpdate();
            }
            finally { _syncing = false; }
            Show(_editValue);
        }

        /// <summary>Choosing by code works while ReadOnly; ReadOnly stops only the user.</summary>
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { _byCode = true; try { base.SelectedItem = value; } finally { _byCode = false; } }
        }

        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { _byCode = true; try { base.SelectedIndex = value; } finally { _byCode = false; } }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_syncing) return;
            if (Item.ReadOnly && !_byCode || !SetEditValue(SelectedItem))
            {
                Show(_editValue);
                return;
            }
            base.OnSelectedIndexChanged(e);
            base.OnSelectedValueChanged(e);
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            // Raised together with SelectedIndexChanged above.
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Item.ReadOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            var args = new CancelEventArgs();
            Item.RaiseQueryPopUp(this, args);
            base.OnDropDown(e);
            if (args.Cancel || Item.ReadOnly) DroppedDown = false;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }
    }

    /// <summary>Check box. Code setting Checked or EditValue raises EditValueChanging (NewValue a bool) and CheckedChanged; ReadOnly stops only the user.</summary>
    public class CheckEdit : CheckBox, IEdit
    {
        internal readonly RepositoryItemCheckEdit Item;

        public CheckEdit() : this(null) { }

        internal CheckEdit(RepositoryItemCheckEdit item)
        {
            AutoCheck = false;
            Item = item ?? new RepositoryItemCheckEdit();
            Item.Attach(this);
        }

        RepositoryItem IEdit.Item { get { return Item; } }

        public RepositoryItemCheckEdit Properties { get { return Item; } }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public new bool Checked
        {
            get { return base.Checked; }
            set { SetEditValue(value); }
        }

        /// <summary>
        /// EditValue is always a bool here, with no grayed state; DevExpress's CheckEdit returns
        /// the item's ValueChecked or ValueUnchecked objects (true and false by default) and can
        /// hold a grayed value.
        /// </summary>
        public object EditValue
        {
            get { return base.Checked; }
            set { SetEditValue(value != null && !(value is DBNull) && Convert.ToBoolean(value)); }
        }

        private void SetEditValue(bool value)
        {
            object current = base.Checked;
            EditHelper.Change(this, Item, EditValueChanging, EditValueChanged, ref current, value, v => v != null && Convert.ToBoolean(v),
                              () => base.Checked = (bool)current);
        }

        public void Load(object value) { base.Checked = value is bool && (bool)value; }

        public void Commit() { }

        public void PropertiesChanged() { }

        protected override void OnClick(EventArgs e)
        {
            if (!Item.ReadOnly) Checked = !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>Picture box used as a drawing surface.</summary>
    public class PictureEdit : PictureBox
    {
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
    }
}
