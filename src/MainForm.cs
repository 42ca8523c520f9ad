using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using ToolsV.Properties;

namespace ToolsV
{
	public partial class MainForm : Form
	{
		bool isSteam;
		string SteamInstallFolder;
		string instFldr;
		string AppVersion = Settings.Default.AppVersion;

		bool IconDownloaded = false;
		string[] args;
		string[] arguments; //Creates variable for array storing passed parameters in earlier.
		System.Drawing.Icon MainIcon = null;

		public MainForm()
		{
			InitializeComponent(); //Run the initialization of MainForm. This must be right above the if statement.

			args = Environment.GetCommandLineArgs(); //Is there a parameter when the form boots?

			statusLabel.Text = "Reading registry keys...";
			string[] file;

			// Read registry values and apply them to texboxes and combo boxes.
			try
			{
				if (Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "InstallFolder", null) == null)
				{
					// If neither Steam registry key exists, the lookup throws, and the catch ends
					// the app because instFldr is still null.
					SteamInstallFolder = Get_Fucking_GTAV_Folder();
					if (string.IsNullOrEmpty(SteamInstallFolder))
					{
						MessageBox.Show("GTA V does not appear installed (registry key is missing)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Environment.Exit(0);
					}

					labelGameType.Text = "Steam edition";
					labelInstallFolder.Text = SteamInstallFolder;
					// instFldr is set before the GTA5.exe reads, so a failure in those reads still
					// lets startup continue past the catch below.
					instFldr = SteamInstallFolder;
					labelLanguage.Text = FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\GTA5.exe").Language;
					labelPatchVersion.Text = FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\GTA5.exe").ProductVersion;
					labelSteamOrRockstar.Text = "Steam edition";
					pictureBox1.Image = Resources.SteamIcon.ToBitmap();
					isSteam = true;
				}
				else if (Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "InstallFolder", null) != null)
				{
					// A missing value makes ToString throw. Game Type is read before instFldr is
					// set, so its absence ends startup in the catch, while a missing Language or
					// PatchVersion does not.
					string Game_Type = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "Game Type", null).ToString();
					labelGameType.Text = Game_Type;

					string InstallFolder = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "InstallFolder", null).ToString();
					labelInstallFolder.Text = InstallFolder;
					instFldr = InstallFolder;

					string Language = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "Language", null).ToString();
					labelLanguage.Text = Language;

					string PatchVersion = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Rockstar Games\\Grand Theft Auto V", "PatchVersion", null).ToString();
					labelPatchVersion.Text = PatchVersion;

