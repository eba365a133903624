// Replacement of the MIG server for development: a small web server that hosts the ASMX services
// of the web root (www/) in Mono's ASP.NET runtime, with xsp4's options:
//   mono MigServerHost.exe --address 127.0.0.1 --port 80 --root <www> [--nonstop]
// Debian's xsp4 (4.2) cannot start under Mono 6.8 (TypeLoadException on
// Mono.Security.Protocol.Tls.PrivateKeySelectionCallback, mono/mono#18500), so this does its part:
// an HttpListener inside the ASP.NET application domain hands every request to HttpRuntime.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace MigServer.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = "127.0.0.1", root = Directory.GetCurrentDirectory();
            int port = 8080;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": address = args[++i]; break;
                    case "--port": port = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--root": root = args[++i]; break;
                    // The --nonstop option is accepted and ignored. This host never reads the
                    // console, so there is no key press for it to stop on. For xsp4, the same
                    // option turns off stopping the server when Enter is pressed.
                    case "--nonstop": break;
                    default:
                        Console.Error.WriteLine("usage: MigServerHost.exe [--address 127.0.0.1] [--port 80] [--root <web root>] [--nonstop]");
                        return 2;
                }
            }
            root = Path.GetFullPath(root).TrimEnd('/') + "/";
            string prefix = "http://" + address + ":" + port + "/";
            Console.WriteLine("MIG server host: " + prefix + " from " + root);
            Listener listener = null;
            int failures = 0;
            while (true)
            {
                try
                {
                    if (listener == null || !listener.IsAlive())
                    {
                        // (Re)creates the application's domain, e.g. after ASP.NET unloaded it when bin/ changed.
                        if (listener != null) Console.WriteLine("application domain unloaded: starting it again");
                        listener = (Listener)ApplicationHost.CreateApplicationHost(typeof(Listener), "/", root);
                        listener.Start(prefix, root);
                        failures = 0;
                    }
                }
                catch (AppDomainUnloadedException) { listener = null; continue; }
                catch (Exception e)
                {
                    Console.Error.WriteLine("cannot serve " + prefix + ": " + e);
                    listener = null;
                    if (++failures == 10) return 1;
                }
                Thread.Sleep(200);
            }
        }
    }

    /// <summary>Lives in the ASP.NET application domain: accepts requests and runs them through HttpRuntime.</summary>
    public class Listener : MarshalByRefObject
    {
        HttpListener http;
        string root;

        public override object InitializeLifetimeService() { return null; }

        public bool IsAlive() { return http != null && http.IsListening; }

        public void Start(string prefix, string physicalRoot)
        {
            root = physicalRoot;
            http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            // ASP.NET unloads this domain when bin/ or web.config change: free the port for the next one.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { http.Close(); } catch { } };
            var t = new Thread(Loop) { IsBackground = true, Name = "MigServer listener" };
            t.Start();
        }

        void Loop()
        {
            while (http.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = http.GetContext(); }
                catch (Exception) { if (!http.IsListening) return; continue; }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { HttpRuntime.ProcessRequest(new ListenerWorkerRequest(ctx, root)); }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                    }
                });
            }
        }
    }

    /// <summary>One request of the HttpListener as ASP.NET sees it. The answer is buffered and sent at EndOfRequest.</summary>
    public class ListenerWorkerRequest : HttpWorkerRequest
    {
        readonly HttpListenerContext ctx;
        readonly HttpListenerRequest req;
        readonly string root;
        readonly MemoryStream body = new MemoryStream();
        readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        int status = 200;
        string statusText = "OK";
        bool ended;

        public ListenerWorkerRequest(HttpListenerContext ctx, string root)
        {
            this.ctx = ctx;
            req = ctx.Request;
            this.root = root;
        }

        // ---------------------------------------------------------------- request
        public override string GetUriPath() { return req.Url.AbsolutePath; }
        public override string GetQueryString() { var q = req.Url.Query; return q.StartsWith("?") ? q.Substring(1) : q; }
        public override string GetRawUrl() { return req.RawUrl; }
        public override string GetHttpVerbName() { return req.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + req.ProtocolVersion.Major + "." + req.ProtocolVersion.Minor; }
        public override string GetRemoteAddress() { return req.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return req.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return req.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return req.LocalEndPoint.Port; }
        public override string GetServerName() { return req.Url.Host; }
        public override string GetProtocol() { return "HTTP"; }
        public override bool IsSecure() { return false; }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return root; }
        public override string GetFilePath() { return req.Url.AbsolutePath; }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetPathInfo() { return ""; }

        public override string MapPath(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath) || virtualPath == "/") return root;
            return Path.Combine(root, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index) { return req.Headers[GetKnownRequestHeaderName(index)]; }

        public override string GetUnknownRequestHeader(string name) { return req.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            var list = new List<string[]>();
            foreach (string name in req.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0) list.Add(new[] { name, req.Headers[name] });
            return list.ToArray();
        }

        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "HTTPS": return "off";
                case "SERVER_SOFTWARE": return "MigServerHost";
                default: return null;
            }
        }

        public override byte[] GetPreloadedEntityBody() { return null; }
        public override bool IsEntireEntityBodyIsPreloaded() { return false; }
        public override int GetTotalEntityBodyLength() { return (int)Math.Max(0, req.ContentLength64); }

        public override int ReadEntityBody(byte[] buffer, int size) { return req.InputStream.Read(buffer, 0, size); }

        public override int ReadEntityBody(byte[] buffer, int offset, int size) { return req.InputStream.Read(buffer, offset, size); }

        // ---------------------------------------------------------------- response
        public override void SendStatus(int statusCode, string statusDescription) { status = statusCode; statusText = statusDescription; }

        public override void SendKnownResponseHeader(int index, string value) { headers.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(index), value)); }

        public override void SendUnknownResponseHeader(string name, string value) { headers.Add(new KeyValuePair<string, string>(name, value)); }

        public override void SendResponseFromMemory(byte[] data, int length) { body.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = File.OpenRead(filename))
            {
                f.Seek(offset, SeekOrigin.Begin);
                var buf = new byte[64 * 1024];
                long left = length < 0 ? f.Length - offset : length;
                int n;
                while (left > 0 && (n = f.Read(buf, 0, (int)Math.Min(buf.Length, left))) > 0) { body.Write(buf, 0, n); left -= n; }
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }

        /// <summary>
        /// Nothing is sent here. The status, headers and body stay in memory until EndOfRequest
        /// writes them in one go. xsp4's worker request sends buffered output to the client when it
        /// is flushed.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            if (ended) return;
            ended = true;
            var res = ctx.Response;
            try
            {
                res.StatusCode = status;
                if (!string.IsNullOrEmpty(statusText)) res.StatusDescription = statusText;
                foreach (var h in headers)
                {
                    switch (h.Key.ToLowerInvariant())
                    {
                        case "content-length": case "transfer-encoding": case "connection": case "keep-alive": case "server": case "date": break;
                        case "content-type": res.ContentType = h.Value; break;
                        default: res.AddHeader(h.Key, h.Value); break;
                    }
                }
                res.ContentLength64 = body.Length;
                if (body.Length > 0) res.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            }
            finally
            {
                try { res.Close(); } catch { }
            }
        }
    }
}
