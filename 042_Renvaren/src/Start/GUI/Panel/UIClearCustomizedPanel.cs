/*
 * Shows a panel where the user picks which customization content under the flash disk's extern
 * folder to remove, and then removes it. The constructor sets the localized labels and checks
 * IsCustomizedNullOrEmpty. It then either shows a no-customization message or scans for PDF and
 * CSV files and for the eight known customized subfolders. The file lists found at construction
 * are kept in fields and later drive DeletePDF and DeleteCSV, while the folder checkboxes' Checked
 * state drives DeleteFolders. DeleteElements is the public entry that runs all three deletions and
 * logs the totals, and the Subfolders checkbox toggles every enabled folder checkbox at once.
 */
using Renvaren.UIElements;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Start.GUI.Panel
{
    public class UIClearCustomizedPanel : UIUserPanel
    {
        string[] subDirectories;
        /// <summary>
        /// Snapshots taken once in the constructor; deletion works from these arrays, not from a
        /// fresh scan, so files added after the panel is built are not removed. Both stay null when
        /// the panel takes the no-customization path.
        /// </summary>
        string[] pdfFiles;
        string[] csvFiles;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel4;
        private UILabel pLblTitle;
        private UIGridPanel uiGridPanel2;
        private UILabel pLblText;
        private UIStackPanel uiStackPanel1;
        private UICheckBox uiCheckBoxCsv;
        private UICheckBox uiCheckBoxPdf;
        private UICheckBox uiCheckBoxFolders;
        private UIGridPanel uiGridPanel3;
        private UICheckBox uiCheckBoxBWLogos;
        private UICheckBox uiCheckBoxPrintLayouts;
        private UICheckBox uiCheckBoxPrintDriver;
        private UICheckBox uiCheckBoxImages;
        private UICheckBox uiCheckBoxColorSet;
        private UICheckBox uiCheckBoxLogos;
        private UICheckBox uiCheckBoxResource;
        private UICheckBox uiCheckBoxShortcuts;

        public UIClearCustomizedPanel()
        {
            InitializeComponent();
            pLblTitle.Text = StartResourceManager.Instance.GetString("ClearCustomizationTitle");
            pLblText.Text = StartResourceManager.Instance.GetString("Customized_deleteSelect");
            // Returning here skips the file scans and CheckDirectories, so pdfFiles and csvFiles
            // stay null and DeletePDF and DeleteCSV each return 0.
            if (IsCustomizedNullOrEmpty)
            {
                pLblText.Text = StartResourceManager.Instance.GetString("NoCustomization");
                uiCheckBoxFolders.Visible = false;
                uiCheckBoxPdf.Visible = false;
                uiCheckBoxCsv.Visible = false;
                uiGridPanel3.Visible = false;
                return;
            }

            pdfFiles = Directory.GetFiles(@"\FlashDisk\extern\", "*.pdf");
            if (pdfFiles != null && pdfFiles.Any())
            {
                // The label gets the file count appended in parentheses; with three PDFs it reads
                // as the localized PDF text followed by " (3)".
                uiCheckBoxPdf.Text = string.Format("{0} ({1})", StartResourceManager.Instance.GetString("PDF"), pdfFiles.Count().ToString());
            }
            else { uiCheckBoxPdf.Visible = false; }

            // With no CSV files the checkbox is only hidden and keeps its Checked state, but
            // csvFiles is an empty array, so DeleteCSV loops over nothing.
            csvFiles = Directory.GetFiles(@"\FlashDisk\extern\", "*.csv");
            if (csvFiles != null && csvFiles.Any())
            {
                uiCheckBoxCsv.Text = string.Format("{0} ({1})", StartResourceManager.Instance.GetString("CSV"), csvFiles.Count().ToString());
            }
            else { uiCheckBoxCsv.Visible = false; }

            uiCheckBoxFolders.Text = StartResourceManager.Instance.GetString("Sub-folders");
            CheckDirectories();
        }

        /// <summary>
        /// Sets both Enabled and Checked from whether each folder exists, so a missing folder's box
        /// is greyed out and unchecked, and DeleteFolders skips it.
        /// </summary>
        private void CheckDirectories()
        {
            uiCheckBoxBWLogos.Enabled = uiCheckBoxBWLogos.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\BWLogos");
            uiCheckBoxColorSet.Enabled = uiCheckBoxColorSet.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\ColorSet");
            uiCheckBoxImages.Enabled = uiCheckBoxImages.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\Images");
            uiCheckBoxLogos.Enabled = uiCheckBoxLogos.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\Logos");
            uiCheckBoxPrintDriver.Enabled = uiCheckBoxPrintDriver.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\PrintDriver");
            uiCheckBoxPrintLayouts.Enabled = uiCheckBoxPrintLayouts.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\PrintLayouts");
            uiCheckBoxResource.Enabled = uiCheckBoxResource.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\Resource");
            uiCheckBoxShortcuts.Enabled = uiCheckBoxShortcuts.Checked = Directory.Exists(@"\FlashDisk\Extern\customized\Shortcuts");
        }

        /// <summary>
        /// True when the customized folder is missing, or when it has no subdirectories and extern
        /// holds no CSV or PDF files. Files in extern only count if the customized folder exists:
        /// two CSVs with no customized folder still give true.
        /// </summary>
        public bool IsCustomizedNullOrEmpty
        {
            get
            {
                if (!Directory.Exists(@"\FlashDisk\extern\customized")) { return true; }
                if (Directory.GetFiles(@"\FlashDisk\extern\", "*.csv").Length <= 0 && Directory.GetFiles(@"\FlashDisk\extern\", "*.pdf").Length <= 0 && Directory.GetDirectories(@"\FlashDisk\extern\customized").Length <= 0) { return true; }
                return false;
            }
        }

        private int DeleteFolders()
        {
            int count = 0;

            // A single try surrounds all eight deletions, so an exception stops the remaining
            // ones. The returned count then covers only the folders deleted before the failure.
            try
            {
                if (uiCheckBoxBWLogos.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\BWLogos");
                    count++;
                }
                if (uiCheckBoxColorSet.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\ColorSet");
                    count++;
                }
                if (uiCheckBoxImages.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\Images");
                    count++;
                }
                if (uiCheckBoxLogos.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\Logos");
                    count++;
                }
                if (uiCheckBoxPrintDriver.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\PrintDriver");
                    count++;
                }
                if (uiCheckBoxPrintLayouts.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\PrintLayouts");
                    count++;
                }
                if (uiCheckBoxResource.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\Resource");
                    count++;
                }
                if (uiCheckBoxShortcuts.Checked)
                {
                    FileSystemManager.DeleteDirectory(@"\FlashDisk\Extern\customized\Shortcuts");
                    count++;
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("Folder delete error: " + ex.Message);
            }

            return count;
        }

        private int DeletePDF()
        {
            int count = 0;
            // Returns 0 when the box is unchecked or the constructor took the no-customization
            // path.
            if (!uiCheckBoxPdf.Checked || pdfFiles == null) { return count; }

            foreach (var item in pdfFiles)
            {
                // Each file has its own try, so one failed file is logged and the loop moves on;
                // count includes only files whose delete call returned normally.
                try
                {
                    FileSystemManager.DeleteFile(item);
                    count++;
                }
                catch (Exception ex)
                {
                    ApplicationLogger.WriteLog(item + " delete error: " + ex.Message);
                }
            }
            return count;
        }

        private int DeleteCSV()
        {
            int count = 0;
            if (!uiCheckBoxCsv.Checked || csvFiles == null) { return count; }

            foreach (var item in csvFiles)
            {
                try
                {
                    FileSystemManager.DeleteFile(item);
                    count++;
                }
                catch (Exception ex)
                {
                    ApplicationLogger.WriteLog(item + " delete error: " + ex.Message);
                }
            }
            return count;
        }

        /// <summary>
        /// Runs the deletions in the order folders, CSV, PDF and logs one summary line; for
        /// example, two folders, three CSVs and no PDFs log "2 Directories, 3 CSV files, 0 PDF
        /// files".
        /// </summary>
        public void DeleteElements()
        {
            int countDir = DeleteFolders();
            int countCSV = DeleteCSV();
            int countPDF = DeletePDF();

            ApplicationLogger.WriteLog(string.Format("Successfully deleted: {0} Directories, {1} CSV files, {2} PDF files", countDir, countCSV, countPDF));
        }

        /// <summary>
        /// The master checkbox copies its state to every enabled folder checkbox. Disabled boxes
        /// belong to folders that do not exist; they are left alone and stay unchecked.
        /// </summary>
        private void uiCheckBoxFolders_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBoxFolders.Checked == false)
            {
                if (uiCheckBoxBWLogos.Enabled) { uiCheckBoxBWLogos.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxColorSet.Enabled) { uiCheckBoxColorSet.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxImages.Enabled) { uiCheckBoxImages.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxLogos.Enabled) { uiCheckBoxLogos.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxPrintDriver.Enabled) { uiCheckBoxPrintDriver.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxPrintLayouts.Enabled) { uiCheckBoxPrintLayouts.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxResource.Enabled) { uiCheckBoxResource.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                if (uiCheckBoxShortcuts.Enabled) { uiCheckBoxShortcuts.CheckState = Renvaren.UIElements.CheckState.Unchecked; }
                return;
            }
            else
            {
                if (uiCheckBoxBWLogos.Enabled) { uiCheckBoxBWLogos.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxColorSet.Enabled) { uiCheckBoxColorSet.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxImages.Enabled) { uiCheckBoxImages.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxLogos.Enabled) { uiCheckBoxLogos.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxPrintDriver.Enabled) { uiCheckBoxPrintDriver.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxPrintLayouts.Enabled) { uiCheckBoxPrintLayouts.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxResource.Enabled) { uiCheckBoxResource.CheckState = Renvaren.UIElements.CheckState.Checked; }
                if (uiCheckBoxShortcuts.Enabled) { uiCheckBoxShortcuts.CheckState = Renvaren.UIElements.CheckState.Checked; }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the component container only on an explicit dispose; base.Dispose then runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 640x480 panel. The outer grid has rows of 10, 40 and 50 pixels and a final
        /// row that takes the rest, holding the title, the message text and a stack of checkboxes.
        /// The stack holds the CSV, PDF and Subfolders boxes followed by a bordered 3x3 grid with
        /// the eight folder boxes. Every checkbox starts Checked, and only the Subfolders box has a
        /// CheckedChanged handler attached.
        /// </summary>
        private void InitializeComponent()
        {
            uiGridPanel1 = new UIGridPanel();
            uiGridPanel4 = new UIGridPanel();
            pLblTitle = new UILabel();
            uiGridPanel2 = new UIGridPanel();
            pLblText = new UILabel();
            uiStackPanel1 = new UIStackPanel();
            uiCheckBoxCsv = new UICheckBox();
            uiCheckBoxPdf = new UICheckBox();
            uiCheckBoxFolders = new UICheckBox();
            uiGridPanel3 = new UIGridPanel();
            uiCheckBoxBWLogos = new UICheckBox();
            uiCheckBoxPrintLayouts = new UICheckBox();
            uiCheckBoxPrintDriver = new UICheckBox();
            uiCheckBoxImages = new UICheckBox();
            uiCheckBoxColorSet = new UICheckBox();
            uiCheckBoxLogos = new UICheckBox();
            uiCheckBoxResource = new UICheckBox();
            uiCheckBoxShortcuts = new UICheckBox();
            SuspendLayout();
            // 
            // uiGridPanel1
            // 
            uiGridPanel1.Children.Add(uiGridPanel4, 0, 1);
            uiGridPanel1.Children.Add(uiGridPanel2, 0, 2);
            uiGridPanel1.Children.Add(uiStackPanel1, 0, 3);
            uiGridPanel1.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            uiGridPanel1.Name = "uiGridPanel1";
            uiGridPanel1.Rows.Add(new GridLinePosition(10D, GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new GridLinePosition(40D, GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new GridLinePosition(50D, GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            // 
            // uiGridPanel4
            // 
            uiGridPanel4.Children.Add(pLblTitle, 0, 0);
            uiGridPanel4.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel4.Columns.Add(new GridLinePosition(50D, GridLineValueType.Percentage, true));
            uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            uiGridPanel4.Name = "uiGridPanel4";
            uiGridPanel4.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel4.TabIndex = 2;
            // 
            // pLblTitle
            // 
            pLblTitle.AutoSize = false;
            pLblTitle.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
            pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            pLblTitle.Name = "pLblTitle";
            pLblTitle.RoundedCornerRadius = 5;
            pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            pLblTitle.Text = "pLblTitle";
            pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiGridPanel2
            // 
            uiGridPanel2.Children.Add(pLblText, 0, 0);
            uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, -1, 640, 51);
            uiGridPanel2.Name = "uiGridPanel2";
            uiGridPanel2.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel2.TabIndex = 3;
            // 
            // pLblText
            // 
            pLblText.AutoSize = false;
            pLblText.Font = new System.Drawing.Font("Roboto", 14F);
            pLblText.ForeColor = System.Drawing.Color.LightSteelBlue;
            pLblText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 10, 0, 10, -9, 620, 60);
            pLblText.Name = "pLblText";
            pLblText.Text = "pLblText";
            pLblText.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiStackPanel1
            // 
            uiStackPanel1.Children.Add(uiCheckBoxCsv);
            uiStackPanel1.Children.Add(uiCheckBoxPdf);
            uiStackPanel1.Children.Add(uiCheckBoxFolders);
            uiStackPanel1.Children.Add(uiGridPanel3);
            uiStackPanel1.ChildrenSpacing = new System.Drawing.Size(0, 10);
            uiStackPanel1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Stretch, 0, 10, 0, 0, 640, 370);
            uiStackPanel1.Name = "uiStackPanel1";
            uiStackPanel1.TabIndex = 4;
            // 
            // uiCheckBoxCsv
            // 
            uiCheckBoxCsv.AutoSize = false;
            uiCheckBoxCsv.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxCsv.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxCsv.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxCsv.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Center, -1, 0, -1, 0, 642, 29);
            uiCheckBoxCsv.Name = "uiCheckBoxCsv";
            uiCheckBoxCsv.Padding = new Thickness(15, 2, 2, 2);
            uiCheckBoxCsv.Text = ".CSV files";
            uiCheckBoxCsv.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxPdf
            // 
            uiCheckBoxPdf.AutoSize = false;
            uiCheckBoxPdf.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxPdf.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxPdf.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxPdf.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Center, 0, 0, 0, 0, 640, 29);
            uiCheckBoxPdf.Name = "uiCheckBoxPdf";
            uiCheckBoxPdf.Padding = new Thickness(15, 2, 2, 2);
            uiCheckBoxPdf.TabIndex = 1;
            uiCheckBoxPdf.Text = ".PDF files";
            uiCheckBoxPdf.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxFolders
            // 
            uiCheckBoxFolders.AutoSize = false;
            uiCheckBoxFolders.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxFolders.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxFolders.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxFolders.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Center, 0, 0, 0, 0, 640, 29);
            uiCheckBoxFolders.Name = "uiCheckBoxFolders";
            uiCheckBoxFolders.Padding = new Thickness(15, 2, 2, 2);
            uiCheckBoxFolders.TabIndex = 2;
            uiCheckBoxFolders.Text = "Subfolders";
            uiCheckBoxFolders.TextPadding = new Thickness(10, 0, 0, 0);
            uiCheckBoxFolders.CheckedChanged += new System.EventHandler(uiCheckBoxFolders_CheckedChanged);
            // 
            // uiGridPanel3
            // 
            uiGridPanel3.BorderColor = System.Drawing.Color.DimGray;
            uiGridPanel3.BorderThickness = 1;
            uiGridPanel3.Children.Add(uiCheckBoxBWLogos, 0, 0);
            uiGridPanel3.Children.Add(uiCheckBoxPrintLayouts, 1, 2);
            uiGridPanel3.Children.Add(uiCheckBoxPrintDriver, 1, 1);
            uiGridPanel3.Children.Add(uiCheckBoxImages, 0, 2);
            uiGridPanel3.Children.Add(uiCheckBoxColorSet, 0, 1);
            uiGridPanel3.Children.Add(uiCheckBoxLogos, 1, 0);
            uiGridPanel3.Children.Add(uiCheckBoxResource, 2, 0);
            uiGridPanel3.Children.Add(uiCheckBoxShortcuts, 2, 1);
            uiGridPanel3.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Center, 17, 0, 0, 0, 605, 178);
            uiGridPanel3.Name = "uiGridPanel3";
            uiGridPanel3.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            uiGridPanel3.TabIndex = 3;
            // 
            // uiCheckBoxBWLogos
            // 
            uiCheckBoxBWLogos.AutoSize = false;
            uiCheckBoxBWLogos.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxBWLogos.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxBWLogos.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxBWLogos.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxBWLogos.Name = "uiCheckBoxBWLogos";
            uiCheckBoxBWLogos.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxBWLogos.TabIndex = 2;
            uiCheckBoxBWLogos.Text = "BWLogos";
            uiCheckBoxBWLogos.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxPrintLayouts
            // 
            uiCheckBoxPrintLayouts.AutoSize = false;
            uiCheckBoxPrintLayouts.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxPrintLayouts.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxPrintLayouts.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxPrintLayouts.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxPrintLayouts.Name = "uiCheckBoxPrintLayouts";
            uiCheckBoxPrintLayouts.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxPrintLayouts.TabIndex = 2;
            uiCheckBoxPrintLayouts.Text = "PrintLayouts";
            uiCheckBoxPrintLayouts.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxPrintDriver
            // 
            uiCheckBoxPrintDriver.AutoSize = false;
            uiCheckBoxPrintDriver.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxPrintDriver.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxPrintDriver.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxPrintDriver.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxPrintDriver.Name = "uiCheckBoxPrintDriver";
            uiCheckBoxPrintDriver.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxPrintDriver.TabIndex = 2;
            uiCheckBoxPrintDriver.Text = "PrintDriver";
            uiCheckBoxPrintDriver.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxImages
            // 
            uiCheckBoxImages.AutoSize = false;
            uiCheckBoxImages.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxImages.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxImages.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxImages.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxImages.Name = "uiCheckBoxImages";
            uiCheckBoxImages.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxImages.TabIndex = 2;
            uiCheckBoxImages.Text = "Images";
            uiCheckBoxImages.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxColorSet
            // 
            uiCheckBoxColorSet.AutoSize = false;
            uiCheckBoxColorSet.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxColorSet.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxColorSet.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxColorSet.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxColorSet.Name = "uiCheckBoxColorSet";
            uiCheckBoxColorSet.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxColorSet.TabIndex = 2;
            uiCheckBoxColorSet.Text = "ColorSet";
            uiCheckBoxColorSet.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxLogos
            // 
            uiCheckBoxLogos.AutoSize = false;
            uiCheckBoxLogos.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxLogos.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxLogos.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxLogos.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxLogos.Name = "uiCheckBoxLogos";
            uiCheckBoxLogos.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxLogos.TabIndex = 2;
            uiCheckBoxLogos.Text = "Logos";
            uiCheckBoxLogos.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxResource
            // 
            uiCheckBoxResource.AutoSize = false;
            uiCheckBoxResource.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxResource.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxResource.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxResource.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxResource.Name = "uiCheckBoxResource";
            uiCheckBoxResource.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxResource.TabIndex = 2;
            uiCheckBoxResource.Text = "Resource";
            uiCheckBoxResource.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // uiCheckBoxShortcuts
            // 
            uiCheckBoxShortcuts.AutoSize = false;
            uiCheckBoxShortcuts.CheckState = Renvaren.UIElements.CheckState.Checked;
            uiCheckBoxShortcuts.Font = new System.Drawing.Font("Roboto", 14F);
            uiCheckBoxShortcuts.ForeColor = System.Drawing.Color.LightSteelBlue;
            uiCheckBoxShortcuts.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 201, 58);
            uiCheckBoxShortcuts.Name = "uiCheckBoxShortcuts";
            uiCheckBoxShortcuts.Padding = new Thickness(30, 2, 2, 2);
            uiCheckBoxShortcuts.TabIndex = 2;
            uiCheckBoxShortcuts.Text = "Shortcuts";
            uiCheckBoxShortcuts.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // UIClearCustomizedPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            Children.Add(uiGridPanel1);
            Size = new System.Drawing.Size(640, 480);
            ResumeLayout();
        }
    }
}
