namespace Catalogue.Coefficient
{
    partial class CoeffDataEditorPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoeffDataEditorPanel));
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonLink = new AccessLvl.AdvUIButton();
            this.uiClearItem = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lblCode = new AdvUIControls.AdvUILabel();
            this.txtCode = new AdvUIControls.AdvUILabel();
            this.lblValue = new AdvUIControls.AdvUILabel();
            this.txtValue = new AdvUIControls.AdvUILabel();
            this.lblOperation = new AdvUIControls.AdvUILabel();
            this.txtOperation = new AdvUIControls.AdvUILabel();
            this.lblRound = new AdvUIControls.AdvUILabel();
            this.txtRound = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiUniformGrid, 1, 0);
            this.uiGridPanel.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 571, 369);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiButtonLink);
            this.uiUniformGrid.Children.Add(this.uiClearItem);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 114, 369);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.TabIndex = 1;
            // 
            // uiButtonLink
            // 
            this.uiButtonLink.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonLink.Flat = true;
            this.uiButtonLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiButtonLink.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 114, 184);
            this.uiButtonLink.Name = "uiButtonLink";
            this.uiButtonLink.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonLink.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonLink.SmartImage")));
            this.uiButtonLink.TabIndex = 4;
            this.uiButtonLink.Text = "LINK";
            this.uiButtonLink.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonLink.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLink_Click);
            // 
            // uiClearItem
            // 
            this.uiClearItem.BackColor = System.Drawing.Color.Transparent;
            this.uiClearItem.Flat = true;
            this.uiClearItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiClearItem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 114, 184);
            this.uiClearItem.Name = "uiClearItem";
            this.uiClearItem.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiClearItem.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiClearItem.SmartImage")));
            this.uiClearItem.TabIndex = 4;
            this.uiClearItem.Text = "CLEAR";
            this.uiClearItem.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiClearItem.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiClearItem_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(1);
            this.uiGridPanel1.Children.Add(this.lblCode, 0, 0);
            this.uiGridPanel1.Children.Add(this.txtCode, 1, 0);
            this.uiGridPanel1.Children.Add(this.lblValue, 0, 1);
            this.uiGridPanel1.Children.Add(this.txtValue, 1, 1);
            this.uiGridPanel1.Children.Add(this.lblOperation, 0, 2);
            this.uiGridPanel1.Children.Add(this.txtOperation, 1, 2);
            this.uiGridPanel1.Children.Add(this.lblRound, 0, 3);
            this.uiGridPanel1.Children.Add(this.txtRound, 1, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 456, 369);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // lblCode
            // 
            this.lblCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.lblCode.Name = "lblCode";
            this.lblCode.Padding = new Renvaren.UIElements.Thickness(5);
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.txtCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new Renvaren.UIElements.Thickness(5);
            this.txtCode.TabIndex = 1;
            // 
            // lblValue
            // 
            this.lblValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.lblValue.Name = "lblValue";
            this.lblValue.Padding = new Renvaren.UIElements.Thickness(5);
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "Value";
            // 
            // txtValue
            // 
            this.txtValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.txtValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.txtValue.Name = "txtValue";
            this.txtValue.Padding = new Renvaren.UIElements.Thickness(5);
            this.txtValue.TabIndex = 3;
            // 
            // lblOperation
            // 
            this.lblOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Padding = new Renvaren.UIElements.Thickness(5);
            this.lblOperation.TabIndex = 4;
            this.lblOperation.Text = "Operation";
            // 
            // txtOperation
            // 
            this.txtOperation.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.txtOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.Padding = new Renvaren.UIElements.Thickness(5);
            this.txtOperation.TabIndex = 5;
            // 
            // lblRound
            // 
            this.lblRound.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.lblRound.Name = "lblRound";
            this.lblRound.Padding = new Renvaren.UIElements.Thickness(5);
            this.lblRound.TabIndex = 6;
            this.lblRound.Text = "Round";
            // 
            // txtRound
            // 
            this.txtRound.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.txtRound.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 226, 90);
            this.txtRound.Name = "txtRound";
            this.txtRound.Padding = new Renvaren.UIElements.Thickness(5);
            this.txtRound.TabIndex = 7;
            // 
            // CoeffDataEditorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(577, 375);
            this.ResumeLayout();
        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonLink;
        private AccessLvl.AdvUIButton uiClearItem;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUILabel lblCode;
        private AdvUIControls.AdvUILabel txtCode;
        private AdvUIControls.AdvUILabel lblValue;
        private AdvUIControls.AdvUILabel txtValue;
        private AdvUIControls.AdvUILabel lblOperation;
        private AdvUIControls.AdvUILabel txtOperation;
        private AdvUIControls.AdvUILabel lblRound;
        private AdvUIControls.AdvUILabel txtRound;
    }
}
