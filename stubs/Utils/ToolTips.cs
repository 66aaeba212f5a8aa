// Stand-in for DevExpress.Utils tooltips (DevExpress can't be had here):
// ToolTipController over a System.Windows.Forms.ToolTip; a SuperToolTip is shown as its lines joined.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();

        public bool AllowHtmlText { get; set; }
        public bool ShowBeak { get; set; }
        public DefaultBoolean CloseOnClick { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }

        public void SetToolTip(Control control, string text)
        {
            // With AllowHtmlText on, the tags are removed and only the bare text is shown, whereas
            // DevExpress renders the HTML formatting.
            if (AllowHtmlText && text != null) text = Regex.Replace(text, "<[^>]+>", "");
            tip.SetToolTip(control, text);
        }

        public void SetSuperTip(Control control, SuperToolTip superTip) => SetToolTip(control, superTip?.ToString());

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public int MaxWidth { get; set; }
        /// <summary>
        /// The items are joined as plain lines and MaxWidth is ignored, whereas DevExpress draws
        /// them as a formatted panel no wider than MaxWidth.
        /// </summary>
        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.Text));
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }

    public class ToolTipTitleItem : BaseToolTipItem { }

    /// <summary>The ToolTip / ToolTipController pair every editor carries; without a controller a shared one shows the text.</summary>
    internal sealed class ToolTipBinding
    {
        private static readonly ToolTipController shared = new ToolTipController();
        private readonly Control owner;
        private string text;
        private ToolTipController controller;

        public ToolTipBinding(Control owner) { this.owner = owner; }

        public string Text { get => text; set { text = value; Apply(); } }

        public ToolTipController Controller
        {
            get => controller;
            set
            {
                (controller ?? shared).SetToolTip(owner, null);
                controller = value;
                Apply();
            }
        }

        private void Apply()
        {
            if (text != null) (controller ?? shared).SetToolTip(owner, text);
        }
    }
}
