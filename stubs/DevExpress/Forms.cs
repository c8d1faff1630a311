// Stand-in for DevExpress.XtraEditors forms, message box and settings, built on System.Windows.Forms; not the DevExpress library.
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class WindowsFormsSettings
    {
        public static DefaultBoolean RightToLeft { get; set; } = DefaultBoolean.Default;
        public static Font DefaultFont { get; set; }
        public static Font DefaultMenuFont { get; set; }
    }

    public class FormIconOptions
    {
        readonly Form _form;
        internal FormIconOptions(Form form) { _form = form; }
        public Icon Icon { get => _form.Icon; set { if (value != null) _form.Icon = value; } }
        public SvgImage SvgImage { get; set; }
    }

    /// <summary>A Form that takes the global font and right-to-left setting and applies its Appearance.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            if (WindowsFormsSettings.DefaultFont != null) Font = WindowsFormsSettings.DefaultFont;
            if (WindowsFormsSettings.RightToLeft == DefaultBoolean.True) RightToLeft = RightToLeft.Yes;
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public static class XtraMessageBox
    {
        static MessageBoxOptions Options => WindowsFormsSettings.RightToLeft == DefaultBoolean.True
            ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            => Show(text, caption, buttons, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, Options);
    }

    /// <summary>A captioned container (a GroupBox).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings { }
}

namespace DevExpress.XtraWaitForm
{
    using BorderStyles = DevExpress.XtraEditors.Controls.BorderStyles;

    /// <summary>A caption with a running marquee bar.</summary>
    public class ProgressPanel : Panel
    {
        readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public ProgressPanel()
        {
            Controls.Add(_caption);
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Height = 8, Style = ProgressBarStyle.Marquee });
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(_caption);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public string Caption { get => _caption.Text; set => _caption.Text = value; }
        /// <summary>
        /// ShowDescription, AnimationSpeed and AnimationAcceleration are only stored and change
        /// nothing in this stub. In DevExpress they show the description line and set the
        /// animation's pace.
        /// </summary>
        public bool ShowDescription { get; set; }
        public float AnimationSpeed { get; set; }
        public float AnimationAcceleration { get; set; }
        public new BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple;
            set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
