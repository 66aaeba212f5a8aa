// Stand-in for DevExpress.XtraEditors TextEdit, MemoEdit, SpinEdit, PictureEdit and the progress bars
// (DevExpress can't be had here): WinForms TextBox / NumericUpDown / PictureBox / ProgressBar with an
// `object EditValue` that keeps the type it was given, EditValueChanged, and the `Properties` settings.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private readonly RepositoryItemTextEdit properties;
        private readonly ToolTipBinding tips;
        private readonly AppearanceSync appearance = new AppearanceSync();
        private object editValue;
        private bool writingText, masking;
        private string lastMask;
        private bool? lastReadOnly;
        private int lastMaxLength = -1;
        private CharacterCasing? lastCasing;
        private char? lastPasswordChar;
        private BorderStyles? lastBorder;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Changed += (s, e) => ApplyProperties();
            tips = new ToolTipBinding(this);
            ApplyProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => properties;
        /// <summary>
        /// StyleController and MenuManager are only stored and nothing in this stub reads them,
        /// unlike DevExpress, where a style controller supplies the editor's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get => tips.Text; set => tips.Text = value; }
        public ToolTipController ToolTipController { get => tips.Controller; set => tips.Controller = value; }

        public event EventHandler EditValueChanged;

        /// <summary>The value as given (string, DateTime, number...); typing replaces it by the text
        /// (without the mask's literals when Mask.SaveLiteral is false).</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                value = NormalizeValue(value);
                if (Equals(editValue, value)) return;
                editValue = value;
                writingText = true;
                try { Text = FormatValue(value); }
                finally { writingText = false; }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>Turns a value given to EditValue into the kind this editor holds.</summary>
        protected virtual object NormalizeValue(object value) => value;

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        /// <summary>Runs the editor's validation as when focus leaves it; false if a handler cancelled.</summary>
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        protected virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            var mask = properties.Mask;
            if (mask.MaskType != MaskType.Simple && mask.EditMask.Length > 0 && value is IFormattable f)
            {
                try { return f.ToString(mask.EditMask, null); } catch (FormatException) { }
            }
            return properties.DisplayFormat.Format(value);
        }

        private bool SimpleMaskOn => properties.Mask.MaskType == MaskType.Simple && properties.Mask.EditMask.Length > 0;

        protected override void OnTextChanged(EventArgs e)
        {
            if (masking) return;
            string raw = Text;
            // Only a Simple mask is applied while the user types; DevExpress also enforces
            // Numeric, DateTime and RegEx masks during typing, which this stub does not.
            if (SimpleMaskOn)
            {
                string shown = SimpleMask.Format(properties.Mask.EditMask, Text, out raw);
                if (shown != Text)
                {
                    bool atEnd = SelectionStart >= TextLength;
                    int caret = SelectionStart;
                    masking = true;
                    try { Text = shown; }
                    finally { masking = false; }
                    SelectionStart = atEnd ? TextLength : Math.Min(caret, TextLength);
                }
                if (properties.Mask.SaveLiteral) raw = Text;
            }
            // The value is updated first, so a TextChanged handler reading EditValue gets the new one.
            object value = writingText ? editValue : ParseText(raw);
            bool changed = !Equals(editValue, value);
            editValue = value;
            base.OnTextChanged(e);
            Invalidate();
            if (changed) OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>The value typed text stands for; a text editor keeps the string.</summary>
        protected virtual object ParseText(string text) => text;

        protected virtual void ApplyProperties()
        {
            var p = properties;
            appearance.Apply(p.Appearance, this);
            if (appearance.AlignmentChanged(p.Appearance, out var align)) TextAlign = align;
            if (lastReadOnly != p.ReadOnly) ReadOnly = (bool)(lastReadOnly = p.ReadOnly);
            // A MaxLength of 0 means no limit in DevExpress, but here it becomes the TextBox
            // default of 32767 characters.
            if (lastMaxLength != p.MaxLength) MaxLength = (lastMaxLength = p.MaxLength) > 0 ? p.MaxLength : 32767;
            if (lastCasing != p.CharacterCasing) CharacterCasing = (CharacterCasing)(lastCasing = p.CharacterCasing);
            if (lastPasswordChar != p.PasswordChar) PasswordChar = (char)(lastPasswordChar = p.PasswordChar);
            if (lastBorder != p.BorderStyle)
            {
                lastBorder = p.BorderStyle;
                BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None
                            : p.BorderStyle == BorderStyles.Default || p.BorderStyle == BorderStyles.Style3D ? BorderStyle.Fixed3D
                            : BorderStyle.FixedSingle;
            }
            string mask = SimpleMaskOn ? p.Mask.EditMask : null;
            if (mask != lastMask)
            {
                lastMask = mask;
                if (mask != null && TextLength > 0) OnTextChanged(EventArgs.Empty);
            }
            Invalidate();
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); Invalidate(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Invalidate(); }

        /// <summary>Text painted in grey over an empty editor: NullText while the value is null,
        /// else NullValuePrompt while the editor is not focused.</summary>
        private string Prompt
        {
            get
            {
                if (TextLength > 0) return null;
                if (editValue == null && !string.IsNullOrEmpty(properties.NullText)) return properties.NullText;
                if (!string.IsNullOrEmpty(properties.NullValuePrompt) && !Focused) return properties.NullValuePrompt;
                return null;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
                using (var g = CreateGraphics()) PaintOverlay(g);
        }

        /// <summary>Draws what a TextBox can't: the grey prompt and the appearance's border colour.</summary>
        protected virtual void PaintOverlay(Graphics g)
        {
            var a = properties.Appearance;
            string prompt = Prompt;
            if (prompt != null)
            {
                var flags = TextFormatFlags.NoPadding | (Multiline ? TextFormatFlags.WordBreak : TextFormatFlags.VerticalCenter)
                          | (TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                          : TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
                var r = ClientRectangle; r.Inflate(-2, Multiline ? -1 : 0);
                TextRenderer.DrawText(g, prompt, Font, r, SystemColors.GrayText, flags);
            }
            if (a.Options.UseBorderColor && !a.BorderColor.IsEmpty)
                using (var pen = new Pen(a.BorderColor))
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }

    public class MemoEdit : TextEdit
    {
        private ScrollBars? lastScrollBars;

        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            WordWrap = true;
            ApplyProperties();
        }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!Multiline) return;   // still inside the base constructor
            var p = Properties;
            AcceptsTab = p.AcceptsTab;
            if (lastScrollBars != p.ScrollBars) ScrollBars = (ScrollBars)(lastScrollBars = p.ScrollBars);
        }
    }

    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();
        private readonly ToolTipBinding tips;
        private readonly AppearanceSync appearance = new AppearanceSync();
        private Color unfocusedBack = Color.Empty;

        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            tips = new ToolTipBinding(this);
            properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties => properties;
        /// <summary>
        /// StyleController is only stored here and does not change the editor's look, as it would
        /// in DevExpress.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => tips.Text; set => tips.Text = value; }
        public ToolTipController ToolTipController { get => tips.Controller; set => tips.Controller = value; }
        public event EventHandler EditValueChanged;

        /// <summary>A decimal; null or DBNull read as 0.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => Value;
            set => Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
        }

        public new decimal Value
        {
            get => base.Value;
            set
            {
                // Shows as many decimals as the value has, as the DevExpress editor does.
                int scale = (decimal.GetBits(value)[3] >> 16) & 0xFF;
                if (scale > DecimalPlaces) DecimalPlaces = Math.Min(scale, 10);
                base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void UpButton() { if (!properties.ReadOnly) base.UpButton(); }
        public override void DownButton() { if (!properties.ReadOnly) base.DownButton(); }

        protected override void OnEnter(EventArgs e)
        {
            // Only AppearanceFocused.BackColor is applied on focus; its other settings have no
            // effect in this stub.
            var focused = properties.AppearanceFocused.BackColor;
            if (!focused.IsEmpty) { unfocusedBack = BackColor; BackColor = focused; }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!unfocusedBack.IsEmpty) { BackColor = unfocusedBack; unfocusedBack = Color.Empty; }
            base.OnLeave(e);
        }

        private void ApplyProperties()
        {
            var p = properties;
            appearance.Apply(p.Appearance, this);
            if (appearance.AlignmentChanged(p.Appearance, out var align)) TextAlign = align;
            ReadOnly = p.ReadOnly;
            InterceptArrowKeys = !p.ReadOnly;
            bool unlimited = p.MaxValue == 0 && p.MinValue == 0 || p.MaxValue < p.MinValue;
            Maximum = unlimited ? decimal.MaxValue : p.MaxValue;
            Minimum = unlimited ? decimal.MinValue : p.MinValue;
        }
    }

    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        private object editValue;

        public PictureEdit()
        {
            properties.Changed += (s, e) => { ApplySizeMode(); Invalidate(); };
            ApplySizeMode();
        }

        public RepositoryItemPictureEdit Properties => properties;
        public IStyleController StyleController { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>An Image, or the image file's bytes; shown in the box either way.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                if (ReferenceEquals(editValue, value)) return;
                editValue = value;
                base.Image = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : null);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new Image Image { get => base.Image; set => EditValue = value; }

        private void ApplySizeMode()
        {
            switch (properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                // StretchHorizontal and StretchVertical stretch the picture in both directions
                // here, while DevExpress stretches it along the named direction only.
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical: SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Squeeze:
                    // Shrinks a picture larger than the box, shows a smaller one at its own size.
                    var img = base.Image;
                    SizeMode = img != null && (img.Width > Width || img.Height > Height) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                    break;
                default: SizeMode = PictureBoxSizeMode.Normal; break;
            }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); ApplySizeMode(); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (properties.SizeMode == PictureSizeMode.Squeeze) ApplySizeMode();
            base.OnPaint(pe);
            if (base.Image == null && !string.IsNullOrEmpty(properties.NullText))
                TextRenderer.DrawText(pe.Graphics, properties.NullText, Font, ClientRectangle, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        private const int WM_PAINT = 0x000F;
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl()
        {
            properties = CreateProperties();
            properties.Changed += (s, e) => { Maximum = Math.Max(properties.Maximum, properties.Minimum); Minimum = properties.Minimum; Invalidate(); };
        }

        protected virtual RepositoryItemProgressBar CreateProperties() => new RepositoryItemProgressBar();
        public RepositoryItemProgressBar Properties => properties;
        public event EventHandler EditValueChanged;

        /// <summary>The bar position, kept between Minimum and Maximum.</summary>
        public int Position
        {
            get => Value;
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == Value) return;
                Value = v;
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get => Position;
            set => Position = value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        protected virtual string Title =>
            properties.PercentView ? (Maximum > Minimum ? (Value - Minimum) * 100 / (Maximum - Minimum) : 0) + "%" : Value.ToString();

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT || !properties.ShowTitle) return;
            using (var g = CreateGraphics())
                TextRenderer.DrawText(g, Title, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class MarqueeProgressBarControl : ProgressBarControl
    {
        private object editValue;

        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            MarqueeAnimationSpeed = 30;
        }

        protected override RepositoryItemProgressBar CreateProperties() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        /// <summary>The text shown on the moving bar when Properties.ShowTitle is on.</summary>
        public override object EditValue
        {
            get => editValue;
            set { editValue = value; Invalidate(); }
        }

        protected override string Title => Convert.ToString(editValue);
    }
}
