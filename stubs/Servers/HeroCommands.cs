// Stand-in game server's commands for heroes, fragments and god souls: each checks the game's tables, changes the state and builds its S2C from it.
namespace Servers
{
    public static class HeroCommands
    {
        /// <summary>The reply body of a command, or null when this file does not serve it.</summary>
        public static byte[] Apply(ServerHost host, Msg.CmdEnum cmd, byte[] body)
        {
            switch (cmd)
            {
                case Msg.CmdEnum.SoulCaliburProtect:
                    return SoulCaliburProtect(host, Msg.SoulCaliburProtect.Deserialize(body));
                default:
                    return null;
            }
        }

        /// <summary>Type 1 locks the player's god soul and type 2 unlocks it; a locked soul cannot be eaten.</summary>
        private static byte[] SoulCaliburProtect(ServerHost host, Msg.SoulCaliburProtect request)
        {
            Msg.SoulCalibur soul = host.Player.Info.SoulCaliburInfos.Find(s => s.Id == request.SoulCaliburId);
            Msg.SoulCaliburProtectS2C s2c = new Msg.SoulCaliburProtectS2C();
            if (soul == null)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                soul.IsProtect = request.Type == 1;
                s2c.SoulCaliburInfo = soul;
            }
            return GameServer.Bytes(s => Msg.SoulCaliburProtectS2C.Serialize(s, s2c));
        }
    }
}
