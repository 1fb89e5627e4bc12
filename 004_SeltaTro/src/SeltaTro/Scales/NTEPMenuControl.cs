/*
 * Shows a popup panel with a gallery of four diagnostic buttons for a named scale. When the panel
 * is shown, it adds the buttons, each tagged with an integer value. A click dispatches on that
 * value to the matching ScaleManager view. ScaleName must be set before the Diagnostics button is
 * clicked, because that button passes it on.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Garvevo;

namespace SeltaTro.Scales
{
    public class NTEPMenuControl : PopupPanel
    {
        private GalleryControl galleryControl1;

        private string _ScaleName;

        public string ScaleName
        {
            get { return _ScaleName; }
            set { _ScaleName = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public NTEPMenuControl()
        {
            InitializeComponent();
        }

        private void galleryControl1_ItemClicked(object sender, GalleryItem item)
        {
            // The values match those given in NTEPMenuControl_OnShown. Values 1 to 3 have their
            // own cases; 4, the Event Logger button, and any other value fall to the default
            // branch.
            switch ((int)item.Value)
            {
                case 1:
                    ScaleManager.ShowEvents();
                    break;
                case 2:
                    ScaleManager.ShowDiagnostic(ScaleName);
                    break;
                case 3:
                    ScaleManager.ShowMetroInfo();
                    break;
                default:
                    ScaleManager.ShowEventLogger();
                    break;
            }
        }

        void NTEPMenuControl_OnShown()
        {
            galleryControl1.AddItem("Scale Diagnostic Log", Aurora.Properties.Resources.balance, 1);
            galleryControl1.AddItem("Diagnostics", Aurora.Properties.Resources.help, 2);
            galleryControl1.AddItem("Metrological Info", Aurora.Properties.Resources.info, 3);
            galleryControl1.AddItem("Event Logger", Aurora.Properties.Resources.book, 4);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NTEPMenuControl));
            this.galleryControl1 = new SeltaTro.Controls.GalleryControl();
            this.SuspendLayout();
            // 
            // galleryControl1
            // 
            this.galleryControl1.ArrowColor = System.Drawing.Color.Black;
            this.galleryControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.galleryControl1.ArrowColorPressed = System.Drawing.Color.Green;
            this.galleryControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.galleryControl1.BorderColor = System.Drawing.Color.Black;
            this.galleryControl1.BorderWidth = 0;
            this.galleryControl1.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.galleryControl1.ButtonBorderWidth = 1;
            this.galleryControl1.ButtonColor = System.Drawing.Color.White;
            this.galleryControl1.ButtonColorPressed = System.Drawing.Color.LightGray;
            this.galleryControl1.Columns = 3;
            this.galleryControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.galleryControl1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.galleryControl1.ForeColor = System.Drawing.Color.Black;
            this.galleryControl1.HighlightColor = System.Drawing.Color.White;
            this.galleryControl1.Images = null;
            this.galleryControl1.Location = new System.Drawing.Point(0, 0);
            this.galleryControl1.MultiSelect = false;
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Rows = 2;
            this.galleryControl1.SelectedPage = 0;
            this.galleryControl1.ShadowColor = System.Drawing.Color.Empty;
            this.galleryControl1.ShadowDepth = 0;
            this.galleryControl1.Size = new System.Drawing.Size(640, 362);
            this.galleryControl1.Spacing = 4;
            this.galleryControl1.TabIndex = 1;
            this.galleryControl1.Text = "galleryControl1";
            this.galleryControl1.TextColor = System.Drawing.Color.Black;
            this.galleryControl1.TextColorPressed = System.Drawing.Color.Black;
            this.galleryControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            this.galleryControl1.ItemClicked += new SeltaTro.Controls.GalleryControl.ItemClickedHandler(this.galleryControl1_ItemClicked);
            // 
            // NTEPMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Diagnostics";
            this.Controls.Add(this.galleryControl1);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "NTEPMenuControl";
            this.Size = new System.Drawing.Size(640, 362);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.NTEPMenuControl_OnShown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
