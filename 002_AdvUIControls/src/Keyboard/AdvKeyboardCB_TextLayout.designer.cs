namespace AdvUIControls.Keyboard
{
    partial class AdvKeyboardCB_TextLayout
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
        protected override void InitializeComponent()
        {
			this.uiMainGridPanel = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// uiMainGridPanel
			this.uiMainGridPanel.Children.Add(this.uiGridPanel1, 0, 0);
			this.uiMainGridPanel.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiMainGridPanel.Children.Add(this.uiGridPanel3, 0, 2);
			this.uiMainGridPanel.Children.Add(this.uiGridPanel4, 0, 3);
			this.uiMainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiMainGridPanel.EnableScroll = false;
			this.uiMainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 800, 300);
			this.uiMainGridPanel.Name = "uiMainGridPanel";
			this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiMainGridPanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.uiMainGridPanel.IsHitTestVisible = false;
			// uiGridPanel1
			this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel1.IsHitTestVisible = false;
			// uiGridPanel2
			this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 25, 0, 25, 0, 750, 75);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel2.TabIndex = 1;
			this.uiGridPanel2.IsHitTestVisible = false;
			// uiGridPanel3
			this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
			this.uiGridPanel3.Name = "uiGridPanel3";
			this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel3.TabIndex = 2;
			this.uiGridPanel3.IsHitTestVisible = false;
			// uiGridPanel4
			this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(700D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star));
			this.uiGridPanel4.TabIndex = 3;
			this.uiGridPanel4.IsHitTestVisible = false;
			// uiElementPanelControl1
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.Transparent;
			this.uiElementPanelControl1.Children.Add(this.uiMainGridPanel);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 300);
			// AdvKeyboardCB_TextLayout
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(800, 300);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvKeyboardCB_TextLayout";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

        }
		
        #endregion

        private Renvaren.UIElements.UIGridPanel uiMainGridPanel;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
    }
}
