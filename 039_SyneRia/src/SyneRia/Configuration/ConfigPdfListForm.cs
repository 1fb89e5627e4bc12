/*
 * Lists the configured PDF instances and lets the user add one, delete the selection or leave. Add
 * asks for a name, refuses one the list already contains, edits it in a modal ConfigPdfForm and
 * then reloads the list. Close refreshes PDF printer devices through StartPlugin before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;
using AdvUIControls.Messagebox;

namespace SyneRia.Configuration
{
  public class ConfigPdfListForm : AdvUIControls.AdvUIForm
  {
    private System.ComponentModel.IContainer components;
    private AdvUIElementPanelControl uiElementPanelControl1;
    private ConfigPdfListPanel pNetworkListPanel;
    private UIGridPanel uiGridPanel1;
    private AccessLvl.AdvUIButton pBtnAdd;
    private AccessLvl.AdvUIButton pBtnDel;
    private AccessLvl.AdvUIButton pBtnClose;

    public ConfigPdfListForm()
    {
      InitializeComponent();
      initResources();
    }

    private void initResources()
    {
      pBtnAdd.Text= Resource.Resource.pBtnAdd;
      pBtnClose.Text = Resource.Resource.pBtnCancel;
      pBtnDel.Text = Resource.Resource.pBtnDel;
    }

    private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      StartPlugin.AddPdfPrinterDevices();
      Close();
    }

    /// <summary>
    /// Runs on the form's Load event, so the list is filled when the form first shows.
    /// </summary>
    private void NetworkListForm_Load(object sender, System.EventArgs e)
    {
      pNetworkListPanel.Init();
    }

    private void pBtnAdd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      // A null or empty answer ends the handler without any change.
      string instanceName = UIInputBox.ShowInputBox(Resource.Resource.insert_instance, string.Empty);
      if (!string.IsNullOrEmpty(instanceName))
      {
        // A duplicate name shows an error and no edit form is opened.
        if (pNetworkListPanel.Contains(instanceName))
        {
          OkMessage.ShowDialog(Resource.Resource.err_instance_name);           
          return;
        }
        ConfigPdfForm f = new ConfigPdfForm();
        f.Init(instanceName);
        // ShowDialog blocks until the edit form closes; the list is then reloaded whether or not
        // the user saved.
        f.ShowDialog();
        pNetworkListPanel.Init();
      }
    }

    private void pBtnDel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      // What counts as selected and how it is removed is left to the panel.
      pNetworkListPanel.DeleteSelected();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPdfListForm));
      this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
      this.pNetworkListPanel = new ConfigPdfListPanel();
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.pBtnAdd = new AccessLvl.AdvUIButton();
      this.pBtnDel = new AccessLvl.AdvUIButton();
      this.pBtnClose = new AccessLvl.AdvUIButton();
      this.uiElementPanelControl1.SuspendElementLayout();
      this.pNetworkListPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl1
      // 
      this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
      this.uiElementPanelControl1.Children.Add(this.pNetworkListPanel);
      this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
      this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl1.Name = "uiElementPanelControl1";
      this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
      // 
      // pNetworkListPanel
      // 
      this.pNetworkListPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 60, 640, 420);
      this.pNetworkListPanel.Name = "pNetworkListPanel";
      this.pNetworkListPanel.TabIndex = 2;
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
      this.uiGridPanel1.Children.Add(this.pBtnAdd, 0, 0);
      this.uiGridPanel1.Children.Add(this.pBtnDel, 1, 0);
      this.uiGridPanel1.Children.Add(this.pBtnClose, 3, 0);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 60);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanel1.TabIndex = 3;
      // 
      // pBtnAdd
      // 
      this.pBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 170, 50);
      this.pBtnAdd.Name = "pBtnAdd";
      this.pBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAdd.SmartImage")));
      this.pBtnAdd.TabIndex = 1;
      this.pBtnAdd.Text = "Add";
      this.pBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnAdd_Click);
      // 
      // pBtnDel
      // 
      this.pBtnDel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 170, 50);
      this.pBtnDel.Name = "pBtnDel";
      this.pBtnDel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDel.SmartImage")));
      this.pBtnDel.TabIndex = 1;
      this.pBtnDel.Text = "Delete";
      this.pBtnDel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDel_Click);
      // 
      // pBtnClose
      // 
      this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
      this.pBtnClose.Flat = true;
      this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 170, 50);
      this.pBtnClose.Name = "pBtnClose";
      this.pBtnClose.TabIndex = 2;
      this.pBtnClose.Text = "CLOSE";
      this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
      // 
      // ConfigPdfListForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ConfigPdfListForm";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.NetworkListForm_Load);
      this.uiElementPanelControl1.ResumeElementLayout(false);
      this.pNetworkListPanel.ResumeLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
