/*
 * Turns the choices on the form into launch arguments and writes a shell link to the desktop. The
 * constructor only stores the game folder, the ToolsV path and the edition. Clicking Create checks
 * the name, joins the Tag of every checked mode and option, passes the result to WriteShortcut
 * with ToolsV's own folder as the working folder and a game executable as the icon, and then
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ToolsV
{
    /// <summary>
    /// Makes a desktop shortcut that starts ToolsV with the launch arguments MainForm reads at
    /// start. There is no shell to ask, so the .lnk file is written here.
    /// </summary>
    public class ShortcutCreator : Form
    {
        private String InstallFolder;
        private String ExePath;
        private bool IsSteam;

        private GroupBox groupMode;
        private RadioButton radioSP;
        private RadioButton radioSPMods;
        private RadioButton radioSPNoMods;
        private RadioButton radioMP;
        private GroupBox groupOptions;
        private CheckBox checkBypass;
        private CheckBox checkVerify;
        private CheckBox checkSafe;
        private CheckBox checkOffline;
        private CheckBox checkFreemode;
        private Label labelName;
        private TextBox textName;
        private Button buttonCreate;
        private System.ComponentModel.IContainer components = null;

        public ShortcutCreator(Form MainForm, String InsFolder, String ToolsVPath, bool Steam)
        {
            InitializeComponent();
            InstallFolder = InsFolder;
            ExePath = ToolsVPath;
            IsSteam = Steam;
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            if (textName.Text.Trim() == "")
            {
                MessageBox.Show("Enter a name for the shortcut.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each radio button and check box holds its argument in Tag.
            List<String> chosen = new List<String>();
            // Every control in groupMode and groupOptions must be of the cast type, or the loop
            // throws. Arguments follow the order in which the controls were added, mode first:
            // Singleplayer (without mods) with Verify files and Singleplayer offline gives "/spoff
            // /verify /offline".
            foreach (RadioButton mode in groupMode.Controls)
                if (mode.Checked) chosen.Add((String)mode.Tag);
            foreach (CheckBox option in groupOptions.Controls)
                if (option.Checked) chosen.Add((String)option.Tag);

            String linkPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + textName.Text.Trim() + ".lnk";
            // Steam installs take their icon from GTA5.exe, and the others from GTAVLauncher.exe.
            String icon = InstallFolder + (IsSteam ? "\\GTA5.exe" : "\\GTAVLauncher.exe");
            WriteShortcut(linkPath, ExePath, String.Join(" ", chosen), Path.GetDirectoryName(ExePath), icon);
            Close();
        }

        // A Windows shell link: the 76-byte header, then the strings its flags name, then an empty
        // extra data block.
        private static void WriteShortcut(String linkPath, String target, String arguments, String workingFolder, String icon)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(linkPath)))
            {
                // Each int is written as 4 little-endian bytes, so the header adds up to 76: 4 +
                // 16 + 4 + 4 + 24 + 4 + 4 + 4 + 12.
                writer.Write(0x4C); // HeaderSize
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray()); // LinkCLSID
                // The flags total 0xF8. With neither the target ID list flag nor the link info
                // flag set, the string data starts right after the header, and with no name flag
                // it holds no description.
                writer.Write(0x08 | 0x10 | 0x20 | 0x40 | 0x80); // HasRelativePath, HasWorkingDir, HasArguments, HasIconLocation, IsUnicode
                writer.Write(0); // FileAttributes
                writer.Write(new byte[24]); // CreationTime, AccessTime, WriteTime
                writer.Write(0); // FileSize
                writer.Write(0); // IconIndex
                writer.Write(1); // ShowCommand: normal window
                writer.Write(new byte[12]); // HotKey, Reserved1, Reserved2, Reserved3

                // StringData, in the order the format sets: relative path, working folder, arguments, icon.
                foreach (String text in new[] { target, workingFolder, arguments, icon })
                {
                    // Each string is a 2-byte count of UTF-16 characters, not bytes, followed by
                    // the characters with no terminator: "/sp" becomes 03 00 followed by 6 bytes.
                    writer.Write((ushort)text.Length);
                    writer.Write(Encoding.Unicode.GetBytes(text));
                }
                writer.Write(0); // TerminalBlock
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupMode = new GroupBox();
            this.radioSP = new RadioButton();
            this.radioSPMods = new RadioButton();
            this.radioSPNoMods = new RadioButton();
            this.radioMP = new RadioButton();
            this.groupOptions = new GroupBox();
            this.checkBypass = new CheckBox();
            this.checkVerify = new CheckBox();
            this.checkSafe = new CheckBox();
            this.checkOffline = new CheckBox();
            this.checkFreemode = new CheckBox();
            this.labelName = new Label();
            this.textName = new TextBox();
            this.buttonCreate = new Button();
            this.groupMode.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMode
            // 
            this.groupMode.Controls.Add(this.radioSP);
            this.groupMode.Controls.Add(this.radioSPMods);
            this.groupMode.Controls.Add(this.radioSPNoMods);
            this.groupMode.Controls.Add(this.radioMP);
            this.groupMode.Location = new Point(12, 12);
            this.groupMode.Name = "groupMode";
            this.groupMode.Size = new Size(200, 130);
            this.groupMode.TabIndex = 0;
            this.groupMode.TabStop = false;
            this.groupMode.Text = "Launch mode";
            // 
            // radioSP
            // 
            this.radioSP.AutoSize = true;
            this.radioSP.Checked = true;
            this.radioSP.Location = new Point(7, 22);
            this.radioSP.Name = "radioSP";
            this.radioSP.Tag = "/sp";
            this.radioSP.Text = "Singleplayer";
            // 
            // radioSPMods
            // 
            this.radioSPMods.AutoSize = true;
            this.radioSPMods.Location = new Point(7, 47);
            this.radioSPMods.Name = "radioSPMods";
            this.radioSPMods.Tag = "/spon";
            this.radioSPMods.Text = "Singleplayer (with mods)";
            // 
            // radioSPNoMods
            // 
            this.radioSPNoMods.AutoSize = true;
            this.radioSPNoMods.Location = new Point(7, 72);
            this.radioSPNoMods.Name = "radioSPNoMods";
            this.radioSPNoMods.Tag = "/spoff";
            this.radioSPNoMods.Text = "Singleplayer (without mods)";
            // 
            // radioMP
            // 
            this.radioMP.AutoSize = true;
            this.radioMP.Location = new Point(7, 97);
            this.radioMP.Name = "radioMP";
            this.radioMP.Tag = "/mp";
            this.radioMP.Text = "Online";
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.Add(this.checkBypass);
            this.groupOptions.Controls.Add(this.checkVerify);
            this.groupOptions.Controls.Add(this.checkSafe);
            this.groupOptions.Controls.Add(this.checkOffline);
            this.groupOptions.Controls.Add(this.checkFreemode);
            this.groupOptions.Location = new Point(218, 12);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new Size(170, 155);
            this.groupOptions.TabIndex = 1;
            this.groupOptions.TabStop = false;
            this.groupOptions.Text = "Options";
            // 
            // checkBypass
            // 
            this.checkBypass.AutoSize = true;
            this.checkBypass.Location = new Point(7, 22);
            this.checkBypass.Name = "checkBypass";
            this.checkBypass.Tag = "/bypass";
            this.checkBypass.Text = "Bypass intros";
            // 
            // checkVerify
            // 
            this.checkVerify.AutoSize = true;
            this.checkVerify.Location = new Point(7, 47);
            this.checkVerify.Name = "checkVerify";
            this.checkVerify.Tag = "/verify";
            this.checkVerify.Text = "Verify files";
            // 
            // checkSafe
            // 
            this.checkSafe.AutoSize = true;
            this.checkSafe.Location = new Point(7, 72);
            this.checkSafe.Name = "checkSafe";
            this.checkSafe.Tag = "/safe";
            this.checkSafe.Text = "Safe mode";
            // 
            // checkOffline
            // 
            this.checkOffline.AutoSize = true;
            this.checkOffline.Location = new Point(7, 97);
            this.checkOffline.Name = "checkOffline";
            this.checkOffline.Tag = "/offline";
            this.checkOffline.Text = "Singleplayer offline";
            // 
            // checkFreemode
            // 
            this.checkFreemode.AutoSize = true;
            this.checkFreemode.Location = new Point(7, 122);
            this.checkFreemode.Name = "checkFreemode";
            this.checkFreemode.Tag = "/freemode";
            this.checkFreemode.Text = "Multiplayer freemode";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 150);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Shortcut name:";
            // 
            // textName
            // 
            this.textName.Location = new Point(12, 166);
            this.textName.Name = "textName";
            this.textName.Size = new Size(200, 21);
            this.textName.TabIndex = 2;
            this.textName.Text = "GTA V";
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new Point(278, 173);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new Size(110, 30);
            this.buttonCreate.TabIndex = 3;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new EventHandler(this.buttonCreate_Click);
            // 
            // ShortcutCreator
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 215);
            this.Controls.Add(this.groupMode);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.buttonCreate);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ShortcutCreator";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Shortcut creator";
            this.groupMode.ResumeLayout(false);
            this.groupMode.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
