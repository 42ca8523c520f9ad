/*
 * Drives the tool windows opened from the main window's menu, each test on a fresh fake install
 * from TestGame. Each test clicks a menu item or button through Part, then checks files on disk,
 * list contents, saved settings or status text. The shortcut test parses the written .lnk by the
 * Shell Link binary format. The download tests serve programs from Served and wait until the
 * launched program writes its mark file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ToolsV.Properties;
using Xunit;
using static ToolsV.Tests.TestGame;

namespace ToolsV.Tests
{
    public class ToolWindowsTests
    {
        [Fact]
        public void ShortcutCreatorWritesALinkWithTheChosenArgumentsAndGameIcon()
        {
            Rockstar();
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The test home may have no Desktop folder, and the shortcut is written there.
            Directory.CreateDirectory(desktop);
            MainForm form = Start();
            Part<ToolStripMenuItem>(form, "itemShortcutCreator").PerformClick();
            ShortcutCreator creator = Application.OpenForms.OfType<ShortcutCreator>().Last();
            Part<RadioButton>(creator, "radioSPNoMods").Checked = true;
            Part<CheckBox>(creator, "checkBypass").Checked = true;
            Part<TextBox>(creator, "textName").Text = "GTA V test";
            Part<Button>(creator, "buttonCreate").PerformClick();

            byte[] link = File.ReadAllBytes(desktop + "/GTA V test.lnk");
            // The header is 76 (0x4C) bytes long and carries the shell link class ID at offset 4.
            Assert.Equal(0x4C, BitConverter.ToInt32(link, 0));
            Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(link.Skip(4).Take(16).ToArray()));
            // Flags 0xF8 mean a relative path, working directory, arguments, icon location and
            // Unicode strings, with no ID list or link info. String data therefore begins straight
            // after the header.
            Assert.Equal(0xF8, BitConverter.ToInt32(link, 20));
            // A show command of 1 at offset 60 is the normal window state.
            Assert.Equal(1, BitConverter.ToInt32(link, 60));
            List<string> strings = new List<string>();
            int at = 76;
            for (int i = 0; i < 4; i++)
            {
                // Each string is a 16-bit character count followed by that many UTF-16 characters;
                // the four read here are relative path, working directory, arguments and icon
                // location, in that order.
                int count = BitConverter.ToUInt16(link, at);
                strings.Add(Encoding.Unicode.GetString(link, at + 2, count * 2));
                at += 2 + count * 2;
            }
            string exe = Environment.GetCommandLineArgs()[0];
            // The link targets this test process's own exe, and the icon comes from the install's
            // launcher with a backslash separator; radioSPNoMods and checkBypass give "/spoff
            // /bypass".
            Assert.Equal(new[] { exe, Path.GetDirectoryName(exe), "/spoff /bypass", Folder + "\\GTAVLauncher.exe" }, strings);
            // Only the 4-byte terminal block may follow the strings, so the link carries no extra
            // data blocks.
            Assert.Equal(at + 4, link.Length);
        }

        [Fact]
        public void ModManagerListsModsByNameAndMovesThemBothWays()
        {
            // dinput8.dll sits in the game folder but is not an .asi, so it must show in neither
            // list.
            Rockstar("x.asi", "dinput8.dll");
            Directory.CreateDirectory(Folder + "/ToolsV_Mods");
            File.WriteAllText(Folder + "/ToolsV_Mods/scripthookv.dll", "");
            MainForm form = Start();
            Part<ToolStripMenuItem>(form, "itemModManager").PerformClick();
            ModManager manager = Application.OpenForms.OfType<ModManager>().Last();
            ListBox enabled = Part<ListBox>(manager, "listEnabled"), disabled = Part<ListBox>(manager, "listDisabled");

            // Only .asi files count as enabled; every file in ToolsV_Mods counts as disabled.
            Assert.Equal(new[] { "x.asi" }, enabled.Items.Cast<string>());
            Assert.Equal(new[] { "scripthookv.dll" }, disabled.Items.Cast<string>());

            // With nothing selected, either button moves nothing.
            Part<Button>(manager, "btnDisable").PerformClick();
            Part<Button>(manager, "btnEnable").PerformClick();
            Assert.True(File.Exists(Folder + "/x.asi"));
            Assert.True(File.Exists(Folder + "/ToolsV_Mods/scripthookv.dll"));
            Assert.Equal(new[] { "x.asi" }, enabled.Items.Cast<string>());
            Assert.Equal(new[] { "scripthookv.dll" }, disabled.Items.Cast<string>());

            enabled.SelectedItem = "x.asi";
            Part<Button>(manager, "btnDisable").PerformClick();
            Assert.True(File.Exists(Folder + "/ToolsV_Mods/x.asi"));
            Assert.Empty(enabled.Items);
            // Disabling moves the file into ToolsV_Mods, and the disabled list then shows it after
            // scripthookv.dll.
            Assert.Equal(new[] { "scripthookv.dll", "x.asi" }, disabled.Items.Cast<string>());

            disabled.SelectedItem = "x.asi";
            Part<Button>(manager, "btnEnable").PerformClick();
            Assert.True(File.Exists(Folder + "/x.asi"));
            Assert.Equal(new[] { "x.asi" }, enabled.Items.Cast<string>());
        }

        [Fact]
        public void SettingsCheckBoxesWriteTheSettingsAndClosingKeepsThem()
        {
            Rockstar();
            MainForm form = Start();
            Part<ToolStripMenuItem>(form, "itemSettings").PerformClick();
            SettingsForm settings = Application.OpenForms.OfType<SettingsForm>().Last();
            Assert.False(Part<CheckBox>(settings, "chkSHVer").Checked);

            Part<CheckBox>(settings, "chkSHVer").Checked = true;
            Part<CheckBox>(settings, "checkboxClose").Checked = true;
            Assert.True(Settings.Default.CheckScriptHook);
            Assert.True(Settings.Default.AutoClose);

            settings.Close();
            // Clearing both values in memory and then reloading proves that closing the window
            // saved them.
            Settings.Default.CheckScriptHook = false;
            Settings.Default.AutoClose = false;
            Settings.Default.Reload();
            Assert.True(Settings.Default.CheckScriptHook);
            Assert.True(Settings.Default.AutoClose);
            // Only AutoClose is cleared again here; Start sets both values to false for later
            // tests anyway.
            Settings.Default.AutoClose = false;
        }

        [Fact]
        public void ChangelogShowsTheServedText()
        {
            Rockstar();
            Served["Changelog.txt"] = Encoding.UTF8.GetBytes("1.0.0\r\n- first release");
            MainForm form = Start();
            Part<ToolStripMenuItem>(form, "itemChangelog").PerformClick();

            ChangelogForm changelog = Application.OpenForms.OfType<ChangelogForm>().Last();
            Assert.Equal("1.0.0\r\n- first release", Part<TextBox>(changelog, "textChangelog").Text);
            // The served text is also stored in the ToolsV folder.
            Assert.True(File.Exists(ToolsVFolder + "/Changelog.txt"));
        }

        [Fact]
        public void MigrationToolIsDownloadedThenLaunchedOrDeletedWhenTooSmall()
        {
            Rockstar();
            string tool = ToolsVFolder + "/GTAV Migration Tool.exe";
            // Removing the tool first makes the first click download it.
            File.Delete(tool);
            Served["GTAV Migration Tool.exe"] = Program("migration-tool", 240000);
            MainForm form = Start();
            ToolStripMenuItem item = Part<ToolStripMenuItem>(form, "itemMigrationTool");

            item.PerformClick();
            // The first click opens a download window that closes when it is done; the saved file
            // must be the full 240000-byte padded program.
            WaitFor(() => !Application.OpenForms.OfType<DLMigrationToolForm>().Any());
            Assert.Equal(240000, new FileInfo(tool).Length);

            // With the tool now present, the click runs it, and the program writes
            // Root/migration-tool.
            item.PerformClick();
            WaitFor(() => File.Exists(Root + "/migration-tool"));

            // A 1000-byte file counts as the wrong size: the click deletes it and reports the
            // error on the status bar.
            File.WriteAllBytes(tool, new byte[1000]);
            item.PerformClick();
            Assert.False(File.Exists(tool));
            Assert.Equal("Download error (file size does not match).", Part<ToolStripStatusLabel>(form, "statusLabel").Text);
        }

        [Fact]
        public void UpdaterIsDownloadedAndStarted()
        {
            Rockstar();
            Served["ToolsV Updater.exe"] = Program("updater", 0);
            // The download window is given the main window; the test waits until the downloaded
            // updater has run and written Root/updater.
            new DownloadUpdaterForm(Start()).Show();

            WaitFor(() => File.Exists(Root + "/updater"));
            Assert.True(File.Exists(ToolsVFolder + "/ToolsV Updater.exe"));
        }
    }
}
