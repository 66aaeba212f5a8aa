// Stand-in for DevExpress.XtraEditors.Repository (DevExpress can't be had here):
// the editor settings ("Properties") classes, and the repository items the grid uses as ColumnEdit.
// An editor listens to Changed and pushes the settings onto its WinForms base control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private string nullText = "";

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
            AppearanceFocused.Changed += (s, e) => OnChanged();
        }

        /// <summary>Raised when a setting changes, so the owning editor can show it.</summary>
        public event EventHandler Changed;
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public string NullText { get => nullText; set { nullText = value; OnChanged(); } }
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private CharacterCasing characterCasing;
        private char passwordChar;
        private string nullValuePrompt = "";
        private bool nullValuePromptShowForEmptyValue;
        private BorderStyles borderStyle;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties(OnChanged);
            MaskSettings = new MaskSettings(Mask);
        }

        public MaskProperties Mask { get; }
        public MaskSettings MaskSettings { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => characterCasing; set { characterCasing = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value; OnChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get => nullValuePromptShowForEmptyValue; set { nullValuePromptShowForEmptyValue = value; OnChanged(); } }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool acceptsTab;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnChanged(); } }
        public bool AcceptsTab { get => acceptsTab; set { acceptsTab = value; OnChanged(); } }
    }

    /// <summary>Text editors with side buttons (the stand-ins draw their own drop-down/spin button).</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        private TextEditStyles textEditStyle;
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal maxValue, minValue;
        /// <summary>MinValue = MaxValue = 0 means no limit.</summary>
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnChanged(); } }
        public decimal MinValue { get => minValue; set { minValue = value; OnChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public PictureStoreMode PictureStoreMode { get; set; }
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private bool showTitle, percentView = true;
        public bool PercentView { get => percentView; set { percentView = value; OnChanged(); } }
        public bool ShowTitle { get => showTitle; set { showTitle = value; OnChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatString = "d";
            EditFormat.FormatString = "d";
        }
        /// <summary>Settings of the time part of the calendar drop-down.</summary>
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private int radioGroupIndex = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        /// <summary>CheckEdits of one form sharing an index &gt;= 0 are mutually exclusive.</summary>
        public int RadioGroupIndex { get => radioGroupIndex; set { radioGroupIndex = value; OnChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Plus, Minus, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Undo, Redo, Delete, OK, Search, Clear }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum CheckBoxStyle { Default, CheckBox, Radio, SvgCheckBox1, SvgToggle1, SvgStar1, SvgHeart1, SvgRadio1, SvgRadio2, SvgFlag1, SvgFlag2, Custom }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }
}

namespace DevExpress.XtraEditors
{
    public enum ShowNullValuePromptOptions { Default, NoPrompt, EditorFocused, EditValueChanged, EditorReadOnly, EmptyValue }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret, DateOnly, TimeOnly }

    public class MaskProperties
    {
        private readonly Action changed;
        private MaskType maskType;
        private string editMask = "";
        internal MaskProperties(Action changed) { this.changed = changed; }
        public MaskType MaskType { get => maskType; set { maskType = value; changed(); } }
        public string EditMask { get => editMask; set { editMask = value ?? ""; changed(); } }
        public bool SaveLiteral { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>The newer name/value way of setting the same mask.</summary>
    public class MaskSettings
    {
        private readonly MaskProperties mask;
        internal MaskSettings(MaskProperties mask) { this.mask = mask; }

        public void Set(string name, object value)
        {
            switch (name.ToLowerInvariant())
            {
                case "mask": mask.EditMask = Convert.ToString(value); break;
                case "saveliterals": mask.SaveLiteral = Convert.ToBoolean(value); break;
                case "maskmanagertype":
                    if (value as Type == typeof(DevExpress.Data.Mask.SimpleMaskManager)) mask.MaskType = MaskType.Simple;
                    break;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private int dropDownRows = 7;
        public RepositoryItemComboBox() : this(new ComboBox().Items) { }
        internal RepositoryItemComboBox(ComboBox.ObjectCollection items) { Items = new ComboBoxItemCollection(items); }
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnChanged(); } }
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        /// <summary>Unless False, Delete clears the value.</summary>
        public DefaultBoolean AllowNullInput { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>ComboBoxEdit.Properties.Items: the items of the drop-down list itself.</summary>
    public class ComboBoxItemCollection : System.Collections.IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;
        internal ComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public int Count => items.Count;
        public object this[int index] { get => items[index]; set => items[index] = value; }
        public int Add(object item) => items.Add(item);
        public void AddRange(object[] range) => items.AddRange(range);
        public void Insert(int index, object item) => items.Insert(index, item);
        public void Remove(object item) => items.Remove(item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public void Clear() => items.Clear();
        public bool Contains(object item) => items.Contains(item);
        public int IndexOf(object item) => items.IndexOf(item);
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        /// <summary><paramref name="sortOrder"/> is a DevExpress.Data.ColumnSortOrder value.</summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, Enum sortOrder, DefaultBoolean allowSort) : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public Enum SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : System.Collections.ObjectModel.Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }
}
