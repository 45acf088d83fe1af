/*
 * Serves given pages over HTTP/1.1 on a loopback port chosen by the system, answering one request
 * per connection. Serve accepts connections on a background thread and hands each one to Answer on
 * the thread pool. Answer reads the request, logs its method and target in Requests, and picks the
 * Page for its path, else Fallback, else a 404. It then applies Basic authentication and any delay
 * before writing the response. Pages and Requests are concurrent collections because tests and
 * handler threads use them at the same time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrilaTix.Tests
{
    /// <summary>
    /// A small web server on 127.0.0.1 for tests: serves the pages it is given and records every
    /// request (also when it is used as a proxy, the request line then holds the full URL).
    /// A plain socket server: Mono's HttpListener refuses proxy requests for other hosts.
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
            /// <summary>"user:password" the page asks for by Basic authentication; null for none.</summary>
            public string Credentials;
        }

        readonly TcpListener _listener;
        /// <summary>
        /// Keyed by the request's absolute path, without any query string.
        /// </summary>
        public readonly ConcurrentDictionary<string, Page> Pages = new ConcurrentDictionary<string, Page>();
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        /// <summary>Answers any path that has no page of its own; null gives 404.</summary>
        public Page Fallback;
        public readonly int Port;

        public LoopbackHttp()
        {
            // Port 0 lets the system pick a free port, which is read back once the listener has
            // started.
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url(string _path = "/") { return "http://127.0.0.1:" + Port + _path; }

        /// <summary>
        /// Replaces any page already at the path, and returns it so headers or credentials can be
        /// set on it.
        /// </summary>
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
            while (true)
            {
                TcpClient _client;
                // Accept throws once Dispose stops the listener, which ends the loop.
                try { _client = _listener.AcceptTcpClient(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(_client));
            }
        }

        /// <summary>
        /// One request per connection: reads the request line, headers and body, then answers
        /// with the page of its path and closes.
        /// </summary>
        void Answer(TcpClient _client)
        {
            try
            {
                using (_client)
                using (NetworkStream _stream = _client.GetStream())
                {
                    string _head = ReadHead(_stream);
                    string[] _lines = _head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] _requestLine = _lines[0].Split(' ');
                    int _length = 0;
                    foreach (string _line in _lines)
                    {
                        // "Content-Length:" is 15 characters long, so the value starts right after
                        // it.
                        if (_line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) _length = int.Parse(_line.Substring(15).Trim());
                        // Clients that sent Expect wait for this interim answer before they send
                        // the body.
                        if (_line.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase)) Write(_stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    // The body is read and dropped. Read may return fewer bytes than asked for,
                    // hence the loop.
                    for (int _read = 0; _read < _length; ) _read += _stream.Read(new byte[_length - _read], 0, _length - _read);

                    string _target = _requestLine[1];
                    Requests.Enqueue(_requestLine[0] + " " + _target);
                    string _path = _target.StartsWith("/") ? new Uri("http://host" + _target).AbsolutePath : new Uri(_target).AbsolutePath;
                    Page _page;
                    if (!Pages.TryGetValue(_path, out _page)) _page = Fallback;
                    if (_page == null) _page = new Page { Status = 404, Body = "not found" };
                    // The request must carry this exact header line, with the page's user:password
                    // in Base64. Anything else turns the answer into a 401 challenge.
                    if (_page.Credentials != null && Array.IndexOf(_lines, "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_page.Credentials))) < 0)
                        _page = new Page { Status = 401, Body = "unauthorized", Headers = { { "WWW-Authenticate", "Basic realm=\"site\"" } } };
                    if (_page.DelayMs > 0) Thread.Sleep(_page.DelayMs);

                    // Content-Length counts UTF-8 bytes, not characters.
                    byte[] _bytes = Encoding.UTF8.GetBytes(_page.Body);
                    var _response = new StringBuilder("HTTP/1.1 " + _page.Status + " " + System.Web.HttpWorkerRequest.GetStatusDescription(_page.Status) + "\r\n");
                    _response.Append("Content-Type: " + _page.ContentType + "\r\nContent-Length: " + _bytes.Length + "\r\nConnection: close\r\n");
                    foreach (var _h in _page.Headers) _response.Append(_h.Key + ": " + _h.Value + "\r\n");
                    Write(_stream, _response.Append("\r\n").ToString());
                    // A HEAD request gets the headers only, still with the Content-Length of the
                    // full body.
                    if (_requestLine[0] != "HEAD") _stream.Write(_bytes, 0, _bytes.Length);
                }
            }
            catch { }
        }

        static string ReadHead(Stream _stream)
        {
            var _head = new StringBuilder();
            // Reads byte by byte up to the blank line that ends the head, so no body byte is
            // consumed. It stops early if the stream ends.
            while (!_head.ToString().EndsWith("\r\n\r\n"))
            {
                int _b = _stream.ReadByte();
                if (_b < 0) break;
                _head.Append((char)_b);
            }
            return _head.ToString();
        }

        static void Write(Stream _stream, string _text)
        {
            byte[] _bytes = Encoding.ASCII.GetBytes(_text);
            _stream.Write(_bytes, 0, _bytes.Length);
        }

        public void Dispose()
        {
            try { _listener.Stop(); } catch { }
        }
    }
}
