// Stand-in for the game server's /AppInterface: decodes HttpClient's requests, applies each command to the player and frames the reply as HttpClient.HandleResult reads it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace Servers
{
    public class GameServer
    {
        /// <summary>Ret for a request whose signature does not match.</summary>
        public const int BadSign = (int)Msg.ErrorEnum.ServerLogicError;
        /// <summary>Ret for a command this stand-in does not serve, and ErrCode when a command's condition fails.</summary>
        public const int CannotDo = 1003;
        /// <summary>Replies longer than this are zipped when the server list allows it.</summary>
        public const int ZipOver = 128;

        private readonly ServerHost m_host;
        private string m_token = string.Empty;
        private bool m_away;
        private readonly List<Msg.PushBody> m_pushes = new List<Msg.PushBody>();
        private readonly List<byte[]> m_cached = new List<byte[]>();

        public GameServer(ServerHost host)
        {
            m_host = host;
        }

        private PlayerState Player
        {
            get { return m_host.Player; }
        }

        /// <summary>
        /// Queues a push for the next reply; while the client is in the background (ClientGameOut)
        /// it is kept, framed as CodeFactory reads it, for the ClientGameIn reply.
        /// </summary>
        public void Push(int header, byte[] body)
        {
            if (m_away)
            {
                m_cached.Add(new CodeFactory().Encode(new Packet { Header = header, ByteBuf = body }));
                return;
            }
            Msg.PushBody push = new Msg.PushBody();
            push.Header = header;
            push.BodyBytes = body;
            m_pushes.Add(push);
        }

        /// <summary>Tells the client that its account logged in elsewhere.</summary>
        public void Kick()
        {
            Msg.KickPlayerS2C kick = new Msg.KickPlayerS2C();
            kick.ErrCode = 1;
            Push((int)Msg.CmdEnum.ServerNotify, Bytes(s => Msg.KickPlayerS2C.Serialize(s, kick)));
        }

        /// <summary>The player's resources after a change, as the resource push.</summary>
        public void PushPlayerRes()
        {
            Push((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, Bytes(s => Msg.PlayerRes.Serialize(s, Player.Info.PlayerRes)));
        }

        public static byte[] Bytes(Action<Stream> serialize)
        {
            MemoryStream ms = new MemoryStream();
            serialize(ms);
            return ms.ToArray();
        }

        /// <summary>The layout of HttpClient.Encode: time, uid, command, token, signature, body, big-endian with int lengths.</summary>
        public byte[] Handle(byte[] request, NameValueCollection query)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(request));
            long time = IPAddress.NetworkToHostOrder(reader.ReadInt64());
            int uid = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            int cmd = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            string token = Encoding.UTF8.GetString(reader.ReadBytes(IPAddress.NetworkToHostOrder(reader.ReadInt32())));
            string sign = Encoding.UTF8.GetString(reader.ReadBytes(IPAddress.NetworkToHostOrder(reader.ReadInt32())));
            byte[] body = reader.ReadBytes(IPAddress.NetworkToHostOrder(reader.ReadInt32()));

            int gameVersion;
            int.TryParse(query["gameversion"], out gameVersion);
            if (sign != Sign(time, uid, cmd, token))
            {
                return Frame(BadSign, cmd, null);
            }
            if (m_host.State.maintenance)
            {
                return Frame((int)Msg.ErrorEnum.ServerMaintenance, cmd, null);
            }
            if (gameVersion < (int)Math.Round(m_host.State.minVersion * 100))
            {
                return Frame((int)Msg.ErrorEnum.ClientVersionMismatch, cmd, null);
            }
            if (query["ServerVersion"] != m_host.State.serverVersion.ToString())
            {
                return Frame((int)Msg.ErrorEnum.ServerVersionChanged, cmd, null);
            }
            if (cmd == (int)Msg.CmdEnum.PlayerLogin)
            {
                return Frame(0, cmd, Login(Msg.PlayerLogin.Deserialize(body)));
            }
            if (uid != Player.Uid || token != m_token)
            {
                // Another login holds the session: the old client is told so and quits.
                Msg.KickPlayerS2C kick = new Msg.KickPlayerS2C();
                kick.ErrCode = 1;
                return Frame(0, (int)Msg.CmdEnum.ServerNotify, Bytes(s => Msg.KickPlayerS2C.Serialize(s, kick)));
            }
            byte[] reply = Apply(cmd, body);
            return reply == null ? Frame(CannotDo, cmd, null) : Frame(0, cmd, reply);
        }

        public static string Sign(long time, int uid, int cmd, string token)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(time + "_SIGN_SALT_PLACEHOLDER_" + uid + "_" + cmd + "_" + token));
            return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
        }

        private byte[] Login(Msg.PlayerLogin login)
        {
            ServerEntry server = m_host.State.servers.Find(s => s.id == login.ServerId);
            Msg.PlayerLoginS2C s2c = new Msg.PlayerLoginS2C();
            s2c.Result = Player.Banned ? 3 : server != null ? server.loginResult : 0;
            s2c.Uid = Player.Uid;
            s2c.Now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            s2c.ServerDataVersion = m_host.State.dataVersion;
            s2c.Token = string.Empty;
            if (s2c.Result == 0)
            {
                m_token = Guid.NewGuid().ToString("N");
                s2c.Token = m_token;
                m_away = false;
                m_cached.Clear();
            }
            Console.WriteLine("servers: login " + login.PlatformUserId + " server " + login.ServerId + " result " + s2c.Result);
            return Bytes(s => Msg.PlayerLoginS2C.Serialize(s, s2c));
        }

        /// <summary>The reply body of a command, or null when this stand-in does not serve it.</summary>
        private byte[] Apply(int cmd, byte[] body)
        {
            switch ((Msg.CmdEnum)cmd)
            {
                case Msg.CmdEnum.LoginPrepareGetInfo:
                    return new byte[0];
                case Msg.CmdEnum.PlayerLoginGetInfo:
                case Msg.CmdEnum.PlayerLoginGetInfoNoPush:
                    return Bytes(s => Msg.PlayerLoginGetInfoS2C.Serialize(s, Player.Info));
                case Msg.CmdEnum.ClientGameOut:
                    m_away = true;
                    Msg.ClientGameOutS2C outS2c = new Msg.ClientGameOutS2C();
                    return Bytes(s => Msg.ClientGameOutS2C.Serialize(s, outS2c));
                case Msg.CmdEnum.ClientGameIn:
                    m_away = false;
                    Msg.ClientGameInS2C inS2c = new Msg.ClientGameInS2C();
                    inS2c.CachedMessages = new List<byte[]>(m_cached);
                    m_cached.Clear();
                    return Bytes(s => Msg.ClientGameInS2C.Serialize(s, inS2c));
                case Msg.CmdEnum.CompositionLeader:
                    return Commands.CompositionLeader(m_host, Msg.CompositionLeader.Deserialize(body));
                case Msg.CmdEnum.UpgrageSoulCalibur:
                    return Commands.UpgrageSoulCalibur(m_host, Msg.UpgrageSoulCalibur.Deserialize(body));
                case Msg.CmdEnum.TakeGrowthReward:
                    return Commands.TakeGrowthReward(m_host, Msg.TakeGrowthReward.Deserialize(body));
                default:
                    Msg.CmdEnum command = (Msg.CmdEnum)cmd;
                    return HeroCommands.Apply(m_host, command, body) ?? RewardCommands.Apply(m_host, command, body)
                        ?? FestivalCommands.Apply(m_host, command, body) ?? GlobalWarCommands.Apply(m_host, command, body)
                        ?? CityCommands.Apply(m_host, command, body);
            }
        }

        /// <summary>
        /// HandleResult's layout: [zip flag] ret, cmd, len, body, then the length of a PushMsg2Client
        /// and its bytes; an error ret ends after len.
        /// </summary>
        public byte[] Frame(int ret, int cmd, byte[] body)
        {
            body = body ?? new byte[0];
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write(IPAddress.HostToNetworkOrder(ret));
            writer.Write(IPAddress.HostToNetworkOrder(cmd));
            writer.Write(IPAddress.HostToNetworkOrder(ret == 0 ? body.Length : 0));
            if (ret == 0)
            {
                writer.Write(body);
                byte[] pushes = new byte[0];
                if (m_pushes.Count > 0)
                {
                    Msg.PushMsg2Client all = new Msg.PushMsg2Client();
                    all.PushBodys = new List<Msg.PushBody>(m_pushes);
                    pushes = Bytes(s => Msg.PushMsg2Client.Serialize(s, all));
                }
                m_pushes.Clear();
                writer.Write(IPAddress.HostToNetworkOrder(pushes.Length));
                writer.Write(pushes);
            }
            byte[] reply = ms.ToArray();
            if (m_host.State.canCompress == 0)
            {
                return reply;
            }
            MemoryStream zipped = new MemoryStream();
            if (reply.Length <= ZipOver)
            {
                zipped.WriteByte(0);
                zipped.Write(reply, 0, reply.Length);
                return zipped.ToArray();
            }
            // As UnZip.UnzipMessageStream reads it: a zip archive whose first entry is the reply.
            zipped.WriteByte(1);
            using (ZipOutputStream zip = new ZipOutputStream(zipped))
            {
                zip.IsStreamOwner = false;
                zip.PutNextEntry(new ZipEntry("reply"));
                zip.Write(reply, 0, reply.Length);
            }
            return zipped.ToArray();
        }
    }
}
