namespace Start.GUI.Panel
{
  partial class UIYesNoPanel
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
      this.pLblTitle = new Renvaren.UIElements.UILabel();
      this.pLblText = new Renvaren.UIElements.UILabel();
      this.uiRadioYES = new Renvaren.UIElements.UIRadioButton();
      this.uiRadioNO = new Renvaren.UIElements.UIRadioButton();
      this.pLblDetailText = new Renvaren.UIElements.UILabel();
      this.SuspendLayout();
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
      this.uiGridPanel1.Children.Add(this.pLblText, 0, 3);
      this.uiGridPanel1.Children.Add(this.uiRadioYES, 0, 5);
      this.uiGridPanel1.Children.Add(this.uiRadioNO, 0, 7);
      this.uiGridPanel1.Children.Add(this.pLblDetailText, 0, 9);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
      // 
      // uiGridPanel4
      // 
      this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
      this.uiGridPanel4.Name = "uiGridPanel4";
      this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
      this.uiGridPanel4.TabIndex = 2;
      // 
      // pLblTitle
      // 
      this.pLblTitle.AutoSize = false;
      this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
      this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
      this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
      this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
      this.pLblTitle.Name = "pLblTitle";
      this.pLblTitle.RoundedCornerRadius = 5;
      this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
      this.pLblTitle.Text = "pLblTitle";
      this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
      this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
      // 
      // pLblText
      // 
      this.pLblText.AutoSize = false;
      this.pLblText.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
      this.pLblText.ForeColor = System.Drawing.Color.White;
      this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 10, 0, 0, 0, 630, 30);
      this.pLblText.Name = "pLblText";
      this.pLblText.TabIndex = 5;
      this.pLblText.Text = "pLblText";
      this.pLblText.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
      // 
      // uiRadioYES
      // 
      this.uiRadioYES.AutoSize = false;
      this.uiRadioYES.FocusedBackground.BorderThickness = 0;
      this.uiRadioYES.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
      this.uiRadioYES.ForeColor = System.Drawing.Color.White;
      this.uiRadioYES.Group = "RADIO";
      this.uiRadioYES.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 50, 0, 0, 0, 590, 30);
      this.uiRadioYES.Name = "uiRadioYES";
      this.uiRadioYES.TabIndex = 6;
      this.uiRadioYES.Text = "uiRadioYES";
      this.uiRadioYES.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
      // 
      // uiRadioNO
      // 
      this.uiRadioNO.AutoSize = false;
      this.uiRadioNO.FocusedBackground.BorderThickness = 0;
      this.uiRadioNO.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
      this.uiRadioNO.ForeColor = System.Drawing.Color.White;
      this.uiRadioNO.Group = "RADIO";
      this.uiRadioNO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 50, 0, 0, 0, 590, 30);
      this.uiRadioNO.Name = "uiRadioNO";
      this.uiRadioNO.TabIndex = 7;
      this.uiRadioNO.Text = "uiRadioNO";
      this.uiRadioNO.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
      // 
      // pLblDetailText
      // 
      this.pLblDetailText.AutoSize = false;
      this.pLblDetailText.Font = new System.Drawing.Font("Roboto Medium", 16F);
      this.pLblDetailText.ForeColor = System.Drawing.Color.Orange;
      this.pLblDetailText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 168);
      this.pLblDetailText.Name = "pLblDetailText";
      this.pLblDetailText.TabIndex = 5;
      this.pLblDetailText.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
      this.pLblDetailText.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 0, 20);
      // 
      // UIYesNoPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
      this.Children.Add(this.uiGridPanel1);
      this.Size = new System.Drawing.Size(640, 358);
      this.ResumeLayout();

    }

    private Renvaren.UIElements.UIGridPanel uiGridPanel1;
    private Renvaren.UIElements.UIGridPanel uiGridPanel4;
    private Renvaren.UIElements.UILabel pLblTitle;
    private Renvaren.UIElements.UILabel pLblText;
    private Renvaren.UIElements.UIRadioButton uiRadioYES;
    private Renvaren.UIElements.UIRadioButton uiRadioNO;
    private Renvaren.UIElements.UILabel pLblDetailText;
  }
}
