namespace Catalogue.CodeDescImg
{
  partial class CodeDescImgListTemplate
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
      this.uiLabelDescription = new AdvUIControls.AdvUILabel();
      this.uiLabelCode = new AdvUIControls.AdvUILabel();
      this.SuspendLayout();
      this.uiGridPanelBack.Children.Add(this.uiLabelDescription, 0, 1);
      this.uiGridPanelBack.Children.Add(this.uiLabelCode, 0, 0);
      this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 516, 49);
      this.uiGridPanelBack.Name = "uiGridPanelBack";
      this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanelBack.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
      this.uiGridPanelBack.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
      // 
      // uiLabelDescription
      // 
      this.uiLabelDescription.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
      this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 516, 24);
      this.uiLabelDescription.Name = "uiLabelDescription";
      this.uiLabelDescription.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.None;
      this.uiLabelDescription.TabIndex = 1;
      // 
      // uiLabelCode
      // 
      this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 516, 24);
      this.uiLabelCode.Name = "uiLabelCode";
      this.uiLabelCode.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.None;
      this.uiLabelCode.TabIndex = 2;
      // 
      // CodeDescImgListTemplate
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Children.Add(this.uiGridPanelBack);
      this.EnableScroll = false;
      this.Padding = new Renvaren.UIElements.Thickness(3);
      this.RoundedCornerRadius = 3;
      this.Size = new System.Drawing.Size(522, 55);
      this.ResumeLayout();
    }

    #endregion Component Designer generated code

    private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
    private AdvUIControls.AdvUILabel uiLabelDescription;
    private AdvUIControls.AdvUILabel uiLabelCode;
  }
}
