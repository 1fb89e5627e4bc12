/*
 * Lets the user pick a display rotation (0 or 180) and a boot logo, pre-filled from the registry
 * key SYSTEM\GDI\ROTATION, and applies both on request. The constructor reads the stored values,
 * falls back to defaults when they are missing, styles both drop-down lists and hooks logo changes
 * to a preview image. ApplyDisplayProps maps the chosen logo to two resource names and writes
 * angle and logo to the registry. It then copies or removes the startup logo image and extracts a
 * splash file into a temporary flash-disk folder. It runs an external updater on that file,
 * deletes the folder and reports the registry outcome in a message box. The read and write helpers
 * all use the same key path, and the read helpers return null on any failure.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

using System.Threading;

using Microsoft.Win32;

using Renvaren.Controls.MessageBox;
using Renvaren.Drawing;
using Renvaren.UIElements;

namespace Start.GUI
{
        /// <summary>
        /// Summary description for UIDisplayRotationPanel.
        /// </summary>
        public class UIDisplayRotationPanel : UIUserPanel
        {
                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components;
                /// <summary>
                /// Root grid holding the title, rotation and logo rows and the preview image in its
                /// last row, which takes the remaining height.
                /// </summary>
                private UIGridPanel uiGridPanel1;
                private UIGridPanel uiGridPanel4;
                private UILabel pLblTitle;
                private UIGridPanel uiGridPanel5;
                /// <summary>
                /// Offers the rotation angles as strings; ApplyDisplayProps converts the selected
                /// item to an int.
                /// </summary>
                private UIComboBox pComboRotation;
                private UILabel pLblRotationDegree;
                private UIGridPanel uiGridPanel2;
                /// <summary>
                /// Its Text drives both the preview image and the resource names chosen in
                /// ApplyDisplayProps, so entries must match the case labels there exactly.
                /// </summary>
                private UIComboBox pComboBootLogo;
                private UILabel pLblBootLogo;
                /// <summary>
                /// Preview of the selected logo, filled by the logo-change handler.
                /// </summary>
                private AdvUIImage uiImage;

                /// <summary>
                /// The lists are assigned before the stored values are selected, so the registry
                /// values are matched against existing entries.
                /// </summary>
                public UIDisplayRotationPanel() {
                        InitializeComponent();

                        pLblTitle.Text = StartResourceManager.Instance.GetString("DisplayRotationTitle");
                        pLblRotationDegree.Text = StartResourceManager.Instance.GetString("RotationDegree");
                        pLblBootLogo.Text = "Logo";

            // degrees
            pComboRotation.StringData = new string[] { "0", "180" };

            // logos
                        pComboBootLogo.StringData = new string[] {
                                                                                                                "GARVEVO GROUP", 
                                                                                                                "ALVATOR.DE",
                                                                                                                "BRAMETRO AFRICA",
                                                                                                                "ZENDALIA"
                                                                                                         };

            // Null when the key or the Angle value is missing, which falls back to "0".
            string rotation = ReadRotationFromRegistry();
            pComboRotation.SelectedValue = rotation ?? "0";

                        // A missing key or Logo value yields null and selects the first list
                        // entry.
                        string logo = ReadBootLogoFromRegistry();
                        pComboBootLogo.SelectedValue = logo ?? "GARVEVO GROUP";

                        // global skinning 
            pComboRotation.ListView.CellSize = new Size(300, 40);
            // Both lists get identical styling for normal and selected cells.
            pComboRotation.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
            pComboRotation.ListView.ForeColor = Color.FromArgb(33, 60, 89);
            pComboRotation.ListView.BackColor = Color.White;
            pComboRotation.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
            pComboRotation.ListView.SelectedForeColor = Color.White;
            pComboRotation.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);

                        pComboBootLogo.ListView.CellSize = new Size(300, 40);
                        pComboBootLogo.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
                        pComboBootLogo.ListView.ForeColor = Color.FromArgb(33, 60, 89);
                        pComboBootLogo.ListView.BackColor = Color.White;
                        pComboBootLogo.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
                        pComboBootLogo.ListView.SelectedForeColor = Color.White;
                        pComboBootLogo.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);

            // The logo list gets a taller drop-down than the 100 set in InitializeComponent,
            // because it has four entries instead of two.
            pComboBootLogo.DropDownHeight = 230;
            pComboBootLogo.DropDownPosition = DropDownPosition.Auto;

            // Subscribed after the initial SelectedValue assignments, so selecting the stored logo
            // during construction does not trigger this handler and the preview starts empty.
            pComboBootLogo.SelectedItemChanged += new System.EventHandler(pComboBootLogo_SelectedItemChanged);
        }

                /// <summary>
                /// Loads the embedded PNG matching the logo text into the preview; the first list
                /// entry and any unknown text fall to default and clear the image.
                /// </summary>
                private void pComboBootLogo_SelectedItemChanged(object sender, System.EventArgs e) {
                        try {
                                switch (pComboBootLogo.Text) {
                                        case "ALVATOR.DE":
                                                uiImage.SetAlphaImageFromBinaryResource("Start.Logos.lorrorixde.png");
                                                break;
                                        case "BRAMETRO AFRICA":
                                                uiImage.SetAlphaImageFromBinaryResource("Start.Logos.brametro.png");
                                                break;
                                        case "ZENDALIA":
                                                uiImage.SetAlphaImageFromBinaryResource("Start.Logos.zendalia.png");
                                                break;
                                        default:
                                                uiImage.AImage = null;
                                                break;
                                }
                        }
                        catch {
                                // Any failure loading the resource clears the preview instead of
                                // propagating out of the event.
                                uiImage.AImage = null;
                        }
                }

                /// <summary>
                /// Exposes the header label text so callers can replace the localized title set in
                /// the constructor.
                /// </summary>
                public string Title
                {
                        get { return pLblTitle.Text; }
                        set { pLblTitle.Text = value; }
                }

                /// <summary>
                /// The steps run in order and block the caller: registry write, startup logo,
                /// splash extraction, updater run, then cleanup and a message.
                /// </summary>
                public void ApplyDisplayProps()
                {
                        // create TEMP Directory
                        FileSystemManager.CreateDirectory("\\FlashDisk\\TEMP");

            string bootlogo;
            string onlinelogo;
                        // Each logo maps to a splash base name and an online logo resource; the
                        // default case has no online logo, so the startup logo file is deleted
                        // below.
                        switch (pComboBootLogo.Text)
                        {
                                case "ALVATOR.DE":
                                        bootlogo = "splash_LorrorixDE";
                                        onlinelogo = "lorrorixde";
                                        break;
                                case "BRAMETRO AFRICA":
                                        bootlogo = "splash_Brametro";
                                        onlinelogo = "brametro";
                                        break;
                                case "ZENDALIA":
                                        bootlogo = "splash_ZendaLia";
                                        onlinelogo = "zendalia";
                                        break;
                                default:
                                        bootlogo = "splash";
                                        onlinelogo = String.Empty;
                                        break;
                        }

                        // Parses the selected angle string; a null item gives 0.
                        int degree = Convert.ToInt32(pComboRotation.SelectedItem);
                        bool ret = true;
                        // ret carries only the registry result, so the final message reflects that
                        // step alone.
                        ret &= WriteToRegistry(degree, pComboBootLogo.Text);

                        // online logo

                        if (String.IsNullOrEmpty(onlinelogo))
                                FileSystemManager.DeleteFile(EnvInfo.StartupLogoPath);
                        else
                        {
                                // The images folder is created first so the extractor has a target
                                // directory.
                                FileSystemManager.CreateDirectory(EnvInfo.ImagesFolder);
                                ResourceExtractor.ExtractResourceToFile(
                                        "Start.Logos." + onlinelogo + ".png",
                                        EnvInfo.StartupLogoPath);
                        }

            // boot logo
                        bootlogo = String.Format("{0}_{1}.bmz", bootlogo, degree);

                        // extract to TEMP directory
                        ResourceExtractor.ExtractResourceToFile(
                                "Start.SplashTegra." + bootlogo,
                                "\\FlashDisk\\TEMP\\" + bootlogo);
			
            // take some time ...
            Thread.Sleep(200);

            // call update.exe
            Process proc = new Process();
                        // The updater is started from the \windows working directory with "/u" and
                        // the extracted splash path; for the default logo at 0 degrees the file is
                        // splash_0.bmz, taken from resource Start.SplashTegra.splash_0.bmz.
                        proc.StartInfo.FileName = "update.exe";
                        proc.StartInfo.WorkingDirectory = @"\windows";
                        proc.StartInfo.Arguments = String.Format(@"/u \FlashDisk\TEMP\{0}", bootlogo);
            proc.StartInfo.UseShellExecute = true;
            proc.Start();
            // Blocks until the updater exits, so the temporary folder is not deleted while it may
            // still be reading the file.
            proc.WaitForExit();
                        
                        // ... and some time again       
            Thread.Sleep(200);

                        // delete directory and files
                        FileSystemManager.DeleteDirectory("\\FlashDisk\\TEMP");

                        // Shows the localized success text when the registry write succeeded,
                        // otherwise the registry error text.
                        MessageBoxEx.Show(ret ? StartResourceManager.Instance.GetString("RotationSetOK") : 
                                                                                StartResourceManager.Instance.GetString("RotationSetRegErr"));
        }

                /// <summary>
                /// Writes the angle to both Angle and BootupAngle as DWORDs and the logo text as a
                /// string; returns false when the key is absent or any call throws.
                /// </summary>
                private bool WriteToRegistry(int degree, string logo)
                {
                        try
                        {
                                RegistryKey key = Registry.LocalMachine;
                                // Opened writable; the key must already exist because it is
                                // opened, not created.
                                key = key.OpenSubKey("SYSTEM\\GDI\\ROTATION", true);
                                if (key == null)
                                        return false;
                                key.SetValue("Angle", degree, RegistryValueKind.DWord);
                                key.SetValue("BootupAngle", degree, RegistryValueKind.DWord);
                                key.SetValue("Logo", logo, RegistryValueKind.String);
                                // Reached only when all three SetValue calls succeed; an exception
                                // skips Close and returns false.
                                key.Close();
                                return true;
                        }
                        catch
                        {
                                return false;
                        }
                }

        /// <summary>
        /// Returns the Angle value as text, or null when the key is missing.
        /// </summary>
        private string ReadRotationFromRegistry()
        {
            string degree = null;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("SYSTEM\\GDI\\ROTATION", true);
                if (key != null)
                {
                    // A missing Angle value makes GetValue return null, so ToString throws and the
                    // catch turns the result into null.
                    degree = key.GetValue("Angle").ToString();
                    key.Close();
                }
            }
            catch
            {
                                degree = null;
                        }

            return degree;
        }

                /// <summary>
                /// Same pattern as ReadRotationFromRegistry, but for the Logo string the
                /// constructor uses to preselect the logo list.
                /// </summary>
                private string ReadBootLogoFromRegistry()
                {
                        string logo = null;
                        try
                        {
                                RegistryKey key = Registry.LocalMachine;
                                key = key.OpenSubKey("SYSTEM\\GDI\\ROTATION", true);
                                if (key != null)
                                {
                                        // A missing Logo value throws here and is reported as null
                                        // by the catch.
                                        logo = key.GetValue("Logo").ToString();
                                        key.Close();
                                }
                        }
                        catch
                        {
                                logo = null;
                        }

                        return logo;
                }

                /// <summary> 
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose( bool disposing ) {
                        // The container is disposed only on explicit disposal, not during
                        // finalization.
                        if( disposing ) {
                                if(components != null) {
                                        components.Dispose();
                                }
                        }
                        // The base class is always called last so it can release its own
                        // resources.
                        base.Dispose( disposing );
                }

                #region Component Designer generated code
                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
                        this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
                        this.pLblTitle = new Renvaren.UIElements.UILabel();
                        this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
                        this.pComboRotation = new Renvaren.UIElements.UIComboBox();
                        this.pLblRotationDegree = new Renvaren.UIElements.UILabel();
                        this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
                        this.pComboBootLogo = new Renvaren.UIElements.UIComboBox();
                        this.pLblBootLogo = new Renvaren.UIElements.UILabel();
                        this.uiImage = new Start.GUI.AdvUIImage();
                        this.SuspendLayout();
                        // 
                        // uiGridPanel1
                        // 
                        this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
                        this.uiGridPanel1.Children.Add(this.uiGridPanel5, 0, 3);
                        this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 5);
                        this.uiGridPanel1.Children.Add(this.uiImage, 0, 6);
                        this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
                        this.uiGridPanel1.Name = "uiGridPanel1";
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
                        this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        // 
                        // uiGridPanel4
                        // 
                        this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
                        this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
                        this.uiGridPanel4.Name = "uiGridPanel4";
                        this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel4.TabIndex = 2;
                        // 
                        // pLblTitle
                        // 
                        this.pLblTitle.AutoSize = false;
                        this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
                        this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
                        this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
                        this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
                        this.pLblTitle.Name = "pLblTitle";
                        this.pLblTitle.RoundedCornerRadius = 5;
                        this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
                        this.pLblTitle.Text = "pLblTitle";
                        this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
                        this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
                        // 
                        // uiGridPanel5
                        // 
                        this.uiGridPanel5.Children.Add(this.pComboRotation, 1, 0);
                        this.uiGridPanel5.Children.Add(this.pLblRotationDegree, 0, 0);
                        this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
                        this.uiGridPanel5.Name = "uiGridPanel5";
                        this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel5.TabIndex = 3;
                        // 
                        // pComboRotation
                        // 
                        this.pComboRotation.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
                        this.pComboRotation.BackColor = System.Drawing.Color.White;
                        this.pComboRotation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
                        this.pComboRotation.BorderThickness = 2;
                        this.pComboRotation.DropDownHeight = 100;
                        this.pComboRotation.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
                        this.pComboRotation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
                        this.pComboRotation.IsFocusable = false;
                        this.pComboRotation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
                        this.pComboRotation.Name = "pComboRotation";
                        this.pComboRotation.RoundedCornerRadius = 5;
                        // 
                        // pLblRotationDegree
                        // 
                        this.pLblRotationDegree.AutoSize = false;
                        this.pLblRotationDegree.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
                        this.pLblRotationDegree.ForeColor = System.Drawing.Color.LightSteelBlue;
                        this.pLblRotationDegree.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 263, 51);
                        this.pLblRotationDegree.Name = "pLblRotationDegree";
                        this.pLblRotationDegree.TabIndex = 1;
                        this.pLblRotationDegree.Text = "pLblRotationDegree";
                        this.pLblRotationDegree.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
                        this.pLblRotationDegree.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
                        // 
                        // uiGridPanel2
                        // 
                        this.uiGridPanel2.Children.Add(this.pComboBootLogo, 1, 0);
                        this.uiGridPanel2.Children.Add(this.pLblBootLogo, 0, 0);
                        this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
                        this.uiGridPanel2.Name = "uiGridPanel2";
                        this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
                        this.uiGridPanel2.TabIndex = 3;
                        // 
                        // pComboBootLogo
                        // 
                        this.pComboBootLogo.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
                        this.pComboBootLogo.BackColor = System.Drawing.Color.White;
                        this.pComboBootLogo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
                        this.pComboBootLogo.BorderThickness = 2;
                        this.pComboBootLogo.DropDownHeight = 100;
                        this.pComboBootLogo.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
                        this.pComboBootLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
                        this.pComboBootLogo.IsFocusable = false;
                        this.pComboBootLogo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
                        this.pComboBootLogo.Name = "pComboBootLogo";
                        this.pComboBootLogo.RoundedCornerRadius = 5;
                        // 
                        // pLblBootLogo
                        // 
                        this.pLblBootLogo.AutoSize = false;
                        this.pLblBootLogo.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
                        this.pLblBootLogo.ForeColor = System.Drawing.Color.LightSteelBlue;
                        this.pLblBootLogo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 263, 51);
                        this.pLblBootLogo.Name = "pLblBootLogo";
                        this.pLblBootLogo.TabIndex = 1;
                        this.pLblBootLogo.Text = "pLblBootLogo";
                        this.pLblBootLogo.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
                        this.pLblBootLogo.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
                        // 
                        // uiImage
                        // 
                        this.uiImage.ImageSizeMode = Renvaren.UIElements.ImageSizeMode.CenterImage;
                        this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 168);
                        this.uiImage.Name = "uiImage";
                        this.uiImage.TabIndex = 4;
                        // 
                        // UIDisplayRotationPanel
                        // 
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
                        this.Children.Add(this.uiGridPanel1);
                        this.Size = new System.Drawing.Size(640, 358);
                        this.ResumeLayout();

                }
                #endregion
        }
}
