/*
 * Checks and rebuilds the index file that lists the .evdelix files in EnvInfo.EvdelixPath. On
 * load, the form decides whether the index is missing, empty or not valid XML, and only then shows
 * the repair button. Clicking that button reads every .evdelix file, takes its name, CRC16
 * checksum and first and last record numbers, and writes the recent entries back as a fresh index.
 * Progress and results are appended to a message label that acts as a running log.
 */
namespace Start.GUI {
    using Renvaren.UIElements.Controls;
    using Renvaren.UIElements;
    using Renvaren.Drawing;
    using System.Drawing;
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Xml.XPath;
    using System.Xml;

    public class RepairEVDELIXForm : Form {
        private System.ComponentModel.IContainer components;
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnBack;
        private UIButton pBtnRepair;
        private UIGridPanel uiGridPanel3;
        private UIGridPanel uiGridPanel4;
        private UILabel pLblTitle;
        private UIProgressBar uiProgressBar;
        private UILabel pLblName;
        private UILabel pLblMessage;

        public RepairEVDELIXForm() {
            this.InitializeComponent();

            this.pLblTitle.Text = StartResourceManager.Instance.GetString("Repair_EVDELIX");
            this.pBtnRepair.Text = StartResourceManager.Instance.GetString("Repair_EVDELIX");
            // The trailing blank line separates the warning from the lines that writeLog appends
            // later.
            this.pLblMessage.Text = StartResourceManager.Instance.GetString("Repair_EVDELIX_Warning") + "\n\n";
            this.uiProgressBar.Value = 0;
            this.uiProgressBar.Visible = false;
            // The button stays hidden unless the load check finds a damaged or missing index.
            this.pBtnRepair.Visible = false;
        }

        private void RepairEVDELIXForm_Load(object sender, EventArgs e) {
            DirectoryInfo directoryInfo = new DirectoryInfo(EnvInfo.EvdelixPath);

            // No index but at least one .evdelix file means the index is missing and must be rebuilt;
            // with neither, there is nothing to check and the load ends quietly.
            if (!File.Exists(EnvInfo.EvdelixInfoFilePath) && directoryInfo.GetFiles("*.evdelix").Length > 0) {
                this.writeLog(String.Format("!!!!!!!!! {0} !!!!!!!!!", StartResourceManager.Instance.GetString("Repair_EVDELIXCorrupted").ToUpper()));
                this.pBtnRepair.Visible = true;
            }
            else {
                if (!File.Exists(EnvInfo.EvdelixInfoFilePath)) {
                    return;
                }

                using (var sr = File.OpenText(EnvInfo.EvdelixInfoFilePath)) {
                    // NUL characters are stripped so that a file of only zero bytes counts as
                    // empty rather than reaching the XML parser.
                    var s = sr.ReadToEnd().Replace("\0", "");
                    if (string.IsNullOrEmpty(s)) {
                        this.writeLog(String.Format("!!!!!!!!! {0} !!!!!!!!!", StartResourceManager.Instance.GetString("Repair_EVDELIXCorrupted").ToUpper()));
                        this.pBtnRepair.Visible = true;
                        return;
                    }

                    var doc = new XmlDocument();
                    try {
                        // Only well-formedness is tested; an index that parses but lists the wrong
                        // files still reports as not corrupted.
                        doc.LoadXml(s);
                        this.writeLog(StartResourceManager.Instance.GetString("Repair_EVDELIXNotCorrupted"));
                    }
                    catch (Exception ex) {
                        this.writeLog(string.Format("Error on {0}: {1}", EnvInfo.EvdelixInfoFilePath, ex.Message));
                        this.writeLog(String.Format("!!!!!!!!! {0} !!!!!!!!!", StartResourceManager.Instance.GetString("Repair_EVDELIXCorrupted").ToUpper()));
                        this.pBtnRepair.Visible = true;
                    }
                }
            }
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e) {
            this.Close();
        }

