// Stand-in game server's commands for the main city's remainder: each checks the game's tables, changes the state and builds its S2C from it.
using System;
using System.Collections.Generic;

namespace Servers
{
    public static class CityCommands
    {
        /// <summary>The client logs that the client sent (ClientLog), oldest first.</summary>
        public static readonly List<string> ClientLogs = new List<string>();

        /// <summary>The reply body of a command, or null when this file does not serve it.</summary>
        public static byte[] Apply(ServerHost host, Msg.CmdEnum cmd, byte[] body)
        {
            switch (cmd)
            {
                case Msg.CmdEnum.ClientLog:
                    string content = Msg.ClientLog.Deserialize(body).Content;
                    lock (ClientLogs)
                    {
                        ClientLogs.Add(content);
                    }
                    Console.WriteLine("servers: client log " + content);
                    return new byte[0];
                case (Msg.CmdEnum)ServerResponseMsgType.MSG_ResponseRefreshLeaguePvENameS2C:
                    return ChangeName(host, Msg.RefreshLeaguePvEName.Deserialize(body));
                default:
                    return null;
            }
        }

        /// <summary>A new, non-empty name costs default_value row 4's value in gold; a resource push follows.</summary>
        private static byte[] ChangeName(ServerHost host, Msg.RefreshLeaguePvEName request)
        {
            Msg.PlayerLoginGetInfoS2C info = host.Player.Info;
            int cost = TableFile.Load(host.DataDir, "default_value").GetInt(4, "value");
            string name = (request.UName ?? string.Empty).Trim();
            Msg.RefreshLeaguePvENameS2C s2c = new Msg.RefreshLeaguePvENameS2C();
            if (name.Length == 0 || info.PlayerRes.Money < cost)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                info.PlayerRes.Money -= cost;
                info.PlayerInfo.UName = name;
                s2c.UName = name;
                host.Game.PushPlayerRes();
            }
            return GameServer.Bytes(s => Msg.RefreshLeaguePvENameS2C.Serialize(s, s2c));
        }
    }
}
