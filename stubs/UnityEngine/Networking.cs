// Stand-in for Unity's engine (UnityEngine.WWW and UnityEngine.Networking): real HTTP GETs
// in the background, through the proxy named by http_proxy, without automatic decompression; a
// failure or a status of 400 and more sets error. Script code only sees the result in the frames.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    internal sealed class HttpGet
    {
        volatile bool m_Done;
        internal byte[] data = new byte[0];
        internal string error;
        internal bool networkError;
        internal int status;

        static HttpGet()
        {
            ServicePointManager.DefaultConnectionLimit = 16;
        }

        internal HttpGet(string url)
        {
            new Thread(() => Run(url)) { IsBackground = true }.Start();
        }

        internal bool done
        {
            get { return m_Done; }
        }

        void Run(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = ProxyFor(request.RequestUri);
                request.AutomaticDecompression = DecompressionMethods.None;
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response is HttpWebResponse failed)
                {
                    response = failed;
                }
                using (response)
                    Read(response);
            }
            catch (Exception e)
            {
                error = e.Message;
                networkError = true;
                status = 0;
            }
            m_Done = true;
        }

        void Read(HttpWebResponse response)
        {
            status = (int)response.StatusCode;
            MemoryStream body = new MemoryStream();
            using (Stream stream = response.GetResponseStream())
                stream.CopyTo(body);
            data = body.ToArray();
            if (status >= 400)
                error = "HTTP/" + response.ProtocolVersion + " " + status + " " + response.StatusDescription;
        }

        // http_proxy when set, unless the host is listed in no_proxy.
        static IWebProxy ProxyFor(Uri uri)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            if (string.IsNullOrEmpty(proxy))
                return null;
            string noProxy = Environment.GetEnvironmentVariable("no_proxy") ?? Environment.GetEnvironmentVariable("NO_PROXY") ?? "";
            foreach (string entry in noProxy.Split(','))
            {
                string host = entry.Trim().TrimStart('*').TrimStart('.');
                if (host.Length > 0 && (uri.Host == host || uri.Host.EndsWith("." + host)))
                    return null;
            }
            return new WebProxy(new Uri(proxy.Contains("://") ? proxy : "http://" + proxy));
        }
    }

    public class WWW : IDisposable
    {
        readonly HttpGet m_Get;

        public WWW(string url)
        {
            m_Get = new HttpGet(url);
        }

        internal bool isDone
        {
            get { return m_Get.done; }
        }

        public string error
        {
            get { return m_Get.done ? m_Get.error : null; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Get.data); }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D texture = new Texture2D(2, 2);
                texture.LoadImage(m_Get.data);
                return texture;
            }
        }

        public void Dispose()
        {
        }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        readonly string m_Url;
        internal HttpGet m_Get;
        DownloadHandler m_DownloadHandler;

        /// <summary>
        /// This constructor is internal and takes its handler, while Unity's UnityWebRequest offers
        /// public constructors.
        /// </summary>
        internal UnityWebRequest(string url, DownloadHandler downloadHandler)
        {
            m_Url = url;
            m_DownloadHandler = downloadHandler;
            downloadHandler.m_Request = this;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, new DownloadHandler());
        }

        /// <summary>
        /// A second call starts another GET and returns a new operation here, while Unity throws
        /// once a request has been sent.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_Get = new HttpGet(m_Url);
            return new UnityWebRequestAsyncOperation(this);
        }

        /// <summary>
        /// The property is internal here and public in Unity, so scripts learn of completion only
        /// through the async operation.
        /// </summary>
        internal bool isDone
        {
            get { return m_Get != null && m_Get.done; }
        }

        public bool isNetworkError
        {
            get { return isDone && m_Get.networkError; }
        }

        public bool isHttpError
        {
            get { return isDone && m_Get.status >= 400; }
        }

        public string error
        {
            get { return isDone ? m_Get.error : null; }
        }

        public DownloadHandler downloadHandler
        {
            get { return m_DownloadHandler; }
        }

        /// <summary>
        /// Dispose does nothing in this stub; in Unity it frees the request's native resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly UnityWebRequest m_Request;

        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            m_Request = request;
            done = () => request.isDone;
        }

        public UnityWebRequest webRequest
        {
            get { return m_Request; }
        }
    }

    public class DownloadHandler
    {
        internal UnityWebRequest m_Request;

        internal DownloadHandler()
        {
        }

        public byte[] data
        {
            get { return m_Request.isDone ? m_Request.m_Get.data : null; }
        }

        public string text
        {
            get { return m_Request.isDone ? Encoding.UTF8.GetString(m_Request.m_Get.data) : null; }
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture
        {
            get
            {
                byte[] bytes = data;
                if (bytes == null)
                    return null;
                Texture2D texture = new Texture2D(2, 2);
                texture.LoadImage(bytes);
                return texture;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            return ((DownloadHandlerTexture)www.downloadHandler).texture;
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, new DownloadHandlerTexture());
        }
    }
}