        private void pBtnRepair_Click(object sender, UIMouseEventArgs e) {
            this.writeLog("\n" + StartResourceManager.Instance.GetString("Repair_Started"));
            // Disabling the button blocks a second click while the loop runs; it is enabled again
            // after both success and failure.
            this.pBtnRepair.Enabled = false;

            try {
                DirectoryInfo directoryInfo = new DirectoryInfo(EnvInfo.EvdelixPath);
                List<FileInfo> files = directoryInfo.GetFiles("*.evdelix").ToList();

                List<EVDELIXFileInfo> fileInfo = new List<EVDELIXFileInfo>();

                this.uiProgressBar.Visible = true;
                this.uiProgressBar.Minimum = 0;
                this.uiProgressBar.Maximum = files.Count;
                this.uiProgressBar.Value = 0;

                foreach (FileInfo file in files) {
                    try {
                        // Date is the file name without its extension, which EVDELIXFileInfo later
                        // parses with its yyyy_MM_dd format.
                        EVDELIXFileInfo fileInfoRow = new EVDELIXFileInfo() {
                            Date = file.Name.Replace(file.Extension, string.Empty),
                            GlobalChecksum = Cryptography.GetCRC16FromFile(file.FullName)
                        };

                        this.pLblName.Text = file.Name;
                        using (var sr = file.OpenText()) {
                            // From is the first field of the first line and To the first field of
                            // the last line; a trailing newline leaves an empty last element, so
                            // the line before it is used. Example: "10;a\n25;b\n" splits into
                            // "10;a", "25;b" and "", giving From 10 and To 25.
                            var items = sr.ReadToEnd().Split('\n');
                            fileInfoRow.From = Convert.ToInt32(items[0].Split(';')[0]);

                            if (string.IsNullOrEmpty(items[items.Length - 1])) {
                                fileInfoRow.To = Convert.ToInt32(items[items.Length - 2].Split(';')[0]);
                            }
                            else {
                                fileInfoRow.To = Convert.ToInt32(items[items.Length - 1].Split(';')[0]);
                            }
                        }
                        fileInfo.Add(fileInfoRow);
                    }
                    catch (Exception ex) {
                        this.writeLog(string.Format("Error on {0}: {1}", file.Name, ex.Message));
                    }

                    // The bar advances for failed files too, so it ends at Maximum, which is the
                    // file count.
                    this.uiProgressBar.Value += 1;
                    // The loop runs on the UI thread, so Update forces the label and bar to
                    // repaint between files.
                    this.Update();
                }

                this.pLblName.Text = string.Empty;

                // Only files dated within the last 180 days are written; names that fail to parse
                // give DateTime.MinValue and are always dropped.
                var xml = new XDocument(new XElement("DocumentElement",
                    from x in fileInfo
                    where x.DateTime >= DateTime.Now.Subtract(new TimeSpan(180, 0, 0, 0))
                    select new XElement("INFO",
                        new XAttribute("Date", x.Date),
                        new XAttribute("From", x.From),
                        new XAttribute("To", x.To),
                        new XAttribute("GlobalChecksum", x.GlobalChecksum))));
                // Save replaces the existing index file with the rebuilt one.
                xml.Save(EnvInfo.EvdelixInfoFilePath);

                ConfigurationLogger.WriteLog(StartResourceManager.Instance.GetString("Repair_Ok"), true);
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("Repair_Ok"));
                this.writeLog(StartResourceManager.Instance.GetString("Repair_Ok"));
                this.pBtnRepair.ForeColor = Color.ForestGreen;
                this.pBtnRepair.Visible = false;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ex.GetType().ToString());
                this.writeLog(StartResourceManager.Instance.GetString("Repair_NotOk"));
                this.pBtnRepair.ForeColor = Color.DarkRed;
            }

