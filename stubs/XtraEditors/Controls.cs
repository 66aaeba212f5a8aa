// Stand-in for DevExpress.XtraEditors SimpleButton, LabelControl, GroupControl and PanelControl
// (DevExpress can't be had here): WinForms Button / Label / GroupBox / Panel that take their look from `Appearance`.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image
        {
            get => owner.Image;
            set
            {
                owner.Image = value;
                owner.ImageAlign = ContentAlignment.MiddleLeft;
                owner.TextImageRelation = value == null ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
        /// <summary>Kept only: there is no SVG renderer here, so the button shows its text.</summary>
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        private readonly AppearanceSync sync = new AppearanceSync();
        private readonly ToolTipBinding tips;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            tips = new ToolTipBinding(this);
            Appearance.Changed += (s, e) => sync.Apply(Appearance, this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// StyleController is only stored in this stub and gives the button no look. In DevExpress
        /// the assigned style controller supplies the editor's appearance and border settings.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => tips.Text; set => tips.Text = value; }
        public ToolTipController ToolTipController { get => tips.Controller; set => tips.Controller = value; }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceSync sync = new AppearanceSync();
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>None keeps the size the code gave; the other modes grow with the text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }

        private void ApplyAppearance()
        {
            sync.Apply(Appearance, this);
            var t = Appearance.TextOptions;
            if (t.HAlignment != HorzAlignment.Default) TextAlign = AppearanceSync.ToContent(t.HAlignment, TextAlign);
            if (t.WordWrap == WordWrap.Wrap && AutoSize) AutoSize = false;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// BorderStyle is stored but the GroupBox border is drawn the same whatever its value. The
        /// DevExpress GroupControl draws its border according to this setting.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceSync sync = new AppearanceSync();

        public PanelControl()
        {
            Appearance.Changed += (s, e) => { sync.Apply(Appearance, this); Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty)
                using (var pen = new Pen(Appearance.BorderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
