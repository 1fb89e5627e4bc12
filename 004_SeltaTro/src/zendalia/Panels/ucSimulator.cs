/*
 * Shows the weight of a named remote scale from Transmitter.Scales. Start draws at once and
 * enables a 500 ms timer, and Stop disables it. Each tick looks the scale up by ScaleName; a name
 * that is unset or not found shows dashes with the name as status. Setting ScaleName raises
 * OnScaleChanged only for a new, non-empty name.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Scales;
using SeltaTro.Template.Code;

namespace zendalia.Panels
{
    /// <summary>
    /// The weight view of a remote scale (Transmitter.Scales), used by ucMain in place of the local
    /// scale control: it shows the scale's gross, units and motion twice a second while started.
    /// </summary>
    public class ucSimulator : UserControl
    {
        /// <summary>
        /// Raised with the new name each time ScaleName actually changes.
        /// </summary>
        public event ScaleChangedHandler OnScaleChanged;

        readonly Label3D weight = new Label3D { Dock = DockStyle.Fill, Font = new Font("Arial", 48F, FontStyle.Bold), TextPosition = TextAlignment.CenterRight, TextStyle = TextStyle.Shadow };
        readonly Label3D status = new Label3D { Dock = DockStyle.Bottom, Height = 32, Font = new Font("Arial", 14F, FontStyle.Bold), TextPosition = TextAlignment.CenterLeft };
        readonly Timer timer = new Timer { Interval = 500 };
        string _ScaleName;

        public ucSimulator()
        {
            BackColor = Color.White;
            Controls.Add(weight);
            Controls.Add(status);
            timer.Tick += delegate { UpdateWeight(); };
        }

        public string ScaleName
        {
            get { return _ScaleName; }
            set
            {
                // A repeated name, or a null or empty one, is ignored: the old name stays and no
                // event fires, so the name cannot be cleared this way.
                if (_ScaleName == value || string.IsNullOrEmpty(value)) return;
                _ScaleName = value;
                if (OnScaleChanged != null) OnScaleChanged(value);
            }
        }

        public void Start()
        {
            // Draws immediately so the view is not stale for the first half second.
            UpdateWeight();
            timer.Enabled = true;
        }

        public void Stop()
        {
            timer.Enabled = false;
        }

        void UpdateWeight()
        {
            RemoteScale scale;
            // Looked up on every tick, so a scale that appears in Transmitter.Scales later is
            // shown without restarting.
            if (_ScaleName == null || !Transmitter.Scales.TryGetValue(_ScaleName, out scale))
            {
                weight.Text = "------";
                status.Text = _ScaleName;
                return;
            }
            // Gross is formatted with the invariant culture, so 12.5 shows as "12.5" followed by
            // the units, whatever the local decimal sign.
            weight.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", scale.Gross, scale.Units);
            // "MOTION" is added while the scale reports motion; otherwise the status is just the
            // name.
            status.Text = string.Format("{0}  {1}", _ScaleName, scale.Motion ? "MOTION" : "");
        }
    }
}
