/*
 * Hosts up to four scale displays, A, B, C and S, stacked in panels above a bottom panel whose
 * button raises ButtonClicked. Off Win32NT the constructor records the scale names in settings and
 * docks a new ScaleControl in each panel; Start then shows and starts those ScaleManager accepts,
 * and Stop stops all four. The constructor must have built the controls before Start or Stop reach
 * them. The resize handler keeps A, B and C at a quarter of the client height each, with S taking
 * the rest.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Utility;

namespace SeltaTro.Scales
{
    public partial class ucScales : UserControl
    {
        /// <summary>
        /// These four fields are created only on the device (Windows CE, or this build with its
        /// stand-ins). On desktop Windows they stay null.
        /// </summary>
        ScaleControl scaleA;
        ScaleControl scaleB;
        ScaleControl scaleC;
        ScaleControl scaleS;
        /// <summary>
        /// Raised from the button's Click with the button, not this control, as sender.
        /// </summary>
        public event EventHandler ButtonClicked;

        public string Caption
        {
            get
            {
                return button1.Text;
            }
            set
            {
                button1.Text = value;
            }
        }

        /// <summary>
        /// Mirrors panel1's visibility; hiding it lets the Fill-docked client panel take the freed
        /// bottom strip.
        /// </summary>
        private bool _ShowButton = true;

        public bool ShowButton
        {
            get { return _ShowButton; }
            set { _ShowButton = value; panel1.Visible = value; }
        }


        private bool m_scaleActive;

        public bool IsActive
        {
            get { return m_scaleActive; }
            // Only this class and derived classes can change the flag; Start sets it true and Stop
            // sets it false.
            protected set { m_scaleActive = value; }
        }

        public ucScales()
        {
            try
            {
                InitializeComponent();

                // The scale controls are built only on the device (Windows CE, or this build with
                // its stand-ins; not on desktop Windows). The "Scale" settings are
                // written before any ScaleControl is created.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // Each key is a control name and its value the ScaleName given to that control
                    // below.
                    LocalSettings.WriteString("Scale", "scaleA", "A");
                    LocalSettings.WriteString("Scale", "scaleB", "B");
                    LocalSettings.WriteString("Scale", "scaleC", "C");
                    LocalSettings.WriteString("Scale", "scaleS", "S");

                    scaleA = new ScaleControl();
                    this.pnlA.Controls.Add(this.scaleA);
                    this.scaleA.Name = "scaleA";
                    this.scaleA.ScaleName = "A";
                    this.scaleA.Parent = this.pnlA;  
                    this.scaleA.Dock = DockStyle.Fill;
                    this.scaleA.Visible = true;
                    // 
                    // scaleB
                    // 
                    this.scaleB = new ScaleControl();
                    this.pnlB.Controls.Add(this.scaleB);
                    this.scaleB.Name = "scaleB";
                    this.scaleB.ScaleName = "B";
                    this.scaleB.Parent = this.pnlB;
                    this.scaleB.Dock = DockStyle.Fill;

                    // 
                    // scaleC
                    // 
                    this.scaleC = new ScaleControl();
                    this.pnlC.Controls.Add(this.scaleC);
                    this.scaleC.Name = "scaleC";
                    this.scaleC.ScaleName = "C";
                    this.scaleC.Parent = this.pnlC;
                    this.scaleC.Dock = DockStyle.Fill;
                    
                    // 
                    // scaleS
                    // 
                    this.scaleS = new ScaleControl();
                    this.pnlS.Controls.Add(this.scaleS);
                    this.scaleS.Name = "scaleS";
                    this.scaleS.ScaleName = "S";
                    this.scaleS.Parent = this.pnlS;
                    this.scaleS.Dock = DockStyle.Fill;
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a dialog rather than thrown, so construction finishes with
                // whatever panels and scales were built before the failure.
                Forms.ErrorDialog.ShowException(e);
            }
        }
        /// <summary>
        /// Calculate the height of the upper panels base on the height of the client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlClient_Resize(object sender, EventArgs e)
        {
            // E.g. a 397-pixel client gives 397 / 4 = 99 for each of A, B and C; S, docked Fill,
            // takes the remaining 100.
            pnlA.Height = pnlClient.Height / 4;
            pnlB.Height = pnlA.Height;
            pnlC.Height = pnlA.Height;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ButtonClicked != null) ButtonClicked(sender, e);
            }
            catch (Exception ex)
            {
                Forms.ErrorDialog.ShowException(ex);
            }
        }


        public void Start()
        {
            try
            {
                // Set before any scale starts, so it stays true even if starting one throws.
                IsActive = true;

                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // scaleA is started when its name is valid, but its visibility is left as the
                    // constructor set it, unlike B, C and S below.
                    if (ScaleManager.IsValidName("A"))
                    {
                        this.scaleA.Start();
                    }
                    // Visibility is set for all three before any of them is started.
                    this.scaleB.Visible = ScaleManager.IsValidName("B");
                    this.scaleC.Visible = ScaleManager.IsValidName("C");
                    this.scaleS.Visible = ScaleManager.IsValidName("S");

                    if (ScaleManager.IsValidName("B"))
                    {
                        scaleB.Start();
                    }

                    if (ScaleManager.IsValidName("C"))
                    {
                        scaleC.Start();
                    }

                    if (ScaleManager.IsValidName("S"))
                    {
                        scaleS.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Forms.ErrorDialog.ShowException(ex);
            }
        }

        public void Stop()
        {
            try
            {
                IsActive = false;
                // Stopped in the order A, B, C, S; an exception from one skips the rest and is
                // shown in the dialog, with IsActive already false.
                scaleA.Stop();
                scaleB.Stop();
                scaleC.Stop();
                scaleS.Stop();
            }
            catch (Exception ex)
            {
                Forms.ErrorDialog.ShowException(ex);
            }
        }
    }
}
