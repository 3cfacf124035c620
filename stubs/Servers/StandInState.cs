// Stand-in servers' world: what the web API serves and the one player the game server keeps, read from state.json.
using System.Collections.Generic;
using System.IO;
using LitJson;

namespace Servers
{
    public class StandInState
    {
        /// <summary>Resource zip name without .zip; the client keeps a downloaded name and skips it later.</summary>
        public string resVersion = "res_1";
        /// <summary>The dictionary zip is fetched while the client's saved version differs.</summary>
        public int dictVersion = 2;
        /// <summary>Table version compared with default_value row 1 at login.</summary>
        public string dataVersion = "1";
        /// <summary>Sent in the server list; a request carrying another ServerVersion gets ret 1007.</summary>
        public int serverVersion = 1;
        /// <summary>The lowest client version served: older ones must update, and get ret 999 from the game server.</summary>
        public double minVersion;
        /// <summary>Non-zero: replies start with the zip flag, and long ones are zipped.</summary>
        public int canCompress = 1;
        /// <summary>True: every game request gets ret 1005.</summary>
        public bool maintenance;
        public string announceVersion = "1";
        public string announce = string.Empty;
        /// <summary>What /web/server/serverFunctionOpenInfo answers.</summary>
        public LoadServerConfig functions = new LoadServerConfig();
        public List<RechargeData> rechargeItems = new List<RechargeData>();
        public List<ServerEntry> servers = new List<ServerEntry>();
        public PlayerState player = new PlayerState();
        public GlobalWarState globalWar = new GlobalWarState();

        public static StandInState Load(string path)
        {
            StandInState state = JsonMapper.ToObject<StandInState>(File.ReadAllText(path));
            // A protobuf round trip gives every list the file leaves out an empty one, as the client gets it.
            Msg.PlayerLoginGetInfoS2C info = state.player.Info;
            state.player.Info = Msg.PlayerLoginGetInfoS2C.Deserialize(GameServer.Bytes(s => Msg.PlayerLoginGetInfoS2C.Serialize(s, info)));
            FestivalCommands.OpenToday(state.player.Info);
            return state;
        }
    }

    /// <summary>One server list entry; all of them point at this stand-in's /AppInterface.</summary>
    public class ServerEntry
    {
        public int id;
        public string num = string.Empty;
        public string name = string.Empty;
        /// <summary>4 is maintenance and 5 not yet open in the list.</summary>
        public int state = 1;
        /// <summary>PlayerLogin.Result for logins to this server: 0 ok, 2 maintenance, 3 banned.</summary>
        public int loginResult;
        public string message = string.Empty;
    }

    /// <summary>
    /// The player, held as the PlayerLoginGetInfoS2C that get-info sends; state.json names its
    /// members as the message does.
    /// </summary>
    public class PlayerState
    {
        public bool Banned;
        public Msg.PlayerLoginGetInfoS2C Info = new Msg.PlayerLoginGetInfoS2C();
        /// <summary>The card guess round dealt: GuessCard row ids by index, which GuessCard shows only once turned.</summary>
        public List<int> GuessDeck = new List<int>();

        public int Uid
        {
            get { return Info.PlayerInfo.Uid; }
        }

        public Msg.Part GetPart(int id)
        {
            Msg.Part part = Info.Parts.Find(p => p.Id == id);
            if (part == null)
            {
                part = new Msg.Part { Id = id };
                Info.Parts.Add(part);
            }
            return part;
        }

        public Msg.Material GetMaterial(int id)
        {
            Msg.Material material = Info.Materials.Find(m => m.Id == id);
            if (material == null)
            {
                material = new Msg.Material { Id = id };
                Info.Materials.Add(material);
            }
            return material;
        }
    }
}
