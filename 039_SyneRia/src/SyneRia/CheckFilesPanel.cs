/*
 * Shows the PDF files of a folder as checkboxes laid out on paged grids, with previous and next
 * buttons to move between pages, and tracks how many boxes are checked. Load clears the old pages,
 * builds one UIUniformGrid per page sized by Rows times Columns, and fills them in file order. The
 * paging buttons then keep their visibility in step with the page shown. A shared counter, changed
 * by the one CheckedChanged handler all checkboxes use, drives ItemChecked, the ItemCheckedChanged
 * event and the early null return of SelectedItems. Set Rows and Columns before Load, because they
 * are read only there.
 */
using System;
using System.IO;
using System.ComponentModel;
using Renvaren.UIElements;
using System.Drawing;
using System.Collections.Generic;
using AdvUIControls;

namespace SyneRia
{
  /// <summary>
  /// Summary description for CheckFilesPanel.
  /// </summary>
  internal class CheckFilesPanel : Renvaren.UIElements.UIUserPanel
  {
    /// <summary>
    /// Grid size of each page; 5 by 2 gives 10 checkboxes a page. Both must be positive, because
    /// their product is the divisor in Load and getPagesNumber.
    /// </summary>
    private int pRows = 5;
    private int pColumns = 2;
    /// <summary>
    /// Checkboxes per page, fixed at each Load as columns times rows; also used to map a file index
    /// to its page.
    /// </summary>
    private int pMaxItem;
    /// <summary>
    /// Number of currently checked boxes, reset to zero by deleteAll; ItemChecked and getItems read
    /// it.
    /// </summary>
    private int pItemChecked;
    /// <summary>
    /// Backing delegate for ItemCheckedChanged, built up through the custom add and remove
    /// accessors.
    /// </summary>
    private EventHandler pItemCheckedChanged;
    private System.ComponentModel.IContainer components;
    private Renvaren.UIElements.UIGridPanel uiGridPanel;
    private Renvaren.UIElements.UIPagePanel uiPagePanel;
    private AccessLvl.AdvUIButton uiButtonNextPage;
    private AccessLvl.AdvUIButton uiButtonPreviousPage;

    /// <summary>
    /// Write-only; the new value affects only the next Load, not pages already built.
    /// </summary>
    public int Rows
    {
      set
      {
        pRows = value;
      }
    }

    public int Columns
    {
      set
      {
        pColumns = value;
      }
    }

    public CheckFilesPanel()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Loads from the folder given by Path.EnvironmentInfo.Instance.ExternFolder.
    /// </summary>
    public bool Load()
    {
      return Load(Path.EnvironmentInfo.Instance.ExternFolder);
    }

    /// <summary>
    /// Rebuilds the panel from the *.pdf files directly in folder and returns true only if at least
    /// one was found. Old pages are removed first, so a failed load leaves the panel empty.
    /// </summary>
    public bool Load(string folder)
    {
      deleteAll();
      
      //Load all files
      DirectoryInfo dir = new DirectoryInfo(folder);
      if (!dir.Exists)
      {
        this.uiPagePanel.Visible = false;
        return false;
      }

      pMaxItem = pColumns * pRows;
      FileInfo[] files = dir.GetFiles("*.pdf");
      // No files: hide the page panel and both buttons and report failure.
      if (files.Length == 0)
      {
        this.uiPagePanel.Visible = false;
        this.uiButtonPreviousPage.Visible = false;
        this.uiButtonNextPage.Visible = false;
        return false;
      }
      //Get number of pages
      int pages = getPagesNumber(files.Length, pMaxItem);
      //Add pages to panel
      for (int i = 0; (i < pages); i++)
      {
        // One grid per page; with 10 per page and 23 files, three grids are added.
        UIUniformGrid grid = new UIUniformGrid();
        grid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 614, 478);
        grid.Rows = pRows;
        grid.Columns = pColumns;
        this.uiPagePanel.Children.Add(grid);
      }
      //Add items
      for (int i = 0; i < files.Length; i++)
      {
        // Integer division i / pMaxItem picks the page: with 10 per page, file index 12 goes into
        // grid 1 as its third cell. Pages fill in GetFiles order.
        FileInfo file = files[i];

        AdvUICheckBox t = new AdvUICheckBox();
        t.AutoColors = true;
        t.AutoSize = false;
        t.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 2
          , 2, 2, 2, 301, 40);
        t.Text = file.Name;
        // Text shows only the file name, while Tag keeps the full path that SelectedItems and
        // Items return.
        t.Tag = file.FullName;
        t.Font = new Font("Roboto Medium", 14, FontStyle.Regular);
        t.IsFocusable = false;
        // Every checkbox shares this handler, which keeps pItemChecked in step.
        t.CheckedChanged += new System.EventHandler(item_CheckedChanged);
        ((UIUniformGrid)this.uiPagePanel.Children[i / pMaxItem]).Children.Add(t);
      }

