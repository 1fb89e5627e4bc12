using AdvUIControls;
namespace DoubleWeighingCatalogue.CardEncoding
{
    using Renvaren.UIElements;
    using AccessLvl;
    
    
    partial class DW_BarcodeFilterTestForm
    {
        
        private System.ComponentModel.IContainer components;
        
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
        
        #region Codice generato da Progettazione Windows Form
        
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCard = new AdvUIControls.AdvUILabel();
            this.uiFilterType = new AdvUIControls.AdvUILabel();
            this.uiCodeAfterFilter = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiCaption);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "BARCODE FILTER TEST";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCard, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiFilterType, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiCodeAfterFilter, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 50, 0, 0, 620, 359);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.TabIndex = 9;
            // 
            // uiCard
            //
            this.uiCard.BorderThickness = 1;
            this.uiCard.Font = new System.Drawing.Font("Roboto Medium", 24F, System.Drawing.FontStyle.Regular);
            this.uiCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 143);
            this.uiCard.Name = "uiCard";
            this.uiCard.TabIndex = 8;
            this.uiCard.Text = "......";
            this.uiCard.TextAlignment = Renvaren.Drawing.Alignment.Left;
            //
            // uiFilterType
            //
            this.uiFilterType.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.uiFilterType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 71);
            this.uiFilterType.Name = "uiFilterType";
            this.uiFilterType.TabIndex = 8;
            // 
            // uiCodeAfterFilter
            //
            this.uiCodeAfterFilter.BorderThickness = 1;
            this.uiCodeAfterFilter.Font = new System.Drawing.Font("Roboto Medium", 24F, System.Drawing.FontStyle.Regular);
            this.uiCodeAfterFilter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 143);
            this.uiCodeAfterFilter.Name = "uiCodeAfterFilter";
            this.uiCodeAfterFilter.TabIndex = 8;
            this.uiCodeAfterFilter.Text = "......";
            this.uiCodeAfterFilter.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // BarcodeFilterTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BarcodeFilterTestForm";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        private AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIButton uiButtonClose;
        private AdvUICaption uiCaption;
        private UIGridPanel uiGridPanel1;
        private AdvUILabel uiCard;
        private AdvUILabel uiFilterType;
        private AdvUILabel uiCodeAfterFilter;
    }
}
