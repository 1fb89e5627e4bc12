/*
 * Shows a shield button while MetroVersionManager.IsLegalInstrument is true, polling that value
 * every 1000 ms with a WinForms timer. Start records the current value, sets the button's
 * visibility, enables seal management and starts the timer. Each tick compares the value with the
 * stored one; only on a change does it update visibility and raise SealChanged with the new value.
 * Stop halts polling and then disables seal management.
 */
using System;
using Renvaren.UIElements;
using System.Drawing;
using DorteTor.AdvUIControls;

namespace CbWeightViewer.Graphic
{
  /// <summary>
  /// Seal status.
  /// </summary>
  class UISeal : UIUserPanel
  {
    private System.ComponentModel.IContainer components;
    private AdvUIButton pBtnShield;
    private System.Windows.Forms.Timer pTimerSeal;

    #region Constructor
    public UISeal()
    {
      InitializeComponent();
    }
    #endregion

    #region Method
    /// <summary>
    /// Start detection for seal status
    /// </summary>
    public void Start()
    {
      // Storing the initial value means no SealChanged fires for the starting state; only later
      // changes raise it.
      this.pLastStatus = MetroVersionManager.IsLegalInstrument;
      if (this.pLastStatus)
      {
        this.pBtnShield.Visible = true;
      }
      else
      {
        this.pBtnShield.Visible = false;
      }
      MetroCommandManager.EnableSealManagement(true);
      this.pTimerSeal.Enabled = true;
    }

    /// <summary>
    /// Stop the Seal Status detection
    /// </summary>
    public void Stop()
    {
      // The timer is disabled before seal management, so no later tick polls the status after
      // management is turned off.
      this.pTimerSeal.Enabled = false;
      MetroCommandManager.EnableSealManagement(false);
    }
    #endregion

    #region Event
    /// <summary>
    /// Shared by Start and the tick handler; this is the value SealChanged reports.
    /// </summary>
    private bool pLastStatus ;
    private void pTimerSeal_Tick(object sender, EventArgs e)
    {
      bool tmp = MetroVersionManager.IsLegalInstrument;
      if (tmp != pLastStatus)
      {
        pLastStatus = tmp ;
        this.pBtnShield.Visible = this.pLastStatus;
        this.OnSealChanged();
      }
    }

    public delegate void SealChangedHandler(bool isSealed);
    public event SealChangedHandler SealChanged;
    private void OnSealChanged()
    {
      if (SealChanged != null)
      {
        SealChanged(this.pLastStatus);
      }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The button is created disabled, so only its disabled image is drawn.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UISeal));
      this.pBtnShield = new AdvUIButton();
      this.pTimerSeal = new System.Windows.Forms.Timer();
      this.SuspendLayout();
      // 
      // pBtnShield
      // 
      this.pBtnShield.BackColor = Color.Transparent;
      this.pBtnShield.DisabledImage.Image = ((Image)(resources.GetObject("pBtnShield.DisabledImage.Image")));
      this.pBtnShield.Enabled = false;
      this.pBtnShield.ImageTransparentColor = Color.Fuchsia;
      this.pBtnShield.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 200, 200);
      this.pBtnShield.Name = "pBtnShield";
      this.pBtnShield.TabIndex = 3;
      // 
      // pTimerSeal
      // 
      this.pTimerSeal.Interval = 1000;
      this.pTimerSeal.Tick += new EventHandler(this.pTimerSeal_Tick);
      // 
      // UISeal
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Children.Add(this.pBtnShield);
      this.ResumeLayout();
    }
  }
}
