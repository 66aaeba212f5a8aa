// Stand-in for DevExpress.XtraEditors ComboBoxEdit, LookUpEdit, DateEdit, CheckEdit, RadioGroup and
// ListBoxControl (DevExpress can't be had here): WinForms ComboBox / TextBox + MonthCalendar drop-down /
// CheckBox / an owner-drawn radio list / ListBox, each with a typed `EditValue` and EditValueChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What ComboBoxEdit and LookUpEdit share: appearance, focused colour, read-only, grey null text.</summary>
    public abstract class ComboBoxEditorBase : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private readonly ToolTipBinding tips;
        private readonly AppearanceSync appearance = new AppearanceSync();
        private Color unfocusedBack = Color.Empty;
        private TextEditStyles? lastStyle;

        protected ComboBoxEditorBase()
        {
            tips = new ToolTipBinding(this);
        }

        protected abstract RepositoryItemButtonEdit Settings { get; }
        /// <summary>
        /// StyleController is only stored in this stub and never applied. In DevExpress the style
        /// controller supplies the editor's appearance and border style.
        /// </summary>
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// MenuManager is only stored in this stub. In DevExpress it supplies the look of the
        /// editor's context menu.
        /// </summary>
        public object MenuManager { get; set; }
        public string ToolTip { get => tips.Text; set => tips.Text = value; }
        public ToolTipController ToolTipController { get => tips.Controller; set => tips.Controller = value; }
        public event EventHandler EditValueChanged;
        protected void RaiseEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Grey text shown while nothing is chosen.</summary>
        protected abstract string Prompt { get; }

        protected virtual void ApplySettings()
        {
            var p = Settings;
            appearance.Apply(p.Appearance, this);
            if (lastStyle != p.TextEditStyle)
            {
                lastStyle = p.TextEditStyle;
                DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
            Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            var focused = Settings.AppearanceFocused.BackColor;
            if (!focused.IsEmpty) { unfocusedBack = BackColor; BackColor = focused; }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!unfocusedBack.IsEmpty) { BackColor = unfocusedBack; unfocusedBack = Color.Empty; }
            base.OnLeave(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (Settings.ReadOnly) BeginInvoke(new Action(() => DroppedDown = false));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Settings.ReadOnly && e.KeyCode != Keys.Tab) { e.Handled = e.SuppressKeyPress = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Settings.ReadOnly) { e.Handled = true; return; }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT || SelectedIndex >= 0 || Focused || DropDownStyle != ComboBoxStyle.DropDownList) return;
            string prompt = Prompt;
            if (string.IsNullOrEmpty(prompt)) return;
            using (var g = CreateGraphics())
            {
                var r = new Rectangle(3, 0, Width - SystemInformation.VerticalScrollBarWidth - 6, Height);
                TextRenderer.DrawText(g, prompt, Font, r, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public class ComboBoxEdit : ComboBoxEditorBase
    {
        private readonly RepositoryItemComboBox properties;
        private object editValue;
        private bool settingValue;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(Items);
            properties.Changed += (s, e) => ApplySettings();
            ApplySettings();
        }

        public RepositoryItemComboBox Properties => properties;
        protected override RepositoryItemButtonEdit Settings => properties;

        protected override string Prompt =>
            editValue == null && !string.IsNullOrEmpty(properties.NullText) ? properties.NullText : properties.NullValuePrompt;

        /// <summary>The chosen item object itself, or the typed text when it is not in the list; null clears.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                settingValue = true;
                try
                {
                    int index = value == null ? -1 : Items.IndexOf(value);
                    if (SelectedIndex != index) SelectedIndex = index;
                    if (index < 0) Text = value == null ? "" : Convert.ToString(value);
                }
                finally { settingValue = false; }
                SetEditValue(value);
            }
        }

        private void SetEditValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            Invalidate();
            RaiseEditValueChanged();
        }

        protected override void ApplySettings()
        {
            base.ApplySettings();
            MaxDropDownItems = Math.Max(1, properties.DropDownRows);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!settingValue) SetEditValue(SelectedIndex >= 0 ? SelectedItem : null);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingValue && SelectedIndex < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                SetEditValue(Text.Length == 0 ? null : Text);
            base.OnTextChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (properties.ShowDropDown == ShowDropDown.SingleClick && DropDownStyle == ComboBoxStyle.DropDown && !DroppedDown && !properties.ReadOnly)
                DroppedDown = true;
        }
    }

    /// <summary>
    /// The list in this stub shows only the DisplayMember text of each row. The DevExpress
    /// LookUpEdit drops down a popup whose columns come from Properties.Columns.
    /// </summary>
    public class LookUpEdit : ComboBoxEditorBase
    {
        /// <summary>One row of the data source as shown in the list.</summary>
        private sealed class Row
        {
            public object Value, Text;
            public override string ToString() => Convert.ToString(Text);
        }

        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private object editValue;
        private bool filling;
        private IBindingList watched;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            properties.Changed += (s, e) => { ApplySettings(); Fill(); };
        }

        public RepositoryItemLookUpEdit Properties => properties;
        protected override RepositoryItemButtonEdit Settings => properties;

        protected override string Prompt =>
            !string.IsNullOrEmpty(properties.NullText) ? properties.NullText : properties.NullValuePrompt;

        /// <summary>The ValueMember value of the chosen row, in its own type; null when nothing is chosen.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                if (value is DBNull) value = null;
                Select(value);
                if (SelectedIndex >= 0) value = ((Row)Items[SelectedIndex]).Value;
                if (Equals(editValue, value)) return;
                editValue = value;
                RaiseEditValueChanged();
            }
        }

        private void Select(object value)
        {
            int index = -1;
            if (value != null)
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(((Row)Items[i]).Value, value) || Convert.ToString(((Row)Items[i]).Value) == Convert.ToString(value)) { index = i; break; }
            filling = true;
            try { if (SelectedIndex != index) SelectedIndex = index; }
            finally { filling = false; }
            Invalidate();
        }

        /// <summary>Rebuilds the list from DataSource / DisplayMember / ValueMember, keeping the value.</summary>
        private void Fill()
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = ListBindingHelper.GetList(properties.DataSource) as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;

            var list = ListBindingHelper.GetList(properties.DataSource) as IEnumerable;
            var props = ListBindingHelper.GetListItemProperties(properties.DataSource);
            var display = string.IsNullOrEmpty(properties.DisplayMember) ? null : props.Find(properties.DisplayMember, true);
            var valueProp = string.IsNullOrEmpty(properties.ValueMember) ? null : props.Find(properties.ValueMember, true);
            filling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (list != null)
                    foreach (var item in list)
                        Items.Add(new Row { Value = valueProp != null ? valueProp.GetValue(item) : item, Text = display != null ? display.GetValue(item) : item });
                EndUpdate();
            }
            finally { filling = false; }
            Select(editValue);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null) return;
            if (InvokeRequired) BeginInvoke(new Action(Fill)); else Fill();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling) return;
            object value = SelectedIndex >= 0 ? ((Row)Items[SelectedIndex]).Value : null;
            if (Equals(editValue, value)) return;
            editValue = value;
            RaiseEditValueChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && properties.AllowNullInput != DefaultBoolean.False && !properties.ReadOnly)
            {
                EditValue = null;
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>A date text box that may be empty: EditValue is null or a DateTime. F4, Alt+Down or a click
    /// on the arrow at the right opens a calendar.</summary>
    public class DateEdit : TextEdit
    {
        private const int ArrowWidth = 18;
        private ToolStripDropDown popup;

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        /// <summary>DBNull (from data binding) and empty strings become null.</summary>
        protected override object NormalizeValue(object value) =>
            value is DBNull || value is string s && s.Length == 0 ? null : value;

        protected override string FormatValue(object value)
        {
            if (value is DateTime d)
            {
                string format = Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask
                              : Properties.DisplayFormat.FormatString.Length > 0 ? Properties.DisplayFormat.FormatString : "d";
                try { return d.ToString(format); } catch (FormatException) { return d.ToString("d"); }
            }
            return base.FormatValue(value);
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string format = Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : Properties.EditFormat.FormatString;
            if (format.Length > 1 && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact)) return exact;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var parsed)) return parsed;
            return EditValue;   // not a date (yet): keep the last good value
        }

        protected override void OnLeave(EventArgs e)
        {
            string shown = FormatValue(EditValue);
            if (Text != shown) Text = shown;   // drop text that was not a date
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { ShowCalendar(); e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.X >= ClientSize.Width - ArrowWidth) ShowCalendar();
        }

        private void ShowCalendar()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) calendar.SetDate(d);
            popup?.Dispose();
            popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            calendar.DateSelected += (s, e) =>
            {
                var old = EditValue as DateTime?;
                EditValue = old.HasValue ? e.Start.Date + old.Value.TimeOfDay : e.Start.Date;
                popup.Close();
                SelectAll();
            };
            popup.Show(this, new Point(0, Height));
        }

        protected override void PaintOverlay(Graphics g)
        {
            base.PaintOverlay(g);
            var r = new Rectangle(ClientSize.Width - ArrowWidth, 0, ArrowWidth, ClientSize.Height);
            TextRenderer.DrawText(g, "▼", Font, r, Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        private readonly ToolTipBinding tips;
        private readonly AppearanceSync appearance = new AppearanceSync();
        private string lastCaption;

        public CheckEdit()
        {
            tips = new ToolTipBinding(this);
            properties.Changed += (s, e) => ApplySettings();
        }

        public RepositoryItemCheckEdit Properties => properties;
        /// <summary>
        /// StyleController is stored but not applied in this stub. In DevExpress it supplies the
        /// check editor's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => tips.Text; set => tips.Text = value; }
        public ToolTipController ToolTipController { get => tips.Controller; set => tips.Controller = value; }
        public event EventHandler EditValueChanged;

        /// <summary>ValueChecked / ValueUnchecked (true / false unless set).</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => Checked ? properties.ValueChecked : properties.ValueUnchecked;
            // Any value other than ValueChecked leaves the box unchecked in this stub, so there is
            // no indeterminate state. The DevExpress CheckEdit also has a grayed state, shown for
            // ValueGrayed when AllowGrayed is on.
            set => Checked = Equals(value, properties.ValueChecked);
        }

        private void ApplySettings()
        {
            appearance.Apply(properties.Appearance, this);
            if (properties.Caption != lastCaption) Text = lastCaption = properties.Caption;
            AutoCheck = !properties.ReadOnly;
        }

        protected override void OnClick(EventArgs e)
        {
            // In a radio group a click only ever checks, as with radio buttons.
            if (properties.RadioGroupIndex >= 0 && Checked && !properties.ReadOnly) { OnClickEvent(e); return; }
            base.OnClick(e);
        }

        private void OnClickEvent(EventArgs e)
        {
            AutoCheck = false;
            try { base.OnClick(e); } finally { AutoCheck = !properties.ReadOnly; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && properties.RadioGroupIndex >= 0) UncheckGroup();
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Clears the other CheckEdits of the same RadioGroupIndex in this form (or top container).</summary>
        private void UncheckGroup()
        {
            Control root = this;
            while (root.Parent != null) root = root.Parent;
            var stack = new Stack<Control>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                foreach (Control c in stack.Pop().Controls)
                {
                    if (c != this && c is CheckEdit other && other.Checked && other.properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                    stack.Push(c);
                }
            }
        }
    }

    /// <summary>A list of captioned radio items painted by the control itself (no child controls).</summary>
    public class RadioGroup : Control
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly AppearanceSync appearance = new AppearanceSync();
        private int selectedIndex = -1;
        private object valorPendente;

        public RadioGroup()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            BackColor = SystemColors.Control;
            properties.Changed += (s, e) =>
            {
                appearance.Apply(properties.Appearance, this);
                if (selectedIndex >= properties.Items.Count) SelectedIndex = -1;
                if (selectedIndex < 0 && valorPendente != null) EditValue = valorPendente;
                Invalidate();
            };
        }

        public RepositoryItemRadioGroup Properties => properties;
        /// <summary>
        /// StyleController is only stored in this stub and does not change the look. In DevExpress
        /// it supplies the editor's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                Invalidate();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The Value of the selected item; setting picks the item with that value.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => selectedIndex >= 0 ? properties.Items[selectedIndex].Value : null;
            set
            {
                int found = -1;
                for (int i = 0; i < properties.Items.Count; i++)
                    if (Equals(properties.Items[i].Value, value)) { found = i; break; }
                // A value set before its item exists is picked when the item is added.
                valorPendente = found < 0 ? value : null;
                SelectedIndex = found;
            }
        }

        /// <summary>Items go in one column when there is room for them, else side by side.</summary>
        private Rectangle ItemBounds(int index)
        {
            int n = Math.Max(1, properties.Items.Count);
            var area = Rectangle.Inflate(ClientRectangle, -3, -2);
            int rowHeight = Math.Max(Font.Height + 4, 18);
            if (area.Height >= n * rowHeight)
            {
                int h = area.Height / n;
                return new Rectangle(area.X, area.Y + index * h, area.Width, h);
            }
            int w = area.Width / n;
            return new Rectangle(area.X + index * w, area.Y, w, area.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            for (int i = 0; i < properties.Items.Count; i++)
            {
                var item = properties.Items[i];
                var r = ItemBounds(i);
                var glyph = RadioButtonRenderer.GetGlyphSize(e.Graphics, RadioButtonState.CheckedNormal);
                var at = new Point(r.X, r.Y + (r.Height - glyph.Height) / 2);
                bool enabled = Enabled && item.Enabled;
                var state = i == selectedIndex
                    ? (enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled)
                    : (enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled);
                RadioButtonRenderer.DrawRadioButton(e.Graphics, at, state);
                var text = new Rectangle(r.X + glyph.Width + 4, r.Y, r.Width - glyph.Width - 4, r.Height);
                TextRenderer.DrawText(e.Graphics, item.Description, Font, text, enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                if (Focused && i == Math.Max(0, selectedIndex)) ControlPaint.DrawFocusRectangle(e.Graphics, text);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (properties.ReadOnly) return;
            for (int i = 0; i < properties.Items.Count; i++)
                if (properties.Items[i].Enabled && ItemBounds(i).Contains(e.Location)) { SelectedIndex = i; break; }
        }

        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (properties.ReadOnly || properties.Items.Count == 0) return;
            int step = e.KeyCode == Keys.Down || e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ? -1 : 0;
            if (step == 0) return;
            int i = selectedIndex;
            do i = (i + step + properties.Items.Count) % properties.Items.Count;
            while (!properties.Items[i].Enabled && i != selectedIndex);
            SelectedIndex = i;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
