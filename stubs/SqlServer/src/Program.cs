// Stand-in for Microsoft SQL Server (stubs/SqlServer): the console program. It creates the
// databases from their scripts on first start and serves TDS on 127.0.0.1 at the configured port.
//   SqlServerStandIn [--settings FILE] [--port N] [--also-port N] [--data DIR] [--reset] [--init-only] [--log]
using System;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settingsPath = null;
            int? port = null;
            string data = null;
            bool reset = false, initOnly = false, log = false;
            var alsoPorts = new System.Collections.Generic.List<int>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--settings": settingsPath = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--also-port": alsoPorts.Add(int.Parse(args[++i])); break;
                    case "--data": data = args[++i]; break;
                    case "--reset": reset = true; break;
                    case "--init-only": initOnly = true; break;
                    case "--log": log = true; break;
                    case "-h": case "--help":
                        Console.WriteLine("SqlServerStandIn [--settings FILE] [--port N] [--also-port N] [--data DIR] [--reset] [--init-only] [--log]");
                        return 0;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            if (settingsPath == null)
            {
                // settings.json in the folder of the project: beside the program or above it
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null && settingsPath == null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "settings.json")) && File.Exists(Path.Combine(dir.FullName, "SqlServer.csproj")))
                        settingsPath = Path.Combine(dir.FullName, "settings.json");
                if (settingsPath == null && File.Exists(Path.Combine(AppContext.BaseDirectory, "settings.json")))
                    settingsPath = Path.Combine(AppContext.BaseDirectory, "settings.json");
            }
            var settings = Settings.Load(settingsPath);
            if (port.HasValue) settings.Port = port.Value;
            if (data != null) settings.DataDir = Path.GetFullPath(data);
            if (log) settings.LogStatements = true;
            settings.AlsoPorts.AddRange(alsoPorts);
            var engine = new Engine(settings);
            engine.Initialize(reset, Console.Out);
            if (initOnly) return 0;
            using var cts = new CancellationTokenSource();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; cts.Cancel(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => cts.Cancel();
            new TdsServer(engine).Run(cts.Token);
            return 0;
        }
    }
}
