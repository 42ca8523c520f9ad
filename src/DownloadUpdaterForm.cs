using System;
using System.Diagnostics;
using System.Windows.Forms;
using ToolsV.Properties;

namespace ToolsV
{
    /// <summary>
    /// Downloads the updater into Documents\ToolsV and starts it. The updater reads the program's
    /// path from Info.txt, which the caller writes beside it.
    /// </summary>
    public class DownloadUpdaterForm : DLMigrationToolForm
    {
        public DownloadUpdaterForm(Form MainForm)
            : base(MainForm, new Uri(Settings.Default.FilesURL + "ToolsV%20Updater.exe"),
                  Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ToolsV", "ToolsV Updater.exe")
        {
        }

        protected override void Downloaded()
        {
            Process.Start(FilePath);
        }
    }
}
