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
                default:
                    return null;
            }
        }
    }
}
