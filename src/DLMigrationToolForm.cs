/*
 * Runs one asynchronous WebClient download, started from the constructor, and reports it in a
 * small tool window. Progress events move the bar, and the completion event decides the outcome:
 * an error is shown and the file at FilePath is deleted, while success calls the virtual
 * Downloaded hook. Either way, the form then closes itself. Subclasses choose the file name
 * through the protected constructor and act on the finished file in Downloaded, as
 * DownloadUpdaterForm does by starting it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ToolsV
{
    /// <summary>
    /// Downloads one file into a folder and shows the progress; closes when the download ends.
    /// A failed download is shown to the user and its partial file deleted.
    /// </summary>
    public class DLMigrationToolForm : Form
    {
        protected String FilePath;
        private WebClient client = new WebClient();

        private Label labelStatus;
        private ProgressBar progressDownload;
        private System.ComponentModel.IContainer components = null;

        public DLMigrationToolForm(Form MainForm, Uri Source, String Folder)
            : this(MainForm, Source, Folder, "GTAV Migration Tool.exe")
        {
        }

        protected DLMigrationToolForm(Form MainForm, Uri Source, String Folder, String FileName)
        {
            InitializeComponent();
            // Kept protected so that Downloaded overrides can reach the finished file. Folder is
            // joined with a backslash exactly as given.
            FilePath = Folder + "\\" + FileName;
            labelStatus.Text = "Downloading " + FileName + "...";

            // Both handlers are attached before the download starts, so no progress or completion
            // event is missed.
            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
            client.DownloadFileAsync(Source, FilePath);
        }

        /// <summary>
        /// Runs when the file has been downloaded, right before the window closes.
        /// </summary>
        protected virtual void Downloaded()
        {
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default range.
            progressDownload.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                File.Delete(FilePath);
            }
            else
            {
                Downloaded();
            }

            Close();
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
            this.labelStatus = new Label();
            this.progressDownload = new ProgressBar();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(12, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(80, 13);
            this.labelStatus.TabIndex = 0;
            // 
            // progressDownload
            // 
            this.progressDownload.Location = new Point(12, 30);
            this.progressDownload.Name = "progressDownload";
            this.progressDownload.Size = new Size(300, 23);
            this.progressDownload.TabIndex = 1;
            // 
            // DLMigrationToolForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 65);
            this.Controls.Add(this.progressDownload);
            this.Controls.Add(this.labelStatus);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DLMigrationToolForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ToolsV downloader";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
