/*
 * A two-page menu of buttons, each of which opens a data list, an editor or a command elsewhere in
 * the program. The constructor builds the layout and then, on Windows CE only, replaces the
 * designer texts and images with ones supplied by the catalogue managers and localization
 * resources. The constructor does not call CheckItem, so callers must call it to enable or disable
 * buttons from the current configuration. The next and previous arrows slide a page panel between
 * a page of eight buttons and a page of six.
 */
namespace DoubleWeighing.UI
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Renvaren;
  using Renvaren.UIElements;
  using AdvUIControls;

  internal class DataPanel : UIUserPanel
  {
    private System.ComponentModel.IContainer components;
    private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
    private AdvUIControls.AdvUICaption uiCaptionData;
    private AccessLvl.AdvUIButton uiButtonProduct;
    private AccessLvl.AdvUIButton uiButtonCustomer;
    private AccessLvl.AdvUIButton uiButtonPlate;
    private AccessLvl.AdvUIButton uiButtonWeighing;
    private AccessLvl.AdvUIButton uiButtonADR;
    private AccessLvl.AdvUIButton uiButtonQUALETRO;
    private AccessLvl.AdvUIButton uiButtonPDR;
    private AccessLvl.AdvUIButton uiButtonNextPage;
    private Renvaren.UIElements.UIPanel uiPanel2;
    private AccessLvl.AdvUIButton uiButtonPreviousPage;
    private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
    /// <summary>
    /// Holds uiPanel1 and uiPanel2 as its pages. Scrolling is switched off in InitializeComponent,
    /// so only the arrow buttons change the page.
    /// </summary>
    private Renvaren.UIElements.UIPagePanel uiPagePanel;
    private Renvaren.UIElements.UIPanel uiPanel1;
    private AccessLvl.AdvUIButton uiButtonCoeff;
    private AccessLvl.AdvUIButton uiButtonAxles;
    private AccessLvl.AdvUIButton uiButtonCardsEncoding;
    private AccessLvl.AdvUIButton uiButtonSetpoint;
    private AccessLvl.AdvUIButton uiButtonRange;
    private AccessLvl.AdvUIButton uiButtonProgressiveNumber;
    private AccessLvl.AdvUIButton uiButtonTareComp;

    public DataPanel()
    {
      // InitializeComponent must run first because initResource writes to the buttons it creates;
      // reversing the order would dereference null fields.
      InitializeComponent();
      initResource();
    }

    /// <summary>
    /// Only eight buttons are touched here. Weighing, Cards encoding, Setpoint, Range, Progressive
    /// number, Tare and the arrows keep whatever Enabled state they already had.
    /// </summary>
    public void CheckItem()
    {
      // Enabled is nullable, and GetValueOrDefault turns a missing setting into false, so an unset
      // option disables its button.
      uiButtonPlate.Enabled = Catalogue.Configuration.Manager.Instance.PlateCfg.Enabled.GetValueOrDefault();
      uiButtonProduct.Enabled = Catalogue.Configuration.Manager.Instance.ProductCfg.Enabled.GetValueOrDefault();
      uiButtonCustomer.Enabled = Catalogue.Configuration.Manager.Instance.CustomerCfg.Enabled.GetValueOrDefault();
      uiButtonCoeff.Enabled = Catalogue.Configuration.Manager.Instance.CoefficientCfg.Enabled.GetValueOrDefault();
      uiButtonQUALETRO.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg.Enabled.GetValueOrDefault();
      uiButtonPDR.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg.Enabled.GetValueOrDefault();
      uiButtonADR.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg.Enabled.GetValueOrDefault();
      // The axles button depends on the axle manager's own check rather than on a configuration
      // entry.
      uiButtonAxles.Enabled= AxleWeighing.AxleManager.Instance.Enabled();
    }

    private void initResource()
    {
      // On any other platform the method returns here, and buttons keep the English designer texts
      // such as "Product" and the images loaded from the resource file.
      if (Environment.OSVersion.Platform != PlatformID.WinCE)
        return;

      // Only the seven catalogue buttons take an image from their manager. The rest receive only
      // new text and keep their resource images.
      uiButtonCustomer.Text = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader;
      uiButtonCustomer.SmartImage = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.EnabledImage;
      uiButtonPlate.Text = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;
      uiButtonPlate.SmartImage = Catalogue.Plate.PlateDbManager.PlateDbMgr.EnabledImage;
      uiButtonProduct.Text = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;
      uiButtonProduct.SmartImage = Catalogue.Product.ProductDbManager.ProductDbMgr.EnabledImage;
      uiButtonCoeff.Text = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader;
      uiButtonCoeff.SmartImage = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.EnabledImage;
      uiButtonADR.Text = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.TextHeader;
      uiButtonADR.SmartImage = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.EnabledImage;
      uiButtonPDR.Text = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.TextHeader;
      uiButtonPDR.SmartImage = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.EnabledImage;
      uiButtonQUALETRO.Text = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.TextHeader;
      uiButtonQUALETRO.SmartImage = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.EnabledImage;
      uiButtonWeighing.Text = Localization.Resource.txt_Weighing;
      uiButtonProgressiveNumber.Text = Localization.Resource.txt_ProgressiveNumber;
      uiButtonCardsEncoding.Text = DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.TextHeader;
      uiButtonAxles.Text = AxleWeighing.AxlesArchive.AxlesDbManager.Manager.TextHeader;
      uiButtonSetpoint.Text = Localization.Resource.txt_Setpoint;
      uiButtonRange.Text = Localization.Resource.txt_Range;
      uiButtonTareComp.Text=TareComponent.Resources.TxtTara ;
      uiCaptionData.Text = Localization.Resource.txt_Data;
    }

    private void uiButtonProduct_Click(object sender, UIMouseEventArgs e)
    {
      Catalogue.Product.ProductList.Show(false);
    }

    private void uiButtonCustomer_Click(object sender, UIMouseEventArgs e)
    {
      Catalogue.Customer.CustomerList.Show(false);
    }

    private void uiButtonPlate_Click(object sender, UIMouseEventArgs e)
    {
      Catalogue.Plate.PlateList.Show(false);
    }

    private void uiButtonWeighing_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.Weighing.WeighingList.Show();
    }

    private void uiButtonADR_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.ADR.ADRList.Show(false);
    }

    private void uiButtonQUALETRO_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.QUALETRO.QUALETROList.Show(false);
    }

    private void uiButtonPDR_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.PDR.PDRList.Show(false);
    }

    private void uiButtonPW_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.PW.PresetWeightEditor.Show();
    }

    private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
    {
      // The same value is passed to ShowPreviousPage, so moving in either direction behaves alike.
      uiPagePanel.ShowNextPage(200);
    }

    private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e)
    {
      uiPagePanel.ShowPreviousPage(200);
    }

    private void uiButtonCoeff_Click(object sender, UIMouseEventArgs e)
    {
      Catalogue.Coefficient.CoefficientList.Show(false);
    }

    private void uiButtonProgressiveNumber_Click(object sender, UIMouseEventArgs e)
    {
       // Unlike the other handlers, this one runs a command with a null parameter instead of
       // opening a list.
       DoubleWeighing.Command.Manager .Instance.ProgressiveNumber.Execute(null);
    }

    private void uiButtonCardsEncoding_Click(object sender, UIMouseEventArgs e)
    {
      DoubleWeighingCatalogue.CardEncoding.CardEncodingList.Show(false);
    }

    private void uiButtonRange_Click(object sender, UIMouseEventArgs e)
    {
      ManagedFramework.Device.Range.RangeList.Show();
    }

    private void uiButtonSetpoint_Click(object sender, UIMouseEventArgs e)
    {
      ManagedFramework.Device.Setpoint.SetpointList.Show();
    }

    private void uiButtonAxles_Click(object sender, UIMouseEventArgs e)
    {
      AxleWeighing.AxlesArchive.AxlesList.Show();
    }

    private void uiButtonTare_Click(object sender, UIMouseEventArgs e)
    {
      // The tare button is wired to this handler in InitializeComponent even though the field is
      // named uiButtonTareComp.
      TareComponent.UI.TareList.Show(false);
    }

    protected override void Dispose(bool disposing)
    {
      // The container is released only on an explicit dispose. The base class then handles the
      // child elements.
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The caption takes the top 40 units, and the page panel starts 45 down with 5-unit margins.
    /// On page one the grid has a right margin of 60 (570 + 60 = 630) that leaves room for the next
    /// arrow. On page two the grid is offset 60 from the left to make room for the previous arrow.
    /// Both grids use four rows.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPanel));
      this.uiCaptionData = new AdvUIControls.AdvUICaption();
      this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
      this.uiPanel1 = new Renvaren.UIElements.UIPanel();
      this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
      this.uiButtonProduct = new AccessLvl.AdvUIButton();
      this.uiButtonCustomer = new AccessLvl.AdvUIButton();
      this.uiButtonPlate = new AccessLvl.AdvUIButton();
      this.uiButtonWeighing = new AccessLvl.AdvUIButton();
      this.uiButtonADR = new AccessLvl.AdvUIButton();
      this.uiButtonQUALETRO = new AccessLvl.AdvUIButton();
      this.uiButtonPDR = new AccessLvl.AdvUIButton();
      this.uiButtonCoeff = new AccessLvl.AdvUIButton();
      this.uiButtonNextPage = new AccessLvl.AdvUIButton();
      this.uiPanel2 = new Renvaren.UIElements.UIPanel();
      this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
      this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
      this.uiButtonAxles = new AccessLvl.AdvUIButton();
      this.uiButtonCardsEncoding = new AccessLvl.AdvUIButton();
      this.uiButtonSetpoint = new AccessLvl.AdvUIButton();
      this.uiButtonRange = new AccessLvl.AdvUIButton();
      this.uiButtonProgressiveNumber = new AccessLvl.AdvUIButton();
      this.uiButtonTareComp = new AccessLvl.AdvUIButton();
      this.SuspendLayout();
      // 
      // uiCaptionData
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiCaptionData)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
      ((Renvaren.UIElements.UIRectangle)(this.uiCaptionData)).Name = "uiCaptionData";
      ((Renvaren.UIElements.UIElement)(this.uiCaptionData)).TabIndex = 8;
      ((Renvaren.UIElements.UIControl)(this.uiCaptionData)).Text = "DATA";
      // 
      // uiPagePanel
      // 
      ((Renvaren.UIElements.UIPanel)(this.uiPagePanel)).Children.Add(this.uiPanel1);
      ((Renvaren.UIElements.UIPanel)(this.uiPagePanel)).Children.Add(this.uiPanel2);
      ((Renvaren.UIElements.UIScrollView)(this.uiPagePanel)).EnableScroll = false;
      ((Renvaren.UIElements.UIRectangle)(this.uiPagePanel)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiPagePanel)).Name = "uiPagePanel";
      ((Renvaren.UIElements.UIRectangle)(this.uiPagePanel)).Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
      ((Renvaren.UIElements.UIScrollView)(this.uiPagePanel)).ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
      ((Renvaren.UIElements.UIElement)(this.uiPagePanel)).TabIndex = 9;
      // 
      // uiPanel1
      // 
      this.uiPanel1.Children.Add(this.uiUniformGrid);
      this.uiPanel1.Children.Add(this.uiButtonNextPage);
      ((Renvaren.UIElements.UIRectangle)(this.uiPanel1)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiPanel1)).Name = "uiPanel1";
      // 
      // uiUniformGrid
      // 
      this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonProduct);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonCustomer);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonPlate);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonWeighing);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonADR);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonQUALETRO);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonPDR);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonCoeff);
      ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 60, 0, 570, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid)).Name = "uiUniformGrid";
      this.uiUniformGrid.Rows = 4;
      // 
      // uiButtonProduct
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonProduct)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonProduct)).Name = "uiButtonProduct";
      ((Renvaren.UIElements.UIElement)(this.uiButtonProduct)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonProduct)).Text = "Product";
      ((Renvaren.UIElements.UIControl)(this.uiButtonProduct)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonProduct)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonProduct_Click);
      // 
      // uiButtonCustomer
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCustomer)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCustomer)).Name = "uiButtonCustomer";
      ((Renvaren.UIElements.UIElement)(this.uiButtonCustomer)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonCustomer)).Text = "Customer";
      ((Renvaren.UIElements.UIControl)(this.uiButtonCustomer)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonCustomer)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCustomer_Click);
      // 
      // uiButtonPlate
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPlate)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPlate)).Name = "uiButtonPlate";
      ((Renvaren.UIElements.UIElement)(this.uiButtonPlate)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonPlate)).Text = "Plate";
      ((Renvaren.UIElements.UIControl)(this.uiButtonPlate)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonPlate)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPlate_Click);
      // 
      // uiButtonWeighing
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonWeighing)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonWeighing)).Name = "uiButtonWeighing";
      ((AdvUIControls.AdvUIButton)(this.uiButtonWeighing)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonWeighing.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonWeighing)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonWeighing)).Text = "Weighing";
      ((Renvaren.UIElements.UIControl)(this.uiButtonWeighing)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonWeighing)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonWeighing_Click);
      // 
      // uiButtonADR
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonADR)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonADR)).Name = "uiButtonADR";
      ((Renvaren.UIElements.UIElement)(this.uiButtonADR)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonADR)).Text = "Automatic code data recall";
      ((Renvaren.UIElements.UIControl)(this.uiButtonADR)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonADR)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonADR_Click);
      // 
      // uiButtonQUALETRO
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonQUALETRO)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonQUALETRO)).Name = "uiButtonQUALETRO";
      ((Renvaren.UIElements.UIElement)(this.uiButtonQUALETRO)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonQUALETRO)).Text = "Registry data recall";
      ((Renvaren.UIElements.UIControl)(this.uiButtonQUALETRO)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonQUALETRO)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonQUALETRO_Click);
      // 
      // uiButtonPDR
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPDR)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPDR)).Name = "uiButtonPDR";
      ((Renvaren.UIElements.UIElement)(this.uiButtonPDR)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonPDR)).Text = "Preset weight data recall";
      ((Renvaren.UIElements.UIControl)(this.uiButtonPDR)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonPDR)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPDR_Click);
      // 
      // uiButtonCoeff
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCoeff)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCoeff)).Name = "uiButtonCoeff";
      ((Renvaren.UIElements.UIElement)(this.uiButtonCoeff)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonCoeff)).Text = "Coefficient";
      ((Renvaren.UIElements.UIControl)(this.uiButtonCoeff)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonCoeff)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCoeff_Click);
      // 
      // uiButtonNextPage
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonNextPage)).BackColor = System.Drawing.Color.Transparent;
      ((AdvUIControls.AdvUIButton)(this.uiButtonNextPage)).Flat = true;
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonNextPage)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 558, 0, 0, 0, 60, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonNextPage)).Name = "uiButtonNextPage";
      ((AdvUIControls.AdvUIButton)(this.uiButtonNextPage)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonNextPage)).TabIndex = 1;
      ((Renvaren.UIElements.UIElement)(this.uiButtonNextPage)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
      // 
      // uiPanel2
      // 
      this.uiPanel2.Children.Add(this.uiButtonPreviousPage);
      this.uiPanel2.Children.Add(this.uiUniformGrid1);
      ((Renvaren.UIElements.UIRectangle)(this.uiPanel2)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiPanel2)).Name = "uiPanel2";
      ((Renvaren.UIElements.UIElement)(this.uiPanel2)).TabIndex = 1;
      // 
      // uiButtonPreviousPage
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPreviousPage)).BackColor = System.Drawing.Color.Transparent;
      ((AdvUIControls.AdvUIButton)(this.uiButtonPreviousPage)).Flat = true;
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPreviousPage)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonPreviousPage)).Name = "uiButtonPreviousPage";
      ((AdvUIControls.AdvUIButton)(this.uiButtonPreviousPage)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonPreviousPage)).TabIndex = 2;
      ((Renvaren.UIElements.UIElement)(this.uiButtonPreviousPage)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
      // 
      // uiUniformGrid1
      // 
      this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonAxles);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonCardsEncoding);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonSetpoint);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonRange);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonProgressiveNumber);
      ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.uiButtonTareComp);
      ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid1)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 60, 0, 0, 0, 570, 330);
      ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid1)).Name = "uiUniformGrid1";
      this.uiUniformGrid1.Rows = 4;
      ((Renvaren.UIElements.UIElement)(this.uiUniformGrid1)).TabIndex = 3;
      // 
      // uiButtonAxles
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonAxles)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonAxles)).Name = "uiButtonAxles";
      ((AdvUIControls.AdvUIButton)(this.uiButtonAxles)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAxles.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonAxles)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonAxles)).Text = "Axles";
      ((Renvaren.UIElements.UIControl)(this.uiButtonAxles)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonAxles)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAxles_Click);
      // 
      // uiButtonCardsEncoding
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCardsEncoding)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonCardsEncoding)).Name = "uiButtonCardsEncoding";
      ((AdvUIControls.AdvUIButton)(this.uiButtonCardsEncoding)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCardsEncoding.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonCardsEncoding)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonCardsEncoding)).Text = "Cards encoding";
      ((Renvaren.UIElements.UIControl)(this.uiButtonCardsEncoding)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonCardsEncoding)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCardsEncoding_Click);
      // 
      // uiButtonSetpoint
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonSetpoint)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonSetpoint)).Name = "uiButtonSetpoint";
      ((AdvUIControls.AdvUIButton)(this.uiButtonSetpoint)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSetpoint.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonSetpoint)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonSetpoint)).Text = "Setpoint";
      ((Renvaren.UIElements.UIControl)(this.uiButtonSetpoint)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonSetpoint)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSetpoint_Click);
      // 
      // uiButtonRange
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonRange)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonRange)).Name = "uiButtonRange";
      ((AdvUIControls.AdvUIButton)(this.uiButtonRange)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonRange.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonRange)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonRange)).Text = "Range";
      ((Renvaren.UIElements.UIControl)(this.uiButtonRange)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonRange)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonRange_Click);
      // 
      // uiButtonProgressiveNumber
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonProgressiveNumber)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonProgressiveNumber)).Name = "uiButtonProgressiveNumber";
      ((AdvUIControls.AdvUIButton)(this.uiButtonProgressiveNumber)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonProgressiveNumber.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonProgressiveNumber)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonProgressiveNumber)).Text = "Progressive number";
      ((Renvaren.UIElements.UIControl)(this.uiButtonProgressiveNumber)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonProgressiveNumber)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonProgressiveNumber_Click);
      // 
      // uiButtonTareComp
      // 
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonTareComp)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
      ((Renvaren.UIElements.UIRectangle)(this.uiButtonTareComp)).Name = "uiButtonTareComp";
      ((AdvUIControls.AdvUIButton)(this.uiButtonTareComp)).SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTareComp.SmartImage")));
      ((Renvaren.UIElements.UIElement)(this.uiButtonTareComp)).TabIndex = 1;
      ((Renvaren.UIElements.UIControl)(this.uiButtonTareComp)).Text = "Tare";
      ((Renvaren.UIElements.UIControl)(this.uiButtonTareComp)).TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
      ((Renvaren.UIElements.UIElement)(this.uiButtonTareComp)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTare_Click);
      // 
      // DataPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Children.Add(this.uiCaptionData);
      this.Children.Add(this.uiPagePanel);
      this.EnableScroll = false;
      this.Size = new System.Drawing.Size(640, 380);
      this.ResumeLayout();

    }
  }
}
