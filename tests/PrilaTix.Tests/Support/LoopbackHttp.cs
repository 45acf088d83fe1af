using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrilaTix.Tests
{
    /// <summary>
    /// A small web server on 127.0.0.1 for tests: serves the pages it is given and records every
    /// request (also when it is used as a proxy, the request line then holds the full URL).
    /// </summary>
    sealed class LoopbackHttp : IDisposable
    {
        public class Page
        {
            public int Status = 200;
            public string Body = "";
            public string ContentType = "text/html";
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
            public int DelayMs = 0;
        }

        readonly HttpListener _listener = new HttpListener();
        public readonly ConcurrentDictionary<string, Page> Pages = new ConcurrentDictionary<string, Page>();
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        /// <summary>Answers any path that has no page of its own; null gives 404.</summary>
        public Page Fallback;
        public readonly int Port;

        public LoopbackHttp()
        {
            Port = FreePort();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url(string _path = "/") { return "http://127.0.0.1:" + Port + _path; }

        public Page Add(string _path, string _body, int _status = 200)
        {
            var _page = new Page { Body = _body, Status = _status };
            Pages[_path] = _page;
            return _page;
        }

        public static int FreePort()
        {
            var _l = new TcpListener(IPAddress.Loopback, 0);
            _l.Start();
            int _port = ((IPEndPoint)_l.LocalEndpoint).Port;
            _l.Stop();
            return _port;
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext _ctx;
                try { _ctx = _listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(_ctx));
            }
        }

        void Answer(HttpListenerContext _ctx)
        {
            try
            {
                Requests.Enqueue(_ctx.Request.HttpMethod + " " + _ctx.Request.RawUrl);
                Page _page;
                if (!Pages.TryGetValue(_ctx.Request.Url.AbsolutePath, out _page)) _page = Fallback;
                if (_page == null) _page = new Page { Status = 404, Body = "not found" };
                if (_page.DelayMs > 0) Thread.Sleep(_page.DelayMs);
                _ctx.Response.StatusCode = _page.Status;
                _ctx.Response.ContentType = _page.ContentType;
                foreach (var _h in _page.Headers) _ctx.Response.Headers[_h.Key] = _h.Value;
                byte[] _bytes = Encoding.UTF8.GetBytes(_page.Body);
                _ctx.Response.ContentLength64 = _bytes.Length;
                if (_ctx.Request.HttpMethod != "HEAD") _ctx.Response.OutputStream.Write(_bytes, 0, _bytes.Length);
                _ctx.Response.Close();
            }
            catch { }
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }
}
