/*
 * Shows live weight displays for scales "A" and "B" and highlights the one that ScaleManager
 * reports as current. It follows the same event-driven pattern as the three-scale panel: it
 * subscribes to CurrentChanged in the constructor and unsubscribes in Dispose. Clicks can switch
 * the current scale, and Start and Stop reach both displays.
 */
using ScaleManager;
using System;
using DoubleWeighing.UI.Main;
using Renvaren.UIElements;
using System.Windows.Forms;
using CbWeightViewer.GraphicControls;
using System.Drawing;
using static ScaleManager.Configuration.ScaleCfgDbManager;


namespace DoubleWeighing.UI
{
    public partial class TwoScales : UIUserPanel, IWeightViewer
    {
        public TwoScales()
        {
            InitializeComponent();

            ScaleManager.ScaleManager.CurrentChanged += currentScaleChanged;

            Rectangle p = Screen.PrimaryScreen.Bounds;

            // Example: a 1024-pixel screen moves the label from 570 to 570 + (1024 - 640) = 954,
            // and the second display copies that position.
            if (p.Width >= 800)
            {
                uiWeightViewer1.ScaleLabelLocation = new Point(uiWeightViewer1.ScaleLabelLocation.X + (Screen.PrimaryScreen.Bounds.Width - 640), uiWeightViewer1.ScaleLabelLocation.Y);
                uiWeightViewer2.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;

            }
            // This runs after the label adjustment and sets the starting highlight from the
            // current scale.
            currentScaleChanged(this, null);
        }

        private void currentScaleChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(currentScaleChanged), new object[] { sender, e });
            }
            else
            {

                // Only "A" and "B" are handled here, so any other current scale, such as a third
                // one, keeps the existing colours.
                switch (ScaleManager.ScaleManager.Current)
                {
                    case "A":
                        Utility.SetCurrentWeightViewerColors(this.uiWeightViewer1);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer2);
                        break;
                    case "B":
                        Utility.SetCurrentWeightViewerColors(this.uiWeightViewer2);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer1);
                        break;
                    default:
                        break;
                }

            }
        }

        public void Start()
        {
            this.uiWeightViewer1.Start();
            this.uiWeightViewer2.Start();
        }

        public void Stop()
        {
            this.uiWeightViewer1.Stop();
            this.uiWeightViewer2.Stop();
        }

        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            // Setting Current raises CurrentChanged, which sends control back into
            // currentScaleChanged to recolour the displays.
            if (ScaleCfgDbMgr.Configuration.SelectionScale == true)
                    ScaleManager.ScaleManager.Current = (sender as UIWeightViewer).ScaleInstanceName; 
        }


    }
}
