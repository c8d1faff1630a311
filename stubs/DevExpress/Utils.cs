// Stand-in for DevExpress.Utils (appearance objects), built on System.Drawing; not the DevExpress library.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        internal AppearanceObject Owner;
        bool _font, _fore, _back, _text;
        public bool UseFont { get => _font; set { _font = value; Owner?.OnChanged(); } }
        public bool UseForeColor { get => _fore; set { _fore = value; Owner?.OnChanged(); } }
        public bool UseBackColor { get => _back; set { _back = value; Owner?.OnChanged(); } }
        public bool UseTextOptions { get => _text; set { _text = value; Owner?.OnChanged(); } }
    }

    public class TextOptions
    {
        internal AppearanceObject Owner;
        HorzAlignment _h; VertAlignment _v; WordWrap _w;
        public HorzAlignment HAlignment { get => _h; set { _h = value; Owner?.OnChanged(); } }
        public VertAlignment VAlignment { get => _v; set { _v = value; Owner?.OnChanged(); } }
        public WordWrap WordWrap { get => _w; set { _w = value; Owner?.OnChanged(); } }

        internal ContentAlignment ToContentAlignment()
        {
            int row = _v == VertAlignment.Top ? 0 : _v == VertAlignment.Bottom ? 2 : 1;
            int col = _h == HorzAlignment.Center ? 1 : _h == HorzAlignment.Far ? 2 : 0;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Font and colours of a control; setting a value turns on its Use flag, as in DevExpress.</summary>
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }
        Font _font; Color _fore, _back;
        public AppearanceObject()
        {
            Options = new AppearanceOptions { Owner = this };
            TextOptions = new TextOptions { Owner = this };
        }
        public event System.EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, System.EventArgs.Empty);
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get => _font ?? DefaultFont; set { _font = value; Options.UseFont = true; } }
        public Color ForeColor { get => _fore; set { _fore = value; Options.UseForeColor = true; } }
        public Color BackColor { get => _back; set { _back = value; Options.UseBackColor = true; } }

        /// <summary>Copies the values in use onto a WinForms control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control c)
        {
            if (Options.UseFont && Font != null) c.Font = Font;
            if (Options.UseForeColor && !_fore.IsEmpty) c.ForeColor = _fore;
            if (Options.UseBackColor && !_back.IsEmpty) c.BackColor = _back;
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>Holds the bytes of an SVG picture (the stand-in draws none).</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        public SvgImage(byte[] data) { Data = data; }
        public byte[] Data { get; }
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
            => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is byte[] b ? new SvgImage(b) : base.ConvertFrom(context, culture, value);
    }
}

namespace DevExpress.Utils.Drawing { public class ObjectPainter { } }
namespace DevExpress.Utils.Win { public interface IPopupControl { } }
namespace DevExpress.Skins { public class SkinManager { } }
namespace DevExpress.UserSkins { public class BonusSkins { } }
namespace DevExpress.XtraLayout { public class LayoutControl { } }
namespace DevExpress.XtraDataLayout { public class DataLayoutControl { } }

namespace DevExpress.LookAndFeel
{
    public static class DXSkinColors
    {
        public static class ForeColors
        {
            public static Color ControlText => SystemColors.ControlText;
        }
    }
}
