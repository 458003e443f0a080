// Stand-in for Microsoft SQL Server (stubs/SqlServer): the extended procedures xp_makecab and
// xp_unpackcab, handed on to Debian's gcab (or lcab where it exists) and cabextract.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SqlServerStandIn
{
    public static class Cab
    {
        public static int Run(Interpreter ip, Session s, string proc, List<Interpreter.ExecArgValue> args, IResults r)
        {
            string Arg(int i) => i < args.Count ? Conv.ToStringValue(args[i].Value, args[i].Type) : null;
            string cab = s.Engine.MapPath(Arg(0));
            if (proc == "xp_makecab")
            {
                // xp_makecab @cabfile, compression, verbose, @file [, @file ...]
                var files = new List<string>();
                for (int i = 3; i < args.Count; i++) if (Arg(i) != null) files.Add(s.Engine.MapPath(Arg(i)));
                foreach (var f in files)
                    if (!File.Exists(f)) throw new SqlError(50000, $"xp_makecab: cannot open file '{f}'.");
                Directory.CreateDirectory(Path.GetDirectoryName(cab));
                ProcessStartInfo psi;
                if (OnPath("lcab"))
                {
                    psi = new ProcessStartInfo("lcab") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
                    psi.ArgumentList.Add("-n");
                    foreach (var f in files) psi.ArgumentList.Add(f);
                    psi.ArgumentList.Add(cab);
                }
                else
                {
                    psi = new ProcessStartInfo("gcab") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
                    psi.ArgumentList.Add("-c"); psi.ArgumentList.Add("-n"); psi.ArgumentList.Add("-z");
                    psi.ArgumentList.Add(cab);
                    foreach (var f in files) psi.ArgumentList.Add(f);
                }
                RunTool(psi, psi.FileName);
                ip.InfoMessage($"xp_makecab: {files.Count} file(s) written to {Arg(0)}");
                return 0;
            }
            // xp_unpackcab @cabfile, @destination, verbose [, @onefile]
            string dest = s.Engine.MapPath(Arg(1) ?? ".");
            if (!File.Exists(cab)) throw new SqlError(50000, $"xp_unpackcab: cannot open cabinet '{Arg(0)}'.");
            Directory.CreateDirectory(dest);
            if (!OnPath("cabextract") && OnPath("gcab"))
            {
                var g = new ProcessStartInfo("gcab") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
                g.ArgumentList.Add("-x"); g.ArgumentList.Add("-C"); g.ArgumentList.Add(dest); g.ArgumentList.Add(cab);
                RunTool(g, "gcab");
                return 0;
            }
            var p2 = new ProcessStartInfo("cabextract") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            p2.ArgumentList.Add("-q");
            p2.ArgumentList.Add("-d");
            p2.ArgumentList.Add(dest);
            if (Arg(3) != null) { p2.ArgumentList.Add("-F"); p2.ArgumentList.Add(Arg(3)); }
            p2.ArgumentList.Add(cab);
            RunTool(p2, "cabextract");
            return 0;
        }

        static bool OnPath(string tool)
        {
            foreach (var dir in (Environment.GetEnvironmentVariable("PATH") ?? "/usr/bin").Split(':'))
                if (File.Exists(Path.Combine(dir, tool))) return true;
            return false;
        }

        static void RunTool(ProcessStartInfo psi, string name)
        {
            Process p;
            try { p = Process.Start(psi); }
            catch (Exception e) { throw new SqlError(50000, $"{name} could not be started ({e.Message}); install Debian's {name} package (cabextract, gcab)."); }
            string err = p.StandardError.ReadToEnd();
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(50000, $"{name} failed: {err.Trim()}");
        }
    }
}
