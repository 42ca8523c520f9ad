/*
 * Fetches Changelog.txt from the FilesURL setting into the ToolsV folder under Documents while the
 * form is being built, then loads it into a read-only scrolling text box that fills the window.
 * The download blocks the constructor. If it throws, the error is shown and the box stays empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ToolsV.Properties;

namespace ToolsV
{
    /// <summary>
    /// Downloads Changelog.txt into Documents\ToolsV and shows it. MainForm deletes the file when it
    /// closes.
    /// </summary>
    public class ChangelogForm : Form
    {
        private TextBox textChangelog;
        private System.ComponentModel.IContainer components = null;

        public ChangelogForm(Form MainForm)
        {
            InitializeComponent();

            string Destination = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ToolsV\Changelog.txt";
            var client = new System.Net.WebClient();

            try
            {
                // A synchronous download that replaces any earlier copy. The ToolsV folder must
                // already exist, because the file is written to the path exactly as given.
                client.DownloadFile(new Uri(Settings.Default.FilesURL + "Changelog.txt"), Destination);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }

            textChangelog.Text = File.ReadAllText(Destination);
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
            this.textChangelog = new TextBox();
            this.SuspendLayout();
            // 
            // textChangelog
            // 
            this.textChangelog.Dock = DockStyle.Fill;
            this.textChangelog.Multiline = true;
            this.textChangelog.Name = "textChangelog";
            this.textChangelog.ReadOnly = true;
            this.textChangelog.ScrollBars = ScrollBars.Vertical;
            this.textChangelog.TabIndex = 0;
            // 
            // ChangelogForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.textChangelog);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "ChangelogForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ToolsV changelog";
            this.ResumeLayout(false);
        }
    }
}
