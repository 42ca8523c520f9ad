/*
 * Lets the user toggle two saved settings and check online for a newer release. Each checkbox
 * change writes straight into Settings.Default, and the values are written to disk only when the
 * form is closing. The update check downloads a version file into a ToolsV folder under the user's
 * documents folder, parses it, and compares it with the stored AppVersion, reporting newer, older
 * or equal. Accepting a newer version opens DownloadUpdaterForm and writes the running
 * executable's path to Info.txt in that same folder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ToolsV.Properties;

namespace ToolsV
{
    public class SettingsForm : Form
    {
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private CheckBox chkSHVer;
        private CheckBox checkboxClose;
        private Button buttonVisit;
        private Button buttonUpdate;
        private System.ComponentModel.IContainer components = null;

        public SettingsForm(Form MainForm)
        {
            InitializeComponent();
            MainForm = this.ParentForm;

            // Assigning Checked raises CheckedChanged only when the value differs, and that
            // handler just writes the same value back, so loading changes no setting.
            chkSHVer.Checked = Settings.Default.CheckScriptHook;
            checkboxClose.Checked = Settings.Default.AutoClose;
        }

        private void chkSHVer_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.CheckScriptHook = chkSHVer.Checked;
        }

        private void checkboxClose_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.AutoClose = checkboxClose.Checked;
        }

        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The checkbox handlers change only the in-memory settings; this Save is where they
            // are written to disk, so changes made in this form last only if it closes.
            Settings.Default.Save();
        }

        private void buttonVisit_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://gta5-mods.com/tools/toolsv");
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Environment.SpecialFolder.Personal is the user's documents folder; the version file
            // and Info.txt both go into its ToolsV subfolder.
            string Destination = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ToolsV";
            var Source = new Uri(Settings.Default.VersionFileURL);
            var client = new System.Net.WebClient();

            try
            {
                // If the download fails for any reason, its message is shown and the check ends
                // with nothing compared.
                client.DownloadFile(Source, Destination + @"\version.txt");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }

            string fromFile = File.ReadAllText(Destination + @"\version.txt");
            string currentVersion = Settings.Default.AppVersion;

            // Versions are compared part by part, so "2.0" is newer than "1.9.5".
            Version latestVersion;  // Result: ToolsV file found online
            // The stored AppVersion is parsed with the constructor, which throws rather than
            // returning false when the text is not a valid version.
            Version installedVersion = new Version(currentVersion);  // Result: ToolsV file installed
            // TryParse needs two to four numeric parts: "1.2.3" parses, while "v1.2" fails and
            // ends the check with an error.
            if (!Version.TryParse(fromFile, out latestVersion))
            {
                MessageBox.Show("The version file holds no version: " + fromFile, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }

            // Version values are fully ordered, so exactly one of these three branches runs.
            if (latestVersion > installedVersion) // If version on server is higher that current version
            {
                DialogResult result = MessageBox.Show("A newer version of ToolsV was found." +
                    "\nWould you like to download it?" + "\n\n" +
                    "Latest: " + fromFile + "\n" +
                    "Installed: " + currentVersion,
                    "Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    // The updater form is shown modeless, so Info.txt is written right after it
                    // opens while this handler goes on.
                    DownloadUpdaterForm form2 = new DownloadUpdaterForm(this);
                    form2.Show();
                    // Info.txt receives the full path of the running executable, replacing any
                    // earlier content.
                    File.WriteAllText(Destination + @"\Info.txt", Application.ExecutablePath);
                }
            }
            else if (latestVersion < installedVersion) // If version on server is lower that current version
            {
                MessageBox.Show("You have a pre-release version of the program. " +
                    "\nLatest: " + fromFile + "\n" +
                    "Installed: " + currentVersion,
                    "Pre-release version installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (latestVersion == installedVersion) // If version on server is equal to current version
            {
                MessageBox.Show("You have the latest version of the program." +
                    "\nLatest: " + fromFile + "\n" +
                    "Installed: " + currentVersion,
                    "Version is up-to-date", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.groupBox1 = new GroupBox();
            this.buttonUpdate = new Button();
            this.buttonVisit = new Button();
            this.checkboxClose = new CheckBox();
            this.chkSHVer = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonUpdate);
            this.groupBox1.Controls.Add(this.buttonVisit);
            this.groupBox1.Controls.Add(this.checkboxClose);
            this.groupBox1.Controls.Add(this.chkSHVer);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(237, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ToolsV";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new Point(121, 91);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new Size(110, 30);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = "Check for update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new EventHandler(this.buttonUpdate_Click);
            // 
            // buttonVisit
            // 
            this.buttonVisit.Location = new Point(6, 91);
            this.buttonVisit.Name = "buttonVisit";
            this.buttonVisit.Size = new Size(110, 30);
            this.buttonVisit.TabIndex = 3;
            this.buttonVisit.Text = "Visit website";
            this.buttonVisit.UseVisualStyleBackColor = true;
            this.buttonVisit.Click += new EventHandler(this.buttonVisit_Click);
            // 
            // checkboxClose
            // 
            this.checkboxClose.AutoSize = true;
            this.checkboxClose.Location = new Point(7, 68);
            this.checkboxClose.Name = "checkboxClose";
            this.checkboxClose.Size = new Size(177, 17);
            this.checkboxClose.TabIndex = 2;
            this.checkboxClose.Text = "Close ToolsV after GTA launch";
            this.checkboxClose.UseVisualStyleBackColor = true;
            this.checkboxClose.CheckedChanged += new EventHandler(this.checkboxClose_CheckedChanged);
            // 
            // chkSHVer
            // 
            this.chkSHVer.AutoSize = true;
            this.chkSHVer.Location = new Point(7, 45);
            this.chkSHVer.Name = "chkSHVer";
            this.chkSHVer.Size = new Size(157, 17);
            this.chkSHVer.TabIndex = 1;
            this.chkSHVer.Text = "Check ScriptHook version";
            this.chkSHVer.UseVisualStyleBackColor = true;
            this.chkSHVer.CheckedChanged += new EventHandler(this.chkSHVer_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new Point(7, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(120, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Commandline edit";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(261, 151);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ToolsV settings";
            this.FormClosing += new FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.SettingsForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