      this.uiPagePanel.Visible = true;
      // Start on the first page; previous stays hidden and next shows only if more pages follow.
      this.uiPagePanel.ShowPage(0, 200);
      if (pages > 1)
      {
        this.uiButtonNextPage.Visible = true;
      }
      else
      {
        this.uiButtonNextPage.Visible = false;
      }
      this.uiButtonPreviousPage.Visible = false;
      return true;
    }

    /// <summary>
    /// Empties each page grid, then the page list, and resets the checked counter, since the old
    /// checkboxes are gone.
    /// </summary>
    private void deleteAll()
    {
      foreach (UIUniformGrid grid in this.uiPagePanel.Children)
      {
        grid.Children.Clear();
      }
      this.uiPagePanel.Children.Clear();
      pItemChecked = 0;
    }

    /// <summary>
    /// Handlers receive this panel as sender and null EventArgs.
    /// </summary>
    public event System.EventHandler ItemCheckedChanged
    {
      add
      {
        pItemCheckedChanged = (EventHandler)Delegate.Combine(this.pItemCheckedChanged, value);
      }
      remove
      {
        pItemCheckedChanged = (EventHandler)Delegate.Remove(this.pItemCheckedChanged, value);
      }
    }

    /// <summary>
    /// True while at least one checkbox is checked, as counted by pItemChecked.
    /// </summary>
    public bool ItemChecked
    {
      get
      {
        if (this.pItemChecked == 0)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }

    /// <summary>
    /// Counts checks up and unchecks down; the event fires when a check leaves the count above
    /// zero, but on uncheck only when the count falls to zero, so listeners learn when the
    /// selection becomes empty.
    /// </summary>
    private void item_CheckedChanged(object sender, System.EventArgs e)
    {
      if (((Renvaren.UIElements.UICheckBox)sender).Checked)
      {
        pItemChecked++;
        if (pItemChecked > 0)
        {
          this.onItemCheckedChanged();
        }
      }
      else
      {
        pItemChecked--;
        if (pItemChecked == 0)
        {
          this.onItemCheckedChanged();
        }
      }
    }

    private void onItemCheckedChanged()
    {
      if (this.pItemCheckedChanged != null)
      {
        // Passes null instead of EventArgs.Empty, so handlers must not read e.
        this.pItemCheckedChanged(this, null);
      }
    }

    /// <summary>
    /// After moving forward, hide next once the last page is shown, and show previous because a
    /// page now lies behind.
    /// </summary>
    private void uiButtonNextPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      //Load next page
      this.uiPagePanel.ShowNextPage(200);
      if (this.uiPagePanel.SelectedPageIndex + 1 == this.uiPagePanel.PageCount)
      {
        this.uiButtonNextPage.Visible = false;
      }
      this.uiButtonPreviousPage.Visible = true;
    }

    /// <summary>
    /// Mirror of the next handler: hide previous on page 0 and show next.
    /// </summary>
    private void uiButtonPreviousPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
    {
      //Load prevoius page
      this.uiPagePanel.ShowPreviousPage(200);

      if (this.uiPagePanel.SelectedPageIndex == 0)
      {
        this.uiButtonPreviousPage.Visible = false;
      }
      this.uiButtonNextPage.Visible = true;
    }

    /// <summary>
    /// Full paths of checked files, or null when none is checked.
    /// </summary>
    public List<string> SelectedItems
    {
      get
      {
        return getItems(true);
      }
    }

    /// <summary>
    /// Full paths of all loaded files, never null; an empty list when nothing is loaded.
    /// </summary>
    public List<string> Items
    {
      get
      {
        return getItems(false);
      }
    }

    /// <summary>
    /// Unchecks every checked box across all pages.
    /// </summary>
    public void ResetSelectedItems()
    {
      foreach (UIUniformGrid grid in this.uiPagePanel.Children)
      {
        foreach (UICheckBox check in grid.Children)
        {
          if (check.Checked)
          {
            check.Checked = false;
          }
        }
      }
    }

    /// <summary>
    /// With check set, only checked boxes are taken, and the counter shortcut returns null before
    /// walking the grids. Results come page by page in grid order. Each child is cast to its
    /// foreach type, which holds because Load adds only UIUniformGrid pages of checkboxes.
    /// </summary>
    private List<string> getItems(bool check)
    {
      if (this.pItemChecked == 0)
      {
        if (check)
        {
          return null;
        }
      }
      List<string> tmp = new List<string>();

      foreach (UIUniformGrid grid in this.uiPagePanel.Children)
      {
        foreach (UICheckBox t in grid.Children)
        {
          if (check)
          {
            if (t.Checked)
            {
              tmp.Add(t.Tag.ToString());
            }
          }
          else
          {
            tmp.Add(t.Tag.ToString());
          }
        }
      }
      return tmp;
    }

    /// <summary>
    /// Write-only; toggles only unchecked boxes, so checked ones stay enabled and can still be
    /// unchecked.
    /// </summary>
    public bool Enabled
    {
      set
      {
        foreach (UIUniformGrid grid in this.uiPagePanel.Children)
        {
          foreach (UICheckBox t in grid.Children)
          {
            if (!t.Checked)
            {
              t.Enabled = value;
            }
          }
        }
      }
    }

    /// <summary>
    /// Ceiling division: 23 items at 10 per page gives 2 full pages plus a remainder of 3, so 3
    /// pages; 20 items gives exactly 2.
    /// </summary>
    private int getPagesNumber(int itemNumber, int maxItemNumber)
    {
      int pages = itemNumber / maxItemNumber;
      if ((itemNumber % maxItemNumber) > 0)
      {
        pages++;
      }
      return pages;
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckFilesPanel));
      this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
      this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
      this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
      this.uiButtonNextPage = new AccessLvl.AdvUIButton();
      this.SuspendLayout();
      // 
      // uiGridPanel
      // 
      this.uiGridPanel.Children.Add(this.uiButtonPreviousPage, 0, 0);
      this.uiGridPanel.Children.Add(this.uiPagePanel, 1, 0);
      this.uiGridPanel.Children.Add(this.uiButtonNextPage, 2, 0);
      this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 688, 420);
      this.uiGridPanel.Name = "uiGridPanel";
      this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
      // 
      // uiButtonPreviousPage
      // 
      this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
      this.uiButtonPreviousPage.Flat = true;
      this.uiButtonPreviousPage.IsFocusable = false;
      this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 60, 420);
      this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
      this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
      this.uiButtonPreviousPage.TabIndex = 2;
      this.uiButtonPreviousPage.Visible = false;
      this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
      // 
      // uiPagePanel
      // 
      this.uiPagePanel.EnableScroll = false;
      this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 568, 420);
      this.uiPagePanel.Name = "uiPagePanel";
      this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
      this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
      this.uiPagePanel.TabIndex = 3;
      // 
      // uiButtonNextPage
      // 
      this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
      this.uiButtonNextPage.Flat = true;
      this.uiButtonNextPage.IsFocusable = false;
      this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 60, 420);
      this.uiButtonNextPage.Name = "uiButtonNextPage";
      this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
      this.uiButtonNextPage.TabIndex = 1;
      this.uiButtonNextPage.Visible = false;
      this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
      // 
      // CheckFilesPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Children.Add(this.uiGridPanel);
      this.EnableScroll = false;
      this.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
      this.Size = new System.Drawing.Size(688, 420);
      this.ResumeLayout();

    }
    #endregion
  }
}