            this.pBtnRepair.Enabled = true;
        }

        /// <summary>
        /// Holds one index row per .evdelix file while the repair builds the new document.
        /// </summary>
        private class EVDELIXFileInfo {
            private const string DateFormat = "yyyy_MM_dd";

            /// <summary>
            /// Parsing is done on each read, and a name that does not fit the format yields
            /// DateTime.MinValue instead of throwing.
            /// </summary>
            public DateTime DateTime {
                get {
                    try {
                        return DateTime.ParseExact(this.Date, DateFormat, CultureInfo.InvariantCulture);
                    }
                    catch {
                        return DateTime.MinValue;
                    }
                }
            }

            public string Date { get; set; }

            public int From { get; set; }

            public int To { get; set; }

            /// <summary>
            /// Filled from Cryptography.GetCRC16FromFile over the whole file.
            /// </summary>
            public int GlobalChecksum { get; set; }
        }

        /// <summary>
        /// Each call adds one line to the message label, so messages accumulate in call order.
        /// </summary>
        private void writeLog(string text) {
            this.pLblMessage.Text += text + "\n";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer grid splits the form into a content area and a 60-pixel button bar; within the
        /// content, the message label takes the percentage row while the title, file name and
        /// progress bar sit in fixed-height rows.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairEVDELIXForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.uiProgressBar = new Renvaren.UIElements.UIProgressBar();
            this.pLblName = new Renvaren.UIElements.UILabel();
            this.pLblMessage = new Renvaren.UIElements.UILabel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnRepair = new Renvaren.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            this.uiElementPanelControl1.TabIndex = 1;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.uiGridPanel4, 0, 1);
            this.uiGridPanel3.Children.Add(this.uiProgressBar, 0, 5);
            this.uiGridPanel3.Children.Add(this.pLblName, 0, 4);
            this.uiGridPanel3.Children.Add(this.pLblMessage, 0, 3);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiProgressBar
            // 
            this.uiProgressBar.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.uiProgressBar.BorderColor = System.Drawing.Color.FromArgb(33, 70, 109);
            this.uiProgressBar.BorderThickness = 2;
            this.uiProgressBar.Font = new System.Drawing.Font("Roboto", 14F);
            this.uiProgressBar.ForeColor = System.Drawing.Color.AliceBlue;
            this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 0, 10, 0, 620, 40);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.ProgressFill.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiProgressBar.ProgressFill.BorderThickness = 0;
            this.uiProgressBar.RoundedCornerRadius = 5;
            this.uiProgressBar.TabIndex = 3;
            this.uiProgressBar.TextFormat = "{0:P0}";
            // 
            // pLblName
            // 
            this.pLblName.AutoSize = false;
            this.pLblName.Font = new System.Drawing.Font("Roboto", 11F);
            this.pLblName.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 20);
            this.pLblName.Name = "pLblName";
            this.pLblName.TabIndex = 4;
            this.pLblName.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // pLblMessage
            // 
            this.pLblMessage.AutoSize = false;
            this.pLblMessage.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            this.pLblMessage.Font = new System.Drawing.Font("Roboto", 14F);
            this.pLblMessage.ForeColor = System.Drawing.Color.White;
            this.pLblMessage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 10, 10, 10, 620, 270);
            this.pLblMessage.Name = "pLblMessage";
            this.pLblMessage.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            this.pLblMessage.RoundedCornerRadius = 10;
            this.pLblMessage.TabIndex = 5;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnRepair, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderThickness = 0;
            this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.FocusedBackground.BorderThickness = 0;
            this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
            this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Black;
            this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnBack.Name = "pBtnBack";
            this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.TabIndex = 2;
            this.pBtnBack.Text = "Indietro";
            this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pBtnBack.TextImageSpacing = 5;
            this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
            // 
            // pBtnRepair
            // 
            this.pBtnRepair.BackColor = System.Drawing.Color.Transparent;
            this.pBtnRepair.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnRepair.BorderThickness = 0;
            this.pBtnRepair.DisabledBackground.BorderThickness = 0;
            this.pBtnRepair.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnRepair.FocusedBackground.BorderThickness = 0;
            this.pBtnRepair.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnRepair.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnRepair.Image = ((System.Drawing.Image)(resources.GetObject("pBtnRepair.Image")));
            this.pBtnRepair.ImageTransparentColor = System.Drawing.Color.Black;
            this.pBtnRepair.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnRepair.Name = "pBtnRepair";
            this.pBtnRepair.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            this.pBtnRepair.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnRepair.PressedBackground.BorderThickness = 0;
            this.pBtnRepair.TabIndex = 1;
            this.pBtnRepair.Text = "Ripara EVDELIX";
            this.pBtnRepair.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pBtnRepair.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnRepair.TextImageSpacing = 5;
            this.pBtnRepair.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnRepair_Click);
            // 
            // RepairEVDELIXForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RepairEVDELIXForm";
            this.Text = "RepairEVDELIXForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RepairEVDELIXForm_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
