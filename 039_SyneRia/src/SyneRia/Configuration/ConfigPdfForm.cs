/*
 * Edit form for the settings of one named PDF instance, shown in a ConfigPdfPanel with Close and
 * Save buttons above it. Call Init with the instance name before showing. Save writes through the
 * panel and closes; Close refreshes PDF printer devices through StartPlugin and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;
using Log;
using AdvUIControls.Messagebox;
using ManagedFramework;

namespace SyneRia.Configuration
{
  internal class ConfigPdfForm : AdvUIControls.AdvUIForm
  {
    private System.ComponentModel.IContainer components;
    private ConfigPdfPanel pPnlPdfPanel;
    private AdvUIElementPanelControl uiElementPanelControl1;
    private UIUniformGrid uiUniformGrid1;
    private AccessLvl.AdvUIButton pBtnCancel;
    private AccessLvl.AdvUIButton pBtnSave;

    public ConfigPdfForm()
    {
      InitializeComponent();
      initResources();
      // Must follow InitializeComponent, which creates the panel that receives the keyboard.
      this.InitKeyboard();
    }

    private void initResources()
    {
      pBtnCancel.Text = Resource.Resource.pBtnCancel;
      pBtnSave.Text = Resource.Resource.pBtnSave;
    }

    public void Init(string instance)
    {
      pPnlPdfPanel.Init(instance);
    }

    #region Buttons
    /// <summary>
    /// Bound to the Close button, pBtnCancel; it refreshes the PDF printer devices before closing.
    /// </summary>
    private void uiButton1_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      StartPlugin.AddPdfPrinterDevices();
      Close();
    }
    #endregion

    private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      // If Save throws, the error is logged and the form stays open, so a failed save closes
      // nothing.
      try
      {
        pPnlPdfPanel.Save();
        Close();

      }
      catch (Exception ex)
      {
        LogFile.ReportError(ex);
      }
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
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPdfForm));
      this.pPnlPdfPanel = new ConfigPdfPanel();
      this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
      this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
      this.pBtnCancel = new AccessLvl.AdvUIButton();
      this.pBtnSave = new AccessLvl.AdvUIButton();
      this.pPnlPdfPanel.SuspendLayout();
      this.uiElementPanelControl1.SuspendElementLayout();
      this.SuspendLayout();
      // 
      // pPnlPdfPanel
      // 
      this.pPnlPdfPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 60, 640, 420);
      this.pPnlPdfPanel.Name = "pPnlPdfPanel";
      // 
      // uiElementPanelControl1
      // 
      this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
      this.uiElementPanelControl1.Children.Add(this.pPnlPdfPanel);
      this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
      this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl1.Name = "uiElementPanelControl1";
      this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
      // 
      // uiUniformGrid1
      // 
      this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
      this.uiUniformGrid1.Children.Add(this.pBtnCancel);
      this.uiUniformGrid1.Children.Add(this.pBtnSave);
      this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 60);
      this.uiUniformGrid1.Name = "uiUniformGrid1";
      this.uiUniformGrid1.Rows = 1;
      this.uiUniformGrid1.TabIndex = 1;
      // 
      // pBtnCancel
      // 
      this.pBtnCancel.IsFocusable = false;
      this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
      this.pBtnCancel.Name = "pBtnCancel";
      this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
      this.pBtnCancel.Text = "Close";
      this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
      // 
      // pBtnSave
      // 

      this.pBtnSave.IsFocusable = false;
      this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
      this.pBtnSave.Name = "pBtnSave";
      this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
      this.pBtnSave.TabIndex = 1;
      this.pBtnSave.Text = "Save";
      this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
      // 
      // ConfigPdfForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ConfigPdfForm";
      this.Text = "FrameworkForm";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.pPnlPdfPanel.ResumeLayout();
      this.uiElementPanelControl1.ResumeElementLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    private void InitKeyboard()
    {
      pPnlPdfPanel.Keyboard = new AdvKeyboard(this);
    }

  }
}
