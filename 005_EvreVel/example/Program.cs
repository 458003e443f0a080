using System;
using System.IO;

// Lays out the three setup steps where Installer.Start() looks for them (MSDE\ and TelReport\
// in the program's folder), as small stand-in scripts that record that they ran
// in steps.txt, runs the installer, and prints the steps that ran and the installer's log.
class Program
{
    static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string steps = Path.Combine(dir, "steps.txt");
        foreach (string step in new[] { "MSDE/st.bat", "TelReport/RegTel.bat", "MSDE/setup.exe" })
        {
            string file = dir + step;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "#!/bin/sh\necho \"" + step + " ran\" >> '" + steps + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + file + "'").WaitForExit();
        }
        EvreVel.Installer.Start();
        Console.WriteLine(File.ReadAllText(steps));
        Console.WriteLine(File.ReadAllText(Path.Combine(dir, "Log.txt")));
    }
}
