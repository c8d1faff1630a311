// Stand-in for the DevExpress.XtraEditors controls, each built on the matching System.Windows.Forms control; not the DevExpress library.
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class SimpleButtonImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ImageOptions is only stored here, so the button never draws its SvgImage, unlike
        /// DevExpress, which shows that image on the button.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode _mode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => _mode; set { _mode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        public new BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple;
            set => base.BorderStyle = value == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
        }
    }

    /// <summary>A TextBox whose settings live in Properties.</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit _properties;
        public TextEdit()
        {
            _properties = CreateProperties();
            _properties.Changed += (s, e) => ApplyProperties();
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => _properties;
        public event EventHandler EditValueChanged;

        protected virtual void ApplyProperties()
        {
            var a = _properties.Appearance;
            a.ApplyTo(this);
            if (a.Options.UseTextOptions)
                TextAlign = a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                    : a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            ReadOnly = _properties.ReadOnly;
            if (_properties.MaxLength > 0) MaxLength = _properties.MaxLength;
            AutoSize = _properties.AutoHeight;
        }
    }

    /// <summary>A TextEdit with a push button per EditorButton; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        public void PerformClick(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            foreach (var b in Controls.OfType<Button>().ToList()) { Controls.Remove(b); b.Dispose(); }
            foreach (var eb in Properties.Buttons)
            {
                var b = new Button { Text = eb.Glyph, Width = 24, Dock = DockStyle.Right, Cursor = Cursors.Default, TabStop = false };
                b.Click += (s, e) => PerformClick(eb);
                Controls.Add(b);
            }
        }
    }

    /// <summary>A drop-down list of DataSource rows showing DisplayMember; EditValue is the ValueMember of the chosen row.</summary>
    public class LookUpEdit : ComboBox
    {
        object _editValue;
        bool _binding;
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => ApplyProperties();
            SelectedValueChanged += (s, e) =>
            {
                if (_binding || SelectedIndex < 0 || Equals(SelectedValue, _editValue)) return;
                _editValue = SelectedValue;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }
        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => _editValue;
            set
            {
                bool changed = !Equals(_editValue, value);
                _editValue = value;
                Select(value);
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Select(object value)
        {
            _binding = true;
            try
            {
                if (value == null || DataSource == null) SelectedIndex = -1;
                else { SelectedValue = value; if (!Equals(SelectedValue, value)) SelectedIndex = -1; }
            }
            finally { _binding = false; }
        }

        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            if (ReferenceEquals(DataSource, Properties.DataSource) && DisplayMember == (Properties.DisplayMember ?? "")) return;
            _binding = true;
            try
            {
                DataSource = null;
                DisplayMember = Properties.DisplayMember ?? "";
                ValueMember = Properties.ValueMember ?? "";
                DataSource = Properties.DataSource;
            }
            finally { _binding = false; }
            Select(_editValue);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            Select(_editValue);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Changed += (s, e) => ApplyProperties(); }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            if (Properties.Caption != null) Text = Properties.Caption;
            CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>One radio button per item, laid out in Properties.Columns columns; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        int _selected = -1;
        public RadioGroup() { Properties.Changed += (s, e) => Rebuild(); }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get => _selected;
            set
            {
                if (value >= Properties.Items.Count) value = -1;
                if (value == _selected) return;
                _selected = value;
                var buttons = Controls.OfType<RadioButton>().ToList();
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => _selected >= 0 ? Properties.Items[_selected].Value : null;
            set => SelectedIndex = Properties.Items.ToList().FindIndex(i => Equals(i.Value, value));
        }

        void Rebuild()
        {
            Properties.Appearance.ApplyTo(this);
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, Properties.Items.Count);
            int rows = (Properties.Items.Count + cols - 1) / cols;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, Checked = i == _selected, AutoSize = false };
                rb.SetBounds(i % cols * Width / cols, i / cols * Height / Math.Max(1, rows), Width / cols, Height / Math.Max(1, rows));
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            if (_selected >= Properties.Items.Count) SelectedIndex = -1;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Rebuild(); }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties.Changed += (s, e) => ApplyProperties(); }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            // Zoom, Squeeze and both one-axis stretches all become Zoom here, so small pictures
            // are enlarged. DevExpress Squeeze leaves a picture that fits at its own size.
            SizeMode = Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
        }
    }
}
