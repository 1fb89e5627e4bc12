namespace DoubleWeighing.UI.Main
{
     partial class SetOccasional
     {
          private System.ComponentModel.IContainer components = null;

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
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetOccasional));
               this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
               this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
               this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
               this.uiButtonSaveExit = new AccessLvl.AdvUIButton();
               this.uiButtonClearAll = new AccessLvl.AdvUIButton();
               this.uiButtonExit = new AccessLvl.AdvUIButton();
               this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
               this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
               this.uiUniformGridAuxData = new Renvaren.UIElements.UIGridPanel();
               this.uiLabelProduct = new AdvUIControls.AdvUILabel();
               this.uiLabelCustomer = new AdvUIControls.AdvUILabel();
               this.uiLabelPlate = new AdvUIControls.AdvUILabel();
               this.uiGridPanelProduct = new Renvaren.UIElements.UIGridPanel();
               this.uiTextBoxProduct = new AdvUIControls.AdvUITextBox();
               this.uiLabelProductDescription = new AdvUIControls.AdvUILabel();
               this.uiGridPanelCustomer = new Renvaren.UIElements.UIGridPanel();
               this.uiTextBoxCustomer = new AdvUIControls.AdvUITextBox();
               this.uiLabelCustomerDescription = new AdvUIControls.AdvUILabel();
               this.uiGridPanelPlate = new Renvaren.UIElements.UIGridPanel();
               this.uiTextBoxPlate = new AdvUIControls.AdvUITextBox();
               this.uiLabelPlateDescription = new AdvUIControls.AdvUILabel();
               this.uiButtonNextPage = new AccessLvl.AdvUIButton();
               this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
               this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
               this.fieldPanel = new Catalogue.Field.FieldPanel();
               this.advUICaption1 = new AdvUIControls.AdvUICaption();
               this.uiElementPanelControl.SuspendElementLayout();
               this.fieldPanel.SuspendLayout();
               this.SuspendLayout();
               // 
               // uiElementPanelControl
               // 
               this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
               this.uiElementPanelControl.Children.Add(this.uiGridPanelBack);
               this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
               this.uiElementPanelControl.Name = "uiElementPanelControl";
               this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
               // 
               // uiGridPanelBack
               // 
               this.uiGridPanelBack.Children.Add(this.uiUniformGridCmd, 0, 2);
               this.uiGridPanelBack.Children.Add(this.uiPagePanel, 0, 1);
               this.uiGridPanelBack.Children.Add(this.advUICaption1, 0, 0);
               this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
               this.uiGridPanelBack.Name = "uiGridPanelBack";
               this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
               this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
               // 
               // uiUniformGridCmd
               // 
               this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
               this.uiUniformGridCmd.Children.Add(this.uiButtonSaveExit);
               this.uiUniformGridCmd.Children.Add(this.uiButtonClearAll);
               this.uiUniformGridCmd.Children.Add(this.uiButtonExit);
               this.uiUniformGridCmd.Columns = 3;
               this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
               this.uiUniformGridCmd.Name = "uiUniformGridCmd";
               this.uiUniformGridCmd.Rows = 1;
               this.uiUniformGridCmd.TabIndex = 4;
               // 
               // uiButtonSaveExit
               // 
               this.uiButtonSaveExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
               this.uiButtonSaveExit.Name = "uiButtonSaveExit";
               this.uiButtonSaveExit.Padding = new Renvaren.UIElements.Thickness(0);
               this.uiButtonSaveExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveExit.SmartImage")));
               this.uiButtonSaveExit.TabIndex = 1;
               this.uiButtonSaveExit.Text = "Save and exit";
               this.uiButtonSaveExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveExit_Click);
               // 
               // uiButtonClearAll
               // 
               this.uiButtonClearAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
               this.uiButtonClearAll.Name = "uiButtonClearAll";
               this.uiButtonClearAll.Padding = new Renvaren.UIElements.Thickness(0);
               this.uiButtonClearAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClearAll.SmartImage")));
               this.uiButtonClearAll.TabIndex = 1;
               this.uiButtonClearAll.Text = "Clear all";
               this.uiButtonClearAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClearAll_Click);
               // 
               // uiButtonExit
               // 
               this.uiButtonExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
               this.uiButtonExit.Name = "uiButtonExit";
               this.uiButtonExit.Padding = new Renvaren.UIElements.Thickness(0);
               this.uiButtonExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExit.SmartImage")));
               this.uiButtonExit.TabIndex = 1;
               this.uiButtonExit.Text = "Cancel";
               this.uiButtonExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExit_Click);
               // 
               // uiPagePanel
               // 
               this.uiPagePanel.Children.Add(this.uiGridPanel1);
               this.uiPagePanel.Children.Add(this.uiGridPanel2);
               this.uiPagePanel.EnableScroll = false;
               this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
               this.uiPagePanel.Name = "uiPagePanel";
               this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
               this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
               this.uiPagePanel.TabIndex = 3;
               // 
               // uiGridPanel1
               // 
               this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
               this.uiGridPanel1.Children.Add(this.uiUniformGridAuxData, 0, 0);
               this.uiGridPanel1.Children.Add(this.uiButtonNextPage, 1, 0);
               this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
               this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
               this.uiGridPanel1.Name = "uiGridPanel1";
               this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               // 
               // uiUniformGridAuxData
               // 
               this.uiUniformGridAuxData.CellPadding = new Renvaren.UIElements.Thickness(3);
               this.uiUniformGridAuxData.Children.Add(this.uiLabelProduct, 0, 0);
               this.uiUniformGridAuxData.Children.Add(this.uiLabelCustomer, 0, 1);
               this.uiUniformGridAuxData.Children.Add(this.uiLabelPlate, 0, 2);
               this.uiUniformGridAuxData.Children.Add(this.uiGridPanelProduct, 1, 0);
               this.uiUniformGridAuxData.Children.Add(this.uiGridPanelCustomer, 1, 1);
               this.uiUniformGridAuxData.Children.Add(this.uiGridPanelPlate, 1, 2);
               this.uiUniformGridAuxData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiUniformGridAuxData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiUniformGridAuxData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 574, 374);
               this.uiUniformGridAuxData.Name = "uiUniformGridAuxData";
               this.uiUniformGridAuxData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiUniformGridAuxData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiUniformGridAuxData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               // 
               // uiLabelProduct
               // 
               this.uiLabelProduct.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
               this.uiLabelProduct.IsHitTestVisible = true;
               this.uiLabelProduct.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 183, 116);
               this.uiLabelProduct.Name = "uiLabelProduct";
               this.uiLabelProduct.TabIndex = 2;
               this.uiLabelProduct.Text = "Product";
               this.uiLabelProduct.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
               this.uiLabelProduct.TextPadding = new Renvaren.UIElements.Thickness(10);
               this.uiLabelProduct.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelProduct_Click);
               // 
               // uiLabelCustomer
               // 
               this.uiLabelCustomer.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
               this.uiLabelCustomer.IsHitTestVisible = true;
               this.uiLabelCustomer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 183, 116);
               this.uiLabelCustomer.Name = "uiLabelCustomer";
               this.uiLabelCustomer.TabIndex = 2;
               this.uiLabelCustomer.Text = "Customer";
               this.uiLabelCustomer.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
               this.uiLabelCustomer.TextPadding = new Renvaren.UIElements.Thickness(10);
               this.uiLabelCustomer.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCustomer_Click);
               // 
               // uiLabelPlate
               // 
               this.uiLabelPlate.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
               this.uiLabelPlate.IsHitTestVisible = true;
               this.uiLabelPlate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 183, 116);
               this.uiLabelPlate.Name = "uiLabelPlate";
               this.uiLabelPlate.TabIndex = 2;
               this.uiLabelPlate.Text = "Plate";
               this.uiLabelPlate.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
               this.uiLabelPlate.TextPadding = new Renvaren.UIElements.Thickness(10);
               this.uiLabelPlate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelPlate_Click);
               // 
               // uiGridPanelProduct
               // 
               this.uiGridPanelProduct.Children.Add(this.uiTextBoxProduct, 0, 0);
               this.uiGridPanelProduct.Children.Add(this.uiLabelProductDescription, 0, 1);
               this.uiGridPanelProduct.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelProduct.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 376, 118);
               this.uiGridPanelProduct.Name = "uiGridPanelProduct";
               this.uiGridPanelProduct.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelProduct.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelProduct.TabIndex = 3;
               // 
               // uiTextBoxProduct
               // 
               this.uiTextBoxProduct.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiTextBoxProduct.DefaultTextFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxProduct.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxProduct.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 2, 2, 2, 2, 372, 55);
               this.uiTextBoxProduct.Name = "uiTextBoxProduct";
               this.uiTextBoxProduct.TabIndex = 3;
               this.uiTextBoxProduct.LostFocus += new System.EventHandler(this.uiTextBoxProduct_LostFocus);
               // 
               // uiLabelProductDescription
               // 
               this.uiLabelProductDescription.BorderThickness = 1;
               this.uiLabelProductDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiLabelProductDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 370, 53);
               this.uiLabelProductDescription.Name = "uiLabelProductDescription";
               this.uiLabelProductDescription.TabIndex = 2;
               this.uiLabelProductDescription.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
               // 
               // uiGridPanelCustomer
               // 
               this.uiGridPanelCustomer.Children.Add(this.uiTextBoxCustomer, 0, 0);
               this.uiGridPanelCustomer.Children.Add(this.uiLabelCustomerDescription, 0, 1);
               this.uiGridPanelCustomer.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelCustomer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 376, 118);
               this.uiGridPanelCustomer.Name = "uiGridPanelCustomer";
               this.uiGridPanelCustomer.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelCustomer.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelCustomer.TabIndex = 4;
               // 
               // uiTextBoxCustomer
               // 
               this.uiTextBoxCustomer.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiTextBoxCustomer.DefaultTextFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxCustomer.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxCustomer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 2, 2, 2, 2, 372, 55);
               this.uiTextBoxCustomer.Name = "uiTextBoxCustomer";
               this.uiTextBoxCustomer.TabIndex = 3;
               this.uiTextBoxCustomer.LostFocus += new System.EventHandler(this.uiTextBoxCustomer_LostFocus);
               // 
               // uiLabelCustomerDescription
               // 
               this.uiLabelCustomerDescription.BorderThickness = 1;
               this.uiLabelCustomerDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiLabelCustomerDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 370, 53);
               this.uiLabelCustomerDescription.Name = "uiLabelCustomerDescription";
               this.uiLabelCustomerDescription.TabIndex = 2;
               this.uiLabelCustomerDescription.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
               // 
               // uiGridPanelPlate
               // 
               this.uiGridPanelPlate.Children.Add(this.uiTextBoxPlate, 0, 0);
               this.uiGridPanelPlate.Children.Add(this.uiLabelPlateDescription, 0, 1);
               this.uiGridPanelPlate.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelPlate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 376, 118);
               this.uiGridPanelPlate.Name = "uiGridPanelPlate";
               this.uiGridPanelPlate.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelPlate.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanelPlate.TabIndex = 5;
               // 
               // uiTextBoxPlate
               // 
               this.uiTextBoxPlate.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiTextBoxPlate.DefaultTextFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxPlate.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
               this.uiTextBoxPlate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 2, 2, 2, 2, 372, 55);
               this.uiTextBoxPlate.Name = "uiTextBoxPlate";
               this.uiTextBoxPlate.TabIndex = 3;
               this.uiTextBoxPlate.LostFocus += new System.EventHandler(this.uiTextBoxPlate_LostFocus);
               // 
               // uiLabelPlateDescription
               // 
               this.uiLabelPlateDescription.BorderThickness = 1;
               this.uiLabelPlateDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               this.uiLabelPlateDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 370, 53);
               this.uiLabelPlateDescription.Name = "uiLabelPlateDescription";
               this.uiLabelPlateDescription.TabIndex = 2;
               this.uiLabelPlateDescription.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
               // 
               // uiButtonNextPage
               // 
               this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
               this.uiButtonNextPage.BorderColor = System.Drawing.Color.FromArgb(121, 134, 203);
               this.uiButtonNextPage.Flat = true;
               this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 54, 374);
               this.uiButtonNextPage.Name = "uiButtonNextPage";
               this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
               this.uiButtonNextPage.TabIndex = 1;
               this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
               // 
               // uiGridPanel2
               // 
               this.uiGridPanel2.Children.Add(this.uiButtonPreviousPage, 0, 0);
               this.uiGridPanel2.Children.Add(this.fieldPanel, 1, 0);
               this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
               this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
               this.uiGridPanel2.Name = "uiGridPanel2";
               this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
               this.uiGridPanel2.TabIndex = 1;
               // 
               // uiButtonPreviousPage
               // 
               this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
               this.uiButtonPreviousPage.BorderColor = System.Drawing.Color.FromArgb(121, 134, 203);
               this.uiButtonPreviousPage.Flat = true;
               this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 380);
               this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
               this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
               this.uiButtonPreviousPage.TabIndex = 2;
               this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
               // 
               // fieldPanel
               // 
               this.fieldPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 580, 380);
               this.fieldPanel.Name = "fieldPanel";
               this.fieldPanel.TabIndex = 3;
               // 
               // advUICaption1
               // 
               this.advUICaption1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
               this.advUICaption1.Name = "advUICaption1";
               this.advUICaption1.TabIndex = 5;
               // 
               // SetOccasional
               // 
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
               this.AutoScroll = true;
               this.ClientSize = new System.Drawing.Size(640, 480);
               this.ControlBox = false;
               this.Controls.Add(this.uiElementPanelControl);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
               this.Name = "SetOccasional";
               this.Text = "DataViewZoomIn";
               this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
               this.uiElementPanelControl.ResumeElementLayout(false);
               this.fieldPanel.ResumeLayout();
               this.ResumeLayout(false);
          }

          private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
          private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
          private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
          private AccessLvl.AdvUIButton uiButtonSaveExit;
          private Renvaren.UIElements.UIPagePanel uiPagePanel;
          private Renvaren.UIElements.UIGridPanel uiGridPanel1;
          private Renvaren.UIElements.UIGridPanel uiUniformGridAuxData;
          private AdvUIControls.AdvUILabel uiLabelProduct;
          private AdvUIControls.AdvUILabel uiLabelCustomer;
          private AdvUIControls.AdvUILabel uiLabelPlate;
          private Renvaren.UIElements.UIGridPanel uiGridPanelProduct;
          private AdvUIControls.AdvUITextBox uiTextBoxProduct;
          private AdvUIControls.AdvUILabel uiLabelProductDescription;
          private Renvaren.UIElements.UIGridPanel uiGridPanelCustomer;
          private AdvUIControls.AdvUITextBox uiTextBoxCustomer;
          private AdvUIControls.AdvUILabel uiLabelCustomerDescription;
          private Renvaren.UIElements.UIGridPanel uiGridPanelPlate;
          private AdvUIControls.AdvUITextBox uiTextBoxPlate;
          private AdvUIControls.AdvUILabel uiLabelPlateDescription;
          private Renvaren.UIElements.UIGridPanel uiGridPanel2;
          private AccessLvl.AdvUIButton uiButtonClearAll;
          private AccessLvl.AdvUIButton uiButtonNextPage;
          private AccessLvl.AdvUIButton uiButtonPreviousPage;
          private Catalogue.Field.FieldPanel fieldPanel;
          private AccessLvl.AdvUIButton uiButtonExit;
          private AdvUIControls.AdvUICaption advUICaption1;
     }
}
