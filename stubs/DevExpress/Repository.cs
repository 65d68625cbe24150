// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Repository, the editor
// settings ("Properties") shared by a standalone editor and by the in-place editors of a grid.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. A grid column's item creates the in-place editor and raises its
    /// events with that editor as sender.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private AppearanceObject _appearance = new AppearanceObject();

        /// <summary>Editor that currently shows these settings.</summary>
        internal Control Owner { get; private set; }

        internal void Attach(Control owner)
        {
            Owner = owner;
            if (owner is CheckEdit) _appearance = new AppearanceObject(owner);
            OnChanged();
        }

        internal void Detach(Control owner)
        {
            if (Owner == owner) Owner = null;
        }

        protected void OnChanged() { (Owner as IEdit)?.PropertiesChanged(); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get { return _appearance; } }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e) { EditValueChanging?.Invoke(editor, e); }
        internal void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseValidating(object editor, CancelEventArgs e) { Validating?.Invoke(editor, e); }

        /// <summary>Whether a cell with this editor can be changed by the user.</summary>
        internal virtual bool CanEdit { get { return !ReadOnly; } }

        /// <summary>Creates the in-place editor for a grid cell; null where the cell is edited by the grid itself.</summary>
        internal virtual Control CreateEditor() { return null; }

        /// <summary>Text a grid cell shows for a value.</summary>
        internal virtual string GetDisplayText(object value)
        {
            return value == null || value is DBNull ? "" : value.ToString();
        }

        /// <summary>
        /// BeginInit and EndInit have empty bodies in this stub, so every setter that calls
        /// OnChanged refreshes the owning editor at once, even between the two calls; in DevExpress
        /// these calls mark the item as loading until EndInit, and change handling waits for it.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private bool _useSystemPasswordChar;

        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnChanged(); }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool HideSelection { get; set; } = true;

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; OnChanged(); }
        }

        public bool UseSystemPasswordChar
        {
            get { return _useSystemPasswordChar; }
            set { _useSystemPasswordChar = value; OnChanged(); }
        }

        internal override Control CreateEditor() { return new TextEdit(this); }

        internal override string GetDisplayText(object value)
        {
            if (Mask.UseMaskAsDisplayFormat && value is IFormattable && Mask.EditMask.Length > 0
                && (Mask.MaskType == MaskType.DateTime || Mask.MaskType == MaskType.DateTimeAdvancingCaret))
                return ((IFormattable)value).ToString(Mask.EditMask, null);
            if (DisplayFormat.FormatType != FormatType.None)
                return DisplayFormat.Format(value);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnChanged(); }
        }

        internal override Control CreateEditor() { return new ButtonEdit(this); }

        /// <summary>Without text editing and without buttons nothing can be changed.</summary>
        internal override bool CanEdit { get { return base.CanEdit && (TextEditStyle == TextEditStyles.Standard || Buttons.Count > 0); } }

        /// <summary>A check value has no text in a text editor: such a cell shows empty.</summary>
        internal override string GetDisplayText(object value)
        {
            return value is bool ? "" : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue, _maxValue;
        private decimal _increment = 1m;
        private bool _isFloatValue = true;

        public decimal MinValue { get { return _minValue; } set { _minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; OnChanged(); } }
        public decimal Increment { get { return _increment; } set { _increment = value; OnChanged(); } }
        public bool IsFloatValue { get { return _isFloatValue; } set { _isFloatValue = value; OnChanged(); } }

        internal override Control CreateEditor() { return new SpinEdit(this); }

        /// <summary>Decimal places the mask allows: none for "D" or a non-float value, else the digits after the point.</summary>
        internal int DecimalPlaces
        {
            get
            {
                var mask = Mask.EditMask ?? "";
                int point = mask.IndexOf('.');
                if (point >= 0) return mask.Length - point - 1;
                if (mask.StartsWith("D", StringComparison.OrdinalIgnoreCase) || mask.StartsWith("N0") || !IsFloatValue) return 0;
                return 2;
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;

        /// <summary>Raised before the list opens, with the editor as sender.</summary>
        public event CancelEventHandler QueryPopUp;

        internal void RaiseQueryPopUp(object editor, CancelEventArgs e) { QueryPopUp?.Invoke(editor, e); }

        internal override Control CreateEditor() { return new ComboBoxEdit(this); }

        internal override bool CanEdit { get { return !ReadOnly; } }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private ShowDropDown _showDropDown;

        public ShowDropDown ShowDropDown { get { return _showDropDown; } set { _showDropDown = value; OnChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool ShowToday { get; set; } = true;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        internal override Control CreateEditor() { return new DateEdit(this); }

        /// <summary>Display format: the display format set, else the mask, else the short date.</summary>
        internal string DateFormat
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && DisplayFormat.FormatType != FormatType.None)
                    return DisplayFormat.FormatString;
                if (!string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask;
                return "d";
            }
        }

        internal override string GetDisplayText(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(DateFormat) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() { return new TimeEdit(this); }

        internal string TimeFormat { get { return string.IsNullOrEmpty(Mask.EditMask) ? "T" : Mask.EditMask; } }

        internal override string GetDisplayText(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(TimeFormat) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowCustomColors { get; set; } = true;
        public bool ShowSystemColors { get; set; } = true;

        /// <summary>Raised when the user picks a colour, with the editor as sender.</summary>
        public event EventHandler ColorChanged;

        internal void RaiseColorChanged(object editor) { ColorChanged?.Invoke(editor, EventArgs.Empty); }

        internal override Control CreateEditor() { return new ColorEdit(this); }

        internal override string GetDisplayText(object value) { return ""; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "";

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? "";
                var owner = Owner as CheckEdit;
                if (owner != null) owner.Text = _caption;
            }
        }

        public CheckStyles CheckStyle { get; set; }
        public bool AutoWidth { get; set; }
        public bool AllowFocused { get; set; } = true;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }
}
