namespace CbScaleConfiguration.Form.Scale.InternalScale
{
  partial class FormCellCoefficientData
  {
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCellCoefficientData));
      this.uiElementPanelControlCellCoefficientData = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
      this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
      this.uiButtonScaleToCells = new DorteTor.AdvUIControls.AdvUIButton();
      this.uiButtonCellsToScale = new DorteTor.AdvUIControls.AdvUIButton();
      this.uiButtonOk = new DorteTor.AdvUIControls.AdvUIButton();
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.uiLabelCellCoefficientDataForm = new DorteTor.AdvUIControls.AdvUICaption();
      this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
      this.uiLabel1 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoardName = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
      this.uiLabelCell1Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell1 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell2Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell2 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell3Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell3 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell4Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell4 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell5Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell5 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell6Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell6 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell7Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell8Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell9Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell10Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell11Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell12Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell13Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell14Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell15Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelCell16Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell7 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell8 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell9 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell10 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell11 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell12 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell13 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell14 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell15 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxCell16 = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
      this.uiLabelScaleBoard1Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard1 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard2Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard2 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard3Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard3 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard4Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard4 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard5Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard5 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard6Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard6 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard7Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard7 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard8Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard8 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard9Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard9 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard10Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoard11Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoard12Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard10 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiTextBoxScaleBoard11 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiTextBoxScaleBoard12 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiLabelScaleBoard13Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoard14Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoard15Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiLabelScaleBoard16Name = new DorteTor.AdvUIControls.AdvUILabel();
      this.uiTextBoxScaleBoard13 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiTextBoxScaleBoard14 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiTextBoxScaleBoard15 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiTextBoxScaleBoard16 = new DorteTor.AdvUIControls.AdvUITextBox();
      this.uiElementPanelControlCellCoefficientData.SuspendElementLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControlCellCoefficientData
      // 
      this.uiElementPanelControlCellCoefficientData.Children.Add(this.uiUniformGrid1);
      this.uiElementPanelControlCellCoefficientData.Children.Add(this.uiGridPanel1);
      resources.ApplyResources(this.uiElementPanelControlCellCoefficientData, "uiElementPanelControlCellCoefficientData");
      this.uiElementPanelControlCellCoefficientData.Name = "uiElementPanelControlCellCoefficientData";
      // 
      // uiUniformGrid1
      // 
      this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
      this.uiUniformGrid1.Children.Add(this.uiButtonScaleToCells);
      this.uiUniformGrid1.Children.Add(this.uiButtonCellsToScale);
      this.uiUniformGrid1.Children.Add(this.uiButtonOk);
      this.uiUniformGrid1.Columns = 3;
      this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
      this.uiUniformGrid1.Name = "uiUniformGrid1";
      this.uiUniformGrid1.Rows = 1;
      this.uiUniformGrid1.TabIndex = 7;
      // 
      // uiButtonScaleToCells
      // 
      resources.ApplyResources(this.uiButtonScaleToCells, "uiButtonScaleToCells");
      this.uiButtonScaleToCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
      this.uiButtonScaleToCells.Name = "uiButtonScaleToCells";
      this.uiButtonScaleToCells.TabIndex = 6;
      this.uiButtonScaleToCells.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleToCells_Click);
      // 
      // uiButtonCellsToScale
      // 
      resources.ApplyResources(this.uiButtonCellsToScale, "uiButtonCellsToScale");
      this.uiButtonCellsToScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
      this.uiButtonCellsToScale.Name = "uiButtonCellsToScale";
      this.uiButtonCellsToScale.TabIndex = 5;
      this.uiButtonCellsToScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCellsToScale_Click);
      // 
      // uiButtonOk
      // 
      this.uiButtonOk.BackColor = System.Drawing.Color.Transparent;
      this.uiButtonOk.Flat = true;
      this.uiButtonOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(113)))));
      this.uiButtonOk.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
      this.uiButtonOk.MaterialBackColor = System.Drawing.Color.Transparent;
      this.uiButtonOk.Name = "uiButtonOk";
      this.uiButtonOk.PressedBackground.BackColor = System.Drawing.Color.Transparent;
      this.uiButtonOk.TabIndex = 4;
      resources.ApplyResources(this.uiButtonOk, "uiButtonOk");
      this.uiButtonOk.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonOk_Click);
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.uiLabelCellCoefficientDataForm, 0, 0);
      this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel1.TabIndex = 8;
      // 
      // uiLabelCellCoefficientDataForm
      // 
      this.uiLabelCellCoefficientDataForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
      this.uiLabelCellCoefficientDataForm.Name = "uiLabelCellCoefficientDataForm";
      resources.ApplyResources(this.uiLabelCellCoefficientDataForm, "uiLabelCellCoefficientDataForm");
      // 
      // uiGridPanel2
      // 
      this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3);
      this.uiGridPanel2.Children.Add(this.uiLabel1, 0, 0);
      this.uiGridPanel2.Children.Add(this.uiLabelScaleBoardName, 1, 0);
      this.uiGridPanel2.Children.Add(this.uiGridPanel3, 0, 1);
      this.uiGridPanel2.Children.Add(this.uiGridPanel4, 1, 1);
      this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
      this.uiGridPanel2.Name = "uiGridPanel2";
      this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel2.TabIndex = 1;
      // 
      // uiLabel1
      // 
      this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 27);
      this.uiLabel1.Name = "uiLabel1";
      this.uiLabel1.TabIndex = 2;
      resources.ApplyResources(this.uiLabel1, "uiLabel1");
      this.uiLabel1.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoardName
      // 
      this.uiLabelScaleBoardName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 27);
      this.uiLabelScaleBoardName.Name = "uiLabelScaleBoardName";
      this.uiLabelScaleBoardName.TabIndex = 3;
      resources.ApplyResources(this.uiLabelScaleBoardName, "uiLabelScaleBoardName");
      this.uiLabelScaleBoardName.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiGridPanel3
      // 
      this.uiGridPanel3.BorderColor = System.Drawing.Color.DarkGray;
      this.uiGridPanel3.BorderThickness = 1;
      this.uiGridPanel3.Children.Add(this.uiLabelCell1Name, 0, 0);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell1, 1, 0);
      this.uiGridPanel3.Children.Add(this.uiLabelCell2Name, 0, 1);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell2, 1, 1);
      this.uiGridPanel3.Children.Add(this.uiLabelCell3Name, 0, 2);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell3, 1, 2);
      this.uiGridPanel3.Children.Add(this.uiLabelCell4Name, 0, 3);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell4, 1, 3);
      this.uiGridPanel3.Children.Add(this.uiLabelCell5Name, 0, 4);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell5, 1, 4);
      this.uiGridPanel3.Children.Add(this.uiLabelCell6Name, 0, 5);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell6, 1, 5);
      this.uiGridPanel3.Children.Add(this.uiLabelCell7Name, 0, 6);
      this.uiGridPanel3.Children.Add(this.uiLabelCell8Name, 0, 7);
      this.uiGridPanel3.Children.Add(this.uiLabelCell9Name, 2, 0);
      this.uiGridPanel3.Children.Add(this.uiLabelCell10Name, 2, 1);
      this.uiGridPanel3.Children.Add(this.uiLabelCell11Name, 2, 2);
      this.uiGridPanel3.Children.Add(this.uiLabelCell12Name, 2, 3);
      this.uiGridPanel3.Children.Add(this.uiLabelCell13Name, 2, 4);
      this.uiGridPanel3.Children.Add(this.uiLabelCell14Name, 2, 5);
      this.uiGridPanel3.Children.Add(this.uiLabelCell15Name, 2, 6);
      this.uiGridPanel3.Children.Add(this.uiLabelCell16Name, 2, 7);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell7, 1, 6);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell8, 1, 7);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell9, 3, 0);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell10, 3, 1);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell11, 3, 2);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell12, 3, 3);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell13, 3, 4);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell14, 3, 5);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell15, 3, 6);
      this.uiGridPanel3.Children.Add(this.uiTextBoxCell16, 3, 7);
      this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 330);
      this.uiGridPanel3.Name = "uiGridPanel3";
      this.uiGridPanel3.Padding = new Renvaren.UIElements.Thickness(3);
      this.uiGridPanel3.RoundedCornerRadius = 3;
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel3.TabIndex = 4;
      // 
      // uiLabelCell1Name
      // 
      this.uiLabelCell1Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell1Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell1Name.Name = "uiLabelCell1Name";
      resources.ApplyResources(this.uiLabelCell1Name, "uiLabelCell1Name");
      this.uiLabelCell1Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell1
      // 
      this.uiTextBoxCell1.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell1, "uiTextBoxCell1");
      this.uiTextBoxCell1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell1.Name = "uiTextBoxCell1";
      this.uiTextBoxCell1.TabIndex = 3;
      this.uiTextBoxCell1.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell2Name
      // 
      this.uiLabelCell2Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell2Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell2Name.Name = "uiLabelCell2Name";
      this.uiLabelCell2Name.TabIndex = 1;
      resources.ApplyResources(this.uiLabelCell2Name, "uiLabelCell2Name");
      this.uiLabelCell2Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell2
      // 
      this.uiTextBoxCell2.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell2, "uiTextBoxCell2");
      this.uiTextBoxCell2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell2.Name = "uiTextBoxCell2";
      this.uiTextBoxCell2.TabIndex = 4;
      this.uiTextBoxCell2.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell3Name
      // 
      this.uiLabelCell3Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell3Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell3Name.Name = "uiLabelCell3Name";
      this.uiLabelCell3Name.TabIndex = 2;
      resources.ApplyResources(this.uiLabelCell3Name, "uiLabelCell3Name");
      this.uiLabelCell3Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell3
      // 
      this.uiTextBoxCell3.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell3, "uiTextBoxCell3");
      this.uiTextBoxCell3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell3.Name = "uiTextBoxCell3";
      this.uiTextBoxCell3.TabIndex = 5;
      this.uiTextBoxCell3.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell4Name
      // 
      this.uiLabelCell4Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell4Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell4Name.Name = "uiLabelCell4Name";
      this.uiLabelCell4Name.TabIndex = 3;
      resources.ApplyResources(this.uiLabelCell4Name, "uiLabelCell4Name");
      this.uiLabelCell4Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell4
      // 
      this.uiTextBoxCell4.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell4, "uiTextBoxCell4");
      this.uiTextBoxCell4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell4.Name = "uiTextBoxCell4";
      this.uiTextBoxCell4.TabIndex = 6;
      this.uiTextBoxCell4.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell5Name
      // 
      this.uiLabelCell5Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell5Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell5Name.Name = "uiLabelCell5Name";
      this.uiLabelCell5Name.TabIndex = 4;
      resources.ApplyResources(this.uiLabelCell5Name, "uiLabelCell5Name");
      this.uiLabelCell5Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell5
      // 
      this.uiTextBoxCell5.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell5, "uiTextBoxCell5");
      this.uiTextBoxCell5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell5.Name = "uiTextBoxCell5";
      this.uiTextBoxCell5.TabIndex = 7;
      this.uiTextBoxCell5.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell6Name
      // 
      this.uiLabelCell6Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell6Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell6Name.Name = "uiLabelCell6Name";
      this.uiLabelCell6Name.TabIndex = 5;
      resources.ApplyResources(this.uiLabelCell6Name, "uiLabelCell6Name");
      this.uiLabelCell6Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell6
      // 
      this.uiTextBoxCell6.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell6, "uiTextBoxCell6");
      this.uiTextBoxCell6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxCell6.Name = "uiTextBoxCell6";
      this.uiTextBoxCell6.TabIndex = 8;
      this.uiTextBoxCell6.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell7Name
      // 
      this.uiLabelCell7Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell7Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell7Name.Name = "uiLabelCell7Name";
      this.uiLabelCell7Name.TabIndex = 6;
      resources.ApplyResources(this.uiLabelCell7Name, "uiLabelCell7Name");
      this.uiLabelCell7Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell8Name
      // 
      this.uiLabelCell8Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell8Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell8Name.Name = "uiLabelCell8Name";
      this.uiLabelCell8Name.TabIndex = 7;
      resources.ApplyResources(this.uiLabelCell8Name, "uiLabelCell8Name");
      this.uiLabelCell8Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell9Name
      // 
      this.uiLabelCell9Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell9Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell9Name.Name = "uiLabelCell9Name";
      this.uiLabelCell9Name.TabIndex = 8;
      resources.ApplyResources(this.uiLabelCell9Name, "uiLabelCell9Name");
      this.uiLabelCell9Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell10Name
      // 
      this.uiLabelCell10Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell10Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell10Name.Name = "uiLabelCell10Name";
      this.uiLabelCell10Name.TabIndex = 9;
      resources.ApplyResources(this.uiLabelCell10Name, "uiLabelCell10Name");
      this.uiLabelCell10Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell11Name
      // 
      this.uiLabelCell11Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell11Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell11Name.Name = "uiLabelCell11Name";
      this.uiLabelCell11Name.TabIndex = 10;
      resources.ApplyResources(this.uiLabelCell11Name, "uiLabelCell11Name");
      this.uiLabelCell11Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell12Name
      // 
      this.uiLabelCell12Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell12Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell12Name.Name = "uiLabelCell12Name";
      this.uiLabelCell12Name.TabIndex = 11;
      resources.ApplyResources(this.uiLabelCell12Name, "uiLabelCell12Name");
      this.uiLabelCell12Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell13Name
      // 
      this.uiLabelCell13Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell13Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell13Name.Name = "uiLabelCell13Name";
      this.uiLabelCell13Name.TabIndex = 11;
      resources.ApplyResources(this.uiLabelCell13Name, "uiLabelCell13Name");
      this.uiLabelCell13Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell14Name
      // 
      this.uiLabelCell14Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell14Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell14Name.Name = "uiLabelCell14Name";
      this.uiLabelCell14Name.TabIndex = 11;
      resources.ApplyResources(this.uiLabelCell14Name, "uiLabelCell14Name");
      this.uiLabelCell14Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell15Name
      // 
      this.uiLabelCell15Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell15Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell15Name.Name = "uiLabelCell15Name";
      this.uiLabelCell15Name.TabIndex = 11;
      resources.ApplyResources(this.uiLabelCell15Name, "uiLabelCell15Name");
      this.uiLabelCell15Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelCell16Name
      // 
      this.uiLabelCell16Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelCell16Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelCell16Name.Name = "uiLabelCell16Name";
      this.uiLabelCell16Name.TabIndex = 11;
      resources.ApplyResources(this.uiLabelCell16Name, "uiLabelCell16Name");
      this.uiLabelCell16Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell7
      // 
      this.uiTextBoxCell7.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell7, "uiTextBoxCell7");
      this.uiTextBoxCell7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell7.Name = "uiTextBoxCell7";
      this.uiTextBoxCell7.TabIndex = 9;
      this.uiTextBoxCell7.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell8
      // 
      this.uiTextBoxCell8.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell8, "uiTextBoxCell8");
      this.uiTextBoxCell8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell8.Name = "uiTextBoxCell8";
      this.uiTextBoxCell8.TabIndex = 10;
      this.uiTextBoxCell8.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell9
      // 
      this.uiTextBoxCell9.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell9, "uiTextBoxCell9");
      this.uiTextBoxCell9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell9.Name = "uiTextBoxCell9";
      this.uiTextBoxCell9.TabIndex = 11;
      this.uiTextBoxCell9.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell10
      // 
      this.uiTextBoxCell10.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell10, "uiTextBoxCell10");
      this.uiTextBoxCell10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell10.Name = "uiTextBoxCell10";
      this.uiTextBoxCell10.TabIndex = 12;
      this.uiTextBoxCell10.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell11
      // 
      this.uiTextBoxCell11.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell11, "uiTextBoxCell11");
      this.uiTextBoxCell11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell11.Name = "uiTextBoxCell11";
      this.uiTextBoxCell11.TabIndex = 13;
      this.uiTextBoxCell11.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell12
      // 
      this.uiTextBoxCell12.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell12, "uiTextBoxCell12");
      this.uiTextBoxCell12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell12.Name = "uiTextBoxCell12";
      this.uiTextBoxCell12.TabIndex = 14;
      this.uiTextBoxCell12.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell13
      // 
      this.uiTextBoxCell13.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell13, "uiTextBoxCell13");
      this.uiTextBoxCell13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell13.Name = "uiTextBoxCell13";
      this.uiTextBoxCell13.TabIndex = 14;
      this.uiTextBoxCell13.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell14
      // 
      this.uiTextBoxCell14.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell14, "uiTextBoxCell14");
      this.uiTextBoxCell14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell14.Name = "uiTextBoxCell14";
      this.uiTextBoxCell14.TabIndex = 14;
      this.uiTextBoxCell14.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell15
      // 
      this.uiTextBoxCell15.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell15, "uiTextBoxCell15");
      this.uiTextBoxCell15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell15.Name = "uiTextBoxCell15";
      this.uiTextBoxCell15.TabIndex = 14;
      this.uiTextBoxCell15.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxCell16
      // 
      this.uiTextBoxCell16.BorderThickness = 1;
      resources.ApplyResources(this.uiTextBoxCell16, "uiTextBoxCell16");
      this.uiTextBoxCell16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxCell16.Name = "uiTextBoxCell16";
      this.uiTextBoxCell16.TabIndex = 14;
      this.uiTextBoxCell16.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiGridPanel4
      // 
      this.uiGridPanel4.BorderColor = System.Drawing.Color.DarkGray;
      this.uiGridPanel4.BorderThickness = 1;
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard1Name, 0, 0);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard1, 1, 0);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard2Name, 0, 1);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard2, 1, 1);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard3Name, 0, 2);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard3, 1, 2);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard4Name, 0, 3);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard4, 1, 3);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard5Name, 0, 4);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard5, 1, 4);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard6Name, 0, 5);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard6, 1, 5);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard7Name, 0, 6);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard7, 1, 6);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard8Name, 0, 7);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard8, 1, 7);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard9Name, 2, 0);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard9, 3, 0);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard10Name, 2, 1);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard11Name, 2, 2);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard12Name, 2, 3);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard10, 3, 1);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard11, 3, 2);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard12, 3, 3);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard13Name, 2, 4);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard14Name, 2, 5);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard15Name, 2, 6);
      this.uiGridPanel4.Children.Add(this.uiLabelScaleBoard16Name, 2, 7);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard13, 3, 4);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard14, 3, 5);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard15, 3, 6);
      this.uiGridPanel4.Children.Add(this.uiTextBoxScaleBoard16, 3, 7);
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 330);
      this.uiGridPanel4.Name = "uiGridPanel4";
      this.uiGridPanel4.Padding = new Renvaren.UIElements.Thickness(3);
      this.uiGridPanel4.RoundedCornerRadius = 3;
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
      this.uiGridPanel4.TabIndex = 5;
      // 
      // uiLabelScaleBoard1Name
      // 
      this.uiLabelScaleBoard1Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard1Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard1Name.Name = "uiLabelScaleBoard1Name";
      this.uiLabelScaleBoard1Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard1Name, "uiLabelScaleBoard1Name");
      this.uiLabelScaleBoard1Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard1
      // 
      this.uiTextBoxScaleBoard1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard1.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard1.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard1, "uiTextBoxScaleBoard1");
      this.uiTextBoxScaleBoard1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard1.MaxLength = 16;
      this.uiTextBoxScaleBoard1.Name = "uiTextBoxScaleBoard1";
      this.uiTextBoxScaleBoard1.TabIndex = 15;
      this.uiTextBoxScaleBoard1.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard1.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard2Name
      // 
      this.uiLabelScaleBoard2Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard2Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard2Name.Name = "uiLabelScaleBoard2Name";
      this.uiLabelScaleBoard2Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard2Name, "uiLabelScaleBoard2Name");
      this.uiLabelScaleBoard2Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard2
      // 
      this.uiTextBoxScaleBoard2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard2.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard2.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard2, "uiTextBoxScaleBoard2");
      this.uiTextBoxScaleBoard2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard2.MaxLength = 16;
      this.uiTextBoxScaleBoard2.Name = "uiTextBoxScaleBoard2";
      this.uiTextBoxScaleBoard2.TabIndex = 16;
      this.uiTextBoxScaleBoard2.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard2.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard3Name
      // 
      this.uiLabelScaleBoard3Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard3Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard3Name.Name = "uiLabelScaleBoard3Name";
      this.uiLabelScaleBoard3Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard3Name, "uiLabelScaleBoard3Name");
      this.uiLabelScaleBoard3Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard3
      // 
      this.uiTextBoxScaleBoard3.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF3", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard3.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard3.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard3, "uiTextBoxScaleBoard3");
      this.uiTextBoxScaleBoard3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard3.MaxLength = 16;
      this.uiTextBoxScaleBoard3.Name = "uiTextBoxScaleBoard3";
      this.uiTextBoxScaleBoard3.TabIndex = 17;
      this.uiTextBoxScaleBoard3.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard3.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard4Name
      // 
      this.uiLabelScaleBoard4Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard4Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard4Name.Name = "uiLabelScaleBoard4Name";
      this.uiLabelScaleBoard4Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard4Name, "uiLabelScaleBoard4Name");
      this.uiLabelScaleBoard4Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard4
      // 
      this.uiTextBoxScaleBoard4.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF4", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard4.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard4.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard4, "uiTextBoxScaleBoard4");
      this.uiTextBoxScaleBoard4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard4.MaxLength = 16;
      this.uiTextBoxScaleBoard4.Name = "uiTextBoxScaleBoard4";
      this.uiTextBoxScaleBoard4.TabIndex = 18;
      this.uiTextBoxScaleBoard4.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard4.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard5Name
      // 
      this.uiLabelScaleBoard5Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard5Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard5Name.Name = "uiLabelScaleBoard5Name";
      this.uiLabelScaleBoard5Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard5Name, "uiLabelScaleBoard5Name");
      this.uiLabelScaleBoard5Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard5
      // 
      this.uiTextBoxScaleBoard5.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF5", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard5.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard5.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard5, "uiTextBoxScaleBoard5");
      this.uiTextBoxScaleBoard5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard5.MaxLength = 16;
      this.uiTextBoxScaleBoard5.Name = "uiTextBoxScaleBoard5";
      this.uiTextBoxScaleBoard5.TabIndex = 19;
      this.uiTextBoxScaleBoard5.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard5.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard6Name
      // 
      this.uiLabelScaleBoard6Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard6Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard6Name.Name = "uiLabelScaleBoard6Name";
      this.uiLabelScaleBoard6Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard6Name, "uiLabelScaleBoard6Name");
      this.uiLabelScaleBoard6Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard6
      // 
      this.uiTextBoxScaleBoard6.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF6", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard6.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard6.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard6, "uiTextBoxScaleBoard6");
      this.uiTextBoxScaleBoard6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 98, 38);
      this.uiTextBoxScaleBoard6.MaxLength = 16;
      this.uiTextBoxScaleBoard6.Name = "uiTextBoxScaleBoard6";
      this.uiTextBoxScaleBoard6.TabIndex = 20;
      this.uiTextBoxScaleBoard6.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard6.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard7Name
      // 
      this.uiLabelScaleBoard7Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard7Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard7Name.Name = "uiLabelScaleBoard7Name";
      this.uiLabelScaleBoard7Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard7Name, "uiLabelScaleBoard7Name");
      this.uiLabelScaleBoard7Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard7
      // 
      this.uiTextBoxScaleBoard7.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF7", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard7.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard7.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard7, "uiTextBoxScaleBoard7");
      this.uiTextBoxScaleBoard7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard7.MaxLength = 16;
      this.uiTextBoxScaleBoard7.Name = "uiTextBoxScaleBoard7";
      this.uiTextBoxScaleBoard7.TabIndex = 21;
      this.uiTextBoxScaleBoard7.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard7.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard8Name
      // 
      this.uiLabelScaleBoard8Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard8Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard8Name.Name = "uiLabelScaleBoard8Name";
      this.uiLabelScaleBoard8Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard8Name, "uiLabelScaleBoard8Name");
      this.uiLabelScaleBoard8Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard8
      // 
      this.uiTextBoxScaleBoard8.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF8", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard8.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard8.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard8, "uiTextBoxScaleBoard8");
      this.uiTextBoxScaleBoard8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard8.MaxLength = 16;
      this.uiTextBoxScaleBoard8.Name = "uiTextBoxScaleBoard8";
      this.uiTextBoxScaleBoard8.TabIndex = 22;
      this.uiTextBoxScaleBoard8.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard8.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard9Name
      // 
      this.uiLabelScaleBoard9Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard9Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard9Name.Name = "uiLabelScaleBoard9Name";
      this.uiLabelScaleBoard9Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard9Name, "uiLabelScaleBoard9Name");
      this.uiLabelScaleBoard9Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard9
      // 
      this.uiTextBoxScaleBoard9.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF9", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard9.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard9.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard9, "uiTextBoxScaleBoard9");
      this.uiTextBoxScaleBoard9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard9.MaxLength = 16;
      this.uiTextBoxScaleBoard9.Name = "uiTextBoxScaleBoard9";
      this.uiTextBoxScaleBoard9.TabIndex = 23;
      this.uiTextBoxScaleBoard9.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard9.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard10Name
      // 
      this.uiLabelScaleBoard10Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard10Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard10Name.Name = "uiLabelScaleBoard10Name";
      this.uiLabelScaleBoard10Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard10Name, "uiLabelScaleBoard10Name");
      this.uiLabelScaleBoard10Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoard11Name
      // 
      this.uiLabelScaleBoard11Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard11Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard11Name.Name = "uiLabelScaleBoard11Name";
      this.uiLabelScaleBoard11Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard11Name, "uiLabelScaleBoard11Name");
      this.uiLabelScaleBoard11Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoard12Name
      // 
      this.uiLabelScaleBoard12Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard12Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 49, 40);
      this.uiLabelScaleBoard12Name.Name = "uiLabelScaleBoard12Name";
      this.uiLabelScaleBoard12Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard12Name, "uiLabelScaleBoard12Name");
      this.uiLabelScaleBoard12Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard10
      // 
      this.uiTextBoxScaleBoard10.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF10", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard10.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard10.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard10, "uiTextBoxScaleBoard10");
      this.uiTextBoxScaleBoard10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard10.MaxLength = 16;
      this.uiTextBoxScaleBoard10.Name = "uiTextBoxScaleBoard10";
      this.uiTextBoxScaleBoard10.TabIndex = 24;
      this.uiTextBoxScaleBoard10.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard10.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiTextBoxScaleBoard11
      // 
      this.uiTextBoxScaleBoard11.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF11", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard11.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard11.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard11, "uiTextBoxScaleBoard11");
      this.uiTextBoxScaleBoard11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard11.MaxLength = 16;
      this.uiTextBoxScaleBoard11.Name = "uiTextBoxScaleBoard11";
      this.uiTextBoxScaleBoard11.TabIndex = 25;
      this.uiTextBoxScaleBoard11.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard11.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiTextBoxScaleBoard12
      // 
      this.uiTextBoxScaleBoard12.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF12", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard12.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard12.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard12, "uiTextBoxScaleBoard12");
      this.uiTextBoxScaleBoard12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard12.MaxLength = 16;
      this.uiTextBoxScaleBoard12.Name = "uiTextBoxScaleBoard12";
      this.uiTextBoxScaleBoard12.TabIndex = 26;
      this.uiTextBoxScaleBoard12.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard12.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiLabelScaleBoard13Name
      // 
      this.uiLabelScaleBoard13Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard13Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard13Name.Name = "uiLabelScaleBoard13Name";
      this.uiLabelScaleBoard13Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard13Name, "uiLabelScaleBoard13Name");
      this.uiLabelScaleBoard13Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoard14Name
      // 
      this.uiLabelScaleBoard14Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard14Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard14Name.Name = "uiLabelScaleBoard14Name";
      this.uiLabelScaleBoard14Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard14Name, "uiLabelScaleBoard14Name");
      this.uiLabelScaleBoard14Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoard15Name
      // 
      this.uiLabelScaleBoard15Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard15Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard15Name.Name = "uiLabelScaleBoard15Name";
      this.uiLabelScaleBoard15Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard15Name, "uiLabelScaleBoard15Name");
      this.uiLabelScaleBoard15Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiLabelScaleBoard16Name
      // 
      this.uiLabelScaleBoard16Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
      this.uiLabelScaleBoard16Name.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 40);
      this.uiLabelScaleBoard16Name.Name = "uiLabelScaleBoard16Name";
      this.uiLabelScaleBoard16Name.TabIndex = 27;
      resources.ApplyResources(this.uiLabelScaleBoard16Name, "uiLabelScaleBoard16Name");
      this.uiLabelScaleBoard16Name.TextAlignment = Renvaren.Drawing.Alignment.Left;
      // 
      // uiTextBoxScaleBoard13
      // 
      this.uiTextBoxScaleBoard13.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF13", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard13.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard13.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard13, "uiTextBoxScaleBoard13");
      this.uiTextBoxScaleBoard13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard13.MaxLength = 16;
      this.uiTextBoxScaleBoard13.Name = "uiTextBoxScaleBoard13";
      this.uiTextBoxScaleBoard13.TabIndex = 26;
      this.uiTextBoxScaleBoard13.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard13.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiTextBoxScaleBoard14
      // 
      this.uiTextBoxScaleBoard14.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF14", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard14.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard14.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard14, "uiTextBoxScaleBoard14");
      this.uiTextBoxScaleBoard14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard14.MaxLength = 16;
      this.uiTextBoxScaleBoard14.Name = "uiTextBoxScaleBoard14";
      this.uiTextBoxScaleBoard14.TabIndex = 26;
      this.uiTextBoxScaleBoard14.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard14.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiTextBoxScaleBoard15
      // 
      this.uiTextBoxScaleBoard15.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF15", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard15.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard15.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard15, "uiTextBoxScaleBoard15");
      this.uiTextBoxScaleBoard15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard15.MaxLength = 16;
      this.uiTextBoxScaleBoard15.Name = "uiTextBoxScaleBoard15";
      this.uiTextBoxScaleBoard15.TabIndex = 26;
      this.uiTextBoxScaleBoard15.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard15.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // uiTextBoxScaleBoard16
      // 
      this.uiTextBoxScaleBoard16.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_COEF16", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
      this.uiTextBoxScaleBoard16.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
      this.uiTextBoxScaleBoard16.DefaultTextFont = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
      resources.ApplyResources(this.uiTextBoxScaleBoard16, "uiTextBoxScaleBoard16");
      this.uiTextBoxScaleBoard16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 40);
      this.uiTextBoxScaleBoard16.MaxLength = 16;
      this.uiTextBoxScaleBoard16.Name = "uiTextBoxScaleBoard16";
      this.uiTextBoxScaleBoard16.TabIndex = 26;
      this.uiTextBoxScaleBoard16.TextAlignment = Renvaren.Drawing.Alignment.Left;
      this.uiTextBoxScaleBoard16.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Character;
      // 
      // FormCellCoefficientData
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControlCellCoefficientData);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormCellCoefficientData";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.uiElementPanelControlCellCoefficientData.ResumeElementLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    
    private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlCellCoefficientData;
    private DorteTor.AdvUIControls.AdvUIButton uiButtonOk;
    private Renvaren.UIElements.UIGridPanel uiGridPanel1;
    private DorteTor.AdvUIControls.AdvUICaption uiLabelCellCoefficientDataForm;
    private Renvaren.UIElements.UIGridPanel uiGridPanel2;
    private DorteTor.AdvUIControls.AdvUILabel uiLabel1;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoardName;
    private Renvaren.UIElements.UIGridPanel uiGridPanel3;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell1Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell1;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell2Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell2;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell3Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell3;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell4Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell4;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell5Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell5;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell6Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell6;
    private Renvaren.UIElements.UIGridPanel uiGridPanel4;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard1Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard1;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard2Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard2;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard3Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard3;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard4Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard4;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard5Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard5;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard6Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard6;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard7Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard7;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard8Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard8;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard9Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard9;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard10Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard11Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard12Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard10;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard11;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard12;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard13Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard14Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard15Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleBoard16Name;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard13;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard14;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard15;
    private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxScaleBoard16;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell7Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell8Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell9Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell10Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell11Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell12Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell13Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell14Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell15Name;
    private DorteTor.AdvUIControls.AdvUILabel uiLabelCell16Name;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell7;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell8;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell9;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell10;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell11;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell12;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell13;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell14;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell15;
    private DorteTor.AdvUIControls.AdvUILabel uiTextBoxCell16;
    private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
    private DorteTor.AdvUIControls.AdvUIButton uiButtonScaleToCells;
    private DorteTor.AdvUIControls.AdvUIButton uiButtonCellsToScale;
  }
}
