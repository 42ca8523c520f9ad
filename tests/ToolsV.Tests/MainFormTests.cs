using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static ToolsV.Tests.TestGame;

namespace ToolsV.Tests
{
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
            File.WriteAllText(steam + "/config/config.vdf", "\"InstallConfigStore\"\n{\n\t\"BaseInstallFolder_1\"\t\t\"" + library + "\"\n}\n");
            File.WriteAllBytes(game + "/GTA5.exe", Program("steam-game", 0));
            Registry.LocalMachine.DeleteSubKeyTree(RockstarKey, false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Valve\Steam"))
                key.SetValue("InstallPath", steam);

            Assert.Equal(new[] { steam, library }, MainForm.SteamLibraryFolders());
            Assert.Equal(game, Path.GetFullPath(MainForm.Get_Fucking_GTAV_Folder()));
            MainForm form = Start();
            Assert.Equal("Steam edition", Part<Label>(form, "labelSteamOrRockstar").Text);
            Assert.Equal("1.0.2699.16", Part<Label>(form, "labelPatchVersion").Text);
        }
    }
}
