/*
 * STAND-IN for the organisation's web server. It hosts ASP.NET in this process and serves the
 * site folder (the .asmx web services, whose classes are in this assembly) on 127.0.0.1 only,
 * through an HttpListener; the folder catalogue (iphone/foldertree.xml) and the pictures (imgs/)
 * are answered here as files with their length and date, for HEAD and GET alike.
 * Usage: KioskServer.exe [port]   (default 8731); it runs until it is killed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace KioskServer
{
    /// <summary>
    /// Main builds an ASP.NET application host rooted at the parent of the assembly's folder and
    /// calls Run on the object it returns, which lives in the new application domain; returning
    /// null from InitializeLifetimeService keeps that remoted object from expiring while Run loops.
    /// In Run, the catalogue and picture paths go to ServeFile, and every other path is wrapped in
    /// a ListenerWorkerRequest, which buffers the request body, collects ASP.NET's status, headers
    /// and output, and writes them out in EndOfRequest with its own Content-Length.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string site = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Host).Assembly.Location));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
            host.Run(port);
        }

        public override object InitializeLifetimeService() { return null; }

        public void Run(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Kiosk server stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    string path = ctx.Request.Url.AbsolutePath;
                    if (path.Equals("/iphone/foldertree.xml", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/imgs/"))
                        ServeFile(ctx, Path.Combine(HttpRuntime.AppDomainAppPath, path.Substring(1)));
                    else
                        HttpRuntime.ProcessRequest(new ListenerWorkerRequest(ctx));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                }
            }
        }

        static void ServeFile(HttpListenerContext ctx, string file)
        {
            if (!File.Exists(file) || file.Contains(".."))
            {
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            byte[] body = File.ReadAllBytes(file);
            ctx.Response.ContentType = file.EndsWith(".xml") ? "text/xml" : "image/jpeg";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.Headers["Last-Modified"] = File.GetLastWriteTimeUtc(file).ToString("R");
            if (ctx.Request.HttpMethod != "HEAD")
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }

    /// <summary>
    /// Hands one HttpListener request to ASP.NET and writes ASP.NET's answer back.
    /// </summary>
    class ListenerWorkerRequest : SimpleWorkerRequest
    {
        readonly HttpListenerContext m_Ctx;
        readonly byte[] m_Body;
        readonly MemoryStream m_Out = new MemoryStream();
        readonly List<KeyValuePair<string, string>> m_Headers = new List<KeyValuePair<string, string>>();
        int m_Status = 200;
        string m_StatusText = "OK";

        public ListenerWorkerRequest(HttpListenerContext ctx)
            : base(ctx.Request.Url.AbsolutePath.TrimStart('/'), ctx.Request.Url.Query.TrimStart('?'), new StringWriter())
        {
            m_Ctx = ctx;
            using (MemoryStream ms = new MemoryStream())
            {
                ctx.Request.InputStream.CopyTo(ms);
                m_Body = ms.ToArray();
            }
        }

        public override string GetHttpVerbName() { return m_Ctx.Request.HttpMethod; }
        public override string GetRawUrl() { return m_Ctx.Request.RawUrl; }
        public override string GetUriPath() { return m_Ctx.Request.Url.AbsolutePath; }
        public override string GetRemoteAddress() { return m_Ctx.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return m_Ctx.Request.LocalEndPoint.Port; }
        public override byte[] GetPreloadedEntityBody() { return m_Body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetPreloadedEntityBodyLength() { return m_Body.Length; }

        public override string GetKnownRequestHeader(int index)
        {
            return m_Ctx.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return m_Ctx.Request.Headers[name];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> list = new List<string[]>();
            foreach (string name in m_Ctx.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    list.Add(new string[] { name, m_Ctx.Request.Headers[name] });
            return list.ToArray();
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            m_Status = statusCode;
            m_StatusText = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            m_Headers.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(index), value));
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            m_Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            m_Out.Write(data, 0, length);
        }

        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            HttpListenerResponse resp = m_Ctx.Response;
            resp.StatusCode = m_Status;
            resp.StatusDescription = m_StatusText;
            foreach (KeyValuePair<string, string> h in m_Headers)
            {
                if (h.Key == "Content-Length") continue;
                if (h.Key == "Content-Type") resp.ContentType = h.Value;
                else resp.AddHeader(h.Key, h.Value);
            }
            byte[] body = m_Out.ToArray();
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.Close();
        }
    }
}
