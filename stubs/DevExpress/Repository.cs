// Stand-in for DevExpress.XtraEditors.Repository (editor settings objects); not the DevExpress library.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; raises Changed so the editor can apply them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool _autoHeight = true, _readOnly;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get => _autoHeight; set { _autoHeight = value; OnChanged(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int _maxLength;
        public int MaxLength { get => _maxLength; set { _maxLength = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object _dataSource; string _display, _value;
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get => _dataSource; set { _dataSource = value; OnChanged(); } }
        public string DisplayMember { get => _display; set { _display = value; OnChanged(); } }
        public string ValueMember { get => _value; set { _value = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string _caption; HorzAlignment _glyph;
        public string Caption { get => _caption; set { _caption = value; OnChanged(); } }
        public HorzAlignment GlyphAlignment { get => _glyph; set { _glyph = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int _columns;
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); AppearanceFocused.Changed += (s, e) => OnChanged(); }
        public int Columns { get => _columns; set { _columns = value; OnChanged(); } }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        BorderStyles _border; PictureSizeMode _size;
        public bool AllowFocused { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public BorderStyles BorderStyle { get => _border; set { _border = value; OnChanged(); } }
        public PictureSizeMode SizeMode { get => _size; set { _size = value; OnChanged(); } }
    }
}
