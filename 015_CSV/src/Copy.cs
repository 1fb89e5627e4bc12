/*
 * Windows form that copies files listed in checkFilesPanel to the folder of the memory device
 * chosen in memoryDevices. Copy takes only the checked files and Copy all takes every listed file;
 * both run synchronously and advance a progress bar once per file. The two buttons start disabled
 * and are re-evaluated whenever the device selection, the checked items or a copy run changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

#region reference Renvaren lib
using Renvaren.UIElements;
using AdvUIControls;
#endregion

using System.Windows.Forms;
using MemoryDevices;

using System.IO;
using Log;
using AdvUIControls.Messagebox;

namespace CSV
{
  internal class Copy : AdvUIControls.AdvUIForm
  {
    public Copy()
    {
      InitializeComponent();

      initResources();

      checkFilesPanel.Columns = 2;
      checkFilesPanel.Load();
    }

    private void initResources()
    {
      uiButtonClose.Text = Resources.Resource.uiButtonClose;
      uiButtonCopy.Text = Resources.Resource.uiButtonCopy;
      uiButtonCopyAll.Text = Resources.Resource.uiButtonCopyAll;
      uiCaption.Text = Resources.Resource.uiCaption;
    }

    private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      this.Close();
    }

    private void uiButtonCopy_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      copy(checkFilesPanel.SelectedItems);
    }

    private void uiButtonCopyAll_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      copy(checkFilesPanel.Items);
    }

    /// <summary>
    /// Maximum equals the item count and the bar advances after each file whether it was copied,
    /// skipped or failed, so it ends at Maximum; e.g. 4 files step 0, 1, 2, 3, 4. Update redraws
    /// the bar inside the loop because the click handler holds the UI thread until every file is
    /// done.
    /// </summary>
    private void copy(List<String> items)
    {
      uiProgressBar.Value = 0;
      uiProgressBar.Maximum = items.Count;
      uiProgressBar.Visible = true;
      foreach (String filePath in items)
      {
        copy(filePath, memoryDevices.SelectedPath);

        uiProgressBar.Value++;
        uiProgressBar.Update();
      }
      uiProgressBar.Visible = false;

      //update buttons,...
      checkButtonCopy();
      checkButtonCopyAll();
    }

    /// <summary>
    /// Returns false when the source is missing or the copy throws, and true when the file was
    /// copied or the user declined to overwrite. The target is dest plus a backslash plus the file
    /// name, so "C:\data\a.csv" copied to "E:" becomes "E:\a.csv".
    /// </summary>
    private bool copy(string source, string dest)
    {
      if (!File.Exists(source))
      {
        return false;
      }
      FileInfo info = new FileInfo(source);

      string destFilename = dest + "\\" + info.Name;
      if (File.Exists(destFilename))
      {
        if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resources.Resource.txt_FileAlreadyExistsOverwrite) == System.Windows.Forms.DialogResult.No)
        {
          return true;
        }
      }

      try
      {
        // Overwrite is passed as true because, by this point, the user has already accepted
        // replacing any existing target.
        File.Copy(source, destFilename, true);
      }
      catch (Exception ex)
      {
        LogFile.StoreError(ex);
        System.Windows.Forms.MessageBox.Show(ex.Message);
        return false;
      }

      return true;
    }

    private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
    {
      //update buttons
      checkButtonCopy();
      checkButtonCopyAll();
    }

    private void memoryDevices_Clicked(MemoryDevices.MemoryDevicesPanel.Buttons buttonClick)
    {
      //update buttons
      checkButtonCopy();
      checkButtonCopyAll();
    }

    /// <summary>
    /// Copy all needs only a selected device, since it copies the whole list.
    /// </summary>
    private void checkButtonCopyAll()
    {
      if ((memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE)
          )
      {
        uiButtonCopyAll.Enabled = true;
      }
      else
      {
        uiButtonCopyAll.Enabled = false;
      }
    }

    /// <summary>
    /// Copy additionally needs at least one checked item.
    /// </summary>
    private void checkButtonCopy()
    {
      if ((memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE)
          && (checkFilesPanel.ItemChecked)
          )
      {
        uiButtonCopy.Enabled = true;
      }
      else
      {
        uiButtonCopy.Enabled = false;
      }
    }

    #region Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Copy));
      this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.uiCaption = new AdvUIControls.AdvUICaption();
      this.memoryDevices = new MemoryDevices.MemoryDevicesPanel();
      this.checkFilesPanel = new CheckFilesPanel();
      this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
      this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
      this.uiButtonCopy = new AccessLvl.AdvUIButton();
      this.uiButtonCopyAll = new AccessLvl.AdvUIButton();
      this.uiButtonClose = new AccessLvl.AdvUIButton();
      this.uiElementPanelControl.SuspendElementLayout();
      this.memoryDevices.SuspendLayout();
      this.checkFilesPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl
      // 
      this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Tile;
      this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
      this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl.Name = "uiElementPanelControl";
      this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
      this.uiGridPanel1.Children.Add(this.memoryDevices, 0, 1);
      this.uiGridPanel1.Children.Add(this.checkFilesPanel, 0, 2);
      this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 3);
      this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 4);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 480);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Pixels, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
      // 
      // uiCaption
      // 
      this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 40);
      this.uiCaption.Name = "uiCaption";
      this.uiCaption.TabIndex = 8;
      this.uiCaption.Text = "COPY CSV";
      // 
      // memoryDevices
      // 
      this.memoryDevices.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 60);
      this.memoryDevices.Name = "memoryDevices";
      this.memoryDevices.TabIndex = 12;
      this.memoryDevices.SelectedItemChanged += new MemoryDevices.MemoryDevicesPanel.SelectedItemChangedDelegate(this.memoryDevices_Clicked);
      // 
      // checkFilesPanel
      // 
      this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 285);
      this.checkFilesPanel.Name = "checkFilesPanel";
      this.checkFilesPanel.TabIndex = 10;
      this.checkFilesPanel.ItemCheckedChanged += new System.EventHandler(this.checkFilesPanel_ItemCheckedChanged);
      // 
      // uiProgressBar
      // 
      this.uiProgressBar.ForeColor = System.Drawing.Color.White;
      this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 5, 5, 5, 630, 25);
      this.uiProgressBar.Name = "uiProgressBar";
      this.uiProgressBar.ShowText = true;
      this.uiProgressBar.TabIndex = 11;
      this.uiProgressBar.Visible = false;
      // 
      // uiUniformGridCmd
      // 
      this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5D);
      this.uiUniformGridCmd.Children.Add(this.uiButtonCopy);
      this.uiUniformGridCmd.Children.Add(this.uiButtonCopyAll);
      this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
      this.uiUniformGridCmd.Columns = 3;
      this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 60);
      this.uiUniformGridCmd.Name = "uiUniformGridCmd";
      this.uiUniformGridCmd.Rows = 1;
      this.uiUniformGridCmd.TabIndex = 9;
      // 
      // uiButtonCopy
      // 
      this.uiButtonCopy.Enabled = false;
      this.uiButtonCopy.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
      this.uiButtonCopy.Name = "uiButtonCopy";
      this.uiButtonCopy.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCopy.SmartImage")));
      this.uiButtonCopy.TabIndex = 4;
      this.uiButtonCopy.Text = "Copy";
      this.uiButtonCopy.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCopy_Click);
      // 
      // uiButtonCopyAll
      // 
      this.uiButtonCopyAll.Enabled = false;
      this.uiButtonCopyAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
      this.uiButtonCopyAll.Name = "uiButtonCopyAll";
      this.uiButtonCopyAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCopyAll.SmartImage")));
      this.uiButtonCopyAll.TabIndex = 4;
      this.uiButtonCopyAll.Text = "Copy all";
      this.uiButtonCopyAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCopyAll_Click);
      // 
      // uiButtonClose
      // 
      this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
      this.uiButtonClose.Flat = true;
      this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
      this.uiButtonClose.Name = "uiButtonClose";
      this.uiButtonClose.TabIndex = 4;
      this.uiButtonClose.Text = "CLOSE";
      this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
      // 
      // Copy
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Copy";
      this.Text = "Copy CSV";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.uiElementPanelControl.ResumeElementLayout(false);
      this.memoryDevices.ResumeLayout();
      this.checkFilesPanel.ResumeLayout();
      this.ResumeLayout(false);
    }

    private Renvaren.UIElements.UIGridPanel uiGridPanel1;
    private AdvUIControls.AdvUICaption uiCaption;
    private MemoryDevicesPanel memoryDevices;
    private CheckFilesPanel checkFilesPanel;
    private AdvUIProgressBar uiProgressBar;
    private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
    private AccessLvl.AdvUIButton uiButtonClose;
    private AccessLvl.AdvUIButton uiButtonCopy;
    private AccessLvl.AdvUIButton uiButtonCopyAll;
    private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
    #endregion
  }
}
