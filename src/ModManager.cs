/*
 * Shows two sorted lists of mod files: ".asi" files sitting directly in the install folder count
 * as enabled, and every file in its ToolsV_Mods subfolder counts as disabled. Enabling or
 * disabling moves the selected file between the two folders. It then rescans both folders with
 * UpdateModLists and refills both lists with AddModItems, in that order, since AddModItems reads
 * the arrays the scan fills. The constructor does the first scan and fill once the install folder
 * path is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

namespace ToolsV
{
    public class ModManager : Form
    {
        private String InstallFolder = "";
        private String[] GTADirFiles = null;
        private String[] GTADisabledDirFiles = null;
        /// <summary>
        /// Subfolder that holds disabled mods, set in the constructor; an install folder of
        /// "C:\Games" gives "C:\Games\ToolsV_Mods".
        /// </summary>
        private String DisabledModFolder = null;
        private List<Object> ModItemsEnabled;
        private List<Object> ModItemsDisabled;
        private List<Object> ModItemsEnabledCopy;
        private List<Object> ModItemsDisabledCopy;
        Icon defaultIco = null;

        private ListBox listEnabled;
        private ListBox listDisabled;
        private Label lblTitle;
        private Label label1;
        private Label label2;
        private Button btnDisable;
        private Button btnEnable;
        private System.ComponentModel.IContainer components = null;

        public ModManager(Form MainForm, String InsFolder, Icon MainIcon)
        {
            InitializeComponent();
            MainForm = this.ParentForm;
            InstallFolder = InsFolder;
            DisabledModFolder = InstallFolder + "\\ToolsV_Mods";
            UpdateModLists();
            listEnabled.DataSource = ModItemsEnabled;
            listDisabled.DataSource = ModItemsDisabled;
            AddModItems();
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            // The item text is the bare file name that AddModItems added; with nothing selected
            // the empty string makes the handler return before any file is touched.
            String CurMod = listDisabled.GetItemText(listDisabled.SelectedItem ?? "");
            if (CurMod == "") return;

            String modFile = InstallFolder + "\\" + CurMod;
            // The chosen file replaces one of the same name in the destination folder.
            File.Delete(modFile);
            File.Move(DisabledModFolder + "\\" + CurMod, modFile);
            UpdateModLists();
            listDisabled.Items.Clear();
            listEnabled.Items.Clear();
            AddModItems();
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            String CurMod = listEnabled.GetItemText(listEnabled.SelectedItem ?? "");
            if (CurMod == "") return;

            String modFile = InstallFolder + "\\" + CurMod;
            // Removes any file of the same name already in the subfolder, because File.Move throws
            // when the destination exists.
            File.Delete(DisabledModFolder + "\\" + CurMod);
            File.Move(modFile, DisabledModFolder + "\\" + CurMod);
            UpdateModLists();
            // Both lists are cleared first because AddModItems only appends, so each name would
            // otherwise appear twice.
            listEnabled.Items.Clear();
            listDisabled.Items.Clear();
            AddModItems();
        }

        private void UpdateModLists()
        {
            // Directory.GetFiles throws if a folder is missing, so the ToolsV_Mods subfolder must
            // exist before the form is built.
            GTADirFiles = Directory.GetFiles(InstallFolder);
            GTADisabledDirFiles = Directory.GetFiles(InstallFolder + "\\ToolsV_Mods");
        }

        private void AddModItems()
        {
            for (int i = 0; i < GTADirFiles.Length; i++)
            {
                // Only names ending in ".asi" match, so backups such as "x.asi.bak" are left out.
                if (GTADirFiles[i].EndsWith(".asi"))
                {
                    // GetFiles returns full paths, so only the file name part goes into the list,
                    // e.g. "C:\Games\x.asi" becomes "x.asi".
                    string CleanModName = Path.GetFileName(GTADirFiles[i]);
                    listEnabled.Items.Add(CleanModName);
                }
            }

            // Disabled files are listed whatever their extension.
            for (int i = 0; i < GTADisabledDirFiles.Length; i++)
            {
                if (GTADisabledDirFiles.Length != 0)
                {
                    string CleanModName = Path.GetFileName(GTADisabledDirFiles[i]);
                    listDisabled.Items.Add(CleanModName);
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModManager));
            this.listEnabled = new ListBox();
            this.listDisabled = new ListBox();
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnDisable = new Button();
            this.btnEnable = new Button();
            this.SuspendLayout();
            // 
            // listEnabled
            // 
            this.listEnabled.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.listEnabled.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.listEnabled.FormattingEnabled = true;
            this.listEnabled.HorizontalScrollbar = true;
            this.listEnabled.Location = new Point(13, 65);
            this.listEnabled.Name = "listEnabled";
            this.listEnabled.Size = new Size(205, 238);
            this.listEnabled.Sorted = true;
            this.listEnabled.TabIndex = 0;
            // 
            // listDisabled
            // 
            this.listDisabled.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.listDisabled.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.listDisabled.FormattingEnabled = true;
            this.listDisabled.HorizontalScrollbar = true;
            this.listDisabled.Location = new Point(271, 65);
            this.listDisabled.Name = "listDisabled";
            this.listDisabled.Size = new Size(204, 238);
            this.listDisabled.Sorted = true;
            this.listDisabled.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Segoe UI Semilight", 20.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(161, -3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(175, 37);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Mod Manager";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(76, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Enabled mods";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(336, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Disabled mods";
            // 
            // btnDisable
            // 
            this.btnDisable.Location = new Point(224, 152);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new Size(41, 23);
            this.btnDisable.TabIndex = 5;
            this.btnDisable.Text = ">>>";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new EventHandler(this.btnDisable_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Location = new Point(224, 181);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new Size(41, 23);
            this.btnEnable.TabIndex = 6;
            this.btnEnable.Text = "<<<";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new EventHandler(this.btnEnable_Click);
            // 
            // ModManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(487, 312);
            this.Controls.Add(this.btnEnable);
            this.Controls.Add(this.btnDisable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.listDisabled);
            this.Controls.Add(this.listEnabled);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ModManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mod manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
