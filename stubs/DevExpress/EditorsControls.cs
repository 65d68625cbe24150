// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Controls (editor buttons,
// event args, enums, the localizer that supplies message-box button captions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only four button kinds exist in this stub, while DevExpress offers many more predefined
    /// kinds, such as arrows, close, plus and minus buttons.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Delete, OK }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat }

    public enum CheckStyles { Standard, Radio, UserDefined }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public class EditorButton
    {
        private bool _enabled = true;
        private string _toolTip = "";

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler Changed;

        internal string Glyph
        {
            get
            {
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "\u25BE";
                    case ButtonPredefines.Delete: return "\u00D7";
                    case ButtonPredefines.OK: return "OK";
                }
                return "...";
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        private readonly List<EditorButton> _list = new List<EditorButton>();

        internal event EventHandler CollectionChanged;

        public int Count { get { return _list.Count; } }
        public EditorButton this[int index] { get { return _list[index]; } }

        public void Add(EditorButton button) { AddRange(new[] { button }); }

        public void AddRange(EditorButton[] buttons)
        {
            _list.AddRange(buttons);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            _list.Clear();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<EditorButton> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> _list = new List<object>();

        internal event EventHandler CollectionChanged;

        public int Count { get { return _list.Count; } }
        public object this[int index] { get { return _list[index]; } }
        public int IndexOf(object item) { return _list.IndexOf(item); }

        public int Add(object item)
        {
            _list.Add(item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return _list.Count - 1;
        }

        public void AddRange(ICollection items)
        {
            foreach (var item in items) _list.Add(item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            _list.Clear();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised before an editor's value changes; Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    /// <summary>
    /// This stub lists only eight identifiers, the message-box button captions and Cancel, whereas
    /// the DevExpress enumeration holds a far larger set of strings for all its editors.
    /// </summary>
    public enum StringId
    {
        XtraMessageBoxOkButtonText,
        XtraMessageBoxCancelButtonText,
        XtraMessageBoxYesButtonText,
        XtraMessageBoxNoButtonText,
        XtraMessageBoxAbortButtonText,
        XtraMessageBoxRetryButtonText,
        XtraMessageBoxIgnoreButtonText,
        Cancel,
    }

    /// <summary>
    /// Texts of the editors and the message box. Active is the localizer in force; a program
    /// replaces it with its own subclass.
    /// </summary>
    public class Localizer
    {
        private static Localizer _active = new Localizer();

        public static Localizer Active
        {
            get { return _active; }
            set { _active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.XtraMessageBoxOkButtonText: return "&OK";
                case StringId.XtraMessageBoxCancelButtonText: return "&Cancel";
                case StringId.XtraMessageBoxYesButtonText: return "&Yes";
                case StringId.XtraMessageBoxNoButtonText: return "&No";
                case StringId.XtraMessageBoxAbortButtonText: return "&Abort";
                case StringId.XtraMessageBoxRetryButtonText: return "&Retry";
                case StringId.XtraMessageBoxIgnoreButtonText: return "&Ignore";
                case StringId.Cancel: return "Cancel";
            }
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx }

    public class MaskProperties
    {
        private string _editMask = "";
        private MaskType _maskType = MaskType.None;

        internal event System.EventHandler Changed;

        public string EditMask
        {
            get { return _editMask; }
            set { _editMask = value ?? ""; Changed?.Invoke(this, System.EventArgs.Empty); }
        }

        public MaskType MaskType
        {
            get { return _maskType; }
            set { _maskType = value; Changed?.Invoke(this, System.EventArgs.Empty); }
        }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
