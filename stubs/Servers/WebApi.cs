// Stand-in for the web API host: server data and server list, announcement, function switches, device register, client logs, recharge items and the resource and dictionary zips.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using LitJson;

namespace Servers
{
    public class WebApi
    {
        private readonly ServerHost m_host;

        /// <summary>Devices registered through /web/client/clientSetup, as "channel,device,version".</summary>
        public readonly List<string> Devices = new List<string>();
        /// <summary>The info of each /web/client/clientLog call.</summary>
        public readonly List<string> ClientLogs = new List<string>();

        public WebApi(ServerHost host)
        {
            m_host = host;
        }

        private StandInState State
        {
            get { return m_host.State; }
        }

        public string ResUrl
        {
            get { return m_host.BaseUrl + "/res/" + State.resVersion + ".zip"; }
        }

        public string DictUrl
        {
            get { return m_host.BaseUrl + "/dict/dict_" + State.dictVersion + ".zip"; }
        }

        public void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string info = context.Request.QueryString["info"];
            switch (path)
            {
                case "/web/server/serverdata":
                    SendJson(context, ServerData());
                    return;
                case "/web/server/clientAnnounce":
                    ClientAnnounce announce = new ClientAnnounce();
                    announce.announceVersion = State.announceVersion;
                    announce.announce = State.announce;
                    SendJson(context, announce);
                    return;
                case "/web/server/serverFunctionOpenInfo":
                    SendJson(context, State.functions);
                    return;
                case "/web/server/recahrgeItem":
                    SendJson(context, State.rechargeItems);
                    return;
                case "/web/client/clientSetup":
                    Devices.Add(info);
                    SendText(context, "1");
                    return;
                case "/web/client/clientLog":
                case "/web/client/clientValid":
                    ClientLogs.Add(info);
                    SendText(context, "1");
                    return;
            }
            if (path == new System.Uri(ResUrl).AbsolutePath)
            {
                ServerHost.Send(context, Zip("resVersion.txt", State.resVersion), "application/zip");
            }
            else if (path == new System.Uri(DictUrl).AbsolutePath)
            {
                ServerHost.Send(context, Zip("dictVersion.txt", State.dictVersion.ToString()), "application/zip");
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        /// <summary>The versions, the zips' addresses and the server list, each server at this stand-in's /AppInterface.</summary>
        public GetServerDataPojo ServerData()
        {
            GetServerDataPojo data = new GetServerDataPojo();
            data.clientVersionInfo = new ClientVersionInfoPojo();
            data.clientVersionInfo.minVersion = State.minVersion;
            data.clientVersionInfo.updateUrl = m_host.BaseUrl + "/package";
            data.clientVersionInfo.gameResUrl = ResUrl;
            data.clientDictInfo = new ClientDictInfoPojo();
            data.clientDictInfo.curDictDataVersion = State.dictVersion;
            data.clientDictInfo.updateUrl = DictUrl;
            data.announceVersion = State.announceVersion;
            data.serverInfoPojo = new List<ServerInfoPojo>();
            foreach (ServerEntry entry in State.servers)
            {
                ServerInfoPojo server = new ServerInfoPojo();
                server.serverId = entry.id;
                server.ip = "127.0.0.1";
                server.port = m_host.Port;
                server.serverNum = entry.num;
                server.serverName = entry.name;
                server.serverState = entry.state;
                server.message = entry.message;
                server.clientDisSort = data.serverInfoPojo.Count;
                server.serverVersion = State.serverVersion;
                server.canCompress = State.canCompress;
                data.serverInfoPojo.Add(server);
            }
            return data;
        }

        /// <summary>A zip of one text file, built on each request; the fixed date keeps its bytes the same for a resumed download.</summary>
        public static byte[] Zip(string name, string text)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(ms))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                ZipEntry entry = new ZipEntry(name);
                entry.DateTime = new System.DateTime(2000, 1, 1);
                zip.PutNextEntry(entry);
                zip.Write(bytes, 0, bytes.Length);
            }
            return ms.ToArray();
        }

        private static void SendJson(HttpListenerContext context, object value)
        {
            ServerHost.Send(context, Encoding.UTF8.GetBytes(JsonMapper.ToJson(value)), "application/json; charset=utf-8");
        }

        private static void SendText(HttpListenerContext context, string text)
        {
            ServerHost.Send(context, Encoding.UTF8.GetBytes(text), "text/plain; charset=utf-8");
        }
    }
}
