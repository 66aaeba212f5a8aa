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
