// Part of the MivaLia server stand-in: hosts the ASMX pages in-process (Debian's xsp4 does not
// start). Created by ApplicationHost.CreateApplicationHost in the ASP.NET application domain, it
// listens with an HttpListener on 127.0.0.1 (also named localhost), hands *.asmx requests to
// HttpRuntime through a small HttpWorkerRequest and serves every other GET as a static file from
// the www folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace MivaLiaServer
{
    public class AspNetHost : MarshalByRefObject
    {
        private HttpListener mListener;

        #region Settings (read by the web services in this application domain)

        public static string DataFolder { get; private set; }
        public static string MailFolder { get; private set; }
        public static string WwwFolder { get; private set; }
        /// <summary>
        /// The password SendMail expects from its callers.
        /// </summary>
        public static string MailPassword { get; private set; }

        #endregion

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Start(int aPort, string aDataFolder, string aMailFolder, string aWwwFolder, string aMailPassword)
        {
            DataFolder = aDataFolder;
            MailFolder = aMailFolder;
            WwwFolder = aWwwFolder;
            MailPassword = aMailPassword;

            mListener = new HttpListener();
            mListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", aPort));
            mListener.Prefixes.Add(string.Format("http://localhost:{0}/", aPort));
            mListener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Listen()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context = mListener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Process(context); });
            }
        }

        private void Process(HttpListenerContext aContext)
        {
            try
            {
                string path = aContext.Request.Url.AbsolutePath;
                if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase) || path.IndexOf(".asmx/", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    ListenerWorkerRequest workerRequest = new ListenerWorkerRequest(aContext);
                    HttpRuntime.ProcessRequest(workerRequest);
                    workerRequest.WaitForEnd();
                }
                else
                {
                    ServeFile(aContext, path);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { aContext.Response.StatusCode = 500; aContext.Response.Close(); } catch { }
            }
        }

        private static void ServeFile(HttpListenerContext aContext, string aPath)
        {
            HttpListenerResponse response = aContext.Response;
            string root = Path.GetFullPath(WwwFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(aPath).TrimStart('/')));
            // Any verb but GET gets 404 here, HEAD included, where ASP.NET's static file handler
            // would also answer HEAD. A missing file also gets 404, and so does a path that
            // resolves outside the www folder, such as /../x.xml.
            if (aContext.Request.HttpMethod != "GET" || !file.StartsWith(root) || !File.Exists(file))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            string extension = Path.GetExtension(file).ToLowerInvariant();
            // Only .xml, .htm, .html and .txt get a content type of their own. Every other file,
            // including CSS, scripts and images, goes out as application/octet-stream, where
            // ASP.NET's MimeMapping would give such files their usual types.
            response.ContentType = extension == ".xml" ? "text/xml" : extension == ".htm" || extension == ".html" ? "text/html" : extension == ".txt" ? "text/plain" : "application/octet-stream";
            byte[] content = File.ReadAllBytes(file);
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }
    }

    /// <summary>
    /// Passes one HttpListener request (verb, path, headers, body) to ASP.NET and its answer
    /// (status, headers, body) back.
    /// </summary>
    internal class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext mContext;
        private readonly byte[] mBody;
        private readonly MemoryStream mResponseBody = new MemoryStream();
        private readonly ManualResetEvent mEnded = new ManualResetEvent(false);
        private int mStatusCode = 200;
        private string mStatusDescription = "OK";
        private readonly List<KeyValuePair<string, string>> mResponseHeaders = new List<KeyValuePair<string, string>>();

        public ListenerWorkerRequest(HttpListenerContext aContext)
            : base(aContext.Request.Url.AbsolutePath.TrimStart('/'), aContext.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            mContext = aContext;
            using (MemoryStream body = new MemoryStream())
            {
                aContext.Request.InputStream.CopyTo(body);
                mBody = body.ToArray();
            }
        }

        public void WaitForEnd()
        {
            mEnded.WaitOne();
        }

        #region Request

        public override string GetHttpVerbName() { return mContext.Request.HttpMethod; }
        public override string GetRawUrl() { return mContext.Request.RawUrl; }
        public override string GetHttpVersion() { return "HTTP/" + mContext.Request.ProtocolVersion; }
        public override string GetRemoteAddress() { return mContext.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return mContext.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return mContext.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return mContext.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return mContext.Request.Url.Host; }

        public override string GetKnownRequestHeader(int aIndex)
        {
            return mContext.Request.Headers[GetKnownRequestHeaderName(aIndex)];
        }

        public override string GetUnknownRequestHeader(string aName)
        {
            return mContext.Request.Headers[aName];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in mContext.Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new string[] { name, mContext.Request.Headers[name] });
            }
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return mBody; }
        public override int GetPreloadedEntityBodyLength() { return mBody.Length; }
        public override int GetTotalEntityBodyLength() { return mBody.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] aBuffer, int aSize) { return 0; }

        #endregion

        #region Response

        public override void SendStatus(int aStatusCode, string aStatusDescription)
        {
            mStatusCode = aStatusCode;
            mStatusDescription = aStatusDescription;
        }

        public override void SendKnownResponseHeader(int aIndex, string aValue)
        {
            mResponseHeaders.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(aIndex), aValue));
        }

        public override void SendUnknownResponseHeader(string aName, string aValue)
        {
            mResponseHeaders.Add(new KeyValuePair<string, string>(aName, aValue));
        }

        public override void SendResponseFromMemory(byte[] aData, int aLength)
        {
            mResponseBody.Write(aData, 0, aLength);
        }

        public override void SendResponseFromFile(string aFileName, long aOffset, long aLength)
        {
            using (FileStream file = File.OpenRead(aFileName))
            {
                byte[] data = new byte[aLength < 0 ? file.Length - aOffset : aLength];
                file.Position = aOffset;
                int read = file.Read(data, 0, data.Length);
                mResponseBody.Write(data, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr aHandle, long aOffset, long aLength)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Nothing is sent on a flush here. The whole answer stays in memory and is written once in
        /// EndOfRequest, so output that ASP.NET flushes early reaches the client only when the
        /// request ends, unlike a host that sends flushed data right away.
        /// </summary>
        public override void FlushResponse(bool aFinalFlush)
        {
        }

        public override void EndOfRequest()
        {
            try
            {
                HttpListenerResponse response = mContext.Response;
                response.StatusCode = mStatusCode;
                response.StatusDescription = mStatusDescription;
                foreach (KeyValuePair<string, string> header in mResponseHeaders)
                {
                    switch (header.Key.ToLowerInvariant())
                    {
                        case "content-type": response.ContentType = header.Value; break;
                        case "content-length": case "transfer-encoding": case "connection": case "keep-alive": case "date": case "server": break;
                        default: response.AddHeader(header.Key, header.Value); break;
                    }
                }
                response.ContentLength64 = mResponseBody.Length;
                mResponseBody.WriteTo(response.OutputStream);
                response.Close();
            }
            finally
            {
                mEnded.Set();
            }
        }

        #endregion
    }
}
