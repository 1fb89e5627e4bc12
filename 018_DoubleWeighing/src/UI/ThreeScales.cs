/*
 * Shows one live weight display for each of three scales and highlights the display of the scale
 * that ScaleManager reports as current. The constructor subscribes to ScaleManager.CurrentChanged
 * and calls the handler once to set the starting colours; the designer's Dispose removes that
 * subscription. Clicking a display can change the current scale, which raises the same event and
 * recolours the displays. Start and Stop pass through to all three displays.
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
    public partial class ThreeScales : UIUserPanel, IWeightViewer
    {
        /// <summary>
        /// The third display's scale name comes from the caller and replaces the "S" set by the
        /// designer.
        /// </summary>
        public ThreeScales(string thirdScaleName)
        {
            InitializeComponent();

            ScaleManager.ScaleManager.CurrentChanged += currentScaleChanged;
            // A null EventArgs is enough here, because the handler reads only
            // ScaleManager.Current.
            currentScaleChanged(this, null);

            uiWeightViewer3.ScaleInstanceName = thirdScaleName;

            Rectangle p = Screen.PrimaryScreen.Bounds;

            // On screens at least 800 pixels wide, the scale label moves right by (width - 640),
            // so a 1024-wide screen puts it at 570 + 384 = 954.
            if (p.Width >= 800)
            {
                uiWeightViewer1.ScaleLabelLocation = new Point(uiWeightViewer1.ScaleLabelLocation.X + (Screen.PrimaryScreen.Bounds.Width - 640), uiWeightViewer1.ScaleLabelLocation.Y);
                uiWeightViewer2.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
                uiWeightViewer3.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
            }
        }

        private void currentScaleChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // The event may be raised off the UI thread, so Invoke reruns the handler on the
                // control's thread and waits for it.
                this.Invoke(new EventHandler(currentScaleChanged), new object[] { sender, e });
            }
            else
            {

                // The cases compare fixed letters rather than each display's ScaleInstanceName, so
                // the third display is highlighted for "S" or "C" whatever name was passed in. Any
                // other value leaves the colours as they are.
                switch (ScaleManager.ScaleManager.Current)
                {
                    case "A":
                        Utility.SetCurrentWeightViewerColors(this.uiWeightViewer1);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer2);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer3);
                        break;
                    case "B":
                        Utility.SetCurrentWeightViewerColors(this.uiWeightViewer2);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer1);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer3);
                        break;
                    case "S":
                    case "C":
                        Utility.SetCurrentWeightViewerColors(this.uiWeightViewer3);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer1);
                        Utility.ResetWeightViewerColors(this.uiWeightViewer2);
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
            this.uiWeightViewer3.Start();
        }

        public void Stop()
        {
            this.uiWeightViewer1.Stop();
            this.uiWeightViewer2.Stop();
            this.uiWeightViewer3.Stop();
        }

        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            // When the configuration does not allow choosing a scale, clicks are ignored.
            if (ScaleCfgDbMgr.Configuration.SelectionScale == true)
                ScaleManager.ScaleManager.Current = (sender as UIWeightViewer).ScaleInstanceName;
        }

    }
}
