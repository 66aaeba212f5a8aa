// Stands in for Microsoft Edge WebView2 (Microsoft.Web.WebView2.WinForms / .Core), whose native
// runtime is Windows-only and can't run here. It holds only what View/IA/FormBrowserIA*.cs call.
// It loads no page: it shows the address it was told to open, keeps the back/forward history, and
// reports each navigation as not successful, as WebView2 does when a page can't be loaded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2CreationProperties
    {
    }

    public class CoreWebView2Settings
    {
        /// <summary>
        /// These flags are kept but change nothing, whereas in WebView2 they switch the default
        /// context menus, DevTools and the status bar.
        /// </summary>
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool AreDevToolsEnabled { get; set; } = true;
        public bool IsStatusBarEnabled { get; set; } = true;
    }

    public class CoreWebView2Profile
    {
        public string DefaultDownloadFolderPath { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess) { IsSuccess = isSuccess; }
        public bool IsSuccess { get; }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        public CoreWebView2InitializationCompletedEventArgs(bool isSuccess) { IsSuccess = isSuccess; }
        public bool IsSuccess { get; }
    }

    public class CoreWebView2
    {
        private readonly List<string> _history = new List<string>();
        private int _position = -1;

        internal event Action<string> SourceChanged;

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public CoreWebView2Profile Profile { get; } = new CoreWebView2Profile();

        public string Source => _position >= 0 ? _history[_position] : "about:blank";

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(string uri)
        {
            _history.RemoveRange(_position + 1, _history.Count - _position - 1);
            _history.Add(uri);
            _position = _history.Count - 1;
            Show();
        }

        public void GoBack()
        {
            if (_position > 0) { _position--; Show(); }
        }

        public void GoForward()
        {
            if (_position < _history.Count - 1) { _position++; Show(); }
        }

        public void Reload()
        {
            if (_position >= 0) Show();
        }

        private void Show()
        {
            SourceChanged?.Invoke(Source);
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false));
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private readonly TextBox _address = new TextBox { ReadOnly = true, Dock = DockStyle.Top };
        private readonly Label _message = new Label
        {
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            Text = "O navegador embutido (WebView2) não está disponível neste sistema.\nEndereço solicitado acima."
        };

        public WebView2()
        {
            Controls.Add(_message);
            Controls.Add(_address);
        }

        /// <summary>
        /// This is stored but never read, whereas in WebView2 these properties shape the
        /// environment that EnsureCoreWebView2Async creates.
        /// </summary>
        public CoreWebView2CreationProperties CreationProperties { get; set; }

        /// <summary>Null until EnsureCoreWebView2Async has run.</summary>
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Task EnsureCoreWebView2Async()
        {
            // This runs synchronously and always reports success, so the event fires before the
            // already completed task is returned. Real WebView2 finishes later and reports failure
            // when the runtime is missing.
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.SourceChanged += uri => _address.Text = uri;
                CoreWebView2.NavigationCompleted += (s, e) => NavigationCompleted?.Invoke(this, e);
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(true));
            }
            return Task.CompletedTask;
        }
    }
}
