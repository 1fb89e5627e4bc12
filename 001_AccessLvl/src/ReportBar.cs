/*
 * A WinForms status bar that shows a clock, network, process and card status icons, a message
 * label and five scale letter badges. Other code calls its public handlers from any thread, and
 * each handler marshals onto the UI thread before touching controls. The clock starts only once
 * the bar gets a parent outside the designer. After that, a 10-second timer and a
 * local-time-changed event keep it current. Theme colors come from the current color set or from
 * the default set, depending on AutoColors. The card icon and its matching message clear together
 * 5 seconds after the last card event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AccessLvl
{
  	public class ReportBar : Renvaren.UIElements.UIUserPanel, AdvUIControls.Drawing.IColorSet
	{
		/// <summary>
		/// Backs setMessageAndTimer. It holds at most one live timer, and that timer clears the
		/// message label when it fires.
		/// </summary>
		private Timer _timeoutTimer;
	
		private IContainer components;

    private Renvaren.UIElements.UIGridPanel uiGridPanel;
    private Renvaren.UIElements.UIButton uiButtonNetwork;
    private Timer clockTimer;
    private Renvaren.Controls.ImageListEx imageListEx;
    private Renvaren.UIElements.UILabel uiLabelMsg;
    private Renvaren.UIElements.UIButton uiButtonClock;
    private Renvaren.UIElements.UIButton uiButtonProcess;
    private Renvaren.UIElements.UIButton uiButtonSIP;
    private Renvaren.UIElements.UILabel uiLabelScaleA;
    private Renvaren.UIElements.UILabel uiLabelScaleC;
    private Renvaren.UIElements.UILabel uiLabelScaleB;
    private Renvaren.UIElements.UIButton uiButtonCard;
    private Timer cardTimer;
    private Renvaren.UIElements.UILabel uiLabelScaleD;
    private Renvaren.UIElements.UILabel uiLabelScaleS;

    /// <summary>
    /// When false, colors come from DefaultColorSet and color-set change notifications are ignored.
    /// </summary>
    private bool pAutoColors = true;
    /// <summary>
    /// Background of a selected scale badge. CurrentEventArgs also compares badge colors against it
    /// to read selection back.
    /// </summary>
    private Color pColorSelectedScale = Color.White;
    private string _message = string.Empty;

		public ReportBar()
		{
			InitializeComponent();
			
			init();
      initColors();

      // Both handlers are static events. Only the color-set handler is detached in Dispose.
      AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
      AdvUIControls.DateTimeComponent.DateTimeManager.LocalTimeChanged += new EventHandler(clockTimer_Tick);

      (this.uiButtonNetwork).ImageTransparentColor =
      (this.uiButtonCard).ImageTransparentColor =
      (this.uiButtonProcess).ImageTransparentColor =
      (this.uiButtonSIP).ImageTransparentColor = Color.Magenta;
		}

    private void currentColorSetChanged(object sender, EventArgs e)
    {
      // Checked before marshalling, so a disabled bar does no cross-thread Invoke at all.
      if (!pAutoColors) return;
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
        return;
      }

      initColors();
    }

    public bool AutoColors
    {
      get { return pAutoColors; }
      set 
      {
          pAutoColors = value;
          initColors();
      }
    }

    protected override Size DefaultSize
    {
      get { return new Size(640, 35); }
    }

		void init()
		{
      this.BorderThickness = 0;
    }

    /// <summary>
    /// A dark theme uses primary for selection and primary-dark for the background. A light theme
    /// uses card for the background and primary-dark for selection. Badges that are already
    /// selected keep their old color, so CurrentEventArgs reports them unselected until
    /// currentScaleChanged repaints them.
    /// </summary>
    private void initColors()
    {
        if (AdvUIControls.Drawing.ColorSet.Theme == AdvUIControls.Drawing.ColorSet.ThemeShade.Dark)
        {
            if (pAutoColors)
            {
                pColorSelectedScale = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
                BackColor = AdvUIControls.Drawing.ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                pColorSelectedScale = AdvUIControls.Drawing.DefaultColorSet.ThemePrimaryColor;
                BackColor = AdvUIControls.Drawing.DefaultColorSet.ThemePrimaryDarkColor;
            }
        }
        else
        {
            if (pAutoColors)
            {
                BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
                pColorSelectedScale = AdvUIControls.Drawing.ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                BackColor = AdvUIControls.Drawing.DefaultColorSet.ThemeCardColor;
                pColorSelectedScale = AdvUIControls.Drawing.DefaultColorSet.ThemePrimaryDarkColor;
            }
        }
    }

    private void ReportBar_ParentChanged(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { ReportBar_ParentChanged(sender, e); }));
        return;
      }

      // Detaching from a parent also raises ParentChanged. Nothing is started in that case.
      if (this.Parent == null) return;

      // Skips design mode so the designer does not start timers or touch the network singleton. A
      // failure is logged rather than thrown out of the event.
      if (base.Site == null || (base.Site != null && !base.Site.DesignMode))
      {
        try
        {
          InitClock();
          DesignPatterns.Singleton<Network.Statistic>.Instance.NetworkConnected += networkConnected;
          this.ResumeLayout();
        }
        catch (Exception ex) { Log.LogFile.StoreError(ex); }
      }
    }

    public void processCompleted(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      { 
        this.Invoke(new EventHandler(delegate { processCompleted(sender, e); })); 
        return; 
      }

      uiButtonProcess.ImageIndex = -1;
    }

    public void exportInProgress(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { exportInProgress(sender, e); }));
        return;
      }

      uiButtonProcess.ImageIndex = 8;
    }

    public void ftpInProgress(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { ftpInProgress(sender, e); }));
        return;
      }

      uiButtonProcess.ImageIndex = 7;
    }

    public void emailInProgress(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { emailInProgress(sender, e); }));
        return;
      }

      uiButtonProcess.ImageIndex = 9;
    }

    public void usbInProgress(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { usbInProgress(sender, e); }));
        return;
      }

      uiButtonProcess.ImageIndex = 4;
    }

    /// <summary>
    /// Translates the network args into one of the two private overloads below. Those overloads do
    /// the UI-thread marshalling.
    /// </summary>
    public void networkConnected(object sender, Network.NetworkConnectedArgs e)
    {
      if (e.Connected)
        this.networkConnected(sender, new EventArgs());
      else
        this.networkDisconnected(sender, new EventArgs());
    }

    private void networkConnected(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { networkConnected(sender, e); }));
        return;
      }

      uiButtonNetwork.ImageIndex = 0;
    }

    private void networkDisconnected(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { networkDisconnected(sender, e); }));
        return;
      }

      uiButtonNetwork.ImageIndex = 1;
    }

    private void clockTimer_Tick(object sender, EventArgs e)
    {
      DateTime dt = AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime();
      // Zero-padded hours and minutes, so 9:05 shows as "09:05".
      uiButtonClock.Text = string.Format("{0:D2}:{1:D2}", dt.Hour, dt.Minute);
    }

    public void UpdateClock()
    {
      clockTimer_Tick(this, null);
    }

    /// <summary>
    /// Refreshes immediately so the placeholder text is replaced without waiting up to 10 seconds
    /// for the first tick.
    /// </summary>
    void InitClock()
    {
      if (!clockTimer.Enabled)
        clockTimer.Enabled = true;

      UpdateClock();
    }

    /// <summary>
    /// Text reads and writes the message label, not the panel's own text.
    /// </summary>
    public override string Text
    {
        get
        {
            return this.uiLabelMsg.Text;
        }
        set
        {
            setMessage(value);
        }
    }

    private void setMessage(string message)
    {
        if (this.InvokeRequired)
        {
            this.Invoke(new EventHandler(delegate {setMessage(message);}));
            return;
        }
        uiLabelMsg.Text = message;
        uiLabelMsg.Update();
    }

    public void setMessageAndTimer(string message, int timeoutSeconds)
    {
        if (this.InvokeRequired)
        {
            this.Invoke(new EventHandler(delegate { setMessageAndTimer(message, timeoutSeconds); }));
            return;
        }
        uiLabelMsg.Text = message;
        uiLabelMsg.Update();
        // Each call stops the previous timer, then creates a new timer and replaces the field, so
        // only the newest timer clears the text.
        if (_timeoutTimer != null)
            _timeoutTimer.Dispose();
        _timeoutTimer = new Timer();
        // WinForms Timer rejects an interval below 1 ms, so timeoutSeconds must be at least 1. For
        // example, 3 gives 3000 ms.
        _timeoutTimer.Interval = timeoutSeconds * 1000;
        _timeoutTimer.Tick += new EventHandler(
            delegate(object sender, EventArgs args)
            {
                // Disabled first so the timer fires once. The label is then cleared whatever it
                // shows at that moment.
                _timeoutTimer.Enabled = false;
                uiLabelMsg.Text = string.Empty;
            });
            _timeoutTimer.Enabled = true;
        
    }

    public void currentScaleChanged(object sender, ScaleEventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { currentScaleChanged(sender, e); }));
        return;
      }

      // Visibility is applied before selection because SelectScale leaves hidden badges untouched.
      uiLabelScaleA.Visible = e.VisibleA;
      uiLabelScaleB.Visible = e.VisibleB;
      uiLabelScaleC.Visible = e.VisibleC;
      uiLabelScaleD.Visible = e.VisibleD;
      uiLabelScaleS.Visible = e.VisibleS;

      SelectScale(uiLabelScaleA, e.SelectA);
      SelectScale(uiLabelScaleB, e.SelectB);
      SelectScale(uiLabelScaleC, e.SelectC);
      SelectScale(uiLabelScaleD, e.SelectD);
      SelectScale(uiLabelScaleS, e.SelectS);
    }

    private void SelectScale(Renvaren.UIElements.UILabel item, bool Select)
    {
      if (item.Visible)
          if (Select)
          {
              item.BackColor = pColorSelectedScale;
              // Text color is derived from the selection color so the letter stays readable on
              // either theme.
              item.ForeColor = AdvUIControls.Drawing.ColorSet.IdealTextColor(pColorSelectedScale);
          }
          else
          {
              item.BackColor = Color.Transparent;
              item.ForeColor = Color.LightGray;
          }
    }

    /// <summary>
    /// Rebuilds the current badge state from the controls themselves, so callers can copy or
    /// restore the bar's scale display.
    /// </summary>
    public ScaleEventArgs CurrentEventArgs()
    {
      return new ScaleEventArgs()
      {
        VisibleA = uiLabelScaleA.Visible,
        VisibleB = uiLabelScaleB.Visible,
        VisibleC = uiLabelScaleC.Visible,
        VisibleD = uiLabelScaleD.Visible,
        VisibleS = uiLabelScaleS.Visible,

        SelectA = uiLabelScaleA.BackColor == pColorSelectedScale,
        SelectB = uiLabelScaleB.BackColor == pColorSelectedScale,
        SelectC = uiLabelScaleC.BackColor == pColorSelectedScale,
        SelectD = uiLabelScaleD.BackColor == pColorSelectedScale,
        SelectS = uiLabelScaleS.BackColor == pColorSelectedScale
      };
    }

    /// <summary>
    /// The card value is not used. Both overloads end in the same icon update.
    /// </summary>
    public void cardRejected(string card)
    {
      cardRejected(null, null);
    }

    public void cardRejected(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { cardRejected(sender, e); }));
        return;
      }

      updateCard(6);
    }

    public void cardAccepted(string card)
    {
      cardAccepted(null, null);
    }

    public void cardAccepted(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(delegate { cardAccepted(sender, e); }));
        return;
      }

      updateCard(5);
    }

    private void updateCard(int imgIndex)
    {
      uiButtonCard.ImageIndex = imgIndex;
      uiButtonCard.Update();
      // Remembers the message shown at the time of the card event so cardTimer_Tick can tell
      // whether it has been replaced since.
      _message = uiLabelMsg.Text;

      // Toggling Enabled restarts the 5-second countdown, so repeated card events extend the
      // display instead of stacking timers.
      cardTimer.Enabled = false;
      cardTimer.Enabled = true;
    }

    private void cardTimer_Tick(object sender, EventArgs e)
    {
      cardTimer.Enabled = false;
      uiButtonCard.ImageIndex = -1;
      uiButtonCard.Update();

      // Clears only an unchanged message. If "Welcome" was showing at the card event and a new
      // message arrived within 5 seconds, the new message stays.
      if (_message == uiLabelMsg.Text)
        uiLabelMsg.Text = string.Empty;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;

      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid has eleven columns. Fixed widths are 70 for the clock, 35 each for network,
    /// process, card and SIP, and 30 each for the five badges, which totals 360. At the default
    /// width of 640, the ratio column holding the message gets the remaining 280, matching the
    /// label's layout width.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBar));
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelMsg = new Renvaren.UIElements.UILabel();
            this.uiButtonNetwork = new Renvaren.UIElements.UIButton();
            this.imageListEx = new Renvaren.Controls.ImageListEx();
            this.uiButtonClock = new Renvaren.UIElements.UIButton();
            this.uiButtonProcess = new Renvaren.UIElements.UIButton();
            this.uiButtonCard = new Renvaren.UIElements.UIButton();
            this.uiLabelScaleA = new Renvaren.UIElements.UILabel();
            this.uiLabelScaleC = new Renvaren.UIElements.UILabel();
            this.uiLabelScaleB = new Renvaren.UIElements.UILabel();
            this.uiLabelScaleD = new Renvaren.UIElements.UILabel();
            this.uiLabelScaleS = new Renvaren.UIElements.UILabel();
            this.uiButtonSIP = new Renvaren.UIElements.UIButton();
            this.clockTimer = new System.Windows.Forms.Timer();
            this.cardTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiGridPanel.BorderColor = System.Drawing.Color.Transparent;
            this.uiGridPanel.BounceMode = Renvaren.UIElements.BounceMode.Disabled;
            this.uiGridPanel.Children.Add(this.uiLabelMsg, 4, 0);
            this.uiGridPanel.Children.Add(this.uiButtonNetwork, 1, 0);
            this.uiGridPanel.Children.Add(this.uiButtonClock, 0, 0);
            this.uiGridPanel.Children.Add(this.uiButtonProcess, 2, 0);
            this.uiGridPanel.Children.Add(this.uiButtonCard, 3, 0);
            this.uiGridPanel.Children.Add(this.uiLabelScaleA, 6, 0);
            this.uiGridPanel.Children.Add(this.uiLabelScaleC, 8, 0);
            this.uiGridPanel.Children.Add(this.uiLabelScaleB, 7, 0);
            this.uiGridPanel.Children.Add(this.uiLabelScaleD, 9, 0);
            this.uiGridPanel.Children.Add(this.uiLabelScaleS, 10, 0);
            this.uiGridPanel.Children.Add(this.uiButtonSIP, 5, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Ratio, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.EnableScroll = false;
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 35);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Ratio, true));
            this.uiGridPanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            // 
            // uiLabelMsg
            // 
            this.uiLabelMsg.AutoSize = false;
            this.uiLabelMsg.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.uiLabelMsg.ForeColor = System.Drawing.Color.White;
            this.uiLabelMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 280, 35);
            this.uiLabelMsg.Name = "uiLabelMsg";
            this.uiLabelMsg.TabIndex = 3;
            this.uiLabelMsg.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiButtonNetwork
            // 
            this.uiButtonNetwork.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNetwork.BorderThickness = 0;
            this.uiButtonNetwork.DisabledBackground.BorderColor = System.Drawing.Color.Transparent;
            this.uiButtonNetwork.DisabledBackground.BorderThickness = 0;
            this.uiButtonNetwork.Enabled = false;
            this.uiButtonNetwork.ForeColor = System.Drawing.Color.White;
            this.uiButtonNetwork.ImageIndex = -1;
            this.uiButtonNetwork.ImageList = this.imageListEx;
            this.uiButtonNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 35, 35);
            this.uiButtonNetwork.Name = "uiButtonNetwork";
            this.uiButtonNetwork.PressedContentOffset = 0;
            this.uiButtonNetwork.TabIndex = 4;
            // 
            // imageListEx
            // 
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images1"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images2"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images3"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images4"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images5"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images6"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images7"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images8"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images9"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images10"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images11"))));
            this.imageListEx.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // uiButtonClock
            // 
            this.uiButtonClock.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClock.BorderThickness = 0;
            this.uiButtonClock.DisabledBackground.BorderColor = System.Drawing.Color.Transparent;
            this.uiButtonClock.DisabledBackground.BorderThickness = 0;
            this.uiButtonClock.DisabledText.ForeColor = System.Drawing.Color.White;
            this.uiButtonClock.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiButtonClock.ForeColor = System.Drawing.Color.White;
            this.uiButtonClock.IsFocusable = false;
            this.uiButtonClock.IsHitTestVisible = false;
            this.uiButtonClock.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 70, 35);
            this.uiButtonClock.Name = "uiButtonClock";
            this.uiButtonClock.PressedContentOffset = 0;
            this.uiButtonClock.TabIndex = 1;
            this.uiButtonClock.Text = "11:59";
            // 
            // uiButtonProcess
            // 
            this.uiButtonProcess.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonProcess.BorderThickness = 0;
            this.uiButtonProcess.DisabledBackground.BorderColor = System.Drawing.Color.Transparent;
            this.uiButtonProcess.DisabledBackground.BorderThickness = 0;
            this.uiButtonProcess.Enabled = false;
            this.uiButtonProcess.ForeColor = System.Drawing.Color.White;
            this.uiButtonProcess.ImageIndex = -1;
            this.uiButtonProcess.ImageList = this.imageListEx;
            this.uiButtonProcess.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 35, 35);
            this.uiButtonProcess.Name = "uiButtonProcess";
            this.uiButtonProcess.PressedContentOffset = 0;
            this.uiButtonProcess.TabIndex = 4;
            // 
            // uiButtonCard
            // 
            this.uiButtonCard.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonCard.BorderThickness = 0;
            this.uiButtonCard.DisabledBackground.BorderColor = System.Drawing.Color.Transparent;
            this.uiButtonCard.DisabledBackground.BorderThickness = 0;
            this.uiButtonCard.Enabled = false;
            this.uiButtonCard.ForeColor = System.Drawing.Color.White;
            this.uiButtonCard.ImageIndex = -1;
            this.uiButtonCard.ImageList = this.imageListEx;
            this.uiButtonCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 35, 35);
            this.uiButtonCard.Name = "uiButtonCard";
            this.uiButtonCard.PressedContentOffset = 0;
            this.uiButtonCard.TabIndex = 5;
            // 
            // uiLabelScaleA
            // 
            this.uiLabelScaleA.AutoSize = false;
            this.uiLabelScaleA.BackColor = System.Drawing.Color.RoyalBlue;
            this.uiLabelScaleA.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabelScaleA.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelScaleA.ForeColor = System.Drawing.Color.White;
            this.uiLabelScaleA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 26, 26);
            this.uiLabelScaleA.Name = "uiLabelScaleA";
            this.uiLabelScaleA.RoundedCornerRadius = 12;
            this.uiLabelScaleA.TabIndex = 3;
            this.uiLabelScaleA.Text = "A";
            this.uiLabelScaleA.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelScaleC
            // 
            this.uiLabelScaleC.AutoSize = false;
            this.uiLabelScaleC.BackColor = System.Drawing.Color.RoyalBlue;
            this.uiLabelScaleC.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabelScaleC.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelScaleC.ForeColor = System.Drawing.Color.White;
            this.uiLabelScaleC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 26, 26);
            this.uiLabelScaleC.Name = "uiLabelScaleC";
            this.uiLabelScaleC.RoundedCornerRadius = 12;
            this.uiLabelScaleC.TabIndex = 3;
            this.uiLabelScaleC.Text = "C";
            this.uiLabelScaleC.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelScaleB
            // 
            this.uiLabelScaleB.AutoSize = false;
            this.uiLabelScaleB.BackColor = System.Drawing.Color.RoyalBlue;
            this.uiLabelScaleB.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabelScaleB.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelScaleB.ForeColor = System.Drawing.Color.White;
            this.uiLabelScaleB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 26, 26);
            this.uiLabelScaleB.Name = "uiLabelScaleB";
            this.uiLabelScaleB.RoundedCornerRadius = 12;
            this.uiLabelScaleB.TabIndex = 3;
            this.uiLabelScaleB.Text = "B";
            this.uiLabelScaleB.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelScaleD
            // 
            this.uiLabelScaleD.AutoSize = false;
            this.uiLabelScaleD.BackColor = System.Drawing.Color.RoyalBlue;
            this.uiLabelScaleD.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabelScaleD.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelScaleD.ForeColor = System.Drawing.Color.White;
            this.uiLabelScaleD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 26, 26);
            this.uiLabelScaleD.Name = "uiLabelScaleD";
            this.uiLabelScaleD.RoundedCornerRadius = 12;
            this.uiLabelScaleD.TabIndex = 3;
            this.uiLabelScaleD.Text = "D";
            this.uiLabelScaleD.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelScaleS
            // 
            this.uiLabelScaleS.AutoSize = false;
            this.uiLabelScaleS.BackColor = System.Drawing.Color.RoyalBlue;
            this.uiLabelScaleS.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabelScaleS.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelScaleS.ForeColor = System.Drawing.Color.White;
            this.uiLabelScaleS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 26, 26);
            this.uiLabelScaleS.Name = "uiLabelScaleS";
            this.uiLabelScaleS.RoundedCornerRadius = 12;
            this.uiLabelScaleS.TabIndex = 3;
            this.uiLabelScaleS.Text = "S";
            this.uiLabelScaleS.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiButtonSIP
            // 
            this.uiButtonSIP.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonSIP.BorderThickness = 0;
            this.uiButtonSIP.DisabledBackground.BorderColor = System.Drawing.Color.Transparent;
            this.uiButtonSIP.DisabledBackground.BorderThickness = 0;
            this.uiButtonSIP.Enabled = false;
            this.uiButtonSIP.ForeColor = System.Drawing.Color.White;
            this.uiButtonSIP.ImageIndex = -1;
            this.uiButtonSIP.ImageList = this.imageListEx;
            this.uiButtonSIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 35, 35);
            this.uiButtonSIP.Name = "uiButtonSIP";
            this.uiButtonSIP.PressedContentOffset = 0;
            this.uiButtonSIP.TabIndex = 4;
            // 
            // clockTimer
            // 
            this.clockTimer.Interval = 10000;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            // 
            // cardTimer
            // 
            this.cardTimer.Interval = 5000;
            this.cardTimer.Tick += new System.EventHandler(this.cardTimer_Tick);
            // 
            // ReportBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.BorderColor = System.Drawing.Color.Transparent;
            this.Children.Add(this.uiGridPanel);
            this.Size = new System.Drawing.Size(640, 35);
            this.ParentChanged += new System.EventHandler(this.ReportBar_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).EndInit();
            this.ResumeLayout();

    }
  }
}
