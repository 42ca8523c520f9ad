// Stand-in for the programs that can't be had here: the game's GTA5.exe and GTAVLauncher.exe,
// ScriptHookV's scripthookv.dll, and what the file server hands out ("GTAV Migration Tool.exe",
// "ToolsV Updater.exe"). stubs/start compiles it with mcs, with the version each file must show.
// A run writes one line to the log named by TOOLSV_STANDINS_LOG; as the launcher it also starts the
// game's process, GTA5 on PATH (a copy of sleep), which the intro-bypass stand-in waits for.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

static class StandIn
{
    static void Main(string[] args)
    {
        string self = Assembly.GetEntryAssembly().Location;
        string name = Path.GetFileName(self);
        string line = name + " started" + (args.Length > 0 ? " with " + string.Join(" ", args) : "");

        if (name == "GTAVLauncher.exe")
        {
            string commandline = Path.Combine(Path.GetDirectoryName(self), "commandline.txt");
            line += "; commandline.txt: " + string.Join(" ", File.ReadAllLines(commandline));
            Process.Start("GTA5", "5");
        }
        else if (name == "ToolsV Updater.exe")
        {
            string info = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/ToolsV/Info.txt";
            line += "; Info.txt: " + File.ReadAllText(info);
        }

        File.AppendAllText(Environment.GetEnvironmentVariable("TOOLSV_STANDINS_LOG"), line + Environment.NewLine);
    }
}
