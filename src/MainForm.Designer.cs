using System;
using System.Windows.Forms;

namespace ToolsV
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.boxGameInfo = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelSteamOrRockstar = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelGameType = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelInstallFolder = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPatchVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonNormal = new System.Windows.Forms.Button();
            this.buttonSPNoMods = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBypass = new System.Windows.Forms.CheckBox();
            this.checkBoxFreemode = new System.Windows.Forms.CheckBox();
            this.checkBoxSPOffline = new System.Windows.Forms.CheckBox();
            this.checkBoxSafeMode = new System.Windows.Forms.CheckBox();
            this.checkBoxVerify = new System.Windows.Forms.CheckBox();
            this.labelCommandline = new System.Windows.Forms.Label();
            this.commandlineEdit = new System.Windows.Forms.TextBox();
            this.buttonMP = new System.Windows.Forms.Button();
            this.buttonSPMods = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.itemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.itemGTADir = new System.Windows.Forms.ToolStripMenuItem();
            this.itemModsDir = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemModManager = new System.Windows.Forms.ToolStripMenuItem();
            this.itemShortcutCreator = new System.Windows.Forms.ToolStripMenuItem();
            this.itemMigrationTool = new System.Windows.Forms.ToolStripMenuItem();
            this.itemScriptHookchecker = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemChangelog = new System.Windows.Forms.ToolStripMenuItem();
            this.boxGameInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxGameInfo
            // 
            this.boxGameInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.boxGameInfo.Controls.Add(this.pictureBox1);
            this.boxGameInfo.Controls.Add(this.labelSteamOrRockstar);
            this.boxGameInfo.Controls.Add(this.labelLanguage);
            this.boxGameInfo.Controls.Add(this.label4);
            this.boxGameInfo.Controls.Add(this.labelGameType);
            this.boxGameInfo.Controls.Add(this.label3);
            this.boxGameInfo.Controls.Add(this.labelInstallFolder);
            this.boxGameInfo.Controls.Add(this.label2);
            this.boxGameInfo.Controls.Add(this.labelPatchVersion);
            this.boxGameInfo.Controls.Add(this.label1);
            this.boxGameInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.boxGameInfo.Location = new System.Drawing.Point(12, 27);
            this.boxGameInfo.Name = "boxGameInfo";
            this.boxGameInfo.Size = new System.Drawing.Size(542, 78);
            this.boxGameInfo.TabIndex = 0;
            this.boxGameInfo.TabStop = false;
            this.boxGameInfo.Text = "Game info";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(476, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // labelSteamOrRockstar
            // 
            this.labelSteamOrRockstar.AutoSize = true;
            this.labelSteamOrRockstar.Enabled = false;
            this.labelSteamOrRockstar.Font = new System.Drawing.Font("Segoe UI Semilight", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSteamOrRockstar.Location = new System.Drawing.Point(367, 51);
            this.labelSteamOrRockstar.Name = "labelSteamOrRockstar";
            this.labelSteamOrRockstar.Size = new System.Drawing.Size(27, 20);
            this.labelSteamOrRockstar.TabIndex = 8;
            this.labelSteamOrRockstar.Text = "???";
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(73, 59);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(22, 13);
            this.labelLanguage.TabIndex = 7;
            this.labelLanguage.Text = "???";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Language:";
            // 
            // labelGameType
            // 
            this.labelGameType.AutoSize = true;
            this.labelGameType.Location = new System.Drawing.Point(73, 46);
            this.labelGameType.Name = "labelGameType";
            this.labelGameType.Size = new System.Drawing.Size(22, 13);
            this.labelGameType.TabIndex = 5;
            this.labelGameType.Text = "???";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(7, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Game Type:";
            // 
            // labelInstallFolder
            // 
            this.labelInstallFolder.AutoSize = true;
            this.labelInstallFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInstallFolder.Location = new System.Drawing.Point(117, 33);
            this.labelInstallFolder.Name = "labelInstallFolder";
            this.labelInstallFolder.Size = new System.Drawing.Size(22, 13);
            this.labelInstallFolder.TabIndex = 3;
            this.labelInstallFolder.Text = "???";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(7, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Installation Folder:";
            // 
            // labelPatchVersion
            // 
            this.labelPatchVersion.AutoSize = true;
            this.labelPatchVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPatchVersion.Location = new System.Drawing.Point(92, 20);
            this.labelPatchVersion.Name = "labelPatchVersion";
            this.labelPatchVersion.Size = new System.Drawing.Size(22, 13);
            this.labelPatchVersion.TabIndex = 1;
            this.labelPatchVersion.Text = "???";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Patch Version:";
            // 
            // buttonNormal
            // 
            this.buttonNormal.Location = new System.Drawing.Point(6, 19);
            this.buttonNormal.Name = "buttonNormal";
            this.buttonNormal.Size = new System.Drawing.Size(161, 23);
            this.buttonNormal.TabIndex = 1;
            this.buttonNormal.TabStop = false;
            this.buttonNormal.Text = "Start game normally";
            this.buttonNormal.UseVisualStyleBackColor = true;
            this.buttonNormal.Click += new System.EventHandler(this.buttonNormal_Click);
            // 
            // buttonSPNoMods
            // 
            this.buttonSPNoMods.Location = new System.Drawing.Point(6, 77);
            this.buttonSPNoMods.Name = "buttonSPNoMods";
            this.buttonSPNoMods.Size = new System.Drawing.Size(161, 23);
            this.buttonSPNoMods.TabIndex = 2;
            this.buttonSPNoMods.TabStop = false;
            this.buttonSPNoMods.Text = "Singleplayer (without mods)";
            this.buttonSPNoMods.UseVisualStyleBackColor = true;
            this.buttonSPNoMods.Click += new System.EventHandler(this.buttonSPNoMods_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxBypass);
            this.groupBox1.Controls.Add(this.checkBoxFreemode);
            this.groupBox1.Controls.Add(this.checkBoxSPOffline);
            this.groupBox1.Controls.Add(this.checkBoxSafeMode);
            this.groupBox1.Controls.Add(this.checkBoxVerify);
            this.groupBox1.Controls.Add(this.labelCommandline);
            this.groupBox1.Controls.Add(this.commandlineEdit);
            this.groupBox1.Controls.Add(this.buttonMP);
            this.groupBox1.Controls.Add(this.buttonSPMods);
            this.groupBox1.Controls.Add(this.buttonSPNoMods);
            this.groupBox1.Controls.Add(this.buttonNormal);
            this.groupBox1.Location = new System.Drawing.Point(12, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 138);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Launch options";
            // 
            // checkBoxBypass
            // 
            this.checkBoxBypass.AutoSize = true;
            this.checkBoxBypass.Location = new System.Drawing.Point(173, 17);
            this.checkBoxBypass.Name = "checkBoxBypass";
            this.checkBoxBypass.Size = new System.Drawing.Size(94, 17);
            this.checkBoxBypass.TabIndex = 11;
            this.checkBoxBypass.Text = "Bypass intros";
            this.checkBoxBypass.UseVisualStyleBackColor = true;
            // 
            // checkBoxFreemode
            // 
            this.checkBoxFreemode.AutoSize = true;
            this.checkBoxFreemode.Location = new System.Drawing.Point(173, 117);
            this.checkBoxFreemode.Name = "checkBoxFreemode";
            this.checkBoxFreemode.Size = new System.Drawing.Size(136, 17);
            this.checkBoxFreemode.TabIndex = 10;
            this.checkBoxFreemode.Text = "Multiplayer freemode";
            this.checkBoxFreemode.UseVisualStyleBackColor = true;
            this.checkBoxFreemode.CheckedChanged += new System.EventHandler(this.checkBoxFreemode_CheckedChanged);
            // 
            // checkBoxSPOffline
            // 
            this.checkBoxSPOffline.AutoSize = true;
            this.checkBoxSPOffline.Location = new System.Drawing.Point(173, 92);
            this.checkBoxSPOffline.Name = "checkBoxSPOffline";
            this.checkBoxSPOffline.Size = new System.Drawing.Size(126, 17);
            this.checkBoxSPOffline.TabIndex = 9;
            this.checkBoxSPOffline.Text = "Singleplayer offline";
            this.checkBoxSPOffline.UseVisualStyleBackColor = true;
            this.checkBoxSPOffline.CheckedChanged += new System.EventHandler(this.checkBoxSPOffline_CheckedChanged);
            // 
            // checkBoxSafeMode
            // 
            this.checkBoxSafeMode.AutoSize = true;
            this.checkBoxSafeMode.Location = new System.Drawing.Point(173, 67);
            this.checkBoxSafeMode.Name = "checkBoxSafeMode";
            this.checkBoxSafeMode.Size = new System.Drawing.Size(80, 17);
            this.checkBoxSafeMode.TabIndex = 8;
            this.checkBoxSafeMode.Text = "Safe mode";
            this.checkBoxSafeMode.UseVisualStyleBackColor = true;
            this.checkBoxSafeMode.CheckedChanged += new System.EventHandler(this.checkBoxSafeMode_CheckedChanged);
            // 
            // checkBoxVerify
            // 
            this.checkBoxVerify.AutoSize = true;
            this.checkBoxVerify.Location = new System.Drawing.Point(173, 42);
            this.checkBoxVerify.Name = "checkBoxVerify";
            this.checkBoxVerify.Size = new System.Drawing.Size(78, 17);
            this.checkBoxVerify.TabIndex = 7;
            this.checkBoxVerify.Text = "Verify files";
            this.checkBoxVerify.UseVisualStyleBackColor = true;
            this.checkBoxVerify.CheckedChanged += new System.EventHandler(this.checkBoxVerify_CheckedChanged);
            // 
            // labelCommandline
            // 
            this.labelCommandline.AutoSize = true;
            this.labelCommandline.Location = new System.Drawing.Point(372, 18);
            this.labelCommandline.Name = "labelCommandline";
            this.labelCommandline.Size = new System.Drawing.Size(139, 13);
            this.labelCommandline.TabIndex = 6;
            this.labelCommandline.Text = "Commandline arguments:";
            // 
            // commandlineEdit
            // 
            this.commandlineEdit.Location = new System.Drawing.Point(349, 34);
            this.commandlineEdit.Multiline = true;
            this.commandlineEdit.Name = "commandlineEdit";
            this.commandlineEdit.ReadOnly = true;
            this.commandlineEdit.Size = new System.Drawing.Size(184, 95);
            this.commandlineEdit.TabIndex = 5;
            this.commandlineEdit.TabStop = false;
            this.commandlineEdit.TextChanged += new System.EventHandler(this.commandlineEdit_TextChanged);
            // 
            // buttonMP
            // 
            this.buttonMP.Location = new System.Drawing.Point(6, 106);
            this.buttonMP.Name = "buttonMP";
            this.buttonMP.Size = new System.Drawing.Size(161, 23);
            this.buttonMP.TabIndex = 4;
            this.buttonMP.TabStop = false;
            this.buttonMP.Text = "Online (without mods)";
            this.buttonMP.UseVisualStyleBackColor = true;
            this.buttonMP.Click += new System.EventHandler(this.buttonMP_Click);
            // 
            // buttonSPMods
            // 
            this.buttonSPMods.Location = new System.Drawing.Point(6, 48);
            this.buttonSPMods.Name = "buttonSPMods";
            this.buttonSPMods.Size = new System.Drawing.Size(161, 23);
            this.buttonSPMods.TabIndex = 3;
            this.buttonSPMods.TabStop = false;
            this.buttonSPMods.Text = "Singleplayer (with mods)";
            this.buttonSPMods.UseVisualStyleBackColor = true;
            this.buttonSPMods.Click += new System.EventHandler(this.buttonSPMods_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 258);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(565, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(118, 17);
            this.statusLabel.Text = "toolStripStatusLabel1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemFile,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(565, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // itemFile
            // 
            this.itemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemOpen,
            this.itemSettings});
            this.itemFile.Name = "itemFile";
            this.itemFile.Size = new System.Drawing.Size(37, 20);
            this.itemFile.Text = "File";
            // 
            // itemOpen
            // 
            this.itemOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemGTADir,
            this.itemModsDir});
            this.itemOpen.Image = global::ToolsV.Properties.Resources.Open;
            this.itemOpen.Name = "itemOpen";
            this.itemOpen.Size = new System.Drawing.Size(116, 22);
            this.itemOpen.Text = "Open";
            // 
            // itemGTADir
            // 
            this.itemGTADir.Image = global::ToolsV.Properties.Resources.Open;
            this.itemGTADir.Name = "itemGTADir";
            this.itemGTADir.Size = new System.Drawing.Size(201, 22);
            this.itemGTADir.Text = "GTA V installation folder";
            this.itemGTADir.Click += new System.EventHandler(this.itemGTADir_Click);
            // 
            // itemModsDir
            // 
            this.itemModsDir.Image = global::ToolsV.Properties.Resources.Open;
            this.itemModsDir.Name = "itemModsDir";
            this.itemModsDir.Size = new System.Drawing.Size(201, 22);
            this.itemModsDir.Text = "GTA V mods directory";
            this.itemModsDir.Click += new System.EventHandler(this.itemModsDir_Click);
            // 
            // itemSettings
            // 
            this.itemSettings.Image = global::ToolsV.Properties.Resources.Settings;
            this.itemSettings.Name = "itemSettings";
            this.itemSettings.Size = new System.Drawing.Size(116, 22);
            this.itemSettings.Text = "Settings";
            this.itemSettings.Click += new System.EventHandler(this.itemSettings_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemModManager,
            this.itemShortcutCreator,
            this.itemMigrationTool,
            this.itemScriptHookchecker});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // itemModManager
            // 
            this.itemModManager.Image = global::ToolsV.Properties.Resources.Tools;
            this.itemModManager.Name = "itemModManager";
            this.itemModManager.Size = new System.Drawing.Size(184, 22);
            this.itemModManager.Text = "Mod manager";
            this.itemModManager.Click += new System.EventHandler(this.itemModManager_Click);
            // 
            // itemShortcutCreator
            // 
            this.itemShortcutCreator.Image = global::ToolsV.Properties.Resources.Tools;
            this.itemShortcutCreator.Name = "itemShortcutCreator";
            this.itemShortcutCreator.Size = new System.Drawing.Size(184, 22);
            this.itemShortcutCreator.Text = "Shortcut creator";
            this.itemShortcutCreator.Click += new System.EventHandler(this.itemShortcutCreator_Click);
            // 
            // itemMigrationTool
            // 
            this.itemMigrationTool.Image = global::ToolsV.Properties.Resources.Tools;
            this.itemMigrationTool.Name = "itemMigrationTool";
            this.itemMigrationTool.Size = new System.Drawing.Size(184, 22);
            this.itemMigrationTool.Text = "Migration tool";
            this.itemMigrationTool.Click += new System.EventHandler(this.itemMigrationTool_Click);
            // 
            // itemScriptHookchecker
            // 
            this.itemScriptHookchecker.Image = global::ToolsV.Properties.Resources.Tools;
            this.itemScriptHookchecker.Name = "itemScriptHookchecker";
            this.itemScriptHookchecker.Size = new System.Drawing.Size(184, 22);
            this.itemScriptHookchecker.Text = "ScriptHookV checker";
            this.itemScriptHookchecker.Click += new System.EventHandler(this.itemScriptHookchecker_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.itemChangelog});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::ToolsV.Properties.Resources.About;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // itemChangelog
            // 
            this.itemChangelog.Image = global::ToolsV.Properties.Resources.About;
            this.itemChangelog.Name = "itemChangelog";
            this.itemChangelog.Size = new System.Drawing.Size(132, 22);
            this.itemChangelog.Text = "Changelog";
            this.itemChangelog.Click += new System.EventHandler(this.itemChangelog_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 280);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.boxGameInfo);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ToolsV";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.boxGameInfo.ResumeLayout(false);
            this.boxGameInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
			
		#endregion

		private OpenFileDialog openFileDialog1;
		private GroupBox boxGameInfo;
		private Label labelPatchVersion;
		private Label label1;
		private Label label2;
		private Label labelLanguage;
		private Label label4;
		private Label labelGameType;
		private Label label3;
		private Label labelInstallFolder;
		private Button buttonNormal;
		private Button buttonSPNoMods;
		private GroupBox groupBox1;
		private Button buttonMP;
		private Button buttonSPMods;
		private StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem itemFile;
		private System.Windows.Forms.ToolStripMenuItem itemOpen;
		private System.Windows.Forms.ToolStripMenuItem itemGTADir;
		private System.Windows.Forms.ToolStripMenuItem itemModsDir;
		private System.Windows.Forms.Label labelCommandline;
		private System.Windows.Forms.TextBox commandlineEdit;
		private System.Windows.Forms.ToolStripMenuItem itemSettings;
		private System.Windows.Forms.CheckBox checkBoxVerify;
		private System.Windows.Forms.CheckBox checkBoxSafeMode;
		private System.Windows.Forms.CheckBox checkBoxSPOffline;
		private System.Windows.Forms.CheckBox checkBoxFreemode;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem itemMigrationTool;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem itemScriptHookchecker;
		private System.Windows.Forms.Label labelSteamOrRockstar;
		private System.Windows.Forms.ToolStripMenuItem itemShortcutCreator;
		private ToolStripMenuItem itemModManager;
		private ToolStripMenuItem itemChangelog;
		private CheckBox checkBoxBypass;
        private PictureBox pictureBox1;
	}
}
