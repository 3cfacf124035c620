// Stand-in servers' start: serves the web API and the game server on 127.0.0.1 until stopped.
using System;
using System.IO;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        /// <summary>Options: --port N (8090), --state FILE (state.json beside the program), --data DIR (Resources/data).</summary>
        public static int Main(string[] args)
        {
            int port = 8090;
            string statePath = null;
            string dataDir = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[i + 1]);
                        break;
                    case "--state":
                        statePath = args[i + 1];
                        break;
                    case "--data":
                        dataDir = args[i + 1];
                        break;
                    default:
                        Console.Error.WriteLine("usage: servers [--port N] [--state FILE] [--data DIR]");
                        return 2;
                }
            }
            StandInState state = StandInState.Load(statePath ?? Path.Combine(AppContext.BaseDirectory, "state.json"));
            ServerHost host = new ServerHost(state, dataDir ?? ServerHost.FindDataDir());
            host.Start(port);
            Console.WriteLine("servers: listening on " + host.BaseUrl + "/, tables in " + host.DataDir);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.WaitOne();
            host.Stop();
            return 0;
        }
    }
}
