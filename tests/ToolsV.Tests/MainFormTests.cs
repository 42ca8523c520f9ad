/*
 * Each test prepares a game folder with the TestGame helpers, starts MainForm, and reads or clicks
 * its controls by name through Part. The tests cover the game details shown at start, finding a
 * Steam install through config.vdf, keeping commandline.txt in step with the option boxes, the
 * launch buttons moving mod files between the game folder and ToolsV_Mods, and arguments given to
 * a separate ToolsV.exe process. Launches complete after the click returns, so these tests poll
 * with WaitFor until launched.txt appears, then check the arguments it holds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static ToolsV.Tests.TestGame;

namespace ToolsV.Tests
{
    /// <summary>
    /// xUnit runs the tests of one class one after another, so these tests never use the shared
    /// Folder, registry keys and ToolsV folder at the same time.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void RockstarInstallFillsGameInfoAndMakesModsFolderAndCommandline()
        {
            Rockstar();
            MainForm form = Start();

            Assert.Equal("1.0.2699.16", Part<Label>(form, "labelPatchVersion").Text);
            Assert.Equal(Folder, Part<Label>(form, "labelInstallFolder").Text);
            Assert.Equal("Retail", Part<Label>(form, "labelGameType").Text);
            Assert.Equal("en-US", Part<Label>(form, "labelLanguage").Text);
            Assert.Equal("Rockstar edition", Part<Label>(form, "labelSteamOrRockstar").Text);
            Assert.True(Directory.Exists(Folder + "/ToolsV_Mods"));
            Assert.True(File.Exists(Folder + "/commandline.txt"));
        }

        [Fact]
        public void SteamInstallIsFoundInTheSecondLibraryOfConfigVdf()
        {
            string steam = Root + "/steam", library = Root + "/library";
            string game = library + "/steamapps/common/Grand Theft Auto V";
            Directory.CreateDirectory(steam + "/config");
            Directory.CreateDirectory(game);
            // config.vdf names the extra library as BaseInstallFolder_1. Steam's own folder counts
            // as the first library, so SteamLibraryFolders is expected to return it ahead of
            // library.
            File.WriteAllText(steam + "/config/config.vdf", "\"InstallConfigStore\"\n{\n\t\"BaseInstallFolder_1\"\t\t\"" + library + "\"\n}\n");
            File.WriteAllBytes(game + "/GTA5.exe", Program("steam-game", 0));
            // Deleting the Rockstar key, without throwing if it is absent, means the install can't
            // be found through that key.
            Registry.LocalMachine.DeleteSubKeyTree(RockstarKey, false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Valve\Steam"))
                key.SetValue("InstallPath", steam);

            Assert.Equal(new[] { steam, library }, MainForm.SteamLibraryFolders());
            // The comparison goes through GetFullPath, so only the resolved folder must match, not
            // its spelling.
            Assert.Equal(game, Path.GetFullPath(MainForm.Get_Fucking_GTAV_Folder()));
            MainForm form = Start();
            Assert.Equal("Steam edition", Part<Label>(form, "labelSteamOrRockstar").Text);
            Assert.Equal("1.0.2699.16", Part<Label>(form, "labelPatchVersion").Text);
        }

        [Fact]
        public void CommandlineIsReadWithoutGoStraightToMPAndEditedByTheBoxes()
        {
            Rockstar();
            File.WriteAllLines(Folder + "/commandline.txt", new[] { "-verify", "-goStraightToMP", "-safemode" });
            MainForm form = Start();
            TextBox box = Part<TextBox>(form, "commandlineEdit");

            // Of the three lines in the file, -goStraightToMP is dropped when the file is read,
            // and the boxes for the two kept options start ticked.
            Assert.Equal(new[] { "-verify", "-safemode" }, box.Lines);
            Assert.True(Part<CheckBox>(form, "checkBoxVerify").Checked);
            Assert.True(Part<CheckBox>(form, "checkBoxSafeMode").Checked);
            Assert.False(Part<CheckBox>(form, "checkBoxSPOffline").Checked);

            Part<CheckBox>(form, "checkBoxSPOffline").Checked = true;
            Part<CheckBox>(form, "checkBoxVerify").Checked = false;
            // Unticking a box removes its line, and ticking one appends a line at the end.
            // Starting from -verify, -safemode, ticking offline and then unticking verify gives
            // -safemode, -scOfflineOnly.
            Assert.Equal(new[] { "-safemode", "-scOfflineOnly" }, box.Lines);
            Assert.Equal(box.Text, File.ReadAllText(Folder + "/commandline.txt"));

            // Taking the last option out leaves the box and the file empty.
            Part<CheckBox>(form, "checkBoxSafeMode").Checked = false;
            Part<CheckBox>(form, "checkBoxSPOffline").Checked = false;
            Assert.Equal("", box.Text);
            Assert.Equal("", File.ReadAllText(Folder + "/commandline.txt"));
        }

        [Fact]
        public void StartNormallyWritesCommandlineAndStartsTheLauncher()
        {
            Rockstar("x.asi");
            MainForm form = Start();
            Part<CheckBox>(form, "checkBoxSafeMode").Checked = true;
            Part<Button>(form, "buttonNormal").PerformClick();

            // A normal start must leave the x.asi mod in the game folder.
            WaitFor(() => File.Exists(Folder + "/launched.txt"));
            Assert.Equal(new[] { "-safemode" }, File.ReadAllLines(Folder + "/launched.txt"));
            Assert.True(File.Exists(Folder + "/x.asi"));
        }

        [Fact]
        public void WithoutModsMovesTheModsIntoToolsVModsAndLeavesTheGameFiles()
        {
            // Lower case: these four are moved by that name, and Mono's file names are case-sensitive.
            Rockstar("scripthookv.dll", "scripthookvdotnet.dll", "dinput8.dll", "dsound.dll", "a.asi", "b.asi", "GTA5.exe", "steam_api64.dll", "scripthookv.dll.bak");
            // A copy held from before is replaced by the game folder's; a backup is no mod.
            Directory.CreateDirectory(Folder + "/ToolsV_Mods");
            File.WriteAllText(Folder + "/ToolsV_Mods/scripthookv.dll", "held");
            MainForm form = Start();
            Part<Button>(form, "buttonSPNoMods").PerformClick();

            WaitFor(() => File.Exists(Folder + "/launched.txt"));
            foreach (string mod in new[] { "scripthookv.dll", "scripthookvdotnet.dll", "dinput8.dll", "dsound.dll", "a.asi", "b.asi" })
                Assert.True(File.Exists(Folder + "/ToolsV_Mods/" + mod), mod);
            // The expected content is the file's own name, so the game folder's copy has replaced
            // the one holding "held".
            Assert.Equal("scripthookv.dll", File.ReadAllText(Folder + "/ToolsV_Mods/scripthookv.dll"));
            // Ordinal order puts upper case first, so GTA5.exe and GTAVLauncher.exe sort ahead of
            // commandline.txt.
            Assert.Equal(new[] { "GTA5.exe", "GTAVLauncher.exe", "commandline.txt", "launched.txt", "scripthookv.dll.bak", "steam_api64.dll" },
                Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
        }

        [Fact]
        public void WithModsMovesEveryDisabledFileBack()
        {
            // b.asi is in the game folder too: that copy, the one in use, stays.
            Rockstar("b.asi");
            Directory.CreateDirectory(Folder + "/ToolsV_Mods");
            File.WriteAllText(Folder + "/ToolsV_Mods/a.asi", "");
            File.WriteAllText(Folder + "/ToolsV_Mods/scripthookv.dll", "");
            File.WriteAllText(Folder + "/ToolsV_Mods/b.asi", "held");
            MainForm form = Start();
            Part<Button>(form, "buttonSPMods").PerformClick();

            WaitFor(() => File.Exists(Folder + "/launched.txt"));
            Assert.True(File.Exists(Folder + "/a.asi"));
            Assert.True(File.Exists(Folder + "/scripthookv.dll"));
            Assert.Equal("b.asi", File.ReadAllText(Folder + "/b.asi"));
            // a.asi and scripthookv.dll are moved back. The held b.asi stays in ToolsV_Mods
            // because the game folder already has one, and that copy's content is left unchanged.
            Assert.Equal(new[] { "b.asi" }, Directory.GetFiles(Folder + "/ToolsV_Mods").Select(Path.GetFileName));
        }

        [Fact]
        public void OnlineMovesTheModsAndAddsGoStraightToMP()
        {
            Rockstar("a.asi");
            MainForm form = Start();
            Part<Button>(form, "buttonMP").PerformClick();

            WaitFor(() => File.Exists(Folder + "/launched.txt"));
            Assert.Equal(new[] { "-goStraightToMP" }, File.ReadAllLines(Folder + "/launched.txt"));
            Assert.True(File.Exists(Folder + "/ToolsV_Mods/a.asi"));
        }

        [Fact]
        public void ShortcutArgumentsTickTheBoxesAndStartTheChosenMode()
        {
            Rockstar("x.asi");
            string bin = AppDomain.CurrentDomain.BaseDirectory, app = Root + "/app";
            Directory.CreateDirectory(app);
            // Copies the built ToolsV.exe and its libraries into a fresh folder and points the
            // config's FilesURL at the test's FilesURL, so the program can run as its own process.
            foreach (string file in Directory.GetFiles(bin, "*.dll").Concat(new[] { bin + "/ToolsV.exe" }))
                File.Copy(file, app + "/" + Path.GetFileName(file), true);
            File.WriteAllText(app + "/ToolsV.exe.config", File.ReadAllText(bin + "/ToolsV.exe.config").Replace("https://files.example/toolsv/", FilesURL));

            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + app + "/ToolsV.exe\" /spoff /verify /offline") { UseShellExecute = false });
            try
            {
                WaitFor(() => File.Exists(Folder + "/launched.txt"));
                // /verify and /offline become -verify and -scOfflineOnly, and /spoff moves x.asi
                // out before the launch.
                Assert.Equal(new[] { "-verify", "-scOfflineOnly" }, File.ReadAllLines(Folder + "/launched.txt"));
                Assert.True(File.Exists(Folder + "/ToolsV_Mods/x.asi"));
            }
            finally
            {
                // Runs in finally, so the program is stopped even when an assert fails.
                program.Kill();
            }
        }

        [Fact]
        public void IconDownloadedAtTheFirstStartIsTheWindowIconAtOnceAndLater()
        {
            Rockstar();
            File.Delete(ToolsVFolder + "/GTAV.ico");
            MainForm form = Start();
            Icon blank = form.Icon;

            WaitFor(() => form.Icon != blank);
            Assert.NotEqual(0, form.Icon.ToBitmap().GetPixel(16, 16).A);
            Assert.NotEqual(0, Start().Icon.ToBitmap().GetPixel(16, 16).A);
            // The first icon's centre pixel is fully transparent, so the earlier checks prove that
            // a real picture replaced it and that a form built later has that picture from the
            // start.
            Assert.Equal(0, blank.ToBitmap().GetPixel(16, 16).A);
        }
    }
}
