// Stand-in for DevExpress.XtraBars.Alerter (DevExpress can't be had here):
// AlertControl shows a small borderless toast form that closes itself after AutoFormDelay.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info) { Info = info; }
        public AlertInfo Info { get; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertControl : Component
    {
        private readonly List<Form> open = new List<Form>();

        public int AutoFormDelay { get; set; } = 7000;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowPinButton { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, Size = new Size(340, 120),
                BackColor = Color.WhiteSmoke, Padding = new Padding(1)
            };
            int left = 10;
            var body = new List<Control>();
            if (info.Image != null)
            {
                body.Add(new PictureBox { Image = info.Image, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(10, 10, 40, 40) });
                left = 58;
            }
            body.Add(new Label { Text = info.Caption, Font = new Font(form.Font, FontStyle.Bold), Bounds = new Rectangle(left, 8, 330 - left - 50, 20) });
            body.Add(new Label { Text = info.Text, Bounds = new Rectangle(left, 30, 330 - left, 84) });
            foreach (var c in body)
            {
                c.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info));
                if (AllowHotTrack)
                {
                    c.MouseEnter += (s, e) => form.BackColor = Color.Gainsboro;
                    c.MouseLeave += (s, e) => form.BackColor = Color.WhiteSmoke;
                }
                form.Controls.Add(c);
            }

            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            // When the delay runs out the form simply closes, whereas DevExpress plays a hide
            // effect first.
            timer.Tick += (s, e) => form.Close();
            if (ShowCloseButton)
            {
                var close = new Button { Text = "×", FlatStyle = FlatStyle.Flat, Bounds = new Rectangle(312, 4, 24, 22) };
                close.Click += (s, e) => form.Close();
                form.Controls.Add(close);
            }
            if (ShowPinButton)
            {
                var pin = new CheckBox { Text = "📌", Appearance = Appearance.Button, FlatStyle = FlatStyle.Flat, Bounds = new Rectangle(286, 4, 24, 22) };
                pin.CheckedChanged += (s, e) => timer.Enabled = !pin.Checked;
                form.Controls.Add(pin);
            }
            form.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.Gray, 0, 0, form.Width - 1, form.Height - 1);
            form.FormClosed += (s, e) => { timer.Dispose(); open.Remove(form); };

            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            int offset = open.Count * (form.Height + 6);
            bool right = FormLocation == AlertFormLocation.TopRight || FormLocation == AlertFormLocation.BottomRight;
            bool bottom = FormLocation == AlertFormLocation.BottomLeft || FormLocation == AlertFormLocation.BottomRight;
            form.Location = new Point(right ? area.Right - form.Width - 8 : area.Left + 8,
                                      bottom ? area.Bottom - form.Height - 8 - offset : area.Top + 8 + offset);
            open.Add(form);
            // The form appears at once in its final place, whereas DevExpress shows it with the
            // effect set in FormShowingEffect.
            form.Show();
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var f in open.ToArray()) f.Close();
            base.Dispose(disposing);
        }
    }
}
