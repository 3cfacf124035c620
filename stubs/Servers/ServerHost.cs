// Stand-in for the web API host and the game server: one HttpListener on 127.0.0.1 that routes to both.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Servers
{
    /// <summary>
    /// Start(port) serves http://127.0.0.1:port/ until Stop(). Requests are handled one at a time
    /// on the listener's thread; lock Sync to read or change State from another thread.
    /// </summary>
    public class ServerHost
    {
        private HttpListener m_listener;
        private Thread m_thread;

        public readonly object Sync = new object();
        public StandInState State { get; private set; }
        public PlayerState Player
        {
            get { return State.player; }
        }
        /// <summary>The game's tables folder, Resources/data.</summary>
        public string DataDir { get; private set; }
        public int Port { get; private set; }
        public GameServer Game { get; private set; }
        public WebApi Web { get; private set; }

        public ServerHost(StandInState state, string dataDir)
        {
            State = state;
            DataDir = dataDir;
            Game = new GameServer(this);
            Web = new WebApi(this);
        }

        /// <summary>The state.json beside the program and the Resources/data found above the working folder or the program.</summary>
        public static ServerHost FromDefaults()
        {
            return new ServerHost(StandInState.Load(Path.Combine(AppContext.BaseDirectory, "state.json")), FindDataDir());
        }

        public static string FindDataDir()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string data = Path.Combine(dir.FullName, "Resources", "data");
                    if (Directory.Exists(data))
                    {
                        return data;
                    }
                }
            }
            return Path.Combine("Resources", "data");
        }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Start(int port)
        {
            Port = port;
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(BaseUrl + "/");
            m_listener.Start();
            m_thread = new Thread(Serve);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_listener != null)
            {
                m_listener.Close();
                m_listener = null;
            }
        }

        private void Serve()
        {
            HttpListener listener = m_listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    lock (Sync)
                    {
                        Handle(context);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("servers: " + context.Request.Url + " " + e);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    try
                    {
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            Console.WriteLine("servers: " + request.HttpMethod + " " + request.Url.PathAndQuery);
            if (request.Url.AbsolutePath == "/AppInterface")
            {
                MemoryStream body = new MemoryStream();
                request.InputStream.CopyTo(body);
                Send(context, Game.Handle(body.ToArray(), request.QueryString), "application/octet-stream");
                return;
            }
            Web.Handle(context);
        }

        /// <summary>Writes the whole answer, or from the Range start on; HEAD gets the length alone.</summary>
        public static void Send(HttpListenerContext context, byte[] data, string contentType)
        {
            HttpListenerResponse response = context.Response;
            response.ContentType = contentType;
            int start = 0;
            string range = context.Request.Headers["Range"];
            if (range != null && range.StartsWith("bytes=") && int.TryParse(range.Substring(6).Split('-')[0], out start) && start > 0)
            {
                start = Math.Min(start, data.Length);
                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + start + "-" + (data.Length - 1) + "/" + data.Length);
            }
            response.ContentLength64 = data.Length - start;
            if (context.Request.HttpMethod != "HEAD")
            {
                response.OutputStream.Write(data, start, data.Length - start);
            }
        }
    }
}