					labelSteamOrRockstar.Text = "Rockstar edition";
					pictureBox1.Image = Resources.RockstarIcon.ToBitmap();
					isSteam = false;
				}

				pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				// Any failure after instFldr was set only shows the message, and startup goes on
				// with whatever labels were filled.
				if (instFldr == null) Environment.Exit(0); // No install folder was found, so there is nothing to work on.
			}

			// Make a ToolsV_Mods folder, if one is not already made.
			if (!Directory.Exists(labelInstallFolder.Text + "\\ToolsV_Mods"))
			{
				// Created at startup, so SPMods can list it without checking.
				Directory.CreateDirectory(labelInstallFolder.Text + "\\ToolsV_Mods");
			}

			statusLabel.Text = "Applying values...";

			if (Settings.Default.CheckScriptHook) // Do this only if the option in settings const bool is true.
			{
				if (File.Exists(labelInstallFolder.Text + "\\scripthookv.dll")) //Check if ScriptHookV.dll is in the game installation folder.
				{
					// Version needs two to four numeric parts, e.g. "1.0.2245.0". A label still
					// showing "???" throws here, outside any try.
					Version gtaVersion = new Version(labelPatchVersion.Text);
					Version scriptHookVersion = new Version(FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\scripthookv.dll").FileVersion.ToString());
					// Parts are compared left to right, so 1.0.2245.0 is greater than 1.0.2215.0.
					if (gtaVersion > scriptHookVersion)
					{
						MessageBox.Show("ScriptHoookV is outdated!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			// Check if commandline.txt is present in installation directory and if not, then create one.
			if (!File.Exists(labelInstallFolder.Text + "\\commandline.txt"))
			{
				// An empty file is created so ReadAllLines below always has something to read.
				StreamWriter sw = File.CreateText(labelInstallFolder.Text + "\\commandline.txt");
				sw.Close();
			}

			// Get commandline.txt for later reading and writing operations.
			file = File.ReadAllLines(labelInstallFolder.Text + "\\commandline.txt");

			//Read the contents of commandline.txt and write them to commandlineEdit TextBox
			for (int i = 0; i < file.Length; i++)
			{
				// Check for and remove -goStraightToMP in .txt. This prevents launching into GTAO by accident. :^)
				if (file[i].ToLower().Contains("-gostraighttomp"))
				{
					// The line is blanked rather than removed so the indices stay valid. The regex
					// below drops the empty line, and the TextChanged write then drops it from the
					// file.
					file[i] = "";
				}

				// Each line is prefixed with a break, so the box starts with an empty line until
				// the regex below runs.
				commandlineEdit.AppendText("\r\n" + file[i]); //Set TextBox to commandline.txt contents

				// Set appropriate checkbox checked state if the command is present in commandline.txt
				if (file[i].ToLower() == "-verify") checkBoxVerify.Checked = true;
				if (file[i].ToLower() == "-safemode") checkBoxSafeMode.Checked = true;
				if (file[i].ToLower() == "-scofflineonly") checkBoxSPOffline.Checked = true;
				if (file[i].ToLower() == "-straightintofreemode") checkBoxFreemode.Checked = true;
			}

			// Remove empty lines from commandline.txt view
			string txt = commandlineEdit.Text;
			// With Multiline, whitespace-only lines and their line breaks are removed. For
			// example, "\r\n-verify" becomes "-verify", which strips the leading break that every
			// AppendText in the loop adds.
			commandlineEdit.Text = Regex.Replace(txt, @"^\s+$[\r\n]*", "", RegexOptions.Multiline);

			// Once this section is done, the items are initialized and GTA V is found, show the ready text on the status bar.
			statusLabel.Text = "Registy keys initialized. GTA V is installed.";

			// Check if a user passed an argument/parameter to MainForm
			if (args.Length > 1)
			{
				WindowState = FormWindowState.Minimized; // Minimize window

				// Flood the empty array with passes commandline parameters to ToolsV
				arguments = args.Skip(1).ToArray();

				// launchMode keeps the last mode argument seen, e.g. "/sp /mp" launches mp. It is
				// acted on only after every argument has set its checkbox. Empty means nothing is
				// launched.
				string launchMode = "";

				// Start the game (in a mode) if a shortcut creator enters shortcut arguments.
				// This loop saves the user from doing it manually.
				for (int i = 0; i < arguments.Length; i++)
				{
					// Launch mode arguments
					if (arguments[i].ToLower() == "/sp")
					{
						launchMode = "sp"; // Singleplayer
					}
					else if (arguments[i].ToLower() == "/spon")
					{
						launchMode = "spon"; // Singleplayer but with mods.
					}
					else if (arguments[i].ToLower() == "/spoff")
					{
						launchMode = "spoff"; // Singleplayer but without mods.
					}
					else if (arguments[i].ToLower() == "/mp")
					{
						launchMode = "mp"; // Multiplayer
					}

					// Enable intro bypass and set it as checked.
					if (arguments[i].ToLower().Contains("/bypass"))
					{
						checkBoxBypass.Checked = true;
						checkBoxBypass.CheckState = CheckState.Checked;
					}

					// Enable file verification on launch and set it as checked. (-verify)
					if (arguments[i].ToLower().Contains("/verify"))
					{
						checkBoxVerify.Checked = true;
						checkBoxVerify.CheckState = CheckState.Checked;
						checkBoxVerify.CheckedChanged += new EventHandler(this.checkBoxVerify_CheckedChanged);
						this.checkBoxVerify_CheckedChanged(this, new EventArgs());
					}

					// Enable safe mode and set it as checked. (-safemode)
					if (arguments[i].ToLower().Contains("/safe"))
					{
						checkBoxSafeMode.Checked = true;
						checkBoxSafeMode.CheckState = CheckState.Checked;
						checkBoxSafeMode.CheckedChanged += new EventHandler(this.checkBoxSafeMode_CheckedChanged);
						this.checkBoxSafeMode_CheckedChanged(this, new EventArgs());
					}


					// Enable Singleplayer Offline mode and check it. (-scofflineonly)
					if (arguments[i].ToLower().Contains("/offline"))
					{
						checkBoxSPOffline.Checked = true;
						checkBoxSPOffline.CheckState = CheckState.Checked;
						checkBoxSPOffline.CheckedChanged += new EventHandler(this.checkBoxSPOffline_CheckedChanged);
						this.checkBoxSPOffline_CheckedChanged(this, new EventArgs());
					}

					// Enable GTA Online story intros bypassing and check it. (-StraightIntoFreemode)
					if (arguments[i].ToLower().Contains("/freemode"))
					{
						checkBoxFreemode.Checked = true;
						checkBoxFreemode.CheckState = CheckState.Checked;
						checkBoxFreemode.CheckedChanged += new EventHandler(this.checkBoxFreemode_CheckedChanged);
						this.checkBoxFreemode_CheckedChanged(this, new EventArgs());
					}

					// Once we reach the limit of arguments (after we pass all arguments),
					// launch the game in the requested mode.
					if (arguments.Length - i == 1)
					{
						//launchMode not null or empty
						if (launchMode != null && launchMode != "")
						{
							if (launchMode == "sp")
							{
								Normal();
							}
							else if (launchMode == "spon")
							{
								SPMods();
							}
							else if (launchMode == "spoff")
							{
								SPNoMods();
							}
							else if (launchMode == "mp")
							{
								MP();
							}
						}
					}

				} //for loop end
			} // if argument values are entered

			string toolsVFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV\\";
			// The icon is kept in Documents\ToolsV, so it is fetched once and loaded from disk on
			// later runs.
			if (!File.Exists(toolsVFolder + "GTAV.ico"))
			{
				WebClient icon = new WebClient();
				Uri iconUri = new Uri(Settings.Default.FilesURL + "GTAV.ico");

				if (!Directory.Exists(toolsVFolder)) Directory.CreateDirectory(toolsVFolder);

				try
				{
					icon.DownloadFileAsync(iconUri, toolsVFolder + "GTAV.ico");
					icon.DownloadFileCompleted += IconDL_DownloadFileCompleted;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				// MainIcon is set only on this branch. On a run that downloads the icon it stays
				// null, and that null is what itemModManager_Click passes on.
				MainIcon = new System.Drawing.Icon(toolsVFolder + "GTAV.ico");
				Icon = MainIcon;
			}

			CheckForUpdate();
		}

		private void buttonNormal_Click(object sender, EventArgs e)
		{
			Normal();
		}

		private void buttonSPNoMods_Click(object sender, EventArgs e)
		{
			SPNoMods();
		}

		private void buttonSPMods_Click(object sender, EventArgs e)
		{
			SPMods();
		}

		private void buttonMP_Click(object sender, EventArgs e)
		{
			MP();
		}

		private void itemGTADir_Click(object sender, EventArgs e)
		{
			Process.Start(labelInstallFolder.Text);
			statusLabel.Text = "GTA V installation folder: " + labelInstallFolder.Text + "\\";
		}

		private void itemModsDir_Click(object sender, EventArgs e)
		{
			// The mods folder is created on demand, so the shell always has a folder to open.
			if (!Directory.Exists(labelInstallFolder.Text + "\\mods"))
				Directory.CreateDirectory(labelInstallFolder.Text + "\\mods");

			Process.Start(labelInstallFolder.Text + "\\mods");
			statusLabel.Text = "Mods folder: " + labelInstallFolder.Text + "\\mods\\";
		}

		private void itemSettings_Click(object sender, EventArgs e)
		{
			SettingsForm settings = new SettingsForm(this);
			settings.Show();
		}

		private void itemMigrationTool_Click(object sender, EventArgs e)
		{
			string url = Settings.Default.FilesURL + "GTAV%20Migration%20Tool.exe";
			string migrationPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV";

			if (!Directory.Exists(migrationPath))
			{
				Directory.CreateDirectory(migrationPath);
			}

			if (!File.Exists(migrationPath + "\\GTAV Migration Tool.exe"))
			{
				statusLabel.Text = "ToolsV downloader launched.";
				Uri migrationUri = new Uri(url);
				DLMigrationToolForm downloader = new DLMigrationToolForm(this, migrationUri, migrationPath);
				if (downloader.Visible == true)
				{
					downloader.Hide();
				}
				downloader.Show();
			}
			else
			{
				FileInfo migrationToolInfo = new FileInfo(migrationPath + "\\GTAV Migration Tool.exe");
				double migrationToolSize = migrationToolInfo.Length;
				// Size is measured in thousands of bytes, e.g. 200,000 bytes gives 200. Anything
				// under 237 is taken as an incomplete download and deleted, so the next click
				// downloads again.
				var migrationToolInKB = (migrationToolSize / 1000);

				if (migrationToolInKB < 237)
				{
					statusLabel.Text = "Download error (file size does not match).";
					File.Delete(migrationPath + "\\GTAV Migration Tool.exe");
				}
				else
				{
					statusLabel.Text = "GTA V Migration Tool launched.";
					Process migrationToolProc = new Process();
					migrationToolProc.StartInfo.FileName = migrationPath + "\\GTAV Migration Tool.exe";
					migrationToolProc.Start();
				}
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("ToolsV \n" +
										  "Current version: " + AppVersion + "\n" +
										  "\nAuthor: Sam Sample (Also known as Samplerxx)\n" +
										  "Huge thanks to Helper One for the Migration Tool\n" +
										  "and for Helper Two for his amazing help with the tool and letting me use his intro bypass script.\n" +
										  "\ngta5-mods.com/users/Sam%20Sample\n" +
										  "gta5-mods.com/users/HelperTwo\n" +
										  "reddit.com/u/HelperOne\n", "Credits", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void itemScriptHookchecker_Click(object sender, EventArgs e)
		{
			if (File.Exists(labelInstallFolder.Text + "\\scripthookv.dll")) //Check if ScriptHookV.dll is in the game installation folder.
			{
				string tags = "";
				Version gtaVersion = new Version(labelPatchVersion.Text);
				Version scriptHookVersion = new Version(FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\scripthookv.dll").FileVersion.ToString());
				if (gtaVersion > scriptHookVersion)
				{
					tags = "ScriptHookV is outdated!";
				}
				else if (gtaVersion <= scriptHookVersion)
				{
					tags = "ScriptHookV is up-to-date!";
				}

				MessageBox.Show("GTA V version: " + labelPatchVersion.Text + "\n" +
										"ScriptHookV version: " + FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\scripthookv.dll").FileVersion.ToString() + "\n\n" + tags,
										"ScriptHookV Checker", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (File.Exists(labelInstallFolder.Text + "\\ToolsV_Mods\\scripthookv.dll"))
			{
				string tags = "";
				Version gtaVersion = new Version(labelPatchVersion.Text);
				Version scriptHookVersion = new Version(FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\ToolsV_Mods\\scripthookv.dll").FileVersion.ToString());
				if (gtaVersion > scriptHookVersion)
				{
					tags = "ScriptHookV is outdated!";
				}
				else if (gtaVersion <= scriptHookVersion)
				{
					tags = "ScriptHookV is up-to-date!";
				}


				MessageBox.Show("GTA V version: " + labelPatchVersion.Text + "\n" +
												"ScriptHookV version: " + FileVersionInfo.GetVersionInfo(labelInstallFolder.Text + "\\ToolsV_Mods\\scripthookv.dll").FileVersion.ToString() + "\n\n" + tags,
												"ScriptHookV Checker", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("ScriptHookV.dll not found.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void itemShortcutCreator_Click(object sender, EventArgs e)
		{
			// args[0] is the path of this program, as returned by GetCommandLineArgs.
			ShortcutCreator scCreator = new ShortcutCreator(this, instFldr, args[0], isSteam);
			scCreator.Show();
		}

		private void itemModManager_Click(object sender, EventArgs e)
		{
			ModManager manager = new ModManager(this, labelInstallFolder.Text, MainIcon);
			manager.Show();
		}

		private void itemChangelog_Click(object sender, EventArgs e)
		{
			ChangelogForm changelog = new ChangelogForm(this);
			changelog.Show();
		}

		private void checkBoxVerify_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = checkBoxVerify.Checked;
			if (isChecked)
			{
				if (!commandlineEdit.Text.Contains("-verify")) //TextBox doesn't already contain -verify.
				{
					if (commandlineEdit.Text.Contains(@"-")) //TextBox is not empty.
					{
						commandlineEdit.AppendText("\r\n");
					}
					commandlineEdit.AppendText("-verify"); //Add -verify
				}
			}
			else
			{
				// Replace removes the flag but leaves its line break. The TextChanged regex then
				// removes the empty line.
				commandlineEdit.Text = commandlineEdit.Text.Replace("-verify", "");

				if (!commandlineEdit.Text.Contains(@"-")) //If TextBox doesn't have enough for text to be in another line (since it will create an empty line).
				{
					commandlineEdit.Clear(); //Clear the TextBox
				}
			}

			commandlineEdit.Update();
		}

		private void checkBoxSafeMode_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = checkBoxSafeMode.Checked;
			if (isChecked)
			{
				if (!commandlineEdit.Text.Contains("-safemode")) //Fix multiple new lines error
				{
					if (commandlineEdit.Text.Contains(@"-")) //TextBox is not an empty.
					{
						commandlineEdit.AppendText("\r\n");
					}
					commandlineEdit.AppendText("-safemode"); //Add -safemode
				}
			}
			else
			{
				commandlineEdit.Text = commandlineEdit.Text.Replace("-safemode", "");

				if (!commandlineEdit.Text.Contains(@"-")) //If TextBox doesn't have enough for text to be in another line (since it will create an empty line).
				{
					commandlineEdit.Clear(); //Clear the TextBox
				}
			}

			commandlineEdit.Update();
		}

		private void checkBoxSPOffline_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = checkBoxSPOffline.Checked;
			if (isChecked)
			{
				if (!commandlineEdit.Text.Contains("-scOfflineOnly")) //Fix multiple new lines error
				{
					if (commandlineEdit.Text.Contains(@"-")) //TextBox is not an empty.
					{
						commandlineEdit.AppendText("\r\n");
					}
					commandlineEdit.AppendText("-scOfflineOnly"); //Add -scOfflineOnly
				}
			}
			else
			{
				commandlineEdit.Text = commandlineEdit.Text.Replace("-scOfflineOnly", "");

				if (!commandlineEdit.Text.Contains(@"-")) //If TextBox doesn't have enough for text to be in another line (since it will create an empty line).
				{
					commandlineEdit.Clear(); //Clear the TextBox
				}
			}

			commandlineEdit.Update();
		}

		private void checkBoxFreemode_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = checkBoxFreemode.Checked;
			if (isChecked)
			{
				if (!commandlineEdit.Text.Contains("-StraightIntoFreemode")) //Fix multiple new lines error
				{
					if (commandlineEdit.Text.Contains(@"-")) //TextBox is not an empty.
					{
						commandlineEdit.AppendText("\r\n");
					}
					commandlineEdit.AppendText("-StraightIntoFreemode"); //Add -StraightIntoFreemode
				}
			}
			else
			{
				commandlineEdit.Text = commandlineEdit.Text.Replace("-StraightIntoFreemode", "");

				if (!commandlineEdit.Text.Contains(@"-")) //If TextBox doesn't have enough for text to be in another line (since it will create an empty line).
				{
					commandlineEdit.Clear(); //Clear the TextBox
				}
			}

			commandlineEdit.Update();
		}

		private void commandlineEdit_TextChanged(object sender, EventArgs e)
		{
			string removeEmptyLines = commandlineEdit.Text;
			// This writes commandline.txt on every change to the box. The handler is wired in
			// InitializeComponent, so the load loop in the constructor and each checkbox toggle
			// already rewrite the file.
			commandlineEdit.Text = Regex.Replace(removeEmptyLines, @"^\s+$[\r\n]*", "", RegexOptions.Multiline);
			File.WriteAllText(labelInstallFolder.Text + "\\commandline.txt", commandlineEdit.Text);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{

		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			string md = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV\\";

			Settings.Default.Save(); //Save the settings when the form closes.

			if (File.Exists(md + "Info.txt"))
				File.Delete(md + "Info.txt");

			if (File.Exists(md + "version.txt"))
				File.Delete(md + "version.txt");

			if (File.Exists(md + "Changelog.txt"))
				File.Delete(md + "Changelog.txt");

			// Environment.Exit ends the process even if other forms are still open.
			Environment.Exit(0);
		}

		private void IconDL_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			IconDownloaded = true;
			Icon = new System.Drawing.Icon(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV\\GTAV.ico");
		}

		void CheckVersion_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null) return; // No version.txt was downloaded, so there is nothing to compare.
			string txtPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV";
			string latest = File.ReadAllText(txtPath + "\\version.txt");
			string installed = Settings.Default.AppVersion;

			// Versions are compared part by part, so "2.0" is newer than "1.9.5".
			Version latestVersion;
			// Settings.Default.AppVersion must parse as a Version, or this throws. The downloaded
			// text is parsed with TryParse, so content that isn't a version is ignored.
			Version installedVersion = new Version(installed);
			if (!Version.TryParse(latest, out latestVersion)) return;

			if (latestVersion > installedVersion)
			{
				DialogResult updateAvailable = MessageBox.Show("A newer version of ToolsV was found.\nWould you like to download it?" +
														 "\n\nLatest: " + latest + "\nInstalled: " + installed, "Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if (updateAvailable == DialogResult.Yes)
				{
					DownloadUpdaterForm download = new DownloadUpdaterForm(this);
					download.Show();
					// Records the path of this executable in Info.txt. FormClosing deletes that
					// file along with version.txt and Changelog.txt.
					File.WriteAllText(txtPath + "\\Info.txt", Application.ExecutablePath);
				}
			}
		}

		// For Steam
		public static string SteamFolder()
		{
			// The 64-bit view is tried first, then WOW6432Node. If neither key exists, ins is null
			// and GetValue throws.
			RegistryKey ins = Registry.LocalMachine.OpenSubKey(@"Software\Valve\Steam") ?? Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Valve\Steam");

			//since above returns key, we convert it to string to get the value of InstallPath
			return ins.GetValue("InstallPath").ToString();
		}

		public static List<string> SteamLibraryFolders()
		{
			//Create a list so you can later get every folder.
			List<string> folders = new List<string>();

			string steamInsFolder = SteamFolder();

			//add the first folder since this one always exists, the main installation of steam
			folders.Add(steamInsFolder);

			//save the path to the default config.vdf in the steam installation folder for later reading
			//the config.vdf contains the paths to additional steam libraries on the system
			string configFilePath = steamInsFolder + @"\config\config.vdf";

			//create regex object to match paths for multiple file locations on the PC
			Regex regex = new Regex("BaseInstallFolder[^\"]*\"\\s*\"([^\"]*)\"");

			//read the config file line by line
			using (StreamReader reader = new StreamReader(configFilePath))
			{
				// A line such as "BaseInstallFolder_1"  "D:\\SteamLibrary" captures
				// D:\\SteamLibrary, and Regex.Unescape turns the doubled backslashes into single
				// ones.
				string line;
				//reads config file one line at a time as long as the line has a string in it
				while ((line = reader.ReadLine()) != null)
				{
					//Match to regex path
					Match match = regex.Match(line);
					//does it match
					if (match.Success)
					{
						//It matches, so now we're going to compile those into one big list.
						folders.Add(Regex.Unescape(match.Groups[1].Value));
					}
				}
			}
			return folders; //return the list so we can get all steam folders
		}

		public static string Get_Fucking_GTAV_Folder()
		{
			// Run this to get the main steam folder.
			string steamInsFolder = SteamFolder();

			// This guarantees the main library's common folder exists, so only additional
			// libraries can hit the DirectoryNotFoundException below.
			if (!Directory.Exists(steamInsFolder + "\\steamapps\\common"))
			{
				Directory.CreateDirectory(steamInsFolder + "\\steamapps\\common");
			}

			//the steam library function returns a list -- so we can use it here to get all steam folders with our own function that we created earlier
			var steamFolderPaths = SteamLibraryFolders().Select(x => x + @"\steamapps\common");

			//we have to use a foreach loop to parse every steam folder we have
			foreach (string folder in steamFolderPaths)
			{
				try
				{
					//store the content of search result of that folder into a string array
					string[] folders = Directory.GetDirectories(folder, "Grand Theft Auto V");
					//if it contains GTAV
					if (folders.Length >= 1)
					{
						//Our return value, out of foreach
						return folders[0];
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					//Show the error if a user somehow managed to mess up steam folders (this only happens with registry hacks etc)
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//return nothing

			return string.Empty;
		}

		private void CheckForUpdate()
		{
			string txtPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ToolsV";
			Uri txtUrl = new Uri(Settings.Default.VersionFileURL);

			WebClient webClient = new WebClient();

			try
			{
				// Documents\ToolsV exists by now, either because the icon is in it or because the
				// constructor created it. Download failures arrive as e.Error in the completed
				// handler rather than in this catch.
				webClient.DownloadFileAsync(txtUrl, txtPath + "\\version.txt");
				webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(CheckVersion_DownloadFileCompleted);
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Normal()
		{
			statusLabel.Text = "Launching GTA V as it is...";

			if (checkBoxBypass.Checked)
			{
				GTAVNoIntroOTF.class_GTAVNOIntroOTF.Init(Settings.Default.AutoClose);
			}

			// The file is rewritten from the box before launch, so it matches what the user sees.
			File.WriteAllLines(labelInstallFolder.Text + "\\commandline.txt", commandlineEdit.Lines);

			try
			{
				if (isSteam)
					Process.Start("steam://rungameid/271590");
				else
					Process.Start(labelInstallFolder.Text + "\\GTAVLauncher.exe");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			statusLabel.Text = "Launched GTA V in normal mode.";
			WindowState = FormWindowState.Minimized;
			// Auto-close exits only when the intro bypass is off, so this process keeps running
			// after launch whenever the bypass is used.
			if (Settings.Default.AutoClose) if (!checkBoxBypass.Checked) Environment.Exit(0);
		}

		private void SPNoMods()
		{
			statusLabel.Text = "Launching GTA V without mods.";
			// The file list is taken once, before any file is moved.
			string[] files = Directory.GetFiles(labelInstallFolder.Text);
			string gtaFolder = labelInstallFolder.Text;
			string ToolsVModsFolder = gtaFolder + "\\ToolsV_Mods";

			if (!Directory.Exists(ToolsVModsFolder))
			{
				Directory.CreateDirectory(ToolsVModsFolder);
			}

			// Only names ending in a mod's name match, and the game folder's copy replaces one held in ToolsV_Mods.
			for (int i = 0; i < files.Length; i++)
			{
				if (files[i].ToLower().EndsWith("scripthookv.dll"))
				{
					// File.Move throws when the target exists, so the held copy is deleted first.
					// File.Delete does nothing when there is none.
					File.Delete(ToolsVModsFolder + "\\scripthookv.dll");
					File.Move(gtaFolder + "\\scripthookv.dll", ToolsVModsFolder + "\\scripthookv.dll");
				}

				if (files[i].ToLower().EndsWith("scripthookvdotnet.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\scripthookvdotnet.dll");
					File.Move(gtaFolder + "\\scripthookvdotnet.dll", ToolsVModsFolder + "\\scripthookvdotnet.dll");
				}

				if (files[i].ToLower().EndsWith("dsound.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\dsound.dll");
					File.Move(gtaFolder + "\\dsound.dll", ToolsVModsFolder + "\\dsound.dll");
				}

				if (files[i].ToLower().EndsWith("dinput8.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\dinput8.dll");
					File.Move(gtaFolder + "\\dinput8.dll", ToolsVModsFolder + "\\dinput8.dll");
				}

				if (files[i].ToLower().EndsWith(".asi"))
				{
					// Stripping the game folder leaves a leading backslash, e.g.
					// "C:\Games\GTAV\a.asi" becomes "\a.asi" and then
					// "C:\Games\GTAV\ToolsV_Mods\a.asi".
					string rs = files[i].Replace(gtaFolder, "");
					File.Delete(ToolsVModsFolder + rs);
					File.Move(files[i], ToolsVModsFolder + rs);
				}
			}

			statusLabel.Text = "Launched GTA V in singleplayer mode without mods.";

			File.WriteAllLines(labelInstallFolder.Text + "\\commandline.txt", commandlineEdit.Lines);

			if (checkBoxBypass.Checked)
			{
				GTAVNoIntroOTF.class_GTAVNOIntroOTF.Init(Settings.Default.AutoClose);
			}

			try
			{
				if (isSteam)
					Process.Start("steam://rungameid/271590");
				else
					Process.Start(labelInstallFolder.Text + "\\GTAVLauncher.exe");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			WindowState = FormWindowState.Minimized;
			if (Settings.Default.AutoClose) if (!checkBoxBypass.Checked) Environment.Exit(0);
		}

		private void SPMods()
		{
			statusLabel.Text = "Launching GTA V with mods.";

			if (checkBoxBypass.Checked)
			{
				GTAVNoIntroOTF.class_GTAVNOIntroOTF.Init(Settings.Default.AutoClose);
			}

			string tfolder = labelInstallFolder.Text + "\\ToolsV_Mods";
			string gtaFolder = labelInstallFolder.Text;
			// ToolsV_Mods is created at startup, so GetFiles finds it here.
			string[] tModsFiles = Directory.GetFiles(tfolder);
			string[] gtaFiles = Directory.GetFiles(gtaFolder);

			if (tModsFiles.Length != 0)
			{
				for (int i = 0; i < tModsFiles.Length; i++)
				{
					// Same prefix strip as in SPNoMods, in the other direction:
					// "...\ToolsV_Mods\a.asi" becomes "\a.asi" under the game folder.
					string rs = tModsFiles[i].Replace(tfolder, "");
					// A copy already in the game folder is the one in use: it stays, and so does the held one.
					if (!File.Exists(gtaFolder + rs)) File.Move(tModsFiles[i], gtaFolder + rs);
				}
			}

			statusLabel.Text = "Launched GTA V in singleplayer mode with mods enabled.";

			File.WriteAllLines(labelInstallFolder.Text + "\\commandline.txt", commandlineEdit.Lines);

			try
			{
				if (isSteam)
					Process.Start("steam://rungameid/271590");
				else
					Process.Start(labelInstallFolder.Text + "\\GTAVLauncher.exe");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			WindowState = FormWindowState.Minimized;
			if (Settings.Default.AutoClose) if (!checkBoxBypass.Checked) Environment.Exit(0);
		}

		private void MP()
		{
			string[] files = Directory.GetFiles(labelInstallFolder.Text);
			string gtaFolder = labelInstallFolder.Text;
			string ToolsVModsFolder = gtaFolder + "\\ToolsV_Mods";

			// Only names ending in a mod's name match, and the game folder's copy replaces one held in ToolsV_Mods.
			for (int i = 0; i < files.Length; i++)
			{
				if (files[i].ToLower().EndsWith("scripthookv.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\scripthookv.dll");
					File.Move(gtaFolder + "\\scripthookv.dll", ToolsVModsFolder + "\\scripthookv.dll");
				}

				if (files[i].ToLower().EndsWith("scripthookvdotnet.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\scripthookvdotnet.dll");
					File.Move(gtaFolder + "\\scripthookvdotnet.dll", ToolsVModsFolder + "\\scripthookvdotnet.dll");
				}

				if (files[i].ToLower().EndsWith("dsound.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\dsound.dll");
					File.Move(gtaFolder + "\\dsound.dll", ToolsVModsFolder + "\\dsound.dll");
				}

				if (files[i].ToLower().EndsWith("dinput8.dll"))
				{
					File.Delete(ToolsVModsFolder + "\\dinput8.dll");
					File.Move(gtaFolder + "\\dinput8.dll", ToolsVModsFolder + "\\dinput8.dll");
				}

				if (files[i].ToLower().EndsWith(".asi"))
				{
					string rs = files[i].Replace(gtaFolder, "");
					File.Delete(ToolsVModsFolder + rs);
					File.Move(files[i], ToolsVModsFolder + rs);
				}
			}

			statusLabel.Text = "Launched GTA V Online.";

			File.WriteAllLines(labelInstallFolder.Text + "\\commandline.txt", commandlineEdit.Lines);

			if (checkBoxBypass.Checked)
			{
				GTAVNoIntroOTF.class_GTAVNOIntroOTF.Init(Settings.Default.AutoClose);
			}

			try
			{
				// Appending here raises TextChanged, so -goStraightToMP reaches commandline.txt
				// through that handler after the WriteAllLines above. At the next startup the load
				// loop blanks that line again.
				if (!commandlineEdit.Text.Contains("-goStraightToMP"))
				{
					if (commandlineEdit.Text.Contains(@"-"))
					{
						commandlineEdit.AppendText("\r\n");
					}
					commandlineEdit.AppendText("-goStraightToMP");
				}

				if (isSteam)
					Process.Start("steam://rungameid/271590");
				else
					Process.Start(labelInstallFolder.Text + "\\GTAVLauncher.exe");

				// Unlike the other launch modes, minimizing and auto-close happen only when the
				// launch call did not throw.
				WindowState = FormWindowState.Minimized;
				if (Settings.Default.AutoClose) if (!checkBoxBypass.Checked) Environment.Exit(0);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
