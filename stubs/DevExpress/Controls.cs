// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors containers, label, button and
// the message box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        /// <summary>Font and colours of the label; Font reads the font in effect.</summary>
        public AppearanceObject Appearance { get; }

        /// <summary>None keeps the designer size; Vertical keeps the width and wraps.</summary>
        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            // Vertical turns AutoSize off, so the label keeps the height it was given, whereas
            // DevExpress's Vertical mode keeps the width and grows the height to fit the wrapped
            // text.
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        /// <summary>
        /// The label lies below the controls added beside it, so a text longer than its place runs
        /// under the editor or button next to it instead of over it (OnPaint cuts it there).
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.ControlAdded += (s, a) => SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (Control sibling in Parent.Controls)
                if (sibling != this && sibling.Visible && sibling.Left > Left && sibling.Bounds.IntersectsWith(Bounds))
                    e.Graphics.SetClip(new Rectangle(0, 0, sibling.Left - Left, Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            if (Appearance.TextOptions.HAlignment == HorzAlignment.Default)
            {
                base.OnPaint(e);
                return;
            }
            var format = new StringFormat { Alignment = Appearance.TextOptions.Alignment(StringAlignment.Near) };
            if (Appearance.TextOptions.WordWrap == WordWrap.NoWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
        }
    }

    /// <summary>Frame with a caption (Text).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        /// <summary>
        /// Only two borders exist here: any BorderStyles value other than NoBorder draws the same
        /// single-line frame and reads back as Default, whereas DevExpress keeps and draws each
        /// style that is set.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        private ImageLocation _imageLocation;
        private ImageCollection _imageList;
        private int _imageIndex = -1;

        public SimpleButton() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
        public DefaultBoolean ShowFocusRectangle { get; set; }

        /// <summary>
        /// TopCenter and BottomCenter give a centred image drawn over the text here, whereas
        /// DevExpress places the image above or below the text.
        /// </summary>
        public ImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
                             : value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                TextImageRelation = value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage
                                    : value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
            }
        }

        /// <summary>Image strip from which ImageIndex takes the button's image.</summary>
        public new ImageCollection ImageList
        {
            get { return _imageList; }
            set { _imageList = value; UpdateImage(); }
        }

        public new int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; UpdateImage(); }
        }

        private void UpdateImage()
        {
            if (_imageList != null && _imageIndex >= 0) Image = _imageList.Images[_imageIndex];
        }

        protected override bool ShowFocusCues { get { return ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; } }
    }

    /// <summary>Modal message box whose button captions come from Localizer.Active.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new MessageForm(text, caption, buttons, icon))
                return form.ShowDialog(Form.ActiveForm);
        }

        private class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Text = caption ?? "";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                AutoScaleMode = AutoScaleMode.Font;

                var iconImage = IconOf(icon);
                int left = 12;
                if (iconImage != null)
                {
                    Controls.Add(new PictureBox { Image = iconImage.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                    left = 56;
                }
                // Long texts wrap at 420 pixels (Mono's Label does not wrap to a MaximumSize).
                var label = new Label { Text = text ?? "", AutoSize = false, Location = new Point(left, 14) };
                var textSize = TextRenderer.MeasureText(label.Text, label.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                label.Size = textSize;
                Controls.Add(label);

                var results = ResultsOf(buttons);
                const int bw = 88, bh = 26, gap = 8;
                int buttonsWidth = results.Length * bw + (results.Length - 1) * gap;
                int width = Math.Max(left + textSize.Width + 16, buttonsWidth + 24);
                int top = Math.Max(14 + textSize.Height, iconImage != null ? 44 : 0) + 16;
                int x = (width - buttonsWidth) / 2;
                foreach (var result in results)
                {
                    var button = new Button { Text = CaptionOf(result), DialogResult = result, Size = new Size(bw, bh), Location = new Point(x, top) };
                    Controls.Add(button);
                    if (AcceptButton == null) AcceptButton = button;
                    if (result == DialogResult.Cancel || result == DialogResult.No || results.Length == 1) CancelButton = button;
                    x += bw + gap;
                }
                ClientSize = new Size(width, top + bh + 12);
            }

            private static Icon IconOf(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                }
                return null;
            }

            private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                }
                return new[] { DialogResult.OK };
            }

            private static string CaptionOf(DialogResult result)
            {
                var localizer = Localizer.Active;
                switch (result)
                {
                    case DialogResult.Cancel: return localizer.GetLocalizedString(StringId.XtraMessageBoxCancelButtonText);
                    case DialogResult.Yes: return localizer.GetLocalizedString(StringId.XtraMessageBoxYesButtonText);
                    case DialogResult.No: return localizer.GetLocalizedString(StringId.XtraMessageBoxNoButtonText);
                    case DialogResult.Abort: return localizer.GetLocalizedString(StringId.XtraMessageBoxAbortButtonText);
                    case DialogResult.Retry: return localizer.GetLocalizedString(StringId.XtraMessageBoxRetryButtonText);
                    case DialogResult.Ignore: return localizer.GetLocalizedString(StringId.XtraMessageBoxIgnoreButtonText);
                }
                return localizer.GetLocalizedString(StringId.XtraMessageBoxOkButtonText);
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>Tab control; pages keep the order they were added in.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override Control.ControlCollection CreateControlsInstance() => new PageCollection(this);

        /// <summary>
        /// Mono's tab control leaves the page that takes a removed selected page's place hidden,
        /// and fails when the removed page holds the focus; so the page that is to be shown is
        /// selected first (none when it was the only one), which also takes the focus off it.
        /// </summary>
        private class PageCollection : ControlCollection
        {
            public PageCollection(TabControl owner) : base(owner) { }

            public override void Remove(Control value)
            {
                TabControl owner = (TabControl)Owner;
                int index = owner.SelectedIndex;
                if (index >= 0 && value == owner.SelectedTab)
                    owner.SelectedIndex = index < Count - 1 ? index + 1 : index - 1;
                base.Remove(value);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockManagerStringId { MenuDock, MenuFloat, MenuAutoHide, MenuClose, MenuMaximize, MenuMinimize }

    /// <summary>Texts of the dock panel menu.</summary>
    public class DockManagerResXLocalizer
    {
        /// <summary>
        /// Returns fixed English texts, whereas DevExpress's ResX localizer reads them from its
        /// resources for the current UI culture.
        /// </summary>
        public virtual string GetLocalizedString(DockManagerStringId id)
        {
            switch (id)
            {
                case DockManagerStringId.MenuDock: return "Dock";
                case DockManagerStringId.MenuFloat: return "Float";
                case DockManagerStringId.MenuAutoHide: return "Auto Hide";
                case DockManagerStringId.MenuClose: return "Close";
                case DockManagerStringId.MenuMaximize: return "Maximize";
                case DockManagerStringId.MenuMinimize: return "Minimize";
            }
            return id.ToString();
        }
    }
}
