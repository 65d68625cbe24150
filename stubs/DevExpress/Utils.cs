// Stand-in for the DevExpress WinForms suite: DevExpress.Utils (appearance, formats, images, tooltips).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum ToolTipType { Default, Standard, SuperTip }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        internal StringAlignment Alignment(StringAlignment fallback)
        {
            switch (HAlignment)
            {
                case HorzAlignment.Near: return StringAlignment.Near;
                case HorzAlignment.Center: return StringAlignment.Center;
                case HorzAlignment.Far: return StringAlignment.Far;
            }
            return fallback;
        }
    }

    /// <summary>
    /// Colours, font and text options of an element. When bound to a control, Font and BackColor
    /// are the control's own, so reading Font always gives the font in effect.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control _owner;
        private Font _font;
        private Color _backColor = Color.Empty;

        public AppearanceObject() { }

        internal AppearanceObject(Control owner) { _owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Font Font
        {
            get { return _owner != null ? _owner.Font : _font ?? Control.DefaultFont; }
            set
            {
                _font = value;
                if (_owner != null) _owner.Font = value;
            }
        }

        public Color BackColor
        {
            get { return _owner != null ? _owner.BackColor : _backColor; }
            set
            {
                _backColor = value;
                if (_owner != null && !value.IsEmpty) _owner.BackColor = value;
            }
        }

        /// <summary>
        /// This stub always paints the text in SystemColors.ControlText because it has no
        /// ForeColor, whereas DevExpress paints with the appearance's own fore colour.
        /// </summary>
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
        {
            using (var brush = new SolidBrush(SystemColors.ControlText))
                cache.Graphics.DrawString(text, Font, brush, bounds, format);
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            var formattable = value as IFormattable;
            if (formattable != null && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
                return formattable.ToString(FormatString, null);
            return value.ToString();
        }
    }

    /// <summary>Wraps the Graphics an element is painted on.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    /// <summary>Serialized image strip as stored in a form's resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionImages
    {
        private readonly List<Image> _images = new List<Image>();
        private readonly List<string> _keys = new List<string>();

        public int Count { get { return _images.Count; } }
        public Image this[int index] { get { return index >= 0 && index < _images.Count ? _images[index] : null; } }

        internal void Insert(int index, string key, Image image)
        {
            index = Math.Max(0, Math.Min(index, _images.Count));
            _images.Insert(index, image);
            _keys.Insert(index, key);
        }

        public void SetKeyName(int index, string name)
        {
            if (index >= 0 && index < _keys.Count) _keys[index] = name;
        }
    }

    /// <summary>Image list used by buttons through ImageList/ImageIndex.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        /// <summary>
        /// In this stub, assigning a streamer loads no images, so Images stays empty until
        /// InsertGalleryImage adds some. In DevExpress the streamer carries the serialized images,
        /// and setting it fills the collection.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public void InsertGalleryImage(string name, string path, Image image, int index)
        {
            Images.Insert(index, name, image);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// AddSeparator stores null here. DevExpress adds a separator item object instead, so code that
    /// walks Items there never meets a null entry.
    /// </summary>
    public class ToolTipItemCollection : List<ToolTipItem>
    {
        /// <summary>A null entry stands for a separator line.</summary>
        public void AddSeparator() { Add(null); }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    }

    public class ToolTipControlInfo
    {
        public ToolTipType ToolTipType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Point ToolTipPosition { get; set; }
        public int Interval { get; set; }
        public object Object { get; set; }
    }

    /// <summary>
    /// Shows a SuperToolTip in a borderless window at a screen point after Interval ms and hides it
    /// after AutoPopDelay ms or on HideHint.
    /// </summary>
    public class ToolTipController : Component
    {
        private HintWindow _window;
        private Timer _timer;

        public int AutoPopDelay { get; set; } = 5000;

        public void ShowHint(ToolTipControlInfo info)
        {
            HideHint();
            _timer = new Timer { Interval = Math.Max(1, info.Interval) };
            _timer.Tick += (s, e) =>
            {
                _timer.Stop();
                if (_window == null)
                {
                    _window = new HintWindow(info.SuperTip);
                    _window.Location = new Point(info.ToolTipPosition.X + 12, info.ToolTipPosition.Y + 16);
                    _window.Show();
                    _timer.Interval = Math.Max(1, AutoPopDelay);
                    _timer.Start();
                }
                else
                    HideHint();
            };
            _timer.Start();
        }

        public void HideHint()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
                _timer = null;
            }
            if (_window != null)
            {
                _window.Close();
                _window.Dispose();
                _window = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideHint();
            base.Dispose(disposing);
        }

        private class HintWindow : Form
        {
            private const int Pad = 6;
            private readonly SuperToolTip _tip;

            public HintWindow(SuperToolTip tip)
            {
                _tip = tip ?? new SuperToolTip();
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.Info;
                using (var g = CreateGraphics())
                {
                    int w = 0, h = 0;
                    foreach (var item in _tip.Items)
                    {
                        var size = item == null ? new Size(0, 5) : Size.Ceiling(g.MeasureString(item.Text ?? "", ItemFont(item)));
                        w = Math.Max(w, size.Width);
                        h += size.Height;
                    }
                    ClientSize = new Size(w + 2 * Pad, h + 2 * Pad);
                }
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            private Font ItemFont(ToolTipItem item) { return item.Font ?? Font; }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                int y = Pad;
                foreach (var item in _tip.Items)
                {
                    if (item == null)
                    {
                        e.Graphics.DrawLine(SystemPens.ControlDark, Pad, y + 2, Width - Pad, y + 2);
                        y += 5;
                        continue;
                    }
                    var font = ItemFont(item);
                    var size = Size.Ceiling(e.Graphics.MeasureString(item.Text ?? "", font));
                    var format = new StringFormat { Alignment = item.Appearance.TextOptions.Alignment(StringAlignment.Near) };
                    e.Graphics.DrawString(item.Text ?? "", font, SystemBrushes.InfoText,
                                          new Rectangle(Pad, y, Width - 2 * Pad, size.Height), format);
                    y += size.Height;
                }
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// In this stub, setting a skin name only stores it. In DevExpress, with
        /// UseDefaultLookAndFeel false, it selects the skin that the owning control is painted
        /// with.
        /// </summary>
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Images
{
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Gallery images by path. Only the navigation arrows are known: they are drawn as a triangle
    /// pointing forward or backward; other paths give null.
    /// </summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        private readonly Dictionary<string, Image> _cache = new Dictionary<string, Image>();

        /// <summary>
        /// DevExpress.Images returns its built-in picture for each known gallery path. Here every
        /// path is cached on first use, a null result included, so an unknown path gives null every
        /// time.
        /// </summary>
        public Image GetImage(string path)
        {
            Image image;
            if (_cache.TryGetValue(path, out image)) return image;
            var name = System.IO.Path.GetFileNameWithoutExtension(path) ?? "";
            bool forward = name.StartsWith("forward", StringComparison.OrdinalIgnoreCase);
            bool backward = name.StartsWith("backward", StringComparison.OrdinalIgnoreCase);
            if (forward || backward)
            {
                int size = name.Contains("32x32") ? 32 : 16;
                var bmp = new Bitmap(size, size);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float m = size / 4f;
                    var points = forward
                        ? new[] { new PointF(m, m), new PointF(size - m, size / 2f), new PointF(m, size - m) }
                        : new[] { new PointF(size - m, m), new PointF(m, size / 2f), new PointF(size - m, size - m) };
                    g.FillPolygon(Brushes.SteelBlue, points);
                }
                image = bmp;
            }
            _cache[path] = image;
            return image;
        }
    }
}
