/*
 * Builds a throwaway game setup for the UI tests: a fake Rockstar install with registry values, a
 * ToolsV folder under the test home, and a local HTTP server that answers from the Served table.
 * The static constructor runs before any test uses the class. It wipes Root, picks a free port,
 * starts the server thread, and seeds version.txt and the icon. Tests call Rockstar to lay out the
 * install and Start to open the main window pointed at the server. They then drive controls found
 * with Part and poll with WaitFor.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.Win32;
using ToolsV.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolsV.Tests
{
    /// <summary>
    /// A game install, its registry keys and a file server, all the tests' own: test.runsettings
    /// points HOME (Documents under Mono) and MONO_REGISTRY_PATH into Root.
    /// </summary>
    static class TestGame
    {
        public static readonly string Root = "/tmp/ToolsV.Tests";
        public static readonly string Folder = Root + "/game";
        public const string RockstarKey = @"SOFTWARE\WOW6432Node\Rockstar Games\Grand Theft Auto V";
        public static readonly string ToolsVFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/ToolsV";
        /// <summary>
        /// Maps a request path, without its leading slash and unescaped, to the body sent back;
        /// tests add entries before opening the window that downloads them.
        /// </summary>
        public static readonly Dictionary<string, byte[]> Served = new Dictionary<string, byte[]>();
        public static readonly string FilesURL;
        static readonly HttpListener server = new HttpListener();

        static TestGame()
        {
            // Each run starts from an empty Root, so files left by an earlier run cannot satisfy a
            // test's checks.
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            Directory.CreateDirectory(ToolsVFolder);

            // Binding port 0 lets the OS choose a free port; the port is read and released so the
            // listener can claim it under an http prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            FilesURL = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server.Prefixes.Add(FilesURL);
            server.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            // The served version is the app's own AppVersion setting.
            Served["version.txt"] = Encoding.ASCII.GetBytes(Settings.Default.AppVersion);
            MemoryStream icon = new MemoryStream();
            SystemIcons.Application.Save(icon);
            Served["GTAV.ico"] = icon.ToArray();
            // The icon is both served and already present in the ToolsV folder.
            File.WriteAllBytes(ToolsVFolder + "/GTAV.ico", Served["GTAV.ico"]);
        }

        static void Serve()
        {
            while (true)
            {
                // GetContext blocks until a request arrives, so requests are answered one at a
                // time on this background thread.
                HttpListenerContext context = server.GetContext();
                byte[] body;
                // Unescaping lets a request for "GTAV%20Migration%20Tool.exe" find the key "GTAV
                // Migration Tool.exe"; unknown names get a 404 with an empty body.
                if (Served.TryGetValue(Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(1)), out body))
                    context.Response.OutputStream.Write(body, 0, body.Length);
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        /// <summary>
        /// A new Rockstar-edition install holding the given files, whose launcher copies the
        /// commandline.txt it finds to launched.txt.
        /// </summary>
        public static void Rockstar(params string[] files)
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            // Each listed file holds its own name as text, e.g. Rockstar("x.asi") makes x.asi
            // containing "x.asi".
            foreach (string file in files)
                File.WriteAllText(Folder + "/" + file, file);
            // The launcher is a shell script, so a test can read launched.txt to see the command
            // line file the launch found.
            File.WriteAllText(Folder + "/GTAVLauncher.exe", "#!/bin/sh\ncp \"" + Folder + "/commandline.txt\" \"" + Folder + "/launched.txt\"\n");
            // Waiting for chmod makes the script executable before the test goes on to open the
            // window.
            Process.Start("chmod", "+x \"" + Folder + "/GTAVLauncher.exe\"").WaitForExit();

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RockstarKey))
            {
                key.SetValue("InstallFolder", Folder);
                key.SetValue("Game Type", "Retail");
                key.SetValue("Language", "en-US");
                // PatchVersion matches the file and informational versions that Program stamps
                // into its executables.
                key.SetValue("PatchVersion", "1.0.2699.16");
            }
        }

        public static MainForm Start()
        {
            // Both URLs point at the local server, so every download in a test is answered from
            // Served.
            Settings.Default["FilesURL"] = FilesURL;
            Settings.Default["VersionFileURL"] = FilesURL + "version.txt";
            // Off, so that no start opens the outdated-ScriptHookV box or ends the test run.
            Settings.Default.CheckScriptHook = false;
            Settings.Default.AutoClose = false;
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>The window's control or menu item of that field name.</summary>
        public static T Part<T>(object form, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // this line throw a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void WaitFor(Func<bool> done)
        {
            // Application.DoEvents pumps the window's messages between checks, so work on the UI
            // thread can finish while the test waits; after 20 seconds the final done() check
            // fails the test.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A Windows program with the game's version, which writes "ran" to Root/mark when run,
        /// padded to at least size bytes.
        /// </summary>
        public static byte[] Program(string mark, int size)
        {
            string exe = Root + "/" + mark + ".exe";
            CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
            new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "[assembly: System.Reflection.AssemblyFileVersion(\"1.0.2699.16\")]\n" +
                "[assembly: System.Reflection.AssemblyInformationalVersion(\"1.0.2699.16\")]\n" +
                "class P { static void Main() { System.IO.File.WriteAllText(\"" + Root + "/" + mark + "\", \"ran\"); } }");
            byte[] bytes = File.ReadAllBytes(exe);
            // Array.Resize pads with zero bytes: a size of 240000 yields exactly 240000 bytes when
            // the compiled exe is smaller, while a size of 0 leaves it unchanged.
            Array.Resize(ref bytes, Math.Max(bytes.Length, size));
            return bytes;
        }
    }
}
