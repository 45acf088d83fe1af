// Stands in for the browser engine behind System.Windows.Forms.WebBrowser (a renderer that can't be had here).
// Mono loads it when MONO_BROWSER_ENGINE=webkit. It fetches pages with HttpWebRequest and parses them with
// HtmlAgilityPack; it renders nothing and runs no script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        readonly CookieContainer cookies = new CookieContainer();
        readonly Document document;
        readonly List<string> history = new List<string>();
        SynchronizationContext context;
        int index = -1, load;

        public WebBrowser() { document = new Document(cookies); }

        // Loads of http pages end on the thread that created the control, through its synchronization context.
        public bool Load(IntPtr handle, int width, int height)
        {
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            return true;
        }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }
        public bool Initialized => true;
        public IWindow Window => throw new NotSupportedException();
        public IDocument Document => document;
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public INavigation Navigation => this;

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter,
            MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        // Navigation: a list of visited URLs; going back or forward loads the URL again.
        public bool CanGoBack => index > 0;
        public bool CanGoForward => index < history.Count - 1;
        public int HistoryCount => history.Count;
        public bool Back() { if (!CanGoBack) return false; Open(history[--index]); return true; }
        public bool Forward() { if (!CanGoForward) return false; Open(history[++index]); return true; }
        public void Home() { Go("about:blank"); }
        public void Reload() { Reload(ReloadOption.None); }
        public void Reload(ReloadOption option) { if (index >= 0) Open(history[index]); }
        public void Stop() { load++; }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }
        public void Go(string url) { Go(url, LoadFlags.None); }

        public void Go(string url, LoadFlags flags)
        {
            Uri uri;
            // An address that is no URI even with http:// in front loads an error page under about: and the address.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) && !Uri.TryCreate(url == "" ? "about:blank" : "http://" + url, UriKind.Absolute, out uri))
                uri = new Uri("about:" + url);
            if (index < 0 || (flags & LoadFlags.ReplaceHistory) == 0)
            {
                index++;
                history.RemoveRange(index, history.Count - index);
                history.Add(null);
            }
            history[index] = uri.AbsoluteUri;
            Open(history[index]);
        }

        // about: pages load at once, inside the call (any but about:blank is an error page); others are fetched on a
        // worker and shown on the control's thread.
        void Open(string url)
        {
            int id = ++load;
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
            if (url.StartsWith("about:")) { Show(id, url, url == "about:blank" ? "" : ErrorPage(url, "The address is not valid.")); return; }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string html;
                try
                {
                    var request = WebRequest.Create(url);
                    if (request is HttpWebRequest http) http.CookieContainer = cookies;
                    WebResponse response;
                    try { response = request.GetResponse(); }
                    catch (WebException e) when (e.Response != null) { response = e.Response; }
                    using (response)
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        html = reader.ReadToEnd();
                        url = response.ResponseUri.AbsoluteUri;
                    }
                }
                catch (System.Exception e) { html = ErrorPage(url, e.Message); }
                context.Post(__ => Show(id, url, html), null);
            });
        }

        // The page a browser shows for an address it cannot load.
        static string ErrorPage(string url, string error)
        {
            return "<html><head><title>Problem loading page</title></head>\n<body>" + WebUtility.HtmlEncode(Uri.UnescapeDataString(url))
                + ": " + WebUtility.HtmlEncode(error) + "</body></html>";
        }

        void Show(int id, string url, string html)
        {
            if (id != load) return;   // stopped, or another load began since
            document.Load(url, html);
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            StatusChanged?.Invoke(this, new StatusChangedEventArgs("Done", 0));
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(1, 1));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }
    }
}
