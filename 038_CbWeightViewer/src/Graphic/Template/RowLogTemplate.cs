/*
 * Two panels, SelectedLogRowTemplate and LogRowTemplate, each show one log entry as seven labels
 * in a 4-column, 2-row grid. Each label's Text is bound to a property of the data item: RowNr,
 * DateTime, Component, Instance, Metro, Operation and User. Both classes have identical setup, so
 * a layout change must be made in both.
 */
using System;
using Renvaren.UIElements;
using System.Drawing;
using DorteTor.AdvUIControls;

namespace CbWeightViewer.Graphic.Template
{
  public class SelectedLogRowTemplate : UIUserPanel
  {
    private System.ComponentModel.IContainer components;
    private UIGridPanel uiGridPanel1;
    private AdvUILabel advUILblRowIndex;
    private AdvUILabel advUILblDateTime;
    private AdvUILabel advUILblScale;
    private AdvUILabel advUILblInstance;
    private AdvUILabel advUILblMetro;
    private AdvUILabel advUILblOperation;
    private AdvUILabel advUILblUser;

    public SelectedLogRowTemplate()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Column widths are 90 px, 220 px, a percent column and 120 px, so only the third column
    /// stretches with the 600 px panel; cell (2,1) stays empty.
    /// </summary>
    private void InitializeComponent()
    {
      this.uiGridPanel1 = new UIGridPanel();
      this.advUILblRowIndex = new AdvUILabel();
      this.advUILblDateTime = new AdvUILabel();
      this.advUILblScale = new AdvUILabel();
      this.advUILblInstance = new AdvUILabel();
      this.advUILblMetro = new AdvUILabel();
      this.advUILblOperation = new AdvUILabel();
      this.advUILblUser = new AdvUILabel();
      this.SuspendLayout();
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.advUILblRowIndex, 0, 0);
      this.uiGridPanel1.Children.Add(this.advUILblDateTime, 1, 0);
      this.uiGridPanel1.Children.Add(this.advUILblScale, 2, 0);
      this.uiGridPanel1.Children.Add(this.advUILblInstance, 3, 0);
      this.uiGridPanel1.Children.Add(this.advUILblMetro, 0, 1);
      this.uiGridPanel1.Children.Add(this.advUILblOperation, 1, 1);
      this.uiGridPanel1.Children.Add(this.advUILblUser, 3, 1);
      this.uiGridPanel1.Columns.Add(new GridLinePosition(90, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(220, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(120, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 596, 66);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      // 
      // advUILblRowIndex
      // 
      this.advUILblRowIndex.BorderThickness = 2;
      this.advUILblRowIndex.DataBindings.Add(new ElementBinding("Text", "RowNr", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblRowIndex.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 90, 33);
      this.advUILblRowIndex.Name = "advUILblRowIndex";
      this.advUILblRowIndex.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblDateTime
      // 
      this.advUILblDateTime.DataBindings.Add(new ElementBinding("Text", "DateTime", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblDateTime.Font = new Font("Roboto Medium", 12F, FontStyle.Regular);
      this.advUILblDateTime.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 220, 33);
      this.advUILblDateTime.Name = "advUILblDateTime";
      this.advUILblDateTime.TabIndex = 1;
      // 
      // advUILblScale
      // 
      this.advUILblScale.DataBindings.Add(new ElementBinding("Text", "Component", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblScale.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 166, 33);
      this.advUILblScale.Name = "advUILblScale";
      this.advUILblScale.TabIndex = 2;
      this.advUILblScale.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblInstance
      // 
      this.advUILblInstance.DataBindings.Add(new ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblInstance.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblInstance.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 33);
      this.advUILblInstance.Name = "advUILblInstance";
      this.advUILblInstance.TabIndex = 3;
      this.advUILblInstance.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
      // 
      // advUILblMetro
      // 
      this.advUILblMetro.DataBindings.Add(new ElementBinding("Text", "Metro", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblMetro.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 90, 33);
      this.advUILblMetro.Name = "advUILblMetro";
      this.advUILblMetro.TabIndex = 4;
      this.advUILblMetro.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblOperation
      // 
      this.advUILblOperation.DataBindings.Add(new ElementBinding("Text", "Operation", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblOperation.Font = new Font("Roboto Medium", 12F, FontStyle.Regular);
      this.advUILblOperation.Layout = new ElementLayout(HAlignment.Left, VAlignment.Stretch, 0, 0, 0, 0, 168, 33);
      this.advUILblOperation.Name = "advUILblOperation";
      this.advUILblOperation.TabIndex = 5;
      // 
      // advUILblUser
      // 
      this.advUILblUser.DataBindings.Add(new ElementBinding("Text", "User", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblUser.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblUser.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 33);
      this.advUILblUser.Name = "advUILblUser";
      this.advUILblUser.TabIndex = 6;
      this.advUILblUser.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
      // 
      // SelectedLogRowTemplate
      // 
      this.AllowedScrollDirection = ScrollDirection.None;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BorderColor = Color.FromArgb(199, 199, 199);
      this.BorderThickness = 1;
      this.Children.Add(this.uiGridPanel1);
      this.Padding = new Thickness(1);
      this.RoundedCornerRadius = 3;
      this.Size = new Size(600, 70);
      this.ResumeLayout();
    }
  }



  /// <summary>
  /// Its layout code matches SelectedLogRowTemplate line for line.
  /// </summary>
  public class LogRowTemplate : UIUserPanel
  {
    private System.ComponentModel.IContainer components;
    private UIGridPanel uiGridPanel1;
    private AdvUILabel advUILblRowIndex;
    private AdvUILabel advUILblDateTime;
    private AdvUILabel advUILblScale;
    private AdvUILabel advUILblInstance;
    private AdvUILabel advUILblMetro;
    private AdvUILabel advUILblOperation;
    private AdvUILabel advUILblUser;

    public LogRowTemplate()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.uiGridPanel1 = new UIGridPanel();
      this.advUILblRowIndex = new AdvUILabel();
      this.advUILblDateTime = new AdvUILabel();
      this.advUILblScale = new AdvUILabel();
      this.advUILblInstance = new AdvUILabel();
      this.advUILblMetro = new AdvUILabel();
      this.advUILblOperation = new AdvUILabel();
      this.advUILblUser = new AdvUILabel();
      this.SuspendLayout();
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.advUILblRowIndex, 0, 0);
      this.uiGridPanel1.Children.Add(this.advUILblDateTime, 1, 0);
      this.uiGridPanel1.Children.Add(this.advUILblScale, 2, 0);
      this.uiGridPanel1.Children.Add(this.advUILblInstance, 3, 0);
      this.uiGridPanel1.Children.Add(this.advUILblMetro, 0, 1);
      this.uiGridPanel1.Children.Add(this.advUILblOperation, 1, 1);
      this.uiGridPanel1.Children.Add(this.advUILblUser, 3, 1);
      this.uiGridPanel1.Columns.Add(new GridLinePosition(90, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(220, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      this.uiGridPanel1.Columns.Add(new GridLinePosition(120, GridLineValueType.Pixel, true));
      this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 596, 66);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
      // 
      // advUILblRowIndex
      // 
      this.advUILblRowIndex.BorderThickness = 2;
      this.advUILblRowIndex.DataBindings.Add(new ElementBinding("Text", "RowNr", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblRowIndex.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 90, 33);
      this.advUILblRowIndex.Name = "advUILblRowIndex";
      this.advUILblRowIndex.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblDateTime
      // 
      this.advUILblDateTime.DataBindings.Add(new ElementBinding("Text", "DateTime", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblDateTime.Font = new Font("Roboto Medium", 12F, FontStyle.Regular);
      this.advUILblDateTime.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 220, 33);
      this.advUILblDateTime.Name = "advUILblDateTime";
      this.advUILblDateTime.TabIndex = 1;
      // 
      // advUILblScale
      // 
      this.advUILblScale.DataBindings.Add(new ElementBinding("Text", "Component", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblScale.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 166, 33);
      this.advUILblScale.Name = "advUILblScale";
      this.advUILblScale.TabIndex = 2;
      this.advUILblScale.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblInstance
      // 
      this.advUILblInstance.DataBindings.Add(new ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblInstance.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblInstance.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 33);
      this.advUILblInstance.Name = "advUILblInstance";
      this.advUILblInstance.TabIndex = 3;
      this.advUILblInstance.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
      // 
      // advUILblMetro
      // 
      this.advUILblMetro.DataBindings.Add(new ElementBinding("Text", "Metro", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblMetro.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 90, 33);
      this.advUILblMetro.Name = "advUILblMetro";
      this.advUILblMetro.TabIndex = 4;
      this.advUILblMetro.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
      // 
      // advUILblOperation
      // 
      this.advUILblOperation.DataBindings.Add(new ElementBinding("Text", "Operation", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblOperation.Font = new Font("Roboto Medium", 12F, FontStyle.Regular);
      this.advUILblOperation.Layout = new ElementLayout(HAlignment.Left, VAlignment.Stretch, 0, 0, 0, 0, 168, 33);
      this.advUILblOperation.Name = "advUILblOperation";
      this.advUILblOperation.TabIndex = 5;
      // 
      // advUILblUser
      // 
      this.advUILblUser.DataBindings.Add(new ElementBinding("Text", "User", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.advUILblUser.Font = new Font("Roboto Medium", 11F, FontStyle.Regular);
      this.advUILblUser.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 33);
      this.advUILblUser.Name = "advUILblUser";
      this.advUILblUser.TabIndex = 6;
      this.advUILblUser.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
      // 
      // LogRowTemplate
      // 
      this.AllowedScrollDirection = ScrollDirection.None;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BorderColor = Color.FromArgb(199, 199, 199);
      this.BorderThickness = 1;
      this.Children.Add(this.uiGridPanel1);
      this.Padding = new Thickness(1);
      this.RoundedCornerRadius = 3;
      this.Size = new Size(600, 70);
      this.ResumeLayout();
    }
  }


}
