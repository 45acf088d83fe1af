using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace PrilaTix.Tests
{
    /// <summary>
    /// A pyftpdlib server on 127.0.0.1 serving a fresh temporary folder (writable), for the
    /// length of a test.
    /// </summary>
    sealed class LoopbackFtp : IDisposable
    {
        public const string User = "tester";
        public const string Password = "secret";
        public readonly string Root;
        public readonly int Port;
        readonly Process _server;

        public LoopbackFtp()
        {
            Root = Path.Combine(Path.GetTempPath(), "ftproot-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Port = LoopbackHttp.FreePort();
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + Root + " -u " + User + " -P " + Password)
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Reading both redirected streams keeps their pipes drained, so unread output cannot
            // hold the server up.
            _server.BeginErrorReadLine();
            _server.BeginOutputReadLine();
            // Tries to connect up to 100 times, 100 ms apart, about ten seconds in all, before
            // giving up.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch { Thread.Sleep(100); }
            }
            throw new Exception("FTP server did not start");
        }

        public string Url(string _path = "/") { return "ftp://127.0.0.1:" + Port + _path; }

        /// <summary>Writes a file under the served folder and returns its full path.</summary>
        public string Put(string _relativePath, string _content)
        {
            string _full = Path.Combine(Root, _relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(_full));
            File.WriteAllText(_full, _content);
            return _full;
        }

        public void Dispose()
        {
            // Each step ignores its own errors, so disposing never throws.
            try { if (!_server.HasExited) _server.Kill(); _server.WaitForExit(5000); } catch { }
            try { Directory.Delete(Root, true); } catch { }
        }
    }
}
